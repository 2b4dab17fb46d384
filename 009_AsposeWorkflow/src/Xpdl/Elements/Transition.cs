using System ;
using System.Xml;
using System.Xml.Serialization;

using Aspose.Workflow.Xpdl.Attributes ;
using Aspose.Workflow.Xpdl.Utils ;
using Aspose.Workflow.Xpdl.Property.Converters ;
using Aspose.Workflow.Xpdl.Property.Editors ;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Transition element defines fundamental aspect of processes - connectivity.
	/// This element is a representation of XPDL <a href="http://www.wfmc.org/standards/docs/TC-1025_schema_10_xpdl.xsd">Transition element. </a>
	/// It has as attributes id, name which may be used to reference this transition later. 
	/// Apart from attributes this element has From, To which specify activity identifiers.
	/// Additionally it usually specifies a condition which, when true, causes the associated transition to take place thereby changing the state of an activity instance. 
	/// In addition to specifying any required condition, a transition also has an Expression which actually specifies which activities are connected.
	/// </summary>
	public class Transition : ExtendableElement 
	{
		  private string id_;

		  private string name_;

		private Activity fromActivity_;

		private Activity toActivity_;

		private string fromId_ = null;

		private string toId_ = null;

		  private string description_;

		/// <summary>
		/// -1 marks that no condition type is set; Condition returns null while the value is
		/// negative.
		/// </summary>
		private ConditionTypeEnum conditionType_ = (ConditionTypeEnum)(-1);

		  private string expression_;

		public Transition()
		{
			// Clearing FromActivity or ToActivity through this handler detaches the transition and
			// deletes it.
			OnValueChange += new OnValueChangeEvent(Transition_OnValueChange);
		}

		/// <summary>
		/// Copies the activity objects and the From/To ids, so a transition not yet normalized
		/// keeps its ends.
		/// </summary>
		public Transition(Transition t) : this ()
		{
			ExtendedAttributes = t.ExtendedAttributes ;
			Id = t.Id ;
			Name = t.Name ;
			FromActivity = t.FromActivity ;
			ToActivity = t.ToActivity ;
			From = t.From ;
			To = t.To ;
			Description = t.Description ;
			ConditionType = t.ConditionType ;
			Expression = t.Expression ;
		}

		/// <summary>
		/// Gets or sets Id of the Transition.
		/// XPDL allow that transition to has no Id but, at the moment need for engine transition has Id.        
		/// This attribute specifies Id of this process must be unique in which process is declared.
		/// At modelling time some nice convention may be used (for example "To" + (ordinal number of transition in process) (T1,T2,T3....,T25).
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

		/// <summary>
		/// Gets or sets Name of the Transition.
		/// XPDL allow that transition to has no Name but, at the moment need for engine transition has Name.   
		/// This attribute specifies Name of this process must be unique in which process is declared.
		/// At modelling time some nice convention may be used which is related to Conditions, 
		/// or names of From and Id attributes.
		/// </summary>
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
		/// This properties help programs to obtain the objects not only there Id.
		/// </summary>
		[XmlIgnore]
		public Activity FromActivity
		{
			get
			{
				return (Activity) GetFieldValue("fromActivity_");
			}
			set
			{
				SetFieldValue("fromActivity_",value);
			}
		}

		/// <summary>
		/// This properties help programs to obtain the objects not only there Id.
		/// </summary>
		[XmlIgnore]
		public Activity ToActivity
		{
			get
			{
				return (Activity) GetFieldValue("toActivity_");
			}
			set
			{
				SetFieldValue("toActivity_",value);
			}
		}
		[XmlAttribute]
		public string From
		{
			get
			{
				// Once an activity is resolved, its current Id is returned instead of the id read
				// from XML. A renamed activity is therefore written with its new Id.
				if(FromActivity != null) return FromActivity.Id; else return fromId_ ;
			}
			set
			{
				fromId_ = value; 
			}
		}

		[XmlAttribute]
		public string To
		{
			get
			{
				if(ToActivity != null) return ToActivity.Id; else return toId_;
			}
			set
			{
				toId_ = value;
			}
		}

		/// <summary>
		/// Gets or sets Condition of Transition.
		/// Condition of Transition decides whether or not the one activity will be finished 
		/// and another activity will enabled if is finished the first activity. The Condition may be expressed via XPDL ConditionType and via XPDL Expression.
		/// Condition will true or false depending on the value of the ConditionType chosen. 
		/// XPDL provides as choice of predefined
		/// Condition types or manual choice, 
		/// which must be expressed as Expression at Expression property field. 
		/// </summary>
		public Condition Condition
		{
			get
			{
				// A negative type means no Condition element is produced.
				if(ConditionType < 0)return null;

				Condition cond = new Condition();
				cond.Type = ConditionType;
				//condition and exceptio use the same field.
				if(cond.Type == ConditionTypeEnum.CONDITION || cond.Type == ConditionTypeEnum.EXCEPTION)
				{
					if(Expression == null)return null;
					// Reading Condition trims the stored Expression and writes it back, so "  a >
					// 1 \n" becomes "a > 1". A whitespace-only expression yields null and drops
					// the condition.
					Expression = Expression.Trim();
					if(Expression.Length == 0) return null;

					cond.Xpressions = new Xpression[]{ new Xpression() };
					cond.Xpressions[0].Text = Aspose.Workflow.Xpdl.Utils.StringHelper.NormalizeLineBreak(Expression);

				}
				return cond;
			}
			set
			{
				// A null value throws NullReferenceException. Without Xpression children the
				// element's own text is used; otherwise only the first Xpression is used.
				ConditionType = value.Type;
				//condition and exceptio use the same field.
				if(value.Type == ConditionTypeEnum.CONDITION	|| value.Type == ConditionTypeEnum.EXCEPTION)
				{
					if(value.Xpressions == null || value.Xpressions.Length == 0)
					{
						Expression = value.Text;
					} else
					{
						Expression = value.Xpressions[0].Text;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Description of Transition.
		/// This attribute gives an opportunity to describe Transition in natural language.
		/// Any description must be in natural language and may be useful for modellers (importantly to engine). 
		/// </summary>
		public string Description
		{
			get
			{
				return (string) GetFieldValue("description_");
			}
			set
			{
				SetFieldValue("description_",value);
			}
		}

		/// <summary>
		/// Gets or sets the ConditionType property. 
		/// It specifies on which condition depends tranasition of the process from one
		/// activity state to another. 
		/// </summary>
		[XmlIgnore]
		public ConditionTypeEnum ConditionType
		{
			get
			{
				return (ConditionTypeEnum) GetFieldValue("conditionType_");
			}
			set
			{
				SetFieldValue("conditionType_",value);
			}
		}


		/// <summary>
		/// Gets or sets the Expression of Transition explanes and describes the rules of the transition of the activity state. 
		/// Actually it is the CONDITION sub element of the Transition element and is available only if the ConditionType is CONDITION. 
		/// This attribute must true value expression.
		/// </summary>
		[XmlIgnore]
		public string Expression
		{
			get
			{
				return (string) GetFieldValue("expression_");
			}

			set
			{
				SetFieldValue("expression_",value);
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
		/// Acts only when FromActivity or ToActivity changes from a non-null value to null.
		/// </summary>
		private void Transition_OnValueChange(ValueChangeEventArgs args)
		{
			//remove the transition in the from activity.
			if( (args.PropertyName.Equals("FromActivity") || args.PropertyName.Equals("ToActivity")) && args.PropertyNewValue == null && args.PropertyOldValue != null) 
			{
				//remove transition from.
				Activity activity = null;
				// When ToActivity is cleared, the owning activity is the current FromActivity;
				// when FromActivity is cleared, it is the old value.
				if(args.PropertyName.Equals("ToActivity")) activity = FromActivity;
				else activity = args.PropertyOldValue as Activity;

				if(activity != null) 
				{
					// Builds a new array without this transition and assigns it back, instead of
					// editing the existing array.
					Transition[] targets =activity.TargetTransitions; 
					if(targets != null) 
					{
						System.Collections.ArrayList remaining = new System.Collections.ArrayList();
						foreach(Transition t in targets) 
						{
							if(t!=this)
							{
								remaining.Add(t);
							}
						} 
						activity.TargetTransitions = remaining.ToArray(typeof(Transition)) as Transition[];
					}
				} 
				// The transition deletes itself whenever either of its ends is cleared.
				Delete();
			}
		} 

		/// <summary>
		/// The 2.1 reader and writer go through XmlSerializer here, as TypeDeclaration does,
		/// because the condition is not an element of this model.
		/// </summary>
		public override void ReadXml(XmlNode currentElement)
		{
			Transition read = (Transition)ReadSerialized(currentElement, typeof(Transition));
			Id = read.Id;
			Name = read.Name;
			From = read.From;
			To = read.To;
			ConditionType = read.ConditionType;
			Expression = read.Expression;
			Description = read.Description;
			ExtendedAttributes = read.ExtendedAttributes;
		}

		public override void WriteXml(XmlNode parent)
		{
			WriteSerialized(parent, this);
		}

		/// <summary>
		/// Normalize the xpdl data. Replace the id reference by object reference.
		/// </summary>
		public override void Normalize()
		{
			base.Normalize ();

			// A transition that no process holds yet has no activities to look in; it keeps its
			// own until its collection normalizes it.
			if(GetParent() == null) return;

			// Resolves the ids read from XML, or the current Ids of activities already set, after
			// the base normalization. An id with no match gives null.
			FromActivity = GetActivityById(From);
			ToActivity = GetActivityById(To);
		}

		/// <summary>
		/// The first activity with an equal Id wins, compared case-sensitively; an activity whose
		/// Id is null throws NullReferenceException.
		/// </summary>
		private Activity GetActivityById(string activityId)
		{
			if(activityId == null) return null;
			Activity[] acts = GetChildren(typeof(Activity)) as Activity[];
			if(acts != null) 
			{
				//find activity.
				foreach(Activity act in acts) 
				{
					if(act.Id.Equals(activityId)) 
					{
						return act;
					}
				}
			}
			return null;
		}


	}
}
