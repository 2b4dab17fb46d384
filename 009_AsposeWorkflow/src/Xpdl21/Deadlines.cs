/*
 * XPDL 2.1 deadline list that passes typeof(DeadLine) as its item type.
 */
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl21
{
	public class Deadlines : Aspose.Workflow.Xpdl.Elements.DeadLines
	{
		public Deadlines( Xpdl.IParent parent )
			: base( parent, typeof( DeadLine ) )
		{ }
	}
}
