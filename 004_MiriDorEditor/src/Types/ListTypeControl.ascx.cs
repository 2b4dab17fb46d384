using System;
using System.Web.UI;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Edits ListType
    /// </summary>
    public class ListTypeControl : BaseTypeControl
    {
        /// <summary>
        /// Name label
        /// </summary>
        protected System.Web.UI.WebControls.Label lblName;

        /// <summary>
        /// Type editor control
        /// </summary>
        protected MainType mnType;

        /// <summary>
        /// Loads data
        /// </summary>
        public override void LoadData()
        {
            // The cast throws unless the edited type is a ListType.
            ListType lType = (ListType) this._editedDataType;

            // The element type is edited by a nested MainType, which makes ListType a recursive
            // editor.
            this.mnType.SetDataType(lType.ElementType);

            this.mnType.LoadData();
        }

        /// <summary>
        /// Returns builded data type
        /// </summary>
        public override DataType DataType
        {
            get
            {
                return new ListType()
                           {
                               ElementType = this.mnType.DataType
                           };
            }
        }
    }
}
