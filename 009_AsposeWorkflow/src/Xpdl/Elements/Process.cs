using System;
using System.Xml.Serialization;
using System.Xml;
using Aspose.Workflow.Xpdl.Attributes ;
using Aspose.Workflow.Xpdl;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// WorkflowProcess element.
	/// Process element defines an entire workflow process or a reusable process fragment. It has as attributes
	/// id, name and access level specifies the process definition identifier, name 
	/// and access level respectively.
	/// </summary>
	[XmlType("WorkflowProcess")]
	public class Process : ExtendableElement
	{
		/// <summary>
		///Gets or sets the Id of Process. 
		///This attribute specifies Id of this process must be unique in package which process is declared.
		///Import of external packages may help to resolve confilcts, 
		///if the process Id of the external package is the same as Id of this process. 
		///At modelling time some nice convention may be used.  
		///Id is required attibute and must specified by modeller. 
		/// </summary>
		protected string id_ ;
		/// <summary>
		/// Gets or sets the Name of Process.This attribute gives an opportunity to human known Name for the Process element. 
		/// Name is required attibute and must specified by modeller.   
		/// This attribute will apper in business analysts diagram on the Name field of the properties.
		/// </summary>
		protected string name_;

		/// <summary>
		/// Gets or sets the AccessLevel   of Process. 
		/// This attribute determines visibility for process fragment and allows preventing 
		/// reuse of process fragment from other packages. If AccessLevel is set as Private 
		/// such process fragment my by referenced only from the same package. As is seen 
		/// allowable values are two: public, which denaotes that such process fragment may 
		/// be reused everywhere, and private, which forces to use such process fragment in the 
		/// context of the same package. Actually when process have no attribute AccessLevel it also 
		///	have  attribute equal to the public.
		/// </summary>
		protected AccessLevelEnum accessLevel_ = AccessLevelEnum.PUBLIC;

		/// <summary>
		/// Gets or sets the ProcessHeader  of Process.
		/// The ProcessHeader element represents a versions control information set.
		/// </summary>        
		protected ProcessHeader processHeader_ = null;

		/// <summary>
		/// Gets or sets the RedefinableHeader of Process.
		/// The RedefinableHeader element represents a versions control information set.
		/// </summary>
		protected RedefinableHeader redefinableHeader_ = null;

		/// <summary>
		/// Gets or sets the Participants of Process.
		/// Participant element declares the resource sets that are available to this particular process definition.  
		/// In terms of the data model for this specification a participant set is a noun.
		/// </summary>     
		protected Participants performers_=null;

		/// <summary>
		/// Gets or sets the Applications  of Process.
		/// The WfmcApplication element declares the application sets 
		/// that are available to this particular process definition. In terms of the
		/// data model for this specification a application set is a noun. The Application element 
		/// may have many different types of application definition embedded within. 
		/// </summary>
		protected WfmcApplications applications_=null;

		/// <summary>
		/// Gets or sets the DataFields of Process. 
		/// One or more Data field declarations, which will apply to the process definition and are visible across its activity processes.
		/// </summary>
		protected DataFields dataFields_=null;

		/// <summary>
		/// Gets or sets the FormalParameters of Process. This property specifiec the
		/// DataFields exchanged between invoking and invoked workflow process.
		/// </summary>
		protected FormalParameters formalParameters_ = null;

		/// <summary>
		/// Gets or sets the ActivitySets of Process. 
		/// Specify the sets of activities in current process.
		/// </summary>
		protected ActivitySets activitySets_ = null;

		/// <summary>
		/// Gets or sets the Activities of Process.
		/// One or more (minmum one) activity declarations, specifying the atomic steps of work to be performed.
		/// </summary>
		protected Activities activities_;

		/// <summary>
		/// Gets or sets the Transitions of Process.
		/// Specify the pairs of activities that are directly connected 
		/// according to the process definition. 
		/// </summary>
		protected Transitions transitions_;

		/// <summary>
		/// Every collection receives this process as its parent at construction, so children added
		/// later are linked to it.
		/// </summary>
		public Process()
		{
			this.ProcessHeader = new ProcessHeader();
			// The headers take no parent argument in their constructors, so they are linked
			// through Attach.
			this.ProcessHeader.Attach(this);

			this.RedefinableHeader = new RedefinableHeader();
			this.RedefinableHeader.Attach(this);

			performers_ = new Participants(this);
			applications_ = new WfmcApplications(this);
			dataFields_ = new DataFields(this);
			formalParameters_ = new FormalParameters(this);
			activitySets_ = new ActivitySets(this);
			activities_ = new Activities(this);
			transitions_ = new Transitions(this);
		}

		public Process(string id) : this()
		{
			Id = id;
		}


		/// <summary>
		/// The accessors pass the backing field name as a string, so a renamed field must also be
		/// renamed in these strings.
		/// </summary>
		[XmlAttribute]
		public string Id
		{
			get
			{
				return (string) GetFieldValue("id_");
			}
			set
			{
				SetFieldValue("id_",value);
			}
		}

		[XmlAttribute]
		public string Name
		{
			get
			{
				return (string) GetFieldValue("name_");
			}
			set
			{
				SetFieldValue("name_",value);
			}
		}

		/// <summary>
		/// Defaults to PUBLIC through the field initializer, so a process without the attribute
		/// reads as public.
		/// </summary>
		[XmlAttribute]
		public AccessLevelEnum AccessLevel
		{
			get
			{
				return (AccessLevelEnum) GetFieldValue("accessLevel_");
			}
			set
			{
				SetFieldValue("accessLevel_",value);
			}
		}

		public ProcessHeader ProcessHeader
		{
			get
			{
				return (ProcessHeader)GetFieldValue("processHeader_");
			}
			set
			{
				SetFieldValue("processHeader_",value);
			}
		}

		public RedefinableHeader RedefinableHeader
		{
			get
			{
				return (RedefinableHeader)GetFieldValue("redefinableHeader_");
			}
			set
			{
				SetFieldValue("redefinableHeader_",value);
			}
		}

		/// <summary>
		/// The FormalParameters element declares the formal parameter sets that are available to this particular process definition. 
		/// </summary>
		public FormalParameters FormalParameters
		{
			get
			{
				return (FormalParameters)GetFieldValue("formalParameters_");
			}
			set
			{
				SetFieldValue("formalParameters_",value);
			}
		}

		/// <summary>
		/// DataFields element declares the relevant data that is available to this particular process definition. 
		/// In addition to this, the DataFields element specifies the default values for the relevant data.
		/// </summary>
		public DataFields DataFields
		{
			get
			{
				return (DataFields)GetFieldValue("dataFields_");
			}

			set
			{
				SetFieldValue("dataFields_",value);
			}
		}

		/// <summary>
		/// The Participants element defines a set of participants, i.e. role names or user references.
		/// </summary>
		public Participants Participants
		{
			get
			{
				return (Participants)GetFieldValue("performers_");
			}
			set
			{
				SetFieldValue("performers_",value);
			}

		}

		/// <summary>
		/// Gets or sets the Applications.
		/// The Applications element defines a set of IT tools, 
		/// including parameter declarations.
		/// </summary>
		public WfmcApplications Applications
		{
			get
			{
				return (WfmcApplications)GetFieldValue("applications_");
			}
			set
			{
				SetFieldValue("applications_",value);
			}
		}

		/// <summary>
		/// Gets or sets the ActivitySets element containing sets of the Activities. 
		/// </summary>
		public ActivitySets ActivitySets
		{
			get
			{
				return (ActivitySets)GetFieldValue("activitySets_");
			}
			set
			{
				SetFieldValue("activitySets_",value);
			}
		}

		/// <summary>
		/// Gets or sets the Activities array of the current process.
		/// A process definition. Minimal condition: number of activities (min: 1).
		/// </summary>
		public Activities Activities
		{
			get
			{
				return GetFieldValue("activities_") as Activities;
			}
			set
			{
				SetFieldValue("activities_",value);
			}

		}

		/// <summary>
		/// Gets or sets the Transitions array of the current processes.
		/// The transitions element defines the connections between Activities 
		/// </summary>
		public Transitions Transitions
		{
			get
			{
				return (Transitions)GetFieldValue("transitions_");
			}
			set
			{
				SetFieldValue("transitions_",value);
			}

		}

		/// <summary>
		/// Emits the XmlIgnore'd ExtendedAttributes as an array named ExtendedAttributes.
		/// </summary>
		[XmlArray("ExtendedAttributes")]
		[XmlArrayItem(Type=typeof(ExtendedAttribute))]
		public ExtendedAttributes ZForSerialize
		{
			get{return this.ExtendedAttributes;}
			set{this.ExtendedAttributes = value;}
		}


		/// <summary>
		/// Add a child entiry to current.
		/// </summary>
		/// <param name="child"></param>
		public override void Add(IChild child) 
		{
			if(child == null ) return;
			// The match is on the exact runtime type, so subclasses of these types, and every
			// other type, fall through to base.Add. A child already contained is not added twice.
			if(child.GetType() == typeof(Participant)) 
			{
				if(!performers_.Contains(child as Participant)) 
				{
					performers_.Add(child as Participant);
				}  
			} else if(child.GetType() == typeof(WfmcApplication)) 
			{
				if(!applications_.Contains(child as WfmcApplication)) 
				{
					applications_.Add(child as WfmcApplication);
				}  
			}else if(child.GetType() == typeof(DataField)) 
			{
				if(!dataFields_.Contains(child as DataField)) 
				{
					dataFields_.Add(child as DataField);
				}  
			}else if(child.GetType() == typeof(Transition)) 
			{
				if(!transitions_.Contains(child as Transition)) 
				{
					transitions_.Add(child as Transition);
				}  
			}else if(child.GetType() == typeof(Activity)) 
			{
				if(!activities_.Contains(child as Activity)) 
				{
					activities_.Add(child as Activity);
				}  
			}  else if(child.GetType() == typeof(ActivitySet)) 
			{
				if(!activitySets_.Contains(child as ActivitySet)) 
				{
					activitySets_.Add(child as ActivitySet);
				}  
			} else  {
				base.Add(child);
			}
		}

		/// <summary>
		/// Remove a child entity from current.
		/// </summary>
		/// <param name="child"></param>
		public override void Remove(IChild child)
		{
			if(child == null ) return;
			bool removed = false;
			// The typed collection is used only when it contains the child; otherwise base.Remove
			// gets a chance to remove it.
			if(child.GetType() == typeof(Participant))
			{
				if(performers_.Contains(child as Participant)) 
				{
					performers_.Remove(child as Participant);
					removed = true;
				}  
			} else if(child.GetType() == typeof(WfmcApplication)) 
			{
				if(applications_.Contains(child as WfmcApplication)) 
				{
					applications_.Remove(child as WfmcApplication);
					removed = true;
				}  
			}else if(child.GetType() == typeof(DataField)) 
			{
				if(dataFields_.Contains(child as DataField)) 
				{
					dataFields_.Remove(child as DataField);
					removed = true;
				}  
			}else if(child.GetType() == typeof(Transition)) 
			{
				if(transitions_.Contains(child as Transition)) 
				{
					transitions_.Remove(child as Transition);
					removed = true;
				}  
			}else if(child.GetType() == typeof(Activity)) 
			{
				if(activities_.Contains(child as Activity)) 
				{
					activities_.Remove(child as Activity);
					removed = true;
				}  
			}  else if(child.GetType() == typeof(ActivitySet)) 
			{
				if(activitySets_.Contains(child as ActivitySet)) 
				{
					activitySets_.Remove(child as ActivitySet);
					removed = true;
				}  
			} 

			if(!removed) 
			{
				base.Remove(child);
			}
		}

		public override bool Contains(IChild child)
		{
			if(child == null)return false;
			bool ret = false ;
			// Exact type match again; any child not found in its typed collection is also checked
			// by the base.
			if(child.GetType() == typeof(Participant)) 
			{
				ret = performers_.Contains(child as Participant);
			} else if(child.GetType() == typeof(WfmcApplication)) 
			{
				ret = applications_.Contains(child as WfmcApplication);
			}else if(child.GetType() == typeof(DataField)) 
			{
				ret = dataFields_.Contains(child as DataField);
			}else if(child.GetType() == typeof(Transition)) 
			{
				ret = transitions_.Contains(child as Transition);
			}else if(child.GetType() == typeof(Activity)) 
			{
				ret = activities_.Contains(child as Activity);
			} else if(child.GetType() == typeof(ActivitySet)) 
			{
				ret = activitySets_.Contains(child as ActivitySet);
			} 

			return ret || base.Contains(child);
		}

		/// <summary>
		/// return the child of current.
		/// </summary>
		/// <param name="childType"></param>
		/// <returns></returns>
		protected override Array GetSelfChildren(Type childType)
		{
			// Exact type match; ExtendedAttribute and every other type are answered by the base.
			if(childType == null ) return null;
			else if(childType == typeof(Participant))return performers_.ToArray();
			else if(childType == typeof(WfmcApplication))return applications_.ToArray();
			else if(childType == typeof(DataField))return dataFields_.ToArray();
			else if(childType == typeof(Transition))return transitions_.ToArray();
			else if(childType == typeof(Activity))return activities_.ToArray();
			else if(childType == typeof(ActivitySet))return activitySets_.ToArray();
			else return base.GetSelfChildren (childType);
		}

		public override void Delete()
		{
			// The base element is deleted first, then the headers, then the collections.
			base.Delete ();
	
			// The headers are checked for null. The seven collections are expected non-null, as
			// the constructor creates them.
			if(processHeader_ != null) processHeader_.Delete();
			if(redefinableHeader_ != null){redefinableHeader_.Delete();}

			performers_.Delete();
			applications_.Delete();
			dataFields_.Delete();
			formalParameters_.Delete();
			activitySets_.Delete();
			activities_.Delete();
			transitions_.Delete();
		}

		/// <summary>
		/// Normalize the workflow data, convert the id reference to the object reference.
		/// </summary>
		public override void Normalize()
		{
			// The base step normalizes the extended attributes first. The headers are called
			// without a null check, so a null header throws NullReferenceException here.
			base.Normalize ();
			
			processHeader_.Normalize();
			redefinableHeader_.Normalize();
			performers_.Normalize();
			applications_.Normalize();
			dataFields_.Normalize();
			formalParameters_.Normalize();
			activitySets_.Normalize();
			activities_.Normalize();
			transitions_.Normalize();

			// Both headers are re-linked to this process after all children have been normalized.
			redefinableHeader_.ResetParent(this);
			processHeader_.ResetParent(this);
		}		

  
	}
}
