using System.Windows;
using System.Windows.Controls;
using Aspose.Workflow.Xpdl.Elements;

namespace SilverlightGraph.UI.ViewStrategies
{
    /// <summary>
    /// Shows in an activity dialog only the parts that fit the activity's kind, as the model's own
    /// property list does: a join or a split has no performer and no tools.
    /// </summary>
    public class ViewStrategy
    {
        /// <summary>
        /// The x:Names of the parts to hide; a dialog without one of them skips it.
        /// </summary>
        private readonly string[] _hiddenParts;

        private ViewStrategy(params string[] hiddenParts)
        {
            _hiddenParts = hiddenParts;
        }

        public static ViewStrategy Create(Activity activity)
        {
            if (activity.ActivityType == ActivityTypeEnum.Join || activity.ActivityType == ActivityTypeEnum.Fork)
                return new ViewStrategy("lblPerfotmer", "cmbPerformer", "lblTools", "pnlTools");
            return new ViewStrategy();
        }

        public void Run(ChildWindow editor)
        {
            foreach (string name in _hiddenParts)
            {
                var part = editor.FindName(name) as UIElement;
                if (part != null)
                    part.Visibility = Visibility.Collapsed;
            }
        }
    }
}
