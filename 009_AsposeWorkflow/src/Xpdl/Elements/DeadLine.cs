/*
 * Deadline element whose condition, exception name and execution type are stored through the
 * base's GetFieldValue and SetFieldValue, keyed by the backing field's name. Equality and hashing
 * depend on Condition alone. Reading the Execution attribute maps its text to one of two execution
 * types.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;
using Aspose.Workflow.Xpdl.Utils;
using Aspose.Workflow.Xpdl.Attributes;
using System.Windows.Forms.Design;
using Aspose.Workflow.Xpdl.Property.Editors;
using System.Reflection;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Summary description for Deadline.
	/// </summary>
	public class DeadLine:ChildElementImpl
	{
		private string exceptionName_;
		private string condition_;
		private ExecutionTypeEnum executionType_;

		public DeadLine() : base()
		{}

		[XmlElement("DeadlineCondition")] 
		public virtual string Condition 
		{ 
			get => ( string ) GetFieldValue( nameof( condition_ ) ); 
			set => SetFieldValue( nameof( condition_ ), value ); 
		}

		[XmlElement("ExceptionName")] 
		public string ExceptionName 
		{ 
			get => ( string ) GetFieldValue( nameof( exceptionName_ ) ); 
			set => SetFieldValue( nameof( exceptionName_ ), value ); 
		}

        [XmlAttribute("Execution")]
		public ExecutionTypeEnum ExecutionType 
		{ 
			get => ( ExecutionTypeEnum ) GetFieldValue( nameof( executionType_ ) ); 
			set => SetFieldValue( nameof( executionType_ ), value ); 
		}
		
		public override string ToString()
		{
			return Condition;
		}

		/// <summary>
		/// Same basis as Equals: deadlines with equal conditions but different exception names are
		/// equal and hash alike, and a null condition hashes to 0.
		/// </summary>
		public override int GetHashCode()
		{
			string condition = Condition;
			return condition == null ? 0 : condition.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if(obj is DeadLine)
			{
				if(this==obj)return true;
				DeadLine other=(DeadLine)obj;
				if(Condition==null)
					return other.Condition==null;
				else if(other.Condition==null)
					return false;
				else 
					return this.Condition.Equals(other.Condition);
			}
			else return base.Equals (obj);
		}

		protected override void  ReadAttribute(string value, PropertyInfo prop)
		{
			// Only the exact enum name of ASYNCHR selects it; any other text, including a
			// different case or null, gives SYNCHR. The value is set on whatever property is
			// passed, so that property must be of type ExecutionTypeEnum.
			if(Enum.GetName(typeof(ExecutionTypeEnum),ExecutionTypeEnum.ASYNCHR)==value)
			{
				prop.SetValue(this, ExecutionTypeEnum.ASYNCHR, null);					
			}
			else
			{
				prop.SetValue(this, ExecutionTypeEnum.SYNCHR, null);				
			}
		}
	}
}
