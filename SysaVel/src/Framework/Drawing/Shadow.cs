/*
 * Holds two drawing value types: a shadow, which stores an offset and a fill and calls the base
 * class's CheckMutable before every change, and a set of four corner radii that cannot change once
 * built. The fill passes through GetImmutableOrNull whether it comes in through the constructor or
 * the setter. CornerRadiuses writes itself as four invariant-culture numbers joined by ';' and
 * reads them back through the shared DrawingConverters helpers. Its converter reuses that parsing
 * for the property grid.
 */
using System;
using System.ComponentModel;
using SysaVel.Framework.Serialization;

namespace SysaVel.Framework.Drawing
{
	/// <summary>A shadow: the shape's copy moved by DX and DY and painted with the fill.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Shadow : Atom
	{
		private double dx, dy;
		private Fill fill;

		public Shadow()
		{
		}

		public Shadow(double dx, double dy, Fill fill)
		{
			this.dx = dx;
			this.dy = dy;
			// The same GetImmutableOrNull step as the Fill setter, so a fill that arrives through
			// the constructor is stored the same way as one set later.
			this.fill = (Fill)GetImmutableOrNull(fill);
		}

		[XSerializable]
		[DefaultValue(0d)]
		public double DX
		{
			get { return dx; }
			set { CheckMutable(); dx = value; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		public double DY
		{
			get { return dy; }
			set { CheckMutable(); dy = value; }
		}

		[XSerializable]
		[DefaultValue(null)]
		public Fill Fill
		{
			get { return fill; }
			set { CheckMutable(); fill = (Fill)GetImmutableOrNull(value); }
		}

		public override object Clone()
		{
			// Builds the copy through the constructor, so the stored fill passes through
			// GetImmutableOrNull again instead of being assigned directly.
			return new Shadow(dx, dy, fill);
		}
	}

	/// <summary>The radii of the four corners of a rounded rectangle; the text form is "leftTop;leftBottom;rightTop;rightBottom".</summary>
	[Serializable]
	[TypeConverter(typeof(CornerRadiusesConverter))]
	public class CornerRadiuses
	{
		private readonly double leftTop, leftBottom, rightTop, rightBottom;

		public CornerRadiuses(double leftTop, double leftBottom, double rightTop, double rightBottom)
		{
			this.leftTop = leftTop;
			this.leftBottom = leftBottom;
			this.rightTop = rightTop;
			this.rightBottom = rightBottom;
		}

		public double LeftTop { get { return leftTop; } }
		public double LeftBottom { get { return leftBottom; } }
		public double RightTop { get { return rightTop; } }
		public double RightBottom { get { return rightBottom; } }

		public override bool Equals(object obj)
		{
			CornerRadiuses c = obj as CornerRadiuses;
			// Compares all four radii as exact doubles; a null or a value of another type gives
			// false.
			return c != null && c.leftTop == leftTop && c.leftBottom == leftBottom && c.rightTop == rightTop && c.rightBottom == rightBottom;
		}

		public override int GetHashCode()
		{
			// Shifting each hash by a different amount makes it less likely that swapped radii,
			// such as (1, 2, 0, 0) and (2, 1, 0, 0), share a hash.
			return leftTop.GetHashCode() ^ (leftBottom.GetHashCode() << 1) ^ (rightTop.GetHashCode() << 2) ^ (rightBottom.GetHashCode() << 3);
		}

		public override string ToString()
		{
			return DrawingConverters.Join(leftTop, leftBottom, rightTop, rightBottom);
		}

		public static CornerRadiuses Parse(string text)
		{
			// Exactly four numbers are required: "4;4;0;0" gives LeftTop 4, LeftBottom 4, RightTop
			// 0 and RightBottom 0. A wrong count or a bad number raises FormatException.
			double[] v = DrawingConverters.ParseNumbers(text, 4);
			return new CornerRadiuses(v[0], v[1], v[2], v[3]);
		}
	}

	/// <summary>Converts <see cref="CornerRadiuses"/> to and from text.</summary>
	public class CornerRadiusesConverter : TextConverter<CornerRadiuses>
	{
		protected override CornerRadiuses Parse(string text)
		{
			return CornerRadiuses.Parse(text);
		}
	}
}
