/*
 * Serves as a property-grid converter for activity sets. It refuses every conversion from another
 * type, so an activity set cannot be entered as text. It converts to string through ToString, and
 * the base expandable converter handles everything else.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace Aspose.Workflow.Xpdl.Property.Converters
{
	public class ActivitySetConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom( ITypeDescriptorContext context, Type t )
		{
			return false;
		}
		
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
			if ( destinationType.Equals( typeof( string ) ) ) return true;
			return base.CanConvertTo( context, destinationType );
		}

		public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destType )
		{
			// Only an ActivitySet going to string is handled here. A null value fails the is test
			// and goes to the base converter.
			if ( value is Elements.ActivitySet && destType.Equals( typeof( string ) ) )
			{
				Xpdl.Elements.ActivitySet activitySet = value as Xpdl.Elements.ActivitySet;
				return activitySet.ToString();
			}
			return base.ConvertTo( context, culture, value, destType );
		}
	}
}
