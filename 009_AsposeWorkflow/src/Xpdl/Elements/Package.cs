/*
 * Holds an XPDL 1.0 package: its headers, conformance, script and seven typed child collections
 * (participants, processes, applications, type declarations, data fields, external packages,
 * namespaces). Properties store and read values through SetFieldValue and GetFieldValue, keyed by
 * field name. Add, Remove, Contains and GetSelfChildren route a child to the collection matching
 * its exact runtime type and fall back to the base element otherwise. Normalize walks the headers
 * and collections, runs the process collection last, then re-parents both headers. The XPDL 2.1
 * Package subclass swaps these protected fields for its own collections and reuses this routing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary> 
	/// Definition: A Package is a container for Process Definitions, and provides 
	/// all the importing and application data scope to all of its process definitions
	///</summary>
	[XmlTypeAttribute(Namespace="http://www.wfmc.org/2002/XPDL1.0"), 
	XmlRootAttribute(Namespace="http://www.wfmc.org/2002/XPDL1.0", IsNullable=false)]
	public class Package : ExtendableElement {

		/// <summary>
		/// Both headers are created and attached to this package, and each collection receives this
		/// package as its parent. ConformanceClass and Script come from field initializers, which
		/// run before this body.
		/// </summary>
		public Package() : base()
		{
			PackageHeader = new PackageHeader();
			PackageHeader.Attach(this);
			
			RedefinableHeader = new RedefinableHeader();
			RedefinableHeader.Attach(this);
			
			performers_ = new Participants(this);
			processes_ = new Processes(this);
			applications_ = new WfmcApplications(this);
			definedTypes_ = new TypeDeclarations(this);
			dataFields_ = new DataFields(this);
			externalPackages_ = new ExternalPackages(this);
			namespaces_ = new Namespaces(this);
		}


		#region Public Member
		/// <summary> 
		/// Attribute identifying the package. Although it is an optional attribute, it 
		/// may be required to satisfy application-specific requirements
		///</summary>
		[XmlAttribute(DataType="NMTOKEN")]  
		public string Id
		{
			// The key string names the backing field, here id_, and every property below follows
			// the same pattern. Some field names differ from their properties: Participants uses
			// "performers_", WorkflowProcesses uses "processes_" and TypeDeclarations uses
			// "definedTypes_".
			set { SetFieldValue("id_" , value); }
			get { return (string) GetFieldValue("id_"); }
		}

				/// <summary>
		/// PackageName is an optional attribute
		/// </summary>
		[XmlAttribute()]
		public string Name 
		{
			set { SetFieldValue("name_" , value); }
			get { return (string) GetFieldValue("name_"); }
		}

		/// <summary> 
		/// Header information that applies to the entire package
		/// </summary>
		public virtual PackageHeader PackageHeader
		{
			set { SetFieldValue("packageHeader_" , value); }
			get { return (PackageHeader) GetFieldValue("packageHeader_"); }
		}

		/// <summary>
		/// Header information that applies to all redefinable elements within the package which are not 
		/// overwritten in the header of the elements itself
		/// </summary>
		public RedefinableHeader RedefinableHeader
		{
			set { SetFieldValue("redefinableHeader_" , value); }
			get { return (RedefinableHeader) GetFieldValue("redefinableHeader_"); }
		}

		/// <summary>
		/// Graph conformance class
		/// </summary>
		public ConformanceClass ConformanceClass
		{
			// Stored under "graphConformance_", the field that starts with a default
			// ConformanceClass.
			set { SetFieldValue("graphConformance_" , value); }
			get { return (ConformanceClass) GetFieldValue("graphConformance_"); }
		}

		/// <summary>
		/// Script language by default. One of the values of The Script Language attribute.
		/// </summary>
		public Script Script
		{
			set { SetFieldValue("script_" , value); }
			get { return (Script) GetFieldValue("script_"); }
		}
		/// <summary>
		/// External packages which may be referenced by this package
		/// </summary>
		public ExternalPackages ExternalPackages
		{
			set { SetFieldValue("externalPackages_" , value); }
			get { return (ExternalPackages) GetFieldValue("externalPackages_"); }
		}
		
        /// <summary> Type of a Data Field
        /// </summary>
		/// 
		public TypeDeclarations TypeDeclarations
		{
			set { SetFieldValue("definedTypes_" , value); }
			get { return (TypeDeclarations) GetFieldValue("definedTypes_"); }
		}
		
		public Participants Participants
		{
			set { SetFieldValue("performers_" , value); }
			get { return (Participants) GetFieldValue("performers_"); }
		}

	
		public WfmcApplications Applications
		{
			set { SetFieldValue("applications_" , value); }
			get { return (WfmcApplications) GetFieldValue("applications_"); }
		}

		public DataFields DataFields
		{
			set { SetFieldValue("dataFields_" ,value); }
			get { return (DataFields) GetFieldValue("dataFields_"); }
		}

		public Processes WorkflowProcesses
		{
			set { SetFieldValue("processes_" , value); }
			get { return (Processes) GetFieldValue("processes_"); }
		} 
		#endregion		
		#region Members
		/// <summary>
		/// Protected so the XPDL 2.1 subclass can replace them in its constructor. Add, Remove,
		/// Contains, Delete, GetSelfChildren and Normalize read these fields directly rather than
		/// through the properties.
		/// </summary>
		protected string id_;
		protected string name_;
		protected PackageHeader packageHeader_ ;
		protected RedefinableHeader redefinableHeader_;
		/// <summary>
		/// graphConformance_ and script_ start non-null, while id_, name_ and the path start null.
		/// </summary>
		protected ConformanceClass graphConformance_ = new ConformanceClass();
		protected Script script_ = new Script();
		protected Participants performers_;
		protected Processes processes_ ;
		protected WfmcApplications applications_;
		protected TypeDeclarations definedTypes_;
		protected DataFields dataFields_;
		protected ExternalPackages externalPackages_;
		private string packagePath_;
		#endregion

		#region Spetial para getter/setter
		/// <summary>Allows the serialization of the extended attributes.</summary>
		[XmlArray("ExtendedAttributes"), 
		XmlArrayItem(Type=typeof(ExtendedAttribute))]
		public ExtendedAttributes ZForSerialize 
		{
			// Reads and writes the inherited ExtendedAttributes collection itself.
			get { return ExtendedAttributes; }
			set { ExtendedAttributes = value; }
		}
		#endregion
		/// <summary>
		/// Set by ExternalPackageHelper to the full path of a package file it loads, and kept out
		/// of XML.
		/// </summary>
		[XmlIgnore]
		public string PackagePath
		{
			get
			{
				return packagePath_;
			}
			set
			{
				packagePath_ = value;
			}
		}

		///<summary>The namespaces of soap.</summary>
		public Namespaces Namespaces
		{
			// Stored under "namespaces_", declared just below this property rather than with the
			// other fields.
			get
			{
				return (Namespaces) GetFieldValue("namespaces_");
			}
			set
			{
				SetFieldValue("namespaces_", value);
			}
		}
		protected Namespaces namespaces_ ;
		/// <summary>
		/// Matching uses GetType() ==, so only the exact class is routed to a collection, and a
		/// subclass instance reaches base.Add unless an override handles it. A child already in its
		/// collection is not added twice, and null is ignored.
		/// </summary>
		public override void Add(IChild child)
		{
			if (child == null)
				return ;

			if ((child.GetType() == typeof(Participant)))
			{
				if (!performers_.Contains(child as Participant))
				{
					performers_.Add(child as Participant);
				}

				return ;
			}
				
			if (child.GetType () == typeof(Process))
			{
				if (!processes_.Contains(child as Process))
				{
					processes_.Add(child as Process);
				}

				return ;

			}

			if (child.GetType() == typeof(WfmcApplication))
			{
				if (!applications_.Contains(child as WfmcApplication))
				{
					applications_.Add(child as WfmcApplication);
				}

				return ;

			}

			if (child.GetType() == typeof(TypeDeclaration))
			{
				if (!definedTypes_.Contains(child as TypeDeclaration))
				{
					definedTypes_.Add(child as TypeDeclaration);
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

			if (child.GetType() == typeof(ExternalPackage))
			{
				if (!externalPackages_.Contains(child as ExternalPackage ))
				{
					externalPackages_.Add(child as ExternalPackage );
				}

				return ;

			}

			if (child.GetType() == typeof(Namespace))
			{
				if (! namespaces_.Contains(child as Namespace ))
				{
					namespaces_.Add(child as Namespace);
				}

				return ;

			}
			
			// Types with no collection here go to the inherited child handling.
			base.Add(child);

		}

	

		/// <summary>
		/// Looks up the exact-type collection first. base.Remove runs whenever nothing was removed,
		/// which includes a child of a routed type that was not present in its collection.
		/// </summary>
		public override void Remove(IChild child)
		{
			if (child == null)
				return ;
			bool removed = false ;

			if ((child.GetType() == typeof(Participant)))
			{
				if (performers_.Contains(child as Participant))
				{
					performers_.Remove(child as Participant);
					removed = true;
					
				}

			}
				
			if (child.GetType () == typeof(Process))
			{
				if (processes_.Contains(child as Process)) 
				{
					processes_.Remove(child as Process);
					removed =true;

				}

			}

			if (child.GetType() == typeof(WfmcApplication))
			{
				if (applications_.Contains(child as WfmcApplication))
				{
					applications_.Remove(child as WfmcApplication);
					removed = true;

				}

			}

			if (child.GetType() == typeof(TypeDeclaration))
			{
				if (definedTypes_.Contains(child as TypeDeclaration))
				{
					definedTypes_.Remove(child as TypeDeclaration);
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

			if (child.GetType() == typeof(ExternalPackage))
			{
				if (externalPackages_.Contains(child as ExternalPackage ))
				{
					externalPackages_.Remove(child as ExternalPackage );
					removed = true;

				}

			}

			if (child.GetType() == typeof(Namespace))
			{
				if (namespaces_.Contains(child as Namespace ))
				{
					namespaces_.Remove(child as Namespace);
					removed = true;

				}

			}

			if (!removed) 
			{
				base.Remove(child);
			}

		}


		/// <summary>
		/// Each branch assigns found for its own exact type, so at most one branch can match.
		/// </summary>
		public override bool Contains(IChild child)
		{
			if (child == null)  return false;

			bool found = false ;

			if ((child.GetType() == typeof(Participant)))
			{
				found = performers_.Contains(child as Participant);
			}
				
			if (child.GetType () == typeof(Process))
			{

				found = processes_.Contains(child as Process);

			}

			if (child.GetType() == typeof(WfmcApplication))
			{
				found = applications_.Contains(child as WfmcApplication);

			}

			if (child.GetType() == typeof(TypeDeclaration))
			{
				found = definedTypes_.Contains(child as TypeDeclaration);

			}

			if (child.GetType() == typeof(DataField))
			{
				found = dataFields_.Contains(child as DataField);

			}

			if (child.GetType() == typeof(ExternalPackage))
			{
				found = externalPackages_.Contains(child as ExternalPackage ) ;

			}

			if (child.GetType() == typeof(Namespace))
			{
				found = namespaces_.Contains(child as Namespace ) ;

			}

			// The non-short-circuit | evaluates base.Contains even when found is already true. The
			// result is true if either side holds.
			return found | base.Contains(child);

		}

		/// <summary>
		/// Deletes the base element first, then the participant, process, application,
		/// type-declaration and data-field collections, in that order.
		/// </summary>
		public override void Delete()
		{
			base.Delete () ;
			performers_.Delete() ;
			processes_.Delete() ;
			applications_.Delete() ;
			definedTypes_.Delete() ;
			dataFields_.Delete() ;
			
		}

		/// <summary>
		/// Returns ToArray() of the matching collection for five child types; ExternalPackage,
		/// Namespace and any other type are answered by the base class. DeclaredType.Normalize asks
		/// its parent for TypeDeclaration children through GetChildren.
		/// </summary>
		protected override System.Array GetSelfChildren(Type childType)
		{
			// A null type yields null rather than an empty array.
			if (childType == null) return null;

			if (childType == typeof(Participant))					return performers_.ToArray() ;
			if (childType == typeof(Process))						return processes_.ToArray() ;
			if (childType == typeof(WfmcApplication))				return applications_.ToArray() ;
			if (childType == typeof(TypeDeclaration))				return definedTypes_.ToArray() ;
			if (childType == typeof(DataField))						return dataFields_.ToArray() ;
			return base.GetSelfChildren(childType);
		}

		public override void Normalize()
		{
			base.Normalize () ;

			packageHeader_.Normalize() ;		
			redefinableHeader_.Normalize () ;
			performers_.Normalize() ;
			applications_.Normalize() ;
			definedTypes_.Normalize() ;
			dataFields_.Normalize() ;
			// External packages are normalized here, ahead of processes. Subflow.Normalize reads
			// each ExternalPackage's PackageReference when resolving a process id.
			externalPackages_.Normalize() ;
			namespaces_.Normalize() ;
			


			//此处先Normalize DataField 和Applications ，因为NormalizeWorkflowProcesses时
			//会通过applications 和 DataField进行相关匹配
			processes_.Normalize() ;

			// Both headers are re-parented only after every collection has been normalized.
			packageHeader_.ResetParent(this) ;
			redefinableHeader_.ResetParent(this) ;
		}
		
	}

}
