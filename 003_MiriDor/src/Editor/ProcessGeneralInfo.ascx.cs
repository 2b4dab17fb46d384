/*
 * Edits the id, name and access level of the current package's first workflow process. Page_Init
 * fills the access-level list with AccessLevelEnum names, so LoadData and Save can turn the enum
 * value into a name and parse it back, then persist with SaveData(package).
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Aspose.Workflow.Xpdl.Elements;
using WebDesignerBL;

namespace MiriDor.Editor
{
    public partial class ProcessGeneralInfo : BaseControl
    {
        /// <summary>
        /// Binding in Init, on every request, gives the list its items before posted values are
        /// applied to it.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            cmbAccessLevel.DataSource = Enum.GetNames(typeof(AccessLevelEnum));
            cmbAccessLevel.DataBind();
        }

        public override void LoadData()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            // Only WorkflowProcesses[0] is edited, so the package needs at least one process, and
            // any other processes are untouched.
            Aspose.Workflow.Xpdl.Elements.Process process = package.WorkflowProcesses[0];
            txtID.Text = process.Id;
            txtName.Text = process.Name;
            cmbAccessLevel.SelectedValue = Enum.GetName(typeof(AccessLevelEnum), process.AccessLevel);
        }

        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.Process process = package.WorkflowProcesses[0];
            process.Id = txtID.Text;
            process.Name = txtName.Text;
            // Parsing cannot meet an unknown name as long as the list holds only the names bound
            // in Page_Init.
            process.AccessLevel = (AccessLevelEnum) Enum.Parse(typeof(AccessLevelEnum), cmbAccessLevel.SelectedValue);
            SaveData(package);
        }

    }
}
