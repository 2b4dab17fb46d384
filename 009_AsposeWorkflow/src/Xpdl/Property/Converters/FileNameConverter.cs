/*
 * Passes file-name strings through unchanged in both directions, and leaves every other conversion
 * to ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Aspose.Workflow.Xpdl.Property.Converters
{
	/// <summary>
	/// FileNameConverter
	/// </summary>
	public class FileNameConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type t)
		{
			if (t == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, t);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value)
		{
			if (value is string)
			{
				return value;
			}
			return base.ConvertFrom(context, info, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			// Both checks are needed: a string target with a non-string value, such as an int,
			// still goes to the base converter.
			if (destType == typeof(string) && value is string)
			{
				return value;
			}
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}
