/*
 * Edits a list type by nesting a MainType for the element type. Since MainType hosts any type
 * editor, lists of lists nest to any depth. DataType wraps the nested editor's type in a new
 * ListType.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    public partial class ListTypeControl : BaseTypeControl
    {
        public override void LoadData()
        {
            Aspose.Workflow.Xpdl.Elements.ListType listType = (Aspose.Workflow.Xpdl.Elements.ListType)_editedDataType;
            // The element type is set before mnType.LoadData, which builds the nested editor from
            // it.
            mnType.SetDataType(listType.ElementType);
            mnType.LoadData();
        }

        public override Aspose.Workflow.Xpdl.Elements.DataType DataType
        {
            get { return new Aspose.Workflow.Xpdl.Elements.ListType { ElementType = mnType.DataType }; }
        }
    }
}
