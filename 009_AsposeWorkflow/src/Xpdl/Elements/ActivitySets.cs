/*
 * Keeps an ordered, typed list of ActivitySet items on top of XpdlCollectionImpl, which is given
 * the owner and the item type. Add, Insert and Remove call FirePropertyChange first and only then
 * change List. The indexer setter changes List without raising any event. Both copy constructors
 * go through AddRange and so through Add, which raises one event per copied item. Enumeration uses
 * the nested enumerator, which casts each item to ActivitySet.
 */
using System;
using Aspose.Workflow.Xpdl.Impl;
using System.Collections;

namespace Aspose.Workflow.Xpdl.Elements
{
    [Serializable]
    public class ActivitySets : XpdlCollectionImpl
    {
        public ActivitySets(IParent parent)
            : base(parent, typeof(ActivitySet))
        {
        }

        public ActivitySets(IParent parent, ActivitySets val)
            : base(parent, typeof(ActivitySet))
        {
            this.AddRange(val);
        }

        public ActivitySets(IParent parent, ActivitySet[] val)
            : base(parent, typeof(ActivitySet))
        {
            this.AddRange(val);
        }

        public class ActivitySetEnumerator : IEnumerator
        {
            private IEnumerator baseEnumerator;
            private IEnumerable temp;

            public ActivitySetEnumerator(ActivitySets mappings)
            {
                // Held as IEnumerable so that the GetEnumerator call reaches the base collection's
                // enumerator. The typed GetEnumerator of ActivitySets would build another
                // ActivitySetEnumerator each time, without end.
                this.temp = mappings;
                this.baseEnumerator = temp.GetEnumerator();
            }

            public ActivitySet Current
            {
                get { return (ActivitySet)this.baseEnumerator.Current; }
            }

            object IEnumerator.Current
            {
                get { return baseEnumerator.Current; }
            }

            public bool MoveNext()
            {
                return this.baseEnumerator.MoveNext();
            }

            public void Reset()
            {
                this.baseEnumerator.Reset();
            }
        }

        public ActivitySet this[int index]
        {
            get
            {
                return (ActivitySet)this.List[index];
            }
            set
            {
                this.List[index] = value;
            }
        }

        public int Add(ActivitySet val)
        {
            // The event carries no old value and the new item, and it is raised before the item is
            // stored.
            FirePropertyChange("Add", null, val);

            return this.List.Add(val);
        }

        public void AddRange(ActivitySet[] val)
        {
            for (int i = 0; i < val.Length; i++)
            {
                this.Add(val[i]);
            }
        }

        public void AddRange(ActivitySets val)
        {
            // Reads val through its indexer and makes one Add call per item; a null val throws
            // NullReferenceException.
            for (int i = 0; i < val.Count; i++)
            {
                this.Add(val[i]);
            }
        }

        public bool Contains(ActivitySet val)
        {
            return this.List.Contains(val);
        }

        public void CopyTo(ActivitySet[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        public int IndexOf(ActivitySet val)
        {
            return this.List.IndexOf(val);
        }

        public void Insert(int index, ActivitySet val)
        {
            // Reported under the name "Add", as Add does, so listeners see an insert as an
            // addition.
            FirePropertyChange("Add", null, val);

            this.List.Insert(index, val);
        }

        public ActivitySetEnumerator GetEnumerator()
        {
            return new ActivitySetEnumerator(this);
        }

        public void Remove(ActivitySet val)
        {
            FirePropertyChange("Remove", val, null);

            this.List.Remove(val);
        }
    }
}
