using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;
using Aspose.Workflow.Xpdl.Elements.TypeDeclarations;

namespace MiriDor.Editor.Types
{
	/// <summary>
	/// Edits a union data type as a set of ticks over every type declared in the current package.
	/// </summary>
	public class UnionTypeControl : BaseTypeControl
	{
		protected CheckBoxList chlTypes;
		protected Label lblMsg;

		#region IEditableControl Members

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			InitData();
		}

		private void InitData()
		{
			// Items are rebuilt on every load; the control is added during the page's load, so
			// the ticks posted back are applied after this.
			this.chlTypes.Items.Clear();
			UnionType unionType = (UnionType)_editedDataType;
			DefinedTypeEnumerator definedTypeEnumerator = this.CurrentPackage.TypeDeclarations.GetEnumerator();
			while (definedTypeEnumerator.MoveNext())
			{
				TypeDeclaration typeDeclaration = definedTypeEnumerator.Current;
				this.chlTypes.Items.Add(new ListItem(typeDeclaration.DataType.ToString(), typeDeclaration.DataType.ToString()));
			}

			//Selects as many items as there are occurrences of each type inside the union
			if (unionType != null)
			{
				Dictionary<string, int> counter = new Dictionary<string, int>();
				// Counts how many times each type name occurs in the union, e.g. members A, A, B
				// give A=2, B=1.
				Array.ForEach(unionType.Member, (type) => {
					if (counter.ContainsKey(type.ToString()))
						counter[type.ToString()]++;
					else
						counter.Add(type.ToString(), 1);
				});

				foreach (DataType dataType in unionType.Member)
				{
					foreach (ListItem item in this.chlTypes.Items)
					{
						if (item.Value == dataType.ToString())
						{
							item.Selected = true;
							// Stops scanning once this name has been ticked as many times as it
							// occurs; a check box can only be ticked once, so duplicates in the
							// list are needed to show repeats. A later pass for a repeated member
							// stops at its first item, already ticked.
							if (--counter[dataType.ToString()] <= 0) break;
							continue;
						} 
					}
				}
			}

			// An empty list means the package declares no types, so the union has nothing to
			// choose from.
			this.lblMsg.Text = this.chlTypes.Items.Count == 0 ? "Create a Defined Type(s) first" : string.Empty;
		}

		public override void LoadData()
		{
			this.InitData();
		}

		public override DataType DataType
		{
			get
			{
				List<DataType> dataTypeList = new List<DataType>();
				List<string> unionTypesList = new List<string>();
				foreach (ListItem item in this.chlTypes.Items)
				{
					if (item.Selected)
						unionTypesList.Add(item.Value);
				}
				// Reuses the edited union when there is one, so its other settings are kept and
				// only Member is replaced.
				UnionType unionType = ((UnionType)_editedDataType) ?? new UnionType();
				DefinedTypeEnumerator definedTypeEnumerator = this.CurrentPackage.TypeDeclarations.GetEnumerator();
				TypeDeclaration typeDeclaration;
				int i;
				while (definedTypeEnumerator.MoveNext())
				{
					typeDeclaration = definedTypeEnumerator.Current;

					// Each selected name is matched once per declaration and removed, so a name
					// listed twice in the package is added once per remaining selection.
					for (i = 0; i < unionTypesList.Count; i++)
					{
						if (unionTypesList[i] == typeDeclaration.DataType.ToString())
						{
							dataTypeList.Add(typeDeclaration.DataType);
							unionTypesList.RemoveAt(i);
							// Resetting to -1 makes the loop increment bring the scan back to
							// index 0 after the removal shifted the list.
							i = -1; //to continue scan from the beginning
						}
					}
				}
				unionType.Member = dataTypeList.ToArray();
				return unionType;
			}
		}

		#endregion
	}
}
