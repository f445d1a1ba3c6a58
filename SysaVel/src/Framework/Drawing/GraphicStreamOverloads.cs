using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SysaVel.Framework.Drawing
{
	public abstract partial class GraphicStream
	{
		/// <summary>A line from one point to the other.</summary>
		public void DrawLine(Stroke stroke, Vector start, Vector end)
		{
			DrawLine(stroke, new Vector[] { start, end });
		}

		/// <summary>A solid line of one unit from one point to the other.</summary>
		public void DrawLine(Color color, Vector start, Vector end)
		{
			DrawLine(new SimpleStroke(LineStyle.Solid, color, 1), start, end);
		}

		public void FillPolygon(Fill fill, Vector[] points)
		{
			FillPolygon(fill, points, FillMode.Alternate);
		}

		/// <summary>Fills the rectangle with corners rounded by the radius (none for 0).</summary>
		public void FillRectangle(Fill fill, VectorRectangle rectangle, double radius)
		{
			VectorRectangle r = rectangle.GetPositiveRectangle();
			radius = Math.Min(radius, Math.Min(r.Width, r.Height) / 2);
			if (radius <= 0)
			{
				FillRectangle(fill, rectangle);
				return;
			}
			float d = (float)(radius * 2);
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddArc((float)r.Left, (float)r.Top, d, d, 180, 90);
				path.AddArc((float)r.Right - d, (float)r.Top, d, d, 270, 90);
				path.AddArc((float)r.Right - d, (float)r.Bottom - d, d, d, 0, 90);
				path.AddArc((float)r.Left, (float)r.Bottom - d, d, d, 90, 90);
				path.CloseFigure();
				FillPath(fill, path, r);
			}
		}

		/// <summary>Text in the font of the descriptor and one colour.</summary>
		public void DrawText(string text, FontDescriptor font, Color color, VectorRectangle layoutRectangle, ContentAlignment alignment)
		{
			DrawText(text, font.GetFont(), new SolidFill(color), layoutRectangle, alignment);
		}

		/// <summary>Fills the path with the fill's gradient laid over the path's bounds.</summary>
		public void FillPath(Fill fill, GraphicsPath path)
		{
			FillPath(fill, path, path.GetBounds());
		}

		/// <summary>
		/// Limits painting to the path (until the group ends, or ClipPath(null) removes the clip);
		/// a stream that can clip to rectangles only clips to the path's bounds.
		/// </summary>
		public virtual void ClipPath(GraphicsPath path)
		{
			ClipRectangle(path == null ? VectorRectangle.Empty : (VectorRectangle)path.GetBounds());
		}
	}
}
