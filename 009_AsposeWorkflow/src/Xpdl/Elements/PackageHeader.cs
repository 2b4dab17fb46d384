/*
 * Holds a package's header texts: XPDL version, vendor, creation time, description, documentation,
 * and the units for priority and cost. A new header is filled with a fixed version, a fixed vendor
 * and the local creation time; the 2.1 header subclass then overwrites the version. Every property
 * reaches its protected field by passing the field's name to GetFieldValue and SetFieldValue.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Property.Converters;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
    [XmlType(Namespace = "http://www.wfmc.org/2002/XPDL1.0")]
    public class PackageHeader : ChildElementImpl
    {
        public PackageHeader()
        {
            // Local time written as year-month-day and 24-hour time, taken once, when the header
            // object is constructed.
            this.created_ = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.xpdlVersion_ = "1.0";
            this.vendor_ = "Aspose.Workflow Designer";
        }
        /// <summary>
        /// Protected so that the 2.1 header can replace the default version in its own constructor.
        /// </summary>
        protected string xpdlVersion_;
        [XmlElement("XPDLVersion")]
        public string XpdlVersion
        {
            get { return (string)GetFieldValue("xpdlVersion_"); }
            set { SetFieldValue("xpdlVersion_", value); }
        }
        protected string vendor_;
        public string Vendor
        {
            get { return (string)GetFieldValue("vendor_"); }
            set { SetFieldValue("vendor_", value); }
        }

        protected string created_;
        
        public string Created
        {
            get { return (string)GetFieldValue("created_"); }
            set { SetFieldValue("created_", value); }
        }
        protected string description_;
        public string Description
        {
            get { return (string)GetFieldValue("description_"); }
            set { SetFieldValue("description_", value); }
        }

        protected string document_;
        public string Documentation
        {
            get { return (string)GetFieldValue("document_"); }
            set { SetFieldValue("document_", value); }
        }
        

        protected string priorityUnit_;
        public string PriorityUnit
        {
            get { return (string)GetFieldValue("priorityUnit_"); }
            set { SetFieldValue("priorityUnit_", value); }
        }

        protected string costUnit_;
        public string CostUnit
        {
            get { return (string)GetFieldValue("costUnit_"); }
            set { SetFieldValue("costUnit_", value); }
        }
    }
}
