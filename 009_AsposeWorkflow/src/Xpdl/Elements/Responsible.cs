/*
 * Names one responsible participant as element text, stored in performer_. ToString returns that
 * text, or the base string when it is null.
 */
namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Responsible ==========
	/// </summary>
	public class Responsible : Impl.ChildElementImpl
	{
		private string performer_;

		public Responsible()
		{
		}

		/// <summary>
		/// 参与者
		/// </summary>
		[System.Xml.Serialization.XmlText]
		public string Participant {
			get {return (string)GetFieldValue("performer_");}
			set {SetFieldValue("performer_",value);}
		}

		public override string ToString()
		{
			if(this.Participant!=null) return this.Participant;
			return base.ToString();
		}
	}
}
