/*
 * Abstract base for elements whose geometry is an axis-aligned rectangle stored as a center point
 * plus a size. Setting either property to a different value runs the OnBoundsChanged hook, then
 * Recalculate, then Invalidate, in that order. Bounds derives the rectangle from center and size
 * and passes it through GetPositiveRectangle. Hit testing and the bounding box both read that same
 * rectangle.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Instrumentation.Model
{
    /// <summary>
    /// Represents the element that is drawn as a rectangle.
    /// </summary>
    [ToolboxImage(typeof(RectangleElement))]
    [Designer(typeof (RectangleElementDesigner), typeof (ElementDesigner))]
    public abstract class SimpleRectangleElement : Element
    {
        #region	Constructors

        protected SimpleRectangleElement()
        {
        }

        #endregion

        #region	Center

        private Vector center;

        /// <summary>
        /// Determines center point of the element.
        /// </summary>
        [Calculable]
        [Category("Geometry")]
        [ControlPoint(PointMode.Move,true)]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description", "RectangleElement.Center", "Determines center point of the element.")]
        public Vector Center
        {
            get { return center; }
            set
            {
                // Assigning an equal value skips the hook, recalculation and redraw.
                if (center != value)
                {
                    center = value;
                    OnBoundsChanged();
                    Recalculate();
                    Invalidate();
                }
            }
        }

        #endregion

        #region	Size

        private Vector size;

        /// <summary>
        /// Determines the size of the element.
        /// </summary>
        [Calculable]
        [Category("Geometry")]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description", "RectangleElement.Size", "The size of the element.")]
        public Vector Size
        {
            get { return size; }
            set
            {
                if (size != value)
                {
                    size = value;
                    OnBoundsChanged();
                    Recalculate();
                    Invalidate();
                }
            }
        }

        #endregion

        #region	Bounds

        /// <summary>
        /// Derived classes override this to react to geometry changes; it runs before Recalculate
        /// and Invalidate in both setters.
        /// </summary>
        protected virtual void OnBoundsChanged()
        {
        }

        [Browsable(false)]
        public VectorRectangle Bounds
        {
            // Location is the center minus half the size: Center (10,10) with Size (4,-2) gives
            // location (8,11) and size (4,-2) before GetPositiveRectangle is applied.
            get { return new VectorRectangle(Center - Size/2d, Size).GetPositiveRectangle(); }
            set
            {
                // Center is set before Size, so each one that actually changes runs its own hook,
                // recalculation and redraw; a rectangle at (0,0) with size (6,4) yields center
                // (3,2).
                Center = value.Location + value.Size/2d;
                Size   = value.Size;
            }
        }

        #endregion

        #region	Hit Test

        public override bool GetHitTest(Vector point)
        {
            return Bounds.Contains(point);
        }

        #endregion

        #region	Get Boxes

        public override VectorRectangle GetBoundedBox()
        {
            return Bounds;
        }

        #endregion
    }
}
