namespace Aspose.Workflow.Xpdl
{
	/// <summary>
	/// ElementEventArgs 的摘要说明。
	/// </summary>
	public class ElementEventArgs
	{
		/// <summary>
		/// A public field with no constructor argument; callers must set it.
		/// </summary>
		public object source;

		public ElementEventArgs()
		{
		}
	}
}
