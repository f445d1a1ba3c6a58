/*
 * A straight-line trajectory between StartPoint and EndPoint along which scales are laid out.
 * Positions on it are percentages: 0 maps to the start, 1 to the end, and a radius shifts the
 * point sideways, perpendicular to the line. For the four fixed directions, RecalculatePosition
 * snaps both points to the instrument bounds shrunk by Margins, either through the middle or along
 * an edge offset by the scales' docked extents per Align. It runs from Calculate and whenever a
 * child is added or removed. Scripts can read the end points, midpoint and length through
 * GetObject.
 */
#region Using directives

using System;
using System.ComponentModel;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model.Design;

#endregion Using directives

namespace SysaVel.Instrumentation.Model
{
    [Designer(typeof(GuideDesigner), typeof(ElementDesigner))]
    [ToolboxImage(typeof(Guide))]
    public class Guide : DockableTrajectoryBase
    {
        private Vector startPoint;
        private Vector endPoint;
        private GuideDirection guideDirection;
        private Align align;

        [LocalizableDescription("Instrumentation.Model.Description", "Guide.StartPoint", "Determines the start point of the trajectory.")]
        [ControlPoint(PointMode.MovePoint, true)]
        [Category("Geometry")]
        [Calculable]
        [XSerializable]
        public Vector StartPoint
        {
            get
            {
                return startPoint;
            }
            set
            {
                // Changes to either end point recalculate and repaint. Equal values are ignored,
                // so RecalculatePosition assigning the same points again does not start another
                // round.
                if (startPoint != value)
                {
                    startPoint = value;
                    Recalculate();
                    Invalidate();
                }
            }
        }

