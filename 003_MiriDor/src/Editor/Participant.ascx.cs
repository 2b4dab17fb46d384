/*
 * Edits one participant of either the package or a process. The collection name is a tree node
 * value split on '$': a first part of "Package", or no '$' at all, selects the package's
 * participants, any other first part is a process id, and the third part is the participant id.
 * LoadData and Save find the participant by that id and copy it to or from the form; Add builds a
 * new one from the form and appends it; Remove deletes the found one. Each change is written
 * through SaveData with the package held in session.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Aspose.Workflow.Xpdl.Elements;

namespace MiriDor.Editor
{
    public class Participant : BaseCollectionControl
    {
        #region Controls

        protected TextBox txtId;
        protected TextBox txtName;
        protected RadioButton rbResourceSet;
        protected RadioButton rbResource;
        protected RadioButton rbRole;
        protected RadioButton rbOrganizationUnit;
        protected RadioButton rbHuman;
        protected RadioButton rbSystem;
        protected TextBox txtDesc;
        protected TextBox txtXref;
        protected TextBox txtLocation;
        protected TextBox txtNamespace;

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public override void LoadData()
        {
            // For a folder value such as "proc1$Participant" no participant is found and the form
            // keeps its prior text.
            var participant = (Aspose.Workflow.Xpdl.Elements.Participant)GetCollectionElement(CurrentPackage, collectionName_);
            if (participant != null)
            {
                txtId.Text = participant.Id;
                txtName.Text = participant.Name;
                txtDesc.Text = participant.Description;
                // The three reference fields are filled only when a reference exists; otherwise
                // they keep their prior text.
                if (participant.ExternalReference != null)
                {
                    txtLocation.Text = participant.ExternalReference.Location;
                    txtNamespace.Text = participant.ExternalReference.Namespace;
                    txtXref.Text = participant.ExternalReference.Xref;
                }

                // A type outside these six cases leaves every radio button as it was.
                switch (participant.ParticipantType)
                {
                    case ParticipantTypeEnum.Human:
                        rbHuman.Checked = true;
                        break;
                    case ParticipantTypeEnum.Organization:
                        rbOrganizationUnit.Checked = true;
                        break;
                    case ParticipantTypeEnum.Resource:
                        rbResource.Checked = true;
                        break;
                    case ParticipantTypeEnum.ResourceSet:
                        rbResourceSet.Checked = true;
                        break;
                    case ParticipantTypeEnum.Role:
                        rbRole.Checked = true;
                        break;
                    case ParticipantTypeEnum.System:
                        rbSystem.Checked = true;
                        break;
                   
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns></returns>
        protected Aspose.Workflow.Xpdl.Elements.Participants.PerformerEnumerator GetEnumerator()
        {
            // A name with one part or starting with "Package" is package level; any other prefix
            // is the id of the process whose participants are used.
            string[] collectionNameId = collectionName_.Split('$');
            // For "Package$Participant$p1" the package's participants are used; for
            // "proc1$Participant$p1" those of process proc1, through GetParticipants.
            return collectionNameId.Length==1 || collectionNameId[0]=="Package" ? CurrentPackage.Participants.GetEnumerator() : 
                GetParticipants().GetEnumerator();
        }

        /// <summary>
        /// Returns null for a one-part or two-part name; for three or more parts it scans the
        /// collection chosen from the stored collectionName_, not from name, and returns the first
        /// entry whose Id equals the third part, or null if none does. The package argument is not
        /// read.
        /// </summary>
        public override object GetCollectionElement(Package package, string name)
        {
            Aspose.Workflow.Xpdl.Elements.Participant retVal = null;
            string[] collectionNameId = name.Split('$');
            if (collectionNameId.Length == 2) return null;
            if (collectionNameId.Length > 1)
            {
                var id = collectionNameId[2];
                Aspose.Workflow.Xpdl.Elements.Participants.PerformerEnumerator enumerator = GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Id == id)
                    {
                        retVal = enumerator.Current;
                        break;
                    }
                }
            }
            return retVal;
        }

        public override void Save()
        {
            Package currPkg = CurrentPackage;
            var participant = (Aspose.Workflow.Xpdl.Elements.Participant)GetCollectionElement(CurrentPackage, collectionName_);
            // The found entry is changed in place, so saving the session package stores the edit.
            DataToEntity(participant);
            SaveData(currPkg);
        }

        private Aspose.Workflow.Xpdl.Elements.Participants GetParticipants()
        {
            string[] collectionNameId = collectionName_.Split('$');
            if (collectionNameId.Length == 1 || collectionNameId[0] == "Package")
                return CurrentPackage.Participants;
            foreach (Process process in CurrentPackage.WorkflowProcesses)
                if (process.Id == collectionNameId[0])
                    return process.Participants;
            // When no process has the id in the first part, the first process's participants are
            // used.
            return CurrentPackage.WorkflowProcesses[0].Participants;
        }

        public override void Add()
        {
            Package currPkg = CurrentPackage;
            // Every value of the new participant comes from the form; the id typed there is what
            // later node values and lookups use.
            var participant = new Aspose.Workflow.Xpdl.Elements.Participant();
            DataToEntity(participant);
            Aspose.Workflow.Xpdl.Elements.Participants participants = GetParticipants();
            participants.Add(participant);
            SaveData(currPkg);
        }

        private void DataToEntity(Aspose.Workflow.Xpdl.Elements.Participant participant)
        {
            participant.Id = txtId.Text;
            participant.Name = txtName.Text;
            participant.Description = txtDesc.Text;
            // A missing external reference is created so its three fields can be written.
            participant.ExternalReference = participant.ExternalReference ?? new ExternalReference();
            participant.ExternalReference.Location = txtLocation.Text;
            participant.ExternalReference.Namespace = txtNamespace.Text;
            participant.ExternalReference.Xref = txtXref.Text;
            // If none of the first five buttons is checked, the type is System.
            if (rbHuman.Checked)
                participant.ParticipantType = ParticipantTypeEnum.Human;
            else if (rbOrganizationUnit.Checked)
                participant.ParticipantType = ParticipantTypeEnum.Organization;
            else if (rbResource.Checked)
                participant.ParticipantType = ParticipantTypeEnum.Resource;
            else if (rbResourceSet.Checked)
                participant.ParticipantType = ParticipantTypeEnum.ResourceSet;
            else if (rbRole.Checked)
                participant.ParticipantType = ParticipantTypeEnum.Role;
            else participant.ParticipantType = ParticipantTypeEnum.System;
        }

       

        public override void Remove()
        {
            Package currPkg = CurrentPackage;
            // The entry removed is the one found under the node's third part.
            var participant = (Aspose.Workflow.Xpdl.Elements.Participant)GetCollectionElement(CurrentPackage, collectionName_);
            Aspose.Workflow.Xpdl.Elements.Participants participants = GetParticipants();
            participants.Remove(participant);
            SaveData(currPkg);
        }
    }
}
