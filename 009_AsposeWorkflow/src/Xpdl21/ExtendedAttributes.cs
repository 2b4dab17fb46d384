/*
 * Gives XPDL 2.1 its own collection type whose items are still the shared
 * Elements.ExtendedAttribute, as set by its single constructor.
 */
using Aspose.Workflow.Xpdl.Elements;
using Aspose.Workflow.Xpdl;

namespace Aspose.Workflow.Xpdl21
{
	/// <summary>
	/// ExtendedAttributes 的摘要说明。
	/// </summary>
	public class ExtendedAttributes : Aspose.Workflow.Xpdl.Elements.ExtendedAttributes
	{
		public ExtendedAttributes(IParent parent):base(parent,typeof(Aspose.Workflow.Xpdl.Elements.ExtendedAttribute))
		{
		}
	}
}
