namespace MiriDor.Editor
{
    public partial class FormalParameterControl
    {
        protected global::System.Web.UI.WebControls.TextBox txtId;

        protected global::System.Web.UI.WebControls.TextBox txtIndex;

        protected global::System.Web.UI.WebControls.RadioButtonList rblMode;

        protected global::System.Web.UI.WebControls.CheckBoxList chl;

        protected global::MiriDor.Editor.Types.MainType mnEditor;
    }
}
