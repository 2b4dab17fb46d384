/*
 * Gives the 1.0 data field collection the 2.1 DataField as its element type; everything else is
 * inherited.
 */
using Aspose.Workflow.Xpdl.Elements;
namespace Aspose.Workflow.Xpdl21
{
	/// <summary>
	/// Summary description for DataFields.
	/// </summary>
    public class DataFields : Aspose.Workflow.Xpdl.Elements.DataFields
	{
		public DataFields(Aspose.Workflow.Xpdl.IParent parent)
            : base(parent, typeof(Aspose.Workflow.Xpdl21.DataField))
		{}
	}
}
