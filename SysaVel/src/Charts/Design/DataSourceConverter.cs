/*
 * Gives property-grid text and dropdown choices for a series' data source name. Any value is shown
 * as its string, and null is shown as the "[None]" placeholder. The dropdown lists that
 * placeholder first, followed by the data list names from the DataContext of the instrument that
 * owns the Series being edited.
 */
using System;
using System.ComponentModel;
using SysaVel.Framework;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts.Design
{
	[ExcludeDocumentation]
	public class DataSourceConverter : TypeConverter
	{
		private static string noneString = "[None]";
		
		/// <summary>
		/// Returns null unless the object being edited is a Series, and even then the series may
		/// have no instrument.
		/// </summary>
		private Instrument GetInstrument(ITypeDescriptorContext context)
		{
			Instrument instr = null;
			if (context != null && context.Instance != null)
			{
				object instance = context.Instance;
				if (instance is Series)
					instr = (instance as Series).Instrument;
			}
			return instr;
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type type)
		{
			if (type == typeof(string))
				return true;
			return base.CanConvertTo (context, type);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				string strVal = null;
				if (value != null)
				{
					if (value is string)
						strVal = (string)value;
					else strVal = value.ToString();
				}
				if (strVal == null)
					strVal = noneString;
				return strVal;
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type type)
		{
			if (type == typeof(string))
				return true;
			return base.CanConvertFrom (context, type);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// A null value becomes the literal placeholder text, not null.
			if (value == null) 
				return noneString; 
			if (value is string) 
				return (string)value;
			return base.ConvertFrom (context, culture, value);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Returning false lets the user type a name that is not among the listed values.
			return false;
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			list.Add(noneString);

			// With no Series, no instrument or no DataContext, the list holds only the
			// placeholder.
			Instrument instrument = GetInstrument(context);
			if (instrument != null && instrument.DataContext != null)
			{
				string[] names = instrument.DataContext.GetDataListNames();
				list.AddRange(names);
			}
			return new TypeConverter.StandardValuesCollection(list);
		}



	}
}
