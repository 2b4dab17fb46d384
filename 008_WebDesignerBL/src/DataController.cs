/*
 * Keeps one shared controller that loads XPDL packages by id through DataGateway, remembers the
 * factory that parsed the last one, and notifies listeners. GetPackageById picks a PackageFactory
 * from the raw bytes and stores it. UpdatePackageById and GetPackageContentAsBase64 then serialize
 * with that same factory, so they must come after a load. Listeners register one handler per
 * Events value. SetCurrentPackageId raises PackageChanged, and SetEditor raises ElementEdit with a
 * node path in EditorChangeArgs.
 */
using System;
using System.Collections.Generic;
using Aspose.Workflow.Xpdl.Elements;
using WebDesignerBL.XPDLFactories;

namespace WebDesignerBL
{
    /// <summary>
    /// Event data for ElementEdit, holding the node path passed to SetEditor.
    /// </summary>
    public class EditorChangeArgs : EventArgs
    { 
        private String _nodeValue;

        public EditorChangeArgs(String nodePath)
        {
            _nodeValue = nodePath;
        }

        public String NodeValue
        {
            get { return _nodeValue; }
        }
       
    }

    public class DataController
    {
        #region Singleton implementation
        private static DataController _dc = null;
        private DataController() { }

        public static DataController Instance
        {
            get
            {
                // The instance is created on first access and reused afterwards; the private
                // constructor prevents any other instance.
                if (_dc == null)
                    _dc = new DataController();
                return _dc;
            }
        }
        #endregion

        #region Enum and Events
        public enum Events { PackageChanged, ElementEdit }
        protected event EventHandler OnCurrentPackageChanged;
        protected event EventHandler OnEditorChanged;

        /// <summary>
        /// Records the single handler subscribed for each event, so RemoveEvent can find the same
        /// delegate again to detach it.
        /// </summary>
        protected Dictionary<Events, EventHandler> eventsHandled = new Dictionary<Events, EventHandler>();

        public void RegisterEvent(Events ev, EventHandler handler)
        {
            // A second registration for an event that is already present is ignored, so to swap
            // handlers, unregister first.
            if (!eventsHandled.ContainsKey(ev))
            {
                AddEvent(ev, handler);
                // add this to the events list
                eventsHandled.Add(ev, handler);
            }
        }

        private void AddEvent(Events ev, EventHandler handler)
        {
            switch (ev)
            {
                case Events.ElementEdit:
                    OnEditorChanged += handler;
                    break;
                case Events.PackageChanged:
                    OnCurrentPackageChanged += handler;
                    break;
            }
        }

        public void UnregisterEvent(Events ev)
        {
            if (eventsHandled.ContainsKey(ev))
            {
                // remove the event
                RemoveEvent(ev);
                // remove from the local list
                eventsHandled.Remove(ev);
            }
        }

        private void RemoveEvent(Events ev)
        {
            // The indexer throws if the key is absent, so callers check or iterate existing keys
            // before calling this.
            EventHandler handler = eventsHandled[ev];
            switch (ev)
            {
                case Events.ElementEdit:
                    OnEditorChanged -= handler;
                    break;
                case Events.PackageChanged:
                    OnCurrentPackageChanged -= handler;
                    break;
            }
        }

        public void ClearAllEvents()
        {
            // RemoveEvent only detaches delegates and does not change the dictionary, so iterating
            // Keys here is allowed; the dictionary is emptied only after the loop.
            foreach (Events enumKey in eventsHandled.Keys)
            {
                RemoveEvent(enumKey);
            }
            eventsHandled.Clear();
        }
        #endregion

        private PackageFactory xpdlFactory_ = null;
        private string currentPackageId_ = null;

        public PackageFactory XpdlFactory
        {
            get { return xpdlFactory_; }
        }

        public string[] GetListPackageIDs()
        {
            return DataGateway.Instance.GetPackageIDs();
        }

        public Package GetPackageById(string packageId)
        {
            byte[] xpdlContent = DataGateway.Instance.GetXPDLContent(packageId);
            // Every load replaces the stored factory, so later saves and Base64 exports use the
            // format of the most recently loaded package, not necessarily the current one.
            xpdlFactory_ = PackageFactory.Create(xpdlContent);
            return xpdlFactory_.CreatePackage(xpdlContent);
        }

        public void SetCurrentPackageId(string Id)
        {
            // Only the id is stored. Listeners receive a null sender and empty args, and must call
            // GetSelectedPackage, which reloads the package from the gateway and returns a new
            // object each time.
            currentPackageId_ = Id;
            // fire the event
            if (OnCurrentPackageChanged != null)
                OnCurrentPackageChanged(null, new EventArgs());        
        }

        public Package GetSelectedPackage()
        {
            return GetPackageById(currentPackageId_);
        }

        public void SetEditor(string nodeValuePath)
        {
            if (OnEditorChanged != null)
                OnEditorChanged(null, new EditorChangeArgs(nodeValuePath));
        }

        public void UpdatePackageById(Package package)
        {
            // Needs a prior GetPackageById, since xpdlFactory_ starts null and the package type
            // must match that factory's format.
            byte[] xpdlContent = xpdlFactory_.TransformPackageToBytes(package);
            DataGateway.Instance.UpdateXPDLContent(package.Id, xpdlContent);
        }

        public String GetPackageContentAsBase64(Package package)
        {
            byte[] xpdlContent = xpdlFactory_.TransformPackageToBytes(package);
            return System.Convert.ToBase64String(xpdlContent);
        }
    }

    public interface IDataContainer
    {
        void SetDataController(DataController dc);
    }
}
