using System;
using System.Collections;
using System.Drawing.Design;
using System.Xml;
using System.Xml.Serialization;

using Aspose.Workflow.Xpdl ;
using Aspose.Workflow.Xpdl.Attributes ;
using Xpdl_2._0.Impl;

namespace Aspose.Workflow.Xpdl.Impl
{
	/// <summary>
	/// Represents a collection of XpdlElements.
	/// </summary>
	[Serializable()]
	public abstract class XpdlCollectionImpl : BaseElementImpl, IXpdlCollection 
	{
		/// <summary>
		/// XML element type of this collection.
		/// </summary>
		protected Type elementType_ =null ;

		/// <summary>
		/// parent_:IParent
		/// </summary>
		protected IParent parent_ ;

		/// <summary>
		/// Innerlist_:IList
		/// </summary>
		protected IList innerList_ = new ArrayList( ) ;

		/// <summary>
		/// Initializes an instance of the XpdlCollectionImpl class with the specified parent element
		/// and element type of this collection.
		/// </summary>
		/// <param name="parent">Parentelemont:IParent </param>
		/// <param name="elementType"> XML element type of this collection.</param>
		protected XpdlCollectionImpl(IParent parent, Type elementType)
		{
			elementType_ = elementType ;
			parent_ = parent ;
		}

		/// <summary>
		/// false 
		/// </summary>
		bool IList.IsReadOnly
		{
			get { return false;}
		}

		object IList.this[int index]
		{
			get
			{
				return this.innerList_[index] ;
			}
			set
			{
				this.innerList_[index] =value;
			}
		}

		/// <summary>
		/// Remove.
		/// </summary>
		/// <param name="index">The index you want to remove.</param>
		public virtual void RemoveAt(int index)
		{
			innerList_.RemoveAt(index) ;
		}
		void IList.Insert(int index,object value)
		{
			innerList_.Insert(index,value) ;
		}
		void IList.Remove(object value)
		{
			innerList_.Remove(value) ;
		}
		bool IList.Contains(object value)
		{
			return innerList_.Contains(value) ;
		}
		/// <summary>
		/// Clears the list.
		/// </summary>
		public virtual void Clear()
		{
			innerList_.Clear() ;	
		}
		int IList.IndexOf(object value)
		{
			return innerList_.IndexOf(value) ;
		}
		int IList.Add(object value)
		{
			return this.innerList_.Add(value)	 ;
		}

		/// <summary>
		/// false
		/// </summary>
		bool IList.IsFixedSize
		{
			get{ return false;}
		}

		/// <summary>
		///  Always false; not synchronized.
		/// </summary>
		bool ICollection.IsSynchronized
		{
			get{ return false;}
		}

		/// <summary>
		/// The count of innerlist
		/// </summary>
		public virtual int Count 
		{
			get{ return innerList_.Count ;}
		}
		void ICollection.CopyTo(Array array,int index)
		{
			innerList_.CopyTo(array,index) ;
		}
		object ICollection.SyncRoot
		{
			get{ return innerList_.SyncRoot ;}
		}

		/// <summary>
		/// Enumerator
		/// </summary>
		/// <returns>A GetEnumerator</returns>
		public virtual IEnumerator GetEnumerator()
		{
			return innerList_.GetEnumerator() ;
		}

		/// <summary>
		/// Convert to an array.
		/// </summary>
		/// <returns>An array of the collection's element type.</returns>
		public virtual Array ToArray()
		{
			// elementType_ must be assignable from every stored item, or CopyTo throws.
			Array array =Array.CreateInstance(elementType_,List.Count);
			List.CopyTo(array,0);
			return array ;
		}

		/// <summary>
		/// Properts of innerlist_
		/// </summary>
		protected IList List
		{
			get { return innerList_;}
		}

		/// <summary>
		/// Marks the XpdlElementas is deleted.
		/// </summary>
		public override void Delete()
		{
			base.Delete () ;
			// Items are copied first because a deleted child may remove itself from this list
			// while it is being iterated.
			ArrayList tempList =new ArrayList(this.innerList_) ;
			
			foreach( Object obj in tempList )
			{
				if( obj is IBaseElement )
				{
					IBaseElement element = obj as IBaseElement ;
					element.Delete( ) ;
				}
			}
		}

		/// <summary>
		/// This method should be called to do any normalization of
		/// XpdlElement's attributes. e.g. remove empty atributes or set defaults.
		/// </summary>
		public override void Normalize()
		{
			base.Normalize() ;
			foreach(Object obj in this.innerList_)
			{
				if(obj is IChild)
				{
					IChild ic=(IChild) obj;
					// Children are pointed at the collection's owning parent, not at the
					// collection itself.
					ic.ResetParent(parent_);
					IBaseElement be=(IBaseElement)obj;
					be.Normalize();
				}
			}
		}
		/// <summary>
		/// Reads the specified owned element's property from an Xml file.
		/// </summary>
		/// <param name="currentElement">The XmlNode of element.</param>
		public override void ReadXml(XmlNode currentElement)
		{
			foreach(XmlNode node in currentElement.ChildNodes)
			{
				// Every child element creates an item, so elementType_ needs a public
				// parameterless constructor; comments and whitespace are skipped.
				if(node.NodeType != XmlNodeType.Element) continue;
				object o=Activator.CreateInstance(this.elementType_);
				IXmlStorage ix=o as IXmlStorage;
				if(ix!=null)	ix.ReadXml(node);
				((IList)this).Add(o);
			}
		}
 
		/// <summary>
		/// Writes all properties of the XpdlElement to the specified XmlNode.
		/// </summary>
		/// <param name="parent"> The parent XmlNode..</param>
		public override void WriteXml(XmlNode parent)
		{
			XmlElement myElement = BaseElementImpl.CreateXmlElement(parent,this.GetType().Name);
			parent.AppendChild(myElement);
			IEnumerator it=this.GetEnumerator();
			while(it.MoveNext())
			{
				object o=it.Current;
				IXmlStorage ix=o as IXmlStorage ;
				if( ix==null)
				{
				
					// Items that are not IXmlStorage are written as text elements named after
					// elementType_.
					XmlElement itemElement = BaseElementImpl.CreateXmlElement(myElement,elementType_.Name);
					myElement.AppendChild(itemElement);
					XmlText myselfText = BaseElementImpl.CreateTextNode(parent,o.ToString());
					itemElement.AppendChild(myselfText);

				}
				else
				{
					ix.WriteXml(myElement);
				}
			}
		}
	}
}
