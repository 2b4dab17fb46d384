namespace MiriDor.Editor.Types
{
    public partial class MainType
    {
        protected System.Web.UI.WebControls.DropDownList cmbTypes;
        protected System.Web.UI.WebControls.PlaceHolder placeType;
    }
}
