/*
 * Base for the data type editors: each request it builds a BuildTypesController over the session,
 * holds the DataType being edited, and reads the package from Session["currPackage"] or else from
 * DataController.Instance, without caching the latter. ArrayTypeControl shows an array type's
 * bounds, passes its element type to the nested mnType control, and builds a new ArrayType from
 * the form whenever DataType is read.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;
using MiriDor.Editor.Types;

namespace MiriDor.Editor.Types
{
    public class BaseTypeControl : UserControl, ITypesEditor
    {
        protected BuildTypesController _buildController;
        protected DataType _editedDataType;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Created in OnLoad, so it is not set before the load stage of each request.
            _buildController = new BuildTypesController(Session);
        }

        protected Package CurrentPackage
        {
            get
            {
                Package pkg = null;
                if (Session["currPackage"] != null)
                    pkg = (Package)Session["currPackage"];
                else pkg = WebDesignerBL.DataController.Instance.GetSelectedPackage();
                return pkg;
            }
            set
            {
                if (value == null)
                    Session.Remove("currPackage");
                else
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
            throw new NotSupportedException();
        }
    }

    public class ArrayTypeControl : BaseTypeControl
    {
        protected Label lblLowerBound;
        protected TextBox txtLowerBound;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RangeValidator RangeValidator2;
        protected Label lblUpperBound;
        protected TextBox txtUpperBound;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected RangeValidator RangeValidator1;
        protected Label lblName;
        protected MainType mnType;

        public override void LoadData()
        {
            var arrayType = (ArrayType)_editedDataType;
            // The array being edited is also kept in session under "arrType".
            Session["arrType"] = arrayType;
            txtLowerBound.Text = arrayType.LowBound.ToString();
            txtUpperBound.Text = arrayType.UpBound.ToString();
            mnType.SetDataType(arrayType.ElementType);
            mnType.LoadData();
        }

        public override DataType DataType
        {
            get
            {
                // A new ArrayType is built on each read; Convert.ToInt32 throws FormatException on
                // empty or non-numeric text, so the form's required and range validators have to
                // pass first. Bounds "1" and "10" give LowBound 1 and UpBound 10.
                return new ArrayType
                {
                    LowBound = Convert.ToInt32(txtLowerBound.Text),
                    UpBound = Convert.ToInt32(txtUpperBound.Text),
                    ElementType = mnType.DataType
                };
            }
        }
    }
}
