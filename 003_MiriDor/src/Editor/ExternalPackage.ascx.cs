/*
 * Maps the external package form to one ExternalPackage of the current package: its Reference and
 * at most one extended attribute, shown as a name and a value. Each change is applied to the
 * package object from CurrentPackage and then persisted with SaveData.
 */
using System;

using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
	/// <summary>
	/// Edits one external package reference, located by the third '$'-separated part of the
	/// collection name, matched against Reference.
	/// </summary>
	public class ExternalPackage : BaseCollectionControl
	{
		protected System.Web.UI.WebControls.TextBox txtRef;
		protected System.Web.UI.WebControls.TextBox txtName;
		protected System.Web.UI.WebControls.TextBox txtValue;

		protected void Page_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Only the first extended attribute is shown. With no attributes the name and value boxes
		/// keep their text, and with no matching entry nothing is filled.
		/// </summary>
		public override void LoadData()
		{
			Package package = this.CurrentPackage;
			Aspose.Workflow.Xpdl.Elements.ExternalPackage extPack = (Aspose.Workflow.Xpdl.Elements.ExternalPackage)GetCollectionElement(package, this.collectionName_);

			if (extPack != null)
			{
				this.txtRef.Text = extPack.Reference;

				if (extPack.ExtendedAttributes.Count > 0)
				{
					this.txtName.Text = extPack.ExtendedAttributes[0].Name;
					this.txtValue.Text = extPack.ExtendedAttributes[0].Value;
				}
			}
		}

		public override void Save()
		{
			Package package = this.CurrentPackage;
			Aspose.Workflow.Xpdl.Elements.ExternalPackage extPack = (Aspose.Workflow.Xpdl.Elements.ExternalPackage) this.GetCollectionElement(package, this.collectionName_);

			// An entry the name does not match is added, as in the other editors.
			if (extPack == null)
			{
				this.Add();
				return;
			}
			extPack.Reference = this.txtRef.Text;
			// The name and value are written only when exactly one attribute exists. With none or
			// with several they are not saved, so a name typed for an entry that has no attribute
			// is dropped.
			if (extPack.ExtendedAttributes.Count == 1)
			{
				ExtendedAttribute extattr = extPack.ExtendedAttributes[0];

				extattr.Name = this.txtName.Text;
				extattr.Value = this.txtValue.Text;
			}

			this.SaveData(package);
		}

		/// <summary>
		/// An attribute is created only for a non-empty name, so a value typed without a name is
		/// not stored. The entry is appended even when its reference is already used, and
		/// GetCollectionElement then finds the first one.
		/// </summary>
		public override void Add()
		{
			Package package = this.CurrentPackage;
			Aspose.Workflow.Xpdl.Elements.ExternalPackage extPack = new Aspose.Workflow.Xpdl.Elements.ExternalPackage();

			extPack.Reference = this.txtRef.Text;

			if (!string.IsNullOrEmpty(this.txtName.Text))
			{
				ExtendedAttribute extattr = new ExtendedAttribute();

				extattr.Name = this.txtName.Text;
				extattr.Value = this.txtValue.Text;

				extPack.ExtendedAttributes.Add(extattr);
			}

			package.ExternalPackages.Add(extPack);
			this.SaveData(package);
		}

		public override void Remove()
		{
			// Removes the entry that GetCollectionElement finds by the reference in
			// collectionName_.
			Package package = this.CurrentPackage;
			Aspose.Workflow.Xpdl.Elements.ExternalPackage extPack = (Aspose.Workflow.Xpdl.Elements.ExternalPackage) this.GetCollectionElement(package, this.collectionName_);

			package.ExternalPackages.Remove(extPack);
			this.SaveData(package);
		}

		/// <summary>
		/// Expects "Package$ExternalPackage$reference"; any other number of '$' parts gives null, as
		/// does no match.
		/// </summary>
		public override object GetCollectionElement(Package package, string name)
		{
			Aspose.Workflow.Xpdl.Elements.ExternalPackage externalPackage = null;
			string[] elements = name.Split('$');

			// This matches on the name argument, whereas the Namespace editor uses
			// collectionName_; the comparison with Reference is exact.
			if (elements.Length == 3)
			{
				string id = elements[2];
				ExternalPackages.ExternalPackageEnumerator enumerator = package.ExternalPackages.GetEnumerator();

				while(enumerator.MoveNext())
				{
					if (enumerator.Current.Reference == id)
					{
						externalPackage = enumerator.Current;
						break;
					}
				}
			}

			return externalPackage;
		}
	}
}
