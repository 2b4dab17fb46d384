/*
 * A 2.1 loop element holding a LoopType attribute and a loop body. The body is written as
 * LoopStandard or LoopMultiInstance according to its runtime type, and the two are set
 * independently here.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using System.Drawing.Design;
using Aspose.Workflow.Xpdl.Impl;


namespace Aspose.Workflow.Xpdl21.Loop
{
	public class Loop : ChildElementImpl
	{
		public enum LoopTypeEnum{Standard, MultiInstance}
		private LoopTypeEnum _loopType;
		private LoopBase _loopBase;

		[XmlAttribute("LoopType")]
		public LoopTypeEnum LoopType
		{
			get {return (LoopTypeEnum)GetFieldValue("_loopType");}
			set	{SetFieldValue("_loopType", value);}
		}
		[XmlElement("LoopStandard", typeof(LoopStandard))]
		[XmlElement("LoopMultiInstance", typeof(LoopMultiInstance))]
		public LoopBase LoopBase 
		{
			get {return (LoopBase)GetFieldValue("_loopBase");}
			set	{	SetFieldValue("_loopBase", value);}
		}

		protected override void ReadAttribute( string value, PropertyInfo prop )
		{
			// Only LoopType is parsed; any other attribute is ignored, and unknown enum text
			// throws.
			if(prop.Name == "LoopType")
				prop.SetValue(this, Enum.Parse(typeof(Loop.LoopTypeEnum), value), null);
		}

		public override void Normalize()
		{
			// Normalizes only the body; a loop without a body is left unchanged.
			if(this.LoopBase != null)
				this.LoopBase.Normalize();
		}
		public Loop()
		{
		}
	}
}
