/*
 * Keeps a typed list of WfmcApplication elements on top of XpdlCollectionImpl, which receives the
 * parent and the element type. Add, Insert and Remove raise a property-change notification before
 * changing the list, while the indexer setter raises none. A public GetEnumerator returns a typed
 * enumerator, so foreach yields WfmcApplication directly.
 */
#region

using System;
using Aspose.Workflow.Xpdl.Impl;

#endregion

namespace Aspose.Workflow.Xpdl.Elements
{
    [Serializable]
    public class WfmcApplications : XpdlCollectionImpl
    {
        public WfmcApplications(IParent parent)
            : base(parent, typeof (WfmcApplication))
        {
        }

        /// <summary>
        /// Lets a subclass supply its own element type, as Applications does with Application.
        /// </summary>
        public WfmcApplications(IParent parent, Type type)
            : base(parent, type)
        {
        }

        public WfmcApplications(IParent parent, WfmcApplication[] val)
            : base(parent, typeof (WfmcApplication))
        {
            AddRange(val);
        }

        public WfmcApplication this[int index]
        {
            get { return (WfmcApplication) List[index]; }
            set { List[index] = value; }
        }

        public int Add(WfmcApplication val)
        {
            // The change fires before the item is added, with null as the old value and the item
            // as the new value.
            FirePropertyChange("Add", null, val);

            return List.Add(val);
        }

        public void AddRange(WfmcApplication[] val)
        {
            // Each item goes through Add, so one notification fires per item, and a null array
            // throws on Length.
            for (int i = 0; i < val.Length; i++)
            {
                Add(val[i]);
            }
        }

        public void AddRange(WfmcApplications val)
        {
            for (int i = 0; i < val.Count; i++)
            {
                Add(val[i]);
            }
        }

        public bool Contains(WfmcApplication val)
        {
            return List.Contains(val);
        }

        public void CopyTo(WfmcApplication[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public int IndexOf(WfmcApplication val)
        {
            return List.IndexOf(val);
        }

        public void Insert(int index, WfmcApplication val)
        {
            // Insert reports itself as "Add", the same as appending, so listeners can't tell the
            // position.
            FirePropertyChange("Add", null, val);
            List.Insert(index, val);
        }

        public ApplicationEnumerator GetEnumerator()
        {
            return new ApplicationEnumerator(this);
        }

        public void Remove(WfmcApplication val)
        {
            // Fires with the item as the old value before it is removed.
            FirePropertyChange("Remove", val, null);

            List.Remove(val);
        }

        public class ApplicationEnumerator : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator baseEnumerator;
            private System.Collections.IEnumerable temp;

            public ApplicationEnumerator(WfmcApplications mappings)
            {
                // The collection is held as IEnumerable so that the call below goes to the base
                // collection's enumerator. The public GetEnumerator above would instead recurse
                // into this constructor.
                temp = mappings;
                baseEnumerator = temp.GetEnumerator();
            }

            object System.Collections.IEnumerator.Current
            {
                get { return baseEnumerator.Current; }
            }

            public WfmcApplication Current
            {
                // The cast throws InvalidCastException for an item that is not a WfmcApplication.
                get { return (WfmcApplication) baseEnumerator.Current; }
            }

            public bool MoveNext()
            {
                return baseEnumerator.MoveNext();
            }

            public void Reset()
            {
                baseEnumerator.Reset();
            }
        }
    }
}
