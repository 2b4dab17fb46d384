/*
 * Shows the selected package as a tree and reports node selections to the shared DataController.
 * Refresh clears and refills the fixed folders found by value path and rebuilds one node per
 * process with its fixed child nodes and its own participant, application and data field folders.
 * It then selects the general info node and passes the package, as base64, with its first process
 * id to the Silverlight control. Node values follow "Package$Kind$id" for package items,
 * "procId$Kind$id" for process items and "procId$Kind" for process folders; editors split these on
 * '$'. A package change clears the session package and calls Refresh.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;
using MiriDor.Editor;
using SilverlightController;
using WebDesignerBL;

namespace MiriDor
{
    public class PackageTree : UserControl, IDataContainer
    {
        #region Controls

        protected TreeView treeView;

        #endregion

        protected SilverlightController.SilverlightController slController;

        private Package Package;

        protected void Page_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        public void Refresh()
        {
            // The Fill methods read this field, so they must run only after it is set here.
            Package = _dataController.GetSelectedPackage();
            if (Package != null)
            {
                FillExternalPackages();
                FillProcesses();
                FillParticipants();
                FillTypeDeclarations();
                FillDataFields();
                FillApplications();
                InitStartNode();
                // The Silverlight control gets content only when the package has at least one
                // process, and it starts on the first one.
                if ((Package != null) && (Package.WorkflowProcesses.Count > 0))
                {
                    string pkg64 = _dataController.GetPackageContentAsBase64(Package);
                    slController.Content = pkg64;
                    slController.ProcessId = Package.WorkflowProcesses[0].Id;

                }
            }
        }

        /// <summary>
        /// Fills the applications.
        /// </summary>
        public void   FillApplications()
        {
            // FindNode walks values joined by '/', so this is the node valued "Application" under
            // the root valued "Package"; clearing first keeps old items from being listed twice.
            TreeNode appFolder = treeView.FindNode("Package/Application");
            appFolder.ChildNodes.Clear();
            Aspose.Workflow.Xpdl.Elements.WfmcApplications.ApplicationEnumerator enumerator = Package.Applications.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var application = enumerator.Current;
                // The node text is the application id; the value, e.g. "Package$Application$app1",
                // is what the editor for that node receives.
                appFolder.ChildNodes.Add(new TreeNode(application.Id, string.Format("Package$Application${0}", application.Id)));
            }
        }
        /// <summary>
        /// Fills the data fields.
        /// </summary>
        public void   FillDataFields()
        {
            TreeNode dataFieldsFolder = treeView.FindNode("Package/DataField");
            dataFieldsFolder.ChildNodes.Clear();
            Aspose.Workflow.Xpdl.Elements.DataFields.DataFieldEnumerator enumerator = Package.DataFields.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var dataField = enumerator.Current;
                dataFieldsFolder.ChildNodes.Add(new TreeNode(dataField.Id, string.Format("Package$DataField${0}", dataField.Id)));
            }
        }

        /// <summary>
        /// Fills the type declarations.
        /// </summary>
        private void FillTypeDeclarations()
        {
            TreeNode typeDeclsFolder = treeView.FindNode("Package/DefinedType");
            typeDeclsFolder.ChildNodes.Clear();
            Aspose.Workflow.Xpdl.Elements.TypeDeclarations.DefinedTypeEnumerator enumerator = Package.TypeDeclarations.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var typeDecl = enumerator.Current;
                typeDeclsFolder.ChildNodes.Add(new TreeNode(typeDecl.Id, string.Format("Package$DefinedType${0}", typeDecl.Id)));
            }
        }

        /// <summary>
        /// Fills the participants.
        /// </summary>
        private void FillParticipants()
        {
            TreeNode participantsFolder = treeView.FindNode("Package/Participant");
            participantsFolder.ChildNodes.Clear();
            Aspose.Workflow.Xpdl.Elements.Participants.PerformerEnumerator enumerator = Package.Participants.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Aspose.Workflow.Xpdl.Elements.Participant participant = enumerator.Current;
                participantsFolder.ChildNodes.Add(new TreeNode(participant.Id, string.Format("Package$Participant${0}", participant.Id)));
            }
            
        }

        private void InitStartNode()
        {
            // The three calls leave the general info node selected and expanded after each refill,
            // and SetEditor gives the data controller the same node the tree shows.
            treeView.FindNode("Package/PackageGeneralInfo").Select();
            treeView.FindNode("Package/PackageGeneralInfo").Selected = true;
            treeView.FindNode("Package/PackageGeneralInfo").Expand();
            _dataController.SetEditor(treeView.SelectedNode.Value);
        }
        /// <summary>
        /// Fills the processes.
        /// </summary>
        private void FillProcesses()
        {
            TreeNode processFolder = treeView.FindNode("Package/WorkflowProcesses");
            // Only this folder is cleared; each process node and its subfolders are created new,
            // so they hold no old children.
            processFolder.ChildNodes.Clear();
          
            var enumerator = Package.WorkflowProcesses.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var proc = enumerator.Current;
                // The value is the bare process id, so the node's value path is
                // "Package/WorkflowProcesses/procId", the three-part path
                // treeView_SelectedNodeChanged checks for.
                var processNode = new TreeNode(proc.Id, proc.Id);
                processFolder.ChildNodes.Add(processNode);
                // These three child values carry no process id and are the same under every
                // process.
                processNode.ChildNodes.Add(new TreeNode("General Info", "ProcessGeneralInfo"));
                processNode.ChildNodes.Add(new TreeNode("Process Header", "ProcessHeader"));
                processNode.ChildNodes.Add(new TreeNode("Redefinable Header", "ProcessRedefinableHeader"));
                FillProcParticipants(proc, processNode);
                FillProcApps(proc, processNode);
                FillProcDataFields(proc, processNode);
                processNode.Expand();
            }

        }

        private static void FillProcDataFields(Process proc, TreeNode procNode)
        {
            var dataFieldFolder = new TreeNode("DataFields", string.Format("{0}$DataField", proc.Id));
            procNode.ChildNodes.Add(dataFieldFolder);
            Aspose.Workflow.Xpdl.Elements.DataFields.DataFieldEnumerator enumerator = proc.DataFields.GetEnumerator();
            while (enumerator.MoveNext())
            {
                DataField dataField = enumerator.Current;
                // For process proc1 and field f1 the value is "proc1$DataField$f1".
                dataFieldFolder.ChildNodes.Add(new TreeNode(dataField.Id, string.Format("{0}$DataField${1}", proc.Id, dataField.Id)));
            }
        }

        private static void FillProcApps(Process proc, TreeNode procNode)
        {
            var appFolder = new TreeNode("Applications", string.Format("{0}$Application", proc.Id));
            procNode.ChildNodes.Add(appFolder);
            Aspose.Workflow.Xpdl.Elements.WfmcApplications.ApplicationEnumerator enumerator = proc.Applications.GetEnumerator();
            while (enumerator.MoveNext())
            {
                WfmcApplication application = enumerator.Current;
                appFolder.ChildNodes.Add(new TreeNode(application.Id, string.Format("{0}$Application${1}", proc.Id, application.Id)));
            }
        }

        private static void FillProcParticipants(Process proc, TreeNode procNode)
        {
            // The folder value "proc1$Participant" has two parts, for which
            // Participant.GetCollectionElement returns null; each item value
            // "proc1$Participant$p1" has three.
            var prtFolder = new TreeNode("Participants", string.Format("{0}$Participant", proc.Id));
            procNode.ChildNodes.Add(prtFolder);
            Aspose.Workflow.Xpdl.Elements.Participants.PerformerEnumerator enumerator = proc.Participants.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Aspose.Workflow.Xpdl.Elements.Participant participant = enumerator.Current;
                prtFolder.ChildNodes.Add(new TreeNode(participant.Id, string.Format("{0}$Participant${1}", proc.Id, participant.Id)));
            }
        }

        /// <summary>
        /// Fills the external packages.
        /// </summary>
        private void FillExternalPackages()
        {
            TreeNode externalPkgFolder = treeView.FindNode("Package/ExternalPackage");
            externalPkgFolder.ChildNodes.Clear();
            var enumerator = Package.ExternalPackages.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var externalPkg = enumerator.Current;
                // External package values have three parts, as the other package items:
                // "Package$ExternalPackage$reference".
                externalPkgFolder.ChildNodes.Add(new TreeNode(externalPkg.Reference, string.Format("Package$ExternalPackage${0}", externalPkg.Reference)));
            }
        }

        private WebDesignerBL.DataController _dataController;

        public void SetDataController(DataController dc)
        {
            // The host clears all controller events before calling this each request, so this
            // handler is not added twice across requests.
            _dataController = dc;
            _dataController.RegisterEvent(DataController.Events.PackageChanged, _dataController_OnCurrentPackageChanged);
        }

        void _dataController_OnCurrentPackageChanged(object sender, EventArgs e)
        {
            // Clearing the cache makes the editors' CurrentPackage read the newly selected package
            // instead of the old one.
            Session["currPackage"] = null; 
            Refresh();
        }
        protected void treeView_SelectedNodeChanged(object sender, EventArgs e)
        {
            _dataController.SetEditor(treeView.SelectedNode.Value);
            // Only a process node, whose value path "Package/WorkflowProcesses/procId" has three
            // parts, sends that process to the Silverlight control; its children have four or more
            // parts and leave the control as it was.
            if ((treeView.SelectedNode.ValuePath.IndexOf("WorkflowProcesses") > -1) && treeView.SelectedNode.ValuePath.Split('/').Length == 3)
            {
                string pkg64 = _dataController.GetPackageContentAsBase64(_dataController.GetSelectedPackage());
                slController.Content = pkg64;
                slController.ProcessId = treeView.SelectedNode.Value;
            }

        }


        /// <summary>
        /// The host compares this with Session["editorName"] to decide whether to rebuild the
        /// editor on postback.
        /// </summary>
        public string SelectedValue
        {
            get { return treeView.SelectedValue; }
        }
    }
}
