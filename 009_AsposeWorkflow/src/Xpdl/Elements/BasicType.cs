/*
 * Models a primitive XPDL type whose kind is read from the Type attribute into SubType, and it
 * always reports itself valid.
 */
using System;
using System.Xml.Serialization;
using Aspose.Workflow.Xpdl;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class BasicType : DataType
	{
		public BasicType() : base (TypeEnum.BasicType)
		{

		}

		public override string ToString()
		{
			// Yields "BasicType-" followed by the SubType enum name.
			return base.ToString() + "-" + Enum.GetName(typeof(BasicTypeEnum) , SubType);
		}
		
		#region Public Member
		[XmlAttribute("Type")]
		public BasicTypeEnum SubType ;

		#endregion

		#region Spetial para getter/setter
		[XmlIgnore()]
		public override bool IsValid
		{
			get
			{
				return true;
			}
		}
		#endregion
		
	}
}
