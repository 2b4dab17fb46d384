/*
 * Editor strategy whose Activate does nothing, so activating it opens no form and changes nothing.
 */
using SilverlightGraph.Presentation.Controller;
using WorkflowEditor.UI.Forms;


namespace SilverlightGraph.UI.Strategies
{
    public class NullEditorStrategy: EditorStrategy
    {
        public NullEditorStrategy(EditorMediator mediator)
            : base(mediator)
        {
        }

        public override void Activate()
        {
        }
    }
   
}
