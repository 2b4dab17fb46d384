/*
 * Holds a process's header text fields together with a duration unit and a time estimate. Each
 * property reads and writes its backing field through GetFieldValue and SetFieldValue, keyed by
 * the field's own name. Only the constructor and the field initializers set fields directly.
 */
using System;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// ProcessHeader ==========
	/// </summary>
	public class ProcessHeader : Impl.ChildElementImpl
	{
		private string created_;
		private string description_;
		private string priority_;
		private string limit_;
		private string validFrom_;
		private string validTo_;
		/// <summary>
		/// Starts as D; the XPDL 2.1 subclass parses this attribute by enum name.
		/// </summary>
		private DurationUnitEnum durationUnit_ = DurationUnitEnum.D;
		/// <summary>
		/// 时间单位
		/// </summary>
		[System.Xml.Serialization.XmlAttribute]
		public DurationUnitEnum DurationUnit {
			get {return (DurationUnitEnum)GetFieldValue("durationUnit_");}
			set {SetFieldValue("durationUnit_",value);}
		}
		/// <summary>
		/// Created inline, so TimeEstimation is not null on a new header.
		/// </summary>
		private TimeEstimation timeEstimation_ = new TimeEstimation();

		/// <summary>
		///  构造 CreateTime Instance
		/// </summary>
		public ProcessHeader()
		{
			// Stamped with the local clock at construction, as year-month-day followed by 24-hour
			// time; reading a document can overwrite it through Created.
			created_=DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		}

		/// <summary>
		/// 创建
		/// </summary>
		public string Created {
			get {return (string)GetFieldValue("created_");}
			set {SetFieldValue("created_",value);}
		}

		/// <summary>
		/// 摘要
		/// </summary>
		public string Description {
			get {return (string)GetFieldValue("description_");}
			set {SetFieldValue("description_",value);}
		}

		/// <summary>
		/// 优先级
		/// </summary>
		public string Priority {
			get {return (string)GetFieldValue("priority_");}
			set {SetFieldValue("priority_",value);}
		}

		/// <summary>
		/// 限制
		/// </summary>
		public string Limit {
			get {return (string)GetFieldValue("limit_");}
			set {SetFieldValue("limit_",value);}
		}

		/// <summary>
		/// 有效开始
		/// </summary>
		public string ValidFrom {
			get {return (string)GetFieldValue("validFrom_");}
			set {SetFieldValue("validFrom_",value);}
		}

		/// <summary>
		/// 有效结束
		/// </summary>
		public string ValidTo {
			get {return (string)GetFieldValue("validTo_");}
			set {SetFieldValue("validTo_",value);}
		}

		/// <summary>
		/// 估计时间
		/// </summary>
		public TimeEstimation TimeEstimation {
			get {return (TimeEstimation)GetFieldValue("timeEstimation_");}
			set {SetFieldValue("timeEstimation_",value);}
		}
	}
	
}
