/*
 * An AbstractEditor subclass whose only member is a public parameterless constructor that calls
 * the base constructor.
 */
using System.Drawing.Design;
using Aspose.Workflow.Xpdl.Property.Converters;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl.Property.Editors
{
    public class ToolAgentsEditor : AbstractEditor
    {
        public ToolAgentsEditor()
            : base()
        {

        }
    }
}
