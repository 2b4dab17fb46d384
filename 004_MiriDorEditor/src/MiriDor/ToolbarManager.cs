/*
 * Sets toolbar button visibility from the kind of editor shown, and builds the .ascx paths that
 * editors are loaded from. Manage looks up Buttons with ids btnAdd, btnRemove, btnUpdate and
 * btnReset in the panel. It reads the '$'-separated editor name produced by the package tree:
 * three parts mean one collection element, and one or two mean a whole collection. CreatePath maps
 * the same names to editor files.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MiriDor.Editor;

namespace MiriDor
{
    public static class ToolbarManager
    {
        public static void Manage(BaseControl control, Panel toolbar, string editorName)
        {
            Button add = (Button)toolbar.FindControl("btnAdd");
            Button remove = (Button)toolbar.FindControl("btnRemove");
            Button update = (Button)toolbar.FindControl("btnUpdate");
            Button reset = (Button)toolbar.FindControl("btnReset");

            // This sets the starting state. For ICollectionEditor controls the name's part count
            // below overrides it; other controls keep these add/remove values.
            add.Visible = control.IsCollectionEditor;
            remove.Visible = control.IsCollectionEditor;

            if (control is ICollectionEditor)
            {
                // A name with four or more parts matches neither branch, so all four buttons keep
                // the visibility they already had.
                string[] path = editorName.Split('$');

                if (path.Length == 3)//collection element, e.g. DataFields$aaa$xxx
                {
                    add.Visible = false;
                    remove.Visible = true;
                    update.Visible = true;
                    reset.Visible = true;
                }
                else if (path.Length == 1 || path.Length == 2) //collection, e.g. DataFields$aaa
                {
                    add.Visible = true;
                    remove.Visible = false;
                    update.Visible = false;
                    reset.Visible = false;
                }
            }
            else
            {
                // Non-collection editors always get update and reset.
                update.Visible = true;
                reset.Visible = true;
            }
        }

        public static void HideToolbar(Panel toolbar)
        {
            Button add = (Button)toolbar.FindControl("btnAdd");
            Button remove = (Button)toolbar.FindControl("btnRemove");
            Button update = (Button)toolbar.FindControl("btnUpdate");
            Button reset = (Button)toolbar.FindControl("btnReset");

            add.Visible = false;
            remove.Visible = false;
            reset.Visible = false;
            update.Visible = false;
        }

        public static string CreatePath(string editorName)
        {
            // Examples: "Package$Participant$P1" has 3 parts and gives "Participant";
            // "P1$DataField" has 2 and gives "DataField"; "PackageGeneralInfo" has no '$' and is
            // used whole.
            if (editorName.Contains("$"))
            {
                string[] path = editorName.Split('$');
                if (path.Length == 2)
                {
                    editorName = path[path.Length - 1];//New DataField etc.
                }
                else if (path.Length > 1)
                {
                    editorName = path[path.Length - 2];//Package$Participant
                }
            }

            return String.Format("/_layouts/AsposeWorkflowDesigner/Editor/{0}.ascx", editorName);
        }

        public static string CreateTypeEditorPath(string tpEditorName)
        {
            // Type editors live in a Types subfolder with a "Control" suffix, so "X" maps to
            // ".../Editor/Types/XControl.ascx".
            return String.Format("/_layouts/AsposeWorkflowDesigner/Editor/Types/{0}Control.ascx", tpEditorName);
        }

    }
}
