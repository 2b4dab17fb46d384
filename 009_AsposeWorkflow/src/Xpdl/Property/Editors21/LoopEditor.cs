using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Aspose.Workflow.Xpdl.Property.Editors21
{
	/// <summary>
	/// All editing behaviour is inherited from AbstractEditor; this type adds no overrides.
	/// </summary>
	public class LoopEditor : Aspose.Workflow.Xpdl.Property.Editors.AbstractEditor
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LoopEditor"/> class.
		/// </summary>
		public LoopEditor()
		{
		}
	}
}
