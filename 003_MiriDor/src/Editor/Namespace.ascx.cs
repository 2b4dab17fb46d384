/*
 * Edits one namespace of the current package, its name and location, finding it by Name and
 * persisting every change through SaveData.
 */
using System;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
	/// <summary>
	/// Edits one namespace, found by the third '$'-separated part of the collection name.
	/// </summary>
	public class Namespace : BaseCollectionControl
	{
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.TextBox txtLocation;

		public override void LoadData()
		{
			Package package = this.CurrentPackage;
			Aspose.Workflow.Xpdl.Elements.Namespace currNamespace = (Aspose.Workflow.Xpdl.Elements.Namespace) GetCollectionElement(package, this.collectionName_);

			if (currNamespace != null)
			{
				this.txtName.Text = currNamespace.Name;
				this.txtLocation.Text = currNamespace.Location;
			}
		}

		public override object GetCollectionElement(Package package, string name)
		{
			// The given package is searched, but the key comes from collectionName_ and not from
			// name. Names without exactly three parts give null, as does a name that matches
			// nothing.
			Namespaces namespaces = package.Namespaces;
			Namespaces.NamespaceEnumerator enumerator = namespaces.GetEnumerator();
			Aspose.Workflow.Xpdl.Elements.Namespace nspace = null;
			string[] elements = this.collectionName_.Split('$');

			if (elements.Length == 3)
			{
				string nspaceName = elements[2];

				while(enumerator.MoveNext())
				{
					if (enumerator.Current.Name == nspaceName)
					{
						nspace = enumerator.Current;
						break;
					}
				}
			}

			return nspace;
		}

		public override void Save()
		{
			Package package = this.CurrentPackage;
			Aspose.Workflow.Xpdl.Elements.Namespace nspace = (Aspose.Workflow.Xpdl.Elements.Namespace) this.GetCollectionElement(package, this.collectionName_);

			// No match turns the save into an Add; otherwise the found namespace is updated in
			// place.
			if (nspace == null) this.Add();
			else
			{
				nspace.Name = this.txtName.Text;
				nspace.Location = this.txtLocation.Text;

				this.SaveData(package);
			}
		}

		public override void Remove()
		{
			Package package = this.CurrentPackage;
			Aspose.Workflow.Xpdl.Elements.Namespace nspace = (Aspose.Workflow.Xpdl.Elements.Namespace) this.GetCollectionElement(package, this.collectionName_);

			package.Namespaces.Remove(nspace);
			this.SaveData(package);
		}

		public override void Add()
		{
			// Appends without checking for an existing namespace of the same name; lookups then
			// return the first one.
			Package package = this.CurrentPackage;
			Aspose.Workflow.Xpdl.Elements.Namespace nspace = new Aspose.Workflow.Xpdl.Elements.Namespace();

			nspace.Name = this.txtName.Text;
			nspace.Location = this.txtLocation.Text;

			package.Namespaces.Add(nspace);
			this.SaveData(package);
		}
	}
}
