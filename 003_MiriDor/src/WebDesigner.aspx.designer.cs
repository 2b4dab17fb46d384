namespace MiriDor
{
    public partial class _Default
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdateProgress ajProgress;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected BraveVik braveVik;
    }
}
