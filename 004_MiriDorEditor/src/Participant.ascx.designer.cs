namespace MiriDor.Editor
{
    public partial class Participant
    {
        protected global::System.Web.UI.WebControls.TextBox txtId;

        protected global::System.Web.UI.WebControls.TextBox txtName;

        protected global::System.Web.UI.WebControls.RadioButton rbResourceSet;

        protected global::System.Web.UI.WebControls.RadioButton rbResource;

        protected global::System.Web.UI.WebControls.RadioButton rbRole;

        protected global::System.Web.UI.WebControls.RadioButton rbOrganizationUnit;

        protected global::System.Web.UI.WebControls.RadioButton rbHuman;

        protected global::System.Web.UI.WebControls.RadioButton rbSystem;

        protected global::System.Web.UI.WebControls.TextBox txtDesc;

        protected global::System.Web.UI.WebControls.TextBox txtXref;

        protected global::System.Web.UI.WebControls.TextBox txtLocation;

        protected global::System.Web.UI.WebControls.TextBox txtNamespace;
    }
}
