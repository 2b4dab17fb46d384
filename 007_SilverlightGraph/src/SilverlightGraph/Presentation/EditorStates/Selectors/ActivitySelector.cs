using System.Windows.Controls;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.EditorStates.Selectors
{
    /// <summary>
    /// The selection of an activity shape.
    /// </summary>
    public class ActivitySelector : StateSelector
    {
        public ActivitySelector(Canvas canvas, ActivityState subject) : base(canvas, subject)
        {
        }
    }
}
