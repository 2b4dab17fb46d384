/*
 * Models a named extended attribute with a simple value, free text content and a list of
 * namespaces that XML serialization skips.
 */
namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// ExtendedAttribute ==========
	/// </summary>
	public class ExtendedAttribute : Impl.ChildElementImpl
	{
		private string name_;
		private string value_;
		private Namespace[] namespaces_;
		
		/// <summary>
		/// 复杂值
		/// </summary>
		private string complexValue_;

		/// <summary>
		/// Each new instance starts with exactly one namespace entry, with prefix xpdl and a fixed
		/// location; assigning Namespaces replaces that default array as a whole.
		/// </summary>
		public ExtendedAttribute():base()
		{
			//增加缺省的xpdl命名空间
			this.Namespaces=new Namespace[1];
			this.Namespaces[0]=new Namespace();
			this.Namespaces[0].Name="xpdl";
			this.Namespaces[0].Location="http://www.wfmc.org/2002/XPDL1.0";
		}

		/// <summary>
		/// 名称
		/// </summary>
		[System.Xml.Serialization.XmlAttribute()]
		public virtual string Name {
			get {return (string)GetFieldValue("name_");}
			set {SetFieldValue("name_",value);}
		}

		/// <summary>
		/// 值
		/// </summary>
		[System.Xml.Serialization.XmlAttribute()]
		public virtual string Value {
			get {return (string)GetFieldValue("value_");}
			set {SetFieldValue("value_",value);}
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public Namespace[] Namespaces
		{
			get{return (Namespace[])GetFieldValue("namespaces_");}
			set{SetFieldValue("namespaces_",value);}
		}

		/// <summary>
		/// 复杂值
		/// </summary>
		[System.Xml.Serialization.XmlText()]
		public string ComplexValue {
			// ComplexValue is written as the element's text, alongside the Name and Value
			// attributes.
			get {return (string)GetFieldValue("complexValue_");}
			set {SetFieldValue("complexValue_",value);}
		}
	}
}
