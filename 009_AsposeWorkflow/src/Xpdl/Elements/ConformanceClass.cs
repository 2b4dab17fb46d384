/*
 * Holds a package's graph conformance setting as an XML attribute in the XPDL 1.0 namespace.
 */
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	[XmlTypeAttribute(Namespace="http://www.wfmc.org/2002/XPDL1.0")]
	public class ConformanceClass : BaseElementImpl
	{
		[XmlAttribute()]
		public GraphConformanceEnum GraphConformance
		{
			set { graphConformanceEnum_ = value; }
			get { return graphConformanceEnum_; }
		}
	
		private GraphConformanceEnum graphConformanceEnum_;
		
		public ConformanceClass() : base()
		{
			// Defaults to NON_BLOCKED, which stays in place when the attribute is absent on read.
			GraphConformance = GraphConformanceEnum.NON_BLOCKED;
		}
	}
}
