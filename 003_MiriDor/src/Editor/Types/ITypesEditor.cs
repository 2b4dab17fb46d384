using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor.Types
{
	public interface ITypesEditor
	{
		/// <summary>
		/// Returns selected data type
		/// </summary>
		DataType DataType { get; }

		/// <summary>
		/// Gives the editor the data type to show before LoadData is called.
		/// </summary>
		void SetDataType(DataType dataType);

		/// <summary>
		/// Loads data into editors elements
		/// </summary>
		void LoadData();
	}
}
