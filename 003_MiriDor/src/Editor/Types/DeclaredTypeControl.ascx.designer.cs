namespace MiriDor.Editor.Types
{
    public partial class DeclaredTypeControl
    {
        protected System.Web.UI.WebControls.DropDownList cmbTypes;
    }
}