        [XSerializable]
        [ControlPoint(PointMode.MovePoint, true)]
        [Category("Geometry")]
        [Calculable]
        [LocalizableDescription("Instrumentation.Model.Description", "Guide.EndPoint", "Determines the end point of the trajectory.")]
        public Vector EndPoint
        {
            get
            {
                return endPoint;
            }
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

        [Category("Behaviour")]
        [LocalizableDescription("Instrumentation.Model.Description", "Guide.GuideDirection", "Determines guide direction.")]
        [DefaultValue(GuideDirection.Free)]
        [XSerializable]
        public GuideDirection GuideDirection
        {
            get
            {
                return guideDirection;
            }
            set
            {
                if (guideDirection != value)
                {
                    guideDirection = value;
                    Recalculate();
                    Invalidate();
                }
            }
        }

        [DefaultValue(Align.Center)]
        [Category("Behaviour")]
        [LocalizableDescription("Instrumentation.Model.Description", "Guide.Align", "Determines alignment.")]
        [XSerializable]
        public Align Align
        {
            get
            {
                return align;
            }
            set
            {
                if (align != value)
                {
                    align = value;
                    Recalculate();
                    Invalidate();
                }
            }
        }

        [Browsable(false)]
        public override double StartDistance
        {
            get
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Moves from the start by portion times the start-to-end vector, then adds a vector of
        /// length radius turned π/2 from the line's rotation. Example: start (0,0), end (10,0),
        /// portion 0.5 and radius 2 give (5,0) plus a sideways offset of length 2. A radius of 0
        /// stays on the line, and portion 1 reaches the end point.
        /// </summary>
        public static Vector PercentToPoint(Vector startPoint, Vector endPoint, double portion, double radius)
        {
            Vector direction = endPoint - startPoint;
            Vector perp = Vector.FromPolar(radius, direction.Rotation + Math.PI / 2.0);
            direction.Length *= portion;

            return direction + startPoint + perp;
        }

        public override Vector PercentToPoint(double portion, double radius)
        {
            return PercentToPoint(StartPoint, EndPoint, portion, radius);
        }

        /// <summary>
        /// Inverse of PercentToPoint: projecting onto the line drops any sideways offset. A line
        /// whose horizontal extent is within 1e-4 uses the y ratio instead, avoiding division by a
        /// near-zero x span. Example: start (0,0), end (10,10) and point (10,0) project to (5,5),
        /// giving 5/10 = 0.5. Points before the start or past the end give values below 0 or above
        /// 1, unclamped.
        /// </summary>
        public static double PointToPercent(Vector startPoint, Vector endPoint, Vector point)
        {
            if (Math.Abs(endPoint.X - startPoint.X) <= 1e-4)
            {
                return (point.Y - startPoint.Y) / (endPoint.Y - startPoint.Y);
            }
            else
            {
                Vector result = point.GetProjection(startPoint, endPoint);
                double x = result.X - startPoint.X;
                return x / (endPoint.X - startPoint.X);
            }
        }

        public override double PointToPercent(Vector point)
        {
            return PointToPercent(StartPoint, EndPoint, point);
        }

        public override VectorRectangle GetBoundedBox()
        {
            // Normalised so a guide running right to left or bottom to top still yields a
            // rectangle with positive width and height.
            return new VectorRectangle(StartPoint, EndPoint - StartPoint).GetPositiveRectangle();
        }

        protected override void ChildElementAdded(Element element)
        {
            base.ChildElementAdded(element);

            // A new scale changes the docked extents used by Far and Near alignment, so the
            // position is refreshed at once.
            RecalculatePosition();
        }

        protected override void ChildElementRemoved(Element element)
        {
            base.ChildElementRemoved(element);

            // Removing a scale changes the docked extents too, so the position is refreshed again.
            RecalculatePosition();
        }

        /// <summary>
        /// Horizontal guide from left to right. Center joins the midpoints of the left and right
        /// edges. Far follows the bottom edge and Near the top edge, each offset along y. Both
        /// sizes are never negative, so Far's value equals the outside size and Near's the inside
        /// size. Example: outside 12 and inside 8 give Far 12 and Near 8.
        /// </summary>
        private void RecalculateLeftToRightPoistion(VectorRectangle instrumentRectangle)
        {
            double value = 0.0;
            Vector delta = Vector.Empty;

            switch (Align)
            {
                case Align.Center:

                    StartPoint = instrumentRectangle.LeftCenter;
                    EndPoint = instrumentRectangle.RightCenter;

                    break;
                case Align.Far:

                    value = Math.Max(GetOutsideSize(), -GetInsideSize());

                    delta = new Vector(0.0, value);

                    StartPoint = instrumentRectangle.BottomLeft - delta;
                    EndPoint = instrumentRectangle.BottomRight - delta;

                    break;

                case Align.Near:

                    value = Math.Max(GetInsideSize(), -GetOutsideSize());

                    delta = new Vector(0.0, value);

                    StartPoint = instrumentRectangle.TopLeft + delta;
                    EndPoint = instrumentRectangle.TopRight + delta;

                    break;
            }
        }

        /// <summary>
        /// Mirror of the left-to-right case with start and end swapped. Reversing the line also
        /// reverses the perpendicular that PercentToPoint adds, and the sizes swap roles: Far uses
        /// the inside size and Near the outside size.
        /// </summary>
        private void RecalculateRightToLeftPoistion(VectorRectangle instrumentRectangle)
        {
            double value = 0.0;
            Vector delta = Vector.Empty;

            switch (Align)
            {
                case Align.Center:

                    StartPoint = instrumentRectangle.RightCenter;
                    EndPoint = instrumentRectangle.LeftCenter;

                    break;
                case Align.Far:

                    value = Math.Max(GetInsideSize(), -GetOutsideSize());

                    delta = new Vector(0.0, value);

                    StartPoint = instrumentRectangle.BottomRight - delta;
                    EndPoint = instrumentRectangle.BottomLeft - delta;

                    break;

                case Align.Near:

                    value = Math.Max(GetOutsideSize(), -GetInsideSize());

                    delta = new Vector(0.0, value);

                    StartPoint = instrumentRectangle.TopRight + delta;
                    EndPoint = instrumentRectangle.TopLeft + delta;

                    break;
            }

        }

        /// <summary>
        /// Vertical guide from bottom to top. Far follows the right edge and Near the left edge,
        /// offset along x; as in the left-to-right case, Far takes the outside size and Near the
        /// inside size.
        /// </summary>
        private void RecalculateBottomToTopPoistion(VectorRectangle instrumentRectangle)
        {
            double value = 0.0;
            Vector delta = Vector.Empty;

            switch (Align)
            {
                case Align.Center:

                    StartPoint = instrumentRectangle.BottomCenter;
                    EndPoint = instrumentRectangle.TopCenter;

                    break;
                case Align.Far:

                    value = Math.Max(GetOutsideSize(), -GetInsideSize());

                    delta = new Vector(value, 0.0);

                    StartPoint = instrumentRectangle.BottomRight - delta;
                    EndPoint = instrumentRectangle.TopRight - delta;

                    break;

                case Align.Near:

                    value = Math.Max(GetInsideSize(), -GetOutsideSize());

                    delta = new Vector(value, 0.0);

                    StartPoint = instrumentRectangle.BottomLeft + delta;
                    EndPoint = instrumentRectangle.TopLeft + delta;

                    break;
            }
        }

        /// <summary>
        /// Reversed vertical guide, so as in right-to-left the sizes swap: Far on the right edge
        /// takes the inside size and Near on the left edge the outside size.
        /// </summary>
        private void RecalculateTopToBottomPoistion(VectorRectangle instrumentRectangle)
        {
            double value = 0.0;
            Vector delta = Vector.Empty;

            switch (Align)
            {
                case Align.Center:

                    StartPoint = instrumentRectangle.TopCenter;
                    EndPoint = instrumentRectangle.BottomCenter;

                    break;
                case Align.Far:

                    value = Math.Max(GetInsideSize(), -GetOutsideSize());

                    delta = new Vector(value, 0.0);

                    StartPoint = instrumentRectangle.TopRight - delta;
                    EndPoint = instrumentRectangle.BottomRight - delta;

                    break;

                case Align.Near:

                    value = Math.Max(GetOutsideSize(), -GetInsideSize());

                    delta = new Vector(value, 0.0);

                    StartPoint = instrumentRectangle.TopLeft + delta;
                    EndPoint = instrumentRectangle.BottomLeft + delta;

                    break;
            }
        }

        /// <summary>
        /// Does nothing without an instrument. Margins shrink the instrument bounds before any
        /// placement. Free and any unlisted direction keep the current points, which stay editable
        /// through their control points.
        /// </summary>
        protected override void RecalculatePosition()
        {
            if (Instrument != null)
            {
                VectorRectangle instrumentRectangle = Instrument.Bounds;

                VectorRectangle elementsRectangle = instrumentRectangle.Shrink(Margins);

                switch (GuideDirection)
                {
                    case GuideDirection.LeftToRight:

                        RecalculateLeftToRightPoistion(elementsRectangle);

                        break;

                    case GuideDirection.RightToLeft:

                        RecalculateRightToLeftPoistion(elementsRectangle);

                        break;

                    case GuideDirection.BottomToTop:

                        RecalculateBottomToTopPoistion(elementsRectangle);

                        break;

                    case GuideDirection.TopToBottom:

                        RecalculateTopToBottomPoistion(elementsRectangle);

                        break;
                }
            }
        }

        #region IScript Members

        /// <summary>
        /// Names are matched without regard to case by lower-casing. guidecenter is the midpoint
        /// and guidelength the distance between the ends; any other name goes to the base lookup.
        /// </summary>
        public override object GetObject(string name)
        {
            if (name.ToLower() == "guidestartpoint")
            {
                return StartPoint;
            }
            else if (name.ToLower() == "guideendpoint")
            {
                return EndPoint;
            }
            else if (name.ToLower() == "guidecenter")
            {
                return StartPoint + (EndPoint - StartPoint) / 2.0;
            }
            else if (name.ToLower() == "guidelength")
            {
                return GeometryUtilities.GetDistance(StartPoint, EndPoint);
            }

            return base.GetObject(name);
        }

        #endregion
    }
}
