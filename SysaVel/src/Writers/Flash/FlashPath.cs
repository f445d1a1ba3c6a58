/*
 * Converts vector paths, given as point and type arrays or as a GDI+ GraphicsPath, into a list of
 * FlashPathPoint records in which move points hold absolute positions and line and Bezier points
 * hold offsets from the previous point. Cubic curves are replaced by chains of quadratic pieces,
 * each stored as a control/anchor pair of Bezier records; the control is where tangents from
 * PointTangent cross, and poorly fitting pieces are split recursively. Non-empty input ends with
 * Validate, which checks record order and closes paths that end within a few units of their start.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using SysaVel.Framework;
using Vector = SysaVel.Framework.Drawing.Vector;

namespace SysaVel.Writers.Flash
{
	/// <summary>
	/// Represents flash path point.
	/// </summary>
	public struct FlashPathPoint
	{
		private FlashVector point;
		private FlashPointType type;

		/// <summary>
		/// Initializes a new instance of the <see cref="FlashPathPoint"/> class.
		/// </summary>
		/// <param name="point">The point.</param>
		/// <param name="type">The type.</param>
		public FlashPathPoint(FlashVector point, FlashPointType type)
		{
			this.point = point;
			this.type	 = type;
		}

		/// <summary>
		/// Gets the point.
		/// </summary>
		/// <value>The point.</value>
		public FlashVector Point
		{
			get
			{
				return this.point;
			}
		}

		/// <summary>
		/// Gets the type.
		/// </summary>
		/// <value>The type.</value>
		public FlashPointType Type
		{
			get
			{
				return this.type;
			}
		}
	}

	/// <summary>
	/// Represents flash path struct.
	/// </summary>
	public struct FlashPath
	{
		/// <summary>
		/// Each cubic is first cut into this many equal parameter ranges (steps of 0.25), and each
		/// range may be halved up to maxRecurs times before a straight line is used instead.
		/// </summary>
		private static readonly int	segments	= 4;
		private static readonly int	maxRecurs = 10;

		/// <summary>
		/// Boxed FlashPathPoint values in order; a default FlashPath has no list, so members that
		/// read it need one of the constructors first.
		/// </summary>
		private ArrayList data;

		/// <summary>
		/// PathLength.
		/// </summary>
		public int	PathLength
		{
			get
			{
				return this.data.Count;
			}
		}

		/// <summary>
		/// RecordsLength.
		/// </summary>
		public int	RecordsLength
		{
			get
			{
				// A Bezier entry skips the next one, so a control/anchor pair counts as one
				// record: Move, Line, Bezier, Bezier, Line gives 4 from 5 entries.
				int len = 0;
				for (int i=this.data.Count, c=0; c<i; c++)
					if (this.Get(c).Type == FlashPointType.Bezier)
					{
						c++;
						len++;
					}
					else
					{
						len++;
					}
				return len;
			}
		}

		/// <summary>
		/// Test if is closed.
		/// </summary>
		public bool		IsClose
		{
			get
			{
				// Only offsets after the leading move points are summed; the path counts as closed
				// only when the sum is exactly the empty vector, unlike Validate, which also
				// closes near misses.
				int	len = this.data.Count;
				int pos = 0;

				while ( this.Get(pos).Type == FlashPointType.MovePoint ) 
					pos++;

				FlashVector last = FlashVector.Empty;
				for (int i=pos; i < len; i++)
				{
					if ( this.Get(i).Type != FlashPointType.MovePoint )
						last += this.Get(i).Point;
				}

				if ( last.IsEmpty ) 
					return true;
				else return false;
			}
		}

		/// <summary>
		/// Initializes a new instance of the FlashPath struct.
		/// </summary>
		/// <param name="points">Array of points.</param>
		/// <param name="types">Array of types of points.</param>
		public FlashPath(Vector[] points, FlashPointType[] types)
		{
			if (points == null) 
				throw ExceptionBuilder.ArgumentNull("points");
			if (types == null) 
				throw ExceptionBuilder.ArgumentNull("types");
			if (points.Length == 0) 
				throw ExceptionBuilder.ArrayEmpty("points");
			if (points.Length != types.Length) 
				throw ExceptionBuilder.ArrayHasInvalidLength("types", points.Length);

			int	len = points.Length;
			this.data	 = new ArrayList(len);

			// last starts as points[0] so a non-move entry at index 0 keeps its absolute position;
			// later non-move entries store points[i] - points[i-1], so (10,5) after (4,1) becomes
			// (6,4).
			Vector last	 = points[0];
			for (int i=0; i < len; i++)
				if (types[i] == FlashPointType.MovePoint)
					this.data.Add(new FlashPathPoint(new FlashVector(points[i]), FlashPointType.MovePoint));
				else
				{
					if (i > 0) last = points[i] - points[i-1];
					this.data.Add(new FlashPathPoint(new FlashVector(last), types[i]));
				}

			this.Validate();
		}

		/// <summary>
		/// Initializes a new instance of the FlashPath struct.
		/// </summary>
		/// <param name="capacity">Initial capacity.</param>
		public FlashPath(int capacity)
		{
			this.data = new ArrayList(capacity);
		}

		/// <summary>
		/// Initializes a new instance of the FlashPath struct.
		/// </summary>
		/// <param name="path">Path.</param>
		public FlashPath(GraphicsPath path)
		{
			// A null or empty path yields an empty list and skips Validate, which reads the first
			// entry.
			if (path == null || path.PointCount == 0)
			{
				this.data = new ArrayList(0);
				return;
			}
			int	len = path.PointCount;
			this.data	 = new ArrayList(len);

			// Convert path...
			PointF[]		path_Points = path.PathPoints;
			byte[]			path_Types	= path.PathTypes;
			PointF			last	= new PointF();
			int				curve	= -1;
			
			for (int i=0; i < len; i++)
			{
				// The low three bits of a GraphicsPath type byte give the point kind (0 start, 1
				// line, 3 Bezier); the 0x80 bit tested below marks the end of a closed subpath.
				switch (path_Types[i] % 8)
				{
					case 0:
						this.Add(new FlashPathPoint(new FlashVector((Vector)path_Points[i]), FlashPointType.MovePoint));
						break;
					case 1:
						this.Add(new FlashPathPoint(new FlashVector((Vector)path_Points[i]) - new FlashVector((Vector)last), FlashPointType.LinePoint));
						break;
					case 3:
						// A cubic takes three entries, all made relative to the point before the
						// curve, so the curve starts at zero in its own frame as GetCubicPoint
						// expects.
						FlashVector control1 = new FlashVector((Vector)path_Points[i]) - new FlashVector((Vector)last) ;
						
						// i advances inside the case, so after it i is at the anchor and last
						// takes the anchor's position.
						i++;
						if (path_Types[i] % 8 != 3) 
							throw FlashExceptionBuilder.UnknownGraphicsPathStructure("path");
						FlashVector control2 = new FlashVector((Vector)path_Points[i]) - new FlashVector((Vector)last) ;
						
						i++;
						if (path_Types[i] % 8 != 3) 
							throw FlashExceptionBuilder.UnknownGraphicsPathStructure("path");
						FlashVector anchor = new FlashVector((Vector)path_Points[i]) - new FlashVector((Vector)last) ;
						
						// ApproxCubicBezier rejects these two cases because the start or end
						// tangent would have no direction, so such curves become one straight line
						// to the anchor.
						if ( control1 == FlashVector.Empty || control2 == anchor ) 
							this.Add(new FlashPathPoint(anchor, FlashPointType.LinePoint));
						else
							this.Add(this.ApproxCubicBezier(control1, control2, anchor));
						break;
					default: 
						throw FlashExceptionBuilder.UnknownGraphicsPathStructure("path");
				}
				last = path_Points[i];

				// On a close flag a line back to index curve+1, the first index after the last
				// closed subpath, is added; curve starts at -1 so the first subpath begins at 0.
				if ((path_Types[i] & 0x80) == 0x80)
				{
					this.Add(new FlashPathPoint(new FlashVector((Vector)path_Points[curve+1]) - new FlashVector((Vector)last), FlashPointType.LinePoint));
					curve = i;
				}
			}
			this.Validate();
		}

		/// <summary>
		/// Gets the FlashPathPoint by index.
		/// </summary>
		/// <param name="index">Array index.</param>
		/// <returns>Flash path point</returns>
		public FlashPathPoint Get(int index)
		{
			return (FlashPathPoint)this.data[index];
		}

		/// <summary>
		/// Sets the FlashPathPoint by index.
		/// </summary>
		/// <param name="index">Array index.</param>
		/// <param name="insert">Flash path point.</param>
		public void Set(int index, FlashPathPoint insert)
		{
			this.data[index] = insert;
		}

		private void Validate()
		{
			// The first record must be a move point so the relative offsets that follow have an
			// absolute start.
			FlashPathPoint fpp =this.Get(0);
			if (fpp.Type != FlashPointType.MovePoint) 
				throw FlashExceptionBuilder.FirstPointMustBeMoveToPoint();

			int	len = this.data.Count;
			// Bezier records must come in consecutive control/anchor pairs; a lone one, or one at
			// the end, throws.
			for (int i=0; i < len; i++)
				if ((this.Get(i)).Type == FlashPointType.Bezier)
				{
					i++;
					if (i == len || (this.Get(i)).Type != FlashPointType.Bezier) throw FlashExceptionBuilder.InvalidDefineBezierCurve();
				}

			int	end = 0;
			while ((this.Get(end)).Type == FlashPointType.MovePoint) 
				end++;

			FlashVector sum = FlashVector.Empty;
			for (int i=end; i < len; i++)
				if ((this.Get(i)).Type != FlashPointType.MovePoint)
					sum += (this.Get(i)).Point;
			
			// Closes near misses: a sum of (3,-4) gives 3 + 4 = 7, under 10, so a line of (-3,4)
			// is appended.
			if (Math.Abs(sum.X) + Math.Abs(sum.Y) < 10L)
				this.data.Insert(len, new FlashPathPoint(-sum, FlashPointType.LinePoint));
		}

		private void Add(FlashPath plus)
		{
			for (int i=0; i < plus.PathLength; i++)
				this.Add(plus.Get(i));
		}

		private void Add(FlashPathPoint plus)
		{
			this.data.Add(plus);
		}

		private FlashPath ApproxCubicBezier(FlashVector control1, FlashVector control2, FlashVector anchor)
		{
			// The start tangent runs from the curve start toward control1, and the end derivative
			// is 3 * (anchor - control2), so either case leaves a tangent without direction.
			if (control1 == FlashVector.Empty) 
				throw ExceptionBuilder.ArgumentEqual("control1", FlashVector.Empty.ToString());
			if (control2 == anchor) 
				throw ExceptionBuilder.ArgumentEqual("control2", anchor);

			FlashPath	res = new FlashPath(segments*2);

			double		step	= 1.0 / FlashPath.segments;
			// pt1 is the tangent at t = 0; each pass reuses the previous end tangent as the next
			// start, so neighbouring pieces meet at the same point.
			PointTangent	pt1	= new PointTangent(FlashVector.Empty, control1);
			for (int u=0; u < FlashPath.segments; u++)
			{
				// Make tangent
				PointTangent	pt2	= FlashPath.GetCubicTangent(control1, control2, anchor, (u+1)*step);
				// Slice segment
				res.Add(this.SliceCubicBezierSegment(control1, control2, anchor, u*step, (u+1)*step, pt1, pt2, 0));
				pt1	= pt2;
			}

			// res holds positions in the curve's own frame; this pass turns them into offsets, so
			// a Bezier pair becomes a control offset from the last anchor and an anchor offset
			// from that control.
			int				len	= res.PathLength;
			FlashPath		fin	= new Flash.FlashPath(len);

			FlashVector		last= FlashVector.Empty;
			for (int i=0; i < len; i++)
			{
				FlashPathPoint	fpp = res.Get(i);
				fin.Add(new FlashPathPoint(fpp.Point - last, fpp.Type));
				last = fpp.Point;
			}

			return fin;
		}

		private FlashPath SliceCubicBezierSegment( FlashVector control1, FlashVector control2, FlashVector anchor, double u1, double u2, PointTangent Tu1, PointTangent Tu2, int recurs )
		{
			FlashPath	res = new FlashPath(2);

			// Past maxRecurs halvings the piece becomes a straight line to its end point, which
			// bounds the output of one parameter range.
			if (recurs > maxRecurs) 
			{
				res.Add(new FlashPathPoint(Tu2.Point, FlashPointType.LinePoint));
				return res;
			}

			FlashVector	cross	= Tu1.GetCross(Tu2);
			double		len		= Tu1.Point.Distance(Tu2.Point);

			// HasCross is tested separately because GetCross returns the empty vector for parallel
			// lines, the same value as a real crossing there; a crossing farther from either end
			// than the chord also triggers a split at the midpoint.
			if (!Tu1.HasCross(Tu2) || Tu1.Point.Distance(cross) > len || Tu2.Point.Distance(cross) > len)
			{
				double			half	= (u1 + u2) / 2;
				PointTangent	Tu		= FlashPath.GetCubicTangent(control1, control2, anchor, half);
				res.Add(this.SliceCubicBezierSegment(control1, control2, anchor, u1, half, Tu1, Tu, recurs+1));
				res.Add(this.SliceCubicBezierSegment(control1, control2, anchor, half, u2, Tu, Tu2, recurs+1));
				return res;
			}
			// A crossing at the curve start or the end point, or an end point at the curve start,
			// is written as a straight line instead of a pair.
			if (cross == FlashVector.Empty || cross == Tu2.Point || Tu2.Point == FlashVector.Empty)
			{
				res.Add(new FlashPathPoint(Tu2.Point, FlashPointType.LinePoint));
			}
			else
			{
				res.Add(new FlashPathPoint(cross, FlashPointType.Bezier));
				res.Add(new FlashPathPoint(Tu2.Point, FlashPointType.Bezier));
			}
			return res;
		}

		private static PointTangent GetCubicTangent( FlashVector control1, FlashVector control2, FlashVector anchor, double t )
		{
			// The point is truncated to whole units by the long casts, while the derivatives stay
			// unrounded for the slope.
			FlashVector		p		= new FlashVector((long)FlashPath.GetCubicPoint( control1.X, control2.X, anchor.X, t), (long)FlashPath.GetCubicPoint( control1.Y, control2.Y, anchor.Y, t));
			double			dx		= FlashPath.GetCubicDerivative( control1.X, control2.X, anchor.X, t);
			double			dy		= FlashPath.GetCubicDerivative( control1.Y, control2.Y, anchor.Y, t);
			
			return new PointTangent(p, dx, dy);
		}

		private static double GetCubicPoint( double c1, double c2, double anchor, double t )
		{
			// Power-basis form of a cubic Bezier starting at zero: controls 3 and 6 with anchor 9
			// give cx = 9, bx = 0, ax = 0, so the value is 9t, 4.5 at t = 0.5.
			double		GetCubicPoint_cx	= 3.0 * c1;
			double		GetCubicPoint_bx	= 3.0 * (c2 - c1) - GetCubicPoint_cx;
			double		GetCubicPoint_ax	= anchor - GetCubicPoint_bx - GetCubicPoint_cx;
						
			// расчет значения x внутренних опорных точек:
			// готовые значения x отдается в качестве результата функции
			return GetCubicPoint_ax * t * t * t + GetCubicPoint_bx * t * t + GetCubicPoint_cx * t;
		}

		private static double GetCubicDerivative( double c1, double c2, double anchor, double t )
		{
			double		cx, bx, ax;
						
			cx = 3.0 * c1;
			bx = 3.0 * (c2 - c1) - cx;
			ax = anchor - bx - cx;
			
			// Derivative of the same polynomial; at t = 1 it equals 3 * (anchor - c2).
			return 3.0 * ax * t * t + 2.0 * bx * t + cx;
		}
	}

	/// <summary>
	/// A tangent line through a point, stored as y = a*x + b, or as the vertical line x = c when
	/// vertical is set.
	/// </summary>
	internal struct PointTangent
	{
		FlashVector point;
		double a,b,c;
		bool vertical;

		public PointTangent(FlashVector point, FlashVector toPoint)
		{
			this.point = point;
			vertical = false;
			a = 0;
			b = 0;
			c = 0;

			// Equal X gives the vertical form; identical points throw because no direction exists.
			if ( point.X == toPoint.X )
			{
				if ( point.Y == toPoint.Y ) throw FlashExceptionBuilder.UsingIdenticalPoint();
				// A vertical line is flagged, since c alone is zero for a line at x = 0.
				this.c = point.X;
				vertical = true;
			}
			else
			{
				a = (double)(point.Y - toPoint.Y) / (point.X - toPoint.X);
				b = point.Y - a * point.X;
			}
		}

		public PointTangent(FlashVector point, double derivativeX, double derivativeY)
		{
			this.point = point;
			vertical = false;
			a = 0;
			b = 0;
			c = 0;

			// A zero X derivative selects the vertical form, even when the Y derivative is also
			// zero.
			if ( derivativeX != 0 )
			{
				a = derivativeY / derivativeX;
				b = point.Y - a * point.X;
			}
			else
			{
				this.c = point.X;
				vertical = true;
			}
		}

		public FlashVector Point
		{
			get { return point; }
		}

		public bool HasCross( PointTangent cross )
		{
			// Two sloped lines of equal slope, or two vertical lines, have no single crossing.
			if (!vertical && !cross.vertical && a == cross.a ) return false;
			if (vertical && cross.vertical ) return false;
			return true;
		}

		public FlashVector GetCross( PointTangent cross )
		{
			if ( !vertical && !cross.vertical )
			{
				if ( a == cross.a ) return FlashVector.Empty;
				// Example: y = x (a 1, b 0) and y = -x + 4 (a -1, b 4) give x = 4 / 2 = 2 and y =
				// 2; the long casts truncate toward zero.
				double x = (cross.b - b) / (a - cross.a);
				return new FlashVector( (long)x, (long)(a * x + b) );
			}
			if ( vertical )
			{
				if ( cross.vertical ) return FlashVector.Empty;
				// The other, sloped line is evaluated at this line's x = c; the last return
				// handles the mirror case.
				return new FlashVector( (long)c, (long)(cross.a * c + cross.b) );
			}
			return new FlashVector( (long)cross.c, (long)(a*cross.c + b) );
		}
	}
}
