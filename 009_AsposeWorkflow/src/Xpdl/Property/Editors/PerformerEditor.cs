using System.Windows.Forms;
using System.Windows.Forms.Design;
using Aspose.Workflow.Xpdl.Elements;
namespace Aspose.Workflow.Xpdl.Property.Editors
{
	/// <summary>
	/// Summary description for PerformerEditor.
	/// </summary>
	public class PerformerEditor:AbstractEditor
	{
		public PerformerEditor()
		{
		}
	}
}
