/*
 * Edits one XPDL data field, either at package level or inside a workflow process, and finds it
 * from the '$'-separated collectionName_ string. The first part of that string picks the
 * collection: "Package" or a single part means the package's fields, and any other value is read
 * as a process id. The third part is the field id. GetCollectionElement looks the field up by
 * walking the enumerator that GetEnumerator returns, and GetEnumerator routes the same way
 * GetDataFields does. As a result, Save, Remove and Add all act on the collection the lookup
 * searched, and each ends by calling SaveData(package).
 */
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
        /// <summary>
        /// The data type is handed to mnEditor before mnEditor.LoadData runs, the same order
        /// MainType.LoadData keeps for its nested editor. When no field is found, as for a new one,
        /// the controls are left as they are.
        /// </summary>
        public override void LoadData()
        {
            Aspose.Workflow.Xpdl.Elements.DataField field = (Aspose.Workflow.Xpdl.Elements.DataField)GetCollectionElement(CurrentPackage, collectionName_);
            if (field != null)
            {
                txtName.Text = field.Name;
                txtID.Text = field.Id;
                
                txtDesc.Text = field.Description;
                txtInitialValue.Text = field.InitialValue;
                txtLength.Text = field.Length;
                chIsArray.Checked = field.IsArray == IsArrayEnum.TRUE;
                mnEditor.SetDataType(field.DataType);
                mnEditor.LoadData();
            }
        }

        /// <summary>
        /// For a name such as "Package$DataField$F1", this enumerates the package's own fields. For
        /// any other first part, it enumerates the collection GetDataFields picks for that process.
        /// </summary>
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

        /// <summary>
        /// Reads collectionName_, not the name argument. A two-part name returns null. Three or
        /// more parts start a linear search on parts[2], where the first field with an equal Id
        /// wins. A one-part name, or no match, returns null, and Save then adds a new field.
        /// </summary>
        public override object GetCollectionElement(Aspose.Workflow.Xpdl.Elements.Package package, string name)
        {
            Aspose.Workflow.Xpdl.Elements.DataField field = null;
            string[] parts = collectionName_.Split('$');
            if (parts.Length == 2)
                return null;//activity subflow
            else 
                if (parts.Length > 1)
                {
                    Aspose.Workflow.Xpdl.Elements.DataFields.DataFieldEnumerator enumerator = GetEnumerator();
                    // parts[1] is not read. Only the first part (the collection) and the third
                    // part (the id) matter here.
                    string id = parts[2];
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Id == id)
                        {
                            field = enumerator.Current;
                            break;
                        }
                    }
                }

            return field;
        }

        /// <summary>
        /// Updates the found field in place. When the lookup returns null, it falls through to Add,
        /// which appends a new field built from the same controls.
        /// </summary>
        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.DataField field = (Aspose.Workflow.Xpdl.Elements.DataField)GetCollectionElement(package, collectionName_);
            if (field == null)
                Add();
            else
            {
                field.Name = txtName.Text;
                field.Id = txtID.Text;
                
                field.Description = txtDesc.Text;
                field.InitialValue = txtInitialValue.Text;
                field.Length = txtLength.Text;
                field.IsArray = chIsArray.Checked ? IsArrayEnum.TRUE : IsArrayEnum.FALSE;
                field.DataType = mnEditor.DataType;
                SaveData(package);
            }
        }

        /// <summary>
        /// The lookup and GetDataFields route on the same first part, so the field is removed from
        /// the collection it was found in.
        /// </summary>
        public override void Remove()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.DataField field = (Aspose.Workflow.Xpdl.Elements.DataField)GetCollectionElement(package, collectionName_);
            Aspose.Workflow.Xpdl.Elements.DataFields dtFields = GetDataFields();
            dtFields.Remove(field);
            SaveData(package);
        }

        public override void Add()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            
            // A 2.1 package keeps 2.1 data fields, which its writer stores with their data type.
            Aspose.Workflow.Xpdl.Elements.DataField field = package is Aspose.Workflow.Xpdl21.Package ? new Aspose.Workflow.Xpdl21.DataField() : new Aspose.Workflow.Xpdl.Elements.DataField();

            field.Name = txtName.Text;
            field.Id = txtID.Text;
            
            field.Description = txtDesc.Text;
            field.InitialValue = txtInitialValue.Text;
            field.Length = txtLength.Text;
            field.IsArray = chIsArray.Checked ? IsArrayEnum.TRUE : IsArrayEnum.FALSE;
            field.DataType = mnEditor.DataType;
            // The new field joins whichever collection the first part of collectionName_ names,
            // which is the same one the lookup would later search for it.
            Aspose.Workflow.Xpdl.Elements.DataFields dtFields = GetDataFields();
            dtFields.Add(field);
            SaveData(package);
        }

        /// <summary>
        /// Example: "Package$DataField$F1" gives the package's fields. A first part that matches no
        /// process id falls back to the first workflow process.
        /// </summary>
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
                // This fallback indexes WorkflowProcesses, so the package must hold at least one
                // process whenever the first part is not "Package".
                return CurrentPackage.WorkflowProcesses[0].DataFields;
            }
        }
    }
}
