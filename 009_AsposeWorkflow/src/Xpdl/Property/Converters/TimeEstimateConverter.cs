/*
 * A type converter that lets a property grid edit a TimeEstimation as one comma-separated string.
 * The string holds waiting time, working time and duration, in that order. ConvertFrom splits the
 * text and ConvertTo joins the three values in the same order.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Aspose.Workflow.Xpdl.Elements;

namespace Aspose.Workflow.Xpdl.Property.Converters
{
	/// <summary>
	/// Summary description for TimeEstimateConverter.
	/// </summary>
	public class TimeEstimateConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type t) 
		{
			if( t == typeof(String) ) 
			{ 
				return true; 
			} 
			return base.CanConvertFrom(context, t); 
		} 

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value) 
		{ 
			if( value is String ) 
			{ 
				try 
				{ 
					string strValue = (string)value; 
					// The parts are not trimmed. "1, 2,3" gives WaitingTime "1", WorkingTime " 2"
					// and Duration "3".
					string[] values = strValue.Split(','); 
					// Any count other than three, for example "1,2" or a value that itself
					// contains a comma, skips the return and reaches the ArgumentException below.
					if (values.Length == 3) 
					{ 
						return new TimeEstimation { WaitingTime=values[0], WorkingTime=values[1], Duration=values[2] }; 
					} 
				} 
				catch{} 
				// Any exception thrown inside the try is swallowed and replaced by this
				// ArgumentException.
				throw new ArgumentException("Can not convert '" + value + "' to type TimeEstimation"); 
			} 
			return base.ConvertFrom(context, info, value); 
		} 

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, 
			object value, Type destType) 
		{ 
			if( destType == typeof(string) && value is TimeEstimation) 
			{ 
				TimeEstimation te = (TimeEstimation)value; 

				// Joins without escaping, so the string converts back only if no part contains a
				// comma.
				return te.WaitingTime + "," + te.WorkingTime + "," + te.Duration; 
			} 
			return base.ConvertTo(context, culture, value, destType); 
		} 
	}
}
