/*
 * Edits a union type by checking defined types of the current package; each item shows its
 * declared data type's ToString as both text and value. InitData refills the checklist whenever
 * the control loads or LoadData runs, and checks items for the union's members. DataType matches
 * the checked texts against the package's declarations and sets their data types as the members of
 * the edited union, or of a new union when none was set.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Edits Group Union Type
    /// </summary>
    public class UnionTypeControl : BaseTypeControl
    {
        /// <summary>
        /// List of declared types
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
            // Both OnLoad and LoadData run InitData; clearing keeps the declarations from being
            // listed once per call.
            this.chlTypes.Items.Clear();

            UnionType unionType = (UnionType) this._editedDataType;

            Package package = CurrentPackage;

            Aspose.Workflow.Xpdl.Elements.TypeDeclarations.DefinedTypeEnumerator enumerator = package.TypeDeclarations.GetEnumerator();

            while (enumerator.MoveNext())
            {
                TypeDeclaration typeDecl = enumerator.Current;

                this.chlTypes.Items.Add(new ListItem(typeDecl.DataType.ToString(), typeDecl.DataType.ToString()));
            }

            // No union set means a cast of null, which leaves every item unchecked.
            if (unionType != null)
            {
                // The counter limits checked items to the number of members with each text. For
                // example, members [B, B, C] with items B, B, C: B starts at 2, so two B items are
                // checked, and C checks its single item.
                Dictionary<string, int> counter = new Dictionary<string, int>();

                Array.ForEach(unionType.Member,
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

                foreach (DataType dataType in unionType.Member)
                {
                    foreach (ListItem item in this.chlTypes.Items)
                    {
                        if (item.Value == dataType.ToString())
                        {
                            item.Selected = true;

                            // Checked only after a match; stops once this text's occurrences are
                            // all selected, also on a later pass for a repeated member.
                            if (--counter[dataType.ToString()] <= 0)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // The message appears only if the package has no type declarations.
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
                
                // Each checked item gives one name, so equal texts from separate items are kept
                // twice.
                foreach (ListItem item in this.chlTypes.Items)
                {
                    if (item.Selected)
                    {
                        typeNames.Add(item.Value);
                    }
                }

                // An existing union is updated in place and returned; otherwise a new one is
                // built.
                UnionType unionType = (UnionType) this._editedDataType ?? new UnionType();

                Package package = CurrentPackage;
                
                Aspose.Workflow.Xpdl.Elements.TypeDeclarations.DefinedTypeEnumerator enumerator = package.TypeDeclarations.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    TypeDeclaration typeDecl = enumerator.Current;

                    // After a match, the name is removed and i is reset to -1, so the scan begins
                    // again at 0. A declaration is therefore added once per equal checked name,
                    // later declarations with the same text get none, and names with no match are
                    // left out. The result follows declaration order, not check order.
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

                // The member array is replaced as a whole by the matched data types.
                unionType.Member = types.ToArray();

                return unionType;
            }
        }
    }
}
