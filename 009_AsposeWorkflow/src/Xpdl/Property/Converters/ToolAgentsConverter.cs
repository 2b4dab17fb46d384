/*
 * A converter whose three overrides each call straight through to ExpandableObjectConverter, so
 * tool agents convert and expand exactly as the base converter allows.
 */
using System;
using System.ComponentModel;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl.Property.Converters
{
    public class ToolAgentsConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type t)
        {
            return base.CanConvertFrom(context, t);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo info, object value)
        {
            // Returns whatever the base returns, including the base's exception for input it
            // cannot convert.
            return base.ConvertFrom(context, info, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
