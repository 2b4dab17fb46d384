namespace Aspose.Workflow.Xpdl.Property.Editors
{
	/// <summary>
	/// DeadLinesEditor 的摘要说明。
	/// </summary>
	public class DeadLinesEditor:AbstractEditor
	{
		/// <summary>
		/// Uses the base editor behaviour unchanged.
		/// </summary>
		public DeadLinesEditor()
		{
		}
	}
}
