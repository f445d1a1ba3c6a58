using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using SysaVel.Framework.Serialization;

namespace SysaVel.Framework.Drawing
{
	public enum LineStyle
	{
		None,
		Solid,
		Dash,
		Dot,
		DashDot,
		DashDotDot
	}

	/// <summary>How a line is drawn. Each kind makes a GDI+ pen.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class Stroke : Atom
	{
		public static readonly Stroke Empty = (Stroke)GetImmutableOrNull(new EmptyStroke());

		/// <summary>A pen for the line, or null when nothing is drawn; the caller disposes it.</summary>
		public abstract Pen CreatePen();

		/// <summary>The width of the line; a stroke that draws nothing has none.</summary>
		public virtual double Width
		{
			get { return 0; }
			set { }
		}
	}

	/// <summary>A line of one colour, width and dash style.</summary>
	[Serializable]
	public class SimpleStroke : Stroke
	{
		private LineStyle style = LineStyle.Solid;
		private Color color = Color.Black;
		private double width = 1;

		public SimpleStroke()
		{
		}

		public SimpleStroke(LineStyle style, Color color, double width)
		{
			this.style = style;
			this.color = color;
			this.width = width;
		}

		/// <summary>
		/// A line whose dashes, gaps and dots have the given lengths, in line widths (the chart
		/// palettes tell their line series apart by them).
		/// </summary>
		public SimpleStroke(LineStyle style, Color color, double width, double dashLength, double spaceLength, double dotLength)
			: this(style, color, width)
		{
			pattern = new float[] { (float)dashLength, (float)spaceLength, (float)dotLength };
		}

		private float[] pattern;

		[XSerializable]
		[DefaultValue(LineStyle.Solid)]
		public LineStyle Style
		{
			get { return style; }
			set { CheckMutable(); style = value; }
		}

		[XSerializable]
		public Color Color
		{
			get { return color; }
			set { CheckMutable(); color = value; }
		}

		[XSerializable]
		[DefaultValue(1d)]
		public override double Width
		{
			get { return width; }
			set { CheckMutable(); width = value; }
		}

		public override Pen CreatePen()
		{
			if (style == LineStyle.None)
				return null;
			Pen pen = new Pen(color, (float)width);
			if (pattern != null && style != LineStyle.Solid)
			{
				float dash = pattern[0], space = pattern[1], dot = pattern[2];
				switch (style)
				{
					case LineStyle.Dash: pen.DashPattern = new float[] { dash, space }; break;
					case LineStyle.Dot: pen.DashPattern = new float[] { dot, space }; break;
					case LineStyle.DashDot: pen.DashPattern = new float[] { dash, space, dot, space }; break;
					case LineStyle.DashDotDot: pen.DashPattern = new float[] { dash, space, dot, space, dot, space }; break;
				}
				return pen;
			}
			switch (style)
			{
				case LineStyle.Dash: pen.DashStyle = DashStyle.Dash; break;
				case LineStyle.Dot: pen.DashStyle = DashStyle.Dot; break;
				case LineStyle.DashDot: pen.DashStyle = DashStyle.DashDot; break;
				case LineStyle.DashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
			}
			return pen;
		}

		public override object Clone()
		{
			SimpleStroke clone = new SimpleStroke(style, color, width);
			clone.pattern = pattern;
			return clone;
		}

		public override bool Equals(object obj)
		{
			SimpleStroke s = obj as SimpleStroke;
			return s != null && s.style == style && s.color.ToArgb() == color.ToArgb() && s.width == width;
		}

		public override int GetHashCode()
		{
			return color.ToArgb() ^ width.GetHashCode() ^ (int)style;
		}
	}

	/// <summary>No line: draws nothing.</summary>
	[Serializable]
	public class EmptyStroke : Stroke
	{
		public override Pen CreatePen()
		{
			return null;
		}

		public override object Clone()
		{
			return new EmptyStroke();
		}

		public override bool Equals(object obj)
		{
			return obj is EmptyStroke;
		}

		public override int GetHashCode()
		{
			return 0;
		}
	}
}
