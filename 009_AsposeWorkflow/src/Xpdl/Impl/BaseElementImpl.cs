using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Xml;
using Aspose.Workflow.Xpdl.Attributes;
using Xpdl_2._0.Impl;

namespace Aspose.Workflow.Xpdl.Impl
{
	/// <summary>
	///  Base implementation of the IBaseElement interface.
	/// </summary>
	public class BaseElementImpl : SubjectImpl, IBaseElement, IXmlStorage
	{
		#region XpdlelementEventMethod

		/// <summary>
		/// This event is sent to notify observers that the element has been deleted.
		/// </summary>
		public event OnElementDeleteEvent OnElementDelete;

		#endregion

		/// <summary>
		/// Initializes a new instance of the BaseElementImpl class.
		/// </summary>
		public BaseElementImpl()
		{
			// Field tables are filled by walking from the runtime type up through every base that
			// still implements IBaseElement, so fields declared in subclasses are reachable by
			// name.
			XpdlElementsManager.RegisterXpdlElements(this) ;
			for(Type t=this.GetType(); t != null && typeof(IBaseElement).IsAssignableFrom(t) ; t = t.BaseType)
			{
				FieldInfo[] fs=t.GetFields(BindingFlags.Instance |BindingFlags.Public|BindingFlags.NonPublic) ;
				foreach( FieldInfo fi in fs)
				{
					string fieldName=fi.Name ;
					
					nameFieldTable_[fieldName]=fi;
					// Every field gets a derived property name, for example "name_" becomes
					// "Name". A PropertyAttribute name set below overwrites that entry; it does
					// not remove the derived one, so both names resolve to the field.
					propertyNameToFieldNameTable_ [GetPropertyName(fieldName)]=fi.Name;

					PropertyAttribute property_attribute=Attribute.GetCustomAttribute(fi,typeof(PropertyAttribute),true) as PropertyAttribute;
					if(property_attribute!=null)
					{
						string propertyName=property_attribute.Name==null?fi.Name:property_attribute.Name ;
						propertyNameToFieldNameTable_ [propertyName]=fi.Name;
					}

				}
			}
		}

		/// <summary>
		/// Field name to FieldInfo, filled once in the constructor.
		/// </summary>
		private Hashtable nameFieldTable_=new System.Collections.Hashtable() ;
		/// <summary>
		/// Keyed by the value object itself, so it maps a stored child element back to the field
		/// that holds it. OnDelete relies on this to null the field.
		/// </summary>
		private Hashtable namePropertyTable_=new System.Collections.Hashtable() ;
		private Hashtable propertyNameToFieldNameTable_=new System.Collections.Hashtable() ;
		private Hashtable fieldNameToPropertyTable_=new System.Collections.Hashtable();

		/// <summary>
		/// This method should be called to do any normalization of
		/// element's attributes. e.g. remove empty atributes or set defaults.
		/// </summary>
		public virtual void Normalize()
		{

		}

		/// <summary>
		/// isReadOnly_
		/// </summary>
		bool isReadOnly_ = false ;

		/// <summary>
		/// Set or Get the read-only state of XpdlElement.If the xpdl element is read-only,it can't be changed.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual bool IsReadOnly
		{
			get { return isReadOnly_ ;}
			set { isReadOnly_ = value; }
		}
	
		
		/// <summary>
		/// Marks the element deleted.The element will be automatically deleted 
		/// from the parent container.
		/// </summary>
		public virtual void Delete()
		{
			if(OnElementDelete!=null)
			{
				ElementEventArgs args=new ElementEventArgs() ;
				args.source=this ;
			
				Delegate[] handlers=OnElementDelete.GetInvocationList() ;
				foreach(OnElementDeleteEvent handler in handlers)
				{
					// Observers are called on this thread, so the holder has let go of the deleted
					// element when Delete returns.
					handler(args); 
				}
				
			}
		}

		/// <summary>
		/// isMoveable_
		/// </summary>
		bool isMoveable_ =true;


