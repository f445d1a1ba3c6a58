/*
 * Base for trajectories that dock to their instrument and leave room for the scales they contain.
 * Subclasses supply the geometry (mapping between percentages and points, start distance) and a
 * RecalculatePosition step, which Calculate runs before the base calculation. Changing Margins
 * triggers that recalculation. GetInsideSize and GetOutsideSize measure how far the child scales'
 * visible elements reach on each side, so a subclass can offset itself from the instrument edges.
 * The Style, Smooth, Fill and Stroke members are inert: they return null or false, drop assigned
 * values and are hidden from the property browser.
 */
#region Using directives

using System;
using System.ComponentModel;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;

#endregion Using directives

namespace SysaVel.Instrumentation.Model
{
    public abstract class DockableTrajectoryBase : Composite, ITrajectory
    {
        private Margins margins = Margins.Empty;

        protected DockableTrajectoryBase()
        {

        }

        #region ITrajectory Members

        public abstract Vector PercentToPoint(double portion, double radius);

        #endregion ITrajectory Members

        #region ITrajectory Members

        [Browsable(false)]
        public string Style
        {
            get { return null; }
            set { }
        }

        [Browsable(false)]
        public bool Smooth
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        public Fill Fill
        {
            get { return null; }
            set { }
        }

        [Browsable(false)]
        public Stroke Stroke
        {
            get { return null; }
            set { }
        }

        [DefaultValue(typeof(Margins), "0;0;0;0")]
        [Category("Geometry")]
        [LocalizableDescription("Instrumentation.Model.Description", "DockableTrajectoryBase.Margins", "Determines Trajectory margins.")]
        [XSerializable]
        public Margins Margins
        {
            get
            {
                return margins;
            }
            set
            {
                // Only a real change recalculates and repaints, so assigning equal margins does
                // nothing.
                if (this.Margins != value)
                {
                    margins = value;
                    Recalculate();
                    Invalidate();
                }
            }
        }

        #endregion ITrajectory Members

        protected override void Calculate()
        {
            // Position first, so the base calculation works on the updated geometry.
            RecalculatePosition();

            base.Calculate();
        }

        /// <summary>
        /// Measures one scale's extent for a docking side; a scale that is not a Composite measures
        /// 0, and hidden elements are skipped. Center-docked elements count by the largest one.
        /// Inside or outside elements add up their size plus padding, and half the widest center
        /// element is added on top. Example: outside elements of size 5 (padding 1) and 3 (padding
        /// 0), with widest center 4, give 6 + 3 + 2 = 11.
        /// </summary>
        private double GetScaleSize(IScale scale, ScaleDocking dock)
        {
            double size = 0.0;

            Composite sc = scale as Composite;

            if (sc != null)
            {
                switch (dock)
                {
                    case ScaleDocking.Center:
                        foreach (Element element in sc.Elements)
                        {
                            IScaleElement scaleElement = element as IScaleElement;

                            if (scaleElement != null && scaleElement.Dock == ScaleDocking.Center && scaleElement.Visible)
                            {
                                size = Math.Max(size, scaleElement.GetSize());
                            }
                        }
                        break;

                    case ScaleDocking.Inside:
                    case ScaleDocking.Outside:
                        foreach (Element element in sc.Elements)
                        {
                            IScaleElement scaleElement = element as IScaleElement;

                            if (scaleElement != null && scaleElement.Dock == dock && scaleElement.Visible)
                            {
                                size += scaleElement.GetSize() + scaleElement.Padding;
                            }
                        }

                        size += GetScaleSize(scale, ScaleDocking.Center) / 2.0;
                        break;
                }
            }

            return size;
        }

        /// <summary>
        /// Takes the largest extent over all child scales for that side. Starting from 0 means the
        /// result is never negative and is 0 when there are no scales.
        /// </summary>
        private double GetSize(ScaleDocking dock)
        {
            double size = 0.0;

            foreach (Element element in Elements)
            {
                IScale scale = element as IScale;

                if (scale != null)
                {
                    size = Math.Max(size, GetScaleSize(scale, dock));
                }
            }

            return size;
        }

        protected double GetInsideSize()
        {
            return GetSize(ScaleDocking.Inside);
        }

        protected double GetOutsideSize()
        {
            return GetSize(ScaleDocking.Outside);
        }

        public abstract double PointToPercent(Vector point);

        #region ITrajectory Members

        public abstract double StartDistance
        {
            get;
        }

        #endregion

        /// <summary>
        /// Called from Calculate; Guide, for example, uses it to snap its end points to the
        /// instrument bounds.
        /// </summary>
        protected abstract void RecalculatePosition();
    }
}
