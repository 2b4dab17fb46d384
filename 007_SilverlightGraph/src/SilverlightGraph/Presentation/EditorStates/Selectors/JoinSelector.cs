using System.Windows.Controls;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.EditorStates.Selectors
{
    /// <summary>
    /// The selection of a join shape.
    /// </summary>
    public class JoinSelector : StateSelector
    {
        public JoinSelector(Canvas canvas, JoinState subject) : base(canvas, subject)
        {
        }
    }
}
