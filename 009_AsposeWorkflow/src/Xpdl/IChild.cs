using System;
namespace Aspose.Workflow.Xpdl
{
	/// <summary>
	/// Defines a child element which always has a parent associated with it. All first level elements in XPDL are childs
	/// </summary>
	public interface IChild
	{
		/// <summary>
		/// Attaches this child to a new parent
		/// </summary>
		/// <param name="container">New parent</param>
		void Attach( IParent container );

		/// <summary>
		/// Detaches this child from existing parent
		/// </summary>
		void Detach();

		/// <summary>
		/// Gets parent of this child
		/// </summary>
		/// <returns>Immediate parent</returns>
		IParent GetParent();

		/// <summary>
		/// Gets only required parent from the immediate parent hierarchy
		/// </summary>
		/// <param name="parentType">System type of parent to be retrieved</param>
		/// <returns>Parent</returns>
		IParent GetParent( Type parentType );

		/// <summary>
		/// Replaces current child's parent with given new parent and transfers the child element to new
		/// parent. This method can also be called on list element to exchange lists with each other.
		/// </summary>
		/// <param name="parent"></param>
		void ResetParent( IParent parent );
	}

	/// <summary>
	///  A parent or container element which can contain one or more child elements and have list support.
	/// </summary>
	public interface IParent : IChild
	{
		/// <summary>
		/// Adds a child to this parent. Child is also added to list if parent is a list.
		/// </summary>
		/// <param name="child">Child to be added</param>
		void Add( IChild child );

		/// <summary>
		/// Removes a child from this parent. Child is also removed from list if parent is a list.
		/// </summary>
		/// <param name="child">Child to be removed</param>
		void Remove( IChild child );

		/// <summary>
		/// Checks if this parent element contains given child layered anywhere in the hierarchy
		/// </summary>
		/// <param name="child">The child to be queried</param>
		/// <returns>True if contained else false</returns>
		bool Contains( IChild child );

		/// <summary>
		/// Gets all children that belong to give system type. EG: System.Type.GetType(Aspose.Workflow.Xpdl.Extensions.Activity)
		/// return all activities found in current parent. 
		/// </summary>
		/// <param name="childType">Child type (EG: typeof(Activity) )</param>
		/// <returns>Array of type found. Empty array is returned if no child found.</returns>
		Array GetChildren( Type childType );


		/// <summary>
		/// Generates an augmented ID in case of duplicate ID exist in same context. NOTE: This method can be called
		/// only on first level collections. 
		/// (EG: collections found directly under package root element)
		/// </summary>
		/// <param name="childType">Child type (EG: typeof(Activity) )</param>
		/// <returns>Unique Id</returns>
		string GenerateId( Type childType );
	}

	/// <summary>
	/// Generic subject interface. All observable elements are wrapped in this interface.
	/// </summary>
	public interface ISubject
	{
		/// <summary>
		/// Event fires when value changes in an element.
		/// </summary>
		event OnValueChangeEvent OnValueChange;
		/// <summary>
		/// Event fires just before value is changed in an element.
		/// </summary>
		event OnValueChangingEvent OnValueChanging;
	}

	/// <summary>
	/// Delegate declaration for value post-change event.
	/// </summary>
	public delegate void OnValueChangeEvent( ValueChangeEventArgs args );

	/// <summary>
	/// Delegate declaration for value pre-change event.
	/// </summary>
	public delegate void OnValueChangingEvent( ValueChangingEventArgs args );
}
