/*
 * Contract for a data-type editor that receives a DataType, exposes it and loads its data.
 */
using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
    public interface ITypesEditor
    {
        DataType DataType { get; }
        void SetDataType(DataType dataType);
        void LoadData();
    }
}
