using System.Windows.Controls;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.EditorStates.Selectors
{
    /// <summary>
    /// The selection of an end shape.
    /// </summary>
    public class EndStateSelector : StateSelector
    {
        public EndStateSelector(Canvas canvas, EndState subject) : base(canvas, subject)
        {
        }
    }
}
