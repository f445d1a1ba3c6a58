/*
 * Base for composite elements placed by a center point and a size, with their rectangle derived
 * from the two. Changing either recalculates and invalidates the element. Painting draws the
 * element's own content, supplied by subclasses through DrawContent, inside a graphics group, then
 * paints the child elements. Hit testing prefers children over the element's own body.
 */
using System;
using System.ComponentModel;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Expressions;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Instrumentation.Model;
using SysaVel.Charts.Design;
using SysaVel.Framework.Model.Design;

namespace SysaVel.Charts
{
    /// <exclude/>
    [System.ComponentModel.Designer (typeof(RectangleCompositeDesigner), typeof(ElementDesigner))]
    public abstract class RectangleComposite : Composite
    {
        #region Fields and properties

        #region Center
        Vector center;

        /// <summary>
        /// Determines center point of the element.
        /// </summary>
        [XSerializable]
        [ControlPoint (PointMode.Move, true)]
        [Calculable]
        [Category ("Geometry")]
        [LocalizableDescription ("Instrumentation.Model.Description", "RectangleElement.Center", "Determines center point of the element.")]
        public Vector Center 
        {
            get	
            { 
                return center;
            }
            set	
            { 
                // Only an actual change triggers Recalculate and then Invalidate, so assigning the
                // same value does no work.
                if( center != value)
                {
                    center = value;
                    Recalculate ();
                    Invalidate ();
                }
            }
        }
        #endregion Center

        #region Size
        Vector size;

        /// <summary>
        /// The size of the element.
        /// </summary>
        [XSerializable]
        [Calculable]
        [Category ("Geometry")]
        [LocalizableDescription ("Instrumentation.Model.Description", "RectangleElement.Size", "The size of the element.")]
        public Vector Size 
        {
            get	
            { 
                return size;
            }
            set	
            { 
                if ( size != value)
                {
                    size = value;
                    Recalculate ();
                    Invalidate ();
                }
            }
        }
        #endregion Size

        [Browsable (false)]
        public VectorRectangle  Bounds
        {
            get 
            {
                // The top-left corner is Center - Size / 2; center (10,10) with size (4,6) gives
                // location (8,7).
                return new VectorRectangle (Center - Size / 2,Size).GetPositiveRectangle ();
            }
            set 
            {
                // Center is set before Size, and each setter may recalculate and invalidate
                // separately; location (8,7) with size (4,6) gives center (10,10).
                Center = value.Location + value.Size / 2;
                Size = value.Size;
            }
        }

        #endregion Fields and properties

        /// <summary>
        /// Same rectangle as Bounds, but built from the fields directly.
        /// </summary>
        public override VectorRectangle GetBoundedBox()
        {
            return new VectorRectangle(center - size / 2, size).GetPositiveRectangle ();
        }

        /// <summary>
        /// Empty hook that derived elements override to draw their body.
        /// </summary>
        protected virtual void DrawContent (PaintArguments args)
        {
        }

        public override void OnPaint (PaintArguments args)
        {
            Vector s = this.Size;
            // A width or height of 0.001 or less skips all painting, children included.
            if (s.Width <= 0.001)
                return;
            if (Size.Height <= 0.001)
                return;

            // Own content is grouped with the element's smoothing mode; children are painted after
            // the group, so they appear on top.
            args.Stream.BeginGroup ();
            args.Stream.SetSmoothMode (Smooth);
            DrawContent (args);
            args.Stream.EndGroup ();

            // inner elements
            foreach (Element element in Elements)
            {
                element.Paint (args);
            }
        }

        /// <summary>
        /// Children are tested first, then the element's own box; returns null when neither
        /// contains the point.
        /// </summary>
        public override IElement GetElementAt(Vector point)
        {
            // inner elements
            IElement element = base.GetElementAt(point);
            if (element != null)
                return element;

            // body
            if (GetBoundedBox().Contains(point))
                return this;

            // nothing found
            return null;
        }
    }
}
