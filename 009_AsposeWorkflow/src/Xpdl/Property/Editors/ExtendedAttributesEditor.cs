using System.Drawing.Design ;


using System.ComponentModel.Design;
namespace Aspose.Workflow.Xpdl.Property.Editors
{
	/// <summary>
	/// Summary description for ExtendedAttributesEditor.
	/// </summary>
	public class ExtendedAttributesEditor :AbstractEditor
	{
		/// <summary>
		/// Has no behavior of its own; its type selects the delegate registered with EditorManager.
		/// </summary>
		public ExtendedAttributesEditor()
		{

		}

	}
}
