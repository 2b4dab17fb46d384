using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
    public partial class DataField : BaseCollectionControl
    {
        public override void LoadData()
        {
            Aspose.Workflow.Xpdl.Elements.DataField fl = (Aspose.Workflow.Xpdl.Elements.DataField)GetCollectionElement(CurrentPackage, collectionName_);
            if (fl != null)
            {
                txtName.Text = fl.Name;
                txtID.Text = fl.Id;
                
                txtDesc.Text = fl.Description;
                txtInitialValue.Text = fl.InitialValue;
                txtLength.Text = fl.Length;
                chIsArray.Checked = fl.IsArray == IsArrayEnum.TRUE;
                mnEditor.SetDataType(fl.DataType);
                mnEditor.LoadData();
            }
        }

        protected Aspose.Workflow.Xpdl.Elements.DataFields.DataFieldEnumerator GetEnumerator()
		{
            string[] parts = collectionName_.Split('$');
            if (parts.Length == 1 || parts[0] == "Package")
            {
                return CurrentPackage.DataFields.GetEnumerator();
            }
            else
            {
                return GetDataFields().GetEnumerator();
            }
		}

        public override object GetCollectionElement(Aspose.Workflow.Xpdl.Elements.Package package, string name)
        {
            Aspose.Workflow.Xpdl.Elements.DataField fl = null;
            string[] parts = collectionName_.Split('$');
            if (parts.Length == 2)
                return null;//activity subflow
            else 
                if (parts.Length > 1)
                {
                    Aspose.Workflow.Xpdl.Elements.DataFields.DataFieldEnumerator en = GetEnumerator();
                    string id = parts[2];
                    while (en.MoveNext())
                    {
                        if (en.Current.Id == id)
                        {
                            fl = en.Current;
                            break;
                        }
                    }
                }

            return fl;
        }

        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.DataField fl = (Aspose.Workflow.Xpdl.Elements.DataField)GetCollectionElement(package, collectionName_);
            if (fl == null)
                Add();
            else
            {
                fl.Name = txtName.Text;
                fl.Id = txtID.Text;
                
                fl.Description = txtDesc.Text;
                fl.InitialValue = txtInitialValue.Text;
                fl.Length = txtLength.Text;
                fl.IsArray = chIsArray.Checked ? IsArrayEnum.TRUE : IsArrayEnum.FALSE;
                fl.DataType = mnEditor.DataType;
                SaveData(package);
            }
        }

        public override void Remove()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.DataField fl = (Aspose.Workflow.Xpdl.Elements.DataField)GetCollectionElement(package, collectionName_);
            Aspose.Workflow.Xpdl.Elements.DataFields dtFields = GetDataFields();
            dtFields.Remove(fl);
            SaveData(package);
        }

        public override void Add()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            
            // A 2.1 package keeps 2.1 data fields, which its writer stores with their data type.
            Aspose.Workflow.Xpdl.Elements.DataField f = package is Aspose.Workflow.Xpdl21.Package ? new Aspose.Workflow.Xpdl21.DataField() : new Aspose.Workflow.Xpdl.Elements.DataField();

            f.Name = txtName.Text;
            f.Id = txtID.Text;
            
            f.Description = txtDesc.Text;
            f.InitialValue = txtInitialValue.Text;
            f.Length = txtLength.Text;
            f.IsArray = chIsArray.Checked ? IsArrayEnum.TRUE : IsArrayEnum.FALSE;
            f.DataType = mnEditor.DataType;
            Aspose.Workflow.Xpdl.Elements.DataFields dtFields = GetDataFields();
            dtFields.Add(f);
            SaveData(package);
        }

        private Aspose.Workflow.Xpdl.Elements.DataFields GetDataFields()
        {
            string[] parts = collectionName_.Split('$');
            if (parts.Length == 1 || parts[0] == "Package")
            {
                return CurrentPackage.DataFields;
            }
            else
            {
                // A process name such as "Proc2$DataField$Id" starts with the process id.
                foreach (Aspose.Workflow.Xpdl.Elements.Process process in CurrentPackage.WorkflowProcesses)
                    if (process.Id == parts[0])
                        return process.DataFields;
                return CurrentPackage.WorkflowProcesses[0].DataFields;
            }
        }
    }
}
