    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using Aspose.Workflow.Xpdl.Elements;
    using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl21
{
	[XmlRoot("Implementation")] 
	public class ImplementationSerialize : BaseElementImpl
	{
		public ImplementationSerialize()
		{
		}


        private Object item_;
		[XmlElement("Task", typeof(Task))]
        [XmlElement("SubFlow", typeof(Aspose.Workflow.Xpdl.Elements.Subflow))]
		[XmlElement("No", typeof(Aspose.Workflow.Xpdl.Elements.No))]
		public Object Item 
		{
			get {return item_;}
			set {item_ = value;}		
		}

		/// <summary>
		/// Only the last child is inspected. A task holds a task application, or else a script
		/// whose expression is taken three levels down, at Task, then TaskScript, then its last
		/// child. An empty element leaves Item null, as WriteXml writes it for an activity without
		/// an implementation.
		/// </summary>
		public override void ReadXml(XmlNode currentElement)
		{
			if(currentElement.LastChild == null) return;
			if(currentElement.LastChild.Name == "Task" && currentElement.LastChild.LastChild.Name == "TaskApplication")
			{
				this.Item = new Task() { Item = ReadSerialized(currentElement.LastChild.LastChild, typeof(TaskApplication)) };
			}
			else if(currentElement.LastChild.Name == "Task")
			{
				Task task = new Task();
				TaskScript script = new TaskScript();
				ExpressionType exp = new ExpressionType();
				XmlElement expression = currentElement.LastChild.LastChild.LastChild as XmlElement;
				exp.ReadXml(expression);
				task.Item = script;
				script.Script = exp;

				this.Item = task;
			}
			else if(currentElement.LastChild.Name == "SubFlow")
			{
                Item = ReadSerialized(currentElement.LastChild, typeof(Aspose.Workflow.Xpdl.Elements.Subflow));
			}
			else if(currentElement.LastChild.Name == "No")
			{
                Item = new Aspose.Workflow.Xpdl.Elements.No();
			}
		}

		/// <summary>
		/// Task, SubFlow and No get child elements; any other Item writes an empty Implementation
		/// element.
		/// </summary>
		public override void WriteXml(XmlNode parent)
		{
			XmlElement implementation = parent.OwnerDocument.CreateElement("Implementation");
			if(this.Item is Task)
			{
				XmlElement task = parent.OwnerDocument.CreateElement("Task");
				implementation.AppendChild(task);
				if((this.Item as Task).Item is TaskApplication)
				{
					WriteSerialized(task, (this.Item as Task).Item);
				}
				else
				{
				XmlElement taskScript = parent.OwnerDocument.CreateElement("TaskScript");
				
				// Any other task is assumed to hold a TaskScript with an ExpressionType script;
				// another shape throws here.
				ExpressionType exp = ((this.Item as Task).Item as TaskScript).Script;

				exp.WriteXml(taskScript);
				
				task.AppendChild(taskScript);
				}
			}
			else if(Item is Aspose.Workflow.Xpdl.Elements.Subflow)
			{
				WriteSerialized(implementation, Item);
			}
			else if(Item is Aspose.Workflow.Xpdl.Elements.No)
			{
				XmlElement no = parent.OwnerDocument.CreateElement("No");
				implementation.AppendChild(no);
			}
			parent.AppendChild(implementation);
		}

	}
}
