/*
 * Edits a declared type, which points at one of the current package's type declarations. Each load
 * maps declaration ids to declarations and binds the ids to cmbTypes. DataType wraps the
 * declaration for the selected id in a new DeclaredType.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace MiriDor.Editor.Types
{
    public partial class DeclaredTypeControl : BaseTypeControl
    {   
        /// <summary>
        /// Keyed by declaration Id. When two declarations share an id, only the first is kept. The
        /// map belongs to this control instance and is refilled by OnLoad and LoadData.
        /// </summary>
        private Dictionary<string, Aspose.Workflow.Xpdl.Elements.TypeDeclaration> listTypes = new Dictionary<string, Aspose.Workflow.Xpdl.Elements.TypeDeclaration>();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
		    Aspose.Workflow.Xpdl.Elements.TypeDeclarations.DefinedTypeEnumerator enumerator = package.TypeDeclarations.GetEnumerator();
		    while (enumerator.MoveNext())
		    {
                Aspose.Workflow.Xpdl.Elements.TypeDeclaration typeDecl = enumerator.Current;
			    // The ContainsKey check lets OnLoad and LoadData both fill the map in one request
			    // without the duplicate-key exception from Dictionary.Add.
			    if (!listTypes.ContainsKey(typeDecl.Id))
                    listTypes.Add(typeDecl.Id, typeDecl);
		    }
            cmbTypes.DataSource = listTypes.Keys;
            cmbTypes.DataBind();
        }

        public override Aspose.Workflow.Xpdl.Elements.DataType DataType
        {
            get
            {
                // The selected id must be a key of listTypes. An empty list or empty selection
                // makes the Dictionary indexer throw KeyNotFoundException.
                return new Aspose.Workflow.Xpdl.Elements.DeclaredType { SubType = listTypes[cmbTypes.SelectedValue] };
            }
        }

        /// <summary>
        /// MainType calls this before adding the control to its placeholder, so it can run before
        /// this control's OnLoad. That is why the map is filled and bound here too, before the
        /// edited id is selected.
        /// </summary>
        public override void LoadData()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.TypeDeclarations.DefinedTypeEnumerator enumerator = package.TypeDeclarations.GetEnumerator();
            while (enumerator.MoveNext())
            {
                Aspose.Workflow.Xpdl.Elements.TypeDeclaration typeDecl = enumerator.Current;
                if (!listTypes.ContainsKey(typeDecl.Id))
                    listTypes.Add(typeDecl.Id, typeDecl);
            }
            cmbTypes.DataSource = listTypes.Keys;
            cmbTypes.DataBind();
            // Id also names a declared type nested in another type, which has no SubType resolved.
            cmbTypes.SelectedValue = ((Aspose.Workflow.Xpdl.Elements.DeclaredType)_editedDataType).Id;
        }
    }
}
