/*
 * Carries the inputs of a connect command: the canvas to draw on, the source and target shapes,
 * and the editor mediator. All are set once in the constructor and exposed read-only.
 */
using System.Windows.Controls;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.Presentation.States;

namespace SilverlightGraph.Presentation.Commands
{
    /// <summary>
    /// Предоставляет аргументы для соединения элементов
    /// </summary>
    public class ConnectCommandArgs :CommandArgs
    {
        private Canvas _canvas;
        private BaseStateShape _from;
        private BaseStateShape _to;

        /// <summary>
        /// The shapes are stored as given; nothing here checks them for null or for being the same
        /// shape.
        /// </summary>
        public ConnectCommandArgs(Canvas canvas, BaseStateShape from, BaseStateShape to, EditorMediator mediator)
        {
            _canvas = canvas;
            _to = to;
            _from = from;
            _mediator = mediator;
        }

        public EditorMediator Mediator
        {
            get { return _mediator; }
        }

        private EditorMediator _mediator;

        public Canvas Canvas
        {
            get { return _canvas; }
        }

        public BaseStateShape From
        {
            get { return _from; }
        }

        public BaseStateShape To
        {
            get { return _to; }
        }
    }
}
