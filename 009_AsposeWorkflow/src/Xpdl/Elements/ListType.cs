/*
 * Describes a list data type whose element type may be any one of the DataType kinds. It is
 * written as one of several child elements, chosen by DataTypeElementName. The list counts as
 * valid only when an element type is set and is itself valid.
 */
using System;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class ListType : DataType
	{
		public ListType() : base(TypeEnum.ListType)
		{
		}

		[System.Xml.Serialization.XmlElement("DeclaredType", typeof(DeclaredType))]
		[System.Xml.Serialization.XmlElement("BasicType", typeof(BasicType))]
		[System.Xml.Serialization.XmlElement("RecordType", typeof(RecordType))]
		[System.Xml.Serialization.XmlElement("UnionType", typeof(UnionType))]
		[System.Xml.Serialization.XmlChoiceIdentifier("DataTypeElementName")]
		[System.Xml.Serialization.XmlElement("EnumerationType", typeof(EnumerationType))]
		[System.Xml.Serialization.XmlElement("SchemaType", typeof(SchemaDataType))]
		[System.Xml.Serialization.XmlElement("ArrayType", typeof(ArrayType))]
		[System.Xml.Serialization.XmlElement("ListType", typeof(ListType))]
		[System.Xml.Serialization.XmlElement("ExternalReferenceType", typeof(ExternalReferenceType))]
		public DataType ElementType;

		[System.Xml.Serialization.XmlIgnore]
		public TypeEnum DataTypeElementName
		{
			get
			{
				if(ElementType == null)
					return TypeEnum.None;
				return ElementType.Type;
			}

			// Discards the value, so the choice is always derived from ElementType; after reading,
			// the deserialized element type decides the name.
			set
			{
			}
		}


		public override string ToString() 
		{
			// With no element type, the text ends in a bare hyphen.
			return base.ToString() + "-" + (ElementType != null ? ElementType.ToString() : "");
		}

		[System.Xml.Serialization.XmlIgnore]
		public override  bool IsValid
		{
			get
			{
				return ElementType != null && ElementType.IsValid;
			}
		}
	}
}
