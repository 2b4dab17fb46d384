/*
 * Edits one external package entry of the current XPDL package, together with at most one extended
 * attribute shown as a name and value pair. The entry is found by matching its reference string
 * with the third '$' segment of the name passed in. Save updates it, or adds a new entry when none
 * matches, and Remove deletes it.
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
    public class ExternalPackage : BaseCollectionControl
    {
        protected TextBox txtRef;
        protected TextBox txtName;
        protected TextBox txtValue;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        #region Common methods

        public override void LoadData()
        {
            var ext = (Aspose.Workflow.Xpdl.Elements.ExternalPackage) GetCollectionElement(CurrentPackage, collectionName_);
            if (ext != null)
            {
                txtRef.Text = ext.Reference;

                // Only the first extended attribute is shown; with none, the name and value boxes
                // keep their current text.
                if (ext.ExtendedAttributes.Count > 0)
                {
                    txtName.Text = ext.ExtendedAttributes[0].Name;
                    txtValue.Text = ext.ExtendedAttributes[0].Value;
                }

            }
        }

        /// <summary>
        /// An entry that cannot be found is added instead of updated.
        /// </summary>
        public override void Save()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.ExternalPackage ext = (Aspose.Workflow.Xpdl.Elements.ExternalPackage)GetCollectionElement(package, collectionName_);
            if (ext == null)
            {
                Add();
                return;
            }
            ext.Reference = txtRef.Text;
            // The attribute is updated only when exactly one exists. When there is none, the typed
            // name and value are not stored, and when there are several, none of them change.
            if (ext.ExtendedAttributes.Count == 1)
            {
                var attr = ext.ExtendedAttributes[0];
                attr.Name = txtName.Text;
                attr.Value = txtValue.Text;
            }
            SaveData(package);
        }

        public override void Add()
        {
            Package package = CurrentPackage;
            Aspose.Workflow.Xpdl.Elements.ExternalPackage ext = new Aspose.Workflow.Xpdl.Elements.ExternalPackage();
            ext.Reference = txtRef.Text;
            // An attribute is created only when a name is typed, so a value without a name is
            // dropped.
            if (!String.IsNullOrEmpty(txtName.Text))
            {
                Aspose.Workflow.Xpdl.Elements.ExtendedAttribute attr = new Aspose.Workflow.Xpdl.Elements.ExtendedAttribute();
                attr.Name = txtName.Text;
                attr.Value = txtValue.Text;
                ext.ExtendedAttributes.Add(attr);
            }
            package.ExternalPackages.Add(ext);
            SaveData(package);
        }

        /// <summary>
        /// Removes the entry found by its reference, then saves the package.
        /// </summary>
        public override void Remove()
        {
            Package package = CurrentPackage;
            var extPackage = (Aspose.Workflow.Xpdl.Elements.ExternalPackage)GetCollectionElement(package, collectionName_);
            package.ExternalPackages.Remove(extPackage);
            SaveData(package);
        }

        /// <summary>
        /// Uses the name argument. It must have exactly three segments, the third being the package
        /// reference, e.g. "Package$ExternalPackage$lib.xpdl" matches reference "lib.xpdl".
        /// </summary>
        public override object GetCollectionElement(Package package, string name)
        {
            Aspose.Workflow.Xpdl.Elements.ExternalPackage extPackage = null;
            string[] p = name.Split(new[] {'$'});
            if (p.Length == 3)
            {
                string extRef = p[2];
                var iter = package.ExternalPackages.GetEnumerator();
                while (iter.MoveNext())
                {
                    if (iter.Current.Reference == extRef)
                    {
                        extPackage = iter.Current;
                        break;
                    }
                }
            }
            return extPackage;
        }

        #endregion
    }
}
