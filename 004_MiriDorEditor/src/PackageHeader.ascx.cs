/*
 * Shows the current package's header and saves it back. LoadData copies created, documentation,
 * vendor, XPDL version, cost and priority units and description into text boxes, and
 * GetAdditionalFields reveals the modified date when the header is the Xpdl21 subtype. Save writes
 * every box back, sets the modified date for Xpdl21 headers and then calls SaveData.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
    public partial class PackageHeader : BaseControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public override void LoadData()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.PackageHeader header = package.PackageHeader;
            lblCreated.Text = header.Created;
            lblDocs.Text = header.Documentation;
            lblVendor.Text = header.Vendor;
            lblXPDLVersion.Text = header.XpdlVersion;
            txtCostUnit.Text = header.CostUnit;
            txtPriorityUnit.Text = header.PriorityUnit;
            txtDesc.Text = header.Description;
            // Runs after the common fields, so only Xpdl21 headers show the modified-date label
            // and box.
            GetAdditionalFields(header);
        }

        private void GetAdditionalFields(Aspose.Workflow.Xpdl.Elements.PackageHeader pkgHeader)
        {
            Aspose.Workflow.Xpdl21.PackageHeader packageHeader21 =
                pkgHeader as Aspose.Workflow.Xpdl21.PackageHeader;
            if (packageHeader21 != null)
            {
                // Both are made visible only here, so for other headers they keep the visibility
                // given in markup.
                lblModfified.Visible = true;
                txtModidied.Visible = true;
                // The stored date goes into the box, so if it is left unedited it still matches
                // Modified on Save and gets today's date.
                txtModidied.Text = packageHeader21.Modified;
            }
                
        }

        public override void Save()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.PackageHeader header = package.PackageHeader;
            // The boxes named lbl... are text boxes, so their values, edited or not, are written
            // back like the others.
            header.Created = lblCreated.Text;
            header.Documentation = lblDocs.Text;
            header.Vendor = lblVendor.Text;
            header.XpdlVersion = lblXPDLVersion.Text;
            header.CostUnit = txtCostUnit.Text;
            header.PriorityUnit = txtPriorityUnit.Text;
            header.Description = txtDesc.Text;
            Aspose.Workflow.Xpdl21.PackageHeader packageHeader21 =
            header as Aspose.Workflow.Xpdl21.PackageHeader;
            if (packageHeader21 != null)
            {
                // A date typed in txtModidied is kept; an empty or unchanged box is stamped with
                // today's short date in server culture.
                packageHeader21.Modified =
                    String.IsNullOrEmpty(txtModidied.Text) || txtModidied.Text == packageHeader21.Modified
                        ? DateTime.Now.ToShortDateString()
                        : txtModidied.Text;
            }
            SaveData(package);
        }
    }
}