		/// <summary>
		/// Set or Get the moveable state of XpdlElement.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual bool IsMoveable
		{
			get { return isMoveable_ ;}
			set { isMoveable_ = value; }
		}

		/// <summary>
		/// Set the value of the specified property.
		/// </summary>
		/// <param name="name">Property name.</param>
		/// <param name="v">The value for the property.</param>
		public virtual void SetValue(string name, object v)
		{
			// Unknown property names map to null, and SetFieldValue then does nothing, so
			// misspelled names fail without an error.
			SetFieldValue(propertyNameToFieldNameTable_ [name] as string,v);
		}

		/// <summary>
		/// Set the value of the specified property.
		/// </summary>
		/// <param name="name">Property name.</param>
		/// <param name="v">The value for the property.</param>
		protected virtual void SetFieldValue(string name, object v)
		{
			if(name== null) return ;
			if(IsReadOnly) return ;
			if(nameFieldTable_.Contains(name))
			{
				FieldInfo fi=(FieldInfo) nameFieldTable_[name];
				object oldValue=fi.GetValue(this);
				// Reference comparison: equal but distinct boxed values, for example two boxed
				// ints, still count as a change and raise the events.
				if(oldValue==v) return ;
				if(!this.FirePropertyChanging(GetPropertyName(name),oldValue,v)) 
				{

					// The delete subscription moves from the old value to the new one, so only the
					// element currently stored can clear this field by deleting itself.
					if(oldValue is IBaseElement)
					{
						IBaseElement elem =oldValue as IBaseElement;
						elem.OnElementDelete-=new OnElementDeleteEvent(OnDelete);
					}
					if(v is IBaseElement)
					{
						IBaseElement elem =v as IBaseElement;
						elem.OnElementDelete+=new OnElementDeleteEvent(OnDelete);
					}

					if(oldValue!=null) 
					{						
						if (namePropertyTable_.ContainsKey(oldValue))
						{
							namePropertyTable_.Remove(oldValue);
						}
					}
					if(v!=null)
					{
						// If the same object is stored in two fields, the later field overwrites
						// this entry, and deleting the object clears only that field.
						namePropertyTable_[v]=name ;
					}
					fi.SetValue(this,v);
					this.FirePropertyChange(GetPropertyName(name),oldValue,v);
				}
			}
		}


		/// <summary>
		/// Returns the value of the specified propriyt.
		/// </summary>
		/// <param name="name">Property name.</param>
		/// <returns>Property value.</returns>
		public virtual object GetValue(string name)
		{
			// Lookup is by property name; an unmapped name returns null, the same as a field whose
			// value is null.
			return this.GetFieldValue(propertyNameToFieldNameTable_ [name] as string);
		}

		/// <summary>
		/// Returns the value of the specified propriyt.
		/// </summary>
		/// <param name="name">Property name.</param>
		/// <returns>Property value.</returns>
		protected virtual object GetFieldValue(string name)
		{
			if(name == null) return null;
			if(nameFieldTable_.Contains(name) )
			{
				FieldInfo fi=(FieldInfo) nameFieldTable_[name];
				return fi.GetValue(this);
			}
			return null;
		}

		/// <summary>
		/// Returns names of all available for getting property's Value.(Property names are public.)
		/// </summary>
		/// <returns>Names of all available for getting property's Value</returns>
		public virtual string[] GetPropertyNames()
		{
			ArrayList ar=new ArrayList(propertyNameToFieldNameTable_.Keys) ; 
			return ar.ToArray(typeof(System.String)) as string[] ;
		}

		/// <summary>
		/// Returns PropertyName by fieldName.
		/// </summary>
		/// <returns>Property name</returns>
		protected string GetPropertyName(string fieldName)
		{
			if(this.fieldNameToPropertyTable_.ContainsKey(fieldName))
			{
				return this.fieldNameToPropertyTable_[fieldName] as string;
			}
			else
			{
				StringBuilder sb=new StringBuilder();
				for(int i=0;i<fieldName.Length;i++)
				{
					if(fieldName[i]!='_')
					{
						// Only the first character is upper-cased: "id_" gives "Id". A field
						// starting with '_' skips that branch and keeps its case.
						if(i==0)
							sb.Append( char.ToUpper(fieldName[i]) );
						else
						{
							sb.Append(fieldName[i]);
						}
					}
				}
				string propertyName=sb.ToString();
				// Results are cached per field name because this runs on every set and change
				// event.
				fieldNameToPropertyTable_[fieldName]=propertyName;
				return propertyName;
			}
		}

