using System.Web.UI;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Edits external reference type
    /// </summary>
    public class ExternalReferenceTypeControl : BaseTypeControl
    {
        #region Protected members

        /// <summary>
        /// Reference edit box
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtXref;

        ///<summary>
        /// Location edit box
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtLocation;

        ///<summary>
        /// Namespace edit box
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtNamespace;

        #endregion

        #region Public members

        /// <summary>
        /// Loads data
        /// </summary>
        public override void LoadData()
        {
            ExternalReferenceType eType = (ExternalReferenceType)_editedDataType;

            // The cast throws unless the edited type is an ExternalReferenceType.
            txtLocation.Text = eType.Location;

            txtNamespace.Text = eType.Namespace;

            txtXref.Text = eType.Xref;
        }

        /// <summary>
        /// Returns builded type
        /// </summary>
        public override DataType DataType
        {
            get
            {
                // Empty boxes give empty strings, not null, on the new type.
                return new ExternalReferenceType()
                           {
                               Location = txtLocation.Text,
                               Namespace = txtNamespace.Text,
                               Xref = txtXref.Text
                           };
            }
        }

        #endregion
    }
}
