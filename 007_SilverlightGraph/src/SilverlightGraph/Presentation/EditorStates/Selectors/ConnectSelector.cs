using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Aspose.Workflow.Xpdl;
using SilverlightGraph.Presentation.Connectors;

namespace SilverlightGraph.Presentation.EditorStates.Selectors
{
    /// <summary>
    /// Stands on the pane for a selected connector: it has the same ends, draws a wide pale line
    /// under the connector's own, and passes the rest on to the connector.
    /// </summary>
    public class ConnectSelector : BoundConnector, ISelector
    {
        private readonly BoundConnector _subject;

        public ConnectSelector(Canvas canvas, BoundConnector subject)
            : base(canvas, subject.From, subject.To, false)
        {
            _subject = subject;
            _line.Stroke = new SolidColorBrush(Color.FromArgb(96, 65, 105, 225));
            _line.StrokeThickness = 7;
            _canvas.Children.Insert(0, _line);
        }

        public SubjectShape Subject
        {
            get { return _subject; }
        }

        public override IBaseElement XpdlElement
        {
            get { return _subject.XpdlElement; }
        }

        public override void Draw()
        {
            _subject.Draw();
            base.Draw();
        }

        public override bool HitPoint(Point point)
        {
            return _subject.HitPoint(point);
        }

        public override void Hightlight(bool on)
        {
            _subject.Hightlight(on);
        }

        public void DetachFrame()
        {
            _canvas.Children.Remove(_line);
        }

        public override void Detach()
        {
            DetachFrame();
            _subject.Detach();
        }
    }
}
