/*
 * Shows and saves the id, name and access level of the package's first workflow process. Page_Init
 * binds the access-level names, LoadData selects the process's level, and Save parses it back
 * before SaveData.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Aspose.Workflow.Xpdl.Elements;


namespace MiriDor.Editor
{
    public partial class ProcessGeneralInfo : BaseControl
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            cmbAccessLevel.DataSource = Enum.GetNames(typeof (AccessLevelEnum));
            cmbAccessLevel.DataBind();
        }

        public override void LoadData()
        {
            Package package = CurrentPackage;
            // Only the process at index 0 is edited, so the package needs at least one process for
            // this to work.
            Aspose.Workflow.Xpdl.Elements.Process process = package.WorkflowProcesses[0];
            txtID.Text = process.Id;
            txtName.Text = process.Name;
            cmbAccessLevel.SelectedValue = Enum.GetName(typeof (AccessLevelEnum), process.AccessLevel);
        }

        public override void Save()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.Process process = package.WorkflowProcesses[0];
            process.Id = txtID.Text;
            process.Name = txtName.Text;
            process.AccessLevel = (AccessLevelEnum) Enum.Parse(typeof (AccessLevelEnum), cmbAccessLevel.SelectedValue);
            SaveData(package);
        }
    }
}
