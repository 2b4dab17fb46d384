namespace MiriDor.Editor
{
    public partial class DataField
    {
        protected System.Web.UI.WebControls.TextBox txtID;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.TextBox txtInitialValue;
        protected System.Web.UI.WebControls.TextBox txtLength;
        protected System.Web.UI.WebControls.CheckBox chIsArray;
        protected System.Web.UI.WebControls.TextBox txtDesc;
        protected MiriDor.Editor.Types.MainType mnEditor;
    }
}
