/*
 * Shows the ids of stored packages in a drop-down and tells a DataController which one is current.
 * SetDataController must be called before Page_Load, since Refresh and the selection handler both
 * use _dataController. Refresh rebinds the ids and makes the first one current.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using WebDesignerBL;
namespace MiriDor
{
    public partial class PackageList : System.Web.UI.UserControl, IDataContainer
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPopulated)
                Refresh();
        }

        #region IDataContainer Members

        /// <summary>
        /// An empty list counts as not populated, so while no packages are stored, the ids are
        /// queried again on every load.
        /// </summary>
        public bool IsPopulated
        {
            get { return cmbIDs.Items.Count > 0; }
        }

        public void Refresh()
        {
            cmbIDs.DataSource = _dataController.GetListPackageIDs();
            cmbIDs.DataBind();
            // With no packages stored there is nothing to select.
            if (cmbIDs.Items.Count == 0) return;
            // Each Refresh resets the current package to the first id, whatever was chosen before.
            cmbIDs.SelectedIndex = 0;
            _dataController.SetCurrentPackageId(cmbIDs.SelectedItem.Value);
        }

        public void SetDataController(DataController dc)
        {
            _dataController = dc;
        }

        #endregion

        protected void cmbIDs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of selection passes the chosen id to the controller.
            _dataController.SetCurrentPackageId(cmbIDs.SelectedItem.Value);
        }

        #region declarations
        private DataController _dataController = null;
        #endregion
    }
}
