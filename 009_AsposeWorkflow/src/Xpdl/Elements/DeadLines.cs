/*
 * Keeps DeadLine items in an XPDL collection tied to a parent element, with typed wrappers that
 * pass straight to the underlying List and a typed enumerator so callers avoid casts. Unlike
 * Activities, adding or inserting raises no property change.
 */
using System;
using System.Collections;

namespace Aspose.Workflow.Xpdl.Elements
{
	[Serializable]
	public class DeadLines : Aspose.Workflow.Xpdl.Impl.XpdlCollectionImpl
	{
		public DeadLines(Aspose.Workflow.Xpdl.IParent parent):base(parent,typeof(DeadLine)){}
		public DeadLines(Aspose.Workflow.Xpdl.IParent parent,Type type):base(parent,type){}
		/// <summary>
		/// Both copy constructors add each item of val in order; a null val throws
		/// NullReferenceException when Count or Length is read.
		/// </summary>
		public DeadLines(Aspose.Workflow.Xpdl.IParent parent,DeadLines val):base(parent,typeof(DeadLine))
		{ AddRange(val); }
		public DeadLines(Aspose.Workflow.Xpdl.IParent parent,DeadLine[] val):base(parent,typeof(DeadLine))
		{AddRange(val);}

		public DeadLine this[int index] 
		{
			get { return (DeadLine) List[index]; }
			set { List[index] = value; }
		}

		public int Add(DeadLine val) 
		{
			return List.Add(val);
		}
		
		/// <summary>
		/// Items are appended one at a time through Add, so they keep the order of the array.
		/// </summary>
		public void AddRange(DeadLine[] val) 
		{
			for (int i = 0; i < val.Length; i++) 
			{
				Add(val[i]);
			}
		}

		public void AddRange(DeadLines val) 
		{
			for (int i = 0; i < val.Count; i++) 
			{
				Add(val[i]);
			}
		}

		public bool Contains(DeadLine val) 
		{
			return List.Contains(val);
		}

		public void CopyTo(DeadLine[] array, int index) 
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(DeadLine val) 
		{
			return List.IndexOf(val);
		}

		public void Insert(int index, DeadLine val) 
		{
			List.Insert(index, val);
		}

		public DeadLineEnumerator GetEnumerator() 
		{
			return new DeadLineEnumerator(this);
		}
		
		public void Remove(DeadLine val) 
		{
			List.Remove(val);
		}

		public class DeadLineEnumerator : IEnumerator 
		{
			private System.Collections.IEnumerator baseEnumerator;
			private System.Collections.IEnumerable temp;
			
			/// <summary>
			/// The enumerator walks the collection's own non-generic enumerator. Current casts each
			/// item to DeadLine, and MoveNext and Reset pass straight through.
			/// </summary>
			public DeadLineEnumerator(DeadLines mappings) 
			{
				temp = mappings;
				baseEnumerator = temp.GetEnumerator();
			}
			
			public DeadLine Current 
			{
				get { return  (DeadLine)(baseEnumerator.Current);}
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
