using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Aspose.Workflow.Xpdl.Property.Editors21
{
	/// <summary>
	/// All editing behaviour is inherited from AbstractEditor; this type adds no overrides of its
	/// own.
	/// </summary>
	public class AssignmentsEditor : Aspose.Workflow.Xpdl.Property.Editors.AbstractEditor
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AssignmentsEditor"/> class.
		/// </summary>
		public AssignmentsEditor()
		{
		}
	}
}
