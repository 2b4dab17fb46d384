/*
 * Wraps an XPDL Namespace element that carries a name and a location. Both values are stored
 * through the base class's GetFieldValue and SetFieldValue, keyed by field name.
 */
using Aspose.Workflow.Xpdl.Impl;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Wraper type for XPDL-element Namespace
	/// </summary>
	public class Namespace : ChildElementImpl
	{
	  /// <exclude/>
	  private string name_;
	  /// <exclude/>
	  private string location_;
		/// <summary>
		/// Constructor
		/// </summary>
		public Namespace(){}
		/// <summary>
		/// No serialization attribute is set here, unlike the attribute-marked properties on
		/// sibling elements.
		/// </summary>
		public string Name
		{
		  get{return (string)this.GetFieldValue("name_");}
		  set{this.SetFieldValue("name_", value);}
		}
		public string Location
		{
		  get{return (string)this.GetFieldValue("location_");}
		  set{this.SetFieldValue("location_", value);}
		}
	}   
}
