/*
 * Models an XPDL participant whose values live in private fields that properties read and write by
 * field name through GetFieldValue and SetFieldValue. Several values have two properties: one is
 * marked XmlIgnore and is used in code, and a wrapper carries the same value to XmlSerializer.
 * ParticipantType is written as a ParticipantType element, ExternalReference is written through
 * SExternalReference, and ExtendedAttributes is written through ZForSerialize. Equality and
 * hashing depend only on Id.
 */
using System;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class Participant : ExtendableElement
	{
		private String id_;
		private String name_;
		/// <summary>
		/// A participant with no type set reads as ROLE.
		/// </summary>
		private ParticipantTypeEnum type_ = ParticipantTypeEnum.ROLE;
		private String description_;
		private ExternalReference externalReference_;
		public Participant() { }

		[XmlAttribute]
		public string Id { get { return ( string ) GetFieldValue( "id_" ); } set { SetFieldValue( "id_", value ); } }
		[XmlAttribute]
		public string Name { get { return ( string ) GetFieldValue( "name_" ); } set { SetFieldValue( "name_", value ); } }
		[XmlIgnore]
		public ParticipantTypeEnum ParticipantType { get { return ( ParticipantTypeEnum ) GetFieldValue( "type_" ); } set { SetFieldValue( "type_", value ); } }

		[XmlElement( "ParticipantType" )]
		public ParticipantType Type { get { return new ParticipantType() { Type = this.ParticipantType }; } set { this.ParticipantType = value.Type; } }

		public string Description { get { return ( string ) GetFieldValue( "description_" ); } set { SetFieldValue( "description_", value ); } }

		[XmlIgnore]
		public ExternalReference ExternalReference { get { return ( ExternalReference ) GetFieldValue( "externalReference_" ); } set { SetFieldValue( "externalReference_", value ); } }

		[XmlElement( "ExternalReference" )]
		public ExternalReference SExternalReference
		{
			get
			{
				if ( this.ExternalReference != null )
				{
					ExternalReference ext = this.ExternalReference;
					if ( string.IsNullOrEmpty( ext.Xref ) )
						return null;
					else
					{
						if ( string.IsNullOrEmpty( ext.Location ) )
							ext.Location = "http://";
						if ( string.IsNullOrEmpty( ext.Namespace ) )
							ext.Namespace = "http://";
						return ext;
					}
				}
				return null;
			}
			set { this.ExternalReference = value; }
		}

		[XmlArray( "ExtendedAttributes" )]
		[XmlArrayItem( Type = typeof( ExtendedAttribute ) )]
		public ExtendedAttributes ZForSerialize { get { return this.ExtendedAttributes; } set { this.ExtendedAttributes = value; } }

		/// <summary>
		/// Two participants are equal when both Ids are null or the Ids match by ordinal string
		/// comparison. Any other object falls back to base equality.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj is Participant )
			{
				Participant participant = ( Participant ) obj;
				if ( this.Id == null )
					return participant.Id == null;
				else
					if ( participant.Id == null )
					return false;
				else
					return this.Id.Equals( participant.Id );
			}
			return base.Equals( obj );
		}
		public override int GetHashCode()
		{
			// A null Id hashes to 0, which agrees with Equals treating two null Ids as equal.
			return this.Id == null ? 0 : this.Id.GetHashCode();
		}
	}
}
