/*
 * Keeps an ordered, typed list of Participant items over XpdlCollectionImpl, which receives the
 * owner and the item type. Add, Insert and Remove each raise FirePropertyChange before List
 * changes, but assigning through the indexer does not. The copy constructors route every source
 * item through Add. PerformerEnumerator walks the base collection and returns each item as a
 * Participant.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;
using System.Collections;

namespace Aspose.Workflow.Xpdl.Elements
{
    [Serializable]
    public class Participants : XpdlCollectionImpl
    {
        public Participants(IParent parent)
            : base(parent, typeof(Participant))
        {
        }

        /// <summary>
        /// Takes the item type from the caller; the 2.1 Participants collection uses this to pass
        /// Participant.
        /// </summary>
        public Participants(IParent parent, Type type)
            : base(parent, type)
        {
        }

        public Participants(IParent parent, Participants val)
            : base(parent, typeof(Participant))
        {
            this.AddRange(val);
        }

        public Participants(IParent parent, Participant[] val)
            : base(parent, typeof(Participant))
        {
            this.AddRange(val);
        }

        public class PerformerEnumerator : IEnumerator
        {
            private IEnumerator baseEnumerator;
            private IEnumerable temp;

            public PerformerEnumerator(Participants mappings)
            {
                // Stored as IEnumerable so that the call below goes to the base collection's
                // enumerator. The typed GetEnumerator would return another PerformerEnumerator and
                // never end.
                this.temp = mappings;
                this.baseEnumerator = temp.GetEnumerator();
            }

            public Participant Current
            {
                // Casts each item, so a non-Participant in the list throws InvalidCastException
                // here. The untyped Current returns the same item without a cast.
                get { return (Participant)this.baseEnumerator.Current; }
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

        public Participant this[int index]
        {
            get
            {
                return (Participant)this.List[index];
            }
            set
            {
                this.List[index] = value;
            }
        }

        public int Add(Participant val)
        {
            FirePropertyChange("Add", null, val);

            return this.List.Add(val);
        }

        public void AddRange(Participant[] val)
        {
            // Each element goes through Add and so raises its own event; a null array throws.
            for (int i = 0; i < val.Length; i++)
            {
                this.Add(val[i]);
            }
        }

        public void AddRange(Participants val)
        {
            for (int i = 0; i < val.Count; i++)
            {
                this.Add(val[i]);
            }
        }

        public bool Contains(Participant val)
        {
            return this.List.Contains(val);
        }

        public void CopyTo(Participant[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        public int IndexOf(Participant val)
        {
            return this.List.IndexOf(val);
        }

        public void Insert(int index, Participant val)
        {
            FirePropertyChange("Add", null, val);

            this.List.Insert(index, val);
        }

        public PerformerEnumerator GetEnumerator()
        {
            return new PerformerEnumerator(this);
        }

        public void Remove(Participant val)
        {
            FirePropertyChange("Remove", val, null);

            this.List.Remove(val);
        }
    }
}
