/*
 * SmartValue is an immutable choice of Auto, a constant or a percent of a range, compared by kind
 * and value, written as "Auto", "25" or "25%" and read back from those forms by Parse with a
 * culture's number format.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// A value that is Auto (the element picks it), a constant, or a percent of a range (given
	/// as 0 to 100). Its text form is "Auto", "25" or "25%". A SmartValue does not change once
	/// made, so instances may be shared.
	/// </summary>
	[TypeConverter(typeof(SmartValueConverterBase))]
	public sealed class SmartValue
	{
		public static readonly SmartValue Auto = new SmartValue(SmartValueKind.Auto, 0);

		private readonly SmartValueKind kind;
		private readonly double value;

		public SmartValue(double value)
			: this(SmartValueKind.Constant, value)
		{
		}

		public SmartValue(SmartValueKind kind, double value)
		{
			this.kind = kind;
			// Auto always keeps 0, so every Auto compares equal and hashes alike.
			this.value = kind == SmartValueKind.Auto ? 0 : value;
		}

		public SmartValueKind Kind
		{
			get { return kind; }
		}

		public double Value
		{
			get { return value; }
		}

		public SmartValue Clone()
		{
			return new SmartValue(kind, value);
		}

		public static implicit operator SmartValue(double value)
		{
			return new SmartValue(value);
		}

		public static bool operator ==(SmartValue a, SmartValue b)
		{
			if (ReferenceEquals(a, b))
				return true;
			// Null equals only null; otherwise kind and value must both match.
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return false;
			return a.kind == b.kind && a.value == b.value;
		}

		public static bool operator !=(SmartValue a, SmartValue b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			// Anything that is not a SmartValue turns into null under as, which never equals this.
			return this == obj as SmartValue;
		}

		public override int GetHashCode()
		{
			return kind.GetHashCode() ^ value.GetHashCode();
		}

		public override string ToString()
		{
			return ToString(CultureInfo.CurrentCulture);
		}

		public string ToString(IFormatProvider provider)
		{
			switch (kind)
			{
				case SmartValueKind.Auto:
					return "Auto";
				case SmartValueKind.Percent:
					return value.ToString(provider) + "%";
				default:
					return value.ToString(provider);
			}
		}

		public static SmartValue Parse(string text, IFormatProvider provider)
		{
			if (text == null)
				throw new ArgumentNullException("text");
			text = text.Trim();
			// Empty or blank text and "auto" in any letter case give the shared Auto.
			if (text.Length == 0 || string.Equals(text, "Auto", StringComparison.OrdinalIgnoreCase))
				return Auto;
			// A trailing % makes a Percent of the number before it, so " 12.5% " gives 12.5
			// percent under a culture with a point separator; a bad number throws FormatException.
			if (text.EndsWith("%"))
				return new SmartValue(SmartValueKind.Percent, double.Parse(text.Substring(0, text.Length - 1), NumberStyles.Float, provider));
			return new SmartValue(SmartValueKind.Constant, double.Parse(text, NumberStyles.Float, provider));
		}
	}
}
