using System;
using System.ComponentModel;

namespace SysaVel.Framework.Drawing
{
	/// <summary>
	/// A unit of length. Document coordinates are kept in <see cref="InternalUnit"/> (1/300 inch,
	/// the GDI+ document unit); <see cref="K"/> is the number of internal units in one unit.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(UnitConverter))]
	public sealed class Unit
	{
		public static readonly Unit InternalUnit = new Unit("InternalUnit", "du", 1.0);
		public static readonly Unit Pixel = new Unit("Pixel", "px", 300.0 / 96.0);
		public static readonly Unit Point = new Unit("Point", "pt", 300.0 / 72.0);
		public static readonly Unit Inch = new Unit("Inch", "in", 300.0);
		public static readonly Unit Millimeter = new Unit("Millimeter", "mm", 300.0 / 25.4);
		public static readonly Unit Centimeter = new Unit("Centimeter", "cm", 3000.0 / 25.4);

		private static readonly Unit[] all = { InternalUnit, Pixel, Point, Inch, Millimeter, Centimeter };

		private readonly string name;
		private readonly string shortName;
		private readonly double k;

		public Unit(string name, string shortName, double k)
		{
			this.name = name;
			this.shortName = shortName;
			this.k = k;
		}

		public string Name
		{
			get { return name; }
		}

		public string ShortName
		{
			get { return shortName; }
		}

		public double K
		{
			get { return k; }
		}

		public static double Convert(double value, Unit from, Unit to)
		{
			return value * from.k / to.k;
		}

		public static Unit FromName(string name)
		{
			foreach (Unit unit in all)
				if (string.Equals(unit.name, name, StringComparison.OrdinalIgnoreCase) || unit.shortName == name)
					return unit;
			throw new FormatException(name);
		}

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>Converts a <see cref="Unit"/> to and from its name.</summary>
	public class UnitConverter : TextConverter<Unit>
	{
		protected override Unit Parse(string text)
		{
			return Unit.FromName(text.Trim());
		}
	}
}
