/*
 * Rectangle-based shapes of an instrument face share one painting and hit-testing scheme through
 * RectangleElement. OnPaint opens a group on the paint stream, turns it by Angle about the centre
 * of Bounds, sets smoothing and hands over to the subclass's DrawContent, which draws in the
 * unturned rectangle. Hit tests go the other way: ToElement turns the point back by -Angle so it
 * can be tested against Bounds directly, and GetBoundedBox gives the box round the four turned
 * corners. The subclasses draw a plain, rounded or elliptic frame, an image, one of several images
 * or a text; Group hit-tests through its children.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// An element laid out in a rectangle (Center and Size) that may be turned by Angle degrees
	/// round its centre; subclasses paint their content in the unturned rectangle.
	/// </summary>
	public abstract class RectangleElement : SimpleRectangleElement
	{
		private double angle;

		[XSerializable]
		[DefaultValue(0d)]
		[Calculable]
		[Category("Geometry")]
		[LocalizableDescription("Instrumentation.Model.Description", "RectangleElement.Angle", "The angle the element is turned by, in degrees.")]
		public double Angle
		{
			get { return angle; }
			set
			{
				if (angle != value)
				{
					angle = value;
					// A new angle moves the turned corners and so the box GetBoundedBox reports,
					// hence Recalculate as well as Invalidate.
					Recalculate();
					Invalidate();
				}
			}
		}

		protected abstract void DrawContent(PaintArguments args, Fill fill, Stroke stroke);

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			VectorRectangle bounds = Bounds;
			// Rectangles 0.001 or less in either direction paint nothing; the check comes before
			// BeginGroup so no empty group is opened.
			if (bounds.Width <= 0.001 || bounds.Height <= 0.001)
				return;
			args.Stream.BeginGroup();
			// With no turn no matrix is set; otherwise the matrix is disposed as soon as Transform
			// returns.
			if (Angle != 0)
				using (Matrix matrix = GetRotation())
					args.Stream.Transform(matrix);
			args.Stream.SetSmoothMode(Smooth);
			// DrawContent runs inside the group, after the turn and the smoothing mode, so
			// subclasses draw in unturned coordinates; EndGroup must follow it.
			DrawContent(args, fill, stroke);
			args.Stream.EndGroup();
		}

		private Matrix GetRotation()
		{
			Matrix matrix = new Matrix();
			// Matrix.RotateAt takes degrees, so Angle goes in as it is, turned about the centre of
			// Bounds.
			matrix.RotateAt((float)Angle, (PointF)Bounds.Center);
			return matrix;
		}

		/// <summary>The point turned back into the element's unturned rectangle.</summary>
		protected Vector ToElement(Vector point)
		{
			// Turning by -Angle undoes the turn OnPaint applies; with Angle 0 the point comes back
			// unchanged.
			return Angle == 0 ? point : GeometryUtilities.RotateVector(point, Bounds.Center, Vector.ToRadians(-Angle));
		}

		public override bool GetHitTest(Vector point)
		{
			return Bounds.Contains(ToElement(point));
		}

		public override VectorRectangle GetBoundedBox()
		{
			VectorRectangle bounds = Bounds;
			if (Angle == 0)
				return bounds;
			// The box of the four turned corners: for a 100 by 50 rectangle turned 90 degrees it
			// is 50 by 100 about the same centre, and at 45 degrees about 106.1 by 106.1, that is
			// (100 + 50) times cos 45.
			double a = Vector.ToRadians(Angle);
			return GeometryUtilities.GetPolygonBox(new Vector[]
			{
				GeometryUtilities.RotateVector(bounds.TopLeft, bounds.Center, a),
				GeometryUtilities.RotateVector(bounds.TopRight, bounds.Center, a),
				GeometryUtilities.RotateVector(bounds.BottomRight, bounds.Center, a),
				GeometryUtilities.RotateVector(bounds.BottomLeft, bounds.Center, a)
			});
		}
	}

	[ToolboxImage(typeof(Rectangle))]
	public class Rectangle : RectangleElement
	{
		protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
		{
			args.Stream.FillRectangle(fill, Bounds);
			args.Stream.DrawRectangle(stroke, Bounds);
		}
	}

	[ToolboxImage(typeof(RoundedRectangle))]
	public class RoundedRectangle : RectangleElement
	{
		private double radius = 25;

		/// <summary>The radius of the corners.</summary>
		[XSerializable]
		[DefaultValue(25d)]
		[Calculable]
		[Category("Geometry")]
		public double Radius
		{
			get { return radius; }
			set
			{
				if (radius != value)
				{
					radius = value;
					// Only the painted outline changes, not Bounds, so no Recalculate is called.
					Invalidate();
				}
			}
		}

		internal static GraphicsPath GetPath(VectorRectangle bounds, double radius)
		{
			GraphicsPath path = new GraphicsPath();
			// The radius is kept between 0 and half the shorter side: a 40 by 100 rectangle with
			// Radius 25 gets r = 20, so its short ends become half circles, and a negative Radius
			// gives 0.
			double r = Math.Max(0, Math.Min(radius, Math.Min(bounds.Width, bounds.Height) / 2));
			// A radius under 0.001 draws the plain rectangle instead of arcs.
			if (r < 0.001)
			{
				path.AddRectangle((RectangleF)bounds);
				return path;
			}
			float d = (float)(r * 2);
			float left = (float)bounds.Left, top = (float)bounds.Top;
			float right = (float)bounds.Right, bottom = (float)bounds.Bottom;
			// Corners go clockwise from the top left (starting at 180, 270, 0 and 90 degrees, each
			// over 90 degrees); GraphicsPath joins consecutive arcs with the straight sides, and
			// CloseFigure adds the left side.
			path.AddArc(left, top, d, d, 180, 90);
			path.AddArc(right - d, top, d, d, 270, 90);
			path.AddArc(right - d, bottom - d, d, d, 0, 90);
			path.AddArc(left, bottom - d, d, d, 90, 90);
			path.CloseFigure();
			return path;
		}

		protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
		{
			VectorRectangle bounds = Bounds;
			// The path is disposed only after both the fill and the outline have used it.
			using (GraphicsPath path = GetPath(bounds, Radius))
			{
				args.Stream.FillPath(fill, path, bounds);
				args.Stream.DrawGraphicsPath(stroke, path);
			}
		}
	}

	[ToolboxImage(typeof(Ellipse))]
	public class Ellipse : RectangleElement
	{
		protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
		{
			args.Stream.FillEllipse(fill, Bounds);
			args.Stream.DrawEllipse(stroke, Bounds);
		}

		public override bool GetHitTest(Vector point)
		{
			VectorRectangle bounds = Bounds;
			// A zero or negative size is never hit, which also keeps the divisions below from
			// dividing by zero.
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return false;
			Vector p = ToElement(point) - bounds.Center;
			double a = bounds.Width / 2, b = bounds.Height / 2;
			// Ellipse equation with half-axes a and b: for a 100 by 50 ellipse (a 50, b 25) an
			// offset of (40, 0) gives 0.64 and hits, while (0, 30) gives 1.44 and misses.
			return p.X * p.X / (a * a) + p.Y * p.Y / (b * b) <= 1;
		}
	}

	/// <summary>An image stretched over the rectangle.</summary>
	[ToolboxImage(typeof(Picture))]
	public class Picture : RectangleElement
	{
		private Image image;

		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		public Image Image
		{
			get { return image; }
			set
			{
				if (image != value)
				{
					image = value;
					Invalidate();
				}
			}
		}

		protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
		{
			// Order counts: the fill lies behind the image and the outline is drawn over it.
			args.Stream.FillRectangle(fill, Bounds);
			if (Image != null)
				args.Stream.DrawImage(Image, Bounds, new VectorRectangle(0, 0, Image.Width, Image.Height), GraphicsUnit.Pixel);
			args.Stream.DrawRectangle(stroke, Bounds);
		}
	}

	/// <summary>One of several images, chosen by ImageIndex, stretched over the rectangle.</summary>
	[ToolboxImage(typeof(PictureSet))]
	public class PictureSet : RectangleElement
	{
		/// <summary>
		/// The list is untyped; entries that are not Image objects draw nothing.
		/// </summary>
		private readonly System.Collections.ArrayList images = new System.Collections.ArrayList();
		private int imageIndex;

		[XSerializable]
		[Category("Appearance")]
		public System.Collections.ArrayList Images
		{
			get { return images; }
		}

		[XSerializable]
		[DefaultValue(0)]
		[Calculable]
		[Category("Appearance")]
		public int ImageIndex
		{
			get { return imageIndex; }
			set
			{
				if (imageIndex != value)
				{
					imageIndex = value;
					Invalidate();
				}
			}
		}

		protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
		{
			args.Stream.FillRectangle(fill, Bounds);
			// A negative ImageIndex, one at or past the end, or a non-Image entry leaves only the
			// fill and the outline.
			Image image = ImageIndex >= 0 && ImageIndex < images.Count ? images[ImageIndex] as Image : null;
			if (image != null)
				args.Stream.DrawImage(image, Bounds, new VectorRectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
			args.Stream.DrawRectangle(stroke, Bounds);
		}
	}

	/// <summary>A text in the rectangle; Fill is the colour of the letters.</summary>
	[ToolboxImage(typeof(Label))]
	public class Label : RectangleElement
	{
		private string text = string.Empty;
		private FontDescriptor font = new FontDescriptor("Arial", 10);
		private ContentAlignment textAlign = ContentAlignment.MiddleCenter;

		[XSerializable]
		[DefaultValue("")]
		[Calculable]
		[Category("Appearance")]
		public string Text
		{
			get { return text; }
			set
			{
				if (text != value)
				{
					// Null is stored as an empty string, so Text never returns null.
					text = value ?? string.Empty;
					Invalidate();
				}
			}
		}

		[XSerializable]
		[Category("Appearance")]
		public FontDescriptor Font
		{
			get { return font; }
			set
			{
				// Null is ignored and the old font kept; any non-null font repaints, even the same
				// one.
				if (value != null)
				{
					font = value;
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(ContentAlignment.MiddleCenter)]
		[Category("Appearance")]
		public ContentAlignment TextAlign
		{
			get { return textAlign; }
			set
			{
				if (textAlign != value)
				{
					textAlign = value;
					Invalidate();
				}
			}
		}

		protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
		{
			// No background is filled: the outline comes first, then the text in fill, or in black
			// when fill is null.
			args.Stream.DrawRectangle(stroke, Bounds);
			Font gdiFont = Font.GetFont();
			args.Stream.DrawText(Text, gdiFont, fill ?? new SolidFill(Color.Black), Bounds, TextAlign);
		}
	}

	/// <summary>Elements kept and painted together.</summary>
	[ToolboxImage(typeof(Group))]
	public class Group : Composite
	{
		public override bool GetHitTest(Vector point)
		{
			// Hidden children are skipped and an empty group is never hit; the first visible child
			// that hits ends the search.
			foreach (Element element in Elements)
				if (element.Visible && element.GetHitTest(point))
					return true;
			return false;
		}
	}
}
