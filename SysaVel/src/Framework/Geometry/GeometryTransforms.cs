using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using SysaVel.Framework.Drawing;

namespace SysaVel.Framework.Geometry
{
	public static partial class GeometryUtilities
	{
		/// <summary>The point turned round the centre by the angle in radians (from the X axis towards the Y axis).</summary>
		public static Vector RotateVector(Vector point, Vector center, double angle)
		{
			return (point - center).Rotate(angle) + center;
		}

		/// <summary>
		/// A rotation round the point for geometry built along the X axis: the X axis is turned to
		/// the direction at (pi / 2 - angle) radians, so an angle of pi / 2 leaves it as it is.
		/// </summary>
		public static Matrix GetTransformMatrix(Vector center, double angle)
		{
			Matrix matrix = new Matrix();
			matrix.RotateAt((float)Vector.ToDegrees(Math.PI / 2 - angle), (PointF)center);
			return matrix;
		}

		/// <summary>The distance from the centre of the rectangle to its inscribed ellipse in the direction of the angle in radians.</summary>
		public static double GetEllipseRadius(VectorRectangle bounds, double angle)
		{
			double a = bounds.Width / 2, b = bounds.Height / 2;
			double cos = Math.Cos(angle), sin = Math.Sin(angle);
			double d = Math.Sqrt(b * b * cos * cos + a * a * sin * sin);
			return d == 0 ? 0 : Math.Abs(a * b) / d;
		}

		public static double GetDistance(Vector a, Vector b)
		{
			return (b - a).Length;
		}

		/// <summary>The smallest rectangle holding the points (Empty for none).</summary>
		public static VectorRectangle GetPolygonBox(Vector[] points)
		{
			if (points == null || points.Length == 0)
				return VectorRectangle.Empty;
			double left = points[0].X, top = points[0].Y, right = left, bottom = top;
			foreach (Vector p in points)
			{
				left = Math.Min(left, p.X);
				top = Math.Min(top, p.Y);
				right = Math.Max(right, p.X);
				bottom = Math.Max(bottom, p.Y);
			}
			return new VectorRectangle(left, top, right - left, bottom - top);
		}

		/// <summary>Whether the point lies within the distance of the segment.</summary>
		public static bool IsLineIncludePoint(Vector point, Vector start, Vector end, double distance)
		{
			Vector direction = end - start;
			double length2 = direction.X * direction.X + direction.Y * direction.Y;
			double k = length2 == 0 ? 0 : ((point.X - start.X) * direction.X + (point.Y - start.Y) * direction.Y) / length2;
			k = Math.Max(0, Math.Min(1, k));
			return (point - (start + direction * k)).Length <= distance;
		}
	}
}
