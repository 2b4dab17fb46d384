/*
 * A typed list of Assignment items built on XpdlCollectionImpl, which takes the parent and item
 * type. Typed members cast or forward to the inherited List. Copying constructors and AddRange go
 * through Add one item at a time. GetEnumerator returns an AssignmentsEnumerator.
 */
using Aspose.Workflow.Xpdl;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl21
{
	public class Assignments: XpdlCollectionImpl 
	{
		public Assignments(IParent parent): base (parent, typeof(Assignment)) {}
		/// <summary>
		/// Copies references from the other collection into this one under the new parent. The
		/// Assignment objects are not cloned.
		/// </summary>
		public Assignments(IParent parent, Assignments assignments): base (parent,  typeof(Assignment))
		{
			this.AddRange(assignments);
		}

		public Assignments(IParent parent, Assignment[] val): base (parent,  typeof(Assignment))
		{
			this.AddRange(val);
		}

		/// <summary>
		/// The getter casts the stored object to Assignment and throws InvalidCastException for an
		/// item of another type.
		/// </summary>
		public Assignment this[int index]
		{
			get{return (Assignment)List[index];}
			set{List[index] = value;}
		}

		public int Add(Assignment val)
		{
			return List.Add(val);
		}

		public void AddRange(Assignment[] val)
		{
			// A null array throws NullReferenceException when Length is read.
			for (int i=0; i<val.Length; i++) Add(val[i]);
		}

		public void AddRange(Assignments val)
		{
			for (int i=0; i<val.Count; i++) Add(val[i]);
		}

		public bool Contains(Assignment val)
		{
			return List.Contains(val);
		}

		public void CopyTo(Assignment[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(Assignment val)
		{
			return List.IndexOf(val);
		}

		public void Insert(int index, Assignment val)
		{
			List.Insert(index, val);
		}

		/// <summary>
		/// Hides the base GetEnumerator. Only callers that see the Assignments type get the typed
		/// enumerator.
		/// </summary>
		public new AssignmentsEnumerator GetEnumerator()
		{
			return new AssignmentsEnumerator(this);
		}

		public void Remove(Assignment val)
		{
			List.Remove(val);
		}
	}
}
