/*
 * Represents a call to another workflow process referenced by id. During Normalize the id is
 * resolved first through this element's own Process children, then through the processes of each
 * external package of the enclosing Package. Execution mode is held as an enum and exchanged with
 * XML through a string attribute. Actual parameters are normalized and re-parented along with the
 * element.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;
using Aspose.Workflow.Xpdl.Utils;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Written and read alone, as the 2.1 implementation does, under the element name XPDL gives it.
	/// </summary>
	[XmlRoot("SubFlow")]
	public class Subflow : ParentElementImpl
	{
		public Subflow() : base()
        {

		}

		public override string ToString() 
		{
			if (WorkflowProcess == null)
				return base.ToString();

			return WorkflowProcess.ToString();
		}
		
		#region Public Member
		
		/// <summary>
		/// Referenced workflow process
		/// </summary>
		[XmlIgnore]
		public Process WorkflowProcess
		{
			set 
			{
				SetFieldValue("workflowProcess_", value);
			}
			get
			{
				return (Process) GetFieldValue("workflowProcess_");
			}
		}

		[XmlAttribute()]
		public string Id
		{
			get
			{ 
				// An id read but not resolved, such as a process of another package, is kept.
				if (WorkflowProcess != null)
					return WorkflowProcess.Id;
				return workflowId_;
			}
			set
			{ 
				workflowId_ = value ;
			}
		}

		/// <summary>
		/// Kept out of XML; ExecutionSerialize carries this value instead.
		/// </summary>
		[XmlIgnore]
		public ExecutionTypeEnum Execution 
		{
			get { return  (ExecutionTypeEnum) GetFieldValue("execution_"); }
			set { SetFieldValue("execution_" , value); }
		}
		[XmlAttribute("Execution")]
		public string ExecutionSerialize
		{
			get
			{
				// Writes the enum name, so a value read as "Synchronous" is written back as
				// "SYNCHR".
				return Execution.ToString();
			}
			set
			{
				// Matching ignores case, and any other text, null included, falls to ASYNCHR.
				// Example: "synchronous" and "synchr" give SYNCHR, while "Parallel" gives ASYNCHR.
				if (String.Compare(value, "Asynchronous" ,true) == 0)
				{
					Execution = ExecutionTypeEnum.ASYNCHR ;
				}
				else if (String.Compare(value, "Synchronous", true) == 0)
				{
					Execution = ExecutionTypeEnum.SYNCHR ;
				}
				else if (String.Compare(value, ExecutionTypeEnum.ASYNCHR.ToString(), true) == 0)
				{
					Execution = ExecutionTypeEnum.ASYNCHR ;
				}
				else if (String.Compare(value, ExecutionTypeEnum.SYNCHR.ToString(), true) == 0)
				{
					Execution = ExecutionTypeEnum.SYNCHR ;
				}
				else
				{
					Execution = ExecutionTypeEnum.ASYNCHR ;
				}

			}
		}

		/// <summary>
		/// Parameters passed to the sub-workflow
		/// </summary>
		public ActualParameter[] ActualParameters
		{
			set { SetFieldValue("actualParameters_" , value); }
			get { return (ActualParameter[]) GetFieldValue("actualParameters_"); }
		}

		#endregion

		#region Members
		private ActualParameter[] actualParameters_ = null ;
		private string workflowId_ = null ;
		private Process workflowProcess_ ;
		private ExecutionTypeEnum execution_;
		#endregion

		public override void Normalize()
		{
			base.Normalize();

			// Without a stored id nothing is resolved, and WorkflowProcess keeps any value set
			// directly.
			if (workflowId_ != null)
			{
				Process[] ps = this.GetChildren(typeof(Process)) as Process[];
				bool found = false ;
				if (ps != null)
				{
					foreach (Process child in ps)
					{
						// The first process with an equal id wins.
						if (child.Id.Equals(workflowId_))
						{
							WorkflowProcess = child ;
							found = true ;
							break ;
						}
					}
				}

				if (! found)
				{
					// Only reached when the local search fails. External packages are tried in
					// order, and the loop stops at the first package that holds a match.
					Package pkg = GetParent(typeof(Package)) as Package ;
					if (pkg != null)
					{
						found = false ;
						foreach (ExternalPackage ep in pkg.ExternalPackages)
						{
							// Entries with no loaded package are skipped.
							Package referencedPackage = ep.PackageReference ;
							if (referencedPackage != null)
							{
								ps = referencedPackage.GetChildren(typeof(Process)) as Process[] ;
								if (ps != null)
								{
									foreach (Process child in ps)  
									{
										if (child.Id.Equals(workflowId_))
										{
											WorkflowProcess = child ;
											found = true ;
											break ;
										}
									} 
								}									
							}
							if (found)  
							{
								break;
							}
						}
					}
				}

			}
			// Parameters are normalized whether or not the process was found.
			if (actualParameters_ != null)
			{
				foreach (ActualParameter child in actualParameters_)
				{
					child.Normalize();
				}
			}
		}
		public override void ResetParent(IParent parent)
		{
			base.ResetParent(parent);
			if (actualParameters_ != null)
			{
				foreach (ActualParameter p in actualParameters_)
				{
					// Each parameter's parent becomes this Subflow, not the parent passed in.
					p.ResetParent(this);
				}
				
			}
		}
	}



}
