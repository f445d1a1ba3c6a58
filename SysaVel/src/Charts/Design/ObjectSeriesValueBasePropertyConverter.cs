using System;
using System.ComponentModel;
using System.Globalization;
using SysaVel.Framework;

namespace SysaVel.Charts.Design
{
	/// <summary>
	/// Converts a Base property to it's string representation. Overrides the TypeConverter for the <see cref="ObjectSeries.XValueBase"/> and <see cref="ObjectSeries.YValueBase"/> properties.
	/// </summary>
	[ExcludeDocumentation]
	public class ObjectSeriesValueBasePropertyConverter : TypeConverter
	{
        /// <summary>
        /// Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="type"></param>
        /// <returns></returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type type)
		{
			// Any destination type is reported as supported; ConvertTo hands back the value
			// unchanged for anything other than string.
			return true;
		}

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Null is passed through as null rather than being turned into an empty string.
			if (destinationType == typeof(string) && value != null)
			{
				return value.ToString();
			}
			return value;
		}

        /// <summary>
        /// Returns whether this converter can convert an object of the given type to the type of this converter, using the specified context.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="type"></param>
        /// <returns></returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type type)
		{
			return true;
		}

        /// <summary>
        /// Converts the given object to the converter's native type.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Number parsing is tried before date parsing, so a string that fits both, such as
			// "2020", becomes a double. NumberStyles.Any also accepts currency symbols, group
			// separators and exponents in the current culture.
			if (value is string)
			{
				string s = value as string;
				double dbl = 0;
				if (double.TryParse(s, NumberStyles.Any, NumberFormatInfo.CurrentInfo, out dbl))
				{
					return dbl;
				}
				else
				{
					try
					{
						// Dates are parsed with the invariant culture, unlike numbers above. A
						// string that fits neither is returned unchanged as a string.
						DateTime time = DateTime.Parse(s, DateTimeFormatInfo.InvariantInfo);
						return time;
					}
					catch (FormatException)
					{
					}
				}
			}
			return value;
		}
	}
}
