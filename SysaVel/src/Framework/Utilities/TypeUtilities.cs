using System;
using System.ComponentModel;
using System.Globalization;

namespace SysaVel.Framework.Utilities
{
	public static class TypeUtilities
	{
		/// <summary>
		/// The value as the type (numbers and texts are converted, texts read with the current
		/// culture, then the invariant one), or null when it can not be.
		/// </summary>
		public static object CastType(object value, Type type)
		{
			if (value == null || value is DBNull)
				return null;
			if (type.IsInstanceOfType(value))
				return value;
			try
			{
				if (value is string)
				{
					TypeConverter converter = TypeDescriptor.GetConverter(type);
					if (converter.CanConvertFrom(typeof(string)))
					{
						try
						{
							return converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
						}
						catch (FormatException)
						{
							return converter.ConvertFrom(null, CultureInfo.InvariantCulture, value);
						}
					}
				}
				if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
					return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			}
			catch (Exception e)
			{
				if (e is FormatException || e is InvalidCastException || e is OverflowException || e.InnerException is FormatException)
					return null;
				throw;
			}
			return null;
		}
	}
}
