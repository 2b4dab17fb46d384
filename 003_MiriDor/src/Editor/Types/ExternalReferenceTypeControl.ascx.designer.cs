namespace MiriDor.Editor.Types
{
    public partial class ExternalReferenceTypeControl
    {
        protected System.Web.UI.WebControls.TextBox txtXref;
        protected System.Web.UI.WebControls.TextBox txtLocation;
        protected System.Web.UI.WebControls.TextBox txtNamespace;
    }
}
