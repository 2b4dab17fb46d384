using System.Windows.Controls;
using SilverlightGraph.DataLogic;
using SilverlightGraph.Presentation.Commands;

namespace SilverlightGraph.Presentation.Controller
{
    /// <summary>
    /// What the panes, states, commands and dialogs share: the two canvases, the panes, the
    /// command manager, and the factories of the process and of the shapes.
    /// </summary>
    public class EditorMediator
    {
        public EditorMediator(Canvas mainCanvas, Canvas toolCanvas)
        {
            MainCanvas = mainCanvas;
            ToolCanvas = toolCanvas;
            CommandManager = new CommandManager();
            ShapeFactory = new ShapeFactory(this);
        }

        public Canvas MainCanvas { get; private set; }

        public Canvas ToolCanvas { get; private set; }

        public Pane MainPaine { get; set; }

        public ToolbarPane ToolbarPane { get; set; }

        public CommandManager CommandManager { get; private set; }

        public ProcessFactory ProcessFactory { get; set; }

        public ShapeFactory ShapeFactory { get; private set; }
    }
}
