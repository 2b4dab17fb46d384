/*
 * Converts deadline lists for a property grid. Each override passes straight to
 * ExpandableObjectConverter, so its only effect is to let the grid expand the object's properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace Aspose.Workflow.Xpdl.Property.Converters
{
	public class DeadLinesConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom( ITypeDescriptorContext context, Type t )
		{
			return base.CanConvertFrom( context, t );
		}
		public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo info, object value )
		{
			return base.ConvertFrom( context, info, value );
		}
		public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destType )
		{
			return base.ConvertTo( context, culture, value, destType );
		}
	}
}
