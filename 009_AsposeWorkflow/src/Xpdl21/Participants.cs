/*
 * Participants collection for 2.1, created with an owner and typed for Participant.
 */
namespace Aspose.Workflow.Xpdl21
{
	public class Participants : Aspose.Workflow.Xpdl.Elements.Participants
	{
		public Participants(Aspose.Workflow.Xpdl.IParent parent) : base(parent, typeof(Aspose.Workflow.Xpdl.Elements.Participant))
		{
		}
	}
}
