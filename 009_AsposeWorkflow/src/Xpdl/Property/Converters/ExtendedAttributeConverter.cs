/*
 * A property-grid converter for extended attributes that refuses conversion from any type. It
 * shows an ExtendedAttributes collection as empty text while keeping it expandable.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl.Property.Converters
{
    public class ExtendedAttributeConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type t)
        {
            return (false);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(string) && (value is ExtendedAttributes))
            {
                return "";
            }

            // Any other value or target type falls to ExpandableObjectConverter.
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
