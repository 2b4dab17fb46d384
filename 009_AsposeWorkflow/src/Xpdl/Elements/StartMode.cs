/*
 * StartMode and FinishMode each hold one choice element, Manual or Automatic. It is read into an
 * instance of the matching empty marker class.
 */
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
    public class StartMode
    {
        [XmlElement("Manual", typeof(Manual))]
        [XmlElement("Automatic", typeof(Automatic))]
        public object Item;
    }

    public class FinishMode
    {
        [XmlElement("Automatic", typeof(Automatic))]
        [XmlElement("Manual", typeof(Manual))]
        public object Item;
    }

	public class Automatic
	{
        
    }

	public class Manual
	{
        
    }

}
