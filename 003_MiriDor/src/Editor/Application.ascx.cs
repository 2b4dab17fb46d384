/*
 * Edits one workflow application, of the current package or of one of its processes, found through
 * the '$'-separated collectionName_, and shows either its formal parameters or its external
 * reference, as the choice radio list says. The parameters being edited live in session as an
 * array under SESS_PARAMS and are reached only through CurrentParameters, which hands out a copy,
 * so every handler reads the list, changes it and assigns it back. LoadData clears that session
 * list; for a found application it fills the form, and DisplayFormalParameters reloads the list
 * box and the session from the stored parameters. The add, update and remove buttons change only
 * the session list; Save or Add copies it into the application and calls SaveData. The session key
 * "lastParamID" records which list value the parameter form shows, so selecting that value again
 * does not reload the form.
 */
using System;
using System.Collections.Generic;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
    public class Application : BaseCollectionControl
    {
        /// <summary>
        /// Session key for the FormalParameter array being edited; it is a fixed string, so every
        /// instance of this control in one session shares it, as they also share "lastParamID".
        /// </summary>
        protected const string SESS_PARAMS = "fParameters";

        protected System.Web.UI.WebControls.TextBox txtId;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.TextBox txtDesc;
        protected System.Web.UI.WebControls.RadioButtonList rblChoice;
        protected System.Web.UI.WebControls.Panel pnlFormalParameter;
        protected System.Web.UI.WebControls.ListBox lstParams;
        protected FormalParameterControl fParameter;
        protected System.Web.UI.WebControls.Button btnFpAdd;
        protected System.Web.UI.WebControls.Button btnFpUpdate;
        protected System.Web.UI.WebControls.Button btnFpRemove;
        protected System.Web.UI.WebControls.Panel phlXref;
        protected System.Web.UI.WebControls.TextBox txtXref;
        protected System.Web.UI.WebControls.TextBox txtLocation;
        protected System.Web.UI.WebControls.TextBox txtNamespace;

        public override void SetDataController(WebDesignerBL.DataController dc)
        {
            // The nested parameter form is given the same controller as this control.
            base.SetDataController(dc);
            this.fParameter.SetDataController(dc);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Rebuilds the parameter list from session on every load so it survives postbacks;
            // the posted selection is applied after this, so a click on any entry, the first
            // included, raises SelectedIndexChanged.
            List<FormalParameter> list = this.CurrentParameters;

            this.lstParams.Items.Clear();
            foreach (FormalParameter parameter in list.ToArray())
            {
                System.Web.UI.WebControls.ListItem item = CreateItemParameter(parameter);
                this.lstParams.Items.Add(item);
            }
        }

        /// <summary>
        /// Expects a non-empty list, since parameters[0] is read without a check;
        /// DisplayFormalParameters calls it only when Count &gt; 0.
        /// </summary>
        private string GetFirstParameterIdInList(List<FormalParameter> parameters)
        {
            WfmcApplication app = (WfmcApplication)this.GetCollectionElement(this.CurrentPackage, this.collectionName_);
            // List values carry the application id when one exists, e.g. app "A1", param "p1"
            // gives "Application$A1$p1"; LoadParamData takes the parameter id after the last '$'.
            return app != null
                       ? string.Format("Application${0}${1}", app.Id, parameters[0].Id)
                       : parameters[0].Id;
        }

        /// <summary>
        /// Each load starts from an empty session list; parameters come back only through
        /// DisplayFormalParameters, when the application is found and its choice is
        /// FormalParameters. When no application matches, the text boxes and panels keep whatever
        /// they held.
        /// </summary>
        public override void LoadData()
        {
            List<FormalParameter> parameters = this.CurrentParameters;

            this.lstParams.Items.Clear();
            parameters.Clear();
            this.CurrentParameters = parameters;
            // Forgets the parameter selected on an earlier visit, so selecting it loads it again.
            this.Session["lastParamID"] = null;
            WfmcApplication application =
                (WfmcApplication)this.GetCollectionElement(this.CurrentPackage, this.collectionName_);

            if (application != null)
            {
                this.txtName.Text = application.Name;
                this.txtId.Text = application.Id;
                this.txtDesc.Text = application.Description;

                // The radio values are the enum member names, so Enum.GetName here and Enum.Parse
                // in Save, Add and the change handler convert in both directions.
                this.rblChoice.SelectedValue =
                    Enum.GetName(typeof (ChoiceTypeEnum), application.ChoiceType);

                // A choice type other than these two leaves both panels as they are.
                switch (application.ChoiceType)
                {
                    case ChoiceTypeEnum.FormalParameters:
                        {
                            this.DisplayFormalParameters();
                            break;
                        }

                    case ChoiceTypeEnum.ExternalReference:
                        {
                            this.DisplayXref();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// p is collectionName_ split on '$'; for "Package$x$A1" the package's applications are
        /// enumerated, and for "P1$x$A1" those of process P1, through GetApplications.
        /// </summary>
        protected WfmcApplications.ApplicationEnumerator GetEnumerator(string[] p)
        {
            // One part, or a "Package" prefix, means package-level applications; otherwise the
            // process whose id starts the name is used.
            return p.Length == 1 || p[0] == "Package"
                       ? this.CurrentPackage.Applications.GetEnumerator()
                       : this.GetApplications().GetEnumerator();
        }

        /// <summary>
        /// Reads collectionName_ itself. With one part or a first part of "Package", the package's
        /// applications are used; otherwise those of the first process whose id equals the first
        /// part. If no process matches, the first workflow process is used.
        /// </summary>
        protected Aspose.Workflow.Xpdl.Elements.WfmcApplications GetApplications()
        {
            string[] elements = collectionName_.Split('$');
            if (elements.Length == 1 || elements[0] == "Package")
                return this.CurrentPackage.Applications;
            foreach (Process process in this.CurrentPackage.WorkflowProcesses)
                if (process.Id == elements[0])
                    return process.Applications;
            return this.CurrentPackage.WorkflowProcesses[0].Applications;
        }

        /// <summary>
        /// Both arguments are ignored and the lookup uses collectionName_. Two parts give null, and
        /// so does one part, because only names with three or more parts are searched. The third
        /// part is the application id; it is matched exactly against Id and the first match is
        /// returned, or null if none matches.
        /// </summary>
        public override object GetCollectionElement(Package package, string name)
        {
            WfmcApplication app = null;
            string[] elements = this.collectionName_.Split('$');

            if (elements.Length == 2) return null;

            if (elements.Length > 1)
            {
                string appId = elements[2];
                Aspose.Workflow.Xpdl.Elements.WfmcApplications.ApplicationEnumerator enumerator =
                    this.GetEnumerator(elements);

                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Id == appId)
                    {
                        app = enumerator.Current;
                        break;
                    }
                }
            }

            return app;
        }

        /// <summary>
        /// With no matching application this becomes an Add from the form. Otherwise Name,
        /// Description and the choice are written, and the id is left as found. Only the data of
        /// the chosen kind is written: choosing parameters sets FormalParameters and leaves any
        /// ExternalReference, and the other way round.
        /// </summary>
        public override void Save()
        {
            Package package = this.CurrentPackage;
            WfmcApplication app = (WfmcApplication)this.GetCollectionElement(package, this.collectionName_);

            if (app == null) this.Add();
            else
            {
                app.Name = this.txtName.Text;
                app.Description = this.txtDesc.Text;

                ChoiceTypeEnum choiceType =
                    (ChoiceTypeEnum)
                    Enum.Parse(typeof (ChoiceTypeEnum), this.rblChoice.SelectedValue);
                app.ChoiceType = choiceType;

                if (choiceType == ChoiceTypeEnum.FormalParameters)
                {
                    // The session list, with all button edits, becomes the application's
                    // parameters; ToArray copies the list, not the parameter objects.
                    app.FormalParameters = this.CurrentParameters.ToArray();
                }
                else
                {
                    // Each save replaces any previous reference with a new ExternalReference
                    // object.
                    ExternalReference eRef = new ExternalReference();

                    eRef.Xref = this.txtXref.Text;
                    eRef.Location = this.txtLocation.Text;
                    eRef.Namespace = this.txtNamespace.Text;

                    app.ExternalReference = eRef;
                }

                this.SaveData(package);
            }
            // Cleared on both paths, so the next selection in the list reloads the form.
            this.Session["lastParamID"] = null;
        }

        /// <summary>
        /// Looks the application up, removes it from the collection that GetApplications picks for
        /// the same collectionName_, then saves the package.
        /// </summary>
        public override void Remove()
        {
            Package package = this.CurrentPackage;
            WfmcApplication app = (WfmcApplication)this.GetCollectionElement(package, this.collectionName_);
            WfmcApplications apps = this.GetApplications();

            apps.Remove(app);
            this.SaveData(package);
        }

        /// <summary>
        /// Builds a new application from the form and appends it to the collection that
        /// GetApplications picks; the id is not compared with ids already in that collection.
        /// </summary>
        public override void Add()
        {
            Package package = this.CurrentPackage;
            // A 2.1 package keeps 2.1 applications, which its writer stores with their parameters.
            WfmcApplication app = package is Aspose.Workflow.Xpdl21.Package ? new Aspose.Workflow.Xpdl21.Application() : new WfmcApplication();

            app.Name = this.txtName.Text;
            app.Id = this.txtId.Text;
            app.Description = this.txtDesc.Text;

            ChoiceTypeEnum choiceType =
                (ChoiceTypeEnum)
                Enum.Parse(typeof (ChoiceTypeEnum), this.rblChoice.SelectedValue);
            app.ChoiceType = choiceType;
            if (choiceType == ChoiceTypeEnum.FormalParameters)
            {
                app.FormalParameters = this.CurrentParameters.ToArray();
            }
            else
            {
                ExternalReference eRef = new ExternalReference();

                eRef.Xref = this.txtXref.Text;
                eRef.Location = this.txtLocation.Text;
                eRef.Namespace = this.txtNamespace.Text;

                app.ExternalReference = eRef;
            }

            WfmcApplications apps = this.GetApplications();
            apps.Add(app);

            this.SaveData(package);
        }

        /// <summary>
        /// Any choice other than FormalParameters shows the external reference panel.
        /// </summary>
        protected void rblChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChoiceTypeEnum choiceType =
                (ChoiceTypeEnum)
                Enum.Parse(typeof (ChoiceTypeEnum), this.rblChoice.SelectedValue);

            if (choiceType == ChoiceTypeEnum.FormalParameters)
                this.DisplayFormalParameters();
            else
                this.DisplayXref();
        }

        /// <summary>
        /// The boxes are filled only when the application exists and has an external reference;
        /// otherwise they keep their current text.
        /// </summary>
        private void DisplayXref()
        {
            this.pnlFormalParameter.Visible = false;
            this.phlXref.Visible = true;

            WfmcApplication application =
                (WfmcApplication)this.GetCollectionElement(this.CurrentPackage, this.collectionName_);
            if (application != null && application.ExternalReference != null)
            {
                ExternalReference reference = application.ExternalReference;
                this.txtXref.Text = reference.Xref;
                this.txtLocation.Text = reference.Location;
                this.txtNamespace.Text = reference.Namespace;
            }
        }

        /// <summary>
        /// Replaces the session list and the list box with the application's stored parameters, so
        /// parameter edits not yet saved are dropped whenever this runs, for example on switching
        /// the choice back. When parameters exist, the first is selected and shown in the form,
        /// which also sets lastParamID.
        /// </summary>
        private void DisplayFormalParameters()
        {
            this.pnlFormalParameter.Visible = true;
            this.phlXref.Visible = false;

            Aspose.Workflow.Xpdl.Elements.WfmcApplication application =
                (Aspose.Workflow.Xpdl.Elements.WfmcApplication)this.GetCollectionElement(this.CurrentPackage,
                                                                                         this.collectionName_);
            // An application read from a package may have no formal parameters at all.
            if (application == null || application.FormalParameters == null) return;

            List<FormalParameter> list = new List<FormalParameter>();

            list.AddRange(application.FormalParameters);

            this.lstParams.Items.Clear();
            foreach (FormalParameter parameter in application.FormalParameters)
            {
                System.Web.UI.WebControls.ListItem item = this.CreateItemParameter(parameter);
                this.lstParams.Items.Add(item);
            }
            this.CurrentParameters = list;

            if (CurrentParameters.Count > 0)
            {
                this.lstParams.SelectedValue = GetFirstParameterIdInList(CurrentParameters);
                
                this.LoadParamData(this.lstParams.SelectedValue);
            }
        }

        /// <summary>
        /// Item text is the parameter id. When the application exists, the value is the id prefixed
        /// as in GetFirstParameterIdInList; otherwise text and value are both the id.
        /// btnFpRemove_Click finds items by this text.
        /// </summary>
        private System.Web.UI.WebControls.ListItem CreateItemParameter(FormalParameter parameter)
        {
            Aspose.Workflow.Xpdl.Elements.WfmcApplication app =
                (Aspose.Workflow.Xpdl.Elements.WfmcApplication)this.GetCollectionElement(this.CurrentPackage,
                                                                                         this.collectionName_);
            return new System.Web.UI.WebControls.ListItem(parameter.Id,
                                                          app != null
                                                              ? string.Format("Application${0}${1}", app.Id, parameter.Id)
                                                              : parameter.Id);
        }

        /// <summary>
        /// The getter returns a new list copied from the session array, or an empty list when the
        /// key is unset; changing that list has no effect until the setter stores it back as an
        /// array.
        /// </summary>
        protected List<FormalParameter> CurrentParameters
        {
            get
            {
                List<FormalParameter> parameters = new List<FormalParameter>();

                if (this.Session[SESS_PARAMS] != null)
                {
                    FormalParameter[] members = (FormalParameter[]) this.Session[SESS_PARAMS];
                    parameters.AddRange(members);
                }

                return parameters;
            }

            set { this.Session[SESS_PARAMS] = value.ToArray(); }
        }

        /// <summary>
        /// Appends the form's parameter to the session list and the list box. Ids are not compared
        /// with existing entries: a repeated id adds a second item with the same text and value,
        /// and LoadParamData then finds the first entry.
        /// </summary>
        protected void btnFpAdd_Click(object sender, EventArgs e)
        {
            List<FormalParameter> list = this.CurrentParameters;
            FormalParameter fp = this.fParameter.GetEditedValue();
            list.Add(fp);
            this.CurrentParameters = list;
            this.lstParams.Items.Add(this.CreateItemParameter(fp));
            // The added parameter, which the form shows, is selected and counts as loaded.
            this.lstParams.SelectedIndex = this.lstParams.Items.Count - 1;
            this.Session["lastParamID"] = this.lstParams.SelectedValue;
        }

        /// <summary>
        /// Removes the session entry and the list item whose id equals the id in the form, not the
        /// selected item. If no entry has that id, Find returns null and List.Remove leaves the
        /// list unchanged.
        /// </summary>
        protected void btnFpRemove_Click(object sender, EventArgs e)
        {
            List<FormalParameter> list = this.CurrentParameters;
            FormalParameter parameter = this.fParameter.GetEditedValue();
            FormalParameter findParameter = list.Find(delegate(FormalParameter fp) { return fp.Id == parameter.Id; });
            list.Remove(findParameter);
            this.CurrentParameters = list;
            System.Web.UI.WebControls.ListItem item = this.lstParams.Items.FindByText(parameter.Id);
            this.lstParams.Items.Remove(item);
            // The first parameter left is selected and loaded, as when the application is opened.
            if (this.lstParams.Items.Count > 0)
            {
                this.lstParams.SelectedIndex = 0;
                this.LoadParamData(this.lstParams.SelectedValue);
            }
        }

        /// <summary>
        /// Replaces the first entry whose id equals the form's id; with no match the list is stored
        /// back unchanged. The list box needs no change, because item text and value depend only on
        /// the ids.
        /// </summary>
        protected void btnFpUpdate_Click(object sender, EventArgs e)
        {
            List<FormalParameter> list = this.CurrentParameters;
            FormalParameter parameter = this.fParameter.GetEditedValue();
            for (int ix = 0; ix < list.Count; ix++)
            {
                if (list[ix].Id == parameter.Id)
                {
                    list[ix] = parameter;
                    break;
                }
            }

            this.CurrentParameters = list;
        }

        /// <summary>
        /// The form is reloaded only when the selection differs from the value it last loaded, so a
        /// postback that reports the same item keeps what was typed.
        /// </summary>
        protected void lstParams_SelectedIndexChanged(object sender, EventArgs e)
        {
            string paramId = this.lstParams.SelectedValue;
            if (this.Session["lastParamID"] == null || (string) Session["lastParamID"] != paramId)
            {
                this.LoadParamData(paramId);
            }

        }

        private void LoadParamData(string paramId)
        {
            // The parameter comes from the session list, which holds the parameters being edited;
            // a list value with '$' ends with the parameter id.
            string id = paramId.Substring(paramId.LastIndexOf('$') + 1);
            List<FormalParameter> list = this.CurrentParameters;
            FormalParameter parameter =
                list.Find(delegate(FormalParameter p) { return p.Id == id; });
            this.fParameter.SetEditedValue(parameter);
            // The form now shows this parameter; selecting it again keeps what is typed.
            this.Session["lastParamID"] = paramId;
        }
    }
}
