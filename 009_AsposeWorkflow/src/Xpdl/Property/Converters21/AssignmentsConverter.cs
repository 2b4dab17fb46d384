using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace Aspose.Workflow.Xpdl.Property.Converters21
{
	/// <summary>
	/// Adds nothing to ExpandableObjectConverter, so a property that uses it shows its own
	/// sub-properties as an expandable node in a property grid.
	/// </summary>
	public class AssignmentsConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AssignmentsConverter"/> class.
		/// </summary>
		public AssignmentsConverter()
		{
		}
	}
}
