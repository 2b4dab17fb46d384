/*
 * Route is a type with no members, used only as an element type.
 */
namespace Aspose.Workflow.Xpdl.Elements
{
    public class Route
    {
    }
}
