/*
 * Maps XPDL data-type elements to XML attributes, with warning 1591 (missing XML doc comments)
 * turned off. ExternalReferenceType passes each get and set of xref, location and namespace to its
 * ExternalReference object, so the serializer reads and writes that object's values. RecordType
 * and UnionType only hand their own TypeEnum tag to the shared RecordUnionType base.
 */
#pragma warning disable 1591

namespace Aspose.Workflow.Xpdl.Elements {
    using System.Xml.Serialization;

    public class ExternalReferenceType : DataType {
        [XmlAttribute("xref")]
        public string Xref {
            get {
                return this.Reference.Xref;
            }
            set {
                this.Reference.Xref = value;
            }
        }

        [XmlAttribute("location")]
        public string Location {
            get {
                return this.Reference.Location;
            }
            set {
                this.Reference.Location = value;
            }
        }

        [XmlAttribute("namespace")]
        public string Namespace {
            get {
                return this.Reference.Namespace;
            }
            set {
                this.Reference.Namespace = value;
            }
        }

        /// <summary>
        /// The serializer skips this field, so its values reach XML only through the three
        /// forwarding properties, which throw if this field is set to null.
        /// </summary>
        [XmlIgnore]
        public ExternalReference Reference = new ExternalReference();

        /// <summary>
        /// Checks only that Reference exists, not that any attribute holds a value.
        /// </summary>
        [XmlIgnore]
        public override bool IsValid {
            get {
                return this.Reference != null;
            }
        }

        public ExternalReferenceType() : 
                base(TypeEnum.ExternalReferenceType) {
        }
    }

    public class RecordType : RecordUnionType {
        
        public RecordType() : 
                base(TypeEnum.RecordType) {
        }
    }

    public class UnionType : RecordUnionType {
        
        public UnionType() : 
                base(TypeEnum.UnionType) {
        }
    }
}
