/*
 * Holds one task body. Its element name, TaskScript or TaskApplication, tells XmlSerializer which
 * of the two types Item gets.
 */
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl21
{
	/// <remarks/>
	public class Task : Xpdl.Impl.ParentElementImpl
	{
		[System.Xml.Serialization.XmlElementAttribute( "TaskScript", typeof( TaskScript ) )]
		[System.Xml.Serialization.XmlElementAttribute( "TaskApplication", typeof( TaskApplication ) )]
		public object Item;
	}
}
