namespace MiriDor.Editor
{
    public partial class FormalParameterControl
    {
        protected System.Web.UI.WebControls.TextBox txtId;
        protected System.Web.UI.WebControls.TextBox txtIndex;
        protected System.Web.UI.WebControls.RadioButtonList rblMode;
        protected System.Web.UI.WebControls.CheckBoxList chl;
        protected MiriDor.Editor.Types.MainType mnEditor;
    }
}
