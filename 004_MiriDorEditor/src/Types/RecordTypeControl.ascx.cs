/*
 * Edits a record type as a checklist of the current package's defined types, using each declared
 * data type's ToString as item text and value. InitData rebuilds the list on every load and on
 * LoadData, then checks the items that match the record's members. DataType maps checked texts
 * back to the declarations' data types. It stores them as the members of the edited record, or of
 * a new one when none was set.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Edits Record type
    /// </summary>
    public class RecordTypeControl : BaseTypeControl
    {
        /// <summary>
        /// List of records
        /// </summary>
        protected CheckBoxList chlTypes;

        /// <summary>
        /// Message control
        /// </summary>
        protected Label lblMsg;

        /// <summary>
        /// On page load
        /// </summary>
        /// <see cref="System.Web.UI.Control.OnLoad"/>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.InitData();
        }

        /// <summary>
        /// Inits data
        /// </summary>
        private void InitData()
        {
            // The list is cleared first because OnLoad and LoadData both call InitData; without
            // this, each declaration would be listed twice.
            this.chlTypes.Items.Clear();

            RecordType recordType = (RecordType) this._editedDataType;

            Package package = this.CurrentPackage;

            Aspose.Workflow.Xpdl.Elements.TypeDeclarations.DefinedTypeEnumerator enumerator = package.TypeDeclarations.GetEnumerator();

            while (enumerator.MoveNext())
            {
                TypeDeclaration typeDecl = enumerator.Current;

                this.chlTypes.Items.Add(new ListItem(typeDecl.DataType.ToString(), typeDecl.DataType.ToString()));
            }

            // The record is null when no data type was set, and then nothing is checked.
            if (recordType != null)
            {
                // Members are counted per ToString text, so as many items get checked as there are
                // members sharing that text. For example, members [A, A] with items A, A, A: the
                // first pass checks two items, the second stops at once, and the third item stays
                // unchecked.
                Dictionary<string, int> counter = new Dictionary<string, int>();

                Array.ForEach(recordType.Member,
                              type =>
                                  {
                                      if (counter.ContainsKey(type.ToString()))
                                      {
                                          counter[type.ToString()]++;
                                      }
                                      else
                                      {
                                          counter.Add(type.ToString(), 1);
                                      }
                                  });

                foreach (DataType dataType in recordType.Member)
                {
                    foreach (ListItem item in this.chlTypes.Items)
                    {
                        if (item.Value == dataType.ToString())
                        {
                            item.Selected = true;

                            // Checked only on a match, so the inner loop stops once this text's
                            // count is used up, and at once on a later pass for the same text.
                            if (--counter[dataType.ToString()] <= 0)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // The hint shows only when the package declares no types.
            this.lblMsg.Text = this.chlTypes.Items.Count == 0 ? "Create a Defined Type(s) first" : string.Empty;
        }

        /// <summary>
        /// Loads data
        /// </summary>
        public override void LoadData()
        {
            this.InitData();
        }

        /// <summary>
        /// Returns builded data type
        /// </summary>
        public override DataType DataType
        {
            get
            {
                List<DataType> types = new List<DataType>();

                List<string> typeNames = new List<string>();

                // Repeated texts are kept, one for each checked item.
                foreach (ListItem item in this.chlTypes.Items)
                {
                    if (item.Selected)
                    {
                        typeNames.Add(item.Value);
                    }
                }

                // When a record was set, that same instance is changed and returned.
                RecordType recordType = (RecordType) this._editedDataType ?? new RecordType();

                Package package = CurrentPackage;

                Aspose.Workflow.Xpdl.Elements.TypeDeclarations.DefinedTypeEnumerator enumerator = package.TypeDeclarations.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    TypeDeclaration typeDecl = enumerator.Current;

                    // Setting i to -1 restarts the scan at 0 after a removal, so a declaration is
                    // added once for each checked name equal to its text. For example, checked [A,
                    // A] with declarations D1 and D2 both shown as A gives members [D1's type,
                    // D1's type]. Members follow declaration order, and names that match no
                    // declaration are dropped.
                    for (int i = 0; i < typeNames.Count; i++)
                    {
                        if (typeNames[i] == typeDecl.DataType.ToString())
                        {
                            types.Add(typeDecl.DataType);

                            typeNames.RemoveAt(i);

                            i = -1;
                        }
                    }
                }

                // This replaces the whole member array, so unchecked items drop out.
                recordType.Member = types.ToArray();

                return recordType;
            }
        }
    }
}
