/*
 * Typed wrapper over XpdlCollectionImpl that holds ActualParameter items. The constructors pass
 * the parent and the element type to the base. Each typed member forwards to the base's List with
 * no extra checks and no change notification. A nested enumerator casts each item to
 * ActualParameter, so foreach loops need no cast.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Summary description for ActualParameters.
	/// </summary>
	[Serializable]
	public class ActualParameters : XpdlCollectionImpl
	{
		public ActualParameters(IParent parent) : base(parent, typeof(ActualParameter))
		{}

		public ActualParameters(IParent parent, Type type) : base(parent, type)
		{}

		/// <summary>
		/// Copies the items of val one at a time through Add, keeping their order; a null val
		/// throws.
		/// </summary>
		public ActualParameters(IParent parent, ActualParameters val) : base(parent, typeof(ActualParameter))
		{
			AddRange(val);
		}

		public ActualParameters(IParent parent, ActualParameter[] val) : base(parent, typeof(ActualParameter))
		{
			AddRange(val);
		}

		public ActualParameter this[int index] 
		{
			get
			{
				return (ActualParameter)List[index];
			}

			set
			{
				List[index] = value;
			}
		}

		public int Add(ActualParameter val)
		{
			return List.Add(val);
		}

		public void AddRange(ActualParameter[] val)
		{
			for (int i=0; i<val.Length; i++)
			{
				Add(val[i]);
			}
		}

		public void AddRange(ActualParameters val)
		{
			for (int i=0; i<val.Count; i++)
			{
				Add(val[i]);
			}
		}

		public bool Contains(ActualParameter val)
		{
			return List.Contains(val);
		}

		public void CopyTo(ActualParameter[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(ActualParameter val)
		{
			return List.IndexOf(val);
		}

		public void Insert(int index, ActualParameter val)
		{
			List.Insert(index,val);
		}

		/// <summary>
		/// foreach binds to this public method, so loop variables are typed ActualParameter.
		/// </summary>
		public ActualParameterEnumerator GetEnumerator()
		{
			return new ActualParameterEnumerator(this);
		}

		public void Remove(ActualParameter val)
		{
			List.Remove(val);
		}

		public class ActualParameterEnumerator : IEnumerator
		{
			IEnumerator baseEnumerator;
			IEnumerable temp;
			public ActualParameterEnumerator(ActualParameters mappings)
			{
				this.temp = mappings;
				// Calling through the IEnumerable interface reaches the base's enumerator rather
				// than the typed GetEnumerator above, which would only build another wrapper.
				this.baseEnumerator = temp.GetEnumerator();
			}

			public ActualParameter Current
			{
				get
				{
					return (ActualParameter)(baseEnumerator.Current);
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
