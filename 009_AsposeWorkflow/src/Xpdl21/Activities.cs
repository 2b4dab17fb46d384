/*
 * An Activities collection whose base is told to hold the 2.1 Activity type.
 */
namespace Aspose.Workflow.Xpdl21
{
	public class Activities : Aspose.Workflow.Xpdl.Elements.Activities
	{
		public Activities(Aspose.Workflow.Xpdl.IParent parent): base(parent, typeof(Aspose.Workflow.Xpdl21.Activity))
		{
		}
	}
}
