/*
 * Draws a ring-shaped sector: an outer elliptical arc over the element bounds, straight edges at
 * the start and end angles, and an inner arc scaled by InternalRadius. These pieces are closed
 * into one path that is filled and then stroked. Changing InternalRadius recalculates the element
 * and repaints it. Hit testing first accepts a point through ArcBase and then rejects points
 * inside the inner ellipse, so the hole is not clickable.
 */
using System;
using System.ComponentModel;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model
{
    [Designer(typeof(Design.RingSectorDesigner), typeof(ElementDesigner))]
    [ToolboxImage(typeof(RingSector))]
    public class RingSector : ArcBase
    {
        /// <summary>
        /// Определяет внутренний радиус кольца
        /// </summary>
        [XSerializable]
        [Category("Geometry")]
        [DefaultValue(0.5)]
        [Calculable]
        [LocalizableDescription("Instrumentation.Model.Description", "RingSector.InternalRadius", "Determines the internal radius of the ring.")]
        public double InternalRadius
        {
            get { return internalRadius; }
            set
            {
                // Clamps the value into [0, 1] as a fraction of the outer radius; for example, 1.4
                // becomes 1 and -0.2 becomes 0.
                value = value > 1 ? 1 : (value < 0 ? 0 : value);
                // The recalculation and repaint run only when the clamped value actually changes.
                if (internalRadius != value)
                {
                    internalRadius = value;
                    Recalculate();
                    Invalidate();
                }
            }
        }

        private double internalRadius = 0.5;

        protected override void DrawContent(PaintArguments args, Fill fill, Stroke stroke)
        {
            var startAngleRadians = Vector.ToRadians(StartAngle);
            var endAngleRadians = Vector.ToRadians(StartAngle + SweepAngle);

            var startRadius = GeometryUtilities.GetEllipseRadius(Bounds, startAngleRadians);
            var endRadius = GeometryUtilities.GetEllipseRadius(Bounds, endAngleRadians);

            var startExteriorPoint = Vector.FromPolar(startRadius, startAngleRadians) + Bounds.Center;
            var endExteriorPoint = Vector.FromPolar(endRadius, endAngleRadians) + Bounds.Center;
            // Inner corners lie on the same rays as the outer ones, scaled by InternalRadius; an
            // outer radius of 100 with 0.5 gives 50.
            var startInteriorPoint = Bounds.Center + Vector.FromPolar(startRadius * InternalRadius, startAngleRadians);
            var endInteriorPoint = Bounds.Center + Vector.FromPolar(endRadius * InternalRadius, endAngleRadians);

            var path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(new VectorRectangle(Bounds.Location, Size).GetPositiveRectangle(), (float) StartAngle, (float) SweepAngle);
            // Joins the end of the outer arc to the inner ring along the end angle.
            path.AddLine(endExteriorPoint, endInteriorPoint);

            // The inner ellipse keeps Bounds.Center, with Size scaled by InternalRadius; at 0 its
            // rectangle collapses to zero size.
            var innerBounds = new VectorRectangle(Bounds.Center - Size / 2 * InternalRadius, Size * InternalRadius).GetPositiveRectangle();
            
            // A zero-sized inner rectangle has no arc to add, so the path runs through the centre
            // and the shape becomes a pie slice.
            if (innerBounds.Size.Width != 0 && innerBounds.Size.Height != 0)
                path.AddArc(innerBounds, (float)StartAngle + (float) SweepAngle, (float)-SweepAngle);            

            path.AddLine(startInteriorPoint, startExteriorPoint);

            args.Stream.FillPath(fill, path);
            args.Stream.DrawGraphicsPath(stroke, path);
        }

        public override bool GetHitTest(Vector point)
        {
            // The tolerance is at least 5, widened to half the stroke width plus 1 for thick
            // strokes.
            var delta = 5.0;
            if (Stroke != null)
                delta = Math.Max(delta, Stroke.Width / 2 + 1);

            // These are the semi-axes of the inner ellipse, with the tolerance added before
            // scaling; a width of 200, delta 5 and ratio 0.5 give a = 52.5.
            var a = (Size.Width / 2 + delta) * InternalRadius;
            var b = (Size.Height / 2 + delta) * InternalRadius;

            //center to (0,0) and rotate by stored angle before check for belonging to ellipse
            var fromCenter = (GeometryUtilities.RotateVector(point, Bounds.Center, Vector.ToRadians(-Angle))) - Bounds.Center;

            // This is the standard ellipse equation: a value of 1 or less means the point lies
            // inside the inner hole.
            var innerRatio = fromCenter.X * fromCenter.X / (a * a) + fromCenter.Y * fromCenter.Y / (b * b);

            // A point hits only when the base shape accepts it and it lies outside the inner
            // ellipse.
            return base.GetHitTest(point) && !(innerRatio <= 1);
        }
    }
}
