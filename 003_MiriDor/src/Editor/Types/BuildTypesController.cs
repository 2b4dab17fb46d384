using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;

namespace MiriDor.Editor.Types
{
	/// <summary>
	/// Keeps, in the session, the chain of type editors opened while building nested data types.
	/// </summary>
	public class BuildTypesController
	{
		/// <summary>
		/// Names used to save data to session
		/// </summary>
		private const string EDITOR_FIELD = "tpEditorName", 
			STORED_FIELD = "storedControls",
			INDEX_FIELD = "currentControlIndex";

		private class StoredControl
		{
			/// <summary>
			/// Name of control for storing
			/// </summary>
			private readonly string name_;
			
			/// <summary>
			/// Is recursive with parent datatype
			/// </summary>
			private readonly bool isRecursive_;

			/// <summary>
			/// Is recursive with parent datatype
			/// </summary>
			public bool IsRecursive { get { return isRecursive_; } }

			/// <summary>
			/// Name of the stored control
			/// </summary>
			public string Name { get { return name_; } }

			/// <summary>
			/// Constructor
			/// </summary>
			public StoredControl(string name)
			{
				this.name_ = name;
				// Recursion is fixed when the entry is made, from the editor name alone.
				this.isRecursive_ = IsRecursiveEditor(this.Name);
			}
		}

		/// <summary>
		/// Constracts a collection for all types where ItemType or EnType property can be a datatype
		/// </summary>
		private static readonly string[] RecursiveEditors =
			new string[] { "ArrayType", "ListType"};

		/// <summary>
		/// Current session
		/// </summary>
		private readonly HttpSessionState session_;

		/// <summary>
		/// Current name of the editor
		/// </summary>
		private string editorName_;

		/// <summary>
		/// Designs a path for load
		/// </summary>
		private readonly List<BuildTypesController.StoredControl> storedControls_ = new List<BuildTypesController.StoredControl>();

		/// <summary>
		/// Is designed to hold index of the current control (loaded control)
		/// </summary>
		private int currentControlIndex_ = 0;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="session">Session for loading and saving purposes</param>
		public BuildTypesController(HttpSessionState session)
		{
			session_ = session;

			if (session_[EDITOR_FIELD] != null) editorName_ = (string)session_[EDITOR_FIELD];
			// The session holds this list by reference, so later changes to it are seen by the
			// next request without another save.
			if (session_[STORED_FIELD] != null) storedControls_ = (List<StoredControl>)session_[STORED_FIELD];
			if (session_[INDEX_FIELD] != null)  currentControlIndex_ = (int)session_[INDEX_FIELD];
		}

		/// <summary>
		/// Returns name of control
		/// </summary>
		public string GetEditorName()
		{
			//Moves index past the stored controls if the last one is recursive, otherwise resets it
			currentControlIndex_ = (storedControls_.Count > 0 && storedControls_[storedControls_.Count - 1].IsRecursive) ? storedControls_.Count : 0;

			Save();
			return editorName_;
		}

		/// <summary>
		/// Register a editor name for save recursion logic
		/// </summary>
		/// <param name="editorName">Editor name</param>
		public void RegisterEditorName(string editorName)
		{
			editorName_ = editorName;

			// An editor loaded from the chain drops its entry and the ones nested in it, so its
			// kind can change; a non-recursive last entry is replaced rather than stacked, so only
			// recursive editors build up a chain.
			if (currentControlIndex_ > 0)
				storedControls_.RemoveRange(currentControlIndex_ - 1, storedControls_.Count - currentControlIndex_ + 1);
			if (storedControls_.Count > 0 && !storedControls_[storedControls_.Count - 1].IsRecursive)
				storedControls_[storedControls_.Count - 1] = new StoredControl(editorName);
			else
				storedControls_.Add(new StoredControl(editorName));

			Save();
		}

		/// <summary>
		/// Method designed to save values in a session
		/// </summary>
		private void Save()
		{
			session_[EDITOR_FIELD]   = editorName_;
			session_[STORED_FIELD]   = storedControls_;
			session_[INDEX_FIELD]    = currentControlIndex_;
		}

		/// <summary>
		/// Method reset holded data
		/// </summary>
		public void Reset()
		{
			editorName_ = string.Empty;
			storedControls_.Clear();
			currentControlIndex_ = 0;
			Save();
		}

		/// <summary>
		/// Method returns true if editor is recursive.
		/// </summary>
		/// <param name="editorName">Editor name</param>
		/// <returns>true if editor is recursive</returns>
		public static bool IsRecursiveEditor(string editorName)
		{
			// The match is exact and case sensitive, e.g. "ArrayType" is recursive but "arraytype"
			// is not.
			return Array.IndexOf(RecursiveEditors, editorName) > -1;
		}

		/// <summary>
		/// Returns editor based on stored stack
		/// </summary>
		/// <returns>Editor for loadin data</returns>
		public string GetEditorForLoad()
		{
			// Without any recursive entry the current editor name is returned unchanged.
			if (storedControls_.Exists(c => c.IsRecursive))
			{
				// At the end of the chain the index wraps to 0 and the name becomes empty, marking
				// that there is no further editor to load.
				if (currentControlIndex_ == storedControls_.Count)
				{
					currentControlIndex_ = 0;
					editorName_ = string.Empty;
				}
				else
				{
					editorName_ = storedControls_[currentControlIndex_++].Name;
					// A chain that ends in an editor with no nested type is complete: the next
					// request loads it again from its start.
					if (currentControlIndex_ == storedControls_.Count && !IsRecursiveEditor(editorName_))
						currentControlIndex_ = 0;
				}
			}
			Save();
			return editorName_;
		}

		public bool IsEditorChanged(string selectedEditor)
		{
			// The compare ignores case, so "ListType" and "listtype" count as the same editor.
			return !(string.Compare(editorName_, selectedEditor, true) == 0);
		}
	}
}
