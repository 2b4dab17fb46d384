namespace Aspose.Workflow.Xpdl21
{
    /// <summary>
    /// Manages a list of applications.
    /// </summary>
    public class Applications : Aspose.Workflow.Xpdl.Elements.WfmcApplications
    {
        /// <summary>
        /// The item type passed to the base is the version-specific Xpdl21.Application, not a
        /// shared Elements type like the other lists use.
        /// </summary>
        public Applications(Aspose.Workflow.Xpdl.IParent parent)
            : base(parent, typeof(Aspose.Workflow.Xpdl21.Application))
        { }
    }
}
