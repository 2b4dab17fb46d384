/*
 * On left button release, clears the pane's selection, then selects the pane's SelectedShape again
 * if it has one. Clicking empty space therefore leaves nothing selected.
 */
using System.Windows;
using SilverlightGraph.Presentation.Controller;

namespace SilverlightGraph.Presentation.EditorStates
{
    public class SelectableState : NormalState
    {
        private Pane _pane;

        public SelectableState(Pane pane)
        {
            _pane = pane;
        }

        public override void MouseLeftButtonUp(Point point)
        {
            _pane.UnselectAll();

            if (_pane.SelectedShape != null)
            {
                _pane.Select(_pane.SelectedShape);
            }
        }
    }
}
