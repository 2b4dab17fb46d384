/*
 * Adds nothing to AbstractEditor but a public parameterless constructor that calls its base.
 */
using System.Drawing.Design;

namespace Aspose.Workflow.Xpdl.Property.Editors
{
    public class TargetTransitionsEditor : AbstractEditor
    {
        public TargetTransitionsEditor()
            : base()
        {
        }
    }
}
