using System;

using System.Web.UI;
using System.Web.UI.WebControls;
using WebDesignerBL;

namespace MiriDor
{
    /// <summary>
    /// Displays packages list
    /// </summary>
    public class PackageList : UserControl, IDataContainer{
        /// <summary>
        /// Package identifiers combo box
        /// </summary>
        protected DropDownList cmbIDs;

        #region Members of IDataContainer interface

        /// <summary>
        /// Indicates whether combo box is populated
        /// </summary>
        public bool IsPopulated
        { 
            get
            {
                // Items come back from view state on postback, so a filled list means it was
                // already bound.
                return cmbIDs.Items.Count > 0;
            }
        }
    
        /// <summary>
        /// Refreshes combo box with data
        /// </summary>
        public void Refresh()
        {
            // Needs SetDataController to have been called first, or _dataController is null.
            cmbIDs.DataSource = _dataController.GetListPackageIDs();

            cmbIDs.DataBind();

            // Selects the first package; with no IDs returned there is none to select.
            if (!this.IsPopulated)
                return;

            cmbIDs.SelectedIndex = 0;

            _dataController.SetCurrentPackageId(cmbIDs.SelectedItem.Value);
        }

        /// <summary>
        /// Sets data controller
        /// </summary>
        /// <param name="dc"></param>
        public void SetDataController(DataController dc)
        {
            _dataController = dc;
        }
 

        private DataController _dataController;

        #endregion

        /// <summary>
        /// Page load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // get items if it doesn't populated
            if(!this.IsPopulated)
                this.Refresh();
        }

        /// <summary>
        /// Changes selected value in the controller
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cmbIDs_SelectedIndexChanged(object sender, EventArgs e)
        {
            //set new ID
            _dataController.SetCurrentPackageId(cmbIDs.SelectedItem.Value); 
        }
    }
}
