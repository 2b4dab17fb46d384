using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation.Connectors;

namespace SilverlightGraph.Presentation.Commands
{
    /// <summary>
    /// Keeps the history and makes the delete command that fits a shape.
    /// </summary>
    public class CommandManager
    {
        private readonly CommandHistory _history = new CommandHistory();

        public CommandHistory History
        {
            get { return _history; }
        }

        /// <summary>
        /// A connector, an activity (its selector included) or another vertex, such as the start
        /// or the end, which only leaves the canvas.
        /// </summary>
        public Command GetDeleteCommand(SubjectShape shape)
        {
            if (shape is BoundConnector)
                return new DeleteConnectCommand(shape);
            if (shape.XpdlElement is Activity)
                return new DeleteActivityCommand(shape);
            return new DeleteCommand(shape);
        }
    }
}
