/*
 * Models a schema-defined type: a Reference attribute plus the schema text carried as element
 * content, and both must be non-empty for the type to be valid.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class SchemaDataType : DataType
	{
		public SchemaDataType() : base(TypeEnum.SchemaType)
		{
		}

		[XmlAttribute()]
		public string Reference ;

		[XmlText()]
		public string Content  ;
		#region Spetial para getter/setter
		[XmlIgnore()]
		public override bool IsValid
		{
			get
			{
				
				return Reference != null && 	
					Reference.Length != 0 && 
					Content != null &&
					Content.Length != 0;
			}
		}
		#endregion
	}
}
