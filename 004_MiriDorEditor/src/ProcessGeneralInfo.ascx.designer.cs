namespace MiriDor.Editor
{
    public partial class ProcessGeneralInfo
    {
        protected global::System.Web.UI.WebControls.TextBox txtID;

        protected global::System.Web.UI.WebControls.TextBox txtName;

        protected global::System.Web.UI.WebControls.DropDownList cmbAccessLevel;
    }
}
