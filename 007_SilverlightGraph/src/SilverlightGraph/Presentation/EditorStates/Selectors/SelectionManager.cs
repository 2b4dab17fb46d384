/*
 * Swaps shapes on the editor's main pane between their model form and a selector wrapper that
 * marks them as selected. Select clears the existing selection, turns a hit selector back into its
 * subject, builds a wrapper with CreateSelector and puts it on the pane in the subject's place.
 * Unselect reverses that exchange. Both methods reach the pane through the mediator each time they
 * run.
 */
using SilverlightGraph.Presentation.Controller;
using System.Windows.Controls;

namespace SilverlightGraph.Presentation.EditorStates.Selectors
{
    public class SelectionManager
    {
        private EditorMediator _mediator;

        public SelectionManager(EditorMediator mediator)
        {
            _mediator = mediator;
        }

        /// <summary>
        /// Picks the wrapper by exact runtime type, so a subclass of a listed shape gets no
        /// selector, and any unlisted type yields null.
        /// </summary>
        public static SubjectShape CreateSelector(Canvas canvas, SubjectShape subjectShape)
        {
            SubjectShape selector = null;
            if (subjectShape.GetType() == typeof(States.ActivityState))
                selector = new ActivitySelector(canvas, (States.ActivityState)subjectShape);
            else if (subjectShape.GetType() == typeof(Connectors.BoundConnector) || 
                    subjectShape.GetType() == typeof(Connectors.Connector))                                        
                selector = new ConnectSelector(canvas, (Connectors.BoundConnector)subjectShape);
            else if (subjectShape.GetType() == typeof(States.StartState))
                selector = new StartStateSelector(canvas, (States.StartState)subjectShape);
            else if (subjectShape.GetType() == typeof(States.EndState))
                selector = new EndStateSelector(canvas, (States.EndState)subjectShape);
            else if (subjectShape.GetType() == typeof(States.JoinState))
                selector = new JoinSelector(canvas, (States.JoinState)subjectShape);
            else if (subjectShape.GetType() == typeof(States.SplitState))
                selector = new SplitSelector(canvas, (States.SplitState)subjectShape); 
            
            return selector;
        }

        public void Select(SubjectShape subjectShape)
        {
            Pane pane = _mediator.MainPaine;
            pane.UnselectAll();
            // A press on a selected shape hits its selector, which has just been unselected.
            if (subjectShape is ISelector)
                subjectShape = ((ISelector)subjectShape).Subject;
            
            SubjectShape selector = CreateSelector(pane.Canvas, subjectShape);
            
            // When no selector exists for the type, the pane stays fully unselected and this
            // method does not set SelectedShape.
            if (selector != null)
            {
                // The model shape leaves the pane before its selector is added and drawn, so the
                // two are never on the pane together.
                pane.RemoveSubject(subjectShape);
                pane.AddSubject(selector);
                selector.Draw();

                pane.SelectedShape = selector;
            }
        }

        /// <summary>
        /// Does nothing for a shape that is not a selector. Otherwise the selector is taken off the
        /// pane and detached from its frame, and then the model shape it wraps is added back and
        /// redrawn.
        /// </summary>
        public void Unselect(SubjectShape subjectShape)
        {
            if (subjectShape is ISelector)
            {
                Pane pane = _mediator.MainPaine;
                ISelector selector = (ISelector)subjectShape;
                SubjectShape modelShape = selector.Subject;

                pane.RemoveSubject(subjectShape);
                selector.DetachFrame();
                
                pane.AddSubject(modelShape);
                modelShape.Draw();
            }

        }
    }

}
