/*
 * Holds multi-instance loop settings: the ordering and flow-condition enums, plus a condition and
 * a complex flow condition, each kept both as an attribute string and as an element. ReadAttribute
 * parses the two enum attributes and copies other string attributes. Normalize clears the
 * attribute copy of the condition when it repeats the element text.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using Aspose.Workflow.Xpdl;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl21.Loop
{
	/// <summary>
	/// LoopMultiInstance 的摘要说明。
	/// </summary>
	public class LoopMultiInstance: LoopBase
	{
		/// <summary>
		/// MI_Ordering 枚举
		/// </summary>
		public enum MI_OrderingEnum
		{
			Sequential=0,
			Parallel=1
		}

		/// <summary>
		/// MI_FlowCondition 枚举
		/// </summary>
		public enum MI_FlowConditionEnum
		{
			None=0,
			One=1,
			All=2,
			Complex=3
		}


		private string _MI_Condition;
		/// <summary>
		/// Backs SimpleComplexMI_FlowCondition, which is written as the ComplexMI_FlowCondition
		/// attribute.
		/// </summary>
		private string __MI_FlowCondition;
		private MI_OrderingEnum _MI_Ordering;
		
		private MI_FlowConditionEnum _MI_FlowCondition;
		private MI_Condition _expCondition;
		private ComplexMI_FlowCondition _complexMI_FlowCondition;

		public LoopMultiInstance():base()
		{
		}
		
		/// <summary>
		/// The argument is ignored, so this builds the same object as the parameterless
		/// constructor.
		/// </summary>
		public LoopMultiInstance(object obj):base()
		{
		}

		/// <summary>
		/// 多实例属性
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("MI_Condition")]
		public string MI_Condition
		{
			get{return (string)GetFieldValue("_MI_Condition");}
			set{SetFieldValue("_MI_Condition",value);}
		}

		/// <summary>
		/// 多实例属性
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("ComplexMI_FlowCondition")]
		public string SimpleComplexMI_FlowCondition
		{
			get{return (string)GetFieldValue("__MI_FlowCondition");}
			set{SetFieldValue("__MI_FlowCondition",value);}
		}

		/// <summary>
		/// 多实例执行顺序
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("MI_Ordering")]
		public MI_OrderingEnum MI_Ordering
		{
			get{return (MI_OrderingEnum)GetFieldValue("_MI_Ordering");}
			set{SetFieldValue("_MI_Ordering",value);}
		}

		/// <summary>
		/// 多实例执行条件,All,One等3定义
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("MI_FlowCondition")]
		public MI_FlowConditionEnum MI_FlowCondition
		{
			get{return (MI_FlowConditionEnum)GetFieldValue("_MI_FlowCondition");}
			set{SetFieldValue("_MI_FlowCondition",value);}
		}
		
		/// <summary>
		/// 服从那个多实例条件
		/// </summary>
		[XmlElement("MI_Condition")]
		public MI_Condition ExpCondition
		{
			// When the field is unset, each read returns a new empty MI_Condition that is not
			// stored, so edits to it are lost unless it is assigned back.
			get{return (MI_Condition)GetFieldValue("_expCondition")??new MI_Condition();}
			set{SetFieldValue("_expCondition",value);}
		}

		
		/// <summary>
		/// 服从那个多实例条件
		/// </summary>
		[XmlElement("ComplexMI_FlowCondition")]
		public ComplexMI_FlowCondition ComplexMI_FlowCondition
		{
			// Works like ExpCondition: an unset value yields a new, unstored object on each read.
			get{return (ComplexMI_FlowCondition)GetFieldValue("_complexMI_FlowCondition")??new ComplexMI_FlowCondition();}
			set{SetFieldValue("_complexMI_FlowCondition",value);}
		}
		
		protected override void ReadAttribute(string value, PropertyInfo prop) {
			// The enum attributes are parsed case-sensitively by member name or number and throw
			// on unknown names. Any other non-string property is left untouched, because the base
			// reader is never called.
			if(prop.Name=="MI_Ordering") prop.SetValue(this,Enum.Parse(typeof(MI_OrderingEnum),value),null);
			else if(prop.Name=="MI_FlowCondition") prop.SetValue(this,Enum.Parse(typeof(MI_FlowConditionEnum),value),null);
			else if(prop.PropertyType==typeof(string)) prop.SetValue(this,value,null);
		}

		public override void Normalize()
		{
			// The comparison ignores case, so an attribute of a>1 against element text A>1 clears
			// the attribute. Two nulls also compare equal, which leaves an empty string.
			if(string.Compare(this.MI_Condition,ExpCondition.Text,true)==0)
			{
				this.MI_Condition=string.Empty;
			}
		}


	}
}