		/// <summary>
		/// Invoked when XpdlElement deleted.
		/// </summary>
		/// <param name="args">XpdlElement event arguments.</param>
		private void OnDelete(ElementEventArgs args)
		{
			if(namePropertyTable_.ContainsKey(args.source))
			{
				string name=namePropertyTable_[args.source] as string;
				// Goes through SetFieldValue, so clearing a deleted child fires the changing and
				// changed events and can be vetoed; it is skipped when the element is read-only.
				this.SetFieldValue(name,null);
			}
		}

		/// <summary>
		/// Returns the element's name, or its id if it has no name.
		/// </summary>
		/// <returns>The name or id of the element.</returns>
		public override string ToString()
		{
			string id=GetValue("Id") as string;
			string name=GetValue("Name") as string;
			if(id==null && name==null) return base.ToString();
			if(name!=null && name.Length>0) return name;
			if(id!=null && id.Length>0) return id;
			return base.ToString();
		}

		/// <summary>
		/// a new XML element as a child of the specified XmlNode.
		/// </summary>
		/// <param name="parent">XmlNode</param>
		/// <param name="elementName">the new element's name.elementName can't be null.</param>
		/// <returns>The newly created XmlElement.</returns>
		protected static XmlElement CreateXmlElement(XmlNode parent, string elementName)
		{
			XmlElement newOne;
			// A document node has no OwnerDocument, so the parent itself must then be the
			// XmlDocument.
			if(parent.OwnerDocument!=null)
			{
				newOne= parent.OwnerDocument.CreateElement(elementName);
			}
			else
			{
				newOne=((XmlDocument)parent).CreateElement(elementName);
			}
			return newOne;
		}

		/// <summary>
		/// Creates a XmlText node.
		/// </summary>
		/// <param name="parent">XmlNode</param>
		/// <param name="text">text</param>
		/// <returns>new XmlText node</returns>
		protected static XmlText CreateTextNode(System.Xml.XmlNode parent, string text)
		{
			XmlText newOne;
			if(parent.OwnerDocument!=null)
			{
				newOne= parent.OwnerDocument.CreateTextNode(text);
			}
			else
			{
				newOne=((XmlDocument)parent).CreateTextNode(text);
			}
			return newOne;
		}

