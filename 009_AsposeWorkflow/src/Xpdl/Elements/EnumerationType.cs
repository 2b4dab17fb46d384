/*
 * Carries an enumeration type as a string array, mapped to and from a sequence of EnumerationValue
 * elements that each hold a Name attribute.
 */
using System.Xml.Serialization ;

namespace Aspose.Workflow.Xpdl.Elements
{
	public class EnumerationValue
	{
		[XmlAttribute]
		public string Name;
	}

	public class EnumerationType : DataType
	{
		public EnumerationType (): base(TypeEnum.EnumerationType)
		{
		}

		
		#region Public Member
		[XmlElement("EnumerationValue" , typeof(EnumerationValue))]
		public EnumerationValue[] EnumerationValues 
		{
			get
			{
				// Builds new wrapper objects on every read, so editing them does not change
				// EnumNames.
				EnumerationValue[] values = new EnumerationValue[EnumNames.Length] ;
				for(int i=0;i<EnumNames.Length;i++)
				{
					values[i] = new EnumerationValue();
					values[i].Name = EnumNames[i];

				}
				return values;

			}
			set
			{
				
				// A null array leaves the existing names in place.
				if (value != null)
				{
					EnumNames = new string[value.Length];
					for(int i=0;i<value.Length;i++)
					{
						EnumNames[i] = value[i].Name;
					}
				}
			}
		}
		#endregion

		#region Members
		[XmlIgnore()]
		public string[] EnumNames = new string[0];
		#endregion
		#region Spetial para getter/setter
		[XmlIgnore()]
		public override bool IsValid
		{
			get
			{

				// At least one name is required; the default empty array fails.
				return EnumNames != null && EnumNames.Length != 0;

			}
		}
		#endregion
	}
}
