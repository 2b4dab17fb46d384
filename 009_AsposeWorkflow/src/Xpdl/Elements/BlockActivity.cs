/*
 * A serializable holder whose only data is the BlockId XML attribute.
 */
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
    public class BlockActivity
    {
		[XmlAttribute]
		public string BlockId;
    }
}
