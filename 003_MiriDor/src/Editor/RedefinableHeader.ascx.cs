/*
 * Edits the package's redefinable header: LoadData copies author, version, codepage, country key
 * and publication status from the session package into the form, and Save copies them back and
 * writes the package.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MiriDor.Editor
{
    public class RedefinableHeader : BaseControl
    {
        #region Controls

        protected TextBox txtAuthor;
        protected TextBox txtVersion;
        protected TextBox txtCodepage;
        protected TextBox CountryKey;
        protected DropDownList cmbPubStatus;

        #endregion

        /// <summary>
        /// Binding in Page_Init fills the list with the PublicationStatusEnum names before view
        /// state is restored and before LoadData selects one, so the selection has an item to
        /// match.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            cmbPubStatus.DataSource = Enum.GetNames(typeof(Aspose.Workflow.Xpdl.Elements.PublicationStatusEnum));
            cmbPubStatus.DataBind();
        }

        public override void LoadData()
        {
            Aspose.Workflow.Xpdl.Elements.Package pkg = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.RedefinableHeader redefinableHeader = pkg.RedefinableHeader;
            txtAuthor.Text = redefinableHeader.Author;
            txtCodepage.Text = redefinableHeader.Codepage;
            txtVersion.Text = redefinableHeader.Version;
            CountryKey.Text = redefinableHeader.Countrykey;
            // The list holds enum names, so the status is selected by name, and Save's Enum.Parse
            // turns the same name back into the member.
            cmbPubStatus.SelectedValue = Enum.GetName(typeof (Aspose.Workflow.Xpdl.Elements.PublicationStatusEnum),redefinableHeader.PublicationStatus);
        }

        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package pkg = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.RedefinableHeader redefinableHeader = pkg.RedefinableHeader;
            redefinableHeader.Author = txtAuthor.Text;
            redefinableHeader.Codepage = txtCodepage.Text;
            redefinableHeader.Version = txtVersion.Text;
            redefinableHeader.Countrykey = CountryKey.Text;
            redefinableHeader.PublicationStatus =
                (Aspose.Workflow.Xpdl.Elements.PublicationStatusEnum)
                Enum.Parse(typeof (Aspose.Workflow.Xpdl.Elements.PublicationStatusEnum), cmbPubStatus.SelectedValue);
            SaveData(pkg);
        }
    }
}