		/// <summary>
		/// Returns an AttributeCollection containing the attributes for this element.
		/// </summary>
		/// <returns>An AttributeCollection containing the attributes for this element, or null if there are no attributes.</returns>
		public virtual AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this,true);
		}


		/// <summary>
		/// Returns the fully qualified type name of this element:child.
		/// </summary>
		/// <returns>The fully qualified type name of element:child.</returns>
		public virtual string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		/// <summary>
		/// Returns the name of this element:child.
		/// </summary>
		/// <returns>The name  of element:child.</returns>
		public virtual string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		/// <summary>
		/// Returns a TypeConverter for this object:child.
		/// </summary>
		/// <returns>
		/// A TypeConverter that is the converter for this object, 
		/// or  null if there is no  TypeConverter for this object.
		/// </returns>
		public virtual TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}


		/// <summary>
		/// Get element's default event .
		/// </summary>
		/// <returns>
		/// An EventDescriptor that represents the default event for 
		/// this object, or null if this object does not have events.
		/// </returns>
		public virtual EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		/// <summary>
		/// Get element's default property.
		/// </summary>
		/// <returns>
		/// A PropertyDescriptor that represents the default property for 
		/// this object, or null if this object does not have properties.
		/// </returns>
		public virtual PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		/// <summary>
		/// Returns an editor of the specified type for this element.
		/// </summary>
		/// <param name="editorBaseType">A Type that represents the editor for this object.</param>
		/// <returns>
		/// An Object that is of the given type and is the editor for this object, 
		/// or null if the editor cannot be found.
		/// </returns>
		public virtual object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		/// <summary>
		/// Returns the events for element:child using the specified attribute array as a filter.
		/// </summary>
		/// <param name="attributes">An array of type Attribute that is used as a filter.</param>
		/// <returns>An EventDescriptorCollection that represents the filtered events for this element.</returns>
		public virtual EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		/// <summary>
		///Returns the events for this element:child.
		/// </summary>
		/// <returns>
		/// An EventDescriptorCollection that represents the events for this object.
		/// </returns>
		public virtual EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		/// <summary>
		/// Returns the properties for this element:child using a specified attribute array as a filter.
		/// </summary>
		/// <param name="attributes">An array of type Attribute that is used as a filter.</param>
		/// <returns>An PropertyDescriptorCollection that represents the filtered properties for this element.</returns>
		public virtual PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// Only fields carrying a PropertyAttribute are shown in property grids, although
			// GetValue and SetValue accept any field.
			ArrayList descriptors=new ArrayList();
			Type t=this.GetType();
		

			for(; t != null && typeof(IBaseElement).IsAssignableFrom(t) ; t = t.BaseType )
			{
				FieldInfo[] fs=t.GetFields(BindingFlags.Instance |BindingFlags.Public|BindingFlags.NonPublic) ;
				foreach(FieldInfo fi in fs)
				{
					PropertyAttribute property_attribute=Attribute.GetCustomAttribute(fi,typeof(PropertyAttribute),true) as PropertyAttribute;
					if(property_attribute!=null)
					{
						ArrayList attributeList=new ArrayList();

						string propertyName=property_attribute.Name==null?fi.Name:property_attribute.Name ;
			
						if(property_attribute.Category!=null)
							attributeList.Add(new CategoryAttribute(property_attribute.Category));
						if(property_attribute.Description!=null)
							attributeList.Add(new DescriptionAttribute(property_attribute.Description));
						if(property_attribute.Editor!=null)
							attributeList.Add(new EditorAttribute(property_attribute.Editor,typeof(UITypeEditor)));
						if(property_attribute.TypeConverter!=null)
							attributeList.Add(new TypeConverterAttribute(property_attribute.TypeConverter));


						Attribute[] attribute_collection=(Attribute[]) attributeList.ToArray(typeof(Attribute));

						// The descriptor reads and writes through IBaseElement.GetValue/SetValue
						// with propertyName, so the name must also be in the property-to-field
						// table built by the constructor.
						ElementPropertySpecDescriptor descriptor=new ElementPropertySpecDescriptor(this,fi.FieldType,propertyName,attribute_collection) ;
						descriptors.Add(descriptor);
					}
				}
			}


			PropertyDescriptor[] retVal = (PropertyDescriptor[]) descriptors.ToArray(typeof(PropertyDescriptor));
			return new PropertyDescriptorCollection(retVal);
		}

		/// <summary>
		/// Returns the properties for this element:child.
		/// </summary>
		/// <returns>
		/// An PropertyDescriptorCollection that represents the properties for this element:child.
		/// </returns>
		public virtual PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(new Attribute[0]);
		}


		/// <summary>
		/// Returns an object that contains the property described by the specified property descriptor.
		/// </summary>
		/// <param name="pd">A PropertyDescriptor that represents the property whose owner is to be found.</param>
		/// <returns>
		/// An Object that represents the owner of the specified property.
		/// </returns>
		public virtual object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}


		/// <summary>
		/// Populates the element's fields with appropriate data in the specified XmlNode.
		/// </summary>
		/// <param name="currentElement">The XmlNode to populates the element's fields with.</param>
		public virtual void ReadXml(XmlNode currentElement)
		{

			// Reading matches public properties, while writing and the property grid map fields; a
			// value is read back only if it is exposed as a public property with matching XML
			// attributes.
			System.Reflection.PropertyInfo[] pps = this.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
			foreach (XmlAttribute att in currentElement.Attributes)
			{
				foreach (System.Reflection.PropertyInfo pp in pps)
				{
					XmlAttributeAttribute xaa = System.Attribute.GetCustomAttribute(pp, typeof(System.Xml.Serialization.XmlAttributeAttribute), false) as XmlAttributeAttribute;
					// Matches on the XmlAttribute name or on the property name; the first matching
					// property wins.
					if (xaa != null && (xaa.AttributeName == att.Name || pp.Name == att.Name))
					{
						this.ReadAttribute(att.Value, pp);
						break;
					}
				}
			}
			foreach (System.Xml.XmlNode en in currentElement.ChildNodes)
			{
				foreach (System.Reflection.PropertyInfo pp in pps)
				{

					XmlElementAttribute[] xaa = System.Attribute.GetCustomAttributes(pp, typeof(XmlElementAttribute), false) as XmlElementAttribute[];
					// Because && binds tighter than ||, a property whose name equals the element
					// name matches even when its XmlElement name differs.
					if (xaa.Length == 1 && xaa[0].ElementName == en.Name || pp.Name == en.Name)
					{
						// An existing IXmlStorage value is filled in place; a missing one whose
						// type takes its owner, such as a participant's external reference, is
						// created as a choice element is below; any other null value falls
						// through to text reading.
						IXmlStorage o = pp.GetValue(this, null) as IXmlStorage;
						if (o == null && pp.PropertyType.GetConstructor(new Type[] { typeof(IParent) }) != null)
							o = (IXmlStorage)Activator.CreateInstance(pp.PropertyType, new object[] { this });
						if (o != null)
						{
							o.ReadXml(en);
							pp.SetValue(this, o, null);
							break;
						}
						else if (en.LastChild != null)
						{
							switch (en.LastChild.NodeType)
							{
								case XmlNodeType.Text:
								case XmlNodeType.CDATA:
									// Only the last child node is used as the text, so mixed
									// content keeps just its final text or CDATA section.
									this.ReadElement(en.LastChild.Value, pp);
									break;
							}
						}

					}
					else if (xaa.Length > 1)
					{
						foreach (XmlElementAttribute xa in xaa)
						{
							if (xa.ElementName == en.Name)
							{
								object o = pp.GetValue(this, null);
								// A choice property, such as Task.Item, is created from the
								// matched XmlElement type, whose constructor must take the owning
								// element as its only argument.
								if (o == null)o = Activator.CreateInstance(xa.Type, new object[] { this });
								IXmlStorage storage = o as IXmlStorage;
								if (storage != null)
								{
									storage.ReadXml(en);
									pp.SetValue(this, o, null);
									break;
								}
								else if (en.LastChild != null)
								{
									switch (en.LastChild.NodeType)
									{
										case XmlNodeType.Text:
										case XmlNodeType.CDATA:
											this.ReadElement(en.LastChild.Value, pp);
											break;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		///  Reads the specified owned element's property from an Xml file.Virtual;can be overridden
		/// </summary>
		/// <param name="value">Property's value</param>
		/// <param name="prop">Property PropertyInfo.</param>
		protected virtual void ReadElement(string value, System.Reflection.PropertyInfo prop)
		{
			prop.SetValue(this, value, null);
		}

		/// <summary>
		/// Reads the specified attribute'value from an Xml file.Virtual;can be overridden.
		/// </summary>
		/// <param name="value">Attribute's value</param>
		/// <param name="prop">Attribute PropertyInfo.</param>
		protected virtual void ReadAttribute(string value, System.Reflection.PropertyInfo prop)
		{
			prop.SetValue(this, value, null);
		}


		/// <summary>
		/// Appends the value as XmlSerializer writes it, for a part that the reflective writer
		/// below can't write.
		/// </summary>
		protected static void WriteSerialized(XmlNode parent, object value)
		{
			XmlDocument serialized = new XmlDocument();
			using (XmlWriter writer = serialized.CreateNavigator().AppendChild())
			{
				XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
				namespaces.Add("", "");
				new XmlSerializer(value.GetType()).Serialize(writer, value, namespaces);
			}
			parent.AppendChild(parent.OwnerDocument.ImportNode(serialized.DocumentElement, true));
		}

		/// <summary>
		/// Reads a part written by WriteSerialized, or the same part of an XPDL 2.1 file.
		/// </summary>
		protected static object ReadSerialized(XmlNode node, Type type)
		{
			string text = node.OuterXml.Replace(" xmlns=\"http://www.wfmc.org/2008/XPDL2.1\"", "");
			return new XmlSerializer(type).Deserialize(new StringReader(text));
		}

		/// <summary>
		/// Writes all properties of the element to the specified XmlNode.
		/// </summary>
		/// <param name="parent">XmlNode</param>
		public virtual void WriteXml(XmlNode parent)
		{
			PropertyInfo[] pps=this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
			// The element name is the CLR type name, not any XmlType or XmlRoot name.
			XmlElement myElement = BaseElementImpl.CreateXmlElement(parent,this.GetType().Name);
			parent.AppendChild(myElement);
			foreach(PropertyInfo pp in pps)
			{

				Attribute[] aas=Attribute.GetCustomAttributes(pp,typeof(Attribute),false);
				// Attributes are all written before child elements, as XML requires, and empty
				// strings are skipped.
				if(!Array.Exists(aas,delegate(Attribute t){ return t is XmlIgnoreAttribute; }))
				{
					foreach (Attribute a in aas)
					{
						if (a is XmlAttributeAttribute)
						{
							object o = pp.GetValue(this, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, null, null);
							if (o != null && o.ToString().Length>0)
							{
								string name = CreateSafelyNodeName(a, pp);
								myElement.SetAttribute(name, o.ToString());
							}
							break;
						}
					}
				}
			}
			foreach(PropertyInfo pp in pps)
			{
				Attribute[] aas=Attribute.GetCustomAttributes(pp,typeof(Attribute),false);

				object o = pp.GetValue(this, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, null, null);
				if (o != null)
				{
					// Properties with no attributes at all are still written as child elements,
					// named after the property.
					if (aas.Length == 0)
					{
						IXmlStorage ix=o as IXmlStorage ;
						if(ix==null)
						{
							XmlElement myselfChild=BaseElementImpl.CreateXmlElement(parent,pp.Name);
							myElement.AppendChild(myselfChild);
							XmlText myselfText=BaseElementImpl.CreateTextNode(parent,o.ToString());
							myselfChild.AppendChild(myselfText);
						}
						else
						{
							ix.WriteXml(myElement);
						}


					}
					else if(!Array.Exists(aas,delegate(Attribute t){ return t is XmlIgnoreAttribute; }))
					{
						IXmlStorage ix=o as IXmlStorage ;
						if (Array.TrueForAll(aas, delegate(Attribute t) { return t is XmlElementAttribute; }))
						{
							if (aas.Length == 1)
							{
								if(ix==null)
								{
									XmlElement ownedChild=BaseElementImpl.CreateXmlElement(parent,CreateSafelyNodeName(aas[0],pp));
									myElement.AppendChild(ownedChild);
									XmlText ownedText=BaseElementImpl.CreateTextNode(parent,o.ToString());
									ownedChild.AppendChild(ownedText);
								}
								else
								{
									ix.WriteXml(myElement);
								}

							}
							else if (aas.Length > 1)
							{
								foreach (Attribute a in aas)
								{
									XmlElementAttribute xa = a as XmlElementAttribute;
									// For a choice property the runtime type picks the element
									// name; a value of an unlisted type is not written.
									if (xa.Type == o.GetType())
									{
										if(ix==null)
										{
											XmlElement ownedChild=BaseElementImpl.CreateXmlElement(parent,CreateSafelyNodeName(xa,pp));
											myElement.AppendChild(ownedChild);
											XmlText ownedText=BaseElementImpl.CreateTextNode(parent,o.ToString());
											ownedChild.AppendChild(ownedText);
										}
										else
										{
											ix.WriteXml(myElement);
										}

										break;
									}
								}
							}
						}
						else
						{
							// Properties with mixed attributes are written only when the value is
							// an XpdlCollectionImpl.
							XpdlCollectionImpl collection = o as XpdlCollectionImpl;
							if (collection != null)
							{
								collection.WriteXml(myElement);
							}
						}
					}
				}
			}

		}

		/// <summary>
		/// Returns XmlNode's name.
		/// </summary>
		/// <param name="attribute">Attribute.</param>
		/// <param name="propertyInfo">PropertyInfo.</param>
		/// <returns>XmlNode's name</returns>
		protected static string CreateSafelyNodeName(System.Attribute attribute, System.Reflection.PropertyInfo propertyInfo)
		{
			string safelyNodeName=string.Empty ;
			if(attribute is System.Xml.Serialization.XmlAttributeAttribute)
			{
				safelyNodeName=((System.Xml.Serialization.XmlAttributeAttribute)attribute).AttributeName ;
			}
			else 
			{
				safelyNodeName=((System.Xml.Serialization.XmlElementAttribute)attribute).ElementName ;
			}
			if(string.IsNullOrEmpty(safelyNodeName)) safelyNodeName=propertyInfo.Name ;
			return safelyNodeName ;
		}

		/// <summary>
		/// Returns the property descriptor for this element:child.
		/// </summary>
		private class ElementPropertySpecDescriptor : PropertyDescriptor
		{
			private IBaseElement element_ = null;
			private Type propertyType_ = null;

			/// <summary>
			/// Initializes ElementPropertySpecDescriptor.
			/// </summary>
			/// <param name="element">element:child</param>
			/// <param name="propertyType">Type</param>
			/// <param name="name">name</param>
			/// <param name="attrs">attrs</param>
			public ElementPropertySpecDescriptor(IBaseElement element, Type propertyType, string name, Attribute[] attrs)
				: base(name, attrs)
			{
				element_ = element;
				propertyType_ = propertyType;
			}

			/// <summary>
			/// Component Type.
			/// </summary>
			public override Type ComponentType
			{
				get
				{
					return element_.GetType();
				}
			}

			/// <summary>
			/// If element is read-only,returns true.
			/// </summary>
			public override bool IsReadOnly
			{
				get
				{ 
					// Read-only only when a ReadOnlyAttribute is present, and GetProperties never
					// adds one; the element's IsReadOnly flag is applied later in SetFieldValue.
					return this.Attributes.Matches(ReadOnlyAttribute.Yes); 
				}
			}

			/// <summary>
			/// Property type.
			/// </summary>
			public override Type PropertyType
			{
				get
				{
					return propertyType_;
				}
			}

			/// <summary>
			/// Returns false; the value can't be reset.
			/// </summary>
			/// <param name="component">component</param>
			/// <returns>false.</returns>
			public override bool CanResetValue(object component)
			{
				return false;
			}

			/// <summary>
			/// Returns the value of the specified propriyt.
			/// </summary>
			/// <param name="component">Property name.</param>
			/// <returns>Property value.</returns>
			public override object GetValue(object component)
			{
				if (component is IBaseElement)
				{
					return (component as IBaseElement).GetValue(this.Name);
				}
				return null;
			}

			/// <summary>
			/// Reset method value.
			/// </summary>
			/// <param name="component">component</param>
			public override void ResetValue(object component)
			{
			}

			/// <summary>
			/// Set the value of the specified property.
			/// </summary>
			/// <param name="component">Property name.</param>
			/// <param name="value">The value for the property.</param>
			public override void SetValue(object component, object value)
			{
				if (component is IBaseElement)
				{
					(component as IBaseElement).SetValue(this.Name,value);
				}
			}

			/// <summary>
			/// Determines whether the value in a specified component should be persisted.
			/// </summary>
			/// <param name="component">component</param>
			/// <returns>
			/// true if the value of the given component should be 
			/// persisted; otherwise, false.
			/// </returns>
			public override bool ShouldSerializeValue(object component)
			{
				object o = GetValue(component);
				if (o == null)
					return false;
				return true;
			}
		}
	}
}
