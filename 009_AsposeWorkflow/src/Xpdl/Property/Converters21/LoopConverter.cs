using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace Aspose.Workflow.Xpdl.Property.Converters21
{
	/// <summary>
	/// Adds nothing to ExpandableObjectConverter; the loop value's sub-properties are edited in
	/// place through an expandable node.
	/// </summary>
	public class LoopConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LoopConverter"/> class.
		/// </summary>
		public LoopConverter()
		{
		}
	}
}
