using System;
using System.Xml;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;
using Aspose.Workflow.Xpdl.Elements;
using System.IO;
using System.Text;

namespace Aspose.Workflow.Xpdl21
{
    /// <summary>
    /// Wraps a single data type choice. Each XmlElement attribute maps one element name to the
    /// item's runtime type.
    /// </summary>
    [XmlRoot( "DataType" )]
	public class DataTypeSerialized : BaseElementImpl
	{
        protected object item_;
        public DataTypeSerialized()
        {
        }
        [System.Xml.Serialization.XmlElement("RecordType", Type = typeof(Aspose.Workflow.Xpdl.Elements.RecordType))]
        [System.Xml.Serialization.XmlElement("ArrayType", Type = typeof(Aspose.Workflow.Xpdl.Elements.ArrayType))]
        [System.Xml.Serialization.XmlElement("EnumerationType", Type = typeof(Aspose.Workflow.Xpdl.Elements.EnumerationType))]
        [System.Xml.Serialization.XmlElement("BasicType", Type = typeof(Aspose.Workflow.Xpdl.Elements.BasicType))]
        [System.Xml.Serialization.XmlElement("UnionType", Type = typeof(Aspose.Workflow.Xpdl.Elements.UnionType))]
        [System.Xml.Serialization.XmlElement("ListType", Type = typeof(Aspose.Workflow.Xpdl.Elements.ListType))]
        [System.Xml.Serialization.XmlElement("ExternalReferenceType", Type = typeof(Aspose.Workflow.Xpdl.Elements.ExternalReferenceType))]
        [System.Xml.Serialization.XmlElement("SchemaDataType", Type = typeof(Aspose.Workflow.Xpdl.Elements.SchemaDataType))]
        [System.Xml.Serialization.XmlElement("DeclaredType", Type = typeof(Aspose.Workflow.Xpdl.Elements.DeclaredType))]
        public object Item
        {
            get
            {
                return item_;
            }
            set
            {
                item_ = value;
            }
        }

        /// <summary>
        /// Re-serializes the node with the 2.1 default namespace removed, because this type's
        /// serializer expects elements without a namespace. External resolution is disabled on the
        /// reader. The bytes are UTF-8, which the reader assumes for a declaration without an
        /// encoding; the text is encoded twice.
        /// </summary>
        public override void ReadXml(XmlNode currentElement)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            string text = "<?xml version=\"1.0\" ?>\n" + currentElement.OuterXml;
            text = text.Replace(" xmlns=\"http://www.wfmc.org/2008/XPDL2.1\"", "");
            MemoryStream memoryStream = new MemoryStream();
            memoryStream.Write(Encoding.UTF8.GetBytes(text), 0, Encoding.UTF8.GetBytes(text).Length);
            memoryStream.Position = 0L;
            XmlTextReader reader = new XmlTextReader(memoryStream);
            reader.XmlResolver = null;
            DataTypeSerialized dataType = (DataTypeSerialized)xmlSerializer.Deserialize(reader);
            this.Item = dataType.Item;
        }

        /// <summary>
        /// Serializes this object to text and copies the content of the serialized root element,
        /// whatever declarations the serializer writes on it.
        /// </summary>
        public override void WriteXml(XmlNode parent)
        {
            XmlElement xmlElement = CreateXmlElement(parent, "DataType");
            parent.AppendChild(xmlElement);
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            StringBuilder stringBuilder = new StringBuilder();
            StringWriter textWriter = new StringWriter(stringBuilder);
            XmlTextWriter writer = new XmlTextWriter(textWriter);
            xmlSerializer.Serialize(writer, this);
            XmlDocument serialized = new XmlDocument();
            serialized.LoadXml(stringBuilder.ToString());
            xmlElement.InnerXml = serialized.DocumentElement.InnerXml;
        }
	}
}
