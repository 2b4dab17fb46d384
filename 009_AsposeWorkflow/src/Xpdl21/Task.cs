using System.Xml.Serialization;
using System.Drawing.Design;
using System.Xml;

using Aspose.Workflow.Xpdl.Attributes;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl21
{
	/// <summary>
	/// Implements the Task Element.
	/// </summary>
	public class Task : ParentElementImpl
	{
		/// <summary>
		/// task.
		/// </summary>
		[System.Xml.Serialization.XmlElement("TaskApplication", typeof(TaskApplication))]
		[System.Xml.Serialization.XmlElement("TaskScript", typeof(TaskScript))]
		public object Item;
	}
}
