using System;
using System.Text;
using System.Collections.Generic;

namespace Aspose.Workflow.Xpdl.Impl
{
	/// <summary>
	/// Represent element that may contain children element.
	/// </summary>
	public abstract class ParentElementImpl : ChildElementImpl ,IParent
	{
		/// <summary>
		/// Initializes a new instance of the ParentElementImpl class.
		/// </summary>
		public ParentElementImpl()
			: base()
		{
		}

		/// <summary>
		/// Adds the object to the container.
		/// </summary>
		public virtual void Add(IChild child)
		{
			// Base containers hold nothing themselves and pass requests up to their own parent;
			// with no parent the request is dropped.
			if(GetParent() != null)
			{
				GetParent().Add(child) ;
			}
		}

		/// <summary>
		/// Removes the specified item from the container.
		/// </summary>
		public virtual void Remove(IChild child)
		{
			if(GetParent() != null)
			{
				GetParent().Remove(child);
			}
		}

		/// <summary>
		/// Tests whether the specified object is contained in the container.
		/// </summary>
		public virtual bool Contains(IChild child)
		{
			if(GetParent() != null)
			{
				return GetParent().Contains(child);
			}
			return false ;
		}

		/// <summary>
		/// Returns an array contains all the children of the specified type in the parent element.
		/// </summary>
		/// <param name="childType">The type of the child.</param>
		/// <returns>
		/// An array contains all the children of the specified type in the parent element.
		/// </returns>
		public virtual Array GetChildren( Type childType )
		{
			if(childType == null) return null;

			Array arrayFromParent = null ;
			if(this.GetParent() != null)
			{
				arrayFromParent = GetParent().GetChildren( childType ) ;
			}

			// we must iterator self nodes!
			Array arrayFromSelf = GetSelfChildren(childType);

			// Children of this element follow those gathered from ancestors; null means that
			// neither level has any.
			if(arrayFromParent == null && arrayFromSelf == null) return null;

			if(arrayFromParent == null)	return  arrayFromSelf;
			if(arrayFromSelf == null) return  arrayFromParent ;


			// Results are merged into an array of childType, so each part must hold elements
			// assignable to that type.
			Array retVal = Array.CreateInstance(childType, arrayFromParent.Length + arrayFromSelf.Length);
			Array.Copy(arrayFromParent, 0, retVal, 0, arrayFromParent.Length);
			Array.Copy(arrayFromSelf, 0, retVal, arrayFromParent.Length, arrayFromSelf.Length);

			return retVal;
		}


		/// <summary>
		/// Generates a identification.
		/// </summary>
		/// <param name="childType">The type of the child element.</param>
		/// <returns>
		/// A new string identification.
		/// </returns>
		public virtual string GenerateId(Type childType)
		{
			StringBuilder generatedId = new StringBuilder( );
			// Ids take the form ParentId_TypeName_N, for example "P1_Activity_3"; with a null
			// parent Id the prefix is "_Activity_".
			generatedId.Append(this.GetValue( "Id" ));
			generatedId.Append( "_" );
			generatedId.Append( childType.Name ) ;
			generatedId.Append("_");
			Array childArray =this.GetChildren(childType);

			// If the childArray of this childType is null,the id is childType_1.
			if(childArray == null )
			{
				generatedId.Append(1);
				return generatedId.ToString();
			}
			else
			{
				// With n children at most n of the n+1 candidates can be taken, so the loop always
				// returns and the final line is a fallback.
				for(int   i= 1 ;i <= 1+ childArray.Length; i++)
				{
					string candidateId = generatedId.ToString() + i.ToString();
					bool   taken= false;
					foreach(IBaseElement element in childArray)
					{
						object elementId=element.GetValue("Id");
						if(candidateId.Equals( elementId ))
						{
							taken=true;
							break;
						}
					}
					if(taken==false)
					{
						return candidateId;
					}
				}
				return generatedId.Append(childArray.Length+1).ToString();
			}

		}

		/// <summary>
		/// Get all the children of the specified type in this parent element.
		/// </summary>
		/// <param name="childType">The type of the child.</param>
		/// <returns>all the children of the specified type in this parent element.</returns>
		protected virtual Array GetSelfChildren(Type childType)
		{
			return null;
		}

	}
}
