namespace MiriDor.Editor
{
    public partial class ProcessHeader
    {
        protected global::System.Web.UI.WebControls.DropDownList cmbDurationUnit;

        protected global::System.Web.UI.WebControls.TextBox txtPriority;

        protected global::System.Web.UI.WebControls.TextBox txtValidFrom;

        protected global::System.Web.UI.WebControls.TextBox txtValidTo;

        protected global::System.Web.UI.WebControls.TextBox txtCreated;

        protected global::System.Web.UI.WebControls.TextBox txtLimit;

        protected global::System.Web.UI.WebControls.TextBox txtWaitingTime;

        protected global::System.Web.UI.WebControls.TextBox txtWorkingTime;

        protected global::System.Web.UI.WebControls.TextBox txtDuration;

        protected global::System.Web.UI.WebControls.TextBox txtDesc;
    }
}
