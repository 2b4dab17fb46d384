using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation.Connectors;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.Commands
{
    /// <summary>
    /// Connects two vertices. Between two activities the link is a new transition of the process;
    /// a link that touches the start or the end is only drawn, as ProcessFactory draws it.
    /// </summary>
    public class ConnectCommand : Command
    {
        private BoundConnector _connector;
        private EditorMediator _mediator;

        public ConnectCommand(SubjectShape shape) : base(shape)
        {
        }

        public override void Execute(CommandArgs args)
        {
            var cArgs = (ConnectCommandArgs)args;
            _mediator = cArgs.Mediator;
            if (cArgs.From is ActivityState && cArgs.To is ActivityState)
            {
                Process process = _mediator.ProcessFactory.Process;
                var transition = new Transition { Id = process.GenerateId(typeof(Transition)), From = cArgs.From.EntityId, To = cArgs.To.EntityId };
                process.Add(transition);
                process.Normalize();
                _connector = new Connector(cArgs.Canvas, cArgs.From, cArgs.To, transition);
            }
            else
            {
                _connector = new BoundConnector(cArgs.Canvas, cArgs.From, cArgs.To);
            }
            _mediator.MainPaine.AddSubject(_connector);
            _connector.Draw();
        }

        public override void Unexecute()
        {
            new DeleteConnectCommand(_connector).Execute(new DeleteCommandArgs(_mediator.MainPaine));
        }
    }
}
