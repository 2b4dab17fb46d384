namespace MiriDor.Editor
{
    public partial class PackageGeneralInfo
    {
        protected global::System.Web.UI.WebControls.Label lbl1;

        protected global::System.Web.UI.WebControls.TextBox txtID;

        protected global::System.Web.UI.WebControls.Label lbl2;

        protected global::System.Web.UI.WebControls.TextBox txtName;

        protected global::System.Web.UI.WebControls.Label lbl3;

        protected global::System.Web.UI.WebControls.DropDownList cmbGraphConformance;

        protected global::System.Web.UI.WebControls.Label lbl4;

        protected global::System.Web.UI.WebControls.DropDownList cmbScriptType;

        protected global::System.Web.UI.WebControls.Label lbl5;

        protected global::System.Web.UI.WebControls.TextBox txtScriptVersion;

        protected global::System.Web.UI.WebControls.Label lbl6;

        protected global::System.Web.UI.WebControls.TextBox txtScriptGrammar;
    }
}
