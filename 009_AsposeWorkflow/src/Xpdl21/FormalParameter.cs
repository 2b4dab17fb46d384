/*
 * Represents an XPDL 2.1 formal parameter that adds Name, ReadOnly, Required and IsArray as plain
 * fields written as XML attributes. ReadAttribute turns attribute text into typed values: Mode is
 * parsed case-sensitively by Enum.Parse, and the three flags are read by Convert.ToBoolean.
 * Convert.ToBoolean accepts "true" or "False" in any case but throws FormatException on "1". Any
 * other property goes to the base reader.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using Xpdl_2._0.Impl;

namespace Aspose.Workflow.Xpdl21
{
	public class FormalParameter : Aspose.Workflow.Xpdl.Elements.FormalParameter
	{
		protected DataTypeSerialized dt_;
		private string Name_;
		private bool readOnly_;
		private bool Required_;
		private bool IsArray_;

		public FormalParameter() { }
		protected override void ReadAttribute( string value, PropertyInfo prop )
		{
			if ( prop.Name == "Mode" )
				Mode = ( Xpdl.Elements.ParameterModeEnum ) Enum.Parse( typeof( Xpdl.Elements.ParameterModeEnum ), value );
			else if ( prop.Name == "ReadOnly" )
				ReadOnly = Convert.ToBoolean( value );
			else if ( prop.Name == "Required" )
				Required = Convert.ToBoolean( value );
			else if ( prop.Name == "IsArray" )
				IsArray = Convert.ToBoolean( value );
			else
				base.ReadAttribute( value, prop );
		}

		#region Properties
		/// <summary>
		/// Items and Index are hidden from XML; the data type is written through the Type wrapper
		/// instead.
		/// </summary>
		[XmlIgnore]
		public override Aspose.Workflow.Xpdl.Elements.DataType[] Items { get { return base.Items; } set { base.Items = value; } }
		[XmlIgnore]
		public override int Index { get { return base.Index; } set { base.Index = value; } }

		[XmlElement( "DataType" )]
		public DataTypeSerialized Type { get { return new DataTypeSerialized() { Item = DataType }; } set { DataType = ( Xpdl.Elements.DataType ) ( value.Item ); } }

		[XmlAttribute( "Name" )]
		public string Name { get { return Name_; } set { Name_ = value; } }
		[XmlAttribute( "ReadOnly" )]
		public bool ReadOnly { get { return readOnly_; } set { readOnly_ = value; } }
		[XmlAttribute( "Required" )]
		public bool Required { get { return Required_; } set { Required_ = value; } }
		[XmlAttribute( "IsArray" )]
		public bool IsArray { get { return IsArray_; } set { IsArray_ = value; } }
		#endregion
	}
}
