/*
 * Extends the 1.0 activity with what the 2.1 format adds (a loop, assignments and a start-activity
 * flag) and reshapes how the object maps to XML. Arrays are written out through freshly built
 * collections, the start and finish modes move from elements to attributes, and Item is derived
 * from ActivityType on every read. After loading, NormalizeItem pulls a Subflow or Task out of the
 * Implementation and reparents and normalizes the task application's actual parameters, while
 * ResetParent reparents the deadlines. Most properties go through GetFieldValue and SetFieldValue
 * keyed by nameof the backing field.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Property = Aspose.Workflow.Xpdl.Property;
using Aspose.Workflow.Xpdl21.Loop;
using Aspose.Workflow.Xpdl.Impl;
using Aspose.Workflow.Xpdl;
using Aspose.Workflow.Xpdl.Elements;
using System.Collections.Generic;
using System.ComponentModel;
namespace Aspose.Workflow.Xpdl21
{
	public class Activity : Xpdl.Elements.Activity
	{
        #region From Super
        [ Aspose.Workflow.Xpdl.Attributes.Property("StartActivity", "General", "StartActivity") ]
        protected bool StartActivity_;

        [Aspose.Workflow.Xpdl.Attributes.Property("Implementation", "Experts", "Define the implementation of the activity",
            typeof(Aspose.Workflow.Xpdl.Property.Editors21.ImplementationEditor), 
            typeof(Aspose.Workflow.Xpdl.Property.Converters21.ImplementationConverter))]
        protected Implementation implementation_;

        [Aspose.Workflow.Xpdl.Attributes.Property("Assignments", "General", "Assignments of the activity",
            typeof(Aspose.Workflow.Xpdl.Property.Editors21.AssignmentsEditor),
            typeof(Aspose.Workflow.Xpdl.Property.Converters21.AssignmentsConverter))]
        private Assignment[] _assignments;
        #endregion
        
        #region Loop
        private Loop.Loop _loop;

        /// <summary>
        /// An unset loop yields a new Loop that is not stored, so changes made to it are lost
        /// unless it is assigned back through the setter. Because this getter never returns null,
        /// the Loop?.Normalize call in NormalizeItem always runs.
        /// </summary>
        public Loop.Loop Loop 
        {
            get => ( Loop.Loop ) GetFieldValue( nameof( _loop ) ) ?? new Loop.Loop() ;

            set => SetFieldValue( nameof( _loop ), value ); 
        }
        #endregion

        #region Constructor
		public Activity() : base()
		{}
        public Activity(ActivityTypeEnum typeEnum) : base(typeEnum)
		{}
		#endregion

        /// <summary>
        /// Returns the base descriptors in their original order, minus any named "Tools".
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(System.Attribute[] attributes)
        {
            PropertyDescriptorCollection baseProperties = base.GetProperties(attributes);

            ArrayList list = new ArrayList();
            foreach (PropertyDescriptor pd in baseProperties)
            {
                if (!pd.Name.Equals("Tools")) list.Add(pd);
            }
            PropertyDescriptor[] newProps = list.ToArray(typeof(PropertyDescriptor)) as PropertyDescriptor[];

            return new PropertyDescriptorCollection(newProps);
        }

        #region Serializable property

        [XmlElement("Assignments")]
        public Assignments AssignmentsSerialize
        {
            // Each read builds a new Assignments from the current array, so edits to the returned
            // collection do not reach _assignments; a null array gives an empty collection.
            get
            {
                
                return this.Assignments != null ? 
                    new Assignments(this, this.Assignments) :
                    new Assignments(this);
            }
            set
            {
                // Copies the items into a new array in enumeration order; value must not be null.
                AssignmentsEnumerator enumerator = value.GetEnumerator();
                List<Assignment> list = new List<Assignment>();
                while (enumerator.MoveNext())
                {
                    list.Add(enumerator.Current);
                }
                _assignments = list.ToArray();
            }
        }

        /// <summary>
        /// The 2.1 writer can't write an array, so the deadlines go through their collection, as
        /// the assignments do.
        /// </summary>
        [XmlElement("Deadlines")]
        public Deadlines DeadlinesSerialize
        {
            get
            {
                Deadlines deadlines = new Deadlines(this);
                if (DeadLines != null) deadlines.AddRange(DeadLines);
                return deadlines;
            }
            set { DeadLines = (Xpdl.Elements.DeadLine[]) value.ToArray(); }
        }

        /// <summary>
        /// XmlIgnore keeps the array itself out of the XML, so deadlines appear only once, under
        /// the Deadlines element.
        /// </summary>
        [XmlIgnore]
        public override Xpdl.Elements.DeadLine[] DeadLines
        {
            get => base.DeadLines;
            set => base.DeadLines = value;
        }

        [XmlIgnore]
        public Assignment[] Assignments 
        {
            get => (Assignment[]) GetFieldValue(nameof( _assignments )); 
            set => SetFieldValue(nameof( _assignments ), value); 
        }

        /// <summary>
        /// XmlIgnore on these two overrides keeps the modes out of element form; the StartMode and
        /// FinishMode attributes below carry them instead.
        /// </summary>
        [XmlIgnore]
		public override StartMode StartModeSerialize
		{
			get
			{
				return base.StartModeSerialize;
			}
			set
			{
				base.StartModeSerialize = value;
			}
		}

        [XmlIgnore]
        public override FinishMode FinishModeSerialize
		{
			get
			{
				return base.FinishModeSerialize;
			}
			set
			{
				base.FinishModeSerialize = value;
			}
		}

        [XmlAttribute("StartMode")]
		public override StartModeEnum StartMode
		{
			get
			{
				return base.StartMode;
			}
			set
			{
				base.StartMode = value;
			}
		}

        [XmlAttribute("FinishMode")]
		public override FinishModeEnum FinishMode
		{
			get
			{
				return base.FinishMode;
			}
			set
			{
				base.FinishMode = value;
			}
		}

        [XmlAttribute("StartActivity")]
        public bool StartActivity
        {
            get => (bool) GetFieldValue(nameof( StartActivity_ )); 
            set => SetFieldValue(nameof( StartActivity_ ), value); 
        }
        #endregion
        
        [XmlElement("BlockActivity", typeof(Xpdl.Elements.BlockActivity))]
        [XmlElement("Route", typeof(Xpdl.Elements.Route))]
        public override object Item
        {
            // Built from ActivityType on every read. Fork or Join gives an empty Route, and
            // ActivityBlock gives a BlockActivity whose BlockId is the ActivitySet's Id when one
            // is set. Any other type returns the stored Implementation if there is one; otherwise
            // a new Implementation wraps the Subflow (or an empty one) for a Subflow activity, and
            // No for the rest. Only the stored Implementation is a live object.
            get
            {
                if (ActivityType == ActivityTypeEnum.Fork ||
                    ActivityType == ActivityTypeEnum.Join)
                {
                    return new Xpdl.Elements.Route();
                }
                else if (ActivityType == ActivityTypeEnum.ActivityBlock)
                {
                    Xpdl.Elements.BlockActivity blockActivity = new Xpdl.Elements.BlockActivity();
                    if (ActivitySet != null)
                    {
                        blockActivity.BlockId = ActivitySet.Id;
                    }
                    return blockActivity;
                }
                else if (this.Implementation != null)
                {
                    return this.Implementation;
                }
                else {
                    Implementation imp = new Implementation();

                    if (ActivityType == ActivityTypeEnum.Subflow)
                    {
                        imp.Item = Subflow ?? new Xpdl.Elements.Subflow();

                    } else
                    {
                        imp.Item = new Xpdl.Elements.No();
                    }
                    
                    return imp;
                }
            }
            set
            {
                base.Item = value;
            }
        }

        protected Implementation Implementation
        {
            get => ( Implementation ) GetFieldValue(nameof(implementation_)); 
            set => SetFieldValue(nameof(implementation_), value); 
        }

        [XmlElement("Implementation", typeof(ImplementationSerialize))]
        public ImplementationSerialize ImpItem
        { 
            get
            {
                ImplementationSerialize imp = new ImplementationSerialize();
                if (this.Implementation != null) imp.Item = this.Implementation.Item;

                return imp;
            }
            // The Implementation is created and filled before it is handed to Item, which passes
            // it to the base Item setter; a null value throws.
            set
            {
                this.Implementation = new Implementation();
                this.Implementation.Item = value.Item;
                Item = this.Implementation;
            }
        }

        protected override void ReadAttribute(string value, System.Reflection.PropertyInfo prop)
        {
            // Enum.Parse here is case-sensitive and throws on an unknown name, though it also
            // accepts a number such as "1". Convert.ToBoolean takes "true" or "False" in any case
            // but throws FormatException on "1" or "yes". All other attributes go to the base.
            if (prop.Name == "StartMode" || prop.Name == "FinishMode")
                prop.SetValue(this, Enum.Parse(prop.PropertyType, value), null);
            else if (prop.Name == "StartActivity")
                prop.SetValue(this, Convert.ToBoolean(value), null);
            else base.ReadAttribute(value, prop);
        }

        protected override void NormalizeItem()
        {
            // Runs the base first, then unpacks only an Implementation with a non-null Item. A
            // Subflow is copied into Subflow and sets ActivityType to Subflow. A Task is
            // reparented to the implementation, and when it holds a TaskApplication, that
            // application is normalized and then reparented to the task.
            base.NormalizeItem();
            if (item_ is Implementation)
            {
                Implementation implementation = item_ as Implementation;
                if (implementation.Item != null)
                {
                    implementation.ResetParent(this);
                    if (implementation.Item is Xpdl.Elements.Subflow)
                    {
                        Subflow = (Xpdl.Elements.Subflow) implementation.Item;
                        ActivityType = ActivityTypeEnum.Subflow;
                    }
                    else if (implementation.Item is Task)
                    {
                        Task task = (Task) implementation.Item;
                        task.ResetParent(implementation);
                        if (task.Item is TaskApplication)
                        {
                            TaskApplication taskApplication = (TaskApplication) task.Item;
                            taskApplication.Normalize();
                            taskApplication.ResetParent(task);
                            foreach (ActualParameter actualParameter in taskApplication.ActualParameters)
                            {
                                // Actual parameters are parented to the enclosing WorkflowProcess,
                                // not to the task application, and are normalized only after that
                                // parent is in place.
                                actualParameter.ResetParent(GetParent(typeof(WorkflowProcess)));
                                actualParameter.Normalize();
                            }
                        }
                    }
                }
            }

            // Add normalization for Loop serialize.
            Loop?.Normalize();
        }

        public override void ResetParent(IParent parent)
        {
            base.ResetParent(parent);
            // deadLines_ is the base's array; when it is null there is nothing to reparent,
            // otherwise each deadline's parent becomes this activity.
            if (deadLines_ != null)
            {
                foreach (DeadLine deadLine in deadLines_)
                {
                    deadLine.ResetParent(this);
                }
            }
        }

    }
}
