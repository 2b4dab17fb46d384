/*
 * Typed collection of DataField items over XpdlCollectionImpl, built like the other XPDL
 * collections but with change notification. Add, Insert and Remove each call FirePropertyChange
 * before touching the base List, passing a removed item as the old value and an added item as the
 * new value. Replacing an item through the indexer raises nothing. Insert reports itself as "Add",
 * so listeners cannot tell an insert from an append.
 */
using System;
using Aspose.Workflow.Xpdl.Impl;
using System.Xml.Serialization;
using System.Collections;
namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Summary description for DataFields.
	/// </summary>
	[Serializable]
	public class DataFields : XpdlCollectionImpl
	{
		public DataFields(IParent parent) : base(parent, typeof(DataField))
		{}

		/// <summary>
		/// Lets a subclass name its own element type, as the 2.1 DataFields does with its
		/// DataField.
		/// </summary>
		public DataFields(IParent parent, Type type ) : base( parent, type )
		{}

		public DataFields(IParent parent, DataFields val) : base(parent, typeof(DataField))
		{
			AddRange(val);
		}

		public DataFields(IParent parent, DataField[] val) : base(parent, typeof(DataField))
		{
			AddRange(val);
		}

		public DataField this[int index] 
		{
			get
			{
				return (DataField)List[index];
			}

			set
			{
				List[index] = value;
			}
		}

		public int Add(DataField val)
		{
			// The event goes out before the list changes, so a listener still sees the old
			// contents.
			FirePropertyChange("Add", null, val);
			return List.Add(val);
		}

		public void AddRange(DataField[] val)
		{
			for (int i=0; i<val.Length; i++)
			{
				Add(val[i]);
			}
		}

		public void AddRange(DataFields val)
		{
			// Each item passes through Add, so a range of three items raises three "Add" events.
			for (int i=0; i<val.Count; i++)
			{
				Add(val[i]);
			}
		}

		public bool Contains(DataField val)
		{
			return List.Contains(val);
		}

		public void CopyTo(DataField[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(DataField val)
		{
			return List.IndexOf(val);
		}

		public void Insert(int index, DataField val)
		{
			FirePropertyChange("Add",null, val);
			List.Insert(index,val);
		}

        public DataFieldEnumerator GetEnumerator()
		{
			return new DataFieldEnumerator(this);
		}

		public void Remove(DataField val)
		{
			FirePropertyChange("Remove", val, null);
			List.Remove(val);
		}

        public class DataFieldEnumerator : System.Collections.IEnumerator
		{
			IEnumerator baseEnumerator;
			IEnumerable temp;
			public DataFieldEnumerator(DataFields mappings)
			{
				this.temp = mappings;
				this.baseEnumerator = temp.GetEnumerator();
			}

			public DataField Current
			{
				get
				{
					return (DataField)(baseEnumerator.Current);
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
