/*
 * Adds no behavior; every conversion comes from ExpandableObjectConverter.
 */
using System.ComponentModel;

namespace Aspose.Workflow.Xpdl.Property.Converters21
{
	/// <summary>
	/// ImplementationConverter 的摘要说明。
	/// </summary>
	public class ImplementationConverter : ExpandableObjectConverter
	{
		public ImplementationConverter()
		{
		}
	}
}
