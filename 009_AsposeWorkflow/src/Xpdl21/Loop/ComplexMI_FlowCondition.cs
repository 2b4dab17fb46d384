/*
 * A LoopCondition that hands its own class name to the base constructor.
 */
using Aspose.Workflow.Xpdl21.Loop;

namespace Aspose.Workflow.Xpdl21.Loop
{
	public class ComplexMI_FlowCondition: LoopCondition
	{
		public ComplexMI_FlowCondition(): base("ComplexMI_FlowCondition")
		{
		}
	}
}
