/*
 * Draws a series line as a smooth curve through its points in their given order, and hit-tests and
 * bounds it. Painting and hit testing each build a fresh GraphicsPath from the points and dispose
 * of it after use.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Model;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts
{
	/// <summary>A smooth curve through the points, in their order (the line of a spline series).</summary>
	public class SplineElement : Element
	{
		private readonly Vector[] points;

		public SplineElement(Vector[] points)
		{
			// Null points become an empty array, so the length checks below never meet null.
			this.points = points ?? new Vector[0];
		}

		private GraphicsPath GetPath()
		{
			PointF[] p = new PointF[points.Length];
			for (int i = 0; i < points.Length; i++)
				p[i] = points[i];
			GraphicsPath path = new GraphicsPath();
			path.AddCurve(p);
			return path;
		}

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			if (points.Length < 2)
				return;
			args.Stream.SetSmoothMode(Smooth);
			using (GraphicsPath path = GetPath())
				args.Stream.DrawGraphicsPath(stroke, path);
		}

		public override bool GetHitTest(Vector point)
		{
			if (points.Length < 2)
				return false;
			// The hit pen is at least 10 wide, or the stroke width plus 2 when that is larger. A
			// stroke width of 12 gives 14, and one of 3 gives 10, so thin curves stay easy to hit.
			using (GraphicsPath path = GetPath())
			using (Pen pen = new Pen(Color.Black, (float)(Stroke != null ? System.Math.Max(10, Stroke.Width + 2) : 10)))
				return path.IsOutlineVisible((PointF)point, pen);
		}

		public override VectorRectangle GetBoundedBox()
		{
			return GeometryUtilities.GetPolygonBox(points);
		}
	}
}
