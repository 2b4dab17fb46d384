/*
 * Adapts the XPDL 1.0 package to the XPDL 2.1 namespace. The constructor replaces the inherited
 * header, conformance and collection fields with 2.1 versions, and Add, Remove, Contains and
 * GetSelfChildren route the 2.1 process, application and data-field types before deferring to the
 * inherited logic. Because the base methods read the same protected fields, inherited branches
 * such as participants already operate on the replaced collections.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Aspose.Workflow.Xpdl21
{
	[XmlTypeAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1"), 
	XmlRootAttribute(Namespace="http://www.wfmc.org/2008/XPDL2.1", IsNullable=false)]
	public class Package: Xpdl.Elements.Package
	{
		public Package() : base()
		{
			// Assigned straight to the fields after the base constructor has built its own
			// versions. The redefinable header and script stay as the base created them.
			packageHeader_ = new PackageHeader();
			graphConformance_ = new ConformanceClass();

			processes_ = new WorkflowProcesses(this);
			applications_ = new Applications(this);
			performers_ = new Participants(this);
			definedTypes_ = new TypeDeclarations(this);
			dataFields_ = new DataFields(this);
			externalPackages_ = new ExternalPackages(this);
			namespaces_ = new Namespaces(this);
		}

		#region Public Member
		[XmlIgnore()]  
		public override Xpdl.Elements.PackageHeader PackageHeader
		{
			set
			{
				base.PackageHeader = value;
			}
			get
			{
				return base.PackageHeader;
			}
		}

		/// <summary>
		/// The header is written under the element name PackageHeader using the 2.1 type, while the
		/// inherited property is hidden from XML. The getter's cast requires the stored header to
		/// be that 2.1 type.
		/// </summary>
		[XmlElement("PackageHeader")]
		public PackageHeader PackageHeader2
		{
			get
			{
				return (PackageHeader)PackageHeader;
			}
			set
			{
				PackageHeader = value;
			}
		}
		#endregion

		public override void Add(Xpdl.IChild child)
		{
			if (child == null)
				return ;

			// These are exact type checks again. Anything else, including participants and type
			// declarations, passes to the inherited Add.
			if (child.GetType () == typeof(WorkflowProcess))
			{
				if (!processes_.Contains(child as WorkflowProcess))
				{
					processes_.Add(child as WorkflowProcess);
				}

				return ;

			}

			if (child.GetType() == typeof(Application))
			{
				if (!applications_.Contains(child as Application))
				{
					applications_.Add(child as Application);
				}

				return ;

			}

			if (child.GetType() == typeof(DataField))
			{
				if (!dataFields_.Contains(child as DataField))
				{
					dataFields_.Add(child as DataField);
				}

				return ;

			}
			
			base.Add(child);

		}
	

		public override void Remove(Xpdl.IChild child)
		{
			if (child == null)
				return ;
			bool removed = false ;

				
			if (child.GetType () == typeof(WorkflowProcess))
			{
				if (processes_.Contains(child as WorkflowProcess)) 
				{
					processes_.Remove(child as WorkflowProcess);
					removed =true;

				}

			}

			if (child.GetType() == typeof(Application))
			{
				if (applications_.Contains(child as Application))
				{
					applications_.Remove(child as Application);
					removed = true;

				}

			}

			if (child.GetType() == typeof(DataField))
			{
				if (dataFields_.Contains(child as DataField))
				{
					dataFields_.Remove(child as DataField);
					removed = true;

				}

			}

			if (!removed) 
			{
				base.Remove(child);
			}

		}

		public override bool Contains(Xpdl.IChild child)
		{
			if (child == null)  return false;

			bool contained = false ;

				
			if (child.GetType () == typeof(WorkflowProcess))
			{

				contained = processes_.Contains(child as WorkflowProcess);

			}

			if (child.GetType() == typeof(Application))
			{
				contained = applications_.Contains(child as Application);

			}

			if (child.GetType() == typeof(DataField))
			{
				contained = dataFields_.Contains(child as DataField);

			}


			// Unlike the base class Contains, || skips base.Contains once a collection holds the
			// child.
			return contained || base.Contains(child);

		}


		protected override System.Array GetSelfChildren(Type childType)
		{
			if (childType == null) return null;

			// Other child types fall to the inherited lookup, which reads the replaced fields.
			if (childType == typeof(WorkflowProcess))				return processes_.ToArray() ;
			return base.GetSelfChildren(childType);
		}
		
	}
}
