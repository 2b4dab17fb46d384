/*
 * Describes a tool agent that invokes an application with actual parameters. Reading sets only a
 * raw application id. Normalize later turns that id into a WfmcApplication object, searching this
 * element's WfmcApplication children first and then those of packages referenced through the
 * enclosing Package's ExternalPackages. Other values go through the base class's named-field
 * accessors. ToolAgentType starts as APPLICATION.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Tool Agent
	/// </summary>
	public class ToolAgent : ExtendableElement
	{
      /// <exclude/>
      private WfmcApplication application_ = null;
	  /// <exclude/>
	  private string appId_ = null;
	  /// <exclude/>
	  private ActualParameter[] actualParameters_ = null;
	  /// <exclude/>
	  private string description_ = null;
	  /// <exclude/>
	  private ToolAgentTypeEnum toolAgentType_ = ToolAgentTypeEnum.APPLICATION;

		/// <summary>
		/// Constructor
		/// </summary>
		public ToolAgent(){}
		/// <summary>
		/// Gets or sets WfmcApplication.
		/// </summary>
      [XmlIgnore]
      public WfmcApplication Application
      {
         get{return (WfmcApplication)this.GetFieldValue("application_");}
         set{this.SetFieldValue("application_", value);}
      }
	  /// <summary>
	  /// Gets or sets ActualParameter.
	  /// </summary>
	  public ActualParameter[] ActualParameters
	  {
		  get{return (ActualParameter[])this.GetFieldValue("actualParameters_");}
		  set{this.SetFieldValue("actualParameters_", value);}
	  }
	  /// <summary>
	  /// Gets or sets description.
	  /// </summary>
	  public string Description
	  {
		  get{return (string)this.GetFieldValue("description_");}
		  set{this.SetFieldValue("description_", value);}
	  }
	  /// <summary>
	  /// Gets or sets ToolAgentType.
	  /// </summary>
	  [XmlAttribute("Type")]
	  public ToolAgentTypeEnum ToolAgentType
	  {
		  get{return (ToolAgentTypeEnum)this.GetFieldValue("toolAgentType_");}
		  set{this.SetFieldValue("toolAgentType_", value);}
	  }

		/// <exclude/>
		[XmlAttribute("Id")]		
		public string Id
		{
			// Reads the id from the resolved Application, not from appId_. Before Normalize has
			// resolved it, the getter returns null even if an id was set.
			get
			{
				if (Application != null)
					return Application.Id;

				return null;
			}
			set
			{
				// Only records the id. Normalize has to run before Application reflects it.
				appId_ = value;				
			}
		}

		/// <exclude/>
		[XmlArrayItem(typeof(ExtendedAttribute))]
		[XmlArray("ExtendedAttributes")]
		public ExtendedAttributes ZForSerialize
		{
			get{return this.ExtendedAttributes;}
			set{this.ExtendedAttributes = value;}
		}

		public override void Normalize()
		{
			base.Normalize();

			if (appId_ != null)
			{
				// The as-cast gives null when GetChildren does not return a WfmcApplication array,
				// and the null check then skips the local search.
				WfmcApplication[] apps = this.GetChildren(typeof(WfmcApplication)) as WfmcApplication[];
				bool found = false;

				if (apps != null)
					foreach (WfmcApplication app in apps)
						if (app.Id.Equals(appId_))
						{
							// Takes the first application whose Id equals appId_, using an
							// ordinal, case-sensitive comparison.
							this.Application = app;
							found = true;
							break;
						}

				//	look applications in ExternalPackage
				if (!found)
				{
					// The fallback runs only when no local application matched. It needs an
					// enclosing Package, and it skips external packages whose PackageReference is
					// null.
					Package package = this.GetParent(typeof(Aspose.Workflow.Xpdl.Elements.Package)) as Package;
					if (package != null)
					foreach (ExternalPackage ep in package.ExternalPackages)
					{
						Package referencedPackage = ep.PackageReference;
						if (referencedPackage != null)
						{
							apps = referencedPackage.GetChildren(typeof(WfmcApplication)) as WfmcApplication[];
							if (apps != null)
								foreach (WfmcApplication app in apps)
									if (app.Id.Equals(appId_))
									{
										this.Application = app;
										found = true;
										break;
									}
						}

						// Ends the outer loop over external packages once the inner loop has found
						// a match. If no package holds the id, Application keeps its earlier
						// value.
						if (found)
							break;
					}
				}
			}

			// Actual parameters are normalized whether or not the application id was resolved.
			if (actualParameters_ != null)
			foreach (ActualParameter actpar in actualParameters_)
				actpar.Normalize();
		}

		public override void ResetParent(IParent parent)
		{
			base.ResetParent(parent);
			// Actual parameters get this tool agent as their parent, not the parent passed in.
			if (actualParameters_ != null)
				foreach (ActualParameter actpar in actualParameters_)
					actpar.ResetParent(this);
		}
	}
}
