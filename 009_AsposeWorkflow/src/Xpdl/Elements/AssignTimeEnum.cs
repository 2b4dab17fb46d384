/*
 * Declares a two-value enumeration whose members take implicit values Start = 0 and End = 1.
 */
namespace Aspose.Workflow.Xpdl.Elements
{
	public enum AssignTimeEnum
	{
		Start,
		End
	}
}
