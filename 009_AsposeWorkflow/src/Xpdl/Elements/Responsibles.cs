/*
 * Typed collection of Responsible items over XpdlCollectionImpl. The parent and element type go to
 * the base, and each typed member, the indexer included, forwards straight to the base's List
 * without checks or change notification. A collection can start empty, from another Responsibles,
 * or from an array. The nested enumerator lets foreach yield Responsible values.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;
using System.Collections;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Summary description for Responsibles.
	/// </summary>
	[Serializable]
	public class Responsibles : XpdlCollectionImpl
	{
		public Responsibles(IParent parent) : base(parent, typeof(Responsible))
		{}

		/// <summary>
		/// Used by the 2.1 Responsibles, which passes the same Responsible type.
		/// </summary>
		public Responsibles(IParent parent, Type type) : base(parent, type)
		{}

		/// <summary>
		/// Copies val's items one at a time through Add, keeping their order; a null val throws.
		/// </summary>
		public Responsibles(IParent parent, Responsibles val) : base(parent, typeof(Responsible))
		{
			AddRange(val);
		}

		public Responsibles(IParent parent, Responsible[] val) : base(parent, typeof(Responsible))
		{
			AddRange(val);
		}

		public Responsible this[int index] 
		{
			get
			{
				return (Responsible)List[index];
			}

			set
			{
				List[index] = value;
			}
		}

        public int Add(Responsible val)
        {
            return List.Add(val);
        }

        public void AddRange(Responsible[] val)
		{
			for (int i=0; i<val.Length; i++)
			{
				Add(val[i]);
			}
		}

		public void AddRange(Responsibles val)
		{
			for (int i=0; i<val.Count; i++)
			{
				Add(val[i]);
			}
		}

        public bool Contains(Responsible val)
        {
            return List.Contains(val);
        }

        public void CopyTo(Responsible[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public int IndexOf(Responsible val)
        {
            return List.IndexOf(val);
        }

        public void Insert(int index, Responsible val)
        {
            List.Insert(index,val);
        }

        public ResponsibleEnumerator GetEnumerator()
        {
            return new ResponsibleEnumerator(this);
        }

        public void Remove(Responsible val)
        {
            List.Remove(val);
        }

		public class ResponsibleEnumerator : IEnumerator
		{
			IEnumerator baseEnumerator;
			IEnumerable temp;
			/// <summary>
			/// The IEnumerable cast routes to the base's enumerator; calling the typed
			/// GetEnumerator here would just build another ResponsibleEnumerator.
			/// </summary>
			public ResponsibleEnumerator(Responsibles mappings)
			{
				this.temp = mappings;
				this.baseEnumerator = temp.GetEnumerator();
			}

			public Responsible Current
			{
				get
				{
					// Throws InvalidCastException if an item in the base list is not a
					// Responsible.
					return (Responsible)(baseEnumerator.Current);
				}
			}

			object IEnumerator.Current
			{
				get
				{
					return baseEnumerator.Current;
				}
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
