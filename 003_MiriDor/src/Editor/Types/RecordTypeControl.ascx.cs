/*
 * Edits a record type as a check box list of the package's type declarations, keyed by each
 * declaration's DataType.ToString(). InitData fills the list on each load and checks the current
 * members; the DataType getter turns the checked items back into the record's member array.
 */
using System.Collections.Generic;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
	public class RecordTypeControl : BaseTypeControl
	{
		protected System.Web.UI.WebControls.CheckBoxList chlTypes;
		protected System.Web.UI.WebControls.Label lblMsg;

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			this.InitData();
		}

		private void InitData()
		{
			// The items are rebuilt from the declarations on every call, and the checks come from
			// the stored members, not from earlier selections.
			this.chlTypes.Items.Clear();
			RecordType recordType = (RecordType) _editedDataType;
			TypeDeclarations.DefinedTypeEnumerator defTypesEnum =
				this.CurrentPackage.TypeDeclarations.GetEnumerator();

			while (defTypesEnum.MoveNext())
			{
				TypeDeclaration typeDecl = defTypesEnum.Current;
				this.chlTypes.Items.Add(new System.Web.UI.WebControls.ListItem(typeDecl.DataType.ToString(),
				                                                                typeDecl.DataType.ToString()));
			}

			if (recordType != null)
			{
				// counter holds how many times each member name occurs; for example, members A, A,
				// B give A=2 and B=1.
				Dictionary<string, int> counter = new Dictionary<string, int>();
				System.Array.ForEach<DataType>(
					recordType.Member,
					delegate(DataType type)
					{
						if (counter.ContainsKey(type.ToString()))
						{
							counter[type.ToString()] = counter[type.ToString()] + 1;
						}
						else counter.Add(type.ToString(), 1);
					});


				foreach (DataType definedType in recordType.Member)
				{
					foreach (System.Web.UI.WebControls.ListItem item in this.chlTypes.Items)
					{
						if (item.Value == definedType.ToString())
						{
							item.Selected = true;
							// Stops scanning items for this member once all its occurrences are
							// matched; with one occurrence only the first item of that name is
							// checked, and a later pass for a repeated member stops at its first item.
							if (--counter[definedType.ToString()] <= 0) break;
						}
					}
				}
			}

			// The message shows only when the package has no type declarations.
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
				List<DataType> members = new List<DataType>();
				List<string> recordNames = new List<string>();

				foreach (System.Web.UI.WebControls.ListItem item in this.chlTypes.Items)
				{
					if (item.Selected) recordNames.Add(item.Value);
				}

				// Reuses the edited record, or a new one, and replaces its members. Declarations
				// are walked in order; each one consumes every checked name equal to its own and
				// adds its DataType once per name, with i = -1 restarting the scan after each
				// RemoveAt. For example, declarations A and B, both checked, give members [A, B]
				// in whatever order the items were checked.
				RecordType recordType = (RecordType) _editedDataType ?? new RecordType();
				TypeDeclarations.DefinedTypeEnumerator enumerator =
					this.CurrentPackage.TypeDeclarations.GetEnumerator();

				while (enumerator.MoveNext())
				{
					TypeDeclaration decl = enumerator.Current;

					for (int i = 0; i < recordNames.Count; i++)
					{
						if (recordNames[i] == decl.DataType.ToString())
						{
							members.Add(decl.DataType);
							recordNames.RemoveAt(i);
							i = -1;
						}
					}
				}

				recordType.Member = members.ToArray();
				return recordType;
			}
		}
	}
}
