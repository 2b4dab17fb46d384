/*
 * Passes the base the same 1.0 Namespace element type that its one-argument constructor uses.
 */
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl21
{
	/// <summary>
	/// Summary description for Namespaces.
	/// </summary>
    public class Namespaces : Aspose.Workflow.Xpdl.Elements.Namespaces
	{
		public Namespaces(Aspose.Workflow.Xpdl.IParent parent)
            : base(parent, typeof(Aspose.Workflow.Xpdl.Elements.Namespace))
		{}
	}
}
