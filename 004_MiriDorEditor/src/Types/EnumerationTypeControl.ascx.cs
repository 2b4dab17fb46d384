using System;
using System.Collections.Generic;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Edits enumeration type
    /// </summary>
    public class EnumerationTypeControl : BaseTypeControl
    {
        #region Inner class

        /// <summary>
        /// List of enum values
        /// </summary>
        class StoredList : IDisposable
        {
            #region Private fields

            /// <summary>
            /// Session name
            /// </summary>
            private const string SESSION_NAME = "enValues";

            /// <summary>
            /// Session state
            /// </summary>
            private readonly HttpSessionState sessionState_;

            /// <summary>
            /// Enum value
            /// </summary>
            private List<string> enValues_ = new List<string>();

            #endregion

            #region Ctor

            /// <summary>
            /// Initializes a new instance of the <see cref="StoredList"/> class.
            /// </summary>
            /// <param name="sessionState">State of the session.</param>
            public StoredList(HttpSessionState sessionState)
            {
                this.sessionState_ = sessionState;
            }

            #endregion

            #region

            /// <summary>
            /// Gets all stored values
            /// </summary>
            public string[] Values
            {
                // The session copy is read only while the in-memory list is empty, so after the
                // first add or read the session is never reread within this instance.
                get
                {
                    if (enValues_.Count > 0)
                    {
                        return enValues_.ToArray();
                    }

                    if (sessionState_[SESSION_NAME] != null)
                    {
                        var values = (string[])sessionState_[SESSION_NAME];

                        enValues_.AddRange(values);
                    }

                    return enValues_.ToArray();
                }
            }

            /// <summary>
            /// Adds specified value
            /// </summary>
            /// <param name="value">The value.</param>
            public void Add(string value)
            {
                // Every change is written to the session at once, so the values survive postbacks
                // between button clicks.
                enValues_.Add(value);

                Save();
            }

            /// <summary>
            /// Removes at specified index
            /// </summary>
            /// <param name="index">The index.</param>
            public void RemoveAt(int index)
            {
                enValues_.RemoveAt(index);

                Save();
            }

            #endregion

            #region Private members

            /// <summary>
            /// Clears this instance.
            /// </summary>
            private void Clear()
            {
                // Dispose nulls the list, after which Values, Add and RemoveAt throw
                // NullReferenceException on this instance.
                if (enValues_ != null)
                {
                    enValues_.Clear();
                }

                enValues_ = null;

                if (sessionState_ != null)
                {
                    sessionState_[SESSION_NAME] = null;
                }
            }

            /// <summary>
            /// Saves this instance to session state
            /// </summary>
            private void Save()
            {
                // Stores an array copy, so later list changes are not seen in the session until
                // the next Save.
                sessionState_[SESSION_NAME] = enValues_.ToArray();
            }

            #endregion

            #region IDisposable Members

            /// <summary>
            /// Clears stored values
            /// </summary>
            public void Dispose()
            {
                Clear();
            }

            #endregion
        }

        #endregion

        #region Private fields

        private StoredList storedList_;

        #endregion

        #region Protected fields

        /// <summary>
        /// Top panel
        /// </summary>
        protected Panel pnlTop;

        /// <summary>
        /// List of enumerated values
        /// </summary>
        protected ListBox lstEnums;

        /// <summary>
        /// Add new value button
        /// </summary>
        protected Button btnAdd;

        /// <summary>
        /// Edit value button
        /// </summary>
        protected Button btnEdit;

        /// <summary>
        /// Remove value button
        /// </summary>
        protected Button btnRemove;

        /// <summary>
        /// bottom panel
        /// </summary>
        protected Panel pnlBottom;

        /// <summary>
        /// New value name label
        /// </summary>
        protected Label lblName;

        /// <summary>
        /// New value name text box
        /// </summary>
        protected TextBox txtName;

        /// <summary>
        /// Ok button
        /// </summary>
        protected Button btnOK;

        /// <summary>
        /// Cancel button
        /// </summary>
        protected Button btnCancek;

        #endregion

        #region Protected members

        /// <summary>
        /// On page load
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A new StoredList on each request starts empty and fills from the session on first
            // read.
            storedList_ = new StoredList(this.Session);

            lstEnums.DataSource = storedList_.Values;

            lstEnums.DataBind();
        }

        #endregion

        #region Public members

        /// <summary>
        /// Loads data
        /// </summary>
        public override void LoadData()
        {
            // The list starts from the type's values alone: what the session holds from an earlier
            // load or edit is dropped first.
            this.Session.Remove("enValues");
            storedList_ = new StoredList(this.Session);

            EnumerationType eType = (EnumerationType)_editedDataType;

            Array.ForEach(eType.EnumerationValues,
                          enValue => storedList_.Add(enValue.Name));

            lstEnums.DataSource = storedList_.Values;

            lstEnums.DataBind();
        }

        /// <summary>
        /// Handles remove button action
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing
        /// the event data.</param>
        protected void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstEnums.SelectedIndex > -1)
            {
                // SelectedIndex matches the stored list position only because the list box is
                // always bound straight from storedList_.Values.
                storedList_.RemoveAt(lstEnums.SelectedIndex);
            }

            lstEnums.DataSource = storedList_.Values;

            lstEnums.DataBind();
        }

        /// <summary>
        /// Handles add button's action
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing
        /// the event data.</param>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            pnlTop.Visible = false;
            pnlBottom.Visible = true;
        }

        /// <summary>
        /// Handles cancel button's action
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing
        /// the event data.</param>
        protected void btnCancek_Click(object sender, EventArgs e)
        {
            pnlTop.Visible = true;

            pnlBottom.Visible = false;
        }

        /// <summary>
        /// Handles ok button's action
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing
        /// the event data.</param>
        protected void btnOK_Click(object sender, EventArgs e)
        {
            // The text is added as is, so empty and duplicate names are accepted; the list is
            // shown again.
            storedList_.Add(txtName.Text);

            btnCancek_Click(sender, e);

            lstEnums.DataSource = storedList_.Values;

            lstEnums.DataBind();
        }

        /// <summary>
        /// Returns builded data type
        /// </summary>
        public override DataType DataType
        {
            get
            {
                // Changes the edited instance in place when there is one, so callers holding it
                // see the new values too.
                EnumerationType eType = (EnumerationType)_editedDataType ?? new EnumerationType();

                List<EnumerationValue> enValues = new List<EnumerationValue>();

                EnumerationValue enValue;

                foreach (string value in storedList_.Values)
                {
                    enValue = new EnumerationValue();

                    enValue.Name = value;

                    enValues.Add(enValue);
                }

                eType.EnumerationValues = enValues.ToArray();

                return eType;
            }
        }

        #endregion
    }
}
