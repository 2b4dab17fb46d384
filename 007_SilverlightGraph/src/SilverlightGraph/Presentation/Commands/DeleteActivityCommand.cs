/*
 * Deletes an activity shape and can undo the deletion. Execute runs the base delete, then removes
 * the shape's XPDL Activity from the process and normalizes the package. Unexecute reverses the
 * base step and adds the saved Activity back.
 */
using System.Windows.Controls;
using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation.Controller;
using SilverlightGraph.DataLogic;

namespace SilverlightGraph.Presentation.Commands
{
    /// <summary>
    /// Команда, позволяющая удалить Activity. При исполнении команды
    /// удаляется XPDL элемент.
    /// </summary>
    public class DeleteActivityCommand : DeleteCommand
    {
        protected Aspose.Workflow.Xpdl.Elements.Activity _activity;

        public DeleteActivityCommand(SubjectShape shape) : base(shape)
        {
            
        }

        public override void Execute(CommandArgs args)
        {
            base.Execute(args);
            // Saved before removal, so that Unexecute can add this same Activity object back.
            _activity = (Activity)_shape.XpdlElement;
            var processFactory = _pane.Mediator.ProcessFactory;
            processFactory.Process.Remove((Activity) _shape.XpdlElement);
            // Normalizing after the removal rebinds references between package elements.
            processFactory.Package.Normalize();
        }

        public override void Unexecute()
        {
            base.Unexecute();
            var processFactory = _pane.Mediator.ProcessFactory;
            processFactory.Process.Add(_activity);
            processFactory.Package.Normalize();
        }
    }
}
