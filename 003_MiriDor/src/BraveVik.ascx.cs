/*
 * Hosts the package editor page: a package list, a package tree and one editor user control at a
 * time in placeEditor, with a shared toolbar. Each request it clears every handler on
 * DataController.Instance, hands that controller to the list and tree, and registers its own
 * ElementEdit handler. That handler loads the control whose path ToolbarManager builds from the
 * node value, records the value in Session["editorName"] and fills the editor. Later postbacks
 * rebuild the same control in Page_Load so the toolbar buttons act on it.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using MiriDor.Editor;
using MiriDor.Editor.Types;
using WebDesignerBL;

namespace MiriDor
{
    public class BraveVik : UserControl
    {
        #region Controls

        protected PackageList pkgList;
        protected PackageTree pkgTree;
        protected PlaceHolder placeEditor;
        protected Panel pnlToolbar;
        protected Button btnAdd;
        protected Button btnUpdate;
        protected Button btnReset;
        protected Button btnRemove;

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller is a shared instance, so clearing first stops handlers left by
            // earlier requests' page objects from firing on this one.
            DataController.Instance.ClearAllEvents();
            pkgList.SetDataController(DataController.Instance);
            pkgTree.SetDataController(DataController.Instance);

            DataController.Instance.RegisterEvent(DataController.Events.ElementEdit, Instance_OnEditorChanged);

            if (IsPostBack)
            {
                // A dynamically loaded control must be added again on each postback with the same
                // ID for its view state and posted values to come back and for the button handlers
                // to find ctrlEdit; it is rebuilt only while the tree still selects the node it
                // was loaded for.
                if (Session["editorName"] != null)
                {
                    string editorName = Session["editorName"].ToString();
                    if (editorName == pkgTree.SelectedValue)
                    {
                        string fullPath = ToolbarManager.CreatePath(editorName);
                        if (System.IO.File.Exists(Server.MapPath(fullPath)))
                        {
                            ctrlEdit = (BaseControl) LoadControl(fullPath);
                            ctrlEdit.ID = "editor";
                            ToolbarManager.Manage(ctrlEdit, pnlToolbar, pkgTree.SelectedValue);
                            ctrlEdit.SetDataController(DataController.Instance);
                            if (ctrlEdit is ICollectionEditor)
                            {
                                ((ICollectionEditor) ctrlEdit).SetCollectionName(pkgTree.SelectedValue);
                            }

                            placeEditor.Controls.Add(ctrlEdit);
                        }
                    }
                }
            }
        }

        void Instance_OnEditorChanged(object sender, EventArgs e)
        {
            var args = (EditorChangeArgs)e;
            placeEditor.Controls.Clear();
            string fullPath = ToolbarManager.CreatePath(args.NodeValue);
            // Stored before the file check, so a node with no editor file is still recorded;
            // Page_Load then finds no file and adds nothing.
            Session["editorName"] = args.NodeValue;
            if (System.IO.File.Exists(Server.MapPath(fullPath)))
            {
                // Every editor starts from a reset build state, and no enumeration values, so
                // leftover type-building data is not reused.
                var typesController = new BuildTypesController(Session);
                typesController.Reset();
                Session.Remove("enValues");
                ctrlEdit = (BaseControl)LoadControl(fullPath);
                ctrlEdit.ID = "editor";
                ToolbarManager.Manage(ctrlEdit, pnlToolbar, args.NodeValue);
                ctrlEdit.SetDataController(DataController.Instance);
                if (ctrlEdit is ICollectionEditor)
                {
                    ((ICollectionEditor) ctrlEdit).SetCollectionName(args.NodeValue);
                }
                // Added before LoadData, so what LoadData sets (shown panels included) is kept
                // in view state for the next postback.
                placeEditor.Controls.Add(ctrlEdit);
                ctrlEdit.LoadData();
            }
            else
            {
                ToolbarManager.HideToolbar(pnlToolbar);
            }
        }

        /// <summary>
        /// Set by Page_Load or Instance_OnEditorChanged during this request; it stays null when
        /// neither loaded an editor.
        /// </summary>
        private BaseControl ctrlEdit;

        protected void btnRemove_Click(object sender, EventArgs e)
        {
            ((ICollectionEditor) ctrlEdit).Remove();
            pkgTree.Refresh();
        }

        /// <summary>
        /// Add and Update store nothing while a validator of the form, such as an array bound's,
        /// fails; the form is shown again with its message.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid) return;
            ((ICollectionEditor) ctrlEdit).Add();
            pkgTree.Refresh();
        }


        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid) return;
            ctrlEdit.Save();
            // Collection items appear in the tree by id, and Save can change that id, so the tree
            // is rebuilt only for collection editors.
            if (ctrlEdit is ICollectionEditor)
                pkgTree.Refresh();
        }

        protected void btnReset_Click(object sender, EventArgs e)
        {
            // Reloads the form from the package held in session, dropping edits not yet saved.
            ctrlEdit.LoadData();
        }
    }
}
