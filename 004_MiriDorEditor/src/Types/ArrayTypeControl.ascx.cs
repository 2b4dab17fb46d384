using System;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Edits array type
    /// </summary>
    public class ArrayTypeControl : BaseTypeControl
    {
        #region Protected fields

        /// <summary>
        /// Lower index label
        /// </summary>
        protected System.Web.UI.WebControls.Label lblLowerBound;

        /// <summary>
        /// Lower index edit box
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtLowerBound;

        /// <summary>
        /// Lower index required field validator
        /// </summary>
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        /// <summary>
        /// Lower index range validator
        /// </summary>
        protected System.Web.UI.WebControls.RangeValidator RangeValidator2;

        /// <summary>
        /// Upper bount label
        /// </summary>
        protected System.Web.UI.WebControls.Label lblUpperBound;

        /// <summary>
        /// Upper bount text box
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtUpperBound;

        /// <summary>
        /// Upper bount validator
        /// </summary>
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        /// <summary>
        /// Upper bount range validator
        /// </summary>
        protected System.Web.UI.WebControls.RangeValidator RangeValidator1;

        /// <summary>
        /// Name label
        /// </summary>
        protected System.Web.UI.WebControls.Label lblName;

        /// <summary>
        /// Main type element
        /// </summary>
        protected MainType mnType;

        #endregion

        #region Public members

        /// <summary>
        /// Loads data
        /// </summary>
        public override void LoadData()
        {
            // The cast throws InvalidCastException unless the edited type is an ArrayType, so this
            // editor must only be loaded for array types.
            ArrayType aType = (ArrayType)_editedDataType;

            // Keeps the loaded array type in session state under "arrType" so it survives the
            // postback.
            Session["arrType"] = aType;

            txtLowerBound.Text = aType.LowBound.ToString();

            txtUpperBound.Text = aType.UpBound.ToString();

            // Hands the element type to the nested MainType, which loads its own editor for it;
            // this nesting is why ArrayType counts as a recursive editor in BuildTypesController.
            mnType.SetDataType(aType.ElementType);

            mnType.LoadData();
        }

        /// <summary>
        /// Returns buils data type
        /// </summary>
        public override DataType DataType
        {
            get
            {
                // Convert.ToInt32 throws FormatException on non-numeric text and OverflowException
                // past Int32 range, so the validators must pass before this getter is read. An
                // empty box throws too: Convert.ToInt32 returns 0 for a null string only.
                return new ArrayType()
                           {
                               LowBound = Convert.ToInt32(txtLowerBound.Text),
                               UpBound = Convert.ToInt32(txtUpperBound.Text),
                               ElementType = mnType.DataType
                           };
            }
        }

        #endregion
    }
}
