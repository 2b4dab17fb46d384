/*
 * XPDL 2.1 type declarations, built by the 1.0 base with the 1.0 TypeDeclaration type.
 */
namespace Aspose.Workflow.Xpdl21
{
	public class TypeDeclarations : Aspose.Workflow.Xpdl.Elements.TypeDeclarations
	{
		public TypeDeclarations( Xpdl.IParent parent )
			: base( parent, typeof( Xpdl.Elements.TypeDeclaration ) )
		{ }
	}
}
