/*
 * Maps a script element's XML attributes through XmlSerializer. Type is skipped by the serializer
 * and is set only through TypeString. Grammar falls back to a default URI, so the attribute always
 * has a value.
 */
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;
namespace Aspose.Workflow.Xpdl.Elements
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://www.wfmc.org/2002/XPDL1.0" )]
	[System.Xml.Serialization.XmlRootAttribute( Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false )]
	public class Script : BaseElementImpl
	{
		[XmlIgnore]
		public ScriptTypeEnum Type;
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute( "Type" )]
		public virtual string TypeString 
		{
			set
			{
				// Every incoming string, including null, reaches the default branch, so Type
				// always becomes VB. The getter returns "VB" whatever Type holds.
				switch( value )
				{
				default:
					Type = ScriptTypeEnum.VB;
					break;
				}
			}
			get
			{
				return "VB";
			}
		}
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute]
		public virtual string Version 
		{
			get
			{
				return this.Version_;
			}
			set
			{
				Version_ = value;
			}
		}
        private string Version_;
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute( DataType = "anyURI" )]
		public virtual string Grammar
		{
			get
			{
				return this.grammar_;
			}
			set
			{
				// A null, empty or whitespace-only value such as "  " is replaced with the same
				// default as the field initializer.
				if( value == null || value.Trim().Length == 0 )
				{
					this.grammar_ = "http://www.microsoft.com";
				}
				else
				{
					this.grammar_ = value;
				}
			}
		}

		/// <summary>
		/// Грамматика для указания скриптового движка.
		/// </summary>
		protected string grammar_ = "http://www.microsoft.com";
	}
}
