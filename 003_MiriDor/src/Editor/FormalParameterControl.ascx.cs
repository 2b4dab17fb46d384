/*
 * Edits the formal parameters of a WfmcApplication. collectionName_ carries the application id in
 * its second '$' part and the parameter id in its third. GetApplication looks at the package's
 * applications first and then at each process's applications. Because FormalParameters is an
 * array, Add and Remove copy it into a list, change the list and assign a new array back.
 * Parameters of XPDL 2.1 also carry ReadOnly, Required and IsArray, which chl shows and sets.
 * GetEditedValue and SetEditedValue move a parameter between the form and a caller without
 * touching the package.
 */
using System;
using System.Collections.Generic;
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
    public partial class FormalParameterControl : BaseCollectionControl
    {
        public override void LoadData()
        {
            // A null result, for a name not of three parts or an unknown id, leaves the form
            // unchanged.
            FormalParameter parameter = (FormalParameter)GetCollectionElement(CurrentPackage, collectionName_);
            if (parameter != null)
            {
                txtId.Text = parameter.Id;
                txtIndex.Text = parameter.Index.ToString();
                // The mode is shown by its enum name, so the items of rblMode must have values
                // equal to ParameterModeEnum names.
                rblMode.SelectedValue = Enum.GetName(typeof(ParameterModeEnum), parameter.Mode);
                mnEditor.SetDataType(parameter.DataType);
                mnEditor.LoadData();
                GetAdditionalFields(parameter);
            }
        }

        /// <summary>
        /// Builds a new parameter through the factory, and the factory decides which class it is.
        /// When txtIndex is empty, Index keeps the factory's default. Convert.ToInt32 throws
        /// FormatException on non-numeric text. rblMode must have a selection here, because
        /// Enum.Parse rejects an empty string.
        /// </summary>
        public Aspose.Workflow.Xpdl.Elements.FormalParameter GetEditedValue()
        {
            Aspose.Workflow.Xpdl.Elements.FormalParameter parameter = DataController.Instance.XpdlFactory.CreateFormalParameter();
            if (!String.IsNullOrEmpty(txtIndex.Text))
                parameter.Index = Convert.ToInt32(txtIndex.Text);
            parameter.Id = txtId.Text;

            parameter.Mode = (ParameterModeEnum)Enum.Parse(typeof(ParameterModeEnum), rblMode.SelectedValue);
            parameter.DataType = mnEditor.DataType;
            SetAdditionalFields(parameter);

            return parameter;
        }

        /// <summary>
        /// The reverse of GetEditedValue. It fills the form from the given parameter without
        /// searching the package, in the same order LoadData uses.
        /// </summary>
        public void SetEditedValue(Aspose.Workflow.Xpdl.Elements.FormalParameter parameter)
        {
            txtId.Text = parameter.Id;
            txtIndex.Text = parameter.Index.ToString();
            rblMode.SelectedValue = Enum.GetName(typeof(ParameterModeEnum), parameter.Mode);
            mnEditor.SetDataType(parameter.DataType);
            mnEditor.LoadData();
            GetAdditionalFields(parameter);
        }

        /// <summary>
        /// Runs only for a 2.1 parameter, which it also shows chl for. For other versions chl's
        /// visibility is left as it was. FindByValue needs items whose values are "Readonly",
        /// "Required" and "IsArray".
        /// </summary>
        private void GetAdditionalFields(Aspose.Workflow.Xpdl.Elements.FormalParameter parameter)
        {
            Aspose.Workflow.Xpdl21.FormalParameter parameter21 = parameter as Aspose.Workflow.Xpdl21.FormalParameter;
            if (parameter21 != null)
            {
                chl.Visible = true;
                chl.Items.FindByValue("Readonly").Selected = parameter21.ReadOnly;
                chl.Items.FindByValue("Required").Selected = parameter21.Required;
                chl.Items.FindByValue("IsArray").Selected = parameter21.IsArray;
            }
        }

        /// <summary>
        /// Reads collectionName_ for the id but passes name to GetApplication. For a three-part
        /// name the application must exist, since its FormalParameters is read without a null
        /// check. The first parameter whose Id equals parts[2] is returned, otherwise null.
        /// </summary>
        public override object GetCollectionElement(Aspose.Workflow.Xpdl.Elements.Package package, string name)
        {
            string[] parts = collectionName_.Split('$');
            WfmcApplication application = GetApplication(package, name);
            FormalParameter parameter = null;
            if (parts.Length == 3)
            {
                string id = parts[2];
                foreach (FormalParameter prm in application.FormalParameters)
                {
                    if (prm.Id == id)
                    {
                        parameter = prm;
                        break;
                    }
                }
            }

            return parameter;
        }

        /// <summary>
        /// Example: "Pkg$App1$P1" searches for application "App1". Package-level applications come
        /// first, then each process in order, and the first match wins. Names not of three parts
        /// return null.
        /// </summary>
        private static WfmcApplication GetApplication(Aspose.Workflow.Xpdl.Elements.Package package, string name)
        {
            WfmcApplications appCollection = package.Applications;
            WfmcApplications.ApplicationEnumerator appEnum = appCollection.GetEnumerator();
            string[] parts = name.Split('$');
            WfmcApplication application = null;
            if (parts.Length == 3)
            {
                string appId = parts[1];
                while (appEnum.MoveNext())
                {
                    if (appEnum.Current.Id == appId)
                    {
                        application = appEnum.Current;
                        break;
                    }
                }
                // Process applications are searched only when the package-level search found
                // nothing and the package has processes.
                if (application == null && package.WorkflowProcesses != null && package.WorkflowProcesses.Count > 0)
                {
                    // Each process is searched, as the value names no process.
                    foreach (Process process in package.WorkflowProcesses)
                    {
                        appEnum = process.Applications.GetEnumerator();
                        while (appEnum.MoveNext())
                        {
                            if (appEnum.Current.Id == appId)
                            {
                                application = appEnum.Current;
                                break;
                            }
                        }
                        // The inner break only leaves the enumerator loop, so this check is what
                        // ends the search over processes once a match is found.
                        if (application != null) break;
                    }
                }
            }
            return application;
        }

        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            FormalParameter parameter = (FormalParameter)GetCollectionElement(package, collectionName_);
            // Updates in place when the parameter exists. The same text rules apply as in
            // GetEditedValue, including that rblMode must have a selection.
            if (parameter == null)//add new parameter
            {
                Add();
            }
            else
            {
                if (!String.IsNullOrEmpty(txtIndex.Text))
                    parameter.Index = Convert.ToInt32(txtIndex.Text);
                parameter.Id = txtId.Text;

                parameter.Mode = (ParameterModeEnum)Enum.Parse(typeof(ParameterModeEnum), rblMode.SelectedValue);
                parameter.DataType = mnEditor.DataType;
                SetAdditionalFields(parameter);
                SaveData(package);
            }
        }

        public override void Remove()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            FormalParameter parameter = (FormalParameter)GetCollectionElement(package, collectionName_);
            // The parameter and its application are looked up separately, but both come from
            // collectionName_, so the parameter is removed from the application it was found in.
            WfmcApplication application = GetApplication(package, collectionName_);
            List<FormalParameter> parameters = new List<FormalParameter>();
            parameters.AddRange(application.FormalParameters);
            // List.Remove drops only the first equal element. The new array then replaces the
            // application's old one.
            parameters.Remove(parameter);
            application.FormalParameters = parameters.ToArray();
            SaveData(package);
        }

        public override void Add()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            WfmcApplication application = GetApplication(package, collectionName_);
            FormalParameter parameter = DataController.Instance.XpdlFactory.CreateFormalParameter();

            if (!String.IsNullOrEmpty(txtIndex.Text))
                parameter.Index = Convert.ToInt32(txtIndex.Text);
            parameter.Id = txtId.Text;
            // Unlike Save and GetEditedValue, an empty mode selection is allowed here and leaves
            // the factory's default mode.
            if (!String.IsNullOrEmpty(rblMode.SelectedValue))
                parameter.Mode = (ParameterModeEnum)Enum.Parse(typeof(ParameterModeEnum), rblMode.SelectedValue);
           
            parameter.DataType = mnEditor.DataType;
            SetAdditionalFields(parameter);
            // FormalParameters is an array, so the parameter is appended to a copy and the whole
            // array is assigned back.
            List<FormalParameter> parameters = new List<FormalParameter>();
            parameters.AddRange(application.FormalParameters);
            parameters.Add(parameter);
            application.FormalParameters = parameters.ToArray();
            SaveData(package);
        }

        /// <summary>
        /// The reverse of GetAdditionalFields. Non-2.1 parameters get no extra fields, and chl's
        /// state is ignored for them.
        /// </summary>
        private void SetAdditionalFields(Aspose.Workflow.Xpdl.Elements.FormalParameter formalParameter)
        {
            Aspose.Workflow.Xpdl21.FormalParameter parameter21 = formalParameter as Aspose.Workflow.Xpdl21.FormalParameter;
            if (parameter21 != null)
            {
                parameter21.ReadOnly = chl.Items.FindByValue("Readonly").Selected;
                parameter21.Required = chl.Items.FindByValue("Required").Selected;
                parameter21.IsArray = chl.Items.FindByValue("IsArray").Selected;
            }
        }
    }
}
