using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.Presentation.States
{
    /// <summary>
    /// Where the process ends: a circle with a thick border. Like the start, it stands for the
    /// process.
    /// </summary>
    public class EndState : BaseStateShape
    {
        public EndState(Canvas canvas, Process process)
            : base(canvas, process, new Ellipse(), new Size(30, 30))
        {
            _figure.StrokeThickness = 5;
        }

        public override SubjectShape Clone()
        {
            return new EndState(null, (Process)_element);
        }
    }
}
