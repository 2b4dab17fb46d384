/*
 * An XPDL 2.1 data field that changes how the base DataField is serialized. It hides the inherited
 * Items array and writes the data type through a single DataTypeSerialized element instead. It
 * also parses the IsArray attribute itself in ReadAttribute.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Elements;
using System.Reflection;

namespace Aspose.Workflow.Xpdl21
{
	public class DataField : Aspose.Workflow.Xpdl.Elements.DataField
	{
        protected DataTypeSerialized dt_;

        public DataField() : base() { }

       
        /// <summary>
        /// Hidden from XML serialization so that only the Type property below writes the DataType
        /// element.
        /// </summary>
        [XmlIgnore]
        public override Aspose.Workflow.Xpdl.Elements.DataType[] Items
        {
            get { return base.Items; }
            set { base.Items = value; }
        }

        [XmlElement("DataType")]
        public DataTypeSerialized Type
		{
			// Builds a new wrapper on each read. Changing the returned wrapper does not change
			// DataType.
			get {return new DataTypeSerialized(){Item = DataType }; }
		    // Expects a non-null wrapper whose Item is a DataType subtype, because the cast throws
		    // otherwise.
		    set {DataType = (Aspose.Workflow.Xpdl.Elements.DataType)value.Item;}
		}

        protected override void ReadAttribute(string value, PropertyInfo prop)
        {
            // Parses IsArray by enum name, case-sensitively, and throws ArgumentException when no
            // member matches. All other attributes go to the base reader.
            if (prop.Name == "IsArray")
                IsArray =
                    (Aspose.Workflow.Xpdl.Elements.IsArrayEnum)
                    Enum.Parse(typeof (Aspose.Workflow.Xpdl.Elements.IsArrayEnum), value);
            else
                base.ReadAttribute(value, prop);
        }
    }
}
