/*
 * Keeps the distance between the press point and the vertex's top-left, so the grabbed spot stays
 * under the cursor.
 */
using System.Windows;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.EditorStates
{
    /// <summary>
    /// Moves the pressed vertex with the mouse until the button is released; the vertex draws its
    /// connectors again at each step.
    /// </summary>
    public class DragableSate : NormalState
    {
        private readonly Pane _pane;
        private BaseStateShape _shape;
        private Vector _offset;

        public DragableSate(Pane pane)
        {
            _pane = pane;
        }

        public override void MouseLeftButtonDown(Point point)
        {
            _shape = _pane.SelectedShape as BaseStateShape;
            if (_shape != null)
            {
                // Press at (130, 60) on a vertex whose top-left is (100, 40): offset (30, 20). A
                // move to (200, 100) then draws it at (170, 80).
                _offset = point - _shape.Bounds.TopLeft;
                _pane.Canvas.CaptureMouse();
            }
        }

        public override void MouseMove(Point point)
        {
            if (_shape != null)
                _shape.Draw(point - _offset);
        }

        public override void MouseLeftButtonUp(Point point)
        {
            _pane.Canvas.ReleaseMouseCapture();
            _shape = null;
        }

        public override void LostMouseCapture(Point point)
        {
            // Without a shape, later moves do nothing until the next press.
            _shape = null;
        }
    }
}
