/*
 * Abstract base for the XPDL data type variants: each subclass passes its TypeEnum to the
 * constructor and overrides IsValid with its own structural check.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl.Impl;

namespace Aspose.Workflow.Xpdl.Elements
{
	public abstract class DataType : ChildElementImpl
	{
		protected DataType(TypeEnum type) : base()
		{
			Type = type;
		}

		public override string ToString()
		{
			// Gives the bare enum name, which subclasses prefix to their own text.
			return Enum.GetName(typeof(TypeEnum) , Type);

		}
		
		#region Public Member
		[XmlIgnore]
		public TypeEnum Type; 

		#endregion

		#region Members
		private bool isValid_ ;
		#endregion
		#region Spetial para getter/setter
		[XmlIgnore()]
		public virtual bool IsValid
		{
			get
			{
				return isValid_;
			}
		}
		#endregion
		
	}
}
