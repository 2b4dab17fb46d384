/*
 * Every editor state derives from this one and overrides only the mouse events it handles.
 */
using System.Windows;

namespace SilverlightGraph.Presentation.EditorStates
{
    /// <summary>
    /// The resting state: the mouse changes nothing.
    /// </summary>
    public class NormalState : IEditorState
    {
        public virtual void MouseLeftButtonUp(Point point)
        {
        }

        public virtual void MouseLeftButtonDown(Point point)
        {
        }

        public virtual void MouseMove(Point point)
        {
        }

        /// <summary>
        /// The capturing states override this to drop their drag.
        /// </summary>
        public virtual void LostMouseCapture(Point point)
        {
        }
    }
}
