/*
 * A WfmcApplications collection that passes Application, not WfmcApplication, as its element type.
 */
using Aspose.Workflow.Xpdl;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl21
{
    public class Applications : WfmcApplications
    {
        public Applications(IParent parent)
            : base(parent, typeof (Application))
        {
        }
    }
}
