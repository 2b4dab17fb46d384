/*
 * Base classes for the editor controls: they share the package being edited through
 * Session["currPackage"] and write it back through a DataController. The default Save, LoadData,
 * IsChanged, EditedValue, Add, Remove and GetCollectionElement throw NotSupportedException, so a
 * derived editor must override whichever of them its host calls.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;
using WebDesignerBL;

namespace MiriDor.Editor
{
   public class BaseControl : UserControl,IEditableControl,  IDataContainer
    {
        private DataController _dataController = null;

        /// <summary>
        /// The first read after the session entry is cleared pulls the selected package from the
        /// data controller and caches it, so SetDataController must have been called by then; later
        /// reads share that one object until it is replaced or removed.
        /// </summary>
        protected Package CurrentPackage
        {
            get
            {
                Package pkg = null;
                if (Session["currPackage"] != null)
                    pkg = (Package) Session["currPackage"];
                else
                {
                    pkg = _dataController.GetSelectedPackage();
                    Session["currPackage"] = pkg;
                }

                return pkg;
            }
            set
            {
                if (value == null)
                    Session.Remove("currPackage");
                else
                    Session["currPackage"] = value;
            }
        }

        protected void SaveData()
        {
            _dataController.UpdatePackageById(CurrentPackage);
        }

        /// <summary>
        /// Putting the package in session first keeps later CurrentPackage reads on the object that
        /// was just written.
        /// </summary>
        protected void SaveData(Package package)
        {
            Session["currPackage"] = package;
            _dataController.UpdatePackageById(package);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }


        public virtual void Save()
        {
            throw new NotSupportedException();
        }

        public virtual void LoadData()
        {
            throw new NotSupportedException();
        }

        public virtual bool IsChanged
        {
            get { throw new NotSupportedException(); }
        }

        public virtual object EditedValue
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public virtual  bool IsCollectionEditor
        {
            get { return false;}
        }

        public virtual void SetDataController(DataController dc)
        {
            _dataController = dc;
        }
    }

    /// <summary>
    /// Editors for one item of a collection; collectionName_ holds the tree node value passed to
    /// SetCollectionName.
    /// </summary>
    public class BaseCollectionControl : BaseControl, ICollectionEditor
    {
        protected string collectionName_;

        public virtual void Add()
        {
            throw new NotSupportedException();
        }

        public virtual void Remove()
        {
            throw new NotSupportedException();
        }

        public virtual void SetCollectionName(string name)
        {
            collectionName_ = name;
        }

        public virtual object GetCollectionElement(Package package, string name)
        {
            throw new NotSupportedException();
        }

        public override bool IsCollectionEditor
        {
            get { return true; }
        }
    }
}
