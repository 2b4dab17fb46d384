/*
 * Refers to a type declared elsewhere by id and resolves it lazily. Normalize searches the
 * parent's TypeDeclaration children for a matching id and stores the match in SubType, which
 * IsValid and ToString then use.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class DeclaredType :DataType
	{
		public DeclaredType() : base(TypeEnum.DeclaredType)
		{

		}

		public override string ToString()
		{
			return base.ToString() + "-" + ((SubType != null)  ? SubType.ToString() : "");
		}
		
		#region Public Member

		[XmlAttribute()]
		public string Id
		{
			get
			{
                // Reading Id starts resolution if none has happened yet. While the reference is
                // unresolved, the raw stored id is returned.
                if (SubType == null) Normalize();
				if (SubType != null) return SubType.Id;
				return typeId_;
			}
			set
			{
				typeId_ = value;
			}
		}


		#endregion

		#region Members
		[XmlIgnore()]
		public TypeDeclaration SubType ;

		private string typeId_ ;
		#endregion
		#region Spetial para getter/setter
		[XmlIgnore()]
		public override bool IsValid
		{
			get
			{
				return SubType != null && SubType.DataType != null && SubType.DataType.IsValid ;
			}
		}
		#endregion

		public override  void Normalize()
		{
			base.Normalize(); 
			if (GetParent() == null)  return ;

			Array tds = GetParent().GetChildren(typeof(TypeDeclaration));
			if (tds != null)
			{
				foreach (TypeDeclaration td in tds) 
				{
					// The first declaration with an equal id wins, and a parent of null leaves
					// SubType unset.
					if (td.Id.Equals(typeId_ ))
					{
						SubType = td;
						break;
					}
				}
			}
		}
		
	}
}
