using System.Collections.Generic;
using System.Web.UI.WebControls;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    /// <summary>
    /// Edits declared type
    /// </summary>
    public class DeclaredTypeControl : BaseTypeControl
    {
        #region Protected fields

        ///<summary>
        ///Controls - declared type combobox
        ///</summary>
        protected DropDownList cmbTypes;

        #endregion

        #region Private Fields

        ///<summary>
        ///List of Type Declarations in the package
        ///</summary>
        private Dictionary<string, TypeDeclaration> listTypes =
            new Dictionary<string, TypeDeclaration>();

        #endregion

        #region Public members

        #region Protected members

        ///<summary>Raises the <see cref="E:System.Web.UI.Control.Load"></see> event.</summary>
        ///
        ///<exception cref="T:System.Web.HttpException"><see cref="P:System.Web.UI.Control.ID"></see> is null.</exception>
        ///<param name="e">An <see cref="T:System.EventArgs"></see> object that contains the event data.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            Package package = this.CurrentPackage;

            Aspose.Workflow.Xpdl.Elements.TypeDeclarations.DefinedTypeEnumerator enumerator = package.TypeDeclarations.GetEnumerator();

            while (enumerator.MoveNext())
            {
                TypeDeclaration typeDecl = enumerator.Current;

                // The check stops a duplicate Id from throwing when OnLoad runs after LoadData has
                // already filled the dictionary.
                if (!listTypes.ContainsKey(typeDecl.Id))
                {
                    listTypes.Add(typeDecl.Id, typeDecl);
                }
            }

            // Items are type Ids, so the DataType getter can look the declaration up by
            // SelectedValue.
            this.cmbTypes.DataSource = listTypes.Keys;

            this.cmbTypes.DataBind();
        }

        #endregion

        ///<summary>
        ///Build a data type
        ///</summary>
        public override DataType DataType
        {
            get
            {
                // return defined type
                return new DeclaredType()
                           {
                               SubType = listTypes[cmbTypes.SelectedValue]
                           };
            }
        }

        ///<summary>
        ///Loads data into the form
        ///</summary>
        public override void LoadData()
        {
            Package package = CurrentPackage;

            Aspose.Workflow.Xpdl.Elements.TypeDeclarations.DefinedTypeEnumerator enumerator = package.TypeDeclarations.GetEnumerator();

            while (enumerator.MoveNext())
            {
                TypeDeclaration typeDecl = enumerator.Current;

                // Add with no duplicate check throws ArgumentException if an Id is already
                // present, for example when OnLoad has run first on the same instance.
                listTypes.Add(typeDecl.Id, typeDecl);
            }

            cmbTypes.DataSource = listTypes.Keys;

            cmbTypes.DataBind();

            // Throws if the declared type's Id is not among the package declarations.
            cmbTypes.SelectedValue = ((DeclaredType)_editedDataType).SubType.Id;
        }

        #endregion
    }
}
