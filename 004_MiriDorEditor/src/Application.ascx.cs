/*
 * Edits one workflow application in the current XPDL package. It loads the stored application into
 * form fields, writes them back on save, adds a new one when the lookup finds none, and removes
 * it. The application is found by splitting collectionName_ on '$': the first segment picks the
 * package or a process by id, and the third is the application id. Formal parameters being edited
 * are kept in session state between postbacks, and the list box, the parameter editor and the add,
 * update and remove buttons all read and rewrite that session copy, which Save or Add then copies
 * into the application. LoadData empties that session list before showing stored parameters, so
 * one application's parameters are not carried into the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;
using Aspose.Workflow.Xpdl.Impl;

namespace MiriDor.Editor
{
    public class Application : BaseCollectionControl
    {
        /// <summary>
        /// Session key for the FormalParameter array being edited. The key is fixed, so every
        /// instance of this control in the same session shares it.
        /// </summary>
        protected const string SESS_PARAMS = "fParameters";

        #region Controls and properties

        protected TextBox txtId;
        protected TextBox txtName;
        protected TextBox txtDesc;
        protected RadioButtonList rblChoice;
        protected Panel pnlFormalParameter;
        protected ListBox lstParams;
        protected FormalParameterControl fParameter;
        protected Button btnFpAdd;
        protected Button btnFpUpdate;
        protected Button btnFpRemove;
        protected Panel phlXref;
        protected TextBox txtXref;
        protected TextBox txtLocation;
        protected TextBox txtNamespace;

        /// <summary>
        /// Rebuilds the parameter list box from the session copy on every load, so items added or
        /// removed in earlier postbacks stay visible; the posted selection is applied after this,
        /// so a click on any entry, the first included, raises SelectedIndexChanged.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //load parameters
            List<FormalParameter> collection = CurrentParameters;
            lstParams.Items.Clear();
            foreach (var parameter in collection.ToArray())
            {
                var item = CreateItemParameter(parameter);
                lstParams.Items.Add(item);
            }
        }

        /// <summary>
        /// Builds the list item value of the first parameter in the same format as
        /// CreateItemParameter, so assigning it to lstParams.SelectedValue matches an existing
        /// item. For example, application "app1" with first parameter "p1" gives
        /// "Application$app1$p1", and "p1" alone when no application is found. The caller checks
        /// that the list is not empty, because parameters[0] would throw on an empty list.
        /// </summary>
        private string GetFirstParameterIdInList(List<FormalParameter> parameters)
        {
            var app = GetCollectionElement(CurrentPackage, collectionName_) as WfmcApplication;
            if (app == null)
            {
                return parameters[0].Id;
            }
            return String.Format("Application${0}${1}", app.Id, parameters[0].Id);
        } 

        /// <summary>
        /// Resets the session parameter list first, so parameters of a previously edited
        /// application are neither shown nor saved with this one. For a new entry the lookup
        /// returns null and the fields are left untouched.
        /// </summary>
        public override void LoadData()
        {
            //clear parameters
            List<FormalParameter> collection = CurrentParameters;
            lstParams.Items.Clear();
            collection.Clear();
            // The getter returns a copy, so the cleared list must be written back to empty the
            // session entry.
            CurrentParameters = collection;

            var app = GetCollectionElement(CurrentPackage, collectionName_) as WfmcApplication;
            if (app != null)
            {
                txtName.Text = app.Name;
                txtId.Text = app.Id;
                txtDesc.Text = app.Description;

                // Save parses the radio value with Enum.Parse, so the options carry enum member
                // names, and the stored choice's name selects the matching option.
                rblChoice.SelectedValue = Enum.GetName(typeof(ChoiceTypeEnum), app.ChoiceType);
                // Only these two choices switch a panel; any other value leaves panel visibility
                // as it was.
                switch (app.ChoiceType)
                {
                    case ChoiceTypeEnum.FormalParameterList:
                        DisplayFormalParameters();
                        break;
                    case ChoiceTypeEnum.ExternalReference:
                        DisplayXref();
                        break;
                }
            } 
        }

        /// <summary>
        /// A single segment or a first segment of "Package" means package level; anything else
        /// reads the applications of the process whose id is the first segment.
        /// </summary>
        protected WfmcApplications.ApplicationEnumerator GetEnumerator(string[] p)
        {
            if (p.Length == 1 || p[0] == "Package")
            {
                return CurrentPackage.Applications.GetEnumerator();
            }
            else
            {
                return GetProcess(p[0]).Applications.GetEnumerator();
            }
        }

        /// <summary>
        /// Picks the same package or process collection as GetEnumerator, from collectionName_, so
        /// Add and Remove act on the collection the lookup searched.
        /// </summary>
        protected WfmcApplications GetApplications()
        {
            string[] p = collectionName_.Split(new[] {'$'});
            if (p.Length == 1 || p[0] == "Package")
            {
                return CurrentPackage.Applications;
            }
            else
            {
                return GetProcess(p[0]).Applications;
            }
        }

        /// <summary>
        /// Linear search of the package's processes by id; returns null when none matches.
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


        /// <summary>
        /// Ignores both arguments: it splits collectionName_ and searches through GetEnumerator,
        /// which reads CurrentPackage. One or two segments give null. With three or more, the third
        /// segment is the application id and the second is not read; for example,
        /// "Package$Applications$app1" searches the package-level applications for "app1" and
        /// returns the first match.
        /// </summary>
        public override object GetCollectionElement(Package package, string name)
        {
            WfmcApplication app = null;
            string[] p = collectionName_.Split(new[] {'$'});
            if (p.Length == 2)
            {
                return null;
            }
            if (p.Length > 1)
            {
                string id = p[2];
                var iter = GetEnumerator(p);
                while (iter.MoveNext())
                {
                    if (iter.Current.Id == id)
                    {
                        app = iter.Current;
                        break;
                    }
                }
            }
            return app;
        }

        /// <summary>
        /// Updates the found application in place, or calls Add when the lookup finds none. The Id
        /// is not reassigned here; only Add takes txtId. Clearing lastParamID lets the next list
        /// selection reload the editor, even for the same entry.
        /// </summary>
        public override void Save()
        {
            Package package = CurrentPackage;
            var wfmcApplication = GetCollectionElement(package, collectionName_) as WfmcApplication;
            if (wfmcApplication == null)
            {
                Add();
                Session["lastParamID"] = null;
                return;
            }
            wfmcApplication.Name = txtName.Text;
            wfmcApplication.Description = txtDesc.Text;
            var type = (ChoiceTypeEnum)Enum.Parse(typeof(ChoiceTypeEnum), rblChoice.SelectedValue);
            wfmcApplication.ChoiceType = type;
            // Only the part matching the selected choice is written; the other part of the stored
            // application is not touched here.
            if (type == ChoiceTypeEnum.FormalParameterList)
            {
                wfmcApplication.FormalParameters = CurrentParameters.ToArray();
            }
            else
            {
                // A new ExternalReference is built from the three text boxes each time, instead of
                // editing the stored one.
                ExternalReference xRef = new ExternalReference();
                xRef.Xref = txtXref.Text;
                xRef.Location = txtLocation.Text;
                xRef.Namespace = txtNamespace.Text;
                wfmcApplication.ExternalReference = xRef;
            }
            SaveData(package);
            Session["lastParamID"] = null;
        }

        /// <summary>
        /// Looks the application up, removes it from the collection GetApplications picks from the
        /// same collectionName_, and saves the package.
        /// </summary>
        public override void Remove()
        {
            Package package = CurrentPackage;
            var app = GetCollectionElement(package, collectionName_) as WfmcApplication;
            WfmcApplications apps = GetApplications();
            apps.Remove(app);
            SaveData(package);
        }

        /// <summary>
        /// Builds a new application from the form, taking its Id from txtId, and appends it to the
        /// package or process collection chosen by collectionName_. Save also calls this when no
        /// existing application matches.
        /// </summary>
        public override void Add()
        {
            Package package = CurrentPackage;

            WfmcApplication app = new WfmcApplication();
            app.Name = txtName.Text;
            app.Id = txtId.Text;
            app.Description = txtDesc.Text;
            var type = (ChoiceTypeEnum) Enum.Parse(typeof (ChoiceTypeEnum), rblChoice.SelectedValue);
            app.ChoiceType = type;
            if (type == ChoiceTypeEnum.FormalParameterList)
            {
                app.FormalParameters = CurrentParameters.ToArray();
            }
            else
            {
                ExternalReference xRef = new ExternalReference();
                xRef.Xref = txtXref.Text;
                xRef.Location = txtLocation.Text;
                xRef.Namespace = txtNamespace.Text;
                app.ExternalReference = xRef;
            }
            WfmcApplications apps = GetApplications();
            apps.Add(app);
            SaveData(package);
        }

        #endregion

        /// <summary>
        /// On a choice change, reloads the stored application into the panel now shown. For a
        /// parameter list, this refills the session list and the editor from stored data.
        /// </summary>
        protected void rblChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            var type = (ChoiceTypeEnum) Enum.Parse(typeof (ChoiceTypeEnum), rblChoice.SelectedValue);
            if (type == ChoiceTypeEnum.FormalParameterList)
            {
                DisplayFormalParameters();
            }
            else
            {
                DisplayXref();
            }
        }

        /// <summary>
        /// Shows the external reference panel and fills its boxes from the stored application. For
        /// a new application, or one with no reference, the boxes keep their current text.
        /// </summary>
        private void DisplayXref()
        {
            pnlFormalParameter.Visible = false;
            phlXref.Visible = true;
            var app = GetCollectionElement(CurrentPackage, collectionName_) as WfmcApplication;
            if (app != null)
            {
                if (app.ExternalReference != null) //may not be set if null from design
                {
                    ExternalReference xRef = app.ExternalReference;
                    txtXref.Text = xRef.Xref;
                    txtLocation.Text = xRef.Location;
                    txtNamespace.Text = xRef.Namespace;
                }
            }
        }

        /// <summary>
        /// Shows the parameter panel. For a stored application that has parameters, it replaces
        /// both the list box and the session list with them, then selects the first one and loads
        /// it into the editor; otherwise both are left as they are.
        /// </summary>
        private void DisplayFormalParameters()
        {
            pnlFormalParameter.Visible = true;
            phlXref.Visible = false;
            var app = GetCollectionElement(CurrentPackage, collectionName_) as WfmcApplication;
            // An application read from a package may have no formal parameters at all.
            if (app == null || app.FormalParameters == null)
            {
                return;
            }

            List<FormalParameter> parameters = new List<FormalParameter>();
            parameters.AddRange(app.FormalParameters);

            lstParams.Items.Clear();
            foreach (var parameter in app.FormalParameters)
            {
                var item = CreateItemParameter(parameter);
                lstParams.Items.Add(item);
            }
            CurrentParameters = parameters;
            if (CurrentParameters.Count > 0)
            {
                // The value is built in the list item format, so it matches the first item just
                // added.
                lstParams.SelectedValue = GetFirstParameterIdInList(CurrentParameters);
                LoadParamData(lstParams.SelectedValue);
            }
        }

        /// <summary>
        /// The item text is the bare parameter id, which btnFpRemove_Click uses to find the item.
        /// The value adds "Application$" and the application id when the application is stored,
        /// e.g. "Application$app1$p1", and is the bare id for a new application.
        /// </summary>
        private ListItem CreateItemParameter(FormalParameter parameter)
        {
            var app = GetCollectionElement(CurrentPackage, collectionName_) as WfmcApplication;
            var itemValue = app != null ? String.Format("Application${0}${1}", app.Id, parameter.Id) : parameter.Id;
            return new ListItem(parameter.Id, itemValue);
        }

        /// <summary>
        /// Each get returns a new list filled from the session array, or an empty list when nothing
        /// is stored. Changes to that list reach the session only when the list is assigned back
        /// through the setter.
        /// </summary>
        protected List<FormalParameter> CurrentParameters
        {
            get
            {
                var list = new List<FormalParameter>();
                if (Session[SESS_PARAMS] != null)
                {
                    var coll = (FormalParameter[]) Session[SESS_PARAMS];
                    list.AddRange(coll);
                }
                return list;
            }
            set { Session[SESS_PARAMS] = value.ToArray(); }
        }

        /// <summary>
        /// Appends the editor's value without checking its id. A repeated id gives two entries, and
        /// later lookups by id find the first.
        /// </summary>
        protected void btnFpAdd_Click(object sender, EventArgs e)
        {
            var coll = CurrentParameters;
            var parameter = fParameter.GetEditedValue();
            coll.Add(parameter);
            CurrentParameters = coll;
            lstParams.Items.Add(CreateItemParameter(parameter));
        }

        /// <summary>
        /// Removes the first session parameter whose id equals the editor's id, and the list item
        /// whose text is that id. When no parameter matches, Find returns null and the session list
        /// stays the same.
        /// </summary>
        protected void btnFpRemove_Click(object sender, EventArgs e)
        {
            var coll = CurrentParameters;
            var parameter = fParameter.GetEditedValue();
            var remParameter = coll.Find(fp => fp.Id == parameter.Id);
            //remove formal parameter with such name
            coll.Remove(remParameter);
            CurrentParameters = coll;

            var item = lstParams.Items.FindByText(parameter.Id);
            lstParams.Items.Remove(item);
        }

        /// <summary>
        /// Replaces the first session parameter that has the editor's id; with no match nothing
        /// changes. The list box needs no change, because its text and value depend only on the id.
        /// </summary>
        protected void btnFpUpdate_Click(object sender, EventArgs e)
        {
            var coll = CurrentParameters;
            var parameter = fParameter.GetEditedValue();
            for (int i = 0; i != coll.Count; ++i)
            {
                if (coll[i].Id == parameter.Id)
                {
                    coll[i] = parameter;
                    break;
                }
            }
            CurrentParameters = coll;
        }

        /// <summary>
        /// Skips reloading when the selected value equals the one last loaded, so edits typed into
        /// the editor are not overwritten by a repeat selection.
        /// </summary>
        protected void lstParams_SelectedIndexChanged(object sender, EventArgs e)
        {
            string id = lstParams.SelectedValue;
            if (Session["lastParamID"] != null && ((string) Session["lastParamID"] == id))
                return;
            LoadParamData(id);
        }

        private void LoadParamData(string paramId)
        {
            // The parameter comes from the session list, which holds the parameters being edited;
            // a value with "$" ends with the parameter id.
            string id = paramId.Substring(paramId.LastIndexOf('$') + 1);
            var collection = CurrentParameters;
            // Find returns null when no parameter has this id, and that null is passed on to the
            // editor.
            var parameter = collection.Find(p => p.Id == id);
            fParameter.SetEditedValue(parameter);
            // The form now shows this parameter; selecting it again keeps what is typed.
            Session["lastParamID"] = paramId;
        }
    }
}
