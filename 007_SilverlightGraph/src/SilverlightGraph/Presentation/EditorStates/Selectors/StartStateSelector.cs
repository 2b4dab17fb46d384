using System.Windows.Controls;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.EditorStates.Selectors
{
    /// <summary>
    /// The selection of a start shape.
    /// </summary>
    public class StartStateSelector : StateSelector
    {
        public StartStateSelector(Canvas canvas, StartState subject) : base(canvas, subject)
        {
        }
    }
}
