/*
 * Edits one type declaration of the current XPDL package. LoadData shows its name, id, description
 * and data type, the type through the nested type editor. Save writes them back or adds a new
 * declaration when none is found, and Remove deletes it. Declarations are looked up only at
 * package level, by the id in the third '$' segment of collectionName_.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
    public class DefinedType : BaseCollectionControl
    {

        #region Controls

        protected TextBox txtId;
        protected TextBox txtName;
        protected TextBox txtDesc;
        protected Types.MainType mnEditor;

        #endregion

        public override void LoadData()
        {
            TypeDeclaration def = (TypeDeclaration) GetCollectionElement(CurrentPackage, collectionName_);
            if (def != null)
            {
                txtName.Text = def.Name;
                txtId.Text = def.Id;
                txtDesc.Text = def.Description;
                //load type
                mnEditor.SetDataType(def.DataType);
                mnEditor.LoadData();
            }
        }

        /// <summary>
        /// Searches the package argument, but reads the id from collectionName_ rather than from
        /// name. Only a name of exactly three segments is searched, e.g. "a$b$t1" finds id "t1";
        /// any other count gives null.
        /// </summary>
        public override object GetCollectionElement(Package package, string name)
        {
            TypeDeclarations declarations = package.TypeDeclarations;
            var iter = declarations.GetEnumerator();
            TypeDeclaration def = null;
            string[] p = collectionName_.Split(new[] { '$' });
            if (p.Length == 3)
            {
                string id = p[2];
                while (iter.MoveNext())
                {
                    if (iter.Current.Id == id)
                    {
                        def = iter.Current;
                        break;
                    }
                }
            }
            return def;
        }

        public override void Save()
        {
            Package package = CurrentPackage;
            var def = GetCollectionElement(package, collectionName_) as TypeDeclaration;
            if (def == null)
            {
                Add();
                return;
            }
            // Updates the found declaration in place, Id included.
            def.Name = txtName.Text;
            def.Id = txtId.Text;
            def.Description = txtDesc.Text;
            //save type
            def.DataType = mnEditor.DataType;
            SaveData(package);
        }

        public override void Remove()
        {
            Package package = CurrentPackage;
            var def = GetCollectionElement(package, collectionName_) as TypeDeclaration;
            package.TypeDeclarations.Remove(def);
            SaveData(package);
        }

        /// <summary>
        /// Adds a new declaration built from the form to the package; Save calls this when the
        /// lookup finds no match.
        /// </summary>
        public override void Add()
        {
            Package package = CurrentPackage;
            TypeDeclaration def = new TypeDeclaration();
            def.Name = txtName.Text;
            def.Id = txtId.Text;
            def.Description = txtDesc.Text;
            //save type
            def.DataType = mnEditor.DataType;
            package.TypeDeclarations.Add(def);
            SaveData(package);
        }
    }
}
