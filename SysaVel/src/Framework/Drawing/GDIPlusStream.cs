/*
 * Turns the framework's drawing calls into GDI+ calls on a Graphics supplied by the caller, after
 * switching its page unit to Document so that every coordinate is in 1/300 inch. The constructor
 * and Transform carry the existing clip through unit and transform changes so that it stays over
 * the same pixels. BeginGroup and EndGroup save and restore the Graphics state on a stack and must
 * be called in pairs. Strokes and fills create a pen or brush for each call and dispose it
 * afterwards. Text is never drawn with text calls; it is added to a path and filled.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using SysaVel.Framework.Text;

namespace SysaVel.Framework.Drawing
{
	/// <summary>
	/// A graphic stream that paints on a GDI+ surface (a window, a bitmap or a printer page). The
	/// surface is switched to document units (1/300 inch), the unit of every coordinate.
	/// </summary>
	public class GDIPlusStream : GraphicStream
	{
		private readonly Graphics graphics;
		/// <summary>
		/// Holds the GraphicsState tokens from BeginGroup, which EndGroup pops in reverse order.
		/// </summary>
		private readonly Stack states = new Stack();

		public GDIPlusStream(Graphics graphics)
		{
			this.graphics = graphics;
			// The clip is carried over in device coordinates: libgdiplus keeps it in the old units
			// otherwise, and the first Save/Restore shrinks it.
			Region clip = null;
			// Graphics.Clip returns a region in the current world coordinates; it is mapped to
			// device pixels here, before the page unit changes.
			if (!graphics.Clip.IsInfinite(graphics))
			{
				clip = graphics.Clip;
				using (Matrix toDevice = WorldToDevice(graphics))
					clip.Transform(toDevice);
			}
			// From here on one unit is 1/300 inch, so at 96 dpi a unit is 0.32 pixel.
			graphics.PageUnit = GraphicsUnit.Document;
			graphics.PageScale = 1;
			if (clip != null)
			{
				// The clip is set with no world transform: libgdiplus applies a translation of the
				// world transform to a clip unscaled by the page unit.
				Matrix world = graphics.Transform;
				// The caller's world transform, read just above, is cleared so that the clip is
				// set against the page unit alone, and it is restored afterwards.
				graphics.ResetTransform();
				using (Matrix toWorld = WorldToDevice(graphics))
				{
					// Inverting the world-to-device mapping takes the saved device-pixel clip back
					// into the new document-unit coordinates.
					toWorld.Invert();
					clip.Transform(toWorld);
					graphics.Clip = clip;
				}
				graphics.Transform = world;
			}
		}

		/// <summary>The mapping of the graphics' world coordinates to device pixels: the world transform, then the page unit and scale.</summary>
		private static Matrix WorldToDevice(Graphics graphics)
		{
			// Only the horizontal resolution is read, so both axes get the same scale.
			float dpi = graphics.DpiX;
			float pixels;
			switch (graphics.PageUnit)
			{
				case GraphicsUnit.Point: pixels = dpi / 72f; break;
				case GraphicsUnit.Inch: pixels = dpi; break;
				// Example: at 300 dpi a document unit is exactly one pixel; at 96 dpi it is 0.32
				// pixel.
				case GraphicsUnit.Document: pixels = dpi / 300f; break;
				case GraphicsUnit.Millimeter: pixels = dpi / 25.4f; break;
				// Display is the pixel on screens and bitmaps, a hundredth of an inch on printers.
				case GraphicsUnit.Display: pixels = dpi > 150 ? dpi / 100f : 1f; break;
				default: pixels = 1f; break;
			}
			// Graphics.Transform returns a copy, so the caller owns and disposes the returned
			// matrix and the graphics is left unchanged; Append makes the unit scale act after the
			// world transform.
			Matrix matrix = graphics.Transform;
			matrix.Scale(pixels * graphics.PageScale, pixels * graphics.PageScale, MatrixOrder.Append);
			return matrix;
		}

		public Graphics Graphics
		{
			get { return graphics; }
		}

		public override void BeginGroup()
		{
			// Saves clip, transform and quality settings together; groups may nest.
			states.Push(graphics.Save());
		}

		public override void EndGroup()
		{
			// Popping an empty Stack throws InvalidOperationException, so each EndGroup needs an
			// earlier BeginGroup.
			graphics.Restore((GraphicsState)states.Pop());
		}

		/// <summary>
		/// The clip is set again in the new coordinates: libgdiplus otherwise draws a clip set before a
		/// transform that scales off its place (in page units other than the pixel).
		/// </summary>
		public override void Transform(Matrix matrix)
		{
			// Read before the transform changes, so the region is still in the old world
			// coordinates.
			Region clip = graphics.Clip;
			// A non-invertible matrix, such as a zero scale, cannot map the clip back, so in that
			// case the clip is left as GDI+ holds it.
			bool keepClip = !clip.IsInfinite(graphics) && matrix.IsInvertible;
			graphics.MultiplyTransform(matrix);
			if (keepClip)
				using (Matrix inverse = matrix.Clone())
				{
					inverse.Invert();
					// Mapping by the inverse expresses the same area in the new world coordinates:
					// after a scale by 2, a clip spanning 0 to 100 becomes 0 to 50.
					clip.Transform(inverse);
					graphics.Clip = clip;
				}
			clip.Dispose();
		}

		/// <summary>An empty rectangle removes the clip.</summary>
		public override void ClipRectangle(VectorRectangle rectangle)
		{
			// Clearing resets the whole clip, including clips set by earlier calls; otherwise the
			// rectangle is intersected, so clips only narrow until they are reset or EndGroup
			// restores them.
			if (rectangle.IsEmpty)
				graphics.ResetClip();
			else
				graphics.SetClip((RectangleF)rectangle.GetPositiveRectangle(), CombineMode.Intersect);
		}

		/// <summary>A null path removes the clip.</summary>
		public override void ClipPath(GraphicsPath path)
		{
			if (path == null)
				graphics.ResetClip();
			else
				graphics.SetClip(path, CombineMode.Intersect);
		}

		public override void SetSmoothMode(bool smooth)
		{
			graphics.SmoothingMode = smooth ? SmoothingMode.AntiAlias : SmoothingMode.None;
		}

		public override void Flush()
		{
			graphics.Flush();
		}

		public override void Close()
		{
		}

		private static PointF[] ToPoints(Vector[] points)
		{
			PointF[] result = new PointF[points.Length];
			for (int i = 0; i < points.Length; i++)
				result[i] = (PointF)points[i];
			return result;
		}

		private static RectangleF ToRectangle(VectorRectangle rectangle)
		{
			return (RectangleF)rectangle.GetPositiveRectangle();
		}

		public override void DrawLine(Stroke stroke, Vector[] points)
		{
			// A null stroke, or a stroke whose pen is null, means no outline; using accepts a null
			// resource and then disposes nothing. Fewer than two points are skipped.
			using (Pen pen = stroke == null ? null : stroke.CreatePen())
				if (pen != null && points.Length > 1)
					graphics.DrawLines(pen, ToPoints(points));
		}

		public override void DrawPolygon(Stroke stroke, Vector[] points)
		{
			using (Pen pen = stroke == null ? null : stroke.CreatePen())
				if (pen != null && points.Length > 1)
					graphics.DrawPolygon(pen, ToPoints(points));
		}

		public override void DrawRectangle(Stroke stroke, VectorRectangle rectangle)
		{
			RectangleF r = ToRectangle(rectangle);
			using (Pen pen = stroke == null ? null : stroke.CreatePen())
				if (pen != null)
					graphics.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
		}

		public override void DrawArc(Stroke stroke, VectorRectangle rectangle, double startAngle, double sweepAngle)
		{
			using (Pen pen = stroke == null ? null : stroke.CreatePen())
				if (pen != null)
					graphics.DrawArc(pen, ToRectangle(rectangle), (float)startAngle, (float)sweepAngle);
		}

		public override void DrawCircle(Stroke stroke, Vector center, double radius)
		{
			// Example: centre (100, 50) and radius 20 give the box (80, 30, 40, 40).
			DrawEllipse(stroke, new VectorRectangle(center.X - radius, center.Y - radius, radius * 2, radius * 2));
		}

		public override void DrawEllipse(Stroke stroke, VectorRectangle rectangle)
		{
			using (Pen pen = stroke == null ? null : stroke.CreatePen())
				if (pen != null)
					graphics.DrawEllipse(pen, ToRectangle(rectangle));
		}

		public override void DrawPie(Stroke stroke, VectorRectangle rectangle, double startAngle, double sweepAngle)
		{
			using (Pen pen = stroke == null ? null : stroke.CreatePen())
				if (pen != null)
					graphics.DrawPie(pen, ToRectangle(rectangle), (float)startAngle, (float)sweepAngle);
		}

		public override void DrawGraphicsPath(Stroke stroke, GraphicsPath path)
		{
			using (Pen pen = stroke == null ? null : stroke.CreatePen())
				if (pen != null)
					graphics.DrawPath(pen, path);
		}

		public override void FillRectangle(Fill fill, VectorRectangle rectangle)
		{
			if (Fill.IsNullOrEmpty(fill))
				return;
			using (Brush brush = fill.CreateBrush(rectangle.GetPositiveRectangle()))
				graphics.FillRectangle(brush, ToRectangle(rectangle));
		}

		public override void FillPolygon(Fill fill, Vector[] points, FillMode fillMode)
		{
			// A polygon needs three points to enclose any area, so fewer are skipped.
			if (Fill.IsNullOrEmpty(fill) || points.Length < 3)
				return;
			using (GraphicsPath path = new GraphicsPath(fillMode))
			{
				path.AddPolygon(ToPoints(points));
				// The brush spans the polygon's bounds, so a gradient runs across the shape rather
				// than across the whole surface.
				FillPath(fill, path, path.GetBounds());
			}
		}

		public override void FillCircle(Fill fill, Vector center, double radius)
		{
			FillEllipse(fill, new VectorRectangle(center.X - radius, center.Y - radius, radius * 2, radius * 2));
		}

		public override void FillEllipse(Fill fill, VectorRectangle rectangle)
		{
			if (Fill.IsNullOrEmpty(fill))
				return;
			using (Brush brush = fill.CreateBrush(rectangle.GetPositiveRectangle()))
				graphics.FillEllipse(brush, ToRectangle(rectangle));
		}

		public override void FillPie(Fill fill, VectorRectangle rectangle, double startAngle, double sweepAngle)
		{
			if (Fill.IsNullOrEmpty(fill))
				return;
			RectangleF r = ToRectangle(rectangle);
			// The brush covers the full ellipse box of the pie, so a slice shows the part of the
			// gradient it would have in the whole ellipse.
			using (Brush brush = fill.CreateBrush(rectangle.GetPositiveRectangle()))
				graphics.FillPie(brush, r.X, r.Y, r.Width, r.Height, (float)startAngle, (float)sweepAngle);
		}

		public override void FillPath(Fill fill, GraphicsPath path, VectorRectangle fillRectangle)
		{
			if (Fill.IsNullOrEmpty(fill))
				return;
			using (Brush brush = fill.CreateBrush(fillRectangle.GetPositiveRectangle()))
				graphics.FillPath(brush, path);
		}

		public override void DrawImage(Image image, VectorRectangle destRectangle, VectorRectangle srcRectangle, GraphicsUnit srcUnit)
		{
			graphics.DrawImage(image, ToRectangle(destRectangle), (RectangleF)srcRectangle, srcUnit);
		}

		/// <summary>
		/// Text is laid out as a path in document units and filled, so that it lands where the
		/// coordinates say whatever the runtime's text functions do with page units.
		/// </summary>
		private void FillText(string text, Font font, Fill fill, VectorRectangle layout, StringFormat format, Matrix transform)
		{
			if (string.IsNullOrEmpty(text) || Fill.IsNullOrEmpty(fill))
				return;
			using (GraphicsPath path = new GraphicsPath())
			{
				// The em size is in document units because the path is filled in the document
				// units set by the constructor; the style enum is cast to the int that AddString
				// takes.
				path.AddString(text, font.FontFamily, (int)font.Style, EmSize(font), (RectangleF)layout, format);
				// The optional transform moves the laid-out glyph outlines as a whole, for example
				// to rotate them.
				if (transform != null)
					path.Transform(transform);
				using (Brush brush = fill.CreateBrush(layout))
					graphics.FillPath(brush, path);
			}
		}

		/// <summary>The font's em size in document units.</summary>
		internal static float EmSize(Font font)
		{
			// Converts points to 1/300 inch: a 12 pt font gives 12 × 300 / 72 = 50 units.
			return font.SizeInPoints * 300f / 72f;
		}

		public override void DrawText(string text, Font font, Fill fill, Vector centerPoint, double angle)
		{
			// The measured size is widened by a tenth so that the text is not wrapped or cut
			// inside its layout box.
			Vector size = Utilities.GraphicsUtilites.MeasureText(text, font) * 1.1;
			using (StringFormat format = new StringFormat())
			using (Matrix transform = new Matrix())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				// Matrix calls prepend by default, so points are first rotated about the origin
				// and then moved to the centre point.
				transform.Translate((float)centerPoint.X, (float)centerPoint.Y);
				transform.Rotate((float)angle);
				// The layout box is centred on the origin, so the centre of the text is the point
				// the rotation turns about and the point that lands on centerPoint.
				FillText(text, font, fill, new VectorRectangle(-size / 2, size), format, transform);
			}
		}

		public override void DrawText(string text, Font font, Fill fill, VectorRectangle layoutRectangle, ContentAlignment alignment)
		{
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = HorizontalAlignment(alignment);
				format.LineAlignment = VerticalAlignment(alignment);
				FillText(text, font, fill, layoutRectangle.GetPositiveRectangle(), format, null);
			}
		}

		/// <summary>Draws the paragraphs one under the other, each run in its own font.</summary>
		public override void DrawHtmlText(VectorRectangle layoutRectangle, FormattedText formattedText)
		{
			VectorRectangle area = layoutRectangle.GetPositiveRectangle();
			double y = area.Top;
			foreach (FormattedText.Paragraph paragraph in formattedText.Paragraphs)
			{
				double x = area.Left;
				double lineHeight = 0;
				foreach (FormattedText.Run run in paragraph.Runs)
				{
					// Each run gets its own font, and its measured size decides where the next run
					// starts.
					Font font = run.Style.Font.GetFont();
					// A run with null text is a line break; "X" is measured for it so that an
					// empty line still has the height of that run's font.
					Vector size = Utilities.GraphicsUtilites.MeasureText(run.Text ?? "X", font);
					if (run.Text == null)
					{
						// A break advances by the taller of the line so far and the break's font,
						// then restarts at the left edge.
						y += System.Math.Max(lineHeight, size.Height);
						x = area.Left;
						lineHeight = 0;
						continue;
					}
					// The box is a tenth wider than measured so the run is not wrapped; runs are
					// placed end to end at the measured width, not the widened one.
					FillText(run.Text, font, new SolidFill(run.Style.TextColor), new VectorRectangle(x, y, size.Width * 1.1, size.Height), StringFormat.GenericTypographic, null);
					x += size.Width;
					lineHeight = System.Math.Max(lineHeight, size.Height);
				}
				// The paragraph's last line adds its height; an empty paragraph adds nothing.
				y += lineHeight;
			}
		}

		/// <summary>
		/// Maps the column of a ContentAlignment; left columns, and any other value, give Near.
		/// </summary>
		internal static StringAlignment HorizontalAlignment(ContentAlignment alignment)
		{
			switch (alignment)
			{
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					return StringAlignment.Center;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					return StringAlignment.Far;
				default:
					return StringAlignment.Near;
			}
		}

		/// <summary>
		/// Maps the row of a ContentAlignment; top rows, and any other value, give Near.
		/// </summary>
		internal static StringAlignment VerticalAlignment(ContentAlignment alignment)
		{
			switch (alignment)
			{
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					return StringAlignment.Center;
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					return StringAlignment.Far;
				default:
					return StringAlignment.Near;
			}
		}
	}
}
