/*
 * Models one workflow activity whose kind (such as Normal, ActivityBlock, Subflow, Fork, Join,
 * Start or End) is held in ActivityType. That kind decides which editable properties are shown and
 * how the element is written to XML. Writing goes through computed properties that build fresh
 * serializer objects from the fields on every read: Item, PerformerSerialize, StartModeSerialize
 * and TransitionRestrictions. For Item and TransitionRestrictions, reading only stores the raw
 * value read. Normalize must then run to turn those raw values back into the kind, Subflow, Tools,
 * ActivitySet, join and split types and target transitions, and to reattach and normalize child
 * elements.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Attributes;
using Aspose.Workflow.Xpdl.Property.Converters;
using Aspose.Workflow.Xpdl.Property.Editors;

#endregion

namespace Aspose.Workflow.Xpdl.Elements
{
    public class Activity : ExtendableElement
    {
        /// <summary>
        /// ActivityType is XmlIgnore, so the kind is never written directly. On read it is rebuilt
        /// by NormalizeItem and NormalizeTargetTransitions.
        /// </summary>
        private ActivityTypeEnum activityType_ = ActivityTypeEnum.Normal;

        /// <summary>
        /// The attribute gives this field's display name, category and description. Fields further
        /// down also name editor and converter types.
        /// </summary>
        [Property("Id",
            "General",
            "The id of activity")]
        private string id_;

        [Property("Name",
            "General",
            "The name of activity")]
        private string name_;

        /// <summary>
        /// The user or tool agent performing this activity. This is encoded in the Role or SubFlow elements.
        /// 
        ///  In a multiple-instance activity this attribute defines the default, if any, for all instances of that activity. 
        ///  It can be overridden for specific instances using the Performers element.
        /// </summary>
        [Property("Performer",
            "General",
            "The performer of the activity",
            typeof (PerformerEditor),
            typeof (PerformerConverter))]
        private string performer_;

        /// <summary>
        /// A list of DeadLine + ExceptionName pairs
        /// </summary>
        [Property("DeadLines",
            "General",
            "DeadLines of the activity",
            typeof (DeadLinesEditor),
            typeof (DeadLinesConverter))]
        protected DeadLine[] deadLines_;

        /// <summary>
        /// (J) A numeric priority associated with the activity, for scheduling purposes.
        /// </summary>
        [Property("Priority",
            "General",
            "Priority")]
        private string priority_;

        /// <summary>
        /// A rough limit on the number of seconds the activity (instance) may be active, 
        /// before it will exhibit certain exceptional behaviour. For priority purposes, 
        /// the activity (instance) has to take priority over any subordinate Subflows and Tool Agent Applications, 
        /// up to this Limit time limit. Thereafter, the subordinate activities may assume a higher priority, 
        /// as the incident is escalated up the management hierarchy.
        /// </summary>
        [Property("Limit",
            "General",
            "Limit")]
        private string limit_;

        [Property("Icon",
            "General",
            "Icon",
            typeof (FileChooserEditor),
            typeof (FileNameConverter))]
        private string icon_;

        [Property("Documentation",
            "General",
            "Documentation",
            typeof (FileChooserEditor),
            typeof (FileNameConverter))]
        private string documentation_;

        [Property("Description",
            "General",
            "Description")]
        private string description_;

        /// <summary>
        /// A new activity starts Manual and finishes Automatic. StartModeSerialize and
        /// FinishModeSerialize map these values to Manual or Automatic child elements.
        /// </summary>
        [Property("Start Mode",
            "General",
            "Start mode of the activity")]
        private StartModeEnum startMode_ = StartModeEnum.Manual;

        [Property("Finish Mode",
            "General",
            "Finish mode of the activity")]
        private FinishModeEnum finishMode_ = FinishModeEnum.Automatic;

        /// <summary>
        /// Tools are not serialized directly. When non-empty they are written as the items of
        /// Item's Implementation, and NormalizeItem rebuilds them from there.
        /// </summary>
        [Property("Tools",
            "Experts",
            "Define the tools should be called when current activity finished",
            typeof (ToolAgentsEditor),
            typeof (ToolAgentsConverter))]
        private ToolAgent[] tools_;

        /// <summary>
        /// Join Type
        /// </summary>
        [Property("Join Type",
            "Prediction Conditions",
            "Join Type")]
        private JoinTypeEnum joinType_ = JoinTypeEnum.AND;

        [Property("Split Type",
            "Post Conditions",
            "SplitType")]
        private SplitTypeEnum splitType_ = SplitTypeEnum.AND;

        /// <summary>
        /// These are the outgoing transitions in split order. They are written only as
        /// TransitionRef ids inside TransitionRestrictions, and NormalizeTargetTransitions rebuilds
        /// them.
        /// </summary>
        [Property("Target Transitions",
            "Post Conditions",
            "Target Transitions",
            typeof (TargetTransitionsEditor),
            typeof (TargetTransitionsConverter))]
        private Transition[] targetTransitions_;

        /// <summary>
        /// For Subflow activities this is written inside Item's Implementation and restored by
        /// NormalizeItem.
        /// </summary>
        [Property("Subflow",
            "Experts",
            "Define the workflow process associated with current subflow activity",
            typeof (SubflowEditor),
            typeof (SubflowConverter))]
        private Subflow subflow_;

        /// <summary>
        /// This is written only as Item's BlockId, and NormalizeItem finds the set again by that
        /// id. GetProperties filters on the same text, "Acitvity Set", so the two must stay
        /// identical.
        /// </summary>
        [Property("Acitvity Set",
            "Experts",
            "Define the activity sets associated with current activity block activity",
            typeof (ActivitySetEditor),
            typeof (ActivitySetConverter))]
        private ActivitySet activitySet_;

        /// <summary>
        /// Instantiation, Cost and TimeEstimation are all XmlIgnore. They are written together
        /// through SimulationInformation.
        /// </summary>
        [Property("Instantiation",
            "Simulation Information",
            "Instantiation")]
        private InstantiationEnum instantiation_ = InstantiationEnum.ONCE;

        /// <summary>
        /// Cost starts as an empty string rather than null.
        /// </summary>
        [Property("Cost",
            "Simulation Information",
            "Cost")]
        private string cost_ = "";

        /// <summary>
        /// Starts as a fresh object rather than null.
        /// </summary>
        [Property("Time Estimation",
            "Simulation Information",
            "Time Estimation",
            typeof (UITypeEditor),
            typeof (TimeEstimateConverter))]
        private TimeEstimation timeEstimation_ = new TimeEstimation();

        /// <summary>
        /// Holds the raw Item value stored by the Item setter during XML reading. Only
        /// NormalizeItem reads it, and it keeps the value as read even after other properties
        /// change.
        /// </summary>
        protected Object item_;
        /// <summary>
        /// Holds the raw restrictions stored by the TransitionRestrictions setter. Only
        /// NormalizeTargetTransitions reads them; the getter ignores this field and recomputes from
        /// the graph.
        /// </summary>
        private TransitionRestriction[] transitionRestrictions_;

        /// <summary>
        /// Makes a Normal activity with no FORK or JOIN marker.
        /// </summary>
        public Activity()
            : this(ActivityTypeEnum.Normal)
        {
        }

        public Activity(ActivityTypeEnum type)
        {
            activityType_ = type;

            // Fork and Join both write their Item as a Route. This extended attribute, set to
            // "true", is what lets NormalizeTargetTransitions restore the right kind after
            // reading.
            if (activityType_ == ActivityTypeEnum.Fork)
            {
                // The call passes true and uses the result directly, so it is relied on to return
                // an attribute here. The reads in NormalizeTargetTransitions pass false and test
                // for null instead.
                ExtendedAttribute attribute = GetExtendedAttribute("FORK", true);
                attribute.Value = "true";
            }
            else if (activityType_ == ActivityTypeEnum.Join)
            {
                ExtendedAttribute attribute = GetExtendedAttribute("JOIN", true);
                attribute.Value = "true";
            }
        }

        [XmlIgnore]
        public ActivityTypeEnum ActivityType
        {
            get { return activityType_; }
            set { activityType_ = value; }
        }

        [XmlAttribute]
        public string Id
        {
            // The string is the name of the backing field, id_. Every property below reads and
            // writes its own field the same way, so each string and its field name are kept
            // identical.
            get { return (string) GetFieldValue("id_"); }
            set { SetFieldValue("id_", value); }
        }

        [XmlAttribute]
        public string Name
        {
            get { return (string) GetFieldValue("name_"); }
            set { SetFieldValue("name_", value); }
        }

        public string Description
        {
            get { return (string) GetFieldValue("description_"); }
            set { SetFieldValue("description_", value); }
        }

        public string Limit
        {
            get { return (string) GetFieldValue("limit_"); }
            set { SetFieldValue("limit_", value); }
        }

        /// <summary>
        /// These three XmlElement attributes let the serializer write and read the value as a
        /// BlockActivity, Implementation or Route element, chosen by the object's runtime type.
        /// </summary>
        [XmlElement("BlockActivity", typeof (BlockActivity))]
        [XmlElement("Implementation", typeof (Implementation))]
        [XmlElement("Route", typeof (Route))]
        public virtual object Item
        {
            // The getter never returns item_: it builds a new object from ActivityType on every
            // read, so edits to the returned object are lost. A Fork or Join gives an empty Route.
            // An ActivityBlock gives a BlockActivity carrying the ActivitySet's Id. A Subflow
            // gives an Implementation holding the Subflow, or a new one if Subflow is unset. Every
            // other kind, Start and End included, gives an Implementation holding Tools, or a
            // single No when Tools is null or empty.
            get
            {
                if (ActivityType == ActivityTypeEnum.Fork || ActivityType == ActivityTypeEnum.Join)
                {
                    return new Route();
                }
                else if (ActivityType == ActivityTypeEnum.ActivityBlock)
                {
                    var blockActivity = new BlockActivity();
                    if (ActivitySet != null)
                    {
                        blockActivity.BlockId = ActivitySet.Id;
                    }
                    return blockActivity;
                }
                else
                {
                    var implementation = new Implementation();

                    if (ActivityType == ActivityTypeEnum.Subflow)
                    {
                        if (Subflow == null)
                        {
                            implementation.Items = new object[] {new Subflow()};
                        }
                        else
                        {
                            implementation.Items = new object[] {Subflow};
                        }
                    }
                    else
                    {
                        if (Tools == null || Tools.Length == 0)
                        {
                            implementation.Items = new object[] {new No()};
                        }
                        else
                        {
                            implementation.Items = Tools;
                        }
                    }

                    return implementation;
                }
            }
            // The setter only stores the value. Nothing else changes until Normalize runs
            // NormalizeItem.
            set { item_ = value; }
        }

        [XmlElement("Performer")]
        public string PerformerSerialize
        {
            get
            {
                // Only a Normal activity writes a Performer element. Every other kind returns
                // null, and XmlSerializer writes no element for a null string. The setter stores
                // any value read, whatever the kind.
                if (ActivityType == ActivityTypeEnum.Normal)
                    return Performer;
                else if (ActivityType == ActivityTypeEnum.Fork || ActivityType == ActivityTypeEnum.Join)
                    return null;
                else
                    return null;
            }
            set { Performer = value; }
        }

        [XmlIgnore]
        public string Performer
        {
            get { return (string) GetFieldValue("performer_"); }
            set { SetFieldValue("performer_", value); }
        }

        [XmlIgnore]
        public virtual StartModeEnum StartMode
        {
            get { return (StartModeEnum) GetFieldValue("startMode_"); }
            set { SetFieldValue("startMode_", value); }
        }

        [XmlIgnore]
        public virtual FinishModeEnum FinishMode
        {
            get { return (FinishModeEnum) GetFieldValue("finishMode_"); }
            set { SetFieldValue("finishMode_", value); }
        }

        [XmlElement("StartMode")]
        public virtual StartMode StartModeSerialize
        {
            get
            {
                var startMode = new StartMode();
                // Automatic maps to an Automatic child element, and any other value maps to
                // Manual.
                if (StartMode == StartModeEnum.Automatic)
                    startMode.Item = new Automatic();
                else
                    startMode.Item = new Manual();

                return startMode;
            }
            set
            {
                // A null value sets Automatic, not the field's Manual default. Any item other than
                // Automatic means Manual.
                if (value == null)
                    StartMode = StartModeEnum.Automatic;
                else if (value.Item is Automatic)
                    StartMode = StartModeEnum.Automatic;
                else
                    StartMode = StartModeEnum.Manual;
            }
        }

        [XmlElement("FinishMode")]
        public virtual FinishMode FinishModeSerialize
        {
            get
            {
                var finishMode = new FinishMode();
                if (FinishMode == FinishModeEnum.Automatic)
                    finishMode.Item = new Automatic();
                else
                    finishMode.Item = new Manual();

                return finishMode;
            }
            set
            {
                // Null and Automatic both give Automatic, which matches the field default.
                // Anything else gives Manual.
                if (value == null)
                    FinishMode = FinishModeEnum.Automatic;
                else if (value.Item is Automatic)
                    FinishMode = FinishModeEnum.Automatic;
                else
                    FinishMode = FinishModeEnum.Manual;
            }
        }

        public string Priority
        {
            get { return (string) GetFieldValue("priority_"); }
            set { SetFieldValue("priority_", value); }
        }

        /// <summary>
        /// Because XmlElement is on an array, each DeadLine is written as its own Deadline element
        /// with no wrapping element.
        /// </summary>
        [XmlElement("Deadline", typeof (DeadLine))]
        public virtual DeadLine[] DeadLines
        {
            get { return (DeadLine[]) GetFieldValue("deadLines_"); }
            set { SetFieldValue("deadLines_", value); }
        }

        public SimulationInformation SimulationInformation
        {
            // This is built afresh on each read, so setting members on the returned object does
            // not update the activity. Assign a whole object to change the values.
            get
            {
                var simulationInfo = new SimulationInformation();
                simulationInfo.Cost = Cost;
                simulationInfo.TimeEstimation = TimeEstimation;
                simulationInfo.Instantiation = Instantiation;

                return simulationInfo;
            }
            set
            {
                // A null value leaves Cost, TimeEstimation and Instantiation unchanged.
                if (value != null)
                {
                    Cost = value.Cost;
                    TimeEstimation = value.TimeEstimation;
                    Instantiation = value.Instantiation;
                }
            }
        }

        [XmlIgnore]
        public InstantiationEnum Instantiation
        {
            get { return (InstantiationEnum) GetFieldValue("instantiation_"); }
            set { SetFieldValue("instantiation_", value); }
        }

        [XmlIgnore]
        public string Cost
        {
            get { return (string) GetFieldValue("cost_"); }
            set { SetFieldValue("cost_", value); }
        }

        [XmlIgnore]
        public TimeEstimation TimeEstimation
        {
            get { return (TimeEstimation) GetFieldValue("timeEstimation_"); }
            set { SetFieldValue("timeEstimation_", value); }
        }

        public string Icon
        {
            get { return (string) GetFieldValue("icon_"); }
            set { SetFieldValue("icon_", value); }
        }

        public string Documentation
        {
            get { return (string) GetFieldValue("documentation_"); }
            set { SetFieldValue("documentation_", value); }
        }

        /// <summary>
        /// Computed from the graph on each read: a restriction is written only when more than one
        /// transition arrives here or more than one leaves. For example, two incoming and one
        /// outgoing gives a Join with no Split. The item name is XmlSerializer's own; it keeps the
        /// 2.1 writer, which can't write an array, from writing the array's type name instead.
        /// </summary>
        [XmlArrayItem("TransitionRestriction")]
        public TransitionRestriction[] TransitionRestrictions
        {
            get
            {
                // Counts incoming transitions among the parent's Transition children by comparing
                // each one's ToActivity with this activity.
                var incomingCount = 0;
                foreach (Transition transition in
                    (Transition[]) GetParent().GetChildren(typeof (Transition)))
                {
                    if (transition.ToActivity == this)
                        incomingCount++;
                }

                if (incomingCount > 1 || (TargetTransitions != null && TargetTransitions.Length > 1))
                {
                    var restrictions = new TransitionRestriction[1];
                    restrictions[0] = new TransitionRestriction();
                    // Any restriction that is written carries a Join with the current JoinType,
                    // even with a single incoming transition. For example, one in and three out
                    // gives a Join plus a Split with three TransitionRefs.
                    restrictions[0].Join = new Join();
                    restrictions[0].Join.Type = JoinType;

                    if (TargetTransitions != null && TargetTransitions.Length > 1)
                    {
                        restrictions[0].Split = new Split();
                        restrictions[0].Split.Type = SplitType;
                        // The refs are the ids of TargetTransitions in array order.
                        // NormalizeTargetTransitions uses that order to rebuild the same list on
                        // read.
                        restrictions[0].Split.TransitionRefs = new TransitionRef[TargetTransitions.Length];
                        for (var i = 0; i < TargetTransitions.Length; i++)
                        {
                            restrictions[0].Split.TransitionRefs[i] = new TransitionRef();
                            restrictions[0].Split.TransitionRefs[i].Id = TargetTransitions[i].Id;
                        }
                    }

                    return restrictions;
                }

                // With one incoming and at most one outgoing transition, the value is null and no
                // restriction is written.
                return null;
            }
            set { transitionRestrictions_ = value; }
        }

        [XmlIgnore]
        public ToolAgent[] Tools
        {
            get { return (ToolAgent[]) GetFieldValue("tools_"); }
            set { SetFieldValue("tools_", value); }
        }

        [XmlIgnore]
        public JoinTypeEnum JoinType
        {
            get { return (JoinTypeEnum) GetFieldValue("joinType_"); }
            set { SetFieldValue("joinType_", value); }
        }

        [XmlIgnore]
        public SplitTypeEnum SplitType
        {
            get { return (SplitTypeEnum) GetFieldValue("splitType_"); }
            set { SetFieldValue("splitType_", value); }
        }

        [XmlIgnore]
        public Transition[] TargetTransitions
        {
            get { return (Transition[]) GetFieldValue("targetTransitions_"); }
            set { SetFieldValue("targetTransitions_", value); }
        }

        [XmlIgnore]
        public Subflow Subflow
        {
            get { return (Subflow) GetFieldValue("subflow_"); }
            set { SetFieldValue("subflow_", value); }
        }

        [XmlIgnore]
        public ActivitySet ActivitySet
        {
            get { return (ActivitySet) GetFieldValue("activitySet_"); }
            set { SetFieldValue("activitySet_", value); }
        }

        [XmlIgnore]
        public Transition[] IncomingTransitions
        {
            get
            {
                // This searches this activity's own GetChildren result. If that result isn't a
                // Transition array, the returned array is empty, never null.
                var transitions = GetChildren(typeof (Transition)) as Transition[];
                var incoming = new ArrayList();
                if (transitions != null)
                {
                    foreach (Transition transition in transitions)
                    {
                        if (transition.ToActivity == this)
                        {
                            incoming.Add(transition);
                        }
                    }
                }
                return (Transition[]) incoming.ToArray(typeof (Transition));
            }
        }

        /// <summary>
        /// Exposes ExtendedAttributes as an ExtendedAttributes array element, with each entry
        /// written as an ExtendedAttribute. Both accessors pass straight through.
        /// </summary>
        [XmlArray("ExtendedAttributes")]
        [XmlArrayItem(Type = typeof (ExtendedAttribute))]
        public ExtendedAttributes ZForSerialize
        {
            get { return ExtendedAttributes; }
            set { ExtendedAttributes = value; }
        }

        /// <summary>
        /// Takes the base descriptor list and drops the descriptors that don't apply to the current
        /// ActivityType. The strings matched are the display names given in the Property attributes
        /// above. For example, a Fork keeps everything except Tools, Subflow, Acitvity Set and
        /// Performer.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = base.GetProperties(attributes);

            var filteredProperties = new ArrayList();

            foreach (PropertyDescriptor propertyDescriptor in properties)
            {
                switch (ActivityType)
                {
                    case ActivityTypeEnum.Normal:
                        // A Normal activity hides only the subflow and activity-set settings.
                        if (propertyDescriptor.Name.Equals("Subflow") || propertyDescriptor.Name.Equals("Acitvity Set"))
                        {
                            continue;
                        }
                        break;
                    case ActivityTypeEnum.ActivityBlock:
                        if (propertyDescriptor.Name.Equals("Tools")
                            || propertyDescriptor.Name.Equals("Subflow")
                            || propertyDescriptor.Name.Equals("Performer"))
                        {
                            continue;
                        }
                        break;
                    case ActivityTypeEnum.Fork:
                        if (propertyDescriptor.Name.Equals("Tools")
                            || propertyDescriptor.Name.Equals("Subflow")
                            || propertyDescriptor.Name.Equals("Acitvity Set")
                            || propertyDescriptor.Name.Equals("Performer"))
                        {
                            continue;
                        }
                        break;
                    case ActivityTypeEnum.Join:
                        if (propertyDescriptor.Name.Equals("Tools")
                            || propertyDescriptor.Name.Equals("Subflow")
                            || propertyDescriptor.Name.Equals("Acitvity Set")
                            || propertyDescriptor.Name.Equals("Performer"))
                        {
                            continue;
                        }
                        break;
                    case ActivityTypeEnum.Subflow:
                        if (propertyDescriptor.Name.Equals("Tools")
                            || propertyDescriptor.Name.Equals("Acitvity Set")
                            || propertyDescriptor.Name.Equals("Performer"))
                        {
                            continue;
                        }
                        break;
                    case ActivityTypeEnum.Start:
                    case ActivityTypeEnum.End:
                        // This continue moves to the next descriptor, so Start and End return an
                        // empty collection. Kinds with no case keep every descriptor.
                        continue;
                }

                filteredProperties.Add(propertyDescriptor);
            }

            var propertyDescriptors = (PropertyDescriptor[]) filteredProperties.ToArray(typeof (PropertyDescriptor));
            return new PropertyDescriptorCollection(propertyDescriptors);
        }

        public override void Normalize()
        {
            base.Normalize();

            // NormalizeSelf must run before ResetParent, so that the Tools and Subflow just
            // rebuilt from item_ are among the children given this activity as parent.
            NormalizeSelf();

            // Reattaches this activity to its current parent. Through the override below, it also
            // points dead lines, tools and subflow at this activity.
            ResetParent(GetParent());

            // Each child element that is present is then normalized in turn, and null arrays and
            // members are skipped.
            if (deadLines_ != null)
            {
                foreach (DeadLine deadline in deadLines_)
                {
                    deadline.Normalize();
                }
            }

            if (tools_ != null)
            {
                foreach (ToolAgent toolAgent in tools_)
                {
                    toolAgent.Normalize();
                }
            }

            if (timeEstimation_ != null)
            {
                timeEstimation_.Normalize();
            }

            if (targetTransitions_ != null)
            {
                foreach (Transition transition in targetTransitions_)
                {
                    transition.Normalize();
                }
            }

            if (subflow_ != null)
            {
                subflow_.Normalize();
            }

            if (activitySet_ != null)
            {
                activitySet_.Normalize();
            }
        }

        /// <summary>
        /// Hands this activity, not the given parent, down to dead lines, tools and subflow, so
        /// those children sit under it. Target transitions, time estimate and activity set are not
        /// reparented here.
        /// </summary>
        public override void ResetParent(IParent parent)
        {
            base.ResetParent(parent);

            if (deadLines_ != null)
            {
                foreach (DeadLine deadline in deadLines_)
                {
                    deadline.ResetParent(this);
                }
            }

            if (tools_ != null)
            {
                foreach (ToolAgent toolAgent in tools_)
                {
                    toolAgent.ResetParent(this);
                }
            }

            if (subflow_ != null)
            {
                subflow_.ResetParent(this);
            }
        }

        public override void Delete()
        {
            // After the base deletion of the activity itself, each transition in its target list
            // is deleted too.
            base.Delete();

            if (targetTransitions_ != null)
            {
                foreach (Transition target in targetTransitions_)
                {
                    target.Delete();
                }
            }
        }

        private void NormalizeSelf()
        {
            // Item comes first because NormalizeItem resets the kind to Normal, ActivityBlock or
            // Subflow, and NormalizeTargetTransitions may then overwrite it with Join or Fork. In
            // the opposite order, a Route-based Fork would end up Normal.
            NormalizeItem();
            NormalizeTargetTransitions();
        }

        protected virtual void NormalizeItem()
        {
            // A null item_ leaves the kind as it was constructed or last set.
            if (item_ == null)
            {
                return;
            }

            // Any non-null item first resets the kind to Normal. A Route stays Normal here and is
            // refined later from the FORK or JOIN markers.
            ActivityType = ActivityTypeEnum.Normal;

            if (item_ is BlockActivity)
            {
                ActivityType = ActivityTypeEnum.ActivityBlock;
                var blockActivity = item_ as BlockActivity;
                // BlockId is matched against each ActivitySet child's Id and the first match wins.
                // With no match, ActivitySet keeps its previous value.
                var blocks = GetChildren(typeof (ActivitySet)) as ActivitySet[];

                if (blocks != null && blockActivity.BlockId != null)
                {
                    foreach (ActivitySet set in blocks)
                    {
                        if (set.Id.Equals(blockActivity.BlockId))
                        {
                            ActivitySet = set;
                            break;
                        }
                    }
                }
            }
            else if (item_ is Implementation)
            {
                var implementation = item_ as Implementation;

                if (implementation.Items != null && implementation.Items.Length > 0)
                {
                    // Only the first item decides the kind. A Subflow makes this a Subflow
                    // activity. Any other first item that isn't a ToolAgent, or an empty list,
                    // leaves the activity Normal with Tools untouched.
                    if (implementation.Items[0] is Subflow)
                    {
                        Subflow = implementation.Items[0] as Subflow;
                        ActivityType = ActivityTypeEnum.Subflow;
                    }
                    else if (implementation.Items[0] is ToolAgent)
                    {
                        // When the first item is a ToolAgent, every item is copied into Tools, so
                        // Items of [a, b] give Tools of length 2. Array.Copy throws if a later
                        // item is not a ToolAgent.
                        var toolAgents = new ToolAgent[implementation.Items.Length];
                        Array.Copy(implementation.Items, 0, toolAgents, 0, implementation.Items.Length);
                        Tools = toolAgents;
                    }
                }
            }
        }

        private void NormalizeTargetTransitions()
        {
            ExtendedAttribute attribute = GetExtendedAttribute("JOIN", false);
            // The match ignores case, so "TRUE" also counts. JOIN is checked first and FORK
            // second, so an activity marked with both ends up a Fork.
            if (attribute != null && string.Compare(attribute.Value, "true", true) == 0)
            {
                ActivityType = ActivityTypeEnum.Join;
            }

            attribute = GetExtendedAttribute("FORK", false);
            if (attribute != null && string.Compare(attribute.Value, "true", true) == 0)
            {
                ActivityType = ActivityTypeEnum.Fork;
            }

            // Only the first restriction is used, and further entries are ignored.
            if (transitionRestrictions_ != null && transitionRestrictions_.Length > 0)
            {
                TransitionRestriction restriction = transitionRestrictions_[0];
                if (restriction.Join != null)
                {
                    JoinType = restriction.Join.Type;
                }

                if (restriction.Split != null)
                {
                    SplitType = restriction.Split.Type;
                    var transitions = GetChildren(typeof (Transition)) as Transition[];

                    if (transitions != null)
                    {
                        // Slots follow TransitionRef order. For example, refs t2 and t1 against
                        // children t1, t2 and t3 give [t2, t1]. A ref with no matching Id leaves
                        // its slot null.
                        var restrictionTransitions = new Transition[restriction.Split.TransitionRefs.Length];
                        for (var i = 0; i < restriction.Split.TransitionRefs.Length; i++)
                        {
                            TransitionRef transitionRef = restriction.Split.TransitionRefs[i];
                            foreach (Transition transition in transitions)
                            {
                                if (transition.Id.Equals(transitionRef.Id))
                                {
                                    restrictionTransitions[i] = transition;
                                    break;
                                }
                            }
                        }

                        // A reference whose transition has been removed is left out.
                        TargetTransitions = Array.FindAll(restrictionTransitions, t => t != null);
                    }

                    // Once a split has been read, the graph scan below is skipped. That holds even
                    // when GetChildren gave no Transition array and TargetTransitions was left
                    // unchanged.
                    return;
                }
            }

            // This is the fallback when there was no restriction or it had no Split. It takes
            // every child transition whose From equals this Id, in child order. With no match,
            // TargetTransitions keeps its previous value instead of becoming empty.
            var transitionsTarget = GetChildren(typeof (Transition)) as Transition[];
            if (transitionsTarget != null)
            {
                var targets = new ArrayList();

                foreach (Transition t in transitionsTarget)
                {
                    if (t.From.Equals(Id))
                    {
                        targets.Add(t);
                    }
                }

                if (targets.Count > 0)
                {
                    TargetTransitions = (Transition[]) targets.ToArray(typeof (Transition));
                }
            }
        }
    }
}
