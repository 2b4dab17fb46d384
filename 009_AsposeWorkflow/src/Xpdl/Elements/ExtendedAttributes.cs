/*
 * Stores ExtendedAttribute items for one parent element in an XPDL collection, with typed wrappers
 * over the underlying List and a typed enumerator so callers avoid casts. The constructor that
 * takes a Type lets a subclass pass the item type, and the XPDL 2.1 subclass calls it.
 */
using System;
using System.Collections;

namespace Aspose.Workflow.Xpdl.Elements
{
	#region ExtendedAttributes
	[Serializable]
	public class ExtendedAttributes : Impl.XpdlCollectionImpl
	{
		public ExtendedAttributes(Aspose.Workflow.Xpdl.IParent parent):base(parent,typeof(ExtendedAttribute)){}
		public ExtendedAttributes(Aspose.Workflow.Xpdl.IParent parent,Type type):base(parent,type){}
		/// <summary>
		/// Both copy constructors fix the item type to ExtendedAttribute and then add the given
		/// items in order.
		/// </summary>
		public ExtendedAttributes(Aspose.Workflow.Xpdl.IParent parent,ExtendedAttributes val):base(parent,typeof(ExtendedAttribute))
		{ AddRange(val); }
		public ExtendedAttributes(Aspose.Workflow.Xpdl.IParent parent,ExtendedAttribute[] val):base(parent,typeof(ExtendedAttribute))
		{AddRange(val);}

		public ExtendedAttribute this[int index] 
		{
			get { return (ExtendedAttribute) List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Add and Insert store the item without raising a property change, and they return or
		/// shift indexes the way the underlying List does.
		/// </summary>
		public int Add(ExtendedAttribute val) 
		{
			return List.Add(val);
		}
		
		public void AddRange(ExtendedAttribute[] val) 
		{
			for (int i = 0; i < val.Length; i++) 
			{
				Add(val[i]);
			}
		}

		public void AddRange(ExtendedAttributes val) 
		{
			for (int i = 0; i < val.Count; i++) 
			{
				Add(val[i]);
			}
		}

		public bool Contains(ExtendedAttribute val) 
		{
			return List.Contains(val);
		}

		public void CopyTo(ExtendedAttribute[] array, int index) 
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(ExtendedAttribute val) 
		{
			return List.IndexOf(val);
		}

		public void Insert(int index, ExtendedAttribute val) 
		{
			List.Insert(index, val);
		}

		public ExtendedAttributeEnumerator GetEnumerator() 
		{
			return new ExtendedAttributeEnumerator(this);
		}
		
		public void Remove(ExtendedAttribute val) 
		{
			List.Remove(val);
		}

		public class ExtendedAttributeEnumerator : IEnumerator 
		{
			private System.Collections.IEnumerator baseEnumerator;
			private System.Collections.IEnumerable temp;
			
			/// <summary>
			/// The wrapped enumerator comes from the collection itself, so changing the collection
			/// during a walk follows that enumerator's rules.
			/// </summary>
			public ExtendedAttributeEnumerator(ExtendedAttributes mappings) 
			{
				temp = mappings;
				baseEnumerator = temp.GetEnumerator();
			}
			
			public ExtendedAttribute Current 
			{
				get { return  (ExtendedAttribute)(baseEnumerator.Current);}
			}

			object IEnumerator.Current 
			{
				get { return baseEnumerator.Current;}
			}

			public bool  MoveNext() 
			{
				return baseEnumerator.MoveNext();
			}

			public void  Reset() 
			{
				baseEnumerator.Reset();
			}
		}
	}
	#endregion
}
