/*
 * Shows and saves the current package's id, name, script grammar, version and type, and the graph
 * conformance of its conformance class. Page_Init fills both drop-downs with enum names, LoadData
 * selects the package's entries, and Save parses them back before SaveData.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Aspose.Workflow.Xpdl.Elements;


namespace MiriDor.Editor
{
    public partial class PackageGeneralInfo : BaseControl
    {
        protected void Page_Init(object sender, EventArgs e)
        {
            // Binding here gives the lists their items before LoadData sets SelectedValue, which
            // has to match one of these names.
            cmbGraphConformance.DataSource = Enum.GetNames(typeof (GraphConformanceEnum));
            cmbGraphConformance.DataBind();
            cmbScriptType.DataSource = Enum.GetNames(typeof (ScriptTypeEnum));
            cmbScriptType.DataBind();
        }

        public override void LoadData()
        {
            Package package = CurrentPackage;
            txtID.Text = package.Id;
            txtName.Text = package.Name;
            txtScriptGrammar.Text = package.Script.Grammar;
            txtScriptVersion.Text = package.Script.Version;
            cmbGraphConformance.SelectedValue = Enum.GetName(typeof (GraphConformanceEnum),
                                                             package.ConformanceClass.GraphConformance);
            // TypeString is used directly as the item value, so it has to equal one of the
            // ScriptTypeEnum names to be selectable.
            cmbScriptType.SelectedValue = package.Script.TypeString;
        }

        public override void Save()
        {
            Package package = CurrentPackage;
            package.Id = txtID.Text;
            package.Name = txtName.Text;
            package.Script.Grammar = txtScriptGrammar.Text;
            package.Script.Version = txtScriptVersion.Text;
            package.ConformanceClass.GraphConformance =
                (GraphConformanceEnum) Enum.Parse(typeof (GraphConformanceEnum), cmbGraphConformance.SelectedValue);
            package.Script.TypeString = cmbScriptType.SelectedValue;
            SaveData(package);
        }
    }
}
