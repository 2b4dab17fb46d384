/*
 * A property-grid converter that shows a Subflow as the text of its ToString and keeps it
 * expandable, but never turns text back into a Subflow.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl.Property.Converters
{
    public class SubflowConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type t)
        {
            return (false);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Reports string as a possible target for any value, though only a Subflow gets its
            // own text below.
            if (destinationType.Equals(typeof(System.String)))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if ((value is Subflow) && destType.Equals(typeof(System.String)))
            {
                Subflow subflow = value as Subflow;
                return subflow.ToString();
            }

            // Other values, or other target types, go to ExpandableObjectConverter.
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
