namespace MiriDor
{
    public partial class PackageList
    {
        protected System.Web.UI.WebControls.DropDownList cmbIDs;
    }
}
