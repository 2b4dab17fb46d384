/*
 * A selector is a vertex with no figure of its own. It shares its subject's element, size, bounds
 * and connectors, and forwards drawing, highlighting, cloning and attaching to that subject,
 * adding only a dashed frame. So code that works on the selected shape, such as dragging, linking
 * or deleting, acts on the real vertex.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SilverlightGraph.Presentation.Connectors;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.EditorStates.Selectors
{
    /// <summary>
    /// Stands on the pane for a selected vertex: it draws a dashed frame around the vertex and
    /// passes everything else on to it, so moving or linking the selector moves or links the
    /// vertex itself.
    /// </summary>
    public abstract class StateSelector : BaseStateShape, ISelector
    {
        private readonly BaseStateShape _subject;
        private readonly Rectangle _frame = new Rectangle { Stroke = Brushes.RoyalBlue, StrokeThickness = 1, StrokeDashArray = new DoubleCollection { 3, 2 } };

        /// <summary>
        /// The null figure makes BaseStateShape skip styling and adding parts, so the frame is the
        /// only element this selector puts on the canvas.
        /// </summary>
        protected StateSelector(Canvas canvas, BaseStateShape subject)
            : base(canvas, subject.XpdlElement, null, subject.Size)
        {
            _subject = subject;
            _canvas.Children.Add(_frame);
        }

        public SubjectShape Subject
        {
            get { return _subject; }
        }

        /// <summary>
        /// Hit testing, link points and drag offsets all follow the subject's position.
        /// </summary>
        public override Rect Bounds
        {
            get { return _subject.Bounds; }
        }

        /// <summary>
        /// A delete run on the selector therefore removes the subject's connectors.
        /// </summary>
        public override BoundConnector[] Connectors
        {
            get { return _subject.Connectors; }
        }

        public override void Draw()
        {
            _subject.Draw();
            Rect bounds = Bounds;
            // A subject at (20, 20) sized 110 by 44 gets a frame at (16, 16) sized 118 by 52.
            bounds.Inflate(4, 4);
            _frame.Width = bounds.Width;
            _frame.Height = bounds.Height;
            Canvas.SetLeft(_frame, bounds.X);
            Canvas.SetTop(_frame, bounds.Y);
        }

        public override void Draw(Point point)
        {
            _subject.Draw(point);
            // The subject moves first, so the frame is laid around its new bounds.
            Draw();
        }

        public override void Hightlight(bool on)
        {
            _subject.Hightlight(on);
        }

        /// <summary>
        /// Removes only the frame; the subject stays on the canvas.
        /// </summary>
        public void DetachFrame()
        {
            _canvas.Children.Remove(_frame);
        }

        public override void Detach()
        {
            DetachFrame();
            _subject.Detach();
        }

        public override SubjectShape Clone()
        {
            // A copy is always of the subject's kind, never a selector.
            return _subject.Clone();
        }

        public override void Attach(Canvas canv, Point point)
        {
            _subject.Attach(canv, point);
        }
    }
}
