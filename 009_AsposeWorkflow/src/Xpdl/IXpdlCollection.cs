using System;
using System.Collections;

namespace Aspose.Workflow.Xpdl
{
	/// <summary>
	/// Represents collection class wrapper tagged with this interface. All collections share this behaviour.
	/// </summary>
	public interface IXpdlCollection : IBaseElement, ISubject, IList
	{
		/// <summary>
		/// Returns a standard array containing all items in this collection
		/// </summary>
		/// <returns>Standard Array instance</returns>
		Array ToArray();
	}
}
