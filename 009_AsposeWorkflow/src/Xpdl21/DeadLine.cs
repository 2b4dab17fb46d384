/*
 * Keeps the 1.0 deadline's behaviour but writes Condition as a DeadlineDuration element instead of
 * DeadlineCondition; equality still rests on it.
 */
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Elements;
namespace Aspose.Workflow.Xpdl21
{
	/// <summary>
	/// Summary description for Deadline.
	/// </summary>
	public class DeadLine:Aspose.Workflow.Xpdl.Elements.DeadLine
	{
		public DeadLine() : base()
		{
		}

		[XmlElement("DeadlineDuration")] 
		public override string Condition 
		{ 
			get {return base.Condition;}
			set {base.Condition = value;}
		}
	}
}
