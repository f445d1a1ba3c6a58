/*
 * Border lines for boxes. Each side is a BorderLine of style, colour and width, and a Border holds
 * four of them, any of which may be null. DrawBorder draws each side along the rectangle's edge
 * with a pen built from its line, converting the width from the internal unit to the caller's
 * unit. Sides with no style or no width are skipped. Both types clone deeply and compare by value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Serialization;

namespace SysaVel.Framework.Drawing
{
	/// <summary>One side of a border: a line style, colour and width.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class BorderLine : ICloneable
	{
		private LineStyle style = LineStyle.None;
		private Color color = Color.Black;
		private double width = 1;

		public BorderLine()
		{
		}

		public BorderLine(LineStyle style, Color color, double width)
		{
			this.style = style;
			this.color = color;
			this.width = width;
		}

		[XSerializable]
		[DefaultValue(LineStyle.None)]
		public LineStyle Style
		{
			get { return style; }
			set { style = value; }
		}

		[XSerializable]
		public Color Color
		{
			get { return color; }
			set { color = value; }
		}

		[XSerializable]
		[DefaultValue(1d)]
		public double Width
		{
			get { return width; }
			set { width = value; }
		}

		public object Clone()
		{
			return new BorderLine(style, color, width);
		}

		public override bool Equals(object obj)
		{
			BorderLine line = obj as BorderLine;
			// Colours compare by ARGB value, so a named colour equals an unnamed one with the same
			// components. Widths must match exactly.
			return line != null && line.style == style && line.color.ToArgb() == color.ToArgb() && line.width == width;
		}

		public override int GetHashCode()
		{
			// The hash uses the same three parts that Equals compares.
			return color.ToArgb() ^ width.GetHashCode() ^ (int)style;
		}
	}

	/// <summary>The four lines around a box; the constructor takes them top, bottom, left, right.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Border : ICloneable
	{
		private BorderLine topLine, bottomLine, leftLine, rightLine;

		public Border()
			: this(new BorderLine())
		{
		}

		/// <summary>
		/// The given line itself becomes the top side, and the other three sides are clones. Later
		/// edits to the top line therefore leave the others unchanged.
		/// </summary>
		public Border(BorderLine line)
			: this(line, (BorderLine)line.Clone(), (BorderLine)line.Clone(), (BorderLine)line.Clone())
		{
		}

		public Border(BorderLine topLine, BorderLine bottomLine, BorderLine leftLine, BorderLine rightLine)
		{
			this.topLine = topLine;
			this.bottomLine = bottomLine;
			this.leftLine = leftLine;
			this.rightLine = rightLine;
		}

		[XSerializable]
		public BorderLine TopLine
		{
			get { return topLine; }
			set { topLine = value; }
		}

		[XSerializable]
		public BorderLine BottomLine
		{
			get { return bottomLine; }
			set { bottomLine = value; }
		}

		[XSerializable]
		public BorderLine LeftLine
		{
			get { return leftLine; }
			set { leftLine = value; }
		}

		[XSerializable]
		public BorderLine RightLine
		{
			get { return rightLine; }
			set { rightLine = value; }
		}

		/// <summary>Draws each side that has a line around the rectangle, given in the unit of the graphics.</summary>
		public void DrawBorder(Graphics g, RectangleF r, Unit unit)
		{
			DrawLine(g, topLine, unit, r.Left, r.Top, r.Right, r.Top);
			DrawLine(g, bottomLine, unit, r.Left, r.Bottom, r.Right, r.Bottom);
			DrawLine(g, leftLine, unit, r.Left, r.Top, r.Left, r.Bottom);
			DrawLine(g, rightLine, unit, r.Right, r.Top, r.Right, r.Bottom);
		}

		private static void DrawLine(Graphics g, BorderLine line, Unit unit, float x1, float y1, float x2, float y2)
		{
			// Null lines, style None and widths of zero or less draw nothing.
			if (line == null || line.Style == LineStyle.None || line.Width <= 0)
				return;
			// The width is stored in the internal unit and converted to the graphics unit. The pen
			// is disposed of after its one line.
			using (Pen pen = new SimpleStroke(line.Style, line.Color, Unit.Convert(line.Width, Unit.InternalUnit, unit)).CreatePen())
				g.DrawLine(pen, x1, y1, x2, y2);
		}

		public object Clone()
		{
			return new Border((BorderLine)topLine.Clone(), (BorderLine)bottomLine.Clone(), (BorderLine)leftLine.Clone(), (BorderLine)rightLine.Clone());
		}

		public override bool Equals(object obj)
		{
			Border b = obj as Border;
			// Object.Equals lets two null sides match, while a null side never matches a line.
			return b != null && Equals(b.topLine, topLine) && Equals(b.bottomLine, bottomLine)
				&& Equals(b.leftLine, leftLine) && Equals(b.rightLine, rightLine);
		}

		public override int GetHashCode()
		{
			// Only the top line is hashed. Borders that are equal by Equals have equal top lines,
			// so they still hash alike.
			return topLine == null ? 0 : topLine.GetHashCode();
		}
	}
}
