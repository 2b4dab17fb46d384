namespace MiriDor.Editor
{
    public partial class PackageHeader
    {
        protected global::System.Web.UI.WebControls.TextBox lblXPDLVersion;

        protected global::System.Web.UI.WebControls.TextBox lblDocs;

        protected global::System.Web.UI.WebControls.TextBox txtPriorityUnit;

        protected global::System.Web.UI.WebControls.TextBox txtCostUnit;

        protected global::System.Web.UI.WebControls.TextBox lblVendor;

        protected global::System.Web.UI.WebControls.TextBox lblCreated;

        protected global::System.Web.UI.WebControls.Label lblModfified;

        protected global::System.Web.UI.WebControls.TextBox txtModidied;

        protected global::System.Web.UI.WebControls.TextBox txtDesc;
    }
}
