using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation;
using SilverlightGraph.Presentation.Controller;
using WorkflowEditor.UI.Forms;

namespace SilverlightGraph.UI.Strategies
{
    /// <summary>
    /// Edits the transition of a connector in TransitionEditor, whose OK stores the condition
    /// itself, so nothing is left to save here before the connector is drawn again.
    /// </summary>
    public class TransitionEditorStrategy : EditorStrategy
    {
        public TransitionEditorStrategy(SubjectShape shape, EditorMediator mediator)
            : base(shape, mediator)
        {
        }

        public override void Activate()
        {
            Show(new TransitionEditor((Transition)_shape.XpdlElement), () => { });
        }
    }
}
