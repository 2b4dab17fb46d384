/*
 * Edits one namespace declaration of the current package, chosen by the name in the third
 * '$'-separated part of collectionName_. LoadData shows its name and location, Save writes them
 * back or calls Add when no namespace has that name, and Add and Remove change package.Namespaces
 * directly. Each change ends with SaveData.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MiriDor.Editor
{
    public partial class Namespace : BaseCollectionControl
    {
        public override void LoadData()
        {
            var ns = (Aspose.Workflow.Xpdl.Elements.Namespace) GetCollectionElement(CurrentPackage, collectionName_);
            // A null lookup leaves both text boxes unchanged.
            if (ns != null)
            {
                txtName.Text = ns.Name;
                txtLocation.Text = ns.Location;
            }
        }

        /// <summary>
        /// Expects collectionName_ with three '$'-separated parts, the third being the namespace
        /// name; other shapes give null.
        /// </summary>
        public override object GetCollectionElement(Aspose.Workflow.Xpdl.Elements.Package package, string name)
        {
            Aspose.Workflow.Xpdl.Elements.Namespaces namespaces = package.Namespaces;
            Aspose.Workflow.Xpdl.Elements.Namespaces.NamespaceEnumerator nsEnumerator = namespaces.GetEnumerator();
            Aspose.Workflow.Xpdl.Elements.Namespace currNamespace = null;

            string[] path = collectionName_.Split('$');

            if (path.Length == 3)
            {
                string namespaceName = path[2];

                // The first namespace whose name equals the third part, compared case-sensitively,
                // is returned.
                while (nsEnumerator.MoveNext())
                {
                    if (nsEnumerator.Current.Name == namespaceName)
                    {
                        currNamespace = nsEnumerator.Current;
                        break;
                    }
                }
            }
            return currNamespace;
        }

        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            var ns = (Aspose.Workflow.Xpdl.Elements.Namespace) GetCollectionElement(package, collectionName_);
            // An unknown name is treated as a new entry, so Save hands over to Add and returns
            // before SaveData would run twice.
            if (ns == null)
            {
                Add();
                return;
            }
            ns.Name = txtName.Text;
            ns.Location = txtLocation.Text;

            SaveData(package);
        }

        public override void Remove()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            var ns = (Aspose.Workflow.Xpdl.Elements.Namespace) GetCollectionElement(package, collectionName_);
            package.Namespaces.Remove(ns);
            SaveData(package);
        }

        public override void Add()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;

            // Names are not checked for duplicates here; a second namespace with the same name is
            // simply added.
            Aspose.Workflow.Xpdl.Elements.Namespace ns = new Aspose.Workflow.Xpdl.Elements.Namespace();
            ns.Name = txtName.Text;
            ns.Location = txtLocation.Text;
            package.Namespaces.Add(ns);
            SaveData(package);
        }
    }
}
