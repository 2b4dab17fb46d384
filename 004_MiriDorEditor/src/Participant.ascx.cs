/*
 * Edits one participant, held either at package level or inside a process, chosen by the
 * '$'-separated collectionName_. GetParticipants and GetEnumerator pick the collection: a one-part
 * path or one starting with "Package" means the package's participants, otherwise the process
 * whose id is the first part. GetCollectionElement then finds the participant by the id in the
 * third part. LoadData fills the text boxes and checks the radio button for its type; DataToEntity
 * copies the form back for both Save and Add, and Save falls back to Add when nothing matches.
 * Each change ends with SaveData.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Aspose.Workflow.Xpdl.Elements;
using WebDesignerBL;

namespace MiriDor.Editor
{
    public partial class Participant : BaseCollectionControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With no type checked the type group posts no value; that empty value is registered for
        /// event validation, so a postback from the form passes and Add stores SYSTEM.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            Page.ClientScript.RegisterForEventValidation(UniqueID + IdSeparator + rbSystem.GroupName);
            base.Render(writer);
        }

        public override void LoadData()
        {
            var participant = (Aspose.Workflow.Xpdl.Elements.Participant) GetCollectionElement(CurrentPackage,
                                                                                                collectionName_);
            // A null lookup leaves the form as it was posted.
            if (participant != null)
            {
                txtId.Text = participant.Id;
                txtName.Text = participant.Name;
                txtDesc.Text = participant.Description;
                // Without an external reference the three reference boxes keep whatever they
                // already held.
                if (participant.ExternalReference != null)
                {
                    txtLocation.Text = participant.ExternalReference.Location;
                    txtNamespace.Text = participant.ExternalReference.Namespace;
                    txtXref.Text = participant.ExternalReference.Xref;
                }
                // Each listed type checks its own radio button; a value outside these six leaves
                // all unchecked, which DataToEntity reads back as SYSTEM.
                switch (participant.ParticipantType)
                {
                    case ParticipantTypeEnum.HUMAN:
                        rbHuman.Checked = true;
                        break;
                    case ParticipantTypeEnum.ORGANIZATIONAL_UNIT:
                        rbOrganizationUnit.Checked = true;
                        break;
                    case ParticipantTypeEnum.RESOURCE:
                        rbResource.Checked = true;
                        break;
                    case ParticipantTypeEnum.RESOURCE_SET:
                        rbResourceSet.Checked = true;
                        break;
                    case ParticipantTypeEnum.ROLE:
                        rbRole.Checked = true;
                        break;
                    case ParticipantTypeEnum.SYSTEM:
                        rbSystem.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// A single-part path or a "Package" root means package participants; anything else reads
        /// the participants of the process the path starts with.
        /// </summary>
        protected Aspose.Workflow.Xpdl.Elements.Participants.PerformerEnumerator GetEnumerator()
        {
            string[] path = collectionName_.Split('$');
            if (path.Length == 1 || path[0] == "Package")
                return CurrentPackage.Participants.GetEnumerator();

            return GetParticipants().GetEnumerator();
        }

        /// <summary>
        /// The name argument sets the part-count checks, while GetEnumerator reads collectionName_
        /// to choose the collection; for "Proc2$Participant$P2" the id P2 is searched among process
        /// Proc2's participants.
        /// </summary>
        public override object GetCollectionElement(Aspose.Workflow.Xpdl.Elements.Package package, string name)
        {
            Aspose.Workflow.Xpdl.Elements.Participant returnParticipant = null;
            string[] path = name.Split('$');
            // Two parts name no single participant, so null comes back and Save turns into Add.
            if (path.Length == 2)
            {
                return null;
            }
            // Since two parts already returned, only paths of three or more parts reach the
            // search; a one-part path also yields null.
            if (path.Length > 1)
            {
                string participantId = path[2];
                Aspose.Workflow.Xpdl.Elements.Participants.PerformerEnumerator participantsEnum = GetEnumerator();
                while (participantsEnum.MoveNext())
                {
                    // The first participant whose id equals the third part, compared
                    // case-sensitively, is taken.
                    if (participantsEnum.Current.Id == participantId)
                    {
                        returnParticipant = participantsEnum.Current;
                        break;
                    }
                }
            }
            return returnParticipant;
        }

        public override void Save()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            var participant = (Aspose.Workflow.Xpdl.Elements.Participant) GetCollectionElement(CurrentPackage,
                                                                                                collectionName_);
            if (participant == null)
            {
                Add();
                return;
            }
            DataToEntity(participant);
            SaveData(package);
        }

        private Participants GetParticipants()
        {
            string[] path = collectionName_.Split('$');
            if (path.Length == 1 || path[0] == "Package")
                return CurrentPackage.Participants;

            // A process path such as "Proc2$Participant$P2" starts with the process id.
            foreach (Process process in CurrentPackage.WorkflowProcesses)
                if (process.Id == path[0])
                    return process.Participants;
            // When no process id matches the first part, the first process's participants are
            // used, so an unknown process id still resolves to a collection.
            return CurrentPackage.WorkflowProcesses[0].Participants;
        }

        public override void Add()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            var participant = new Aspose.Workflow.Xpdl.Elements.Participant();
            DataToEntity(participant);
            // The target collection follows the same path rules as the lookup, and ids are not
            // checked for duplicates.
            Participants participants = GetParticipants();
            participants.Add(participant);
            SaveData(package);
        }

        private void DataToEntity(Aspose.Workflow.Xpdl.Elements.Participant participant)
        {
            participant.Id = txtId.Text;
            participant.Name = txtName.Text;
            participant.Description = txtDesc.Text;
            // A missing ExternalReference is created, so even empty boxes give the participant
            // one; an existing reference is updated in place.
            participant.ExternalReference = participant.ExternalReference ?? new ExternalReference();
            participant.ExternalReference.Location = txtLocation.Text;
            participant.ExternalReference.Namespace = txtNamespace.Text;
            participant.ExternalReference.Xref = txtXref.Text;
            // Buttons are tested in this order and the first checked one wins; with none checked
            // the participant becomes SYSTEM, matching the empty value registered in Render.
            if (rbHuman.Checked)
                participant.ParticipantType = ParticipantTypeEnum.HUMAN;
            else if (rbOrganizationUnit.Checked)
                participant.ParticipantType = ParticipantTypeEnum.ORGANIZATIONAL_UNIT;
            else if (rbResource.Checked)
                participant.ParticipantType = ParticipantTypeEnum.RESOURCE;
            else if (rbResourceSet.Checked)
                participant.ParticipantType = ParticipantTypeEnum.RESOURCE_SET;
            else if (rbRole.Checked)
                participant.ParticipantType = ParticipantTypeEnum.ROLE;
            else participant.ParticipantType = ParticipantTypeEnum.SYSTEM;
        }

        public override void Remove()
        {
            Aspose.Workflow.Xpdl.Elements.Package package = CurrentPackage;
            var participant = (Aspose.Workflow.Xpdl.Elements.Participant) GetCollectionElement(CurrentPackage,
                                                                                                collectionName_);
            // Lookup and removal both use the collection chosen from collectionName_ by the same
            // rules.
            Participants participants = GetParticipants();
            participants.Remove(participant);
            SaveData(package);
        }
    }
}
