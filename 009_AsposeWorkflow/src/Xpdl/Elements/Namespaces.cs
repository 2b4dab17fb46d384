/*
 * Typed collection of Namespace items over XpdlCollectionImpl. The constructors pass the parent
 * and the element type to the base, and each typed member forwards to the base's List with no
 * checks or change notification. The nested enumerator turns the base enumeration into Namespace
 * values for foreach.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Summary description for Namespaces.
	/// </summary>
	[Serializable]
	public class Namespaces : XpdlCollectionImpl
	{
		public Namespaces(IParent parent) : base(parent, typeof(Namespace) )
		{}

		/// <summary>
		/// Lets a subclass choose the element type it passes to the base.
		/// </summary>
		public Namespaces(IParent parent, Type type) : base(parent, type )
		{}

		public Namespaces(IParent parent, Namespaces val) : base(parent, typeof(Namespace))
		{
			AddRange(val);
		}

		public Namespaces(IParent parent, Namespace[] val) : base(parent, typeof(Namespace))
		{
			AddRange(val);
		}

		public Namespace this[int index] 
		{
			get
			{
				return (Namespace)List[index];
			}

			set
			{
				List[index] = value;
			}
		}

		public int Add(Namespace val)
		{
			return List.Add(val);
		}

		public void AddRange(Namespace[] val)
		{
			for (int i=0; i<val.Length; i++)
			{
				Add(val[i]);
			}
		}

		/// <summary>
		/// Reads Count on every pass and copies each item through Add; a null argument throws
		/// NullReferenceException.
		/// </summary>
		public void AddRange(Namespaces val)
		{
			for (int i=0; i<val.Count; i++)
			{
				Add(val[i]);
			}
		}

		public bool Contains(Namespace val)
		{
			return List.Contains(val);
		}

		public void CopyTo(Namespace[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(Namespace val)
		{
			return List.IndexOf(val);
		}

        public void Insert(int index, Namespace val)
		{
			List.Insert(index,val);
		}

		public NamespaceEnumerator GetEnumerator()
		{
			return new NamespaceEnumerator(this);
		}

        public void Remove(Namespace val)
		{
			List.Remove(val);
		}

		public class NamespaceEnumerator : IEnumerator
		{
			IEnumerator baseEnumerator;
			IEnumerable temp;
			public NamespaceEnumerator(Namespaces mappings)
			{
				this.temp = mappings;
				// Goes through the IEnumerable interface, so this reaches the base's enumerator
				// and not the typed GetEnumerator that creates this wrapper.
				this.baseEnumerator = temp.GetEnumerator();
			}

			public Namespace Current
			{
				get
				{
					return (Namespace)(baseEnumerator.Current);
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
