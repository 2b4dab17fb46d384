/*
 * Edits one type declaration of the current package, chosen by the third '$'-separated part of
 * collectionName_. LoadData copies the declaration into the form and hands its data type to
 * mnEditor. Save updates it, or adds a new one when none matches. Remove takes it out of
 * package.TypeDeclarations, and every change is written back with SaveData(package).
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
    public partial class DefinedType : BaseCollectionControl
    {
        public override void LoadData()
        {
            Aspose.Workflow.Xpdl.Elements.TypeDeclaration typeDec = (Aspose.Workflow.Xpdl.Elements.TypeDeclaration)GetCollectionElement(CurrentPackage, collectionName_);
            if (typeDec != null)
            {
                txtName.Text = typeDec.Name;
                txtId.Text = typeDec.Id;
                txtDesc.Text = typeDec.Description;
                mnEditor.SetDataType(typeDec.DataType);
                mnEditor.LoadData();
            }
        }

        /// <summary>
        /// Searches the given package's declarations but splits collectionName_, not the name
        /// argument. Only a name of exactly three parts is searched, such as
        /// "Package$TypeDeclaration$T1" with id "T1". The first declaration with that Id wins, and
        /// any other shape or no match returns null.
        /// </summary>
        public override object GetCollectionElement(Aspose.Workflow.Xpdl.Elements.Package package, string name)
        {
            TypeDeclarations elements = package.TypeDeclarations;
            TypeDeclarations.DefinedTypeEnumerator enumerator = elements.GetEnumerator();
            Aspose.Workflow.Xpdl.Elements.TypeDeclaration typeDec = null;
            string[] parts = collectionName_.Split('$');
            if (parts.Length == 3)
            {
                string id = parts[2];
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Id == id)
                    {
                        typeDec = enumerator.Current;
                        break;
                    }
                }
            }

            return typeDec;
        }

        /// <summary>
        /// Because a null lookup leads to Add, saving with a name that is not three parts always
        /// creates a new declaration.
        /// </summary>
        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.TypeDeclaration typeDec = (Aspose.Workflow.Xpdl.Elements.TypeDeclaration)GetCollectionElement(package, collectionName_);
            if (typeDec == null)
                Add();
            else
            {
                typeDec.Name = txtName.Text;
                typeDec.Id = txtId.Text;
                typeDec.Description = txtDesc.Text;
                typeDec.DataType = mnEditor.DataType;
                SaveData(package);
            }
        }

        public override void Remove()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            // The declaration is looked up before removal by the same id rule as
            // GetCollectionElement.
            Aspose.Workflow.Xpdl.Elements.TypeDeclaration typeDec = (Aspose.Workflow.Xpdl.Elements.TypeDeclaration)GetCollectionElement(package, collectionName_);
            TypeDeclarations declarations = package.TypeDeclarations;
            declarations.Remove(typeDec);
            SaveData(package);
        }

        public override void Add()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            // Always builds a base TypeDeclaration, whatever version the package is.
            // DataField.Add, by contrast, picks the 2.1 class for a 2.1 package.
            Aspose.Workflow.Xpdl.Elements.TypeDeclaration typeDec = new Aspose.Workflow.Xpdl.Elements.TypeDeclaration();
            typeDec.Name = txtName.Text;
            typeDec.Id = txtId.Text;
            typeDec.Description = txtDesc.Text;
            typeDec.DataType = mnEditor.DataType;
            package.TypeDeclarations.Add(typeDec);

            SaveData(package);
        }
    }
}
