/*
 * Contract for an editor control that loads, saves and tracks changes to its edited value, and
 * says whether it edits a collection.
 */
using WebDesignerBL;

namespace MiriDor.Editor
{
    public interface IEditableControl : IDataContainer
    {
        void Save();
        void LoadData();
        bool IsChanged { get; }
        object EditedValue { get; set; }
        bool IsCollectionEditor { get; }
    }
}
