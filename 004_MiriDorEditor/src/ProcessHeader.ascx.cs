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
        /// <summary>
        /// Bound in Init so the unit list is filled before LoadData selects a value.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            cmbDurationUnit.DataSource = Enum.GetNames(typeof (DurationUnitEnum));
            cmbDurationUnit.DataBind();
        }

        /// <summary>
        /// Reads the first process header; the process, its header and TimeEstimation must all be
        /// non-null.
        /// </summary>
        public override void LoadData()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.Process process = package.WorkflowProcesses[0];
            Aspose.Workflow.Xpdl.Elements.ProcessHeader tmpProcessHeader = process.ProcessHeader;
            txtCreated.Text = tmpProcessHeader.Created;
            txtDesc.Text = tmpProcessHeader.Description;
            txtDuration.Text = tmpProcessHeader.TimeEstimation.Duration;
            txtLimit.Text = tmpProcessHeader.Limit;
            txtPriority.Text = tmpProcessHeader.Priority;
            txtValidFrom.Text = tmpProcessHeader.ValidFrom;
            txtValidTo.Text = tmpProcessHeader.ValidTo;
            txtWaitingTime.Text = tmpProcessHeader.TimeEstimation.WaitingTime;
            txtWorkingTime.Text = tmpProcessHeader.TimeEstimation.WorkingTime;
            cmbDurationUnit.SelectedValue = Enum.GetName(typeof (DurationUnitEnum), tmpProcessHeader.DurationUnit);
        }

        public override void Save()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.Process process = package.WorkflowProcesses[0];
            Aspose.Workflow.Xpdl.Elements.ProcessHeader tmpProcessHeader = process.ProcessHeader;
            // Every field is copied as raw text, with no date or number checks, so whatever was
            // typed is stored.
            tmpProcessHeader.Created = txtCreated.Text;
            tmpProcessHeader.Description = txtDesc.Text;
            tmpProcessHeader.TimeEstimation.Duration = txtDuration.Text;
            tmpProcessHeader.Limit = txtLimit.Text;
            tmpProcessHeader.Priority = txtPriority.Text;
            tmpProcessHeader.ValidFrom = txtValidFrom.Text;
            tmpProcessHeader.ValidTo = txtValidTo.Text;
            tmpProcessHeader.TimeEstimation.WaitingTime = txtWaitingTime.Text;
            tmpProcessHeader.TimeEstimation.WorkingTime = txtWorkingTime.Text;
            // Enum.Parse throws when no duration unit is selected.
            tmpProcessHeader.DurationUnit = (DurationUnitEnum) Enum.Parse(typeof (DurationUnitEnum),
                                                                          cmbDurationUnit.SelectedValue);
            SaveData(package);
        }
    }
}
