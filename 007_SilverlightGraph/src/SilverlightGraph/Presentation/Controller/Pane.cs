/*
 * Controller for the main drawing surface. Every mouse event goes to the current editor state,
 * which the pane swaps between normal, connectable and draggable modes. Selection is tracked
 * through a SelectionManager, and Edit and Delete act on the selected shape. Setting
 * ConnectorModeOn both changes the state and raises PropertyChanged. Delete runs the mediator's
 * delete command and then adds it to the shared command history.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Aspose.Workflow.Xpdl.Elements;
using SilverlightGraph.Presentation.Commands;
using SilverlightGraph.Presentation.Connectors;
using SilverlightGraph.Presentation.EditorStates;
using SilverlightGraph.Presentation.EditorStates.Selectors;
using SilverlightGraph.Presentation.States;
using SilverlightGraph.UI;
using SilverlightGraph.UI.Strategies;
using WorkflowEditor.UI.Forms;
using System.ComponentModel;
using System.Linq;
namespace SilverlightGraph.Presentation.Controller
{
    public class Pane : BasePane, IStateChangeable, INotifyPropertyChanged
    {
        public CommandHistory CommandHistory
        {
            // Belongs to the mediator's command manager, not to the pane.
            get { return _mediator.CommandManager.History; }
        }
        private Command _lastCommand;
        public Command LastCommand
        {
            get { return _lastCommand; }
            set { _lastCommand = value; }
        }

        /// <summary>
        /// Receives every mouse event; ChangeState replaces it, and code outside this class such as
        /// ToolbarPane also calls ChangeState.
        /// </summary>
        protected IEditorState _editorState;
        private bool _connectorModeOn;
        public bool ConnectorModeOn
        {
            get { return _connectorModeOn; }
            set
            {
                // Any set replaces the current editor state, even when the value is unchanged.
                _connectorModeOn = value;
                if (_connectorModeOn)
                {
                    ChangeState(new ConnectableState(this));
                }
                else
                {
                    ChangeState(new NormalState());
                }
                OnPropertyChanged("ConnectorModeOn");
            }
        }
        private SelectionManager _selectionManager ;
        public Pane(EditorMediator mediator)
           : base(mediator, mediator.MainCanvas)
        {
            _editorState = new NormalState();

           _selectionManager = new SelectionManager(_mediator);

        }

        protected override void MouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            // As on the toolbox, every press clears the highlight.
            HightlightOff();
            // A press on a selected linkable shape first picks the state by connector mode. Any
            // other press goes to the current state unchanged.
            if (SelectedShape != null && SelectedShape is ILinkable)
            {
               if(_connectorModeOn)
                  ChangeState(new ConnectableState(this));
               else
                  ChangeState(new DragableSate(this));
            }
            _editorState.MouseLeftButtonDown(e.GetPosition(Canvas));
        }

        protected override void MouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
           // Selection is cleared on every release and then reapplied only to the selected shape,
           // before the state sees the release.
           UnselectAll();
           if (SelectedShape != null)
           {
              Select(SelectedShape);
           }

            _editorState.MouseLeftButtonUp(e.GetPosition(Canvas));
        }

        protected override void LostMouseCapture(MouseEventArgs e)
        {
            _editorState.LostMouseCapture(e.GetPosition(Canvas));
        }

        protected override void MouseMove(System.Windows.Input.MouseEventArgs e)
        {
            // Base handling runs before the state sees the move.
            base.MouseMove(e);
            _editorState.MouseMove(e.GetPosition(Canvas));
        }

        public override void Refresh()
        {
            foreach (var subject in Subjects)
            {
                subject.Draw();
            }
        }

        public void Select(SubjectShape subjectShape)
        {
           _selectionManager.Select(subjectShape);
        }

       public void UnselectAll()
        {
            // ToList takes a snapshot of Subjects before Unselect is applied to each one.
            Subjects.ToList().ForEach(_selectionManager.Unselect);
        }

        public void ChangeState(IEditorState state)
        {
            _editorState = state;
        }

       public event PropertyChangedEventHandler PropertyChanged;
       private void OnPropertyChanged(string property)
       {
          if(PropertyChanged!=null)
          {
             PropertyChanged(this,new PropertyChangedEventArgs(property));
          }
       }

       public void Edit()
       {
           // Create picks a strategy from the selected shape and mediator, and Activate runs it.
           EditorStrategy editorStrategy =   EditorStrategy.Create(SelectedShape,_mediator);
           editorStrategy.Activate();
           
       }

       public void Delete()
       {
         // With nothing selected, nothing happens. Otherwise the command runs with this pane as
         // argument, the selection is cleared, and the command is added to the history only after
         // it has run.
         SubjectShape shape = SelectedShape;
         if (shape != null)
         {
            Command command = _mediator.CommandManager.GetDeleteCommand(shape);
            command.Execute(new DeleteCommandArgs(this));
            SelectedShape = null;
            _mediator.CommandManager.History.Add(command);
         }


      }
    }
    
}
