/*
 * Serializable transition restrictions, holding a join type and a split type with an optional list
 * of transition references by Id.
 */
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
    public class TransitionRestriction
    {
        public Join Join;
        public Split Split;
    }

    public class Join
    {
        [XmlAttribute]
        public JoinTypeEnum Type;
    }

    public class Split
    {
        /// <summary>
        /// IsNullable=false makes the serializer leave out null entries rather than write them as
        /// nil elements.
        /// </summary>
        [XmlArrayItem(IsNullable=false)]
        public TransitionRef[] TransitionRefs;
        [XmlAttribute]
        public SplitTypeEnum Type;
    }

    public class TransitionRef
    {
        [XmlAttribute]
        public string Id;
    }
}
