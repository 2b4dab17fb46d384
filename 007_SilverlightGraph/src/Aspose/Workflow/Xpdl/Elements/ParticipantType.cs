/*
 * Holds a participant's Type as a ParticipantTypeEnum, mapped to the XML Type attribute. When the
 * attribute is read, the text is parsed case-insensitively and the property argument is ignored.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using Aspose.Workflow.Xpdl.Impl;
namespace Aspose.Workflow.Xpdl.Elements
{
    public class ParticipantType : BaseElementImpl
    {
        protected ParticipantTypeEnum type_;

        [XmlAttribute("Type")]
        public ParticipantTypeEnum Type
        {
            get { return type_; }
            set { type_ = value; }
        }

        protected override void ReadAttribute(String value, PropertyInfo prop)
        {
            // Enum.Parse throws if the text names no member of ParticipantTypeEnum.
            Type = (ParticipantTypeEnum)Enum.Parse(typeof(ParticipantTypeEnum), value, true);
        }
    }
}
