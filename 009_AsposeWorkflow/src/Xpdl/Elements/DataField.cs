/*
 * Describes one data field: its id, name, array flag, initial value, length, description and a
 * single data type. Every property reads and writes through the base class's GetFieldValue and
 * SetFieldValue, keyed by the matching private field's name. The data type is hidden from XML
 * serialization and goes out through the Items array instead. Normalize and ResetParent first run
 * the base logic and then pass the same call on to the data type, if there is one.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class DataField: ExtendableElement
	{
	/// <exclude/>
	private string id_ = null;
	/// <exclude/>
	private string name_ = null;
	/// <exclude/>
	private IsArrayEnum isArray_ = IsArrayEnum.FALSE;
	/// <exclude/>
	private string initialValue_ = null;
	/// <exclude/>
	private string length_ = null;
	/// <exclude/>
	private DataType dataType_ = null;
	/// <exclude/>
	private string description_ = null;
	public DataField()
	{
	}
	/// <exclude/>
	[XmlAttribute]
	public string Id
	{
		get{ return (string)GetFieldValue("id_");}
		set{ SetFieldValue("id_", value);}
	}
	/// <exclude/>
	[XmlAttribute]
	public string Name
	{
		get{ return (string)GetFieldValue("name_");}
		set{ SetFieldValue("name_", value);}
	}
	/// <exclude/>
	[XmlAttribute]
	public virtual IsArrayEnum IsArray
	{
		get{ return (IsArrayEnum)GetFieldValue("isArray_");}
		set{ SetFieldValue("isArray_", value);}
	}
	/// <exclude/>
	[XmlIgnore]
	public DataType DataType
	{
		get{ return (DataType)GetFieldValue("dataType_");}
		set{ SetFieldValue("dataType_", value);}
	}
	/// <exclude/>
	[XmlArray("DataType")]
	[XmlArrayItem(typeof(UnionType))]
	[XmlArrayItem(typeof(SchemaDataType))]
	[XmlArrayItem(typeof(ArrayType))]
	[XmlArrayItem(typeof(ListType))]
	[XmlArrayItem(typeof(ExternalReferenceType))]
	[XmlArrayItem(typeof(DeclaredType))]
	[XmlArrayItem(typeof(RecordType))]
	[XmlArrayItem(typeof(EnumerationType))]
	[XmlArrayItem(typeof(BasicType))]
	public virtual DataType[] Items
	{
		// Wraps the one DataType in a one-element array so the serializer can write it as a
		// DataType element holding one of the listed subtypes; with no type set, it returns null.
		get
		{
			if (this.DataType == null)
			{
				return null;
			}
			return new DataType[] {this.DataType};
		}
		set
		{
			// Only the first element is kept, so setting two types keeps value[0]. A null or empty
			// array changes nothing and leaves any earlier DataType in place.
			if ((value != null) && (value.Length > 0))
			{
				this.DataType = value[0];
			}
		}
	}
	/// <exclude/>
	public string InitialValue
	{
		get{ return (string)GetFieldValue("initialValue_");}
		set{ SetFieldValue("initialValue_", value);}
	}
	/// <exclude/>
	public string Length
	{
		get{ return (string)GetFieldValue("length_");}
		set{ SetFieldValue("length_", value);}
	}
	/// <exclude/>
	public string Description
	{
		get{ return (string)GetFieldValue("description_");}
		set{ SetFieldValue("description_", value);}
	}
	/// <exclude/>
	[XmlArrayItem(typeof(ExtendedAttribute))]
	[XmlArray("ExtendedAttributes")]
	public ExtendedAttributes ZForSerialize
	{
		// Exposes the inherited ExtendedAttributes to the serializer as an ExtendedAttributes
		// array of ExtendedAttribute items.
		get{return this.ExtendedAttributes;}
		set{this.ExtendedAttributes = value;}
	}

    public override void Normalize()
    {
        base.Normalize();

        if (DataType != null)
        {
            DataType.Normalize();
        }
    }

    /// <summary>
    /// The data type is given the same parent that was passed in, not this field.
    /// </summary>
    public override void ResetParent(IParent parent)
    {
        base.ResetParent(parent);

        if (DataType != null)
        {
            DataType.ResetParent(parent);
        }
    }
  }
}
