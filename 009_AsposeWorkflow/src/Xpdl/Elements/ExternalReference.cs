/*
 * A model element carrying three XML attributes: xref, location and namespace. Each is kept in a
 * private field and is read or written by passing that field's name to GetFieldValue and
 * SetFieldValue.
 */
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class ExternalReference : Aspose.Workflow.Xpdl.Impl.BaseElementImpl
	{
		public ExternalReference()
		{
		}

		/// <summary>
		/// The 2.1 reader creates it with its owner, such as an application or a participant.
		/// </summary>
		public ExternalReference(IParent parent)
		{
		}
		
		/// <summary>
		/// The accessors below refer to this field only through the string "xref_".
		/// </summary>
		private string xref_;
		[XmlAttribute("xref")]
		public string Xref 
		{
			get {return (string)GetFieldValue("xref_");}
			set	{SetFieldValue("xref_", value);}
		}
		private string location_;
		[XmlAttribute("location")]
		public string Location 
		{
			get {return (string)GetFieldValue("location_");}
			set	{SetFieldValue("location_", value);}
		}
		private string namespace_;
		[XmlAttribute("namespace")]
		public string Namespace 
		{
			get {return (string)GetFieldValue("namespace_");}
			set	{SetFieldValue("namespace_", value);}
		}
	}
}
