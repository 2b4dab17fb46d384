/*
 * Holds one script expression, serialized as a Script child element; the property reads and writes
 * its field directly instead of through GetFieldValue.
 */
namespace Aspose.Workflow.Xpdl21
{
	/// <summary>
	/// TaskScript 的摘要说明。
	/// </summary>
	public class TaskScript: Aspose.Workflow.Xpdl.Impl.ParentElementImpl
	{
		private ExpressionType script_;

		[System.Xml.Serialization.XmlElement("Script",typeof(ExpressionType))]
		public ExpressionType Script
		{
			get
			{
				return script_;
			}
			set
			{
				script_=value;
			}
		}

		public TaskScript()
		{
		}
	}
}
