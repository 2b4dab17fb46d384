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
        /// <summary>
        /// Lists are bound in Init so the items exist before LoadData sets SelectedValue and before
        /// postback values are restored.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            cmbGraphConformance.DataSource = Enum.GetNames(typeof (GraphConformanceEnum));
            cmbGraphConformance.DataBind();
            cmbScriptType.DataSource = Enum.GetNames(typeof (ScriptTypeEnum));
            cmbScriptType.DataBind();
        }

        /// <summary>
        /// Script and ConformanceClass are dereferenced directly and must be non-null on the
        /// package.
        /// </summary>
        public override void LoadData()
        {
            Package tmpPackage = CurrentPackage;
            txtID.Text = tmpPackage.Id;
            txtName.Text = tmpPackage.Name;
            txtScriptGrammar.Text = tmpPackage.Script.Grammar;
            txtScriptVersion.Text = tmpPackage.Script.Version;
            cmbGraphConformance.SelectedValue = Enum.GetName(typeof (GraphConformanceEnum),
                                                             tmpPackage.ConformanceClass.GraphConformance);
            // Script type round-trips through TypeString, so the dropdown items, enum names, must
            // match the strings that property accepts.
            cmbScriptType.SelectedValue = tmpPackage.Script.TypeString;
        }

        public override void Save()
        {
            Package tmpPackage = CurrentPackage;
            tmpPackage.Id = txtID.Text;
            tmpPackage.Name = txtName.Text;
            tmpPackage.Script.Grammar = txtScriptGrammar.Text;
            tmpPackage.Script.Version = txtScriptVersion.Text;
            // Enum.Parse throws if nothing is selected in the dropdown.
            tmpPackage.ConformanceClass.GraphConformance =
                (GraphConformanceEnum) Enum.Parse(typeof (GraphConformanceEnum), cmbGraphConformance.SelectedValue);
            tmpPackage.Script.TypeString = cmbScriptType.SelectedValue;
            SaveData(tmpPackage);
        }
    }
}
