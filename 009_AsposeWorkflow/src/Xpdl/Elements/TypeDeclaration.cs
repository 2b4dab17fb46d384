/*
 * Declares a named, identified data type that may carry a description and extended attributes. Its
 * data type is written as one of nine child elements, and DataTypeElementName, derived from the
 * stored type, tells the serializer which one. Reading and writing go through ReadSerialized and
 * WriteSerialized. Normalize and ResetParent also pass on to the held data type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class TypeDeclaration : ExtendableElement
	{

		public TypeDeclaration()
		{
		}

		private string id_ = null; 
		private string name_ = null;
		private string description_ = null;
		private DataType dataType_ = null;

		[XmlAttribute(DataType = "NMTOKEN")] 
		public string Id 
		{
			get {return (string)GetFieldValue("id_");}
			set	{SetFieldValue("id_", value);}
		}
		
		[XmlAttribute()] 
		public string Name 
		{
			get {return (string)GetFieldValue("name_");}
			set	{SetFieldValue("name_", value);}
		}

		[XmlElement("EnumerationType", typeof(EnumerationType))]
		[XmlElement("ListType", typeof(ListType))]
		[XmlElement("ExternalReferenceType", typeof(ExternalReferenceType))]
		[XmlElement("DeclaredType", typeof(DeclaredType))]
		[XmlElement("SchemaType", typeof(SchemaDataType))]
		[XmlElement("BasicType", typeof(BasicType))]
		[XmlElement("RecordType", typeof(RecordType))]	
		[XmlElement("UnionType", typeof(UnionType))]			
		[XmlElement("ArrayType", typeof(ArrayType))]
		[XmlChoiceIdentifier("DataTypeElementName")]
		public DataType DataType 
		{
			get {return (DataType)GetFieldValue("dataType_");}
			set	{SetFieldValue("dataType_", value);}
		}

		[XmlIgnore]
		public TypeEnum DataTypeElementName
		{
			get
			{
				if(DataType == null)
					return TypeEnum.None;
				return DataType.Type;
			}

			// Ignores the value, so the element choice always follows DataType.
			set
			{
			}
		}

		public string Description 
		{
			get {return (string)GetFieldValue("description_");}
			set	{SetFieldValue("description_", value);}
		}

		[XmlArray("ExtendedAttributes")]
		[XmlArrayItem(Type = typeof(Aspose.Workflow.Xpdl.Elements.ExtendedAttribute))]
		public Aspose.Workflow.Xpdl.Elements.ExtendedAttributes ZForSerialize
		{
			get{return ExtendedAttributes;}
			set{ExtendedAttributes = value;}
		}


		public override string ToString() 
		{
			if(DataType!=null)
			{
				// A declared type whose SubType is this same declaration is printed as the name
				// twice, so the text is not built from a type that refers back here. With no
				// DataType, a declaration named "Order" gives "Order(NULL)".
				if(DataType.Type == TypeEnum.DeclaredType)
				{
					DeclaredType decl = DataType as DeclaredType;
					if(decl.SubType == this)
					{
						return Name + "(" + Name + ")";					
					}
				}
				return Name + "(" + DataType.ToString() + ")";
			}
			else{
				return Name + "(NULL)";
			}
		}

		public override void Normalize()
		{
			base.Normalize();
			if(DataType != null)
			{
				DataType.Normalize();
			}
		}

		/// <summary>
		/// The 2.1 reader and writer go through XmlSerializer here, as DataTypeSerialized does, because
		/// the data type choice is not an element of this model.
		/// </summary>
		public override void ReadXml(XmlNode currentElement)
		{
			// Deserializes a complete copy first, then copies only these five members onto this
			// instance.
			TypeDeclaration read = (TypeDeclaration)ReadSerialized(currentElement, GetType());
			Id = read.Id;
			Name = read.Name;
			Description = read.Description;
			DataType = read.DataType;
			ExtendedAttributes = read.ExtendedAttributes;
		}

		public override void WriteXml(XmlNode parent)
		{
			WriteSerialized(parent, this);
		}

		public override void ResetParent( IParent parent )
		{
			base.ResetParent (parent);

			if(DataType != null)
			{
				// The data type gets the same parent as the declaration, not the declaration
				// itself.
				DataType.ResetParent (parent);
			}
		}

	}
}
