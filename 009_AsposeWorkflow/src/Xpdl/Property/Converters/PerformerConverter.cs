/*
 * A property-grid converter that accepts typed text and hands the same string back unchanged, so
 * the edited value stays a string. Other conversions fall to ExpandableObjectConverter.
 */
using System;
using System.Globalization;
using System.ComponentModel;

namespace Aspose.Workflow.Xpdl.Property.Converters
{
    public class PerformerConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context,
            Type t)
        {
            if (t == typeof(string) || t == typeof(String))
                return (true);
            return (false);
        }

        public override object ConvertFrom(ITypeDescriptorContext context,
            CultureInfo culture, object value)
        {
            if (value is string)
                return value;

            // Non-string input, including null, goes to the base converter.
            return base.ConvertFrom(context, culture, value);
        }


        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destType)
        {
            // Adds nothing to the base conversion.
            return base.ConvertTo(context, culture, value, destType);
        }

    }
}
