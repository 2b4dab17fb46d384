/*
 * Links a parameter to a DataField by id. Reading stores the id text, Normalize then looks that id
 * up among the DataField children and keeps the match. Writing emits the matched field's Id, or an
 * empty string when no field is linked.
 */
using System;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// ActualParameter ==========
	/// </summary>
	public class ActualParameter : Impl.ChildElementImpl
	{
		private DataField dataField_;
		private string dataFieldId_=null;

		public ActualParameter():base()
		{
		}

		[XmlIgnore]
		public DataField DataField 
		{
			get { return (DataField)GetFieldValue("dataField_"); }
			set { SetFieldValue("dataField_",value); }
		}
		
		
		/// <summary>
		/// 返回
		/// </summary>
		[XmlText]
		public string Text 
		{
			get 
			{
				if(this.DataField!=null){
					return this.DataField.Id;
				} else return "";
			}
			set 
			{
				// An empty id means no link, so Normalize skips the lookup for it.
				if("".Equals(value))dataFieldId_=null;
				else dataFieldId_=value;
			}
		}

		public override string ToString() 
		{
			if(this.DataField!=null)
				return this.DataField.ToString();
			return "";
		}

		public override void Normalize()
		{
			base.Normalize ();
			if(dataFieldId_!=null){
				DataField[] dataFields=null;
				if(GetParent()!=null)
					dataFields=GetParent().GetChildren(typeof(DataField)) as DataField[];
				else{
					dataFields=GetParent(typeof(Xpdl21.WorkflowProcess)).GetChildren(typeof(DataField)) as DataField[];
				}
				if(dataFields!=null){
					foreach(DataField dataField in dataFields){
						// The first DataField with an equal id wins; with no match, DataField
						// keeps its previous value.
						if(dataField.Id.Equals(this.dataFieldId_)){
							this.DataField=dataField;
							break;
						}
					}
				}
			}
		}

	}
}
