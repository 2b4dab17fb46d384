using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Edits basic type
    /// </summary>
    public class BasicTypeControl : BaseTypeControl
    {
        #region Protected fields

        /// <summary>
        /// Basic type drop down list
        /// </summary>
        protected DropDownList cmbBasicType;

        #endregion

        #region Public members

        //load all basic types into the lists
        #region Protected members

        /// <summary>
        /// Page load event
        /// </summary>
        /// <see cref="System.Web.UI.Control.OnLoad(System.EventArgs)"/>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Binds on every load so the list is filled on postbacks too; the names come straight
            // from BasicTypeEnum, so SelectedValue can always be parsed back.
            cmbBasicType.DataSource = Enum.GetNames(typeof(BasicTypeEnum));
            
            cmbBasicType.DataBind();
        }

        #endregion

        /// <summary>
        /// Returns builded data type
        /// </summary>
        public override DataType DataType
        {
            get
            {
                // Enum.Parse throws if SelectedValue is empty or not a BasicTypeEnum name, for
                // example when nothing was bound.
                return new BasicType()
                {
                    SubType = (BasicTypeEnum)Enum.Parse(typeof(BasicTypeEnum), cmbBasicType.SelectedValue)
                };
            }
        }

        /// <summary>
        /// Loads data
        /// </summary>
        public override void LoadData()
        {
            cmbBasicType.DataSource = Enum.GetNames(typeof(BasicTypeEnum));

            cmbBasicType.DataBind();

            // Rebinds before selecting, because setting SelectedValue to a value not in the items
            // throws ArgumentOutOfRangeException.
            cmbBasicType.SelectedValue = Enum.GetName(typeof(BasicTypeEnum), ((BasicType)_editedDataType).SubType);
        }

        #endregion
    }
}
