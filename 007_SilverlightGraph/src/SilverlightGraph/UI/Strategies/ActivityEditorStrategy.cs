using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation;
using SilverlightGraph.Presentation.Controller;
using WorkflowEditor.UI.Forms;

namespace SilverlightGraph.UI.Strategies
{
    /// <summary>
    /// Edits the activity of an activity, join or split shape: an XPDL 2.1 activity in
    /// Activity21Editor, an XPDL 1.0 one in ActivityEditor.
    /// </summary>
    public class ActivityEditorStrategy : EditorStrategy
    {
        public ActivityEditorStrategy(SubjectShape shape, EditorMediator mediator)
            : base(shape, mediator)
        {
        }

        public override void Activate()
        {
            var activity21 = _shape.XpdlElement as Aspose.Workflow.Xpdl21.Activity;
            if (activity21 != null)
            {
                var dialog21 = new Activity21Editor(activity21, _mediator);
                Show(dialog21, dialog21.SaveUnbindedData);
                return;
            }
            var dialog = new ActivityEditor((Activity)_shape.XpdlElement, _mediator);
            Show(dialog, dialog.SaveUnbindedData);
        }
    }
}
