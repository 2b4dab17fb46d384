namespace MiriDor.Editor
{
    public partial class ProcessHeader
    {
        protected System.Web.UI.WebControls.DropDownList cmbDurationUnit;
        protected System.Web.UI.WebControls.TextBox txtPriority;
        protected System.Web.UI.WebControls.TextBox txtValidFrom;
        protected System.Web.UI.WebControls.TextBox txtValidTo;
        protected System.Web.UI.WebControls.TextBox txtCreated;
        protected System.Web.UI.WebControls.TextBox txtLimit;
        protected System.Web.UI.WebControls.TextBox txtWaitingTime;
        protected System.Web.UI.WebControls.TextBox txtWorkingTime;
        protected System.Web.UI.WebControls.TextBox txtDuration;
        protected System.Web.UI.WebControls.TextBox txtDesc;
    }
}
