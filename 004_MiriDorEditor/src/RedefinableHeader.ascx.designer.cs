namespace MiriDor.Editor
{
    public partial class RedefinableHeader
    {
        protected global::System.Web.UI.WebControls.TextBox txtAuthor;

        protected global::System.Web.UI.WebControls.TextBox txtVersion;

        protected global::System.Web.UI.WebControls.TextBox txtCodepage;

        protected global::System.Web.UI.WebControls.TextBox CountryKey;

        protected global::System.Web.UI.WebControls.DropDownList cmbPubStatus;
    }
}
