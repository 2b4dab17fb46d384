/*
 * Edits one data field of the current XPDL package, held either at package level or in a process
 * chosen by the first '$' segment of collectionName_, with the field id as the third segment.
 * LoadData copies the stored field into text boxes, a check box and the nested type editor. Save
 * writes them back, or falls back to Add when the lookup finds nothing, and Remove deletes the
 * found field. GetEnumerator and GetDataFields apply the same segment rule, so lookup, add and
 * remove all work on one collection.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
    public class DataField : BaseCollectionControl 
    {
        #region Controls and UI

        protected TextBox txtID;
        protected TextBox txtName;
        protected TextBox txtInitialValue;
        protected TextBox txtLength;
        protected CheckBox chIsArray;
        protected TextBox txtDesc;
        protected Types.MainType mnEditor;

        #endregion

        public override void LoadData()
        {
            var field = GetCollectionElement(CurrentPackage, this.collectionName_) as Aspose.Workflow.Xpdl.Elements.DataField;
            if (field != null)
            {
                txtName.Text = field.Name;
                txtID.Text = field.Id;
                txtDesc.Text = field.Description;
                txtInitialValue.Text = field.InitialValue;
                txtLength.Text = field.Length;
                // The box is ticked only for IsArrayEnum.Yes; Save and Add write No when it is
                // clear.
                chIsArray.Checked = field.IsArray == IsArrayEnum.Yes;
                // The type is handed to the type editor before its LoadData runs, so the editor
                // displays this field's type.
                mnEditor.SetDataType(field.DataType);
                mnEditor.LoadData();
            }
        }

        /// <summary>
        /// A single segment or a "Package" first segment reads package-level fields; otherwise the
        /// fields of the process whose id is the first segment.
        /// </summary>
        protected Aspose.Workflow.Xpdl.Elements.DataFields.DataFieldEnumerator GetEnumerator()
        {
            string[] p = collectionName_.Split(new[] {'$'});
            if (p.Length == 1 || p[0] == "Package")
            {
                return CurrentPackage.DataFields.GetEnumerator();
            }
            else
            {
                return GetProcess(p[0]).DataFields.GetEnumerator();
            }
        }


        /// <summary>
        /// Ignores its arguments and uses collectionName_. One or two segments give null; three or
        /// more search the selected collection for the id in the third segment and return the first
        /// match.
        /// </summary>
        public override object GetCollectionElement(Package package, string name)
        {
            Aspose.Workflow.Xpdl.Elements.DataField dataField = null;
            string[] p = collectionName_.Split(new[] { '$' });
            if (p.Length == 2)
            {
                return null;
            }
            if (p.Length > 1)
            {
                var iter = GetEnumerator();
                string id = p[2];
                while (iter.MoveNext())
                {
                    if (iter.Current.Id == id)
                    {
                        dataField = iter.Current;
                        break;
                    }
                }
            }
            return dataField;
        }

        /// <summary>
        /// Updates the found field in place, Id included. When none is found, the form is added as
        /// a new field instead.
        /// </summary>
        public override void Save()
        {
            Package package = CurrentPackage;
            var field = GetCollectionElement(package, collectionName_) as Aspose.Workflow.Xpdl.Elements.DataField;
            if (field == null)
            {
                Add();
                return;
            }
            field.Name = txtName.Text;
            field.Id = txtID.Text;
            field.Description = txtDesc.Text;
            field.InitialValue = txtInitialValue.Text;
            field.Length = txtLength.Text;
            field.IsArray = chIsArray.Checked ? IsArrayEnum.Yes : IsArrayEnum.No;
            // The data type is read back from the nested type editor.
            field.DataType = mnEditor.DataType; 
            SaveData(package);
        }

        /// <summary>
        /// Removes the looked-up field from the collection GetDataFields picks, then saves the
        /// package.
        /// </summary>
        public override void Remove()
        {
            Package package = CurrentPackage;
            var field = GetCollectionElement(package, collectionName_) as Aspose.Workflow.Xpdl.Elements.DataField;
            Aspose.Workflow.Xpdl.Elements.DataFields fields = GetDataFields();
            fields.Remove(field);
            SaveData(package);
        }

        /// <summary>
        /// Builds a new field from the form and appends it to the package or process collection;
        /// Save calls this when no field matches.
        /// </summary>
        public override void Add()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.DataField dataField = new Aspose.Workflow.Xpdl.Elements.DataField();
            dataField.Name = txtName.Text;
            dataField.Id = txtID.Text;
            dataField.Description = txtDesc.Text;
            dataField.InitialValue = txtInitialValue.Text;
            dataField.Length = txtLength.Text;
            dataField.IsArray = chIsArray.Checked ? IsArrayEnum.Yes : IsArrayEnum.No;
            dataField.DataType = mnEditor.DataType;
            Aspose.Workflow.Xpdl.Elements.DataFields fields = GetDataFields();
            fields.Add(dataField);
            SaveData(package);
        }

        /// <summary>
        /// Must pick the same collection as GetEnumerator, so that Add and Remove act where the
        /// lookup searched.
        /// </summary>
        private Aspose.Workflow.Xpdl.Elements.DataFields GetDataFields()
        {
            string[] p = collectionName_.Split(new[] { '$' });
            if (p.Length == 1 || p[0] == "Package")
            {
                return CurrentPackage.DataFields;
            }
            else
            {
                return GetProcess(p[0]).DataFields;
            }
        }

        /// <summary>
        /// Returns the first process with the given id, or null.
        /// </summary>
        private Aspose.Workflow.Xpdl.Elements.Process GetProcess(string id)
        {
            foreach (Aspose.Workflow.Xpdl.Elements.Process process in CurrentPackage.WorkflowProcesses)
            {
                if (process.Id == id)
                {
                    return process;
                }
            }
            return null;
        }
    }
}
