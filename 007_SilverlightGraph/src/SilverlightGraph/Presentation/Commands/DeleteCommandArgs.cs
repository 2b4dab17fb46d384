/*
 * Holds the Pane a delete command acts on, set once in the constructor and exposed read-only;
 * nothing here checks it for null.
 */
using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.Presentation;

namespace SilverlightGraph.Presentation.Commands
{
    public class DeleteCommandArgs : CommandArgs
    {
        private Pane _pane;

        public Pane Pane
        {
            get { return _pane; }
        }

        public DeleteCommandArgs(Pane pane)
        {
            _pane = pane;
        }
    }
}
