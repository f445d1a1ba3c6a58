using System;
using SysaVel.Framework.Drawing;

namespace SysaVel.Writers.Flash
{
	/// <summary>The kinds of points of a Flash path.</summary>
	public enum FlashPointType
	{
		/// <summary>Starts a figure at an absolute position.</summary>
		MovePoint,
		/// <summary>A straight edge, given as the offset from the previous point.</summary>
		LinePoint,
		/// <summary>
		/// A quadratic curve, two points in a row: the control point as the offset from the
		/// previous point, then the anchor as the offset from the control point.
		/// </summary>
		Bezier
	}

	/// <summary>A point or an offset of a Flash file, in twips.</summary>
	public struct FlashVector
	{
		/// <summary>
		/// Twips per document unit: a document unit is 1/300 inch, and the file is laid out at 96
		/// pixels per inch with 20 twips per pixel.
		/// </summary>
		public const double TwipsPerUnit = 96.0 / 300.0 * 20.0;

		private long x;
		private long y;

		public static readonly FlashVector Empty = new FlashVector(0, 0);

		public FlashVector(long x, long y)
		{
			this.x = x;
			this.y = y;
		}

		public FlashVector(Vector vector)
			: this(ConvertToTwips(vector.X), ConvertToTwips(vector.Y))
		{
		}

		public long X
		{
			get { return x; }
		}

		public long Y
		{
			get { return y; }
		}

		public bool IsEmpty
		{
			get { return x == 0 && y == 0; }
		}

		public static long ConvertToTwips(double value)
		{
			return (long)Math.Round(value * TwipsPerUnit);
		}

		public double Distance(FlashVector v)
		{
			double dx = x - v.x, dy = y - v.y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		public static FlashVector operator +(FlashVector a, FlashVector b)
		{
			return new FlashVector(a.x + b.x, a.y + b.y);
		}

		public static FlashVector operator -(FlashVector a, FlashVector b)
		{
			return new FlashVector(a.x - b.x, a.y - b.y);
		}

		public static FlashVector operator -(FlashVector a)
		{
			return new FlashVector(-a.x, -a.y);
		}

		public static bool operator ==(FlashVector a, FlashVector b)
		{
			return a.x == b.x && a.y == b.y;
		}

		public static bool operator !=(FlashVector a, FlashVector b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return obj is FlashVector && this == (FlashVector)obj;
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 1);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ")";
		}
	}
}
