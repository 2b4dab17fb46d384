/*
 * The 2.1 conformance class, which parses the GraphConformance attribute into GraphConformanceEnum
 * and leaves every other attribute to the base class.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl21
{
    [XmlType(Namespace = "http://www.wfmc.org/2008/XPDL2.1")]
    public class ConformanceClass : Aspose.Workflow.Xpdl.Elements.ConformanceClass
    {
        public ConformanceClass()
        {
        }

        protected override void ReadAttribute(string value, System.Reflection.PropertyInfo prop)
        {
            // Enum.Parse matches names case-sensitively and throws ArgumentException on an unknown
            // value.
            if (prop.Name == "GraphConformance")
                this.GraphConformance = (GraphConformanceEnum)(Enum.Parse(typeof(GraphConformanceEnum), value));
            else
            {
                base.ReadAttribute(value, prop);
            }
        }
    }
}
