/*
 * Adds XPDL 2.1 attribute reading to the header: DurationUnit text is parsed into DurationUnitEnum
 * by name, and other attributes go to the base reader.
 */
using System;
using System.Reflection;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl21
{
	/// <summary>
	/// 流程头定义
	/// </summary>
	public class ProcessHeader : Aspose.Workflow.Xpdl.Elements.ProcessHeader
	{
		public ProcessHeader():base()
		{
		}
		
		protected override void ReadAttribute(string value, PropertyInfo prop) {
			if(prop.Name=="DurationUnit") DurationUnit=(DurationUnitEnum)Enum.Parse(typeof(DurationUnitEnum),value);
			else base.ReadAttribute(value,prop);
		}
	}
}
