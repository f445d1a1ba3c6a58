/*
 * Provides the double-precision point and size value used across the drawing code, its text
 * conversion for designers, and the helpers that write and read lists of numbers. Vector is a
 * mutable struct, so every assignment copies it, and setting X on a copy does not change the
 * original. ToString joins the coordinates with ';' in the invariant culture using the round-trip
 * format, and Parse splits them back, so a value written and read again keeps its value.
 * VectorConverter and the generic TextConverter connect this text form to TypeDescriptor so the
 * property grid can show and edit values as text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace SysaVel.Framework.Drawing
{
	/// <summary>
	/// A point or a size in double precision, in the units of the document (see <see cref="Unit"/>).
	/// Rotation is measured in radians, counter-clockwise from the X axis, in [0, 2*PI).
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(VectorConverter))]
	public partial struct Vector
	{
		private double x;
		private double y;

		public Vector(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		public Vector(SizeF size)
			: this(size.Width, size.Height)
		{
		}

		/// <summary>
		/// Equals (0, 0), the value IsEmpty tests for.
		/// </summary>
		public static readonly Vector Empty = new Vector(0, 0);

		public double X
		{
			get { return x; }
			set { x = value; }
		}

		public double Y
		{
			get { return y; }
			set { y = value; }
		}

		/// <summary>
		/// Width and Height read and write the same fields as X and Y, treated as a size; they are
		/// hidden from the property grid so each field is shown once.
		/// </summary>
		[Browsable(false)]
		public double Width
		{
			get { return x; }
			set { x = value; }
		}

		[Browsable(false)]
		public double Height
		{
			get { return y; }
			set { y = value; }
		}

		[Browsable(false)]
		public bool IsEmpty
		{
			get { return x == 0 && y == 0; }
		}

		/// <summary>The length; setting it scales the vector and keeps its direction.</summary>
		[Browsable(false)]
		public double Length
		{
			get { return Math.Sqrt(x * x + y * y); }
			set
			{
				// Scaling by value / length keeps the direction: (3, 4) has length 5, and setting
				// Length to 10 gives (6, 8). A negative value turns the vector the other way.
				double length = Length;
				// A zero vector has no direction, so the new length is put on the X axis: setting
				// Length to 5 on (0, 0) gives (5, 0).
				if (length == 0)
				{
					x = value;
					return;
				}
				x = x * value / length;
				y = y * value / length;
			}
		}

		/// <summary>
		/// The angle of the vector; setting it turns the vector and keeps its length.
		/// </summary>
		[Browsable(false)]
		public double Rotation
		{
			get
			{
				// Atan2 returns an angle in (-PI, PI]; negative angles get 2*PI added so the
				// result lies in [0, 2*PI). For example, (0, -1) gives -PI/2, which becomes
				// 3*PI/2.
				double a = Math.Atan2(y, x);
				return a < 0 ? a + 2 * Math.PI : a;
			}
			set
			{
				// The length is read before either coordinate changes; a zero vector stays zero
				// whatever angle is set.
				double length = Length;
				x = length * Math.Cos(value);
				y = length * Math.Sin(value);
			}
		}

		/// <summary>The vector of the length at the angle in radians.</summary>
		public static Vector FromPolar(double length, double angle)
		{
			return new Vector(length * Math.Cos(angle), length * Math.Sin(angle));
		}

		public static double ToRadians(double degrees)
		{
			return degrees * Math.PI / 180.0;
		}

		public static double ToDegrees(double radians)
		{
			return radians * 180.0 / Math.PI;
		}

		/// <summary>Turns the vector by the angle in radians around the origin.</summary>
		public Vector Rotate(double angle)
		{
			// The standard rotation matrix: (1, 0) turned by PI/2 gives (0, 1), up to rounding in
			// Cos.
			double cos = Math.Cos(angle), sin = Math.Sin(angle);
			return new Vector(x * cos - y * sin, x * sin + y * cos);
		}

		public Vector ConvertUnits(Unit from, Unit to)
		{
			return new Vector(Unit.Convert(x, from, to), Unit.Convert(y, from, to));
		}

		/// <summary>Rounds each coordinate to the nearest multiple of its step (a grid snap).</summary>
		public Vector Quant(double stepX, double stepY)
		{
			return new Vector(Round(x, stepX), Round(y, stepY));
		}

		public Vector QuantX(double step)
		{
			return new Vector(Round(x, step), y);
		}

		public Vector QuantY(double step)
		{
			return new Vector(x, Round(y, step));
		}

		private static double Round(double value, double step)
		{
			// A zero or negative step turns snapping off for that axis, so Quant(0, 10) snaps only
			// Y.
			if (step <= 0)
				return value;
			// Math.Round sends halves to the even neighbour: with step 5, 7.4 gives 5, and 12.5
			// gives 10 because 2.5 rounds to 2.
			return Math.Round(value / step) * step;
		}

		/// <summary>The foot of the perpendicular from this point to the line through the two points.</summary>
		public Vector GetProjection(Vector lineStart, Vector lineEnd)
		{
			Vector direction = lineEnd - lineStart;
			double len2 = direction.x * direction.x + direction.y * direction.y;
			// When both line points are the same there is no direction, and that point is
			// returned.
			if (len2 == 0)
				return lineStart;
			Vector d = this - lineStart;
			// k is the position of the foot along the line, measured in lengths of direction. It
			// is not clamped, so the foot can lie beyond either end. For point (2, 3) and line (0,
			// 0)-(4, 0), k = 8 / 16 = 0.5 and the foot is (2, 0).
			double k = (d.x * direction.x + d.y * direction.y) / len2;
			return lineStart + direction * k;
		}

		/// <summary>The vector turned by a right angle.</summary>
		public Vector GetPerpendicular()
		{
			// (x, y) becomes (-y, x), the same as Rotate(PI / 2) without the rounding of Cos and
			// Sin.
			return new Vector(-y, x);
		}

		public double Distance(Vector v)
		{
			return (this - v).Length;
		}

		public static Vector operator +(Vector a, Vector b)
		{
			return new Vector(a.x + b.x, a.y + b.y);
		}

		public static Vector operator -(Vector a, Vector b)
		{
			return new Vector(a.x - b.x, a.y - b.y);
		}

		public static Vector operator -(Vector a)
		{
			return new Vector(-a.x, -a.y);
		}

		public static Vector operator *(Vector a, double k)
		{
			return new Vector(a.x * k, a.y * k);
		}

		public static Vector operator *(double k, Vector a)
		{
			return new Vector(a.x * k, a.y * k);
		}

		public static Vector operator /(Vector a, double k)
		{
			// Division by zero follows double rules and gives infinities or NaN, not an exception.
			return new Vector(a.x / k, a.y / k);
		}

		public static bool operator ==(Vector a, Vector b)
		{
			// Compares the doubles exactly, with no tolerance; a vector with a NaN coordinate is
			// unequal to itself.
			return a.x == b.x && a.y == b.y;
		}

		public static bool operator !=(Vector a, Vector b)
		{
			return !(a == b);
		}

		public static implicit operator Vector(PointF p)
		{
			return new Vector(p.X, p.Y);
		}

		public static implicit operator Vector(Point p)
		{
			return new Vector(p.X, p.Y);
		}

		public static implicit operator Vector(SizeF s)
		{
			return new Vector(s.Width, s.Height);
		}

		public static implicit operator Vector(Size s)
		{
			return new Vector(s.Width, s.Height);
		}

		/// <summary>
		/// Narrowing to float loses precision even though the conversion is implicit.
		/// </summary>
		public static implicit operator PointF(Vector v)
		{
			return new PointF((float)v.x, (float)v.y);
		}

		public static implicit operator SizeF(Vector v)
		{
			return new SizeF((float)v.x, (float)v.y);
		}

		public static explicit operator Point(Vector v)
		{
			// Coordinates are rounded with halves going to the even integer, so 2.5 gives 2 and
			// 3.5 gives 4.
			return new Point((int)Math.Round(v.x), (int)Math.Round(v.y));
		}

		public static explicit operator Size(Vector v)
		{
			return new Size((int)Math.Round(v.x), (int)Math.Round(v.y));
		}

		public override bool Equals(object obj)
		{
			return obj is Vector && this == (Vector)obj;
		}

		public override int GetHashCode()
		{
			// Y's hash is shifted so that (1, 2) and (2, 1) do not cancel to the same value under
			// XOR alone.
			return x.GetHashCode() ^ (y.GetHashCode() << 1);
		}

		public override string ToString()
		{
			// Writes "x;y", the form that Parse and VectorConverter read back.
			return DrawingConverters.Join(x, y);
		}

		public static Vector Parse(string text)
		{
			// Needs exactly two parts; each part is trimmed, so "1.5; 2" gives (1.5, 2).
			double[] v = DrawingConverters.ParseNumbers(text, 2);
			return new Vector(v[0], v[1]);
		}
	}

	/// <summary>Converts a <see cref="Vector"/> to and from "x;y".</summary>
	public class VectorConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Text is always read with Parse in the invariant culture; the culture argument is not
			// used for strings.
			if (value is string)
				return Vector.Parse((string)value);
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is Vector)
				return value.ToString();
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Because Vector is a struct, the grid cannot change a sub-property in place; returning
		/// true makes it rebuild the value through CreateInstance after X or Y is edited.
		/// </summary>
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary values)
		{
			// The dictionary holds the grid's current property values by name; both X and Y must
			// be present as boxed doubles for the casts to succeed.
			return new Vector((double)values["X"], (double)values["Y"]);
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Sorting by the given names puts X before Y in the grid.
			return TypeDescriptor.GetProperties(typeof(Vector), attributes).Sort(new string[] { "X", "Y" });
		}
	}

	/// <summary>
	/// Converts a T to and from text: the text its ToString writes and <see cref="Parse"/> reads.
	/// </summary>
	public abstract class TextConverter<T> : TypeConverter
	{
		protected abstract T Parse(string text);

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
				return Parse((string)value);
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Relies on T's ToString writing the same text that Parse reads; values that are not a
			// T go to the base converter.
			if (destinationType == typeof(string) && value is T)
				return value.ToString();
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	internal static class DrawingConverters
	{
		/// <summary>Reads count numbers written with the invariant culture and separated by ';'.</summary>
		internal static double[] ParseNumbers(string text, int count)
		{
			// The count must match exactly: "1;2;3" with count 2 raises FormatException carrying
			// the whole text.
			string[] parts = text.Split(';');
			if (parts.Length != count)
				throw new FormatException(text);
			double[] result = new double[count];
			for (int i = 0; i < count; i++)
				result[i] = double.Parse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
			return result;
		}

		internal static string Join(params double[] values)
		{
			string[] parts = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				parts[i] = values[i].ToString("R", CultureInfo.InvariantCulture);
			return string.Join(";", parts);
		}
	}
}
