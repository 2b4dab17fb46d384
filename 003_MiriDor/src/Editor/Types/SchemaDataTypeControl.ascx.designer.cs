namespace MiriDor.Editor.Types
{
    public partial class SchemaDataTypeControl
    {
        protected System.Web.UI.WebControls.TextBox txtRef;
        protected System.Web.UI.WebControls.TextBox txtContent;
    }
}
