/*
 * Shapes of three families: arcs and pies inside a turnable rectangle, shapes laid round a centre
 * and radius, and shapes given by points. ArcBase adds start and sweep angles to RectangleElement
 * and tests hits in the unturned rectangle through ToElement and IsInSweep, with a margin from the
 * stroke width. CircularShape gives Circle and the regular Polygon their Center, Radius and Angle
 * and a round hit area; Polygon subclasses only supply corners, usually through GetVertex.
 * LineElement and PolygonElement work directly in element coordinates, with hit tests along the
 * line or inside the outline.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// A part of the ellipse inscribed in the rectangle, from StartAngle over SweepAngle degrees
	/// (clockwise from the X axis, as GDI+ arcs go).
	/// </summary>
	[Designer(typeof(ArcBaseDesigner), typeof(ElementDesigner))]
	public abstract class ArcBase : RectangleElement
	{
		private double startAngle;
		private double sweepAngle = 90;

		[XSerializable]
		[DefaultValue(0d)]
		[Calculable]
		[Category("Geometry")]
		public double StartAngle
		{
			get { return startAngle; }
			set
			{
				if (startAngle != value)
				{
					startAngle = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(90d)]
		[Calculable]
		[Category("Geometry")]
		public double SweepAngle
		{
			get { return sweepAngle; }
			set
			{
				if (sweepAngle != value)
				{
					sweepAngle = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>Whether the direction of the point from the centre lies within the sweep.</summary>
		protected bool IsInSweep(Vector point)
		{
			// A sweep of a full turn or more covers every direction.
			if (Math.Abs(SweepAngle) >= 360)
				return true;
			// A negative sweep becomes a positive one ending at StartAngle: start 30 with sweep
			// -90 covers -60 to 30.
			double start = SweepAngle < 0 ? StartAngle + SweepAngle : StartAngle;
			double deg = Vector.ToDegrees((point - Bounds.Center).Rotation);
			// C# % keeps the sign, so adding 360 and taking % again brings the difference into 0
			// to 360: with start -60, a direction of -80 gives 340 and misses a 90 degree sweep,
			// while 0 gives 60 and hits.
			return ((deg - start) % 360 + 360) % 360 <= Math.Abs(SweepAngle);
		}

		/// <summary>Inside the ellipse and within the sweep, with a margin of the stroke's width.</summary>
		public override bool GetHitTest(Vector point)
		{
			VectorRectangle bounds = Bounds;
			// The margin is at least 5 units, or half the stroke width plus 1 when that is wider.
			double delta = 5;
			if (Stroke != null)
				delta = Math.Max(delta, Stroke.Width / 2 + 1);
			double a = bounds.Width / 2 + delta, b = bounds.Height / 2 + delta;
			Vector p = ToElement(point);
			Vector d = p - bounds.Center;
			// The ellipse grows by the margin on each axis, and IsInSweep gets the point already
			// turned back.
			return d.X * d.X / (a * a) + d.Y * d.Y / (b * b) <= 1 && IsInSweep(p);
		}
	}

	/// <summary>An arc line.</summary>
	[ToolboxImage(typeof(Arc))]
	public class Arc : ArcBase
	{
		protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
		{
			args.Stream.DrawArc(stroke, Bounds, StartAngle, SweepAngle);
		}

		public override bool GetHitTest(Vector point)
		{
			VectorRectangle bounds = Bounds;
			Vector p = ToElement(point);
			// Only points near the outline hit: the distance from the centre is compared with the
			// ellipse's radius in that direction, so on a circle of radius 50 a point 53 out hits
			// with the margin of 5 and one 40 out does not.
			double radius = GeometryUtilities.GetEllipseRadius(bounds, (p - bounds.Center).Rotation);
			double delta = Stroke != null ? Math.Max(5, Stroke.Width / 2 + 1) : 5;
			return Math.Abs((p - bounds.Center).Length - radius) <= delta && IsInSweep(p);
		}
	}

	/// <summary>A filled pie slice.</summary>
	[ToolboxImage(typeof(Pie))]
	public class Pie : ArcBase
	{
		protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
		{
			// Pie keeps ArcBase's hit test of the whole slice.
			args.Stream.FillPie(fill, Bounds, StartAngle, SweepAngle);
			args.Stream.DrawPie(stroke, Bounds, StartAngle, SweepAngle);
		}
	}

	/// <summary>An element laid out on a circle: Center, Radius and the Angle its content starts at.</summary>
	public abstract class CircularShape : Element
	{
		private Vector center;
		private double radius = 100;
		private double angle;

		[XSerializable]
		[Calculable]
		[Category("Geometry")]
		[ControlPoint(PointMode.Move, true)]
		public Vector Center
		{
			get { return center; }
			set
			{
				if (center != value)
				{
					center = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(100d)]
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
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>In degrees.</summary>
		[XSerializable]
		[DefaultValue(0d)]
		[Calculable]
		[Category("Geometry")]
		public double Angle
		{
			get { return angle; }
			set
			{
				if (angle != value)
				{
					angle = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		public override VectorRectangle GetBoundedBox()
		{
			// The square of side twice Radius round Center.
			return new VectorRectangle(Center - new Vector(Radius, Radius), new Vector(Radius * 2, Radius * 2));
		}

		public override bool GetHitTest(Vector point)
		{
			// Polygon subclasses inherit this round test, so points between corners but inside the
			// circle still hit.
			return (point - Center).Length <= Radius;
		}
	}

	[ToolboxImage(typeof(Circle))]
	public class Circle : CircularShape
	{
		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			args.Stream.SetSmoothMode(Smooth);
			args.Stream.FillCircle(fill, Center, Radius);
			args.Stream.DrawCircle(stroke, Center, Radius);
		}
	}

	/// <summary>
	/// A polygon whose corners lie round Center, the first straight up from it, turned by Angle
	/// degrees; subclasses give the corners.
	/// </summary>
	[Designer(typeof(PolygonDesigner), typeof(ElementDesigner))]
	public abstract class Polygon : CircularShape
	{
		private int sides = 5;

		[XSerializable]
		[DefaultValue(5)]
		[Calculable]
		[Category("Geometry")]
		public int Sides
		{
			get { return sides; }
			set
			{
				if (sides != value)
				{
					sides = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>The point at the distance from Center in the direction of the corner of the index (a fraction lies between two corners).</summary>
		protected Vector GetVertex(double radius, double index)
		{
			// The corner angle is Angle in radians, less a quarter turn so index 0 points up, plus
			// index times a full turn over Sides: with four sides and Angle 0, index 1 lies at 0
			// radians and index 0.5 halfway between the first two corners.
			return Center + Vector.FromPolar(radius, Vector.ToRadians(Angle) - Math.PI / 2 + 2 * Math.PI * index / Sides);
		}

		/// <summary>The corners, in the order they are joined.</summary>
		protected abstract Vector[] GetVertices();

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			Vector[] vertices = GetVertices();
			args.Stream.SetSmoothMode(Smooth);
			// Alternate fill leaves the overlapping middle of a self-crossing outline, such as a
			// star, unfilled.
			args.Stream.FillPolygon(fill, vertices, FillMode.Alternate);
			args.Stream.DrawPolygon(stroke, vertices);
		}
	}

	/// <summary>An element drawn between two points.</summary>
	[Designer(typeof(LineElementDesigner), typeof(ElementDesigner))]
	public abstract class LineElement : Element
	{
		private Vector startPoint;
		private Vector endPoint = new Vector(100, 0);

		[XSerializable]
		[Calculable]
		[Category("Geometry")]
		[ControlPoint(PointMode.MovePoint, true)]
		public Vector StartPoint
		{
			get { return startPoint; }
			set
			{
				if (startPoint != value)
				{
					startPoint = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[Calculable]
		[Category("Geometry")]
		[ControlPoint(PointMode.MovePoint, true)]
		public Vector EndPoint
		{
			get { return endPoint; }
			set
			{
				if (endPoint != value)
				{
					endPoint = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		public override VectorRectangle GetBoundedBox()
		{
			// The size is the signed difference, so a line from (100, 0) to (0, 50) starts with
			// size (-100, 50) before being made positive.
			return new VectorRectangle(StartPoint, EndPoint - StartPoint).GetPositiveRectangle();
		}

		public override bool GetHitTest(Vector point)
		{
			// The same margin rule as ArcBase: at least 5, or half the stroke width plus 1.
			double width = Stroke != null ? Math.Max(5, Stroke.Width / 2 + 1) : 5;
			return GeometryUtilities.IsLineIncludePoint(point, StartPoint, EndPoint, width);
		}
	}

	[ToolboxImage(typeof(Line))]
	public class Line : LineElement
	{
		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			args.Stream.SetSmoothMode(Smooth);
			args.Stream.DrawLine(stroke, StartPoint, EndPoint);
		}
	}

	/// <summary>A closed polygon through its vertices.</summary>
	[ToolboxImage(typeof(PolygonElement))]
	public class PolygonElement : Element
	{
		private Vector[] vertices;

		public PolygonElement()
			: this(new Vector[0])
		{
		}

		public PolygonElement(Vector[] vertices)
		{
			// Null becomes an empty array, so vertices is never null in painting, boxing or hit
			// testing.
			this.vertices = vertices ?? new Vector[0];
		}

		[XSerializable]
		[Category("Geometry")]
		public Vector[] Vertices
		{
			get { return vertices; }
			set
			{
				// There is no equality check: each set recalculates and repaints, and the array is
				// kept as given.
				vertices = value ?? new Vector[0];
				Recalculate();
				Invalidate();
			}
		}

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			args.Stream.SetSmoothMode(Smooth);
			args.Stream.FillPolygon(fill, vertices, FillMode.Alternate);
			args.Stream.DrawPolygon(stroke, vertices);
		}

		public override VectorRectangle GetBoundedBox()
		{
			return GeometryUtilities.GetPolygonBox(vertices);
		}

		public override bool GetHitTest(Vector point)
		{
			// Fewer than three points enclose nothing, so they are never hit.
			if (vertices.Length < 3)
				return false;
			System.Drawing.PointF[] points = new System.Drawing.PointF[vertices.Length];
			for (int i = 0; i < vertices.Length; i++)
				points[i] = vertices[i];
			using (GraphicsPath path = new GraphicsPath())
			{
				// GraphicsPath uses the alternate fill mode by default, the same as painting, so
				// holes of a self-crossing outline are not hit.
				path.AddPolygon(points);
				return path.IsVisible((System.Drawing.PointF)point);
			}
		}
	}
}
