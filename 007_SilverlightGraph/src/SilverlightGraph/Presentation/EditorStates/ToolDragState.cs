using System.Windows;
using SilverlightGraph.Presentation.Controller;

namespace SilverlightGraph.Presentation.EditorStates
{
    /// <summary>
    /// A tool is being dragged. The drop itself lands on the main pane; a release back on the
    /// toolbox ends the drag there and then.
    /// </summary>
    public class ToolDragState : NormalState
    {
        private readonly ToolbarPane _pane;

        public ToolDragState(ToolbarPane pane)
        {
            _pane = pane;
        }

        public override void MouseLeftButtonUp(Point point)
        {
            _pane.HightlightOff();
            _pane.Mediator.MainPaine.ChangeState(new NormalState());
            _pane.ChangeState(new NormalState());
        }
    }
}
