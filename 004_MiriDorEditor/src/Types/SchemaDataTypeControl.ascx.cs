using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Edits schema data type
    /// </summary>
    public class SchemaDataTypeControl : BaseTypeControl
    {
        #region Protected fields

        /// <summary>
        /// Reference edit box
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtRef;

        /// <summary>
        /// Content edit box
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtContent;

        #endregion

        #region Public members

        /// <summary>
        /// Returns data type
        /// </summary>
        public override DataType DataType
        {
            get
            {
                // Both fields are taken as typed, with no checks.
                return new SchemaDataType()
                           {
                               Reference = txtRef.Text,
                               Content = txtContent.Text
                           };
            }
        }

        /// <summary>
        /// Loads data
        /// </summary>
        public override void LoadData()
        {
            // The cast throws unless the edited type is a SchemaDataType.
            SchemaDataType sType = (SchemaDataType)this._editedDataType;

            txtRef.Text = sType.Reference;

            txtContent.Text = sType.Content;
        }

        #endregion
    }
}
