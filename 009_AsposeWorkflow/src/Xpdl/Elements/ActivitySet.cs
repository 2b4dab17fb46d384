/*
 * Groups a list of activities and a list of transitions under one element that has an Id
 * attribute. Add, Remove and Contains send a child whose exact runtime type is Transition or
 * Activity to the matching typed collection, and hand any other child to the base element.
 * GetSelfChildren and Normalize use the same two collections, so a new child kind has to be
 * handled in all of these overrides.
 */
using System;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// ActivitySet 的摘要说明。
	/// </summary>
	public class ActivitySet : Impl.ParentElementImpl
	{
		private string id_;
		private Activities activities_ = null;
		private Transitions transitions_ = null;

		public ActivitySet()
		{
			// Both collections are created with this set as their parent, so the Add and Remove
			// paths below use them without null checks.
			activities_ = new Activities(this);
			transitions_ = new Transitions(this);
		}

		/// <summary>
		/// 活动
		/// </summary>
		public Activities Activities {
			get {return (Activities)GetFieldValue("activities_");}
			set {SetFieldValue("activities_",value);}
		}

		/// <summary>
		/// 弧
		/// </summary>
		public Transitions Transitions {
			get {return (Transitions)GetFieldValue("transitions_");}
			set {SetFieldValue("transitions_",value);}
		}

		/// <summary>
		/// 唯一
		/// </summary>
		[System.Xml.Serialization.XmlAttribute]
		public string Id {
			get {return (string)GetFieldValue("id_");}
			set {SetFieldValue("id_",value);}
		}

		public override void Add(IChild child) 
		{
			if(child==null)return;
			// The check is an exact type match, so a subclass of Transition or Activity goes to
			// base.Add. A child that is already present is skipped, and only the activities_.Add
			// path raises a property change.
			if(child.GetType() == typeof(Transition)) 
			{
				if( !transitions_.Contains(child as Transition) ) 
				{
					transitions_.Add(child as Transition);
				}
			} 
			else if(child.GetType() == typeof(Activity)) 
			{
				if( !activities_.Contains(child as Activity) ) 
				{
					activities_.Add(child as Activity);
				}
			}
			else
			{
				base.Add(child);
			}
		}

		public override void Remove( IChild child ) 
		{
			if(child==null)return;
			bool res = false;
			if( child.GetType() == typeof(Transition) ) 
			{
				if( transitions_.Contains(child as Transition) ) 
				{
					transitions_.Remove(child as Transition);
					res = true;
				}
			} 
			else if( child.GetType() == typeof(Activity) ) 
			{
				if( activities_.Contains(child as Activity) ) 
				{
					activities_.Remove( child as Activity); 
					res = true;
				}
			}
			
			// A typed child that its collection does not hold is still offered to the base
			// element.
			if( !res ) base.Remove( child ); 
		}

		public override bool Contains(IChild child) 
		{
			bool	ret = false;
			if(child==null)return ret;			
			if(child.GetType() == typeof(Transition)) 
			{
				ret = transitions_.Contains(child as Transition);
			} 
			else if(child.GetType() == typeof(Activity)) 
			{
				ret = activities_.Contains(child as Activity);
			}
			return ret || base.Contains(child);
		}

		protected override Array GetSelfChildren(Type childType)
		{
			if(childType==null)return null;
			if(childType == typeof(Activity)) 
			{
				return activities_.ToArray();
			}
			if(childType == typeof(Transition)) 
			{
				return transitions_.ToArray();
			}
			return base.GetSelfChildren (childType);
		}

		public override void Normalize()
		{
			base.Normalize();
			activities_.Normalize();
			transitions_.Normalize();
		}
	}
}
