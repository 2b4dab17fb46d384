using System.ComponentModel;
namespace Aspose.Workflow.Xpdl
{
	/// <summary>
	/// Defines a base element in XPDL package. All elements are wrapped with this interface base
	/// </summary>
	public interface IBaseElement : ISubject, ICustomTypeDescriptor
	{
		/// <summary>
		/// Set value corresponding to given name
		/// </summary>
		/// <param name="name">Property name</param>
		/// <param name="v">Property value</param>
		/// <exception cref="XpdlException">Thrown when property name is invalid given element type</exception>
		void SetValue( string name, object v );

		/// <summary>
		/// Gets value corresponding to property name
		/// </summary>
		/// <param name="name">Property name</param>
		/// <exception cref="XpdlException">Thrown when property name is invalid given element type</exception>
		object GetValue( string name );

		/// <summary>
		/// Get all property names bound on this object
		/// </summary>
		string[] GetPropertyNames();

		/// <summary>
		/// Deletes current element in the model. Normalize function is also fired after delete operation is performed
		/// </summary>
		void Delete();

		/// <summary>
		/// Reorder elements. This method should always be called after creation of new elements on XPDL model
		/// to ensure all properties are loaded and have consistent values. Some properties are also formatted after
		/// this method is called such as IDs.
		/// </summary>
		void Normalize();

		/// <summary>
		/// Gets and sets fields status of read only.
		/// </summary>
		bool IsReadOnly { get; set; }

		/// <summary>
		/// Gets and sets field status of moveable.
		/// </summary>
		bool IsMoveable { get; set; }

		/// <summary>
		/// Event fires when particular element is deleted from XPDL model
		/// </summary>
		event OnElementDeleteEvent OnElementDelete;
	}

	/// <summary>
	///  delegate declaration for deleting element events
	/// </summary>
	public delegate void OnElementDeleteEvent( ElementEventArgs args );

}
