/*
 * Passes the base the same 1.0 Responsible element type that its one-argument constructor uses;
 * all members are inherited.
 */
using Aspose.Workflow.Xpdl.Elements;
namespace Aspose.Workflow.Xpdl21
{
	/// <summary>
	/// Summary description for Responsibles.
	/// </summary>
    public class Responsibles : Aspose.Workflow.Xpdl.Elements.Responsibles
    {
        public Responsibles(Aspose.Workflow.Xpdl.IParent parent)
            : base(parent, typeof(Aspose.Workflow.Xpdl.Elements.Responsible))
        { }
    }
}
