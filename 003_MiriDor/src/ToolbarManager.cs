/*
 * Sets which toolbar buttons an editor shows, and builds the control paths that editors are loaded
 * from. Manage starts from the control's collection-editor flag. For ICollectionEditor controls it
 * then decides by how many '$'-separated segments the editor name has, and other controls always
 * get Update and Reset. HideToolbar hides all four buttons.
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
		/// <summary>
		/// Control and toolbar manager
		/// </summary>
		/// <param name="control">Control to manage</param>
		/// <param name="toolbar">Toolbar to manage</param>
		public static void Manage(BaseControl control, Panel toolbar, string editorName)
		{
			Button btnAdd = (Button)toolbar.FindControl("btnAdd");
			Button btnRemove = (Button)toolbar.FindControl("btnRemove");
			Button btnUpdate = (Button)toolbar.FindControl("btnUpdate");
			Button btnReset = (Button)toolbar.FindControl("btnReset");

			btnAdd.Visible = control.IsCollectionEditor;
			btnRemove.Visible = control.IsCollectionEditor;
			
			if (control is ICollectionEditor)
			{
				// Three segments show Remove, Update and Reset without Add, and one or two
				// segments show Add alone. Any other count keeps Add and Remove as the flag set
				// them and leaves Update and Reset unchanged.
				string[] editorPath = editorName.Split(new char[] { '$' });
				if (editorPath.Length == 3)
				{
					btnAdd.Visible = false;
					btnRemove.Visible = true;
					btnUpdate.Visible = true;
					btnReset.Visible = true;
				}
				else if (editorPath.Length == 1 || editorPath.Length == 2)
				{
					btnAdd.Visible = true;
					btnRemove.Visible = false;
					
					btnUpdate.Visible = false;
					btnReset.Visible = false;
				}
			}
			else
			{
				btnUpdate.Visible = true;
				btnReset.Visible = true;
			}
		}

		public static void HideToolbar(Panel toolbar)
		{
			Button btnAdd = (Button)toolbar.FindControl("btnAdd");
			Button btnRemove = (Button)toolbar.FindControl("btnRemove");
			Button btnUpdate = (Button)toolbar.FindControl("btnUpdate");
			Button btnReset = (Button)toolbar.FindControl("btnReset");

			btnAdd.Visible = false;
			btnRemove.Visible = false;
			btnReset.Visible = false;
			btnUpdate.Visible = false;
		}

		/// <summary>
		/// Create a path for a control.
		/// </summary>
		/// <param name="editorName">Editor name</param>
		/// <returns>Returns a path to editor</returns>
		public static string CreatePath(string editorName)
		{
			// For example, "A$B" loads B and "A$B$C" also loads B. A name without '$' is used as
			// it is, so "A" maps to ~/Editor/A.ascx.
			if (editorName.Contains("$"))
			{
				var path = editorName.Split(new char[] {'$'});
				if (path.Length == 2)
					editorName = path[path.Length - 1];
				else if (path.Length > 1)
					editorName = path[path.Length - 2];
			}
			return string.Format("~/Editor/{0}.ascx", editorName);
		}

		public static string CreateTypeEditorPath(string tpEditorName)
		{
			return string.Format("~/Editor/Types/{0}Control.ascx", tpEditorName);
		}
	}
}
