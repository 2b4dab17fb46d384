/*
 * Holds three strings: waiting time, working time and duration. Each is read and written by
 * passing its field's name to the base accessors, and nothing here parses or checks the text.
 */
namespace Aspose.Workflow.Xpdl.Elements
{
	public class TimeEstimation: Aspose.Workflow.Xpdl.Impl.BaseElementImpl
	{
		private string waitingTime_;
		private string workingTime_;
		private string duration_;
		public string WaitingTime
		{
			get {return (string)GetFieldValue("waitingTime_");}
			set	{SetFieldValue("waitingTime_", value);}
		}
		public string WorkingTime
		{
			get {return (string)GetFieldValue("workingTime_");}
			set	{SetFieldValue("workingTime_", value);}
		}
		public string Duration
		{
			get {return (string)GetFieldValue("duration_");}
			set	{SetFieldValue("duration_", value);}
		}
	}
}
