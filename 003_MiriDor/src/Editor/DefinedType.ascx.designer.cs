namespace MiriDor.Editor
{
    public partial class DefinedType
    {
        protected System.Web.UI.WebControls.TextBox txtId;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.TextBox txtDesc;
        protected MiriDor.Editor.Types.MainType mnEditor;
    }
}
