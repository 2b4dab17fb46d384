/*
 * Describes an application element that serializes either formal parameters or an external
 * reference through a single slot. ChoiceType records which of the two is current, and the setter
 * of Item assigns the field and switches ChoiceType together. Normalize and ResetParent walk the
 * formal parameters after the base element. Equality and hashing depend on Id alone.
 */
using System;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// WfmcApplication ==========
	/// </summary>
	[System.Xml.Serialization.XmlType("Application")]
	public class WfmcApplication : ExtendableElement
	{	
		protected string		name_;
		protected string		id_;
		protected string		description_;
		protected FormalParameter[] formalParameters_;
		protected ExternalReference externalReference_;//在XPDL中未实现继续在.NET中支持

		/// <summary>
		/// FormalParameters stays the choice until Item is given an external reference.
		/// </summary>
		protected ChoiceTypeEnum choiceType_=ChoiceTypeEnum.FormalParameters;

		public WfmcApplication():base()
		{
		}
	    
		/// <summary>
		/// 名称
		/// </summary>
		[System.Xml.Serialization.XmlAttribute()]
		public string Name {
			get {return (string)GetFieldValue("name_");}
			set {SetFieldValue("name_",value);}
		}

		/// <summary>
		/// 唯一
		/// </summary>
		[System.Xml.Serialization.XmlAttribute()]
		public string Id {
			get {return (string)GetFieldValue("id_");}
			set {SetFieldValue("id_",value);}
		}

		/// <summary>
		/// 描述
		/// </summary>
		public string Description {
			get {return (string)GetFieldValue("description_");}
			set {SetFieldValue("description_",value);}
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public ChoiceTypeEnum ChoiceType{
			get{return (ChoiceTypeEnum)GetFieldValue("choiceType_");}
			set{SetFieldValue("choiceType_",value);}
		}
		
		/// <summary>
		/// 应用组件的形式参数
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public FormalParameter[] FormalParameters {
			get{return (FormalParameter[])GetFieldValue("formalParameters_");}
			set{SetFieldValue("formalParameters_",value);}
		}

		/// <summary>
		/// 引用 ExternalReference
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ExternalReference ExternalReference {
			get{return (ExternalReference)GetFieldValue("externalReference_");}
			set{SetFieldValue("externalReference_",value);}
		}
		
		/// <summary>
		/// XmlChoiceIdentifier makes the serializer read ChoiceType to pick the element name. The
		/// setter treats any value that is not a FormalParameter array, including null, as an
		/// ExternalReference.
		/// </summary>
		[System.Xml.Serialization.XmlElement("ExternalReference",typeof(ExternalReference))]
		[System.Xml.Serialization.XmlChoiceIdentifier("ChoiceType")]
		[System.Xml.Serialization.XmlElement("FormalParameters",typeof(FormalParameter[]))]
		public virtual object Item {
			get{
				if(ChoiceType==ChoiceTypeEnum.FormalParameters)return FormalParameters;
				else return SExternalReference;}
			set{
				if(value is FormalParameter[]) {
					FormalParameters=value as FormalParameter[];
					ChoiceType=ChoiceTypeEnum.FormalParameters;
				} else {
					ExternalReference=value as ExternalReference;
					ChoiceType=ChoiceTypeEnum.ExternalReference;
				}	
			}
		}
		
		/// <summary>
		/// 引用 ExternalReference
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ExternalReference SExternalReference {
			// Reading this property changes the stored reference: an empty Location or Namespace
			// is filled with a fixed default string. An empty Xref makes the result null even
			// though ExternalReference stays set.
			get{
				if(ExternalReference!=null){
					ExternalReference externalReference=ExternalReference;
					if(string.IsNullOrEmpty(externalReference.Xref))return null;
					if(string.IsNullOrEmpty(externalReference.Location))externalReference.Location="http://";
					if(string.IsNullOrEmpty(externalReference.Namespace))externalReference.Namespace="http://";
					return externalReference;
				} else return null;
			}
			set{ExternalReference=value;}
		}
		
		/// <summary>
		/// ZForSerialize
		/// </summary>
		[System.Xml.Serialization.XmlArray("ExtendedAttributes")]
		[System.Xml.Serialization.XmlArrayItem(Type=typeof(ExtendedAttribute))]
		public Elements.ExtendedAttributes ZForSerialize{
			// Exposes the inherited ExtendedAttributes inside an ExtendedAttributes wrapper
			// element for serialization.
			get{return ExtendedAttributes;}	
			set{ExtendedAttributes=value;}	
		}
		

		/// <summary>
		/// 二个Id相同的应用才视为相等。
		/// 防止Id为Null时，访问对象的Equals(Equals(object obj))方法导致的NullReferenceException
		/// </summary>
		public override bool Equals(object obj) 
		{
			if(obj is WfmcApplication) {
				WfmcApplication a = obj as WfmcApplication;
				// Two applications whose Ids are both null count as equal; any object that is not
				// an application falls back to base equality.
				return Id!=null?Id.Equals(a.Id):a.Id==null;
			}
			return base.Equals(obj);
		}

		public override int GetHashCode() 
		{
			// Must agree with Equals: the hash comes from Id, and is 0 for every null Id.
			return (this.Id==null)?0:this.Id.GetHashCode();
		}

		public override void Normalize()
		{
			base.Normalize ();
			// The formal parameters sit in a plain array rather than a child collection, so they
			// are normalized and reparented here by hand.
			if(FormalParameters!=null){
				foreach(FormalParameter fp in this.FormalParameters){
					fp.Normalize();
				}
			}
		}

		public override void ResetParent(Xpdl.IParent parent)
		{
			base.ResetParent (parent);
			if(FormalParameters!=null){
				foreach(FormalParameter fp in this.FormalParameters){
					// Unlike RedefinableHeader, the parameters receive the incoming parent rather
					// than this application.
					fp.ResetParent(parent);
				}	
			}
		}
	}
}
