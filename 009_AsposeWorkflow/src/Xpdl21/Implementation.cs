/*
 * Holds an XPDL 2.1 implementation as one child, Task, SubFlow or No; XmlSerializer picks the
 * element name from the item's type.
 */
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl21
{
	public class Implementation : Aspose.Workflow.Xpdl.Impl.ParentElementImpl
	{
		private object item_ = null;
		[XmlElement( "Task", typeof( Task ) )]
		[XmlElement( "SubFlow", typeof( Xpdl.Elements.Subflow ) )]
		[XmlElement( "No", typeof( Xpdl.Elements.No ) )]
		public object Item
		{
			get { return item_; }
			set { item_ = value; }
		}
	}
}
