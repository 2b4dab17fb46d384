/*
 * Implementation holds the serialized SubFlow, Tool or No child elements. No is an empty marker
 * type.
 */
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
    public class Implementation
    {
		[XmlElement("SubFlow",typeof(Subflow))]
		[XmlElement("Tool",typeof(ToolAgent))]
		[XmlElement("No",typeof(No))]
        public object[] Items;
    }

	public class No
	{
        
    }
}
