/*
 * Holds script text with its type, version and grammar, and serializes it two ways. Through
 * IXmlSerializable only the text moves, as CDATA. Through IXmlStorage, ReadXml takes the
 * expression element itself and reads its text and three attributes, while WriteXml takes the
 * containing node and appends a new element to it. ScriptTypeSerialization converts between
 * ScriptTypeEnum and the strings stored in the ScriptType attribute.
 */
namespace Aspose.Workflow.Xpdl21{
	using System.Xml.Serialization;
	using System.Xml;
	using System.Xml.Schema ;
	using Aspose.Workflow.Xpdl;
	using Aspose.Workflow.Xpdl.Attributes;
	using Aspose.Workflow.Xpdl.Utils;
	using Aspose.Workflow.Xpdl.Property.Converters;
	using Aspose.Workflow.Xpdl.Property.Editors;
	using Aspose.Workflow.Xpdl.Elements;
	using Xpdl_2._0.Impl;


	/// <summary>
	/// Summary description for ExpressionType.
	/// </summary>
	public class ExpressionType: IXmlSerializable, IXmlStorage
	{
		private string _name;
	
		public ExpressionType(){}

		public ExpressionType(string name) 
		{
			_name = name;
		}

	 
	 

		[XmlIgnore]
		public ScriptTypeEnum ScriptType 
		{
			get{return scriptType_;}
			set{scriptType_ = value;}
		}

		[XmlAttribute("ScriptType")]
		public string ScriptTypeSerialization
		{
			get{
    	// For example, JS gives "text/js". A member without a case gives an empty string, which
    	// WriteXml then leaves out.
    	switch (ScriptType)
    	{
    		case ScriptTypeEnum .VB:
    			return "text/vb";
    		case ScriptTypeEnum .JS:
    			return "text/js";
    		case ScriptTypeEnum .CS:
    			return "text/cs";

    		default:
    			return "";
    	}
			}

			set{
				// An unrecognised string, including an empty one, leaves ScriptType as it was, so
				// ReadXml on an element without the attribute keeps the current value.
				if(value == "text/vb") ScriptType = ScriptTypeEnum.VB;
				else if(value == "text/js") ScriptType = ScriptTypeEnum.JS;
				else if(value == "text/cs")ScriptType = ScriptTypeEnum.CS;
					 
			}
		}
	

		[XmlAttribute("ScriptVersion")]
		public string ScriptVersion{get{return scriptVersion_;} set{scriptVersion_ = value;}}

		[XmlAttribute("ScriptGrammar")]
		public string ScriptGrammar { get{return scriptGrammar_;} set{scriptGrammar_ = value;}} 

		
		private ScriptTypeEnum scriptType_;
		
		private string scriptVersion_;

		private string scriptGrammar_;
		
		private string Text_;
		
		public string Text{get{return  Text_;} set{Text_ = value;}}

		#region IXmlSerializable Members
		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			Text = reader.ReadString();
			// ReadString leaves the reader on the end tag, and this Read steps past it.
			reader.Read();
		}

		public void WriteXml(XmlWriter writer)
		{
			  writer.WriteCData(Text);
		}
		#endregion

		#region IXmlStorage Members

		public void ReadXml(XmlNode parent)
		{
			// Takes the last child node's text, so the element must have at least one child.
			Text = parent.LastChild.InnerText;
			ScriptTypeSerialization = parent.Attributes["ScriptType"] != null ? 
				parent.Attributes["ScriptType"].Value: string.Empty;
			ScriptGrammar = parent.Attributes["ScriptGrammar"] != null ? 
				parent.Attributes["ScriptGrammar"].Value: string.Empty;
			ScriptVersion = parent.Attributes["ScriptVersion"] != null ? 
				parent.Attributes["ScriptVersion"].Value: string.Empty;
}

		public virtual void WriteXml(XmlNode parent)
		{
			// Empty or null text writes nothing, attributes included.
			if(!string.IsNullOrEmpty(Text))
			{
				// A name not given at construction is chosen from the first parent written to and
				// then kept: "Expression" under Assignment, otherwise "Script".
				if(string.IsNullOrEmpty(_name))
					_name = parent.Name == "Assignment"?"Expression":"Script";
				
				XmlElement root = parent.OwnerDocument.CreateElement(_name);

				XmlCDataSection cdata = parent.OwnerDocument.CreateCDataSection(Text);
				
				XmlAttribute scriptType = parent.OwnerDocument.CreateAttribute("ScriptType");
				scriptType.Value = ScriptTypeSerialization;

				XmlAttribute scriptVer= parent.OwnerDocument.CreateAttribute("ScriptVersion");
				scriptVer.Value = ScriptVersion;

				XmlAttribute scriptGrammar= parent.OwnerDocument.CreateAttribute("ScriptGrammar");
				scriptGrammar.Value = ScriptGrammar;

				if(!string.IsNullOrEmpty(ScriptTypeSerialization))
					root.Attributes.Append(scriptType);

				if(!string.IsNullOrEmpty(ScriptVersion))
					root.Attributes.Append(scriptVer);

				if(!string.IsNullOrEmpty(ScriptGrammar))
					root.Attributes.Append(scriptGrammar);

				root.AppendChild(cdata);
				parent.AppendChild(root);
							
			}
		}
		
		#endregion
	}
}
