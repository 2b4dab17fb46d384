/*
 * Loop condition that passes the name MI_Condition to its LoopCondition base.
 */
using Aspose.Workflow.Xpdl.Attributes;
using Aspose.Workflow.Xpdl.Converters;
using Aspose.Workflow.Xpdl.Elements;
namespace Aspose.Workflow.Xpdl21.Loop
{
    public class MI_Condition:LoopCondition
    {
        public MI_Condition():base("MI_Condition")
        {}
    }

}
