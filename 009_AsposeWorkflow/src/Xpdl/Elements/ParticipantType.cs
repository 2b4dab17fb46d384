/*
 * Wraps a participant type as an XML element with a Type attribute. ReadAttribute ignores prop and
 * parses the text case-sensitively with Enum.Parse, which throws on an unknown name.
 */
using System;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class ParticipantType : Impl.BaseElementImpl
	{
		protected ParticipantTypeEnum type_;
		[XmlAttribute( "Type" )]
		public ParticipantTypeEnum Type
		{
			get { return ( ParticipantTypeEnum ) GetFieldValue( "type_" ); }
			set { SetFieldValue( "type_", value ); }
		}

		protected override void ReadAttribute( string value, System.Reflection.PropertyInfo prop )
		{
			Type = ( ParticipantTypeEnum ) Enum.Parse( typeof( ParticipantTypeEnum ), value );
		}
	}
}
