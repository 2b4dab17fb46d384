/*
 * Uses Processes with the 2.1 WorkflowProcess as its element type; Add, Insert and Remove still
 * raise change events.
 */
using Aspose.Workflow.Xpdl.Elements;
namespace Aspose.Workflow.Xpdl21
{
	/// <summary>
	/// Summary description for WorkflowProcesses.
	/// </summary>
    public class WorkflowProcesses : Aspose.Workflow.Xpdl.Elements.Processes
    {
        public WorkflowProcesses(Aspose.Workflow.Xpdl.IParent parent)
            : base(parent, typeof(Aspose.Workflow.Xpdl21.WorkflowProcess))
        { }
    }
}
