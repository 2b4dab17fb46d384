/*
 * An enumerator that walks an Assignments collection through that collection's own IEnumerable
 * enumerator and exposes Current typed as Assignment.
 */
using System.Collections;

namespace Aspose.Workflow.Xpdl21
{
	// Implement IEnumerator:
	public class AssignmentsEnumerator : IEnumerator
	{
		private IEnumerator	baseEnumerator;
		private IEnumerable	collection;

		public AssignmentsEnumerator(Assignments	assignments)
		{
			// Keeps the collection as an IEnumerable and asks it for its enumerator. MoveNext and
			// Reset are forwarded to that enumerator unchanged.
			this.collection		= (IEnumerable)(assignments);
			this.baseEnumerator =collection.GetEnumerator();
		}

		public Assignment Current
		{
			get	{return (Assignment)(baseEnumerator.Current);    }
		}

		object IEnumerator.Current
		{
			get	{ return baseEnumerator.Current;	}
		}
			
		public bool MoveNext()
		{
			return baseEnumerator.MoveNext();
		}

		public void	Reset()
		{
			baseEnumerator.Reset();
		}
	}
}
