/*
 * The 2.1 package header. It replaces the version set by the base constructor and keeps Modified
 * in a plain field, not through the field accessors.
 */
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl21
{
    public class PackageHeader : Aspose.Workflow.Xpdl.Elements.PackageHeader
    {
        protected string modified_;

        public PackageHeader()
        {
            this.xpdlVersion_ = "2.1";
        }

        [XmlElement("Modified")]
        public string Modified
        {
            get { return modified_; }
            set { modified_ = value; }
        }
    }
}
