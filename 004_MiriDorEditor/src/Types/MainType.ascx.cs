/*
 * Hosts one type editor in a placeholder, picked from a combo box of type names. LoadData chooses
 * the editor from the edited data type's class name, records it in BuildTypesController and passes
 * the data on. A combo box change records the new choice and swaps in an empty editor. On each
 * load, OnLoad asks the controller which editor to recreate, so hosts nested in array and list
 * editors get their own editors back. DataType comes from whichever editor is loaded.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Control type that holds all type editors
    /// </summary>
    public class MainType : BaseTypeControl
    {
        #region Protected fields

        /// <summary>
        /// Children type editors
        /// </summary>
        protected DropDownList cmbTypes;

        /// <summary>
        /// Place holder to store editors
        /// </summary>
        protected PlaceHolder placeType;

        #endregion

        #region Private fields

        /// <summary>
        /// Selected editor
        /// </summary>
        private BaseTypeControl typeEditor_;

        #endregion

        #region Protected members

        /// <summary>
        /// Initializes editing controls on load
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.InitTypes();

            // Only an empty selection, such as the blank first entry, leads to restoring an editor
            // from the controller. ASP.NET does not recreate dynamically added controls on
            // postback, so each request must load them again.
            if (string.IsNullOrEmpty(cmbTypes.SelectedValue))
            {
                // When ArrayType or ListType is among the stored names, each call hands out the
                // next stored name, so hosts loading in nesting order get one level each. For
                // example, stored [ArrayType, BasicType] gives ArrayType, then BasicType, then
                // empty as the index wraps to 0. Without them, the current editor name is
                // returned.
                string nextEditor = _buildController.GetEditorForLoad();

                if (!string.IsNullOrEmpty(nextEditor))
                {
                    cmbTypes.SelectedValue = nextEditor;

                    string pathToEditor = ToolbarManager.CreateTypeEditorPath(nextEditor);

                    typeEditor_ = (BaseTypeControl) LoadControl(pathToEditor);

                    placeType.Controls.Clear();

                    placeType.Controls.Add(typeEditor_);
                }
            }
        }

        #endregion

        #region Private members

        /// <summary>
        /// Registers editors
        /// </summary>
        private void InitTypes()
        {
            var types = new List<string>(Enum.GetNames(typeof(TypeEnum)));
            
            for (int i = 0; i < types.Count; i++) 
            {
                // The entry is renamed to match the SchemaDataType class name, which LoadData
                // assigns to SelectedValue. A value missing from the list makes that assignment
                // throw.
                if (types[i] == "SchemaType") 
                {
                    types[i] = "SchemaDataType";
                    
                    break;
                }
            }

            // The blank first entry means no type is chosen; it is what OnLoad tests for.
            types.Insert(0, "");

            this.cmbTypes.DataSource = types.ToArray();

            this.cmbTypes.DataBind();
        }

        #endregion

        #region Public members

        /// <summary>
        /// Loads data to editors
        /// </summary>
        public override void LoadData()
        {
            // track types
            if (this._buildController == null)
            {
                this._buildController = new BuildTypesController(this.Session);
            }

            // data type name
            string dataTypeName = this._editedDataType.GetType().Name;

            cmbTypes.SelectedValue = dataTypeName;

            // editor
            string editorPath = ToolbarManager.CreateTypeEditorPath(dataTypeName);

            // The editor is registered before its own LoadData runs, so a nested host in an array
            // or list editor registers its element type after this one. A last name of ArrayType
            // or ListType makes the next name append; any other last name is replaced.
            _buildController.RegisterEditorName(dataTypeName);

            typeEditor_ = (BaseTypeControl)this.LoadControl(editorPath);

            this.placeType.Controls.Clear();

            this.placeType.Controls.Add(typeEditor_);

            typeEditor_.SetDataType(this._editedDataType);

            typeEditor_.LoadData();
        }

        /// <summary>
        /// Handles type changing
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void cmbTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is reloaded when the choice equals the current editor name, compared
            // ignoring case.
            if (cmbTypes.SelectedIndex > -1 && _buildController.IsEditorChanged(cmbTypes.SelectedValue))
            {
                _buildController.RegisterEditorName(cmbTypes.SelectedValue);

                // GetEditorName returns the name just registered. It sets the index to the stored
                // count after a recursive name, and to 0 otherwise.
                string pathToEditor = ToolbarManager.CreateTypeEditorPath(_buildController.GetEditorName());

                // The new editor starts empty: no data type is set and LoadData is not called.
                typeEditor_ = (BaseTypeControl)LoadControl(pathToEditor);

                placeType.Controls.Clear();

                placeType.Controls.Add(typeEditor_);
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Builds new data type
        /// </summary>
        public override DataType DataType
        {
            // typeEditor_ is set only when an editor was loaded on this request by OnLoad,
            // LoadData or a combo box change.
            get { return typeEditor_.DataType; }
        }

        #endregion
    }
}
