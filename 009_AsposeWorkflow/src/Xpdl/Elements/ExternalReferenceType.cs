/*
 * Points to a type defined outside the package. Its xref, location and namespace attributes are
 * stored in and read from an ExternalReference object rather than in fields of their own.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class ExternalReferenceType :DataType
	{
		public ExternalReferenceType() : base(TypeEnum.ExternalReferenceType)
		{
		}
		
		#region Public Member

		[XmlAttribute("xref")]
		public string Xref
		{
			get
			{
				return Reference.Xref ;
			}
			set
			{
				Reference.Xref = value ;
			}

		}
		[XmlAttribute("location")]
		public string Location
		{
			get
			{
				return Reference.Location ;
			}
			set
			{
				Reference.Location = value ;
			}
		}
		[XmlAttribute("namespace")]
		public string Namespace
		{
			get
			{
				return Reference.Namespace ;
			}
			set
			{
				Reference.Namespace = value ;
			}
		}
		#endregion

		#region Members
		[XmlIgnore()]
		public ExternalReference Reference = new ExternalReference();
		#endregion
		#region Spetial para getter/setter
		[XmlIgnore()]
		public override bool IsValid
		{
			get
			{
				return (Reference != null);
			}
		}
		#endregion
	}
}
