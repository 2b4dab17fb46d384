using Aspose.Workflow.Xpdl.Composite;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Types;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl.Elements
{
    /// <summary>
    /// <para>Represents a generic entity (participant) that can perform some work (namely, an activity
    /// instance). This work can be expressed as the assignment of the responsibility of work or the
    /// performance of performer for an activity instance.</para>
    /// <para>The source of information describing a participant must have a unique name (within the
    /// scope of a package), and a description of the participant including the type of participant,
    /// such as a resource, role, organization, or user, and may include department. Zero or more
    /// potential participants can be assigned to the work for an activity instance either explicitly
    /// through a performer attribute attached to an activity (suggested technique) or through
    /// external assignment rules (technique external to the XPDL workflow model).</para>
    /// </summary>
    public class Participant :ExtendableElement
    {
        private string id_;
        private string name_;
        private string description_;
        private ExternalReference externalReference_ = null;
        /// <summary>
        /// Defaults to ROLE, the documented default, so a participant read without a
        /// ParticipantType element keeps it.
        /// </summary>
        private ParticipantTypeEnum type_ = ParticipantTypeEnum.ROLE;

        /// <summary>
        /// Constructror.
        /// </summary>
        public Participant()
        {
        }

        /// <summary>
        /// <para>Definition of unique identifier for this entity (scope: workflow package) following
        /// XML1.0 NCName.</para>
        /// </summary>
        [XmlAttribute]
        public string Id
        {
            get { return id_; }
            set { id_ = value; }
        }

        /// <summary>
        /// Name of entity.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }

        /// <summary>
        /// <para>Defines the type of participant. Standard types include resource, role,
        /// organization, and user. It is a priori not possible to categorize the full set of potential
        /// participants, hence this attribute must not be interpreted as a fixed enumeration.
        /// Therefore, the value provided may be extended or different than the standard types.
        /// In those cases, product-specific values and/or interpretations must be provided, wherein
        /// organization-specific values must be prefixed in accordance with the conventions
        /// defined in Appendix B. Default is "Role".
        /// </para>
        /// </summary>
        [XmlIgnore]
        public ParticipantTypeEnum ParticipantType
        {
            get { return type_; }
            set { type_ = value; }
        }

        /// <summary>
        /// XmlSerializer writes the enum through this wrapper. Each get builds a new
        /// ParticipantType, so changes made to the returned object are not kept.
        /// </summary>
        [XmlElement("ParticipantType")]
        public ParticipantType Type
        {
            get
            {
                return new ParticipantType() { Type = ParticipantType };
            }
            set
            {
                ParticipantType = value.Type;
            }
        }

        /// <summary>
        /// Description of the participant.
        /// </summary>
        public String Description
        {
            get { return description_; }
            set { description_ = value; }
        }

        /// <summary>
        /// <para>Links a participant to elements either in the same or external to the current package.
        /// For example, it could be used to link a participant to a specific directory entity,
        /// access control list (ACL), or organization chart. The init statement determines whether
        /// this association is a suggestion for an administrator to accept or a hard assignment.</para>
        /// </summary>
        [XmlIgnore]
        public ExternalReference ExternalReference
        {
            get { return externalReference_; }
            set { externalReference_ = value; }
        }

        /// <summary>
        /// This is the serialized view of ExternalReference. It returns null, so the element is
        /// left out, when there is no reference or its Xref is empty.
        /// </summary>
        [XmlElement("ExternalReference")]
        public ExternalReference SExternalReference
        {
            get
            {
                if (ExternalReference != null)
                {
                    ExternalReference ext = ExternalReference;
                    if (ext.Xref == null || ext.Xref.Length == 0) return null;

                    if (ext.Location == null || ext.Location.Length == 0)
                    {
                        ext.Location = "http://";
                    }
                    if (ext.Namespace == null || ext.Namespace.Length == 0)
                    {
                        ext.Namespace = "http://";
                    }
                    return ext;
                }
                else
                    return null;
            }
            set
            {
                ExternalReference = value;
            }
        }

        /// <summary>
        /// Exposes the inherited ExtendedAttributes to XmlSerializer as an ExtendedAttributes array
        /// of ExtendedAttribute items.
        /// </summary>
        [XmlArray("ExtendedAttributes")]
        [XmlArrayItem(Type=typeof(ExtendedAttribute))]
        public ExtendedAttributes ZForSerialize
        {
            get
            {
                return ExtendedAttributes;
            }
            set
            {
                this.ExtendedAttributes = value;
            }
        }

        /// <summary>
        /// Test whether two object are equal - implementation of interface for using in Dictionary class.
        /// </summary>
        /// <param name="obj">Checked object.</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Participants compare by Id alone, so two instances with the same Id count as one
            // Dictionary key. Two null Ids are equal. Any other object falls back to the base
            // comparison.
            if (obj is Participant)
            {
                Participant participant = (Participant)obj;
                if (Id == null) return participant.Id == null;
                if (participant.Id == null) return false;
                return Id.Equals(participant.Id);
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Returns hash code
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Matches Equals: a null Id hashes to 0, and equal Ids hash alike.
            return Id == null ? 0 : Id.GetHashCode();
        }
    }
}
