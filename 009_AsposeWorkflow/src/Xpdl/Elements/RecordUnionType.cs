/*
 * Shared base for record and union types. Both keep a Member array of DataType values, each
 * serialized as an item element named after its class, and both are valid only when the array is
 * non-empty and every member is valid.
 */
using System;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	public abstract class RecordUnionType : DataType
	{
		public RecordUnionType(TypeEnum type) : base (type)
		{

		}

		#region Public Member
		[XmlArrayItem
			 (Type=typeof(BasicType))
			,XmlArrayItem
			(Type=typeof(EnumerationType))
			,XmlArrayItem(Type=typeof(ExternalReferenceType))
			,XmlArrayItem(Type=typeof(DeclaredType))
			,XmlArrayItem(Type=typeof(RecordType))
			,XmlArrayItem(Type=typeof(UnionType))
			,XmlArrayItem(Type=typeof(SchemaDataType))
			,XmlArrayItem(Type=typeof(ArrayType))
			,XmlArrayItem(Type=typeof(ListType)),
		]
		public DataType[] Member ;


		#endregion

		#region Spetial para getter/setter
		[XmlIgnore()]
		public override bool IsValid
		{
			get
			{
				if (Member == null) return false ;
				if (Member.Length == 0) return false ;

				// Example: members BasicType and an EnumerationType with no names give false,
				// since the second member fails. A null array slot throws.
				foreach (DataType p in Member)
				{
					if (! p.IsValid) return false;
				}
				return true ;
				
			}
		}
		#endregion

	}


	public class RecordType : RecordUnionType
	{
		public RecordType() : base (TypeEnum.RecordType)
		{
		}
	}

	public class UnionType : RecordUnionType
	{
		public UnionType() : base (TypeEnum.UnionType)
		{
		}
	}
}
