/*
 * Gives XPDL 2.1 its own extended-attribute list, handing the base class the parent and the shared
 * ExtendedAttribute type.
 */
namespace Aspose.Workflow.Xpdl21
{
    public class ExtendedAttributes : Aspose.Workflow.Xpdl.Elements.ExtendedAttributes 
    {
        public ExtendedAttributes(Aspose.Workflow.Xpdl.IParent parent)
            : base(parent, typeof(Aspose.Workflow.Xpdl.Elements.ExtendedAttribute))
        { }
    }
}
