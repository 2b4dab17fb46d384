using System.Windows;
using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.EditorStates
{
    /// <summary>
    /// The main pane while a tool is dragged from the toolbox: the release puts a copy of the tool
    /// on the canvas. A copy of an activity, split or join tool is a new activity of the process.
    /// </summary>
    public class CreationState : NormalState
    {
        private readonly Pane _pane;

        public CreationState(Pane pane)
        {
            _pane = pane;
        }

        public override void MouseLeftButtonUp(Point point)
        {
            EditorMediator mediator = _pane.Mediator;
            IAttachable tool = mediator.ToolbarPane.SelectedShape as IAttachable;
            if (tool != null)
            {
                SubjectShape shape = tool.Clone();
                Activity activity = shape.XpdlElement as Activity;
                if (activity != null)
                {
                    Process process = mediator.ProcessFactory.Process;
                    activity.Id = process.GenerateId(typeof(Activity));
                    process.Add(activity);
                    mediator.ProcessFactory.Package.Normalize();
                }
                ((IAttachable)shape).Attach(_pane.Canvas, point);
                _pane.AddSubject(shape);
            }
            mediator.ToolbarPane.HightlightOff();
            mediator.ToolbarPane.ChangeState(new NormalState());
            _pane.ChangeState(new NormalState());
        }
    }
}
