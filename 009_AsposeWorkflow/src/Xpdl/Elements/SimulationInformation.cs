/*
 * Holds simulation data: a cost string, a time estimation and an instantiation mode. Unlike
 * sibling elements, it keeps them in plain backing fields. Its ReadAttribute override handles
 * Instantiation itself.
 */
using System.Xml.Serialization;
using System.Reflection;
using System;

namespace Aspose.Workflow.Xpdl.Elements
{
    public class SimulationInformation : Aspose.Workflow.Xpdl.Impl.BaseElementImpl
	{
        private string cost_;
        private TimeEstimation time_;
        private InstantiationEnum instant_;
        public string Cost
        {
            get { return cost_; }
            set { cost_ = value; }
        }
        public TimeEstimation TimeEstimation
        {
            get { return time_; }
            set { time_ = value; }
        }
        [XmlAttribute("Instantiation")]
        public InstantiationEnum Instantiation
        {
            set { instant_ = value; }
            get { return instant_; }
        }

        protected override void ReadAttribute(string value, PropertyInfo prop)
        {
            // Enum.Parse matches member names case-sensitively, also accepts numeric text, and
            // throws ArgumentException for text that matches nothing. Every other attribute goes
            // to the base reader.
            if (prop.Name == "Instantiation") Instantiation = (InstantiationEnum) Enum.Parse(typeof(InstantiationEnum), value); else 
            base.ReadAttribute(value, prop);
        }   
    }
}
