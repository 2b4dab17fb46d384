namespace MiriDor.Editor
{
    public partial class ProcessRedefinableHeader
    {
        protected System.Web.UI.WebControls.TextBox txtAuthor;
        protected System.Web.UI.WebControls.TextBox txtVersion;
        protected System.Web.UI.WebControls.TextBox txtCodepage;
        protected System.Web.UI.WebControls.TextBox CountryKey;
        protected System.Web.UI.WebControls.DropDownList cmbPubStatus;
    }
}
