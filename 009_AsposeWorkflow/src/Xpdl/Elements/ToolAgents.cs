/*
 * A typed list of ToolAgent items built on XpdlCollectionImpl, which is given the owning parent
 * and the ToolAgent item type. Every typed member casts or forwards to the inherited List. The
 * constructors and AddRange copy items one by one through Add. GetEnumerator hides the base
 * version so it can return ToolAgentEnumerator, whose Current is typed as ToolAgent.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements 
{
	[Serializable()]
	public class ToolAgents: XpdlCollectionImpl
	{
		public ToolAgents(IParent parent) : base (parent, typeof(ToolAgent)) {}
		/// <summary>
		/// Copies the given collection's items into this one under the new parent. The ToolAgent
		/// objects themselves are shared, not cloned.
		/// </summary>
		public ToolAgents(IParent parent, ToolAgents val) : base (parent, typeof(ToolAgent))
		{
			this.AddRange(val);
		}

		public ToolAgents(IParent parent, ToolAgent[] val) : base (parent, typeof(ToolAgent))
		{
			this.AddRange(val);
		}

		public ToolAgent this[int index]
		{
			get{return (ToolAgent)List[index];}
			set{List[index] = value;}
		}

		public int Add(ToolAgent val)
		{
			return List.Add(val);
		}

		public void AddRange(ToolAgent[] val)
		{
			// Adds items in array order. A null array throws NullReferenceException when Length is
			// read.
			for (int i=0; i<val.Length; i++) Add(val[i]);
		}

		public void AddRange(ToolAgents val)
		{
			for (int i=0; i<val.Count; i++) Add(val[i]);
		}

		public bool Contains(ToolAgent val)
		{
			return List.Contains(val);
		}

		public void CopyTo(ToolAgent[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(ToolAgent val)
		{
			return List.IndexOf(val);
		}

		public void Insert(int index, ToolAgent val)
		{
			List.Insert(index, val);
		}

		/// <summary>
		/// The new modifier hides the inherited enumerator. A foreach over a variable typed as
		/// ToolAgents gets typed items, while code using the base type gets the base enumerator.
		/// </summary>
		public new ToolAgentEnumerator GetEnumerator()
		{
			return new ToolAgentEnumerator(this);
		}

		public void Remove(ToolAgent val)
		{
			List.Remove(val);
		}

		/// <summary>
		/// ToolAgentEnumerator.
		/// </summary>
		public class ToolAgentEnumerator : IEnumerator
		{
			/// <exclude/>
			private IEnumerator baseEnumerator;
			/// <exclude/>
			private IEnumerable temp;

			/// <summary>
			/// ToolAgentEnumerator.
			/// </summary>
			public ToolAgentEnumerator(ToolAgents mappings)
			{
				this.temp = mappings;
				// Takes its enumerator from the collection as an IEnumerable, so it walks the same
				// items that the base enumeration yields.
				this.baseEnumerator = temp.GetEnumerator();
			}

			/// <exclude/>
			public ToolAgent Current
			{
				get
				{
					// Casts each item to ToolAgent. An item of another type throws
					// InvalidCastException.
					return (ToolAgent)(baseEnumerator.Current);
				}
			}

			/// <exclude/>
			object IEnumerator.Current
			{
				get
				{
					return baseEnumerator.Current;
				}
			}
			
			/// <exclude/>
			public bool MoveNext()
			{
				return baseEnumerator.MoveNext();
			}

			/// <exclude/>
			public void Reset()
			{
				baseEnumerator.Reset();
			}
		}
	}
}
