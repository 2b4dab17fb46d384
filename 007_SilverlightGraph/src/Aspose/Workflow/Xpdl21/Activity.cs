/*
 * Extends the base activity with XPDL 2.1 serialization. Start and finish modes and StartActivity
 * become XML attributes, assignments become an Assignments element, and Route, BlockActivity or
 * Implementation become the Item element. The Item getter rebuilds that element from ActivityType
 * on every read. ImpItem and Script write into the stored Implementation and also pass it to the
 * base Item. NormalizeItem walks the stored implementation to reset parent links, switches the
 * activity to Subflow when it holds one, and normalizes task application parameters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl21.Loop;
using Aspose.Workflow.Xpdl.Attributes;
using Aspose.Workflow.Xpdl.Converters;
using Aspose.Workflow.Xpdl.Elements;
using Aspose.Workflow.Xpdl.Property.Editors21;


namespace Aspose.Workflow.Xpdl21
{
    public class Activity : Aspose.Workflow.Xpdl.Elements.Activity
    {
        /// <summary>
        /// Backing field for StartActivity, which is written and read as an XML attribute.
        /// </summary>
        [Property("StartActivity", "General", "StartActivity")]
        protected bool StartActivity_;

        /// <summary>
        /// Backing field shared by Implementation, Script and ImpItem. The attribute names
        /// ImplementationEditor and the Converters21 ImplementationConverter for it.
        /// </summary>
        [Property("Implementation", "Experts", "Define the implementation of the activity",
            typeof(ImplementationEditor), typeof(Aspose.Workflow.Xpdl.Property.Converters21.ImplementationConverter))]
        protected Implementation implementation_;

        /// <summary>
        /// May stay null; AssignmentsSerialize still returns an Assignments built from the activity
        /// alone in that case.
        /// </summary>
        private Assignment[] _assignments;

       private Loop.Loop _loop;

       public Loop.Loop Loop
       {
          // With no loop set, each read returns a new Loop that is not stored, so _loop stays null
          // until the setter is used.
          get { return _loop ?? new Loop.Loop(); }
          set { _loop = value; }
       }

        public Activity()
        {
        }

        public Activity(ActivityTypeEnum typeEnum)
            : base(typeEnum)
        {
        }

        [XmlElement("Assignments")]
        public Assignments AssignmentsSerialize
        {
            get
            {
                // A new Assignments wrapper is built on every read, filled from the array only
                // when one is set.
                return (Assignments != null)
                           ? new Assignments(this, Assignments)
                           : new Assignments(this);
            }
            set
            {
                // Copies every assignment the enumerator yields into a new array. A null value
                // throws on GetEnumerator.
                AssignmentsEnumerator enumerator = value.GetEnumerator();
                var aList = new List<Assignment>();
                while (enumerator.MoveNext())
                {
                    aList.Add(enumerator.Current);
                }
                _assignments = aList.ToArray();
            }
        }

        [XmlIgnore]
        public Assignment[] Assignments
        {
            get { return _assignments; }
            set { _assignments = value; }
        }

        /// <summary>
        /// Hidden from XML so the element forms of the modes are not written; the StartMode and
        /// FinishMode attribute overrides below replace them.
        /// </summary>
        [XmlIgnore]
        public override StartMode StartModeSerialize
        {
            get { return base.StartModeSerialize; }
            set { base.StartModeSerialize = value; }
        }

        [XmlIgnore]
        public override FinishMode FinishModeSerialize
        {
            get { return base.FinishModeSerialize; }
            set { base.FinishModeSerialize = value; }
        }

        /// <summary>
        /// Written as the StartMode attribute; ReadAttribute parses it back case-insensitively.
        /// </summary>
        [XmlAttribute("StartMode")]
        public override StartModeEnum StartMode
        {
            get { return base.StartMode; }
            set { base.StartMode = value; }
        }

        [XmlAttribute("FinishMode")]
        public override FinishModeEnum FinishMode
        {
            get { return base.FinishMode; }
            set { base.FinishMode = value; }
        }

        [XmlAttribute("StartActivity")]
        public bool StartActivity
        {
            get { return StartActivity_; }
            set { StartActivity_ = value; }
        }

        /// <summary>
        /// The serializer chooses the element name, Route or BlockActivity, from the runtime type
        /// of the value returned.
        /// </summary>
        [XmlElement("Route", typeof(Route))]
        [XmlElement("BlockActivity", typeof(BlockActivity))]
        public override object Item
        {
            get
            {
                // Fork and Join give an empty Route, whatever is stored.
                if (ActivityType == ActivityTypeEnum.Fork || ActivityType == ActivityTypeEnum.Join)
                {
                    return new Route();
                }
                else if (ActivityType == ActivityTypeEnum.ActivityBlock)
                {
                    var blockActivity = new BlockActivity();
                    // Without an ActivitySet, the block is returned with BlockId unset.
                    if (ActivitySet != null)
                    {
                        blockActivity.BlockId = ActivitySet.Id;
                    }
                    return blockActivity;
                }
                else if (this.Implementation != null)
                {
                    // A stored Implementation takes priority over ActivityType for all remaining
                    // kinds.
                    return this.Implementation;
                }
                else
                {
                    // This Implementation is not stored, so each read returns a different
                    // instance: it holds the Subflow (or an empty one) for Subflow activities and
                    // No for all others.
                    var impl = new Implementation();
                    if (ActivityType == ActivityTypeEnum.Subflow)
                    {
                        impl.Item = (Subflow ?? new Aspose.Workflow.Xpdl.Elements.Subflow());
                    }
                    else
                    {
                        impl.Item = new No();
                    }
                    return impl;
                }
            }
            // Writes go straight to the base Item with no ActivityType check.
            set { base.Item = value; }
        }

        /// <summary>
        /// Protected, so outside code reaches the implementation only through Item, ImpItem or
        /// Script.
        /// </summary>
        protected Implementation Implementation
        {
            get { return implementation_; }
            set { implementation_ = value; }
        }

        /// <summary>
        /// Задает элемент Task в элеиент Implementation.
        /// </summary>
        /// <remarks>
        /// По идее, не должен выполнять никаких действий, кроме проброса установки в Item
        /// В текущем варианте у этого метода есть проблемы, из за которых необходимо 
        /// добавить в Элемент Implementation два элемента - ScriptTask и Task, иначе
        /// происходят некорректные действия в элементах ScriptTask и Task
        /// </remarks>
       [XmlIgnore]
        public ExpressionType Script
        {
            get
            {
                // Returns an empty ExpressionType unless the item is a Task holding a TaskScript.
                if (this.Implementation != null && this.Implementation.Item is Task && ((Task) this.Implementation.Item).Item is TaskScript)
                    return ((TaskScript) ((Task) this.Implementation.Item).Item).Script;
                else return new ExpressionType();
            }
            set
            {
                // With no Implementation yet, one is made and stored as ImpItem does. The whole
                // item is replaced by a new Task, dropping any earlier task or subflow.
                var task = new Task();
                var taskScript = new TaskScript();
                taskScript.Script = value;
                task.Item = taskScript;
                if (this.Implementation == null) Item = this.Implementation = new Implementation();
                this.Implementation.Item = task;
            }
        }

        [XmlElement("Implementation", typeof(ImplementationSerialize))]
        public ImplementationSerialize ImpItem
        {
            get
            {
                // Only the implementation's inner item is copied into a new wrapper on each read.
                // With no Implementation, the wrapper's item is left unset.
                var ret = new ImplementationSerialize();
                if (this.Implementation != null) ret.Item = this.Implementation.Item;
                return ret;
            }
            set
            {
                // Replaces any stored Implementation with a new one around the read item, then
                // routes it through Item to the base. A null value throws.
                this.Implementation = new Implementation {Item = value.Item};
                Item = this.Implementation;
            }
        }

        protected override void ReadAttribute(string value, PropertyInfo prop)
        {
            // StartMode and FinishMode are parsed case-insensitively into the property's enum
            // type. StartActivity goes through Convert.ToBoolean, which accepts "true" or "false"
            // in any case and throws on other text.
            if ((prop.Name == "StartMode") || (prop.Name == "FinishMode"))
                prop.SetValue(this, Enum.Parse(prop.PropertyType, value, true), null);
            else if (prop.Name == "StartActivity")
                prop.SetValue(this, Convert.ToBoolean(value), null);
            else
                base.ReadAttribute(value, prop);
        }

        protected override void NormalizeItem()
        {
            // Base normalization runs first, then parent links are repaired down the
            // implementation tree.
            base.NormalizeItem();

            if (item_ is Implementation)
            {
                var impl = item_ as Implementation;
                if (impl.Item != null)
                {
                    // Parents are reset top-down: the Implementation to this activity, the Task to
                    // the Implementation, and the TaskApplication to the Task.
                    impl.ResetParent(this);
                    if (impl.Item is Aspose.Workflow.Xpdl.Elements.Subflow)
                    {
                        // A Subflow found here also sets the Subflow property and forces
                        // ActivityType to Subflow.
                        Subflow = (Aspose.Workflow.Xpdl.Elements.Subflow) impl.Item;
                        ActivityType = ActivityTypeEnum.Subflow;
                    }
                    else if (impl.Item is Task)
                    {
                        var task = (Task) impl.Item;
                        task.ResetParent(impl);
                        if (task.Item is TaskApplication)
                        {
                            var taskApplication = (TaskApplication) task.Item;
                            taskApplication.Normalize();
                            taskApplication.ResetParent(task);

                            foreach (Aspose.Workflow.Xpdl.Elements.ActualParameter actualParameter in taskApplication.ActualParameters)
                            {
                                // Actual parameters are parented to the WorkflowProcess found
                                // through GetParent, not to the task application, and are
                                // normalized after that.
                                actualParameter.ResetParent(GetParent(typeof (WorkflowProcess)));
                                actualParameter.Normalize();
                            }
                        }
                    }
                }
            }
            // With no loop set, this normalizes a fresh Loop that is then discarded.
            this.Loop.Normalize();
        }

        public override void ResetParent(IParent parent)
        {
            // After the base reset, each deadline, if any, is reparented to this activity.
            base.ResetParent(parent);
            if (deadLines_ != null)
            {
                foreach (DeadLine deadLine in deadLines_)
                    deadLine.ResetParent(this);
            }
        }
    }
}
