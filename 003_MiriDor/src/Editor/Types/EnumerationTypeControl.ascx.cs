using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
	public class EnumerationTypeControl : BaseTypeControl
	{
		#region Private stuff

		/// <summary>
		/// Class manage stored in the session enumeration values
		/// </summary>
		private class StoredList: IDisposable
		{
			#region Consts

			/// <summary>
			/// Name of the session
			/// </summary>
			const string SESSION_NAME = "enValues";

			#endregion

			#region Fields

			/// <summary>
			/// Sessions state
			/// </summary>
			private readonly HttpSessionState sessionState_;

			/// <summary>
			/// Array of current enumerations values. 
			/// Is used to work with array in more longvity methods and property.
			/// </summary>
			private List<string> enValues_ = new List<string>();

			#endregion

			/// <summary>
			/// Constructor
			/// </summary>
			public StoredList(HttpSessionState sessionState)
			{
				sessionState_ = sessionState;
			}

			/// <summary>
			/// Returns array of stored values of enumeration
			/// </summary>
			public string[] Values
			{
				get {
					if (enValues_.Count > 0) return enValues_.ToArray();
					
					// The session value is read only while the local list is empty, so values
					// already loaded are not appended a second time.
					if (sessionState_[SESSION_NAME] != null)
					{
						string[] values = (string[])sessionState_[SESSION_NAME];
						enValues_.AddRange(values);
					}
						
					return enValues_.ToArray(); }
			}

			/// <summary>
			/// Method adds enumeration value to Session
			/// </summary>
			/// <param name="value">Value of enumeration</param>
			public void Add(string value)
			{
				// Every change is written straight back to the session so the list survives the
				// next page request.
				enValues_.Add(value);
				Save();
			}

			/// <summary>
			/// Method removes value from the Session. Is used by btnRemove_Click() method.
			/// </summary>
			/// <param name="index">Removable index</param>
			public void RemoveAt(int index)
			{
				enValues_.RemoveAt(index);
				Save();
			}

			/// <summary>
			/// Method replaces the value at an index. Is used by btnOK_Click() after btnEdit_Click().
			/// </summary>
			public void Replace(int index, string value)
			{
				enValues_[index] = value;
				Save();
			}

			#region Private methods

			/// <summary>
			/// When call it to remove Session!
			/// </summary>
			private void Clear()
			{
				if (enValues_ != null)
					enValues_.Clear();

				// After Clear the list is null, so Values, Add and Save can no longer be used on
				// this instance.
				enValues_ = null;

				if (sessionState_ != null)
					sessionState_[SESSION_NAME] = null;
			}

			/// <summary>
			/// Method saves changes in the Session
			/// </summary>
			private void Save()
			{
				sessionState_[SESSION_NAME] = enValues_.ToArray();
			}

			#endregion

			#region IDisposable Members

			public void Dispose()
			{
				this.Clear();
			}

			#endregion
		}

		#endregion
		/// <summary>
		/// Class manages stored enumreations values
		/// </summary>
		private StoredList storedList_;

		protected Panel pnlTop;
		protected ListBox lstEnums;
		protected Button btnAdd;
		protected Button btnEdit;
		protected Button btnRemove;
		protected Panel pnlBottom;
		protected Label lblName;
		protected TextBox txtName;
		protected Button btnOK;
		protected Button btnCancek;

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// A new wrapper is made per request; its contents come from the session, not from view
			// state.
			storedList_ = new StoredList(Session);
			lstEnums.DataSource = storedList_.Values;
			lstEnums.DataBind();
		}	

		#region IEditableControl Members

		/// <summary>
		/// Inits data from XPDL format to a control state.
		/// </summary>
		public override void LoadData()
		{
			// The list starts from the type's values alone: what the session holds from an
			// earlier load or edit is dropped first.
			Session.Remove("enValues");
			storedList_ = new StoredList(Session);

			EnumerationType enType = (EnumerationType)_editedDataType;
			// Throws if the edited type is not set, because enType is used without a null check.
			Array.ForEach(enType.EnumerationValues, enValue => storedList_.Add(enValue.Name));
			lstEnums.DataSource = storedList_.Values;
			lstEnums.DataBind();
		}

		/// <summary>
		/// Click on Remove value button
		/// </summary>
		protected void btnRemove_Click(object sender, EventArgs e)
		{
			// Nothing is selected when SelectedIndex is -1, so there is nothing to remove.
			if (lstEnums.SelectedIndex < 0) return;
			// The list box and stored list are bound from the same array, so their indexes match.
			storedList_.RemoveAt(lstEnums.SelectedIndex);
			lstEnums.DataSource = storedList_.Values;
			lstEnums.DataBind();
		}

		/// <summary>
		/// Click on Add new value button
		/// Switch to add value editor
		/// </summary>
		protected void btnAdd_Click(object sender, EventArgs e)
		{
			pnlTop.Visible = false;
			pnlBottom.Visible = true;
		}


		/// <summary>
		/// Click on Edit value button
		/// Switch to the value editor with the selected value, which OK then replaces
		/// </summary>
		protected void btnEdit_Click(object sender, EventArgs e)
		{
			if (lstEnums.SelectedIndex < 0) return;
			ViewState["editIndex"] = lstEnums.SelectedIndex;
			txtName.Text = lstEnums.SelectedValue;
			btnAdd_Click(sender, e);
		}

		/// <summary>
		/// Cancel button handler
		/// </summary>
		protected void btnCancek_Click(object sender, EventArgs e)
		{
			ViewState.Remove("editIndex");
			pnlTop.Visible = true;
			pnlBottom.Visible = false;
		}

		/// <summary>
		/// OK button handler
		/// </summary>
		protected void btnOK_Click(object sender, EventArgs e)
		{
			// The text is added as typed; empty or repeated names are not rejected here. An edited
			// value is replaced in place; either way the list is shown again.
			if (ViewState["editIndex"] != null)
				storedList_.Replace((int) ViewState["editIndex"], this.txtName.Text);
			else
				storedList_.Add(this.txtName.Text);
			btnCancek_Click(sender, e);
			lstEnums.DataSource = storedList_.Values;
			lstEnums.DataBind();
		}

		/// <summary>
		/// Returns current edited object
		/// </summary>
		public override DataType DataType
		{
			get
			{
				// Reuses the edited enumeration when present and replaces all of its values with
				// the stored ones.
				EnumerationType enumeration = ((EnumerationType)_editedDataType) ?? new EnumerationType();
				List<EnumerationValue> values = new List<EnumerationValue>();
				foreach (string value in storedList_.Values)
				{
					EnumerationValue enumValue = new EnumerationValue();
					enumValue.Name = value;
					values.Add(enumValue);
				}
				enumeration.EnumerationValues = values.ToArray();
				return enumeration;
			}
		}

		#endregion
	}
}
