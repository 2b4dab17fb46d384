namespace MiriDor.Editor
{
    public partial class ProcessGeneralInfo
    {
        protected System.Web.UI.WebControls.TextBox txtID;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.DropDownList cmbAccessLevel;
    }
}
