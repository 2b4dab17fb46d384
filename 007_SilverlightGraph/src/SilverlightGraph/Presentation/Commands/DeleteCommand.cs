/*
 * Deleting a vertex first runs a DeleteConnectCommand for each of its connectors and keeps those
 * commands, so undo can put the vertex back and then undo each of them.
 */
using System.Collections.Generic;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.Commands
{
    /// <summary>
    /// Takes a vertex off the pane and the canvas, and deletes its connectors with it.
    /// </summary>
    public class DeleteCommand : Command
    {
        protected Pane _pane;
        private readonly List<Command> _connectorCommands = new List<Command>();

        public DeleteCommand(SubjectShape shape) : base(shape)
        {
        }

        public override void Execute(CommandArgs args)
        {
            _pane = ((DeleteCommandArgs)args).Pane;
            // Connectors returns a copy, so deleting connectors inside this loop doesn't change
            // what is iterated. The cast needs a vertex or a state selector.
            foreach (var connector in ((BaseStateShape)_shape).Connectors)
            {
                Command command = new DeleteConnectCommand(connector);
                command.Execute(args);
                _connectorCommands.Add(command);
            }
            _shape.Detach();
            _pane.RemoveSubject(_shape);
        }

        public override void Unexecute()
        {
            var state = (BaseStateShape)_shape;
            // The vertex goes back to its old top-left before its connectors are restored.
            state.Attach(_pane.Canvas, state.Bounds.TopLeft);
            _pane.AddSubject(_shape);
            _connectorCommands.ForEach(command => command.Unexecute());
        }
    }
}
