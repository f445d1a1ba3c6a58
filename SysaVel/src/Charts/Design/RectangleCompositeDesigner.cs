/*
 * Lets a RectangleComposite be resized in a designer through eight control points: four edge
 * midpoints and four corners. Each getter reads the current Bounds. Each setter recomputes Size
 * from the dragged point's distance to the center, so the center stays fixed and opposite handles
 * behave alike. DragNew and EndDrag normalize the bounds to a positive size.
 */
using System;
using System.Windows.Forms;

using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Framework.Drawing;

namespace SysaVel.Charts.Design
{
    /// <summary>
    /// Designer whose members all read and write the element through the Rectangle property.
    /// </summary>
    [SysaVel.Framework.ExcludeDocumentation]
    public class RectangleCompositeDesigner : SysaVel.Instrumentation.Model.Design.InstrumentationElementDesigner
    {
        /// <summary>
        /// Returns null when Element is not a RectangleComposite; every member below dereferences
        /// it, so they assume it is one.
        /// </summary>
        public RectangleComposite Rectangle
        {
            get { return Element as RectangleComposite; }
        }

        public RectangleCompositeDesigner()
            : base()
        {
        }

        /// <summary>
        /// Height becomes twice the vertical distance from the center to the dragged point, and
        /// width is kept. For example, center Y 50 and point Y 30 give height 40, so top and bottom
        /// handles resize symmetrically.
        /// </summary>
        private Vector GetNewHeight(Vector value)
        {
            Vector size = Rectangle.Size;

            return new Vector(size.X, Math.Abs(Rectangle.Center.Y - value.Y) * 2 );
        }

        /// <summary>
        /// Width becomes twice the horizontal distance from the center to the point, and height is
        /// kept.
        /// </summary>
        private Vector GetNewWidth(Vector value)
        {
            Vector center = Rectangle.Center;

            return new Vector(Math.Abs(center.X - value.X) * 2, Rectangle.Size.Y);
        }

        /// <summary>
        /// For example, center (10,10) and point (4,16) give (6,-6)*2 = (12,-12), which becomes
        /// (12,12). Any corner yields the same size.
        /// </summary>
        private Vector GetNewSize(Vector value)
        {
            return GetPositiveVector((Rectangle.Center - value) * 2);
        }
        
        
        /// <summary>
        /// The getter returns the midpoint of the top edge; the setter uses only the point's Y.
        /// </summary>
        [ControlPoint(PointMode.SizeNS, false, DependsOn = new string[] { "Size" })]
        public Vector TopPoint 
        { 
            get
            {
                VectorRectangle bounds = Rectangle.Bounds;
                
                return (bounds.TopLeft + Rectangle.Bounds.TopRight)/2;
            }
            set { Rectangle.Size = GetNewHeight(value); }
        }
        
        [ControlPoint(PointMode.SizeNS, false, DependsOn = new string[] { "Size" })]
        public Vector BottomPoint 
        { 
            get
            {
                VectorRectangle bounds = Rectangle.Bounds;
                return (bounds.BottomLeft + Rectangle.Bounds.BottomRight)/2;
            }
            set { Rectangle.Size = GetNewHeight(value); }
        }

        /// <summary>
        /// The setter uses only the point's X; the getter returns the midpoint of the left edge.
        /// </summary>
        [ControlPoint(PointMode.SizeWE, false, DependsOn = new string[] { "Size" })]
        public Vector LeftPoint
        {
            get
            {
                VectorRectangle bounds = Rectangle.Bounds;
                return (bounds.TopLeft + Rectangle.Bounds.BottomLeft)/2;
            }
            set { Rectangle.Size = GetNewWidth(value); }
        }
        
        [ControlPoint(PointMode.SizeWE, false, DependsOn = new string[] { "Size" })]
        public Vector RightPoint
        {
            get
            {
                VectorRectangle bounds = Rectangle.Bounds;
                return (bounds.TopRight + Rectangle.Bounds.BottomRight)/2;
            }
            set { Rectangle.Size = GetNewWidth(value); }
        }

        /// <summary>
        /// Corner setters change width and height together about the fixed center.
        /// </summary>
        [ControlPoint(PointMode.SizeNWSE, false, DependsOn = new string[] { "Size" })]
        public Vector TopLeftPoint
        {
            get { return Rectangle.Bounds.TopLeft; }
            set { Rectangle.Size = GetNewSize(value); }
        }

        [ControlPoint(PointMode.SizeNESW, false, DependsOn = new string[] { "Size" })]
        public Vector TopRightPoint
        {
            get { return Rectangle.Bounds.TopRight; }
            set { Rectangle.Size = GetNewSize(value); }
        }

        [ControlPoint(PointMode.SizeNWSE, false, DependsOn = new string[] { "Size" })]
        public Vector BottomRightPoint
        {
            get { return Rectangle.Bounds.BottomRight; }
            set { Rectangle.Size = GetNewSize(value); }
        }

        [ControlPoint(PointMode.SizeNESW, false, DependsOn = new string[] { "Size" })]
        public Vector BottomLeftPoint
        {
            get { return Rectangle.Bounds.BottomLeft; }
            set { Rectangle.Size = GetNewSize(value); }
        }

        /// <summary>
        /// Normalizes so that dragging up or left still gives a positive size. For example, start
        /// (10,10) and end (4,6) give size (-6,-4) before normalizing.
        /// </summary>
        public override void DragNew(Vector startPoint, Vector endPoint)
        {
            Rectangle.Bounds = new VectorRectangle(startPoint, endPoint - startPoint).GetPositiveRectangle();
        }

        /// <summary>
        /// Normalizes the bounds before the base designer finishes the drag.
        /// </summary>
        public override void EndDrag(object adornment)
        {
            VectorRectangle bounds = Rectangle.Bounds;
            bounds = bounds.GetPositiveRectangle();
            Rectangle.Bounds = bounds;

            base.EndDrag(adornment);
        }


        /// <summary>
        /// Takes the absolute value of each component separately.
        /// </summary>
        private static Vector GetPositiveVector(Vector vector)
        {
            return new Vector(Math.Abs(vector.X), Math.Abs(vector.Y));
        }
    }
}
