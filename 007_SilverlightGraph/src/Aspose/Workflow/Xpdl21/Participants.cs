/*
 * Participant collection for a given parent, with its element type fixed to the base Participant
 * class.
 */
namespace Aspose.Workflow.Xpdl21
{
    public class Participants : Aspose.Workflow.Xpdl.Elements.Participants
    {
        public Participants(Aspose.Workflow.Xpdl.IParent parent)
            : base(parent, typeof(Aspose.Workflow.Xpdl.Elements.Participant))
        {
        }
    }
}
