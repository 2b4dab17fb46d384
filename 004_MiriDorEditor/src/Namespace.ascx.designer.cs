namespace MiriDor.Editor
{
    public partial class Namespace
    {
        protected global::System.Web.UI.WebControls.TextBox txtName;

        protected global::System.Web.UI.WebControls.TextBox txtLocation;
    }
}
