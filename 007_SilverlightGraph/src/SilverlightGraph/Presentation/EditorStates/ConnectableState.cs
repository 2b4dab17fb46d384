using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using SilverlightGraph.Presentation.Commands;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.Presentation.EditorStates.Selectors;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.EditorStates
{
    /// <summary>
    /// Connector mode: a press on a vertex starts a dashed line that follows the mouse, and a
    /// release on another vertex connects the two through a ConnectCommand.
    /// </summary>
    public class ConnectableState : NormalState
    {
        private readonly Pane _pane;
        private readonly Line _line = new Line { Stroke = Brushes.Gray, StrokeDashArray = new DoubleCollection { 4, 2 }, IsHitTestVisible = false };
        private BaseStateShape _from;

        public ConnectableState(Pane pane)
        {
            _pane = pane;
        }

        public override void MouseLeftButtonDown(Point point)
        {
            _from = Vertex(_pane.SelectedShape);
            if (_from != null)
            {
                Point center = _from.LinkPoints.Center;
                _line.X1 = _line.X2 = center.X;
                _line.Y1 = _line.Y2 = center.Y;
                _pane.Canvas.Children.Add(_line);
                _pane.Canvas.CaptureMouse();
            }
        }

        public override void MouseMove(Point point)
        {
            _line.X2 = point.X;
            _line.Y2 = point.Y;
        }

        public override void MouseLeftButtonUp(Point point)
        {
            BaseStateShape to = Vertex(_pane.MouseOverShape);
            if (_from != null && to != null && to != _from)
            {
                Command command = new ConnectCommand(_from);
                command.Execute(new ConnectCommandArgs(_pane.Canvas, _from, to, _pane.Mediator));
                _pane.CommandHistory.Add(command);
            }
            _pane.Canvas.ReleaseMouseCapture();
        }

        public override void LostMouseCapture(Point point)
        {
            _pane.Canvas.Children.Remove(_line);
            _from = null;
        }

        /// <summary>
        /// The vertex itself when a selector stands for it; null for a connector or nothing.
        /// </summary>
        private static BaseStateShape Vertex(SubjectShape shape)
        {
            ISelector selector = shape as ISelector;
            return (selector != null ? selector.Subject : shape) as BaseStateShape;
        }
    }
}
