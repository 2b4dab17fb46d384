using System;

namespace Aspose.Workflow.Xpdl.Impl
{
	/// <summary>
	/// This element represent all element that's has parent.e.g.Activity has parent element WorkflowProcess.
	/// </summary>
	public class ChildElementImpl : BaseElementImpl, IChild
	{
		/// <summary>
		/// Initializes a new instance of the ChildElementImpl class.
		/// </summary>
		public ChildElementImpl():base()
		{
		}

		/// <summary>
		/// container_
		/// </summary>
		private IParent	container_ =null; 

		/// <summary>
		/// Sets this XpdlElement's parent without modifying the parent in which
		/// this XpdlElement is recorded.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public virtual void ResetParent(IParent parent)
		{
			// Only the back-reference changes; neither the old nor the new container is notified.
			this.container_ = parent ;
		}

		/// <summary>
		///  Attaches this element to the specific parent.
		/// </summary>
		/// <param name="container">The new container in which this XpdlElement is recorded.</param>
		public virtual void Attach(IParent container)
		{
			// Returning early keeps a repeated Attach to the same container from adding the
			// element twice.
			if( container_ == container ) return ;  // do nothing ...

			if( container_ != null)
				container_.Remove( this ) ;

			// The field is set before Add, so the container can already read this element's new
			// parent while adding it.
			container_ = container ;

			// Add this object to new parent container
			container_.Add( this ) ;	// let container to do this...
		}

		/// <summary>
		/// Detaches this element from its parent.
		/// </summary>
		public virtual void Detach()
		{
			// container_ is cleared, so a later Attach to the same container adds the element again.
			if( container_ != null)
				container_.Remove( this ) ;
			container_ = null ;
		}

		/// <summary>
		/// Gets the immediate parent container of the element.
		/// </summary>
		/// <returns>The immediate parent of the element.</returns>
		public virtual IParent GetParent()
		{
			return container_ ;
		}

		/// <summary>
		/// Returns the nearest parent of the wanted type.
		/// </summary>
		/// <param name="type">The Type parameter is the type we are searching for.</param>
		/// <returns>
		/// Returns the nearest parent of the wanted type.
		/// e.g. If Activity.GetParent(typeof(WorkflowProcess)) is called, returns WorkflowProcess,
		/// but if Activity.GetParent(typeof(Package)) is called, returns null.
		/// </returns>
		public virtual IParent GetParent(Type type)
		{
			if(container_ != null )
				return type.IsAssignableFrom(container_.GetType()) ? container_ : ((IChild)container_).GetParent(type);
			else
				return null ;
		}

		/// <summary>
		/// Marks the element deleted.
		/// the element will be automatically deleted 
		/// from the parent container.
		/// </summary>
		public override void Delete()
		{
			base.Delete () ;
			// Delete observers are started before the element leaves its container.
			Detach( ) ;
		}

	}
}
