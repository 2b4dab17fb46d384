/*
 * Edits one formal parameter of a workflow application in the current package, chosen by the
 * '$'-separated collectionName_, whose second part is the application id and third part the
 * parameter id. GetApplication finds the application, first among the package's own applications
 * and then process by process, and GetCollectionElement picks the parameter from it by id.
 * LoadData and SetEditedValue fill the id and index boxes, the mode list, the type editor and, for
 * Xpdl21 parameters, the checkbox flags; Save, Add and GetEditedValue read them back the same way.
 * Add and Remove rebuild the application's FormalParameters array, and each change to the package
 * ends with SaveData.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;
using MiriDor.Editor.Types;
using WebDesignerBL;

namespace MiriDor.Editor
{
    public partial class FormalParameterControl : BaseCollectionControl
    {
        public override void LoadData()
        {
            // Null comes back when the path is not three parts or no id matches, and the form is
            // then left as it is.
            var formalParam = (FormalParameter)GetCollectionElement(CurrentPackage, collectionName_);
            if (formalParam != null)
            {
                txtId.Text = formalParam.Id;
                txtIndex.Text = formalParam.Index.ToString();
                rblMode.SelectedValue = Enum.GetName(typeof(ParameterModeEnum), formalParam.Mode);
                // SetDataType has to come before mnEditor.LoadData so the type editor loads this
                // parameter's data type and not the previous one.
                mnEditor.SetDataType(formalParam.DataType);
                mnEditor.LoadData();
                // Runs last, so the checkbox flags are shown only when the parameter is the Xpdl21
                // subtype.
                GetAdditionalFields(formalParam);
            }
        }

        /// <summary>
        /// Builds a detached parameter from the form without touching the package; SetEditedValue
        /// does the reverse.
        /// </summary>
        public Aspose.Workflow.Xpdl.Elements.FormalParameter GetEditedValue()
        {
            Aspose.Workflow.Xpdl.Elements.FormalParameter parameter = new FormalParameter();
            // Convert.ToInt32 throws FormatException on non-numeric text, while an empty box
            // leaves Index at its default.
            if (!String.IsNullOrEmpty(txtIndex.Text))
                parameter.Index = Convert.ToInt32(txtIndex.Text);
            parameter.Id = txtId.Text;
            // Enum.Parse throws when no mode is selected, because SelectedValue is then empty.
            parameter.Mode = (ParameterModeEnum) Enum.Parse(typeof(ParameterModeEnum), rblMode.SelectedValue);
            parameter.DataType = mnEditor.DataType;
            // The flags are copied only when the object is the Xpdl21 subtype.
            SetAdditionalFields(parameter);
            return parameter;
        }

        /// <summary>
        /// Same steps as LoadData, but for a parameter the caller supplies instead of one looked up
        /// in the package.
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
        /// For base parameters the checkbox list keeps its markup visibility; the list must hold
        /// items valued Readonly, Required and IsArray, since FindByValue returns null for a
        /// missing value.
        /// </summary>
        private void GetAdditionalFields(FormalParameter parameter)
        {
            Aspose.Workflow.Xpdl21.FormalParameter param21 = parameter as Aspose.Workflow.Xpdl21.FormalParameter;
            if (param21 != null)
            {
                chl.Visible = true;
                chl.Items.FindByValue("Readonly").Selected = param21.ReadOnly;
                chl.Items.FindByValue("Required").Selected = param21.Required;
                chl.Items.FindByValue("IsArray").Selected = param21.IsArray;
            }
        }

        public override object GetCollectionElement(Aspose.Workflow.Xpdl.Elements.Package package, string name)
        {
            // Example: parts A, App1 and Amount give application App1 and parameter Amount; any
            // other part count leaves the result null.
            string[] path = collectionName_.Split('$');
            WfmcApplication application = GetApplication(package, name);
            Aspose.Workflow.Xpdl.Elements.FormalParameter resultParameter = null;
            if (path.Length == 3)
            {
                string paramId = path[2];
                // The first parameter whose id equals the third part, compared case-sensitively,
                // is taken.
                foreach (FormalParameter formalParameter in application.FormalParameters)
                {
                    if (formalParameter.Id == paramId)
                    {
                        resultParameter = formalParameter;
                        break;
                    }
                }
            }
            return resultParameter;
        }

        /// <summary>
        /// Looks up the application by id in the package first, then in each process in turn.
        /// </summary>
        private static WfmcApplication GetApplication(Aspose.Workflow.Xpdl.Elements.Package package,string name)
        {
            WfmcApplications applications = package.Applications;
            WfmcApplications.ApplicationEnumerator applicationEnumerator = applications.GetEnumerator();
            string[] path = name.Split('$');

            WfmcApplication application = null;
            // A name that is not three parts returns null without any search.
            if (path.Length == 3)
            {
                string appId = path[1];
                while (applicationEnumerator.MoveNext())
                {
                    if (applicationEnumerator.Current.Id == appId)
                    {
                        application = applicationEnumerator.Current;
                        break;
                    }
                }
                // The loop condition stops the process search once a match is found, because the
                // inner break only leaves the while; a null WorkflowProcesses skips it entirely.
                for (int i = 0; application == null && package.WorkflowProcesses != null && i < package.WorkflowProcesses.Count; i++)
                {
                    applicationEnumerator = package.WorkflowProcesses[i].Applications.GetEnumerator();
                    while (applicationEnumerator.MoveNext())
                    {
                        if (applicationEnumerator.Current.Id == appId)
                        {
                            application = applicationEnumerator.Current;
                            break;
                        }
                    }
                }
            }
            return application;
        }

        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            FormalParameter parameter = (FormalParameter) GetCollectionElement(package, collectionName_);
            // An id not found in the application makes Save create the parameter through Add,
            // which already calls SaveData.
            if (parameter == null)
            {
                Add();
                return;
            }
            // As in GetEditedValue, an empty index box leaves Index as it is.
            if (!String.IsNullOrEmpty(txtIndex.Text))
                parameter.Index = Convert.ToInt32(txtIndex.Text);
            parameter.Id = txtId.Text;
            // Unlike Add, the mode is parsed with no empty check, so a mode must be selected when
            // saving an existing parameter.
            parameter.Mode = (ParameterModeEnum)Enum.Parse(typeof(ParameterModeEnum), rblMode.SelectedValue);
            parameter.DataType = mnEditor.DataType;
            SetAdditionalFields(parameter);
            SaveData(package);
        }

        public override void Remove()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            FormalParameter parameter = (FormalParameter)GetCollectionElement(package, collectionName_);
            WfmcApplication application = GetApplication(package, collectionName_);

            // FormalParameters is an array, so it is copied into a list, the first equal element
            // removed, and a new array assigned back.
            List<FormalParameter> newCollection = new List<FormalParameter>();
            newCollection.AddRange(application.FormalParameters);
            newCollection.Remove(parameter);
            application.FormalParameters = newCollection.ToArray();
            SaveData(package);
        }

        public override void Add()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            WfmcApplication application = GetApplication(package, collectionName_);
            // The factory decides the concrete type, and with it whether SetAdditionalFields
            // stores the Xpdl21 flags.
            FormalParameter parameter = DataController.Instance.XpdlFactory.CreateFormalParameter();
            // With no mode chosen, or an empty index box, the factory default is kept.
            if (!String.IsNullOrEmpty(txtIndex.Text))
                parameter.Index = Convert.ToInt32(txtIndex.Text);
            parameter.Id = txtId.Text;
            if (!String.IsNullOrEmpty(rblMode.SelectedValue))
                parameter.Mode = (ParameterModeEnum)Enum.Parse(typeof(ParameterModeEnum), rblMode.SelectedValue);
            parameter.DataType = mnEditor.DataType;
            SetAdditionalFields(parameter);

            // The new parameter is appended after the existing ones, and ids are not checked for
            // duplicates.
            List<FormalParameter> newCollection = new List<FormalParameter>();
            newCollection.AddRange(application.FormalParameters);
            newCollection.Add(parameter);
            application.FormalParameters = newCollection.ToArray();

            SaveData(package);
        }

        /// <summary>
        /// Reverse of GetAdditionalFields; base-type parameters are left unchanged.
        /// </summary>
        private void SetAdditionalFields(FormalParameter formalParameter)
        {
            Aspose.Workflow.Xpdl21.FormalParameter param21 =
                formalParameter as Aspose.Workflow.Xpdl21.FormalParameter;
            if (param21 != null)
            {
                param21.ReadOnly = chl.Items.FindByValue("Readonly").Selected;
                param21.Required = chl.Items.FindByValue("Required").Selected;
                param21.IsArray = chl.Items.FindByValue("IsArray").Selected;
            }
        }
    }
}
