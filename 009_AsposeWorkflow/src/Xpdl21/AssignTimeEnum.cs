/*
 * Two-value enum, Start or End; Start is the default, zero.
 */
namespace Aspose.Workflow.Xpdl21
{
	public enum AssignTimeEnum
	{
		Start,
		End
	}
}
