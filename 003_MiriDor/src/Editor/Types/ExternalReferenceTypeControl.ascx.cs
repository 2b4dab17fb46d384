/*
 * Edits an external reference type with three text boxes. LoadData copies Location, Namespace and
 * Xref from the edited type, and DataType builds a new ExternalReferenceType from the boxes on
 * every read.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace MiriDor.Editor.Types
{
    public partial class ExternalReferenceTypeControl : BaseTypeControl
    {
        public override void LoadData()
        {
            // The cast needs _editedDataType to be an ExternalReferenceType. MainType loads this
            // control by that class's name, which keeps the two in step.
            Aspose.Workflow.Xpdl.Elements.ExternalReferenceType referenceType = (Aspose.Workflow.Xpdl.Elements.ExternalReferenceType) _editedDataType;
            txtLocation.Text = referenceType.Location;
            txtNamespace.Text = referenceType.Namespace;
            txtXref.Text = referenceType.Xref;
        }

        public override Aspose.Workflow.Xpdl.Elements.DataType DataType
        {
            get
            {
                return new Aspose.Workflow.Xpdl.Elements.ExternalReferenceType { 
                    Location = txtLocation.Text, Namespace = txtNamespace.Text, Xref = txtXref.Text};
            }
        }
    }
}
