/*
 * Describes one formal parameter: its id, index, mode and a single data type. All values go
 * through the base class's named-field accessors. The data type goes through XML serialization
 * only as a one-element Items array. Normalize and ResetParent run the base logic first and then
 * forward to the data type when one is set.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class FormalParameter : ChildElementImpl
	{
	  /// <exclude/>
	  private string id_;
	  /// <exclude/>
	  private int index_;
	  /// <exclude/>
	  private ParameterModeEnum mode_;
	  /// <exclude/>
	  private DataType dataType_;
		/// <summary>
		/// Constructor
		/// </summary>
		public FormalParameter(){}
	  /// <exclude/>
	  [XmlAttribute]
	  public string Id
	  {
		get{ return (string)this.GetFieldValue("id_");}
		set{ this.SetFieldValue("id_", value);}
	  }
	  /// <exclude/>
	  [XmlAttribute]
	  public virtual int Index
	  {
		// The stored value is unboxed straight to int.
		get{ return (int)this.GetFieldValue("index_");}
		set{ this.SetFieldValue("index_", value);}
	  }
	  /// <exclude/>
	  [XmlAttribute]
	  public ParameterModeEnum Mode
	  {
		get{ return (ParameterModeEnum)this.GetFieldValue("mode_");}
		set{ this.SetFieldValue("mode_", value);}
	  }
		/// <exclude/>
		[XmlIgnore]
		public DataType DataType
		{
			get { return (DataType) this.GetFieldValue("dataType_"); }
			set { this.SetFieldValue("dataType_", value); }
		}
      	/// <exclude/>
		[XmlArray("DataType")]
		[XmlArrayItem(typeof(ArrayType))]
		[XmlArrayItem(typeof(EnumerationType))]
		[XmlArrayItem(typeof(ExternalReferenceType))]
		[XmlArrayItem(typeof(DeclaredType))]
		[XmlArrayItem(typeof(RecordType))]
		[XmlArrayItem(typeof(SchemaDataType))]
        [XmlArrayItem(typeof(ListType))]
        [XmlArrayItem(typeof(BasicType))]
		[XmlArrayItem(typeof(UnionType))]
		public virtual DataType[] Items
		{
			// Returns null when no type is set. Otherwise it returns a new one-element array, so
			// changing the returned array does not change DataType.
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
				// Takes value[0] only. A null or empty array leaves the current DataType as it
				// was.
				if ((value != null) && (value.Length > 0))
				{
					this.DataType = value[0];
				}
			}
		}

		public override void Normalize()
		{
			base.Normalize ();
			if (this.DataType != null)
			{
				this.DataType.Normalize();
			}
		}

		/// <summary>
		/// Set the given object as parent
		/// </summary>
		public override void ResetParent(IParent parent)
		{
			// The data type gets the caller's parent, not this parameter.
			base.ResetParent(parent);
			if (this.DataType != null)
			{
				this.DataType.ResetParent(parent);
			}
		}
	}
}
