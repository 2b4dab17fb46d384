/*
 * Edits the ProcessHeader of the current package's first workflow process. Creation date,
 * description, limit, priority, validity dates and time estimates are copied as plain strings with
 * no format check. The duration unit is picked from DurationUnitEnum names, which Page_Init binds
 * on every request. LoadData fills the controls from the header, and Save writes them back and
 * persists with SaveData(package).
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebDesignerBL;

namespace MiriDor.Editor
{
    public partial class ProcessHeader : BaseControl
    {
        /// <summary>
        /// Binding in Init gives the list its items before posted values and the selection in
        /// LoadData are applied to it.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            cmbDurationUnit.DataSource = Enum.GetNames(typeof(Aspose.Workflow.Xpdl.Elements.DurationUnitEnum));
            cmbDurationUnit.DataBind();
        }
        public override void LoadData()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            // Only the first process is read, so the package needs at least one.
            Aspose.Workflow.Xpdl.Elements.Process process = package.WorkflowProcesses[0];

            Aspose.Workflow.Xpdl.Elements.ProcessHeader processHeader = process.ProcessHeader;
            txtCreated.Text = processHeader.Created;
            txtDesc.Text = processHeader.Description;
            // Duration, WaitingTime and WorkingTime all sit on TimeEstimation, which must not be
            // null for either LoadData or Save.
            txtDuration.Text = processHeader.TimeEstimation.Duration;
            txtLimit.Text = processHeader.Limit;
            txtPriority.Text = processHeader.Priority;
            txtValidFrom.Text = processHeader.ValidFrom;
            txtValidTo.Text = processHeader.ValidTo;
            txtWaitingTime.Text = processHeader.TimeEstimation.WaitingTime;
            txtWorkingTime.Text = processHeader.TimeEstimation.WorkingTime;
            cmbDurationUnit.SelectedValue = Enum.GetName(typeof(Aspose.Workflow.Xpdl.Elements.DurationUnitEnum), processHeader.DurationUnit);
        }

        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.Process process = package.WorkflowProcesses[0];

            Aspose.Workflow.Xpdl.Elements.ProcessHeader processHeader = process.ProcessHeader;
            // Text is stored as typed. A date such as "2020-01-01" is not parsed or checked here.
            processHeader.Created = txtCreated.Text;
            processHeader.Description = txtDesc.Text;
            processHeader.TimeEstimation.Duration = txtDuration.Text;
            processHeader.Limit = txtLimit.Text;
            processHeader.Priority = txtPriority.Text;
            processHeader.ValidFrom = txtValidFrom.Text;
            processHeader.ValidTo = txtValidTo.Text;
            processHeader.TimeEstimation.WaitingTime = txtWaitingTime.Text;
            processHeader.TimeEstimation.WorkingTime = txtWorkingTime.Text;

            // The selected value is always one of the names bound in Page_Init, so Enum.Parse maps
            // it straight back to the enum.
            processHeader.DurationUnit = (Aspose.Workflow.Xpdl.Elements.DurationUnitEnum)
                Enum.Parse(typeof(Aspose.Workflow.Xpdl.Elements.DurationUnitEnum), cmbDurationUnit.SelectedValue);

            SaveData(package);
        }
    }
}
