/*
 * Type converter that lets a property grid expand an object's properties. Each override passes
 * straight to ExpandableObjectConverter, so conversion behaves exactly as the base class does.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Drawing.Design;
using Aspose.Workflow.Xpdl.Property.Editors;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl.Property.Converters
{
	public class TargetTransitionsConverter : ExpandableObjectConverter 
	{
		public override bool CanConvertFrom( ITypeDescriptorContext context, Type t)
		{
			return base.CanConvertFrom (context, t);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value) 
		{
			return base.ConvertFrom (context, info, value);
		}
		/// <summary>
		/// ConvertTo with a string target yields value.ToString() through the base TypeConverter.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			return base.ConvertTo (context, culture, value, destType);
		}
	}
}
