/*
 * Gives the XPDL 2 namespace its own FormalParameters type, holding FormalParameter items like the
 * base collection.
 */
namespace Aspose.Workflow.Xpdl21{
	using Aspose.Workflow.Xpdl.Elements;
	using Aspose.Workflow.Xpdl;


	/// <summary>
	/// xpdl 2.0 contract.
	/// </summary>
	public class FormalParameters : Aspose.Workflow.Xpdl.Elements.FormalParameters {
		public FormalParameters(IParent parent):base(parent, typeof(FormalParameter)){}
	}

}
