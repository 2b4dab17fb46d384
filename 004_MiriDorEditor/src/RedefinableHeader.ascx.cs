/*
 * Shows and saves author, codepage, version and publication status of the package's own
 * redefinable header, the package-level counterpart of ProcessRedefinableHeader. Page_Init binds
 * the publication-status names, LoadData selects the stored one, and Save parses it back and calls
 * SaveData.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
    public partial class RedefinableHeader : BaseControl
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            cmbPubStatus.DataSource = Enum.GetNames(typeof (PublicationStatusEnum));
            // Binding here gives the list its items before LoadData sets SelectedValue to one of
            // these names.
            cmbPubStatus.DataBind();
        }

        public override void LoadData()
        {
            Package package = CurrentPackage;
            // Only package.RedefinableHeader is read, so process-level headers are untouched by
            // this control.
            Aspose.Workflow.Xpdl.Elements.RedefinableHeader redefinableHeader = package.RedefinableHeader;
            txtAuthor.Text = redefinableHeader.Author;
            txtCodepage.Text = redefinableHeader.Codepage;
            txtVersion.Text = redefinableHeader.Version;
            cmbPubStatus.SelectedValue = Enum.GetName(typeof (PublicationStatusEnum),
                                                      redefinableHeader.PublicationStatus);
        }

        /// <summary>
        /// Writes the package's header; ProcessRedefinableHeader writes the process's own.
        /// </summary>
        public override void Save()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.RedefinableHeader redefinableHeader = package.RedefinableHeader;
            redefinableHeader.Author = txtAuthor.Text;
            redefinableHeader.Codepage = txtCodepage.Text;
            redefinableHeader.Version = txtVersion.Text;
            redefinableHeader.PublicationStatus = (PublicationStatusEnum) Enum.Parse(typeof (PublicationStatusEnum), cmbPubStatus.SelectedValue);
            SaveData(package);
        }
    }
}
