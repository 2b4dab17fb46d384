/*
 * Shows and saves the header of the package's first workflow process: creation date, description,
 * limit, priority, validity range, the three time estimates and the duration unit. Page_Init binds
 * the duration-unit names so LoadData can select the stored unit and Save can parse it back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Aspose.Workflow.Xpdl.Elements;


namespace MiriDor.Editor
{
    public partial class ProcessHeader : BaseControl
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            cmbDurationUnit.DataSource = Enum.GetNames(typeof (DurationUnitEnum));
            cmbDurationUnit.DataBind();
        }

        public override void LoadData()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.Process process = package.WorkflowProcesses[0];
            Aspose.Workflow.Xpdl.Elements.ProcessHeader processHeader = process.ProcessHeader;
            // Values are copied as plain strings with no parsing, so dates, limits and durations
            // are stored exactly as typed.
            txtCreated.Text = processHeader.Created;
            txtDesc.Text = processHeader.Description;
            // Duration, waiting time and working time live in the nested TimeEstimation object,
            // which has to exist on the header.
            txtDuration.Text = processHeader.TimeEstimation.Duration;
            txtLimit.Text = processHeader.Limit;
            txtPriority.Text = processHeader.Priority;
            txtValidFrom.Text = processHeader.ValidFrom;
            txtValidTo.Text = processHeader.ValidTo;
            txtWaitingTime.Text = processHeader.TimeEstimation.WaitingTime;
            txtWorkingTime.Text = processHeader.TimeEstimation.WorkingTime;
            cmbDurationUnit.SelectedValue = Enum.GetName(typeof (DurationUnitEnum), processHeader.DurationUnit);
        }

        public override void Save()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.Process process = package.WorkflowProcesses[0];
            Aspose.Workflow.Xpdl.Elements.ProcessHeader processHeader = process.ProcessHeader;
            processHeader.Created = txtCreated.Text;
            processHeader.Description = txtDesc.Text;
            processHeader.TimeEstimation.Duration = txtDuration.Text;
            processHeader.Limit = txtLimit.Text;
            processHeader.Priority = txtPriority.Text;
            processHeader.ValidFrom = txtValidFrom.Text;
            processHeader.ValidTo = txtValidTo.Text;
            processHeader.TimeEstimation.WaitingTime = txtWaitingTime.Text;
            processHeader.TimeEstimation.WorkingTime = txtWorkingTime.Text;
            // Only the duration unit is parsed; Enum.Parse takes the selected name, which comes
            // from the list bound in Page_Init.
            processHeader.DurationUnit = (DurationUnitEnum) Enum.Parse(typeof (DurationUnitEnum),
                                                                          cmbDurationUnit.SelectedValue);
            SaveData(package);
        }
    }
}
