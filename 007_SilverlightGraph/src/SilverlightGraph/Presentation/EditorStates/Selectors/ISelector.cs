/*
 * Contract for a selection frame bound to one subject shape.
 */
namespace SilverlightGraph.Presentation.EditorStates.Selectors
{
    public interface ISelector
    {
        void DetachFrame();
        SubjectShape Subject { get; }
    }
}
