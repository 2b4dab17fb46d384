/*
 * Hosts the editor for one XPDL data type: cmbTypes lists type names, and placeType holds the
 * editor control loaded from "~/Editor/Types/{name}Control.ascx". LoadData chooses the editor from
 * the class name of the edited type and registers it with _buildController. OnLoad asks that
 * controller for an editor name when nothing is selected, and re-creates that editor. Choosing
 * another type in cmbTypes swaps in a new, empty editor. DataType always returns whatever the
 * hosted editor builds.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebDesignerBL;

namespace MiriDor.Editor.Types
{
    public partial class MainType : BaseTypeControl
    {
        /// <summary>
        /// InitTypes rebinds the list on every load. An editor is re-created only when cmbTypes has
        /// no selection and _buildController still supplies a name through GetEditorForLoad.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitTypes();
            if (String.IsNullOrEmpty(cmbTypes.SelectedValue))
            {
                string selectedValue = _buildController.GetEditorForLoad();
                if (!String.IsNullOrEmpty(selectedValue))
                {
                    cmbTypes.SelectedValue = selectedValue;
                    string path = ToolbarManager.CreateTypeEditorPath(selectedValue);
                    typeEditor_ = (BaseTypeControl)LoadControl(path);
                    typeEditor_.ID = "typeEditor";
                    placeType.Controls.Clear();
                    placeType.Controls.Add(typeEditor_);
                }
            }
        }

        private void InitTypes()
        {
            // Names come from TypeEnum, and each one also forms an editor path, as "ListType"
            // gives "ListTypeControl.ascx".
            List<string> typeNames = new List<string>(Enum.GetNames(typeof(Aspose.Workflow.Xpdl.Elements.TypeEnum)));
            for (int i = 0; i < typeNames.Count; i++)
            {
                // The enum's "SchemaType" is listed as "SchemaDataType" to match both
                // SchemaDataTypeControl and the class name LoadData reads. Only the first
                // occurrence is renamed.
                if (typeNames[i] == "SchemaType")
                {
                    typeNames[i] = "SchemaDataType";
                    break;
                }
            }
            // None stands for a missing element type; it has no editor of its own.
            typeNames.Remove("None");
            // The empty first entry means no type is chosen. OnLoad treats that as the cue to take
            // a name from _buildController.
            typeNames.Insert(0, "");
            cmbTypes.DataSource = typeNames.ToArray();
            cmbTypes.DataBind();
        }

        public override void LoadData()
        {
            // The controller is created on demand over the Session.
            if (_buildController == null)
                _buildController = new BuildTypesController(Session);
            // The outermost type editor builds the chain of nested editors anew.
            if (!(Parent is BaseTypeControl))
                _buildController.Reset();
            // Example: a ListType instance gives "ListType", and so the path
            // "~/Editor/Types/ListTypeControl.ascx". The class name must also be an item of
            // cmbTypes for the selection to succeed.
            string typeName = _editedDataType.GetType().Name;
            cmbTypes.SelectedValue = typeName;
            string path = String.Format(@"~/Editor/Types/{0}Control.ascx", typeName);
            // Each loaded editor is registered with the same controller that OnLoad later queries
            // through GetEditorForLoad.
            _buildController.RegisterEditorName(typeName);
            typeEditor_ = (BaseTypeControl)LoadControl(path);
            typeEditor_.ID = "typeEditor";
            // Loaded before it is added, so a nested type editor finds its type chosen when it
            // loads and does not take an editor from the chain meant for the next postback.
            typeEditor_.SetDataType(_editedDataType);
            typeEditor_.LoadData();
            placeType.Controls.Clear();
            placeType.Controls.Add(typeEditor_);
        }

        protected void cmbTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new editor is loaded only when IsEditorChanged reports a different choice. It
            // receives no data type and no LoadData call, so it starts empty.
            if (cmbTypes.SelectedIndex > -1)
            {   
                if (_buildController.IsEditorChanged(cmbTypes.SelectedValue))
                {
                    _buildController.RegisterEditorName(cmbTypes.SelectedValue);
                    string path = ToolbarManager.CreateTypeEditorPath(_buildController.GetEditorName());
                    typeEditor_ = (BaseTypeControl)LoadControl(path);
                    typeEditor_.ID = "typeEditor";
                    placeType.Controls.Clear();
                    placeType.Controls.Add(typeEditor_);
                }
            }
        }

        public override Aspose.Workflow.Xpdl.Elements.DataType DataType
        {
            get
            {
                // Needs a hosted editor. typeEditor_ stays null until LoadData, OnLoad or a
                // selection change loads one.
                return typeEditor_.DataType;
            }
        }

        #region declarations
        /// <summary>
        /// Holds the editor currently placed in placeType, and is replaced each time an editor is
        /// loaded.
        /// </summary>
        private BaseTypeControl typeEditor_ = null;
        #endregion
    }
}
