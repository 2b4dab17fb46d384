using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Helps manage Type editors
    /// </summary>
    public class BuildTypesController
    {
        #region Consts

        /// <summary>
        /// Editor name field key
        /// </summary>
        private const string EDITOR_FIELD = "tpEditorName";

        /// <summary>
        /// Storred controls field key
        /// </summary>
        private const string STORED_FIELD = "storedControls";

        /// <summary>
        /// Controls index field key
        /// </summary>
        private const string INDEX_FIELD = "currentControlIndex";

        /// <summary>
        /// Predefined recursive editors
        /// </summary>
        private static readonly string[] RecursiveEditors = new string[]
            {
                "ArrayType",
                "ListType"
            };

        #endregion

        #region Private fields

        /// <summary>
        /// Session for storing
        /// </summary>
        private readonly HttpSessionState session_;

        /// <summary>
        /// Name of current editor
        /// </summary>
        private string editorName_;

        /// <summary>
        /// List of storred controls
        /// </summary>
        private readonly List<StoredControl> storedControls_ = new List<StoredControl>();

        /// <summary>
        /// Current control index
        /// </summary>
        private int currentControlIndex_;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildTypesController"/> class.
        /// </summary>
        /// <param name="session">The session.</param>
        public BuildTypesController(HttpSessionState session)
        {
            // State is read from the session once here and written back only by Save, so two
            // controllers on the same session overwrite each other's changes.
            this.session_ = session;

            if (session_[EDITOR_FIELD] != null)
            {
                editorName_ = (string) session_[EDITOR_FIELD];
            }

            if (session_[STORED_FIELD] != null)
            {
                storedControls_ = (List<StoredControl>) session_[STORED_FIELD];
            }

            if (session_[INDEX_FIELD] != null)
            {
                currentControlIndex_ = (int)session_[INDEX_FIELD];
            }
        }

        #endregion

        #region Public members

        /// <summary>
        /// Returns and controlls current editor's name
        /// </summary>
        /// <returns></returns>
        public string GetEditorName()
        {
            // When the newest stored editor is recursive, the index is set past the end, so the
            // next GetEditorForLoad resets to 0 and returns an empty name.
            if (storedControls_.Count > 0 && storedControls_[storedControls_.Count - 1].IsRecursive)
            {
                currentControlIndex_ = storedControls_.Count;
            }
            else
            {
                currentControlIndex_ = 0;
            }

            Save();

            return editorName_;
        }

        /// <summary>
        /// Registers new editor
        /// </summary>
        /// <param name="editorName">Name of the editor.</param>
        public void RegisterEditorName(string editorName)
        {
            editorName_ = editorName;

            // A non-recursive last entry is replaced rather than stacked, because only array and
            // list editors nest another editor. Example: [ArrayType, BasicType] plus "RecordType"
            // gives [ArrayType, RecordType].
            if (storedControls_.Count > 0 && !storedControls_[storedControls_.Count - 1].IsRecursive)
            {
                storedControls_[storedControls_.Count - 1] = new StoredControl(editorName);
            }
            else
            {
                storedControls_.Add(new StoredControl(editorName));
            }

            Save();
        }

        /// <summary>
        /// Saves current state
        /// </summary>
        private void Save()
        {
            session_[EDITOR_FIELD] = editorName_;

            session_[STORED_FIELD] = storedControls_;

            session_[INDEX_FIELD] = currentControlIndex_;
        }

        /// <summary>
        /// Resets all
        /// </summary>
        public void Reset()
        {
            editorName_ = string.Empty;

            storedControls_.Clear();

            currentControlIndex_ = 0;

            Save();
        }

        /// <summary>
        /// Indicates whether specified editor is recursive
        /// </summary>
        /// <param name="editorName">Name of the editor.</param>
        /// <returns></returns>
        public static bool IsRecursiveEditor(string editorName)
        {
            // Matching is exact and case-sensitive, so "arraytype" is not treated as recursive.
            return Array.IndexOf(RecursiveEditors, editorName) > -1;
        }

        /// <summary>
        /// Returns name of current editor for a dynamic loading
        /// </summary>
        /// <returns></returns>
        public string GetEditorForLoad()
        {
            // Replays stored editor names in order, one per call, so nested MainType controls
            // rebuild the same chain on postback. Example: with [ArrayType, BasicType] and index
            // 0, calls return ArrayType, BasicType, then an empty name with the index reset to 0.
            if (storedControls_.Exists(c => c.IsRecursive))
            {
                if (currentControlIndex_ == storedControls_.Count)
                {
                    currentControlIndex_ = 0;

                    editorName_ = string.Empty;
                }
                else
                {
                    editorName_ = storedControls_[currentControlIndex_++].Name;
                }
            }

            Save();

            return editorName_;
        }

        /// <summary>
        /// Indicates whether editor changed within the session
        /// </summary>
        /// <param name="selectedEditor">The selected editor.</param>
        /// <returns></returns>
        public bool IsEditorChanged(string selectedEditor)
        {
            // Case-insensitive comparison; a null stored name differs from any non-null selection.
            return !(string.Compare(editorName_, selectedEditor, true) == 0);
        }

        #endregion

        #region Inner classes

        /// <summary>
        /// Helps store editors
        /// </summary>
        private class StoredControl
        {
            #region Private fields

            /// <summary>
            /// Name of the editor
            /// </summary>
            private readonly string name_;

            /// <summary>
            /// Type returns whether specified editor is recursive
            /// </summary>
            private readonly bool isRecursive_;

            #endregion

            #region Properties

            /// <summary>
            /// Returns value that indicates whether editor is recursive
            /// </summary>
            public bool IsRecursive
            {
                get { return isRecursive_; }
            }

            /// <summary>
            /// Returns name of editor
            /// </summary>
            public string Name
            {
                get { return name_; }
            }

            #endregion

            #region Ctor

            /// <summary>
            /// Initializes a new instance of the <see cref="StoredControl"/> class.
            /// </summary>
            /// <param name="name">The name.</param>
            public StoredControl(string name)
            {
                this.name_ = name;

                // Recursiveness is fixed when the entry is created, from the name alone.
                isRecursive_ = IsRecursiveEditor(Name);
            }

            #endregion
        }

        #endregion
    }         
}
