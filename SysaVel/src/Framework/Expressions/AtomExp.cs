using System;
using System.Globalization;

namespace SysaVel.Framework.Expressions
{
	/// <summary>Conversions of the values expressions work with.</summary>
	public static class AtomExp
	{
		/// <summary>
		/// The value as the type: null and DBNull give the type's default, strings are read in the
		/// current culture, other values are converted with their IConvertible.
		/// </summary>
		public static object CastType(object value, Type type)
		{
			if (value == null || value is DBNull)
				return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(value))
				return value;
			if (type.IsEnum)
				return value is string ? Enum.Parse(type, (string)value) : Enum.ToObject(type, value);
			return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
		}
	}
}
