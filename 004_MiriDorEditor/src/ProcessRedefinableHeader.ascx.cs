/*
 * Shows and saves author, codepage, version and publication status of the first workflow process's
 * redefinable header. Page_Init binds the publication-status names that LoadData selects and Save
 * parses back before SaveData.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
    public partial class ProcessRedefinableHeader : BaseControl
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            cmbPubStatus.DataSource = Enum.GetNames(typeof (PublicationStatusEnum));
            cmbPubStatus.DataBind();
        }

        /// <summary>
        /// Reads the process's own redefinable header, the first process's as in ProcessHeader.
        /// </summary>
        public override void LoadData()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.RedefinableHeader redefinableHeader = package.WorkflowProcesses[0].RedefinableHeader;
            txtAuthor.Text = redefinableHeader.Author;
            txtCodepage.Text = redefinableHeader.Codepage;
            txtVersion.Text = redefinableHeader.Version;
            cmbPubStatus.SelectedValue = Enum.GetName(typeof (PublicationStatusEnum),
                                                      redefinableHeader.PublicationStatus);
        }

        public override void Save()
        {
            Package package = CurrentPackage;
            // Save targets the same first process that LoadData read, and the package-level header
            // is left alone.
            Aspose.Workflow.Xpdl.Elements.RedefinableHeader redefinableHeader = package.WorkflowProcesses[0].RedefinableHeader;
            redefinableHeader.Author = txtAuthor.Text;
            redefinableHeader.Codepage = txtCodepage.Text;
            redefinableHeader.Version = txtVersion.Text;
            // The selected name is parsed back into the enum; it comes from the names bound in
            // Page_Init.
            redefinableHeader.PublicationStatus =
                (PublicationStatusEnum) Enum.Parse(typeof (PublicationStatusEnum), cmbPubStatus.SelectedValue);
            SaveData(package);
        }
    }
}
