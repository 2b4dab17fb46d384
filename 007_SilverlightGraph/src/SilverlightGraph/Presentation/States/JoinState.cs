/*
 * Shows a join activity as a 50 by 50 diamond whose Text is Join; Clone makes a copy with no
 * canvas, built on the activity that NewActivity returns.
 */
using System.Windows;
using System.Windows.Controls;
using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.Presentation.States
{
    /// <summary>
    /// A join activity: a diamond.
    /// </summary>
    public class JoinState : ActivityState
    {
        public JoinState(Canvas canvas, Activity activity)
            : base(canvas, activity, Diamond(), new Size(50, 50))
        {
        }

        protected override string Text
        {
            get { return "Join"; }
        }

        public override SubjectShape Clone()
        {
            return new JoinState(null, NewActivity());
        }
    }
}
