/*
 * Provides the designer's drag point for a ring sector's inner radius. The getter places the point
 * on the inner ellipse at the middle of the sweep, and the setter turns a dragged position back
 * into the `InternalRadius` fraction. `GetPointByAngle` builds that inner ellipse from the
 * sector's bounds and rotation.
 */
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>
	/// Данный тип является <see cref="T:SysaVel.Framework.Model.Design.ElementDesigner">дизайнером (ElementDesigner)</see> для Кольцевого сегмента.
	/// </summary>
	[ExcludeDocumentation]
	public class RingSectorDesigner : ArcBaseDesigner
	{
		/// <summary>
		/// Возвращает кольцевой сегмент.
		/// </summary>
		public RingSector RingSector
		{
			get
			{
				return this.Element as RingSector;
			}
		}

		/// <summary>
		/// Возвращает/устанавливает значение, которое указывает точку дизайнера на внутреннем радиусе кольцевого сегмента.
		/// </summary>
		/// <value>Точка вписанной окружности.</value>
		[ControlPoint(PointMode.MovePoint, false)]
		public Vector InternalRadiusPoint
		{
			get
			{
				// The middle of the sweep, for example start 30 and sweep 60, gives 60 degrees.
				return GetPointByAngle(RingSector.StartAngle+RingSector.SweepAngle/2);
			}
			set
			{
				double startAngle = RingSector.StartAngle;
				double sweepAngle = RingSector.SweepAngle;
				// A negative sweep is flipped into an equal positive range, so the containment
				// test below only has to handle `[start, start + sweep]`.
				if(sweepAngle < 0)
				{
					startAngle += sweepAngle;
					sweepAngle = -sweepAngle;
				}
				// The distance of the dragged point from the center is divided by the outer
				// ellipse radius along the mid-sweep direction, giving the inner radius as a
				// fraction of the outer size.
				double nrm = (value - RingSector.Bounds.Center).Length;
				double rad = GeometryUtilities.GetEllipseRadius(RingSector.Bounds, Vector.ToRadians(startAngle+sweepAngle/2));
				double deg = (Vector.ToDegrees( (value - RingSector.Bounds.Center).Rotation)+360) % 360;
				// With `Angle` 0, start 30 and sweep 60, a point at 50 degrees gives 20, which is
				// inside the sweep, while a point at 200 degrees gives 170, which is outside and
				// resets the radius to 0.
				if((deg - RingSector.Angle - startAngle + 360) % 360 <= sweepAngle)
				{
					RingSector.InternalRadius = nrm/rad;
				}
				else
				{
					RingSector.InternalRadius = 0;
				}
			}
		}

		Vector GetPointByAngle(double angle)
		{
			VectorRectangle bounds = RingSector.Bounds;
			// The inner rectangle is the sector size scaled by `InternalRadius` and kept on the
			// same center.
			VectorRectangle internalBounds = new VectorRectangle(bounds.Center - RingSector.Size / 2 * RingSector.InternalRadius, RingSector.Size * RingSector.InternalRadius);
			VectorRectangle bounds2 = internalBounds.GetPositiveRectangle();
			double angleRadians = Vector.ToRadians(angle);
			double delta = GeometryUtilities.GetEllipseRadius(bounds2, angleRadians);

			Vector point = Vector.FromPolar(delta, angleRadians) + bounds2.Center;
			// The point is computed unrotated and then turned by the sector's `Angle` around the
			// center.
			return GeometryUtilities.RotateVector(point, bounds2.Center, Vector.ToRadians(RingSector.Angle));
		}
	}
}
