/*
 * Designers for scale titles, scale elements, scale marks and line elements. They set starting
 * values when an element is created, turn a mouse drag into the element's geometry, and draw or
 * expose editing handles. A new-element tool also repaints the hosting instrument while an item is
 * being placed. Each designer reaches its element through the inherited Element property, cast to
 * the concrete type. ScaleMarksDesigner builds on ScaleElementDesigner, so it inherits the
 * distance handle and drag behaviour. Its InitNew runs the base setup first and then replaces the
 * shape.
 */
#region Using directives

using System;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model.Viewing;

#endregion Using directives

namespace SysaVel.Instrumentation.Model.Design
{
    [ExcludeDocumentation]
    public class ScaleTitleDesigner : InstrumentationElementDesigner
    {
        public override void InitNew()
        {
            base.InitNew();

            // Runs after the base setup; an element of another type is left untouched.
            ScaleTitle scaleTitle = Element as ScaleTitle;
            if (scaleTitle != null)
            {
                scaleTitle.Text = "ScaleTitle";
            }
        }
    }

    [ExcludeDocumentation]
    public class ScaleElementDesigner : InstrumentationElementDesigner
    {
        #region Properties

        #region ScaleElement

        public ScaleElement ScaleElement
        {
            get
            {
                return Element as ScaleElement;
            }
        }

        #endregion

        /// <summary>
        /// Handle for Distance, drawn at the middle of the scale's value range (50 percent) at the
        /// element's current distance from the scale path. With no scale it reports Vector.Empty
        /// and ignores drags.
        /// </summary>
        [ControlPoint(PointMode.MovePoint, true)]
        public Vector DistancePoint
        {
            get
            {
                IScale scale = ScaleElement.Scale;

                if (scale != null)
                {
                    return scale.ValueToPoint(scale.PercentToValue(0.5), ScaleElement.Distance);
                }

                return Vector.Empty;
            }
            set
            {
                IScale scale = ScaleElement.Scale;

                if (scale != null)
                {
                    // The points at distance 0 and distance 1, at the same mid value, give the
                    // direction in which Distance grows. The dragged point is measured from the
                    // distance-0 point.
                    Vector start = scale.ValueToPoint(scale.PercentToValue(0.5), 0.0);
                    Vector end = scale.ValueToPoint(scale.PercentToValue(0.5), 1.0);

                    Vector linearStart = end - start;
                    Vector point = value - start;

                    // Only the part of the offset along that direction counts, so moving the
                    // handle sideways does not change Distance.
                    Vector projection = point.GetProjection(linearStart, Vector.Empty);

                    Vector perpendicular = linearStart.GetPerpendicular();

                    // The cross product with the perpendicular depends only on the along-direction
                    // part, and its sign flips across the distance-0 point. Distance can therefore
                    // become negative, and it is 0 when the handle sits on that point.
                    double f = perpendicular.X * point.Y - perpendicular.Y * point.X;

                    ScaleElement.Distance = projection.Length * Math.Sign(f);
                }
            }
        }

        #endregion Properties

        public override void DragNew(Vector startPoint, Vector endPoint)
        {
            // Distance becomes the length of the drag, so a freshly dragged scale element starts
            // with a non-negative distance whatever the drag direction.
            ScaleElement.Distance = (startPoint - endPoint).Length;
        }

        /// <summary>
        /// Accepts any parent composite.
        /// </summary>
        public override bool IsValidParent(Framework.Model.ICompositeElement parent)
        {
            return true;
        }
    }

    [ExcludeDocumentation]
    public class ScaleMarksDesigner : ScaleElementDesigner
    {
        private ScaleMarks ScaleMarks
        {
            get
            {
                return Element as ScaleMarks;
            }
        }

        public override void InitNew()
        {
            base.InitNew();

            // Set after the base setup, so new scale marks start with a diamond shape.
            ScaleMarks.Shape = new DiamondShape();
        }
    }

    [ExcludeDocumentation]
    public class LineElementDesigner : InstrumentationElementDesigner
    {
        #region Properties

        #region LineElement

        public LineElement LineElement
        {
            get
            {
                return Element as LineElement;
            }
        }

        #endregion

        #endregion Properties

        #region Methods

        public override void DragNew(Vector startPoint, Vector endPoint)
        {
            LineElement.StartPoint = startPoint;
            LineElement.EndPoint = endPoint;
        }

        /// <summary>
        /// Draws a fixed-length arrow of 35 units at each end of the line, both pointing from start
        /// toward end. The two arrows are grouped, and then the base class draws its own adornments
        /// on top.
        /// </summary>
        public override void PaintAdornments(GraphicStream stream, Framework.Model.Viewing.View view)
        {
            double arrowLength = 35;
            SimpleStroke arrowStroke = new SimpleStroke(LineStyle.Solid, System.Drawing.Color.Blue, 1);

            Vector viewStart = view.ToView(LineElement, LineElement.StartPoint);
            Vector viewEnd = view.ToView(LineElement, LineElement.EndPoint);

            // Taken from the element's own start and end points; only its orientation matters once
            // its length is forced to 35 below.
            Vector direction = LineElement.EndPoint - LineElement.StartPoint;

            stream.BeginGroup();

            direction.Length = arrowLength;

            // The first arrow runs inward from the start point and the second ends exactly at the
            // end point.
            DrawArrow(stream, arrowStroke, viewStart, viewStart + direction);
            DrawArrow(stream, arrowStroke, viewEnd - direction, viewEnd);

            stream.EndGroup();

            base.PaintAdornments(stream, view);
        }

        #endregion Methods
    }

    [ExcludeDocumentation]
    public class InstrumentationNewTool : Framework.Model.Design.NewElementTool
    {
        public InstrumentationNewTool(ViewManager manager, Type elementType)
            : base(manager, elementType)
        {

        }

        /// <summary>
        /// The instrument being edited, available only when the current view is an ElementView
        /// whose element is an Instrument; otherwise null.
        /// </summary>
        protected Instrument Instrument
        {
            get
            {
                if (Manager.View is ElementView)
                {
                    return (Manager.View as ElementView).Element as Instrument;
                }

                return null;
            }
        }

        public override void MouseDown(Framework.Model.MouseArguments args)
        {
            // Only the left button starts placing an element; other buttons are swallowed without
            // reaching the base tool.
            if (args.Button == System.Windows.Forms.MouseButtons.Left)
            {
                base.MouseDown(args);
            }
        }

        public override void Paint(Framework.Model.PaintArguments args)
        {
            base.Paint(args);

            // After the base tool paints, the instrument's own designer repaints through the
            // designer host. This keeps the instrument's design-time drawing visible while a new
            // element is placed. Nothing extra is drawn without a host or an instrument.
            SysaVel.Framework.Model.Design.IElementDesignerHost host = (SysaVel.Framework.Model.Design.IElementDesignerHost)Manager.GetService(typeof(SysaVel.Framework.Model.Design.IElementDesignerHost));

            if (host != null && Instrument != null)
            {
                (host.GetDesigner(Instrument) as InstrumentationElementDesigner).Paint(args, Manager.View, false);
            }
        }
    }
   
}
