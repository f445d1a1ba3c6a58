/*
 * Provides a double-precision rectangle built from two Vector values, together with its text
 * converter. The size may be negative. Contains, GetDistance and & first normalise their inputs
 * with GetPositiveRectangle, while Right, Bottom and the edge points use the stored, possibly
 * negative, size. The text form is "x;y;width;height" in the invariant culture, read and written
 * through the same DrawingConverters helpers as Vector.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace SysaVel.Framework.Drawing
{
	/// <summary>
	/// A rectangle in double precision: a location and a size, in document units. The size may be
	/// negative (a rectangle drawn from its far corner); <see cref="GetPositiveRectangle"/> turns
	/// it around.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(VectorRectangleConverter))]
	public struct VectorRectangle
	{
		private Vector location;
		private Vector size;

		public static readonly VectorRectangle Empty = new VectorRectangle(0, 0, 0, 0);

		public VectorRectangle(Vector location, Vector size)
		{
			this.location = location;
			this.size = size;
		}

		public VectorRectangle(double x, double y, double width, double height)
		{
			location = new Vector(x, y);
			size = new Vector(width, height);
		}

		public Vector Location
		{
			get { return location; }
			set { location = value; }
		}

		public Vector Size
		{
			get { return size; }
			set { size = value; }
		}

		/// <summary>
		/// These setters change a field of the stored location or size struct directly. Setting X
		/// through the Location property would only change a copy.
		/// </summary>
		public double X { get { return location.X; } set { location.X = value; } }
		public double Y { get { return location.Y; } set { location.Y = value; } }
		public double Width { get { return size.X; } set { size.X = value; } }
		public double Height { get { return size.Y; } set { size.Y = value; } }

		[Browsable(false)] public double Left { get { return location.X; } }
		[Browsable(false)] public double Top { get { return location.Y; } }
		/// <summary>
		/// With a negative width, Right lies to the left of Left; call GetPositiveRectangle first
		/// when an ordered edge is needed.
		/// </summary>
		[Browsable(false)] public double Right { get { return location.X + size.X; } }
		[Browsable(false)] public double Bottom { get { return location.Y + size.Y; } }
		[Browsable(false)] public double CenterX { get { return location.X + size.X / 2; } }
		[Browsable(false)] public double CenterY { get { return location.Y + size.Y / 2; } }
		[Browsable(false)] public Vector Center { get { return new Vector(CenterX, CenterY); } }
		[Browsable(false)] public Vector TopLeft { get { return location; } }
		[Browsable(false)] public Vector TopRight { get { return new Vector(Right, Top); } }
		[Browsable(false)] public Vector BottomLeft { get { return new Vector(Left, Bottom); } }
		[Browsable(false)] public Vector BottomRight { get { return new Vector(Right, Bottom); } }
		[Browsable(false)] public Vector LeftCenter { get { return new Vector(Left, CenterY); } }
		[Browsable(false)] public Vector RightCenter { get { return new Vector(Right, CenterY); } }
		[Browsable(false)] public Vector TopCenter { get { return new Vector(CenterX, Top); } }
		[Browsable(false)] public Vector BottomCenter { get { return new Vector(CenterX, Bottom); } }

		/// <summary>True when the rectangle encloses no area.</summary>
		[Browsable(false)]
		public bool IsEmpty
		{
			// A negative size is not empty; only a zero width or height counts.
			get { return size.X == 0 || size.Y == 0; }
		}

		/// <summary>The same rectangle with a non-negative width and height.</summary>
		public VectorRectangle GetPositiveRectangle()
		{
			// A negative width moves the left edge back by that width: (10, 10, -4, 6) becomes (6,
			// 10, 4, 6).
			double x = size.X < 0 ? location.X + size.X : location.X;
			double y = size.Y < 0 ? location.Y + size.Y : location.Y;
			return new VectorRectangle(x, y, Math.Abs(size.X), Math.Abs(size.Y));
		}

		/// <summary>The rectangle with the margins taken off its sides.</summary>
		public VectorRectangle Shrink(Margins margins)
		{
			// Nothing is clamped, so margins wider than the rectangle give a negative size: width
			// 10 with left 6 and right 6 gives -2.
			return new VectorRectangle(X + margins.Left, Y + margins.Top,
				Width - margins.Left - margins.Right, Height - margins.Top - margins.Bottom);
		}

		/// <summary>True when the point lies inside or on the border.</summary>
		public bool Contains(Vector point)
		{
			VectorRectangle r = GetPositiveRectangle();
			// Edges count as inside, so (0, 0, 10, 10) contains (10, 5).
			return point.X >= r.Left && point.X <= r.Right && point.Y >= r.Top && point.Y <= r.Bottom;
		}

		/// <summary>The distance from the point to the rectangle; zero inside it.</summary>
		public double GetDistance(Vector point)
		{
			VectorRectangle r = GetPositiveRectangle();
			// Each axis takes how far the point lies outside the span, or zero if it is within it.
			// For (0, 0, 10, 10) and point (13, 14), dx = 3 and dy = 4, so the distance is 5.
			double dx = Math.Max(Math.Max(r.Left - point.X, 0), point.X - r.Right);
			double dy = Math.Max(Math.Max(r.Top - point.Y, 0), point.Y - r.Bottom);
			return Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>The common part of two rectangles, or Empty when they do not overlap.</summary>
		public static VectorRectangle operator &(VectorRectangle a, VectorRectangle b)
		{
			a = a.GetPositiveRectangle();
			b = b.GetPositiveRectangle();
			double left = Math.Max(a.Left, b.Left);
			double top = Math.Max(a.Top, b.Top);
			double right = Math.Min(a.Right, b.Right);
			double bottom = Math.Min(a.Bottom, b.Bottom);
			// Rectangles that only touch, such as (0, 0, 5, 5) and (5, 0, 5, 5), give right ==
			// left and return Empty rather than a zero-width strip.
			if (right <= left || bottom <= top)
				return Empty;
			// The result always has a positive width and height, whatever the signs of the inputs.
			return new VectorRectangle(left, top, right - left, bottom - top);
		}

		public static VectorRectangle operator *(VectorRectangle r, double k)
		{
			// Scales the location as well as the size, so the rectangle also moves toward or away
			// from the origin.
			return new VectorRectangle(r.location * k, r.size * k);
		}

		public static VectorRectangle operator /(VectorRectangle r, double k)
		{
			return new VectorRectangle(r.location / k, r.size / k);
		}

		public static bool operator ==(VectorRectangle a, VectorRectangle b)
		{
			return a.location == b.location && a.size == b.size;
		}

		public static bool operator !=(VectorRectangle a, VectorRectangle b)
		{
			return !(a == b);
		}

		public static implicit operator VectorRectangle(RectangleF r)
		{
			return new VectorRectangle(r.X, r.Y, r.Width, r.Height);
		}

		public static implicit operator VectorRectangle(Rectangle r)
		{
			return new VectorRectangle(r.X, r.Y, r.Width, r.Height);
		}

		public static implicit operator RectangleF(VectorRectangle r)
		{
			// Narrowing to float loses precision even though the conversion is implicit.
			return new RectangleF((float)r.X, (float)r.Y, (float)r.Width, (float)r.Height);
		}

		/// <summary>The smallest whole-number rectangle that covers this one.</summary>
		public static explicit operator Rectangle(VectorRectangle r)
		{
			// Takes the floor of the near edges and the ceiling of the far edges: (0.5, 0.5, 2, 2)
			// has right 2.5, so it becomes (0, 0, 3, 3).
			int left = (int)Math.Floor(r.Left), top = (int)Math.Floor(r.Top);
			return new Rectangle(left, top, (int)Math.Ceiling(r.Right) - left, (int)Math.Ceiling(r.Bottom) - top);
		}

		public override bool Equals(object obj)
		{
			return obj is VectorRectangle && this == (VectorRectangle)obj;
		}

		public override int GetHashCode()
		{
			// Shifting size's hash keeps a rectangle whose location equals its size, such as (1,
			// 1, 1, 1), from hashing to zero.
			return location.GetHashCode() ^ (size.GetHashCode() << 2);
		}

		public override string ToString()
		{
			return DrawingConverters.Join(X, Y, Width, Height);
		}

		public static VectorRectangle Parse(string text)
		{
			// Needs exactly four numbers, in x;y;width;height order.
			double[] v = DrawingConverters.ParseNumbers(text, 4);
			return new VectorRectangle(v[0], v[1], v[2], v[3]);
		}
	}

	/// <summary>Converts a <see cref="VectorRectangle"/> to and from "x;y;width;height".</summary>
	public class VectorRectangleConverter : TextConverter<VectorRectangle>
	{
		protected override VectorRectangle Parse(string text)
		{
			return VectorRectangle.Parse(text);
		}
	}
}
