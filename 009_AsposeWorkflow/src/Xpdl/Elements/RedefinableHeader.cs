/*
 * Holds the redefinable header of a package or process: author, version, code page, country key, a
 * publication status and a list of responsible participants. Responsible children live in a typed
 * collection that this header owns. The child-management overrides each handle that collection
 * before or alongside the base element, so a new child kind needs the same treatment in every one
 * of them.
 */
using System;
using System.Reflection;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	#region RedefinheaderSection
	/// <summary>
	/// 流程头标准部分 （if Artifacts are later included , than they can go here as well）
	/// </summary>
	[System.Xml.Serialization.XmlType()]
	public class RedefinableHeader : ParentElementImpl
	{
		private string author_;
		private string version_;
		private string codePage_;
		private string countryKey_;
		/// <summary>
		/// 发表状态
		/// </summary>
		private PublicationStatusEnum publicationStatus_ = PublicationStatusEnum.UNDER_TEST;
		private Responsibles responsibles_ = null;

		/// <summary>
		/// 构造函数
		/// </summary>
		public RedefinableHeader():base()
		{
			// Created with this header as parent, so Responsible children added later belong to
			// it.
			responsibles_ = new Responsibles(this);
		}

		/// <summary>
		/// 发表状态
		/// </summary>
		[System.Xml.Serialization.XmlAttribute]
		public PublicationStatusEnum PublicationStatus {
			get {return (PublicationStatusEnum)GetFieldValue("publicationStatus_");}
			set {SetFieldValue("publicationStatus_",value);}
		}
		
		/// <summary>
		/// 作者
		/// </summary>
		public string Author {
			get {return (string)GetFieldValue("author_");}
			set {SetFieldValue("author_",value);}
		}

		/// <summary>
		/// 版本
		/// </summary>
		public string Version {
			get {return (string)GetFieldValue("version_");}
			set {SetFieldValue("version_",value);}
		}

		/// <summary>
		/// 文件代码
		/// </summary>
		public string Codepage {
			get {return (string)GetFieldValue("codePage_");}
			set {SetFieldValue("codePage_",value);}
		}

		/// <summary>
		/// 国家
		/// </summary>
		public string Countrykey {
			get {return (string)GetFieldValue("countryKey_");}
			set {SetFieldValue("countryKey_",value);}
		}

		/// <summary>
		/// 职责
		/// </summary>
		public Responsibles Responsibles {
			get {return (Responsibles)GetFieldValue("responsibles_");}
			set {SetFieldValue("responsibles_",value);}
		}
		
		public override void Add(IChild child) 
		{
			if(child == null)return;
			// Only exact Responsible instances go to the typed collection, and a duplicate is
			// ignored; subclasses and other children go to base.Add.
			if(child.GetType() == typeof(Responsible)) 
			{
				if( !responsibles_.Contains(child as Responsible) ) 
				{
					responsibles_.Add(child as Responsible);
				}
			} 
			else
			{
				base.Add(child);
			}
		}
		
		public override void Remove( IChild child ) 
		{
			if(child == null)return;
			bool res = false;
			if( child.GetType() == typeof(Responsible) ) 
			{
				if( responsibles_.Contains(child as Responsible) ) 
				{
					responsibles_.Remove(child as Responsible); 
					res = true;
				}
			} 
			
			if( res == false ) 
			{
				base.Remove( child ); 
			}
		}

		/// <summary>
		/// 确认某子节点是否是本节点的子节点
		/// </summary>
		/// <param name="child"></param>
		/// <returns></returns>
		public override bool Contains(IChild child) 
		{
			if(child==null)return false;
			bool res = false;
			if( child.GetType() == typeof(Responsible) ) 
			{
				res = responsibles_.Contains( child as Responsible) ;
			} 
			
			// The non-short-circuit | operator means base.Contains runs even when the responsible
			// was already found.
			return res | base.Contains(child);
		}

		public override void Delete()
		{
			base.Delete();
			responsibles_.Delete();
		}

		protected override Array GetSelfChildren(Type childType)
		{
			if(childType==null) return null;
			if(childType == typeof(Responsible)) 
			{
				return responsibles_.ToArray();
			}
			return base.GetSelfChildren (childType);
		}

		public override void Normalize()
		{
			base.Normalize();
			responsibles_.Normalize();
		}

		public override void ResetParent(Xpdl.IParent parent)
		{
			base.ResetParent (parent);
			if(responsibles_!=null)
			{
				foreach(Responsible responsible in responsibles_)
				{
					// Each responsible is reparented to this header, not to the new parent,
					// because the header stays their owner.
					responsible.ResetParent(this);
				}
			}
		}

		protected override void ReadAttribute(string value, PropertyInfo prop) {
			// PublicationStatus is parsed case-sensitively by member name or numeric string. An
			// unknown name throws ArgumentException and a null value throws ArgumentNullException;
			// every other attribute goes to the base reader.
			if(prop.Name=="PublicationStatus") PublicationStatus=(PublicationStatusEnum)Enum.Parse(typeof(PublicationStatusEnum),value);
			else base.ReadAttribute(value,prop);
		}
	}
	#endregion
}
