using System;
using System.Windows.Controls;
using Aspose.Workflow.Xpdl;
using Aspose.Workflow.Xpdl.Elements;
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

        /// <summary>
        /// The shape whose element is edited; a selector draws its subject with it.
        /// </summary>
        protected SubjectShape _shape;

        protected EditorStrategy(EditorMediator mediator)
        {
            _mediator = mediator;
        }

        protected EditorStrategy(SubjectShape shape, EditorMediator mediator)
            : this(mediator)
        {
            _shape = shape;
        }

        /// <summary>
        /// Chooses by the element that the shape stands for: an activity (of an activity, join or
        /// split shape) or the transition of a connector. No shape, or any other element, such as
        /// the process of the start and end shapes, gets NullEditorStrategy.
        /// </summary>
        public static EditorStrategy Create(SubjectShape shape, EditorMediator mediator)
        {
            IBaseElement element = shape != null ? shape.XpdlElement : null;
            if (element is Activity)
                return new ActivityEditorStrategy(shape, mediator);
            if (element is Transition)
                return new TransitionEditorStrategy(shape, mediator);
            return new NullEditorStrategy(mediator);
        }

        public abstract void Activate();

        /// <summary>
        /// Shows the dialog. When it closes with OK, save stores what the dialog's bindings do not
        /// and the shape is drawn again from its element; on Cancel neither happens.
        /// </summary>
        protected void Show(ChildWindow dialog, Action save)
        {
            dialog.Closed += (s, e) =>
            {
                if (dialog.DialogResult == true)
                {
                    save();
                    _shape.Draw();
                }
            };
            dialog.Show();
        }
    }
}
