/*
 * Edits a schema data type with two text boxes. LoadData copies Reference and Content from the
 * edited type, and DataType builds a new SchemaDataType from the boxes on every read.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace MiriDor.Editor.Types
{    
    public partial class SchemaDataTypeControl : BaseTypeControl
    {
        public override Aspose.Workflow.Xpdl.Elements.DataType DataType
        {
            get { return new Aspose.Workflow.Xpdl.Elements.SchemaDataType { Reference = txtRef.Text, Content = txtContent.Text }; }
        }

        public override void LoadData()
        {
            // The cast needs _editedDataType to be a SchemaDataType, which holds when MainType
            // chose this editor from that class name.
            Aspose.Workflow.Xpdl.Elements.SchemaDataType schemaType = (Aspose.Workflow.Xpdl.Elements.SchemaDataType) _editedDataType;
            txtRef.Text = schemaType.Reference;
            txtContent.Text = schemaType.Content;
        }
    }
}
