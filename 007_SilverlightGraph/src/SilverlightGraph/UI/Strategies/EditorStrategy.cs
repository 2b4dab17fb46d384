using SilverlightGraph.Presentation;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.UI.Strategies;

namespace WorkflowEditor.UI.Forms
{
    /// <summary>
    /// Opens the dialog that edits the element of a shape.
    /// </summary>
    public abstract class EditorStrategy
    {
        protected EditorMediator _mediator;

        protected EditorStrategy(EditorMediator mediator)
        {
            _mediator = mediator;
        }

        public static EditorStrategy Create(SubjectShape shape, EditorMediator mediator)
        {
            return new NullEditorStrategy(mediator);
        }

        public abstract void Activate();
    }
}
