namespace Aspose.Workflow.Xpdl21.Loop
{
	/// <summary>
	/// MI_Condition 的摘要说明。
	/// </summary>
	public class MI_Condition:LoopCondition
	{
		/// <summary>
		/// Serialized under the "MI_Condition" name.
		/// </summary>
		public MI_Condition():base("MI_Condition")
		{
		}
	}
}
