/*
 * Declares an editor manager class that has no members.
 */
namespace Aspose.Workflow.Xpdl.Property.Editors 
{
    public class EditorManager 
    {
    }
}
