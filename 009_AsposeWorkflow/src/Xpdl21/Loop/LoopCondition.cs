/*
 * An expression element named LoopCondition by default; subclasses such as MI_Condition pass their
 * own name.
 */
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl21.Loop
{
	/// <summary>
	/// LoopCondition 的摘要说明。
	/// </summary>
	public class LoopCondition:ExpressionType
	{
		public LoopCondition():base("LoopCondition")
		{
		}

		public LoopCondition(string name):base(name)
		{
		}
	}
}
