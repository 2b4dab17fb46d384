/*
 * Controller for the tool canvas. LoadTools adds one tool shape each for start, end, activity,
 * split and join. Pressing a tool puts this pane into ToolDragState and the main pane into
 * CreationState, and passes the press to the new drag state. Moves, releases and lost capture go
 * to whatever state is current, starting from NormalState.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SilverlightGraph.Presentation.Commands;
using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation.EditorStates;
using SilverlightGraph.Presentation.States;


namespace SilverlightGraph.Presentation.Controller
{
    public class ToolbarPane : BasePane, IStateChangeable
    {
        protected IEditorState _editorState;
        public ToolbarPane(EditorMediator mediator)
            : base(mediator, mediator.ToolCanvas)
        {
            _editorState = new NormalState();
        }

        protected override void MouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            _editorState.MouseLeftButtonUp(e.GetPosition(Canvas));
        }

        protected override void MouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
           // The highlight is cleared on every press, even on empty canvas.
           HightlightOff();
            SubjectShape shape = GetActiveShape();
            // A press away from any tool changes no state and is not forwarded.
            if (shape != null)
            {
                _editorState = new ToolDragState(this);
                _mediator.MainPaine.ChangeState(new CreationState(_mediator.MainPaine));
                _editorState.MouseLeftButtonDown(e.GetPosition(Canvas));
            }
        }

        protected override void MouseMove(System.Windows.Input.MouseEventArgs e)
        {
            base.MouseMove(e);
            _editorState.MouseMove(e.GetPosition(Canvas));
        }

        protected override void LostMouseCapture(System.Windows.Input.MouseEventArgs e)
        {
            _editorState.LostMouseCapture(e.GetPosition(Canvas));
        }

       public void LoadTools()
       {
          AddSubject(_mediator.ShapeFactory.CreateTool(ShapeTypes.Start));
          AddSubject(_mediator.ShapeFactory.CreateTool(ShapeTypes.End));
          AddSubject(_mediator.ShapeFactory.CreateTool(ShapeTypes.Activity));
          AddSubject(_mediator.ShapeFactory.CreateTool(ShapeTypes.Split));
          AddSubject(_mediator.ShapeFactory.CreateTool(ShapeTypes.Join));
          // Tools are added in this fixed order, then all are drawn.
          Refresh();
       }

       public void ChangeState(IEditorState state)
       {
          _editorState = state;
       }
    }
}
