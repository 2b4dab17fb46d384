/*
 * Defines the mouse handlers that an editor state implements, and the hook that swaps the active
 * state.
 */
using System.Windows;

namespace SilverlightGraph.Presentation.EditorStates
{
    public interface IEditorState
    {
        void MouseLeftButtonUp(Point point);
        void MouseLeftButtonDown(Point point);

        void MouseMove(Point point);
        void LostMouseCapture(Point point);
    }

    public interface IStateChangeable
    {
        void ChangeState(IEditorState state);
    }
}
