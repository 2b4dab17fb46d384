/*
 * Gives XPDL 2.1 its own list of responsibles, built on the shared Elements list class.
 */
namespace Aspose.Workflow.Xpdl21
{
    /// <summary>
    /// List of Responsibles
    /// </summary>
    public class Responsibles : Aspose.Workflow.Xpdl.Elements.Responsibles
    {
        /// <summary>
        /// The base class gets the parent and the shared Elements.Responsible type, not an Xpdl21
        /// type as Applications passes.
        /// </summary>
        public Responsibles(Aspose.Workflow.Xpdl.IParent parent)
            : base(parent, typeof(Aspose.Workflow.Xpdl.Elements.Responsible))
        { }
    }
}
