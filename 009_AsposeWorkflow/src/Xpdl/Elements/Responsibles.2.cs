/*
 * Collects Responsible entries for a header element, with typed access over the underlying List
 * and a typed enumerator. RedefinableHeader routes its Responsible children into this collection
 * and reparents its items. Its members store, find and remove items without raising property
 * changes.
 */
using System;
using Aspose.Workflow.Xpdl.Impl;
using System.Collections;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Responsibles ==========
	/// </summary>
	[Serializable]
	public class Responsibles : Impl.XpdlCollectionImpl
	{
		public Responsibles(Aspose.Workflow.Xpdl.IParent parent):base(parent,typeof(Responsible)){}
		public Responsibles(Aspose.Workflow.Xpdl.IParent parent,Type type):base(parent,type){}
		/// <summary>
		/// Both copy constructors add every given item in order; passing null throws
		/// NullReferenceException when Count or Length is read.
		/// </summary>
		public Responsibles(Aspose.Workflow.Xpdl.IParent parent,Responsibles val):base(parent,typeof(Responsible))
		{
			AddRange(val);
		}
		public Responsibles(Aspose.Workflow.Xpdl.IParent parent,Responsible[] val):base(parent,typeof(Responsible))
		{
			AddRange(val);
		}
		public Responsible this[int index] 
		{
			get { return (Responsible) List[index]; }
			set { List[index] = value; }
		}

		public int Add(Responsible val) 
		{
			return List.Add(val);
		}
		
		public void AddRange(Responsible[] val) 
		{
			for (int i = 0; i < val.Length; i++) 
			{
				Add(val[i]);
			}
		}

		public void AddRange(Responsibles val) 
		{
			for (int i = 0; i < val.Count; i++) 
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


		/// <summary>
		/// Returns -1 when the item is absent, following the IList contract.
		/// </summary>
		public int IndexOf(Responsible val) 
		{
			return List.IndexOf(val);
		}

		public void Insert(int index, Responsible val) 
		{
			List.Insert(index, val);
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
			private System.Collections.IEnumerator baseEnumerator;
			private System.Collections.IEnumerable temp;
			
			/// <summary>
			/// The cast to IEnumerable selects the collection's non-generic enumerator, and Current
			/// then casts each item it returns.
			/// </summary>
			public ResponsibleEnumerator(Responsibles mappings) 
			{
				temp = (System.Collections.IEnumerable) mappings;
				baseEnumerator = temp.GetEnumerator();
			}
			
			/// <summary>
			/// An item that is not a Responsible makes this cast throw InvalidCastException.
			/// </summary>
			public Responsible Current 
			{
				get { return  (Responsible)(baseEnumerator.Current);}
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
}
