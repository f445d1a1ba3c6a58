/*
 * Converts a SmartValue to and from text for the property grid and offers ready-made choices in
 * its drop-down. Text is parsed and formatted with the culture the caller passes, or with the
 * current culture when none is given, and a double becomes a SmartValue directly. The subclasses
 * change only the list of standard values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

using SysaVel.Framework;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>
	/// Converts a <see cref="SmartValue"/> to and from its text form ("Auto", "25", "25%") and
	/// offers the standard values of a property (the subclasses give them; the base offers Auto).
	/// </summary>
	[ExcludeDocumentation]
	public class SmartValueConverterBase : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Strings and doubles are accepted; any other source type falls back to
			// TypeConverter's own rules.
			return sourceType == typeof(string) || sourceType == typeof(double) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
				return SmartValue.Parse((string)value, culture ?? CultureInfo.CurrentCulture);
			if (value is double)
				return new SmartValue((double)value);
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			SmartValue smartValue = value as SmartValue;
			// Only a SmartValue converted to string is handled here; everything else goes to the
			// base converter.
			if (destinationType == typeof(string) && smartValue != null)
				return smartValue.ToString(culture ?? CultureInfo.CurrentCulture);
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// The standard values are offered but are not exclusive, because
			// GetStandardValuesExclusive keeps its base result of false, so a user may still type
			// any other value.
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(new object[] { SmartValue.Auto });
		}
	}

	[ExcludeDocumentation]
	public class SmartValueMinLimitConverter : SmartValueConverterBase
	{
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// The choices are Auto, a constant of 0 and 0 percent.
			ArrayList values = new ArrayList();
			values.Add(SmartValue.Auto);
			values.Add(new SmartValue(SmartValueKind.Constant, 0));
			values.Add(new SmartValue(SmartValueKind.Percent, 0));
			return new StandardValuesCollection(values);
		}
	}

	[ExcludeDocumentation]
	public class SmartValueOriginConverter : SmartValueConverterBase
	{
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// The choices are Auto, a constant of 0 and 50 percent.
			ArrayList values = new ArrayList();
			values.Add(SmartValue.Auto);
			values.Add(new SmartValue(SmartValueKind.Constant, 0));
			values.Add(new SmartValue(SmartValueKind.Percent, 50));
			return new StandardValuesCollection(values);
		}
	}
}
