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
		private readonly Stack states = new Stack();

		public GDIPlusStream(Graphics graphics)
		{
			this.graphics = graphics;
			graphics.PageUnit = GraphicsUnit.Document;
			graphics.PageScale = 1;
		}

		public Graphics Graphics
		{
			get { return graphics; }
		}

		public override void BeginGroup()
		{
			states.Push(graphics.Save());
		}

		public override void EndGroup()
		{
			graphics.Restore((GraphicsState)states.Pop());
		}

		public override void Transform(Matrix matrix)
		{
			graphics.MultiplyTransform(matrix);
		}

		public override void ClipRectangle(VectorRectangle rectangle)
		{
			graphics.SetClip((RectangleF)rectangle.GetPositiveRectangle(), CombineMode.Intersect);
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
			using (Pen pen = stroke.CreatePen())
				if (pen != null && points.Length > 1)
					graphics.DrawLines(pen, ToPoints(points));
		}

		public override void DrawPolygon(Stroke stroke, Vector[] points)
		{
			using (Pen pen = stroke.CreatePen())
				if (pen != null && points.Length > 1)
					graphics.DrawPolygon(pen, ToPoints(points));
		}

		public override void DrawRectangle(Stroke stroke, VectorRectangle rectangle)
		{
			RectangleF r = ToRectangle(rectangle);
			using (Pen pen = stroke.CreatePen())
				if (pen != null)
					graphics.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
		}

		public override void DrawArc(Stroke stroke, VectorRectangle rectangle, double startAngle, double sweepAngle)
		{
			using (Pen pen = stroke.CreatePen())
				if (pen != null)
					graphics.DrawArc(pen, ToRectangle(rectangle), (float)startAngle, (float)sweepAngle);
		}

		public override void DrawCircle(Stroke stroke, Vector center, double radius)
		{
			DrawEllipse(stroke, new VectorRectangle(center.X - radius, center.Y - radius, radius * 2, radius * 2));
		}

		public override void DrawEllipse(Stroke stroke, VectorRectangle rectangle)
		{
			using (Pen pen = stroke.CreatePen())
				if (pen != null)
					graphics.DrawEllipse(pen, ToRectangle(rectangle));
		}

		public override void DrawPie(Stroke stroke, VectorRectangle rectangle, double startAngle, double sweepAngle)
		{
			using (Pen pen = stroke.CreatePen())
				if (pen != null)
					graphics.DrawPie(pen, ToRectangle(rectangle), (float)startAngle, (float)sweepAngle);
		}

		public override void DrawGraphicsPath(Stroke stroke, GraphicsPath path)
		{
			using (Pen pen = stroke.CreatePen())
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
			if (Fill.IsNullOrEmpty(fill) || points.Length < 3)
				return;
			using (GraphicsPath path = new GraphicsPath(fillMode))
			{
				path.AddPolygon(ToPoints(points));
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

		public override void DrawText(string text, Font font, Fill fill, Vector centerPoint, double angle)
		{
			GraphicsState state = graphics.Save();
			try
			{
				graphics.TranslateTransform((float)centerPoint.X, (float)centerPoint.Y);
				graphics.RotateTransform((float)angle);
				using (StringFormat format = new StringFormat())
				using (Brush brush = fill.CreateBrush(new VectorRectangle(centerPoint, Vector.Empty)))
				{
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					graphics.DrawString(text, font, brush, 0, 0, format);
				}
			}
			finally
			{
				graphics.Restore(state);
			}
		}

		public override void DrawText(string text, Font font, Fill fill, VectorRectangle layoutRectangle, ContentAlignment alignment)
		{
			using (StringFormat format = new StringFormat())
			using (Brush brush = fill.CreateBrush(layoutRectangle))
			{
				format.Alignment = HorizontalAlignment(alignment);
				format.LineAlignment = VerticalAlignment(alignment);
				graphics.DrawString(text, font, brush, ToRectangle(layoutRectangle), format);
			}
		}

		/// <summary>Draws the paragraphs one under the other, each run in its own font.</summary>
		public override void DrawHtmlText(VectorRectangle layoutRectangle, FormattedText formattedText)
		{
			RectangleF area = ToRectangle(layoutRectangle);
			float y = area.Top;
			foreach (FormattedText.Paragraph paragraph in formattedText.Paragraphs)
			{
				float x = area.Left;
				float lineHeight = 0;
				foreach (FormattedText.Run run in paragraph.Runs)
				{
					Font font = run.Style.Font.GetFont();
					float height = font.GetHeight(graphics);
					if (run.Text == null)
					{
						y += System.Math.Max(lineHeight, height);
						x = area.Left;
						lineHeight = 0;
						continue;
					}
					using (Brush brush = new SolidBrush(run.Style.TextColor))
						graphics.DrawString(run.Text, font, brush, x, y, StringFormat.GenericTypographic);
					x += graphics.MeasureString(run.Text, font, PointF.Empty, StringFormat.GenericTypographic).Width;
					lineHeight = System.Math.Max(lineHeight, height);
				}
				y += lineHeight;
			}
		}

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
