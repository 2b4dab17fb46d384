/*
 * Keeps an ordered, typed list of ExternalPackage items over XpdlCollectionImpl. The item type is
 * ExternalPackage unless a subclass passes its own through the two-argument constructor. Adding,
 * inserting and removing raise FirePropertyChange with the old and new item before List is
 * touched, while writing through the indexer raises nothing. The copy constructors feed each
 * source item through Add. The nested enumerator walks the base collection and hands each item
 * back as an ExternalPackage.
 */
using System;
using Aspose.Workflow.Xpdl.Impl;
using System.Collections;
using System.Drawing.Design;
using Aspose.Workflow.Xpdl.Property.Editors;

namespace Aspose.Workflow.Xpdl.Elements
{
    [Serializable]
    public class ExternalPackages : XpdlCollectionImpl
    {
        public ExternalPackages(IParent parent)
            : base(parent, typeof(ExternalPackage))
        {
        }
        /// <summary>
        /// Lets a derived collection choose the item type given to the base, as the 2.1
        /// ExternalPackages collection does.
        /// </summary>
        public ExternalPackages(IParent parent, Type type)
            : base(parent, type)
        {
        }

        public ExternalPackages(IParent parent, ExternalPackages val)
            : base(parent, typeof(ExternalPackage))
        {
            this.AddRange(val);
        }

        public ExternalPackages(IParent parent, ExternalPackage[] val)
            : base(parent, typeof(ExternalPackage))
        {
            this.AddRange(val);
        }

        public class ExternalPackageEnumerator : IEnumerator
        {
            private IEnumerator baseEnumerator;
            private IEnumerable temp;

            public ExternalPackageEnumerator(ExternalPackages mappings)
            {
                this.temp = mappings;
                // Going through IEnumerable picks the base collection's enumerator. The typed
                // GetEnumerator of ExternalPackages would create another ExternalPackageEnumerator
                // and recurse.
                this.baseEnumerator = temp.GetEnumerator();
            }

            public ExternalPackage Current
            {
                get { return (ExternalPackage)this.baseEnumerator.Current; }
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

        public ExternalPackage this[int index]
        {
            get
            {
                return (ExternalPackage)this.List[index];
            }
            set
            {
                // Stores the value directly, without FirePropertyChange, so listeners are not told
                // of a replacement.
                this.List[index] = value;
            }
        }

        public int Add(ExternalPackage val)
        {
            FirePropertyChange("Add", null, val);

            return this.List.Add(val);
        }

        public void AddRange(ExternalPackage[] val)
        {
            for (int i = 0; i < val.Length; i++)
            {
                this.Add(val[i]);
            }
        }

        public void AddRange(ExternalPackages val)
        {
            for (int i = 0; i < val.Count; i++)
            {
                this.Add(val[i]);
            }
        }

        public bool Contains(ExternalPackage val)
        {
            return this.List.Contains(val);
        }

        public void CopyTo(ExternalPackage[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        public int IndexOf(ExternalPackage val)
        {
            return this.List.IndexOf(val);
        }

        public void Insert(int index, ExternalPackage val)
        {
            // Announced as "Add" with no old value, the same as an append.
            FirePropertyChange("Add", null, val);

            this.List.Insert(index, val);
        }

        public ExternalPackageEnumerator GetEnumerator()
        {
            return new ExternalPackageEnumerator(this);
        }

        public void Remove(ExternalPackage val)
        {
            // Raised with the item as the old value and null as the new one, before the item
            // leaves List.
            FirePropertyChange("Remove", val, null);

            this.List.Remove(val);
        }
    }
}
