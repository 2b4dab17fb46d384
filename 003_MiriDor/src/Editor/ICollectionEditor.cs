using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
	/// <summary>
	/// Implemented by editors that list package elements which can be added or removed.
	/// </summary>
	public interface ICollectionEditor
	{
		void Add();

		void Remove();
		
		void SetCollectionName(string name);

		/// <summary>
		/// Get a collection for collectionName.
		/// </summary>
		/// <param name="package">Package</param>
		/// <param name="name">Collection name</param>
		/// <returns>Returns a collection element</returns>
		object GetCollectionElement(Package package, string name);
	}
}
