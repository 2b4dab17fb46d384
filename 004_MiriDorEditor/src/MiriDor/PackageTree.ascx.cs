/*
 * Shows the controller's selected XPDL package as a tree, and passes node selections on to the
 * editor and to a Silverlight viewer. SetDataController must run first: it stores the controller
 * and subscribes to package changes, which clear the session key "currPackage" and call Refresh.
 * Refresh re-reads the package, rebuilds each package-level branch found under the fixed value
 * path "Package/<Category>", selects the general-info node, and gives the viewer the base64
 * package and the first process id. Node values encode the element as "Package$Category$Id" for
 * package-level items and "ProcId$Category$Id" for process-level ones.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebDesignerBL;
using Aspose.Workflow.Xpdl.Elements;
using SilverlightController;

namespace MiriDor
{
    public class PackageTree : UserControl, IDataContainer
    {
        /// <summary>
        /// Set only by Refresh in the current request; every Fill method reads it, so Refresh
        /// assigns it before they run.
        /// </summary>
        private Package Package;
        private DataController _dataController;
        protected TreeView treeView;
        protected SilverlightController.SilverlightController slController;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void Refresh()
        {
            Package = this._dataController.GetSelectedPackage();
            if (Package != null)
            {
                this.FillExternalPackages();
                FillNamespaces();

                FillProcesses();
                FillParticipants();
                FillTypeDeclarations();
                FillDataFields();
                FillApplications();

                InitStartNode();
                // With zero processes the viewer's content and process id are left as they were.
                if (Package != null && Package.WorkflowProcesses.Count > 0)
                {
                    // The viewer gets the whole package as base64 text, and ProcessId picks which
                    // of its processes to show.
                    string pkg64 = _dataController.GetPackageContentAsBase64(this.Package);
                    slController.Content = pkg64;
                    slController.ProcessId = Package.WorkflowProcesses[0].Id;
                }
            }
        }

        public void FillApplications()
        {
            // For example, application "A1" gets the value "Package$Application$A1", which
            // ToolbarManager splits on '$' into three parts and treats as one collection element.
            TreeNode node = treeView.FindNode("Package/" + "Application");
            // Clearing first keeps repeated Refresh calls from stacking duplicate children;
            // FindNode returns null if no node has this value path.
            node.ChildNodes.Clear();
            foreach (WfmcApplication app in this.Package.Applications)
            {
                node.ChildNodes.Add(new TreeNode(app.Id, String.Format("Package${0}${1}", "Application", app.Id)));
            }
        }

        public void FillDataFields()
        {
            TreeNode node = treeView.FindNode("Package/" + "DataField");
            node.ChildNodes.Clear();
            foreach (DataField df in this.Package.DataFields)
            {
                node.ChildNodes.Add(new TreeNode(df.Id, String.Format("Package${0}${1}", "DataField", df.Id)));
            }
        }

        private void FillTypeDeclarations()
        {
            TreeNode node = treeView.FindNode("Package/" + "DefinedType");
            node.ChildNodes.Clear();
            foreach (TypeDeclaration td in this.Package.TypeDeclarations)
            {
                node.ChildNodes.Add(new TreeNode(td.Id, String.Format("Package${0}${1}", "DefinedType", td.Id)));
            }
        }

        private void FillParticipants()
        {
            TreeNode node = treeView.FindNode("Package/" + "Participant");
            node.ChildNodes.Clear();
            foreach (Participant part in this.Package.Participants)
            {
                node.ChildNodes.Add(new TreeNode(part.Id, String.Format("Package${0}${1}", "Participant", part.Id)));
            }
        }

        private void InitStartNode()
        {
            // Selecting the general-info node and passing its value to SetEditor makes it the
            // starting editor after every refresh.
            this.treeView.FindNode("Package/" + "PackageGeneralInfo").Select();
            this.treeView.FindNode("Package/" + "PackageGeneralInfo").Selected = true;
            this.treeView.FindNode("Package/" + "PackageGeneralInfo").Expand();
            this._dataController.SetEditor(treeView.SelectedNode.Value);
        }

        private void FillProcesses()
        {
            TreeNode node = treeView.FindNode("Package/" + "WorkflowProcesses");
            node.ChildNodes.Clear();
            foreach (Process p in this.Package.WorkflowProcesses)
            {
                // The value is the bare process id, so the value path is
                // "Package/WorkflowProcesses/<id>", which treeView_SelectedNodeChanged detects by
                // its three segments.
                TreeNode procNode = new TreeNode(p.Id, p.Id);
                node.ChildNodes.Add(procNode);
                // These header values carry no process id, so the editor picked from them is
                // chosen by name alone.
                procNode.ChildNodes.Add(new TreeNode("General Info", "ProcessGeneralInfo"));
                procNode.ChildNodes.Add(new TreeNode("Process Header", "ProcessHeader"));
                procNode.ChildNodes.Add(new TreeNode("Redefinable Header", "ProcessRedefinableHeader"));

                // The process node is newly created, so these branches need no clearing.
                FillProcParticipants(p, procNode);
                FillProcApps(p, procNode);
                FillProcDataFields(p, procNode);

                procNode.Expand();
            }
        }

      private static void FillProcDataFields(Process proc, TreeNode procNode)
        {
           
            // The branch value "P1$DataField" has two '$' parts (a collection), and each field
            // such as "P1$DataField$F1" has three (an element).
            TreeNode node = new TreeNode("DataFields", String.Format("{0}${1}", proc.Id, "DataField"));
            procNode.ChildNodes.Add(node);
            foreach (DataField df in proc.DataFields)
            {
                node.ChildNodes.Add(new TreeNode(df.Id, String.Format("{0}${1}${2}", proc.Id, "DataField", df.Id)));
            }
        }

        private static void FillProcApps(Process proc, TreeNode procNode)
        {
            TreeNode node = new TreeNode("Applications", String.Format("{0}${1}", proc.Id, "Application"));
            procNode.ChildNodes.Add(node);
            foreach (WfmcApplication app in proc.Applications)
            {
                node.ChildNodes.Add(new TreeNode(app.Id, String.Format("{0}${1}${2}", proc.Id, "Application", app.Id)));
            }
        }

        private static void FillProcParticipants(Process proc, TreeNode procNode)
        {
            TreeNode node = new TreeNode("Participants", String.Format("{0}${1}", proc.Id, "Participant"));
            procNode.ChildNodes.Add(node);
           foreach (Participant part in proc.Participants)
            {
                node.ChildNodes.Add(new TreeNode(part.Id, String.Format("{0}${1}${2}", proc.Id, "Participant", part.Id)));
            }
        }

        private void FillNamespaces()
        {
            TreeNode node = treeView.FindNode("Package/" + "Namespace");
            node.ChildNodes.Clear();
            foreach (Namespace ns in this.Package.Namespaces)
            {
                // Namespaces are keyed by Name, not Id, in both text and value.
                node.ChildNodes.Add(new TreeNode(ns.Name, String.Format("Package${0}${1}", "Namespace", ns.Name)));
            }
        }

        private void FillExternalPackages()
        {
            TreeNode node = this.treeView.FindNode("Package/" + "ExternalPackage");
            node.ChildNodes.Clear();
            foreach (ExternalPackage ep in this.Package.ExternalPackages)
            {
                // External packages are keyed by their Reference.
                node.ChildNodes.Add(new TreeNode(ep.Reference, String.Format("Package${0}${1}", "ExternalPackage", ep.Reference)));
            }
        }

        public void SetDataController(DataController dc)
        {
            this._dataController = dc;
            // The controller must be set before Refresh or a selection change, since both call it.
            this._dataController.RegisterEvent(DataController.Events.PackageChanged, this._dataController_OnCurrentPackageChanged);
        }

        private void _dataController_OnCurrentPackageChanged(object sender, EventArgs e)
        {
            Session["currPackage"] = null;
            Refresh();
        }

        protected void treeView_SelectedNodeChanged(object sender, EventArgs e)
        {
            // Every selection changes the editor, whatever the node's depth.
            this._dataController.SetEditor(treeView.SelectedNode.Value);
            // The substring test matches anything under the processes branch. The depth test keeps
            // only process nodes: "Package/WorkflowProcesses/P1" splits into 3, while
            // "Package/WorkflowProcesses/P1/ProcessHeader" splits into 4 and leaves the viewer
            // unchanged.
            if (treeView.SelectedNode.ValuePath.IndexOf("WorkflowProcesses") > -1)
            {
                if (treeView.SelectedNode.ValuePath.Split('/').Length == 3)
                {
                    // The package is read from the controller instead of the Package field, which
                    // is set only when Refresh runs in the same request.
                    string pkg64 = _dataController.GetPackageContentAsBase64(_dataController.GetSelectedPackage());
                    slController.Content = pkg64;
                    slController.ProcessId = treeView.SelectedNode.Value;
                }
            }
        }

        public string SelectedValue
        {
            // Returns the selected node's encoded value, or an empty string when no node is
            // selected.
            get { return this.treeView.SelectedValue; }
        }
    }
}
