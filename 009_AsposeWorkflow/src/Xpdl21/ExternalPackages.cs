/*
 * ExternalPackages for 2.1, created with only an owner and typed for ExternalPackage items.
 */
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl21
{
	public class ExternalPackages : Aspose.Workflow.Xpdl.Elements.ExternalPackages
	{
		public ExternalPackages(Aspose.Workflow.Xpdl.IParent parent): base(parent, typeof(ExternalPackage))
		{
		}
	}
}
