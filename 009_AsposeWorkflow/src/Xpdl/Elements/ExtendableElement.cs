/*
 * Keeps a node's extended attributes in a collection of its own and routes every ExtendedAttribute
 * child, subclasses included, into it, while other children go on to ParentElementImpl. Add,
 * Contains, Remove, GetSelfChildren and Normalize each handle the extended attributes first and
 * then defer to the base. As a result, Add never passes an extended attribute to the base's child
 * storage.
 */
using System;
using Aspose.Workflow.Xpdl.Impl ;
using Aspose.Workflow.Xpdl.Attributes ;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Summary description for ExtendableElement.
	/// </summary>
	public class ExtendableElement : ParentElementImpl
	{ 
		/// <summary>
		/// The Property attribute names the editor and converter a property grid uses for this
		/// field. The constructor fills it, with this element as the owner.
		/// </summary>
		[Property("Extended Attributes", "Experts", "Extended attributes associated with current object", typeof(Aspose.Workflow.Xpdl.Property.Editors.ExtendedAttributesEditor), typeof(Aspose.Workflow.Xpdl.Property.Converters.ExtendedAttributeConverter)) ]
		private ExtendedAttributes extendedAttributes_ = null;

		public ExtendableElement()
		{
			extendedAttributes_ = new ExtendedAttributes(this);
		}

		[XmlIgnore]
		public ExtendedAttributes ExtendedAttributes
		{
			get
			{
				// The string must match the field name, so renaming extendedAttributes_ breaks
				// both accessors.
				return (ExtendedAttributes)GetFieldValue("extendedAttributes_");
			}
			set
			{
				SetFieldValue("extendedAttributes_",value);
			}
		}

		/// <summary>
		/// Returns the first attribute whose Name equals name, compared case-sensitively, and name
		/// must not be null. When none matches and create is true, a new attribute with that name
		/// is added through Add and returned; otherwise the result is null.
		/// </summary>
		public ExtendedAttribute GetExtendedAttribute(string name,bool create)
		{
			//search in the extendet attributes.
			foreach(ExtendedAttribute attr in extendedAttributes_)
			{
				if(name.Equals(attr.Name))
				{
					return attr;
				}
			}

			//else create a new one.
			ExtendedAttribute ret =  null;
			if(create)
			{
 
				ret = new ExtendedAttribute();
				ret.Name = name;
				Add(ret);
			}
			return ret;

		}	

		/// <summary>
		/// Add a child entiry to current.
		/// </summary>
		/// <param name="child"></param>
		public override void Add(IChild child) 
		{
			if(child == null ) return;
			if(child.GetType() == typeof(ExtendedAttribute) || typeof(ExtendedAttribute).IsAssignableFrom(child.GetType())) 
			{
				if(!extendedAttributes_.Contains(child as ExtendedAttribute)) 
				{
					extendedAttributes_.Add(child as ExtendedAttribute);
				}  
			} else  {
				base.Add(child);
			}
		}

		public override bool Contains(IChild child)
		{
			if(child == null)return false;
			bool ret = false ;
			if(child.GetType() == typeof(ExtendedAttribute) || typeof(ExtendedAttribute).IsAssignableFrom(child.GetType())) 
			{
				ret = extendedAttributes_.Contains(child as ExtendedAttribute);
			} 

			return ret || base.Contains(child);
		}

		public override void Remove(IChild child)
		{
			if(child == null ) return;
			bool removed = false;
			if(child.GetType() == typeof(ExtendedAttribute) || typeof(ExtendedAttribute).IsAssignableFrom(child.GetType()))
			{
				if(extendedAttributes_.Contains(child as ExtendedAttribute)) 
				{
					extendedAttributes_.Remove(child as ExtendedAttribute);
					removed = true;
				}  
			} 

			if(!removed) 
			{
				base.Remove(child);
			}
		}

		/// <summary>
		/// Other child types get null here, not the base's children.
		/// </summary>
		protected override Array GetSelfChildren(Type childType)
		{
			if(childType == typeof(ExtendedAttribute) || typeof(ExtendedAttribute).IsAssignableFrom(childType))
			{
				return extendedAttributes_.ToArray();
			} else 			return null;
		}


		/// <summary>
		/// Normalize the xpdl data. Replace the id reference by object reference.
		/// </summary>
		public override void Normalize()
		{
			base.Normalize ();
			extendedAttributes_.Normalize () ;
		}
	}
}
