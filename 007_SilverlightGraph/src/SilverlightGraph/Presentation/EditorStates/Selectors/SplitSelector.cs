using System.Windows.Controls;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.EditorStates.Selectors
{
    /// <summary>
    /// The selection of a split shape.
    /// </summary>
    public class SplitSelector : StateSelector
    {
        public SplitSelector(Canvas canvas, SplitState subject) : base(canvas, subject)
        {
        }
    }
}
