/*
 * Shows a split activity as a 50 by 50 diamond with the Text Split; only that text sets it apart
 * from the join shape, and Clone copies it without a canvas.
 */
using System.Windows;
using System.Windows.Controls;
using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.Presentation.States
{
    /// <summary>
    /// A split activity: a diamond.
    /// </summary>
    public class SplitState : ActivityState
    {
        public SplitState(Canvas canvas, Activity activity)
            : base(canvas, activity, Diamond(), new Size(50, 50))
        {
        }

        protected override string Text
        {
            get { return "Split"; }
        }

        public override SubjectShape Clone()
        {
            return new SplitState(null, NewActivity());
        }
    }
}
