/*
 * Copies the current package's header into editable boxes and writes them back on Save, including
 * the Modified date when the header is an XPDL 2.1 header. LoadData shows the 2.1-only field
 * through GetAdditionalFields.
 */
using System;

using Aspose.Workflow.Xpdl21;

using MiriDor.Editor;

namespace MiriDor.Editor
{
	public class PackageHeader : BaseControl
	{
		protected System.Web.UI.WebControls.TextBox lblXPDLVersion;
		protected System.Web.UI.WebControls.TextBox lblDocs;
		protected System.Web.UI.WebControls.TextBox txtPriorityUnit;
		protected System.Web.UI.WebControls.TextBox txtCostUnit;
		protected System.Web.UI.WebControls.TextBox lblVendor;
		protected System.Web.UI.WebControls.TextBox lblCreated;
		protected System.Web.UI.WebControls.Label lblModfified;
		protected System.Web.UI.WebControls.TextBox txtModidied;
		protected System.Web.UI.WebControls.TextBox txtDesc;

		protected void Page_Load(object sender, EventArgs e)
		{
		}

		public override void LoadData()
		{
			Aspose.Workflow.Xpdl.Elements.Package currentPackage = this.CurrentPackage;
			// The header is read without a null check, so the package must have one.
			// GetAdditionalFields then handles the 2.1-only fields.
			Aspose.Workflow.Xpdl.Elements.PackageHeader pkgHeader = currentPackage.PackageHeader;

			this.lblCreated.Text = pkgHeader.Created;
			this.lblDocs.Text = pkgHeader.Documentation;
			this.lblVendor.Text = pkgHeader.Vendor;
			this.lblXPDLVersion.Text = pkgHeader.XpdlVersion;
			this.txtCostUnit.Text = pkgHeader.CostUnit;
			this.txtPriorityUnit.Text = pkgHeader.PriorityUnit;
            this.txtDesc.Text = pkgHeader.Description;
			this.GetAdditionalFields(pkgHeader);
		}

		/// <summary>
		/// The Modified label and box are only made visible here, for a 2.1 header; nothing in this
		/// class hides them.
		/// </summary>
		private void GetAdditionalFields(Aspose.Workflow.Xpdl.Elements.PackageHeader pkgHeader)
		{
			Aspose.Workflow.Xpdl21.PackageHeader header21 = pkgHeader as Aspose.Workflow.Xpdl21.PackageHeader;
			if (header21 != null)
			{
				this.lblModfified.Visible = true;
				this.txtModidied.Visible = true;
				this.txtModidied.Text = header21.Modified;
			}
		}

		public override void Save()
		{
			Aspose.Workflow.Xpdl.Elements.Package currentPackage = this.CurrentPackage;
			Aspose.Workflow.Xpdl.Elements.PackageHeader pkgHeader = currentPackage.PackageHeader;

			// Every box is written back, including Created, Documentation, Vendor and the XPDL
			// version, because these are text boxes despite their lbl names.
			pkgHeader.Created = this.lblCreated.Text;
			pkgHeader.Documentation = this.lblDocs.Text;
			pkgHeader.Vendor = this.lblVendor.Text;
			pkgHeader.XpdlVersion = this.lblXPDLVersion.Text;
			pkgHeader.CostUnit = this.txtCostUnit.Text;
			pkgHeader.PriorityUnit = this.txtPriorityUnit.Text;
			pkgHeader.Description = this.txtDesc.Text;

			Aspose.Workflow.Xpdl21.PackageHeader header21 = pkgHeader as Aspose.Workflow.Xpdl21.PackageHeader;
			if (header21 != null)
			{
				// A date typed in the Modified box is stored; left as shown or empty, each save
				// stamps today's date.
				header21.Modified = string.IsNullOrEmpty(this.txtModidied.Text) || this.txtModidied.Text == header21.Modified ? System.DateTime.Now.ToShortDateString() : this.txtModidied.Text;
			}
			
			this.SaveData(currentPackage);
		}
	}
}
