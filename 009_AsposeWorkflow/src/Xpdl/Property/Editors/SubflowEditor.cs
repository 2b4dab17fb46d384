using System.Drawing.Design ;

using System.ComponentModel.Design;

namespace Aspose.Workflow.Xpdl.Property.Editors
{
	/// <summary>
	/// Summary description for SubflowEditor.
	/// </summary>
	public class SubflowEditor :AbstractEditor
	{
		/// <summary>
		/// Has no behavior of its own; its type is the key for the delegate lookup.
		/// </summary>
		public SubflowEditor()
		{
		}
	}
}
