/*
 * Base user control for type editors: it keeps the data type under edit, set with SetDataType and
 * read through DataType, and resolves the current package from session state. A
 * BuildTypesController is created from the session on every load.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Aspose.Workflow.Xpdl.Elements;
using WebDesignerBL;

namespace MiriDor.Editor.Types
{
    public partial class BaseTypeControl :UserControl ,ITypesEditor
    {
        protected BuildTypesController _buildController;

        protected DataType _editedDataType;

        protected override void OnLoad(EventArgs e)
        {
            // Created before base.OnLoad, so Load handlers already have a controller.
            _buildController = new BuildTypesController(Session);
            base.OnLoad(e);
        }

        protected Package CurrentPackage
        {
            get
            {
                Package package = null;
                // The session copy wins; otherwise the package comes from DataController and is
                // not stored in the session.
                if (Session["currPackage"] != null)
                    package = (Package) Session["currPackage"];
                else package = DataController.Instance.GetSelectedPackage();
                return package;
            }
            set
            {
                // Assigning null clears the session entry, so the getter falls back to
                // DataController again.
                if (value == null)
                {
                    Session.Remove("currPackage");
                    return;
                }
                Session["currPackage"] = value;
            }
        }

        public virtual DataType DataType
        {
            get { return _editedDataType; }
        }

        public void SetDataType(DataType dataType)
        {
            _editedDataType = dataType;
        }

        public virtual void LoadData()
        {
        }
    }
}
