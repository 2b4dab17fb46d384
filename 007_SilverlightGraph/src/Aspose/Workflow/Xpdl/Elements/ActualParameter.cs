/*
 * Holds an actual parameter as a reference to a DataField. When XML is read, the Text setter only
 * stores the referenced id. Normalize, run after the element tree is built, looks that id up among
 * the parent's DataField children and binds the field. When XML is written, Text gives the bound
 * field's Id.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;
using Aspose.Workflow.Xpdl.Elements;
using Aspose.Workflow.Xpdl21;

namespace Aspose.Workflow.Xpdl.Elements
{
    /// <summary>
    /// Defines value of the formal parameter.
    /// </summary>
    public class ActualParameter : ChildElementImpl
    {
		/// <summary>
		/// Bound field, set by Normalize or directly; Text and ToString read from it.
		/// </summary>
		private DataField dataField_ = null;
		/// <summary>
		/// Id read from XML and waiting to be resolved; null means there is nothing to bind.
		/// </summary>
		private string dataFieldId_ = null;
        /// <summary>
        /// Constructor.
        /// </summary>
		public ActualParameter()
		{
		}

        /// <summary>
        /// Value of parameter as data field reference.
        /// </summary>
        [XmlIgnore]
		public DataField DataField
		{
			get { return dataField_; }
			set { dataField_ = value; }
		}

        /// <summary>
        /// Value of parameter as string.
        /// </summary>
        [XmlText]
		public string Text
		{
			get
			{
				if (this.DataField != null)
				{
					return this.DataField.Id;
				}
				else return "";
			}
			set
			{
				// An empty string counts as no reference, so Normalize skips the lookup.
				if ("".Equals(value)) 
					dataFieldId_ = null;
				else dataFieldId_ = value;
			}
		}

        /// <summary>
        /// String representation
        /// </summary>
        /// <returns></returns>
		public override string ToString()
		{
			if (this.DataField != null) return this.DataField.ToString();
			return "";
		}

        /// <summary>
        /// Normalize values(bind references)
        /// </summary>
        public override void Normalize()
        {
            base.Normalize();
            if (dataFieldId_ != null)
            {
                DataField[] dataFields = null;
                if (GetParent() != null)
                    dataFields = GetParent().GetChildren(typeof(DataField)) as DataField[];
                else
                    dataFields = GetParent(typeof(WorkflowProcess)).GetChildren(typeof(DataField)) as DataField[];
                if (dataFields != null)
                {
                    // The first field with an equal id wins; no match leaves DataField as it was.
                    foreach (DataField dataField in dataFields)
                    {
                        if (dataField.Id.Equals(dataFieldId_))
                        {
                            DataField = dataField;
                            break;
                        }
                    }
                }
            }
        }

    }
}
