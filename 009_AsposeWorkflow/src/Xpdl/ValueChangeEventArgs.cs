/*
 * Carries a completed property change: its name, source object, old value and new value.
 */
namespace Aspose.Workflow.Xpdl
{
	public sealed class ValueChangeEventArgs
	{
		public string PropertyName ;
		public ISubject Source ;
		public object PropertyOldValue ;
		public object  PropertyNewValue ;
	}
}
