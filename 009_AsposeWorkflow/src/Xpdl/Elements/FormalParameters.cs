/*
 * Typed collection of FormalParameter items over XpdlCollectionImpl. Every member casts to, or
 * forwards to, the inherited List. The nested enumerator wraps that list's enumerator, so foreach
 * over this type yields FormalParameter without a cast. Constructors pass the owning parent and
 * element type to the base, and the copy forms then append the items one at a time through Add.
 */
using System;
using Aspose.Workflow.Xpdl.Impl;
namespace Aspose.Workflow.Xpdl.Elements
{

	/// <summary>
	/// Summary description for FormalParameters.
	/// </summary>
	[Serializable]
	public class FormalParameters : XpdlCollectionImpl
	{
		public class FormalParameterEnumerator : System.Collections.IEnumerator
		{

			private System.Collections.IEnumerator baseEnumerator;

			private System.Collections.IEnumerable temp;

			public FormalParameterEnumerator(FormalParameters mappings)
			{
				temp = mappings;
				this.baseEnumerator = temp.GetEnumerator();
			}


			public FormalParameter Current
			{
				get
				{
					// The cast throws InvalidCastException if the list holds an item that is not a
					// FormalParameter.
					return (FormalParameter)baseEnumerator.Current;
				}
			}

			#region IEnumerator Members

			object System.Collections.IEnumerator.Current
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

			#endregion
		}

		public FormalParameters(IParent parent)
			: base(parent, typeof(FormalParameter))
		{}

		/// <summary>
		/// Passes a caller-chosen element type to the base instead of FormalParameter.
		/// </summary>
		public FormalParameters(IParent parent, Type type):base(parent, type)
		{}

		public FormalParameters(IParent parent, FormalParameters val)
			: this(parent)
		{
			AddRange(val);
		}

		public FormalParameters(IParent parent, FormalParameter[] val): this(parent)
		{
			AddRange(val);
		}

		public FormalParameter this[int index]
		{
			get
			{
				return (FormalParameter)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		public int Add(FormalParameter val)
		{
			return List.Add(val);
		}

		public void AddRange(FormalParameter[] val)
		{
			// A null array throws at val.Length.
			for (int i = 0; i < val.Length; i++)
			{
				Add(val[i]);
			}
		}

		public void AddRange(FormalParameters val)
		{
			for (int i = 0; i < val.Count; i++)
			{
				Add(val[i]);
			}
		}

		public bool Contains(FormalParameter val)
		{
			return List.Contains(val);
		}

		public void CopyTo(FormalParameter[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(FormalParameter val)
		{
			return List.IndexOf(val);
		}

		public void Insert(int index, FormalParameter val)
		{
			List.Insert(index, val);
		}

		/// <summary>
		/// Hides the base enumerator so that foreach here is typed; each call starts a fresh pass.
		/// </summary>
		public FormalParameterEnumerator GetEnumerator()
		{
			return new FormalParameterEnumerator(this);
		}

		public void Remove(FormalParameter val)
		{
			List.Remove(val);
		}
	}
}
