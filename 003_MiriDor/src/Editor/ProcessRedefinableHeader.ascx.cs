/*
 * Edits the RedefinableHeader of the current package's first workflow process. Author, codepage,
 * version and country key are copied as plain strings. The publication status is picked from
 * PublicationStatusEnum names bound in Page_Init. LoadData fills the controls, and Save writes
 * them back and persists with SaveData(package).
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Aspose.Workflow.Xpdl.Elements;
using WebDesignerBL;

namespace MiriDor.Editor
{
    public partial class ProcessRedefinableHeader : BaseControl
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            cmbPubStatus.DataSource = Enum.GetNames(typeof(PublicationStatusEnum));
            cmbPubStatus.DataBind();
        }
        public override void LoadData()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            // Only WorkflowProcesses[0] is read, and its RedefinableHeader must not be null.
            Aspose.Workflow.Xpdl.Elements.RedefinableHeader header = package.WorkflowProcesses[0].RedefinableHeader;
            txtAuthor.Text = header.Author;
            txtCodepage.Text = header.Codepage;
            txtVersion.Text = header.Version;
            CountryKey.Text = header.Countrykey;
            // SelectedValue is set to the enum's name, which matches an item because the list was
            // bound from the same names.
            cmbPubStatus.SelectedValue = Enum.GetName(typeof(PublicationStatusEnum), header.PublicationStatus);
        }

        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.RedefinableHeader header = package.WorkflowProcesses[0].RedefinableHeader;
            header.Author = txtAuthor.Text;
            header.Codepage = txtCodepage.Text;
            header.Version = txtVersion.Text;
            header.Countrykey = CountryKey.Text;
            // Parsing the selected name is the reverse of the mapping LoadData uses.
            header.PublicationStatus = (PublicationStatusEnum) Enum.Parse(typeof(PublicationStatusEnum), cmbPubStatus.SelectedValue);
            SaveData(package);
        }
    }
}
