/*
 * Editor for the activity's Implementation property that adds no behaviour to AbstractEditor.
 */
using Aspose.Workflow.Xpdl.Property.Editors;

namespace Aspose.Workflow.Xpdl.Property.Editors21
{
    public class ImplementationEditor : AbstractEditor
    {
        public ImplementationEditor()
        {
        }
    }
}
