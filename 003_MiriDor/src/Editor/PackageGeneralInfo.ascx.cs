/*
 * Edits a package's general properties (id, name, script grammar, version, script type and graph
 * conformance) through text boxes and two drop-down lists. Page_Init fills the lists from enum
 * names, LoadData copies the current package into the fields, and Save copies them back and passes
 * the package to SaveData. The lists must be bound before LoadData sets SelectedValue, because the
 * selection is matched against the bound items.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
	public class PackageGeneralInfo : BaseControl
	{
		protected Label lbl1;
		protected TextBox txtID;
		protected Label lbl2;
		protected TextBox txtName;
		protected Label lbl3;
		protected DropDownList cmbGraphConformance;
		protected Label lbl4;
		protected DropDownList cmbScriptType;
		protected Label lbl5;
		protected TextBox txtScriptVersion;
		protected Label lbl6;
		protected TextBox txtScriptGrammar;

		protected void Page_Init(object sender, EventArgs e)
		{
			// Item values are enum names rather than numbers, so Save can turn the selection back
			// into the enum with Enum.Parse.
			cmbGraphConformance.DataSource = Enum.GetNames(typeof(GraphConformanceEnum));
			cmbGraphConformance.DataBind();

			cmbScriptType.DataSource = Enum.GetNames(typeof(ScriptTypeEnum));
			cmbScriptType.DataBind();
		}

		#region IEditableControl Members

		public override void LoadData()
		{
			Package package = this.CurrentPackage;
			this.txtID.Text = package.Id;
			this.txtName.Text = package.Name;
			this.txtScriptGrammar.Text = package.Script.Grammar;
			this.txtScriptVersion.Text = package.Script.Version;
			this.cmbGraphConformance.SelectedValue = Enum.GetName(typeof(GraphConformanceEnum), package.ConformanceClass.GraphConformance);
			this.cmbScriptType.SelectedValue = package.Script.TypeString;
		}

		public override void Save()
		{
			Package package = this.CurrentPackage;

			package.Id = this.txtID.Text;
			package.Name = this.txtName.Text;
			package.Script.Grammar = this.txtScriptGrammar.Text;
			package.Script.Version = this.txtScriptVersion.Text;
			package.ConformanceClass.GraphConformance = (GraphConformanceEnum)Enum.Parse(typeof(GraphConformanceEnum), this.cmbGraphConformance.SelectedValue);
			package.Script.TypeString = this.cmbScriptType.SelectedValue;

			this.SaveData(package);
		}

		#endregion


	}
}
