namespace MiriDor.Editor.Types
{
    public partial class ListTypeControl
    {
        protected System.Web.UI.WebControls.Label lblName;
        protected MainType mnType;
    }
}
