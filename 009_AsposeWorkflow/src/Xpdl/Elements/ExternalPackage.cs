/*
 * Element that points to another package by its href; after the base normalization it resolves
 * that reference into a loaded Package, which is kept out of serialization.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;
using Aspose.Workflow.Xpdl.Attributes;

namespace Aspose.Workflow.Xpdl.Elements
{
	/// <summary>
	/// Summary description for ExternalPackage.
	/// </summary>
	public class ExternalPackage:ExtendableElement
	{
		private string reference_=null;
		private Package packageReference_=null;

		public ExternalPackage() : base()
		{}

		[XmlAttribute("href")]
		public string Reference 
		{
			get => ( string ) GetFieldValue( nameof( reference_ ) ); 
			set => SetFieldValue( nameof( reference_ ), value ); 
		}

		/// <summary>
		/// Not serialized; only Normalize or a caller sets it.
		/// </summary>
		[XmlIgnore]
		public Package PackageReference 
		{ 
			get { return packageReference_; }
			set { packageReference_ = value; }
		}

        /// <summary>
        /// Exposes the inherited ExtendedAttributes to the XML serializer under an
        /// ExtendedAttributes element, one ExtendedAttribute per item.
        /// </summary>
        [XmlArray("ExtendedAttributes")]
        [XmlArrayItem(Type = typeof(ExtendedAttribute))]
        public ExtendedAttributes ZForSerialize
        {
            get
            {
                return ExtendedAttributes;
            }
            set
            {
                ExtendedAttributes = value;
            }
        }

		public override string ToString()
		{
            return reference_;
		}

		public override void Normalize()
		{
			base.Normalize ();
			// With no reference, or with no Package ancestor to supply a path, PackageReference
			// keeps its previous value.
			if(reference_!=null)
			{
				Package package=GetParent(typeof(Package)) as Package;
				if(package!=null)
				{
					packageReference_=Utils.ExternalPackageHelper.GetRelatedPackage(package.PackagePath,this);
				}
			}
		}
		 
	}
}
