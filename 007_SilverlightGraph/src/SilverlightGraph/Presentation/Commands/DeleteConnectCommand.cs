/*
 * Undoable command that removes a connector from the main pane. For Connector and ConnectSelector
 * types, it also deletes the connector's Transition from the current process and renormalizes the
 * process. Execute saves the two end shapes and the transition. Unexecute uses them to rebuild
 * either a BoundConnector, when an end is a start or end shape, or a Connector whose transition is
 * added back to the process.
 */
using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation.Connectors;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.Presentation.EditorStates.Selectors;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.Commands
{
    public class DeleteConnectCommand : Command
    {
        protected BoundConnector _connector;
        protected EditorMediator _mediator;
       protected BaseStateShape _from;
       protected BaseStateShape _to;
       protected Transition _transition;
        public DeleteConnectCommand(SubjectShape shape)
            : base(shape)
        {
            // The shape must be a BoundConnector; any other type throws InvalidCastException.
            _connector = (BoundConnector)shape;
        }

        public override void Execute(CommandArgs args)
        {
           DeleteCommandArgs cArgs = (DeleteCommandArgs) args;
           _mediator = cArgs.Pane.Mediator;

           _from = _connector.From;
           _to = _connector.To;
           // The cast throws if the element is not a Transition. A null element skips unlinking
           // from the end shapes, but the connector is still detached and removed.
           _transition = (Transition) _connector.XpdlElement;
           if (_transition != null)
           {
              if (_connector is ISelector)
              {
                 // For a selector, the end shapes are asked to drop the selector's Subject rather
                 // than the selector itself.
                 _connector.From.RemoveConnector(((ISelector) _connector).Subject as BoundConnector);
                 _connector.To.RemoveConnector(((ISelector) _connector).Subject as BoundConnector);
              }
              else
              {
                 _connector.From.RemoveConnector(_connector);
                 _connector.To.RemoveConnector(_connector);
              }
           }
            _connector.Detach();
           _mediator.MainPaine.RemoveSubject(_connector);
           //
           // В случае, если алгоритм не требует, то 
           // не нужно удалять подобные связи
           //
           if (_connector.GetType() == typeof (Connector) || _connector.GetType() == typeof (ConnectSelector ))
           {
              // Runs only for exact Connector or ConnectSelector types. The transition leaves the
              // process, and the process is renormalized.
              _mediator.ProcessFactory.Process.Transitions.Remove((Transition) _connector.XpdlElement);
              _mediator.ProcessFactory.Process.Normalize();


           }
        }

        public override void Unexecute()
        {
           BoundConnector connector;
           // Relies on Execute having run first, because _from, _to, _transition and _mediator are
           // set there.
           if(_from.GetType() == typeof(StartState) ||   _from.GetType() == typeof(EndState)
              || _to.GetType() == typeof(StartState) || _to.GetType() == typeof(EndState))
           {
              connector= new BoundConnector(_mediator.MainCanvas,_from,_to);
           }
           else
           {
              var processFactory = _mediator.ProcessFactory;
              // The saved transition is added back and the process renormalized before the new
              // Connector is built around it.
              processFactory.Process.Transitions.Add(_transition);
              processFactory.Process.Normalize();
              connector = new Connector(_mediator.MainCanvas, _from, _to, _transition);
           }
           
           
          _mediator.MainPaine.AddSubject(connector);
            connector.Draw();
        }
    }
}
