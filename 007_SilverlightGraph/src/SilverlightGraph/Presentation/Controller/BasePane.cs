/*
 * Keeps an ordered list of SubjectShape objects on a canvas, hit-tests them against mouse
 * positions and lays them out in a row. Private canvas handlers record the pointer position and
 * the shape under it, then call a virtual hook that subclasses override: a press sets the source
 * point and SelectedShape, while a move or release sets the target point and MouseOverShape.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SilverlightGraph.Presentation.Commands;
using SilverlightGraph.UI;

namespace SilverlightGraph.Presentation.Controller
{
    public abstract class BasePane
    {
        private Point _targetPoint;
        private Point _sourcePoint;

        protected EditorMediator _mediator;

        public Canvas Canvas { get; protected set; }

        public EditorMediator Mediator
        {
            get { return _mediator; }
        }

        protected List<SubjectShape> Subjects
        {
            get { return _subjects; }
        }

        private readonly List<SubjectShape> _subjects = new List<SubjectShape>();


        /// <summary>
        /// Canvas must be non-null because its events are subscribed at once; nothing here
        /// unsubscribes them.
        /// </summary>
        protected BasePane(EditorMediator mediator, Canvas canvas)
        {
            _mediator = mediator;
            Canvas = canvas;
            Canvas.MouseLeftButtonDown += CanvasMouseLeftButtonDown;
            Canvas.MouseLeftButtonUp += CanvasMouseLeftButtonUp;
            Canvas.MouseMove += CanvasMouseMove;
            Canvas.LostMouseCapture += CanvasLostMouseCapture;

        }

        private void CanvasLostMouseCapture(object sender, MouseEventArgs e)
        {
            LostMouseCapture(e);
        }

        protected virtual void LostMouseCapture(MouseEventArgs e)
        {

        }

        private void CanvasMouseMove(object sender, MouseEventArgs e)
        {
            _targetPoint = e.GetPosition(Canvas);

            // Updated before the hook so an override of MouseMove sees the shape under the current
            // pointer.
            MouseOverShape = GetActiveShape(_targetPoint);

            MouseMove(e);
        }

        protected virtual void MouseMove(MouseEventArgs e)
        {
            // GetActiveShape() with no argument tests the point of the last press, so the default
            // highlights the shape pressed last, not the one under the pointer; highlights stay on
            // until HightlightOff runs.
            SubjectShape shape = GetActiveShape();
            if (shape != null)
                shape.Hightlight(true);
        }

        public void HightlightOff()
        {
            foreach (SubjectShape shape in Subjects) {
                shape.Hightlight(false);
            }
        }

        protected virtual void MouseLeftButtonUp(MouseButtonEventArgs e)
        {
        }

        protected virtual void MouseLeftButtonDown(MouseButtonEventArgs e)
        {
        }

        private void CanvasMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only the target point changes here, so SelectedShape from the press is kept through
            // the release.
            _targetPoint = e.GetPosition(Canvas);

            MouseOverShape = GetActiveShape(_targetPoint);

            MouseLeftButtonUp(e);
        }

        private void CanvasMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _sourcePoint = e.GetPosition(Canvas);

            SelectedShape = GetActiveShape();

            MouseLeftButtonDown(e);
        }

        public SubjectShape SelectedShape { get; set; }
        public SubjectShape MouseOverShape { get; set; }


        /// <summary>
        /// Removes every canvas child, including ones never added through AddSubject.
        /// </summary>
        public void Clear()
        {
            Subjects.Clear();
            Canvas.Children.Clear();
        }

        /// <summary>
        /// Shapes are drawn in list order along one row: the first at (10,5), the second at (60,5),
        /// the third at (110,5); Point is a struct, so each Draw gets its own copy.
        /// </summary>
        public virtual void Refresh()
        {
            Point point = new Point(10, 5);
            foreach (SubjectShape s in _subjects)
            {
                s.Draw(point);
                point.X += 50;
            }
        }

        public void AddSubject(SubjectShape subj)
        {
            Subjects.Add(subj);
        }

        public void RemoveSubject(SubjectShape subj)
        {
            Subjects.Remove(subj);
        }

        public void AddSubjectRange(SubjectShape[] shapes)
        {
            Subjects.AddRange(shapes);
        }

        /// <summary>
        /// The first shape in list order that contains the last press point wins; returns null if
        /// none does or the list is empty.
        /// </summary>
        public virtual SubjectShape GetActiveShape()
        {
            foreach (SubjectShape s in Subjects)
            {
                if (s.HitPoint(_sourcePoint))
                    return s;
            }

            return null;
        }


        public virtual SubjectShape GetActiveShape(Point srcPoint)
        {
            foreach (SubjectShape s in Subjects)
            {
                if (s.HitPoint(srcPoint))
                    return s;
            }

            return null;
        }
    }
}
