/*
 * Defines the gradient and hatch fills that drawing streams turn into GDI+ brushes. The
 * multi-colour fills keep their stops in a GradientColorCollection, which sorts and pads them into
 * a ColorBlend for a brush and interpolates that blend to get a single replace colour. Each fill's
 * CreateBrush receives the area to be filled and returns a new brush that the caller disposes;
 * most of them widen a degenerate area to at least 0.01 so the brush has a size. Setters call
 * CheckMutable before changing a value, and Clone copies the colour lists stop by stop so that
 * copies do not share them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using SysaVel.Framework.Serialization;

namespace SysaVel.Framework.Drawing
{
	/// <summary>A colour at a position (0 to 1) of a gradient.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GradientColor : ICloneable
	{
		private Color color;
		private double position;

		public GradientColor()
		{
		}

		public GradientColor(Color color, double position)
		{
			this.color = color;
			this.position = position;
		}

		[XSerializable]
		public Color Color
		{
			get { return color; }
			set { color = value; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		public double Position
		{
			get { return position; }
			set { position = value; }
		}

		public object Clone()
		{
			return new GradientColor(color, position);
		}

		public override bool Equals(object obj)
		{
			GradientColor g = obj as GradientColor;
			// Colours are compared by ARGB value, so a named colour equals an unnamed one with the
			// same channels.
			return g != null && g.color.ToArgb() == color.ToArgb() && g.position == position;
		}

		public override int GetHashCode()
		{
			return color.ToArgb() ^ position.GetHashCode();
		}
	}

	/// <summary>The colours of a gradient.</summary>
	[Serializable]
	public class GradientColorCollection : CollectionBase
	{
		public GradientColor this[int index]
		{
			get { return (GradientColor)List[index]; }
		}

		public int Add(GradientColor color)
		{
			return List.Add(color);
		}

		internal GradientColorCollection CloneAll()
		{
			GradientColorCollection copy = new GradientColorCollection();
			// Every stop is cloned, so editing a stop in the copy leaves the source unchanged.
			foreach (GradientColor color in List)
				copy.Add((GradientColor)color.Clone());
			return copy;
		}

		/// <summary>
		/// The colours as a GDI+ blend: sorted by position, clamped to 0..1, and stretched so the
		/// first and last colours also cover the ends.
		/// </summary>
		internal ColorBlend ToColorBlend(bool reverse)
		{
			// Sorting a copy keeps the stored order intact; ArrayList.Sort is not stable, so stops
			// at equal positions may come out in either order.
			ArrayList sorted = new ArrayList(List);
			sorted.Sort(new PositionComparer());
			ArrayList colors = new ArrayList(), positions = new ArrayList();
			foreach (GradientColor g in sorted)
			{
				colors.Add(g.Color);
				// Positions outside the range are clamped: -0.2 becomes 0 and 1.5 becomes 1.
				positions.Add((float)Math.Min(1, Math.Max(0, g.Position)));
			}
			// With no stops the blend is transparent throughout: one stop at 0, which the step
			// below pads out to 1.
			if (colors.Count == 0)
			{
				colors.Add(Color.Transparent);
				positions.Add(0f);
			}
			// The blend must start at 0 and end at 1, so the first and last colours are repeated
			// to fill any gap. Example: red at 0.3 and blue at 0.8 give red 0, red 0.3, blue 0.8,
			// blue 1.
			if ((float)positions[0] > 0)
			{
				colors.Insert(0, colors[0]);
				positions.Insert(0, 0f);
			}
			if ((float)positions[positions.Count - 1] < 1)
			{
				colors.Add(colors[colors.Count - 1]);
				positions.Add(1f);
			}
			ColorBlend blend = new ColorBlend(colors.Count);
			for (int i = 0; i < colors.Count; i++)
			{
				// Reverse reads the list back to front and mirrors the positions, so the example
				// becomes blue 0, blue 0.2, red 0.7, red 1.
				int j = reverse ? colors.Count - 1 - i : i;
				blend.Colors[i] = (Color)colors[j];
				blend.Positions[i] = reverse ? 1 - (float)positions[j] : (float)positions[j];
			}
			return blend;
		}

		/// <summary>The colour halfway along the gradient.</summary>
		internal Color GetMiddleColor()
		{
			ColorBlend blend = ToColorBlend(false);
			// Finds the first stop at or past 0.5 and blends linearly from the stop before it.
			for (int i = 1; i < blend.Positions.Length; i++)
			{
				if (blend.Positions[i] >= 0.5f)
				{
					Color a = blend.Colors[i - 1], b = blend.Colors[i];
					float span = blend.Positions[i] - blend.Positions[i - 1];
					// Example: red (255, 0, 0) at 0.3 and blue (0, 0, 255) at 0.8 give t = 0.4, so
					// R 153, G 0, B 102; two stops at the same position give t = 0 and the earlier
					// colour.
					float t = span <= 0 ? 0 : (0.5f - blend.Positions[i - 1]) / span;
					return Color.FromArgb((int)(a.A + (b.A - a.A) * t), (int)(a.R + (b.R - a.R) * t),
						(int)(a.G + (b.G - a.G) * t), (int)(a.B + (b.B - a.B) * t));
				}
			}
			return blend.Colors[blend.Colors.Length - 1];
		}

		private class PositionComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((GradientColor)x).Position.CompareTo(((GradientColor)y).Position);
			}
		}
	}

	/// <summary>A gradient between two colours along a direction (degrees, clockwise from the X axis).</summary>
	[Serializable]
	public class LinearGradientFill : Fill
	{
		private Color startColor = Color.White, endColor = Color.Black;
		private double angle;

		public LinearGradientFill()
		{
		}

		public LinearGradientFill(Color startColor, Color endColor, double angle)
		{
			this.startColor = startColor;
			this.endColor = endColor;
			this.angle = angle;
		}

		[XSerializable]
		public Color StartColor
		{
			get { return startColor; }
			set { CheckMutable(); startColor = value; }
		}

		[XSerializable]
		public Color EndColor
		{
			get { return endColor; }
			set { CheckMutable(); endColor = value; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		public double Angle
		{
			get { return angle; }
			set { CheckMutable(); angle = value; }
		}

		public override Brush CreateBrush(VectorRectangle rectangle)
		{
			// The angle is passed to GDI+ in degrees, and the gradient spans the area rectangle.
			return new LinearGradientBrush(GradientArea(rectangle), startColor, endColor, (float)angle);
		}

		internal static RectangleF GradientArea(VectorRectangle rectangle)
		{
			RectangleF r = (RectangleF)rectangle.GetPositiveRectangle();
			// Width and height are at least 0.01, so a flat area such as a horizontal line still
			// gives the brush a non-empty rectangle.
			return new RectangleF(r.X, r.Y, Math.Max(r.Width, 0.01f), Math.Max(r.Height, 0.01f));
		}

		public override Color GetReplaceColor()
		{
			// The per-channel average rounds down: white and black give 255, 127, 127, 127.
			return Color.FromArgb((startColor.A + endColor.A) / 2, (startColor.R + endColor.R) / 2,
				(startColor.G + endColor.G) / 2, (startColor.B + endColor.B) / 2);
		}

		public override object Clone()
		{
			return new LinearGradientFill(startColor, endColor, angle);
		}
	}

	/// <summary>A gradient through several colours along a direction (degrees, clockwise from the X axis).</summary>
	[Serializable]
	public class MultiGradientFill : Fill
	{
		private GradientColorCollection colors = new GradientColorCollection();
		private double angle;

		[XSerializable]
		public GradientColorCollection Colors
		{
			get { return colors; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		public double Angle
		{
			get { return angle; }
			set { CheckMutable(); angle = value; }
		}

		public override Brush CreateBrush(VectorRectangle rectangle)
		{
			// The two colours are placeholders that InterpolationColors replaces with the full
			// blend.
			LinearGradientBrush brush = new LinearGradientBrush(LinearGradientFill.GradientArea(rectangle), Color.Black, Color.White, (float)angle);
			brush.InterpolationColors = colors.ToColorBlend(false);
			return brush;
		}

		public override Color GetReplaceColor()
		{
			return colors.GetMiddleColor();
		}

		public override object Clone()
		{
			MultiGradientFill copy = new MultiGradientFill();
			copy.colors = colors.CloneAll();
			copy.angle = angle;
			return copy;
		}
	}

	/// <summary>
	/// A gradient from the centre colour to the surround colour over the ellipse of the area, its
	/// highlight moved from the centre toward the angle (degrees) by the offset (a part of the radius).
	/// </summary>
	[Serializable]
	public class SphericalFill : Fill
	{
		private Color centerColor = Color.White, surroundColor = Color.Black;
		private double angle, offset;

		public SphericalFill()
		{
		}

		public SphericalFill(Color centerColor, Color surroundColor, double angle, double offset)
		{
			this.centerColor = centerColor;
			this.surroundColor = surroundColor;
			this.angle = angle;
			this.offset = offset;
		}

		[XSerializable]
		public Color CenterColor
		{
			get { return centerColor; }
			set { CheckMutable(); centerColor = value; }
		}

		[XSerializable]
		public Color SurroundColor
		{
			get { return surroundColor; }
			set { CheckMutable(); surroundColor = value; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		public double Angle
		{
			get { return angle; }
			set { CheckMutable(); angle = value; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		public double Offset
		{
			get { return offset; }
			set { CheckMutable(); offset = value; }
		}

		public override Brush CreateBrush(VectorRectangle rectangle)
		{
			RectangleF r = LinearGradientFill.GradientArea(rectangle);
			GraphicsPath path = new GraphicsPath();
			path.AddEllipse(r);
			PathGradientBrush brush = new PathGradientBrush(path);
			double a = Vector.ToRadians(angle);
			// Moves the highlight from the centre by offset times the half-width and half-height
			// along the angle. Example: area (0, 0, 200, 100), angle 0 and offset 0.5 give (150,
			// 50); because the y axis points down, 90 degrees moves it toward the bottom.
			brush.CenterPoint = new PointF((float)(r.X + r.Width / 2 + Math.Cos(a) * offset * r.Width / 2),
				(float)(r.Y + r.Height / 2 + Math.Sin(a) * offset * r.Height / 2));
			brush.CenterColor = centerColor;
			// A single surround colour is used for every point of the ellipse.
			brush.SurroundColors = new Color[] { surroundColor };
			return brush;
		}

		public override Color GetReplaceColor()
		{
			// The centre colour stands in for the whole fill when a single colour is needed.
			return centerColor;
		}

		public override object Clone()
		{
			return new SphericalFill(centerColor, surroundColor, angle, offset);
		}
	}

	/// <summary>
	/// A gradient through several colours over a circle, from its edge (position 0) to its centre (position 1).
	/// </summary>
	[Serializable]
	public class MultiGradientSphericalFill : Fill
	{
		private GradientColorCollection colors = new GradientColorCollection();
		private Vector center;
		private double radius = 1;

		public MultiGradientSphericalFill()
		{
		}

		public MultiGradientSphericalFill(Vector center, double radius)
		{
			this.center = center;
			this.radius = radius;
		}

		[XSerializable]
		public GradientColorCollection Colors
		{
			get { return colors; }
		}

		[XSerializable]
		public Vector Center
		{
			get { return center; }
			set { CheckMutable(); center = value; }
		}

		[XSerializable]
		[DefaultValue(1d)]
		public double Radius
		{
			get { return radius; }
			set { CheckMutable(); radius = value; }
		}

		/// <summary>
		/// The rectangle argument is not used; the circle comes from Center and Radius, in the same
		/// coordinates as the drawing.
		/// </summary>
		public override Brush CreateBrush(VectorRectangle rectangle)
		{
			GraphicsPath path = new GraphicsPath();
			// A radius below 0.01 is raised to 0.01 so the path has area.
			float r = (float)Math.Max(radius, 0.01);
			path.AddEllipse((float)center.X - r, (float)center.Y - r, 2 * r, 2 * r);
			PathGradientBrush brush = new PathGradientBrush(path);
			brush.CenterPoint = (PointF)center;
			// In a path gradient blend, position 0 is the outline and position 1 is the centre
			// point.
			brush.InterpolationColors = colors.ToColorBlend(false);
			return brush;
		}

		public override Color GetReplaceColor()
		{
			return colors.GetMiddleColor();
		}

		public override object Clone()
		{
			MultiGradientSphericalFill copy = new MultiGradientSphericalFill(center, radius);
			copy.colors = colors.CloneAll();
			return copy;
		}
	}

	/// <summary>
	/// A gradient through several colours around the centre of the area, starting at StartAngle and
	/// turning TotalAngle degrees (clockwise).
	/// </summary>
	[Serializable]
	public class ConicalFill : Fill
	{
		private const int Steps = 72;
		private GradientColorCollection colors = new GradientColorCollection();
		private double startAngle, totalAngle = 360;

		[XSerializable]
		public GradientColorCollection Colors
		{
			get { return colors; }
		}

		[XSerializable]
		[DefaultValue(0d)]
		public double StartAngle
		{
			get { return startAngle; }
			set { CheckMutable(); startAngle = value; }
		}

		[XSerializable]
		[DefaultValue(360d)]
		public double TotalAngle
		{
			get { return totalAngle; }
			set { CheckMutable(); totalAngle = value; }
		}

		/// <summary>
		/// GDI+ has no conical brush: a path gradient over a polygon around the area gives each
		/// corner the colour of its angle.
		/// </summary>
		public override Brush CreateBrush(VectorRectangle rectangle)
		{
			RectangleF r = LinearGradientFill.GradientArea(rectangle);
			PointF center = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
			// The polygon's radii are the full width and height, twice the half-sizes, so the
			// 72-sided polygon encloses every corner of the area.
			float rx = r.Width, ry = r.Height;
			PointF[] points = new PointF[Steps];
			Color[] surround = new Color[Steps];
			ColorBlend blend = colors.ToColorBlend(false);
			for (int i = 0; i < Steps; i++)
			{
				// Corners are 5 degrees apart (360 / 72) and run clockwise on a y-down surface.
				double a = 360.0 * i / Steps;
				points[i] = new PointF((float)(center.X + rx * Math.Cos(Vector.ToRadians(a))), (float)(center.Y + ry * Math.Sin(Vector.ToRadians(a))));
				// The portion is the corner's angle past StartAngle, brought into 0 to 360,
				// divided by TotalAngle. Example: with StartAngle 90 and TotalAngle 180, corner
				// 135 gives 45 / 180 = 0.25, and corner 45 gives 315 / 180 = 1.75, held at 1,
				// which is the last colour.
				double portion = totalAngle == 0 ? 0 : (((a - startAngle) % 360 + 360) % 360) / totalAngle;
				surround[i] = ColorAt(blend, Math.Min(1, portion));
			}
			PathGradientBrush brush = new PathGradientBrush(points);
			brush.CenterPoint = center;
			// The centre takes the blend's halfway colour, which GDI+ blends toward the colour of
			// each corner.
			brush.CenterColor = colors.GetMiddleColor();
			brush.SurroundColors = surround;
			return brush;
		}

		private static Color ColorAt(ColorBlend blend, double portion)
		{
			// Uses the same linear interpolation as GetMiddleColor, but at any portion instead of
			// 0.5.
			for (int i = 1; i < blend.Positions.Length; i++)
				if (blend.Positions[i] >= portion)
				{
					Color a = blend.Colors[i - 1], b = blend.Colors[i];
					double span = blend.Positions[i] - blend.Positions[i - 1];
					double t = span <= 0 ? 0 : (portion - blend.Positions[i - 1]) / span;
					return Color.FromArgb((int)(a.A + (b.A - a.A) * t), (int)(a.R + (b.R - a.R) * t), (int)(a.G + (b.G - a.G) * t), (int)(a.B + (b.B - a.B) * t));
				}
			return blend.Colors[blend.Colors.Length - 1];
		}

		public override Color GetReplaceColor()
		{
			return colors.GetMiddleColor();
		}

		public override object Clone()
		{
			ConicalFill copy = new ConicalFill();
			copy.colors = colors.CloneAll();
			copy.startAngle = startAngle;
			copy.totalAngle = totalAngle;
			return copy;
		}
	}

	/// <summary>
	/// A gradient through several colours from the outline of a path (position 0) to its centre
	/// (position 1): the shading of a bevel.
	/// </summary>
	[Serializable]
	public class BevelPathEffectFill : Fill
	{
		private GradientColorCollection colors = new GradientColorCollection();
		/// <summary>
		/// The outline is not serialized; after deserialization it is null, and the ellipse of the
		/// area is used instead.
		/// </summary>
		[NonSerialized]
		private GraphicsPath path;

		[XSerializable]
		public GradientColorCollection Colors
		{
			get { return colors; }
		}

		/// <summary>The outline the gradient follows; without one the ellipse of the area is used.</summary>
		[Browsable(false)]
		public GraphicsPath Path
		{
			get { return path; }
			set { CheckMutable(); path = value; }
		}

		public override Brush CreateBrush(VectorRectangle rectangle)
		{
			GraphicsPath outline = path;
			// An empty path is treated like no path, and the ellipse of the area takes its place.
			if (outline == null || outline.PointCount == 0)
			{
				outline = new GraphicsPath();
				outline.AddEllipse(LinearGradientFill.GradientArea(rectangle));
			}
			PathGradientBrush brush = new PathGradientBrush(outline);
			brush.InterpolationColors = colors.ToColorBlend(false);
			return brush;
		}

		public override Color GetReplaceColor()
		{
			return colors.GetMiddleColor();
		}

		public override object Clone()
		{
			BevelPathEffectFill copy = new BevelPathEffectFill();
			copy.colors = colors.CloneAll();
			// The path is cloned so that the copy's brush does not depend on the source's path
			// object.
			copy.path = path == null ? null : (GraphicsPath)path.Clone();
			return copy;
		}
	}

	/// <summary>A hatch pattern in a fore colour over a back colour.</summary>
	[Serializable]
	public class HatchFill : Fill
	{
		private Color backColor = Color.White, foreColor = Color.Black;
		private HatchStyle hatchStyle = HatchStyle.BackwardDiagonal;

		public HatchFill()
		{
		}

		public HatchFill(Color backColor, Color foreColor, HatchStyle hatchStyle)
		{
			this.backColor = backColor;
			this.foreColor = foreColor;
			this.hatchStyle = hatchStyle;
		}

		[XSerializable]
		public Color BackColor
		{
			get { return backColor; }
			set { CheckMutable(); backColor = value; }
		}

		[XSerializable]
		public Color ForeColor
		{
			get { return foreColor; }
			set { CheckMutable(); foreColor = value; }
		}

		[XSerializable]
		[DefaultValue(HatchStyle.BackwardDiagonal)]
		public HatchStyle HatchStyle
		{
			get { return hatchStyle; }
			set { CheckMutable(); hatchStyle = value; }
		}

		public override Brush CreateBrush(VectorRectangle rectangle)
		{
			// The rectangle is not used, so the pattern does not depend on the area being filled.
			return new HatchBrush(hatchStyle, foreColor, backColor);
		}

		public override Color GetReplaceColor()
		{
			// The fore colour stands in for the pattern when a single colour is needed.
			return foreColor;
		}

		public override object Clone()
		{
			return new HatchFill(backColor, foreColor, hatchStyle);
		}
	}
}
