/*
 * A 2.1 task application with an Id attribute, actual parameters and a description. Id and
 * ActualParameters go through GetFieldValue and SetFieldValue by field name, while Description
 * uses its field directly.
 */
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl21
{
    public class TaskApplication : ParentElementImpl
	{
		protected string Id_;

		public TaskApplication()
		{
		}
		[XmlAttribute ("Id")]
		public string Id 
		{
			get {return (string)GetFieldValue("Id_");}
			set	{SetFieldValue("Id_", value);}
		}
		/// <summary>
		/// Carries no XML attribute, so XmlSerializer writes it as an ActualParameters array
		/// element.
		/// </summary>
		public Aspose.Workflow.Xpdl.Elements.ActualParameter[] ActualParameters 
		{
			get {return (Aspose.Workflow.Xpdl.Elements.ActualParameter[])GetFieldValue("ActualParameters_");}
			set	{SetFieldValue("ActualParameters_", value);}
		}
		protected Aspose.Workflow.Xpdl.Elements.ActualParameter[] ActualParameters_;

        private string Description_;
        [System.Xml.Serialization.XmlElement("Description")]
        public string Description
        {
            get { return Description_; }
            set { Description_ = value; }
        }
        
	}
}
