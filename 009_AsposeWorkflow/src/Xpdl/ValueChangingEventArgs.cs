/*
 * Carries a property change about to happen, with a Cancel flag that handlers may set.
 */
namespace Aspose.Workflow.Xpdl
{
	/// <summary>
	/// 属性改变拦截处理事件参数	2006/07/15
	/// </summary>
	public sealed class ValueChangingEventArgs
	{
		public string PropertyName ;
		public ISubject Source ;
		public object PropertyOldValue ;
		public object PropertyNewValue ;
		public bool Cancel  ;		
	}
}
