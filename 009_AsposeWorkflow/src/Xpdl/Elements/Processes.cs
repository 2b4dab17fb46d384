/*
 * Typed collection of Process items over XpdlCollectionImpl that reports changes. Add and Insert
 * call FirePropertyChange with "Add" and the new item, and Remove calls it with "Remove" and the
 * old item, in each case before the base List changes. Reads and writes through the indexer do not
 * notify. Only the parent and parent-with-type constructors exist, so copying needs AddRange.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Summary description for Processes.
	/// </summary>
	[Serializable]
	public class Processes : XpdlCollectionImpl
	{
		public Processes(IParent parent) : base(parent, typeof(Process) )
		{}

		/// <summary>
		/// Subclasses such as WorkflowProcesses pass their own element type here.
		/// </summary>
		public Processes(IParent parent, Type type) : base(parent, type )
		{}

		public Process this[int index] 
		{
			get
			{
				return (Process)List[index];
			}

			set
			{
				List[index] = value;
			}
		}

		public int Add(Process val)
		{
			FirePropertyChange("Add",null, val);
			return List.Add( val );
		}

		public void AddRange(Process[] val)
		{
			for (int i=0; i<val.Length; i++)
			{
				Add(val[i]);
			}
		}

		/// <summary>
		/// Each item goes through Add and raises its own event.
		/// </summary>
		public void AddRange(Processes val)
		{
			for (int i=0; i<val.Count; i++)
			{
				Add(val[i]);
			}
		}

		public bool Contains(Process val)
		{
			return List.Contains(val);
		}

		public void CopyTo(Process[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(Process val)
		{
			return List.IndexOf(val);
		}

        public void Insert(int index, Process val)
		{
			FirePropertyChange("Add", null, val);
			List.Insert(index,val);
		}

		public ProcessEnumerator GetEnumerator()
		{
			return new ProcessEnumerator(this);
		}

        public void Remove(Process val)
		{
			FirePropertyChange("Remove", val, null);
			List.Remove(val);
		}

		public class ProcessEnumerator : IEnumerator
		{
			IEnumerator baseEnumerator;
			IEnumerable temp;
			/// <summary>
			/// Takes the base enumerator through IEnumerable and not through the typed
			/// GetEnumerator, which would only create another wrapper.
			/// </summary>
			public ProcessEnumerator(Processes mappings)
			{
				this.temp = mappings;
				this.baseEnumerator = temp.GetEnumerator();
			}

			public Process Current
			{
				get
				{
					return (Process)(baseEnumerator.Current);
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
