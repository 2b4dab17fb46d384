/*
 * Extends Process with a default start activity id and with routing of Application children. Its
 * constructor runs after the Process constructor and replaces most of the collections built there,
 * so applications_ holds an Applications collection. Add, Contains and Remove handle Application,
 * DataField and Activity here and defer every other child to Process.
 */
namespace Aspose.Workflow.Xpdl21{
	using System;
	using System.Xml.Serialization;
	using System.Xml;
	using System.Reflection ;
	using Aspose.Workflow.Xpdl;
	using Aspose.Workflow.Xpdl.Elements;
	using Aspose.Workflow.Xpdl.Attributes ;
	using System.Xml.Schema;

	/// <summary>
	/// Summary description for Process.
	/// </summary>
	public class WorkflowProcess : Aspose.Workflow.Xpdl.Elements.Process 
	{

		protected string defStartActivity_ ;

        public WorkflowProcess()
		{
			// The header is assigned to the field directly, so unlike in the base constructor no
			// Attach call links it to the process. The RedefinableHeader from the base constructor
			// is kept.
			processHeader_=new ProcessHeader();
			applications_=new Applications(this);
			activitySets_ = new Aspose.Workflow.Xpdl.Elements.ActivitySets(this);
			activities_= new Activities(this);
            performers_ = new Participants(this);
			dataFields_ = new DataFields(this);
			formalParameters_ = new FormalParameters(this);
			activities_ = new Activities(this);
			transitions_ = new Transitions(this);
		}

		public WorkflowProcess(string id) : this()
		{

			Id = id;
		}


        [XmlAttribute("DefaultStartActivityId")]
		public virtual string DefaultStartActivityId { 
			// Stored through the field-name accessors, like the base properties.
			get{return (string)GetFieldValue("defStartActivity_") ;} 
			set{SetFieldValue("defStartActivity_", value);}
		}

		protected override void ReadAttribute(string value, PropertyInfo prop) 
		{
			// Enum.Parse matches member names case-sensitively, so "PUBLIC" gives
			// AccessLevelEnum.PUBLIC and an unknown name throws ArgumentException.
			if(prop.Name == "AccessLevel")			AccessLevel = (AccessLevelEnum)Enum.Parse(typeof(AccessLevelEnum), value);
			else 
			{
				base.ReadAttribute (value, prop);
			}
		}

		public override void Add(IChild child) 
		{
			if(child == null) return ;
			// The comparison is on the exact type, so a subclass of Application goes to base.Add
			// instead.
			if(child.GetType() == typeof(Application)) 
			{
				if(!applications_.Contains(child as Application)) 
				{
					applications_.Add(child as Application);
				}  
			} else if(child.GetType() == typeof(DataField)) 
			{
				if(!dataFields_.Contains(child as DataField)) 
				{
					dataFields_.Add(child as DataField);
				}  
			} else if(child.GetType() == typeof(Activity)) 
			{
				if(!activities_.Contains(child as Activity)) 
				{
					activities_.Add(child as Activity);
				}  
			}  else {
				base.Add (child);
			}
		}

		public override bool Contains(IChild child)
		{
			if(child == null)return false;
			bool ret = false ;
			if(child.GetType() == typeof(Application)) 
			{
				ret = applications_.Contains(child as Application);
			} else if(child.GetType() == typeof(DataField)) 
			{
				ret = dataFields_.Contains(child as DataField);
			} else if(child.GetType() == typeof(Activity)) 
			{
				ret = activities_.Contains(child as Activity);
			} 

			// True if the child is held here or anywhere the base routing looks.
			return ret || base.Contains(child);
		}


		public override void Remove(IChild child)
		{
			if(child == null ) return;
			bool removed = false;
			if(child.GetType() == typeof(Application)) 
			{
				if(applications_.Contains(child as Application)) 
				{
					applications_.Remove(child as Application);
					removed = true;
				}  
			} else if(child.GetType() == typeof(DataField)) 
			{
				if(dataFields_.Contains(child as DataField)) 
				{
					dataFields_.Remove(child as DataField);
					removed = true;
				}  
			} else if(child.GetType() == typeof(Activity)) 
			{
				if(activities_.Contains(child as Activity)) 
				{
					activities_.Remove(child as Activity);
					removed = true;
				}  
			} 

			// Anything not found in these three collections is offered to Process.Remove.
			if(!removed) 
			{
				base.Remove(child);
			}
		}

	}
}
