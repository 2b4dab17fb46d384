using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.Presentation.States
{
    /// <summary>
    /// Where the process starts: a filled circle. It stands for the process, not for an activity,
    /// so no transition names it.
    /// </summary>
    public class StartState : BaseStateShape
    {
        public StartState(Canvas canvas, Process process)
            : base(canvas, process, new Ellipse(), new Size(30, 30))
        {
            _figure.Fill = Brushes.SeaGreen;
        }

        public override SubjectShape Clone()
        {
            return new StartState(null, (Process)_element);
        }
    }
}
