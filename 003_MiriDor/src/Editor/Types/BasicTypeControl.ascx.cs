/*
 * Edits a basic data type as a drop-down of BasicTypeEnum member names. DataType builds a new
 * BasicType from the selected name, and LoadData selects the subtype of the type being edited.
 */
using System;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
	public class BasicTypeControl : BaseTypeControl
	{
		protected System.Web.UI.WebControls.DropDownList cmbBasicType;

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			this.cmbBasicType.DataSource = Enum.GetNames(typeof (BasicTypeEnum));
			this.cmbBasicType.DataBind();
		}

		public override DataType DataType
		{
			get
			{
				BasicType basicType = new BasicType();
				basicType.SubType =
					(BasicTypeEnum) Enum.Parse(typeof (BasicTypeEnum), this.cmbBasicType.SelectedValue);

				return basicType;
			}
		}

		public override void LoadData()
		{
			this.cmbBasicType.DataSource = Enum.GetNames(typeof(BasicTypeEnum));
			this.cmbBasicType.DataBind();
			// The cast requires _editedDataType to be a BasicType.
			this.cmbBasicType.SelectedValue = Enum.GetName(typeof(BasicTypeEnum), ((BasicType) this._editedDataType).SubType);
		}
	}
}
