/*
 * Describes an XPDL array data type: one element type, picked among the DataType subclasses by the
 * XML element name it is read from, plus lower and upper index attributes. Its validity depends on
 * the element type as well.
 */
using System;
using System.Xml.Serialization ;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class ArrayType : DataType
	{
		public ArrayType() : base(TypeEnum.ArrayType)
		{

		}

		/// <summary>
		/// The XmlChoiceIdentifier points at DataTypeElementName. That value is derived from
		/// ElementType.Type, or TypeEnum.None when no element type is set.
		/// </summary>
		[XmlElement("DeclaredType" , typeof(DeclaredType))]
		[XmlElement("UnionType" , typeof(UnionType))]
		[XmlChoiceIdentifier("DataTypeElementName")]
		[XmlElement("ArrayType" , typeof(ArrayType))]
		[XmlElement("ListType" , typeof(ListType))]
		[XmlElement("ExternalReferenceType" , typeof(ExternalReferenceType))]
		[XmlElement("SchemaType" , typeof(SchemaDataType))]
		[XmlElement("EnumerationType" ,typeof(EnumerationType))]
			
		[XmlElement("BasicType" , typeof(BasicType))]
		[XmlElement("RecordType" , typeof(RecordType))]
		public DataType ElementType ;

		[XmlAttribute("LowerIndex")]
		public int LowBound;

		[XmlAttribute("UpperIndex")]
		public int  UpBound;

		#region Spetial para getter/setter
		[XmlIgnore()]
		public TypeEnum DataTypeElementName
		{
			set
			{} 
			get
			{
				if (ElementType == null )  return TypeEnum.None ;
				return ElementType.Type ;
			}                     
		}
		#endregion
		
		#region Seriazation
	
		public override string ToString()
		{
			return base.ToString() + "-" + ((ElementType != null)  ? ElementType.ToString() : "");
		}
		#region Spetial para getter/setter
		[XmlIgnore()]
		public override bool IsValid
		{
			get
			{
				// Example: a valid BasicType element with LowBound 0 and UpBound 9 gives true,
				// while a negative bound or a null element gives false.
				return ElementType != null && ElementType.IsValid &&
					LowBound >= 0  && UpBound >=0;
				
				
			}
		}
		#endregion
		

		#endregion
	}
}
