/*
 * Transitions collection for 2.1, created with an owner and typed for Transition.
 */
namespace Aspose.Workflow.Xpdl21
{
	public class Transitions : Aspose.Workflow.Xpdl.Elements.Transitions
	{
		public Transitions(Aspose.Workflow.Xpdl.IParent parent) : base(parent, typeof(Aspose.Workflow.Xpdl.Elements.Transition))
		{
		}
	}
}
