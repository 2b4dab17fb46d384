/*
 * Declares an editor from AbstractEditor that adds no members.
 */
namespace Aspose.Workflow.Xpdl.Property.Editors 
{
    public class TargetTransitionsEditor : AbstractEditor 
    {
    }
}
