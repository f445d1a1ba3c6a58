/*
 * Renders one instance of a detail band onto the engine's production page and moves to a new page
 * or column when the band does not fit. Render checks the band's conditions; DoRender then raises
 * Generate, applies the before and after page and column flags, measures the band, renders its
 * controls and cross bands, feeds the aggregates and adds the band's height to Engine.UsedHeight.
 * When CanBreak is set, RenderOnPages takes over control placement: it renders what fits, cuts
 * breakable controls at the page bottom, and recursively carries deferred controls and split-off
 * pieces to the following pages or columns. All positioning shares the engine's Caret, UsedHeight,
 * FreeHeight and PageRenderArea, so CalculateCaretPosition is rerun after every page or column
 * change, before anything is rendered there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Drawing.Design;

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Represent a base class for a detail band.
    /// </summary>
    public class DetailBase : AggregatesRegularBand
    {
        /// <summary>
        /// Extra room, added to RenderHeight, that must still be free before a non-breaking band is
        /// rendered on the current page; DoRender does not check it when CanBreak is set.
        /// </summary>
        private double minSpaceAfter;

        /// <summary>
        /// Gets or sets the value, determined minimum space beetween bands bottom and page bottom margins.
        /// </summary>
        [XSerializable]
        [DefaultValue(0d)]
        [Category("Render")]
        [TypeConverter(typeof(MeasuredDoubleConverter))]
        [ReportBindable]
        [LocalizableDescription("Reporting.Descriptions", "DetailBase.MinSpaceAfter", "Determines minimum space beetween bands bottom and page bottom margins.")]
        public double MinSpaceAfter { get { return minSpaceAfter; } set { minSpaceAfter = value; } }

        /// <summary>
        /// Selects the rendering path: false renders the children in one piece after DoRender has
        /// made room for them, true hands them to RenderOnPages, which can spread them over several
        /// pages or columns.
        /// </summary>
        private bool canBreak;
        /// <summary>
        /// Gets or sets the value, indicated whether the breakable elements will break.
        /// </summary>
        [XSerializable]
        [DefaultValue(false)]
        [Category("Render")]
        [LocalizableDescription("Reporting.Descriptions", "DetailBase.CanBreak", "Indicates whether the breakable elements will break.")]
        public bool CanBreak { get { return canBreak; } set { canBreak = value; } }

        protected override string GetSectionCaption()
        {
            return base.GetSectionCaption();
        }

        protected override Color GetSectionCaptionColor()
        {
            return Color.LightSteelBlue;
        }

        public override void Render()
        {
            RenderInstance();
            Engine.CheckCancel();
        }

        void RenderInstance()
        {
            // When the conditions fail, DoRender is skipped, and with it the Generate event it
            // raises.
            if (!CheckConditions())
            {
                return;
            }

            DoRender();
        }

        /// <summary>
        /// Empty hook that DoRender calls after the controls and cross bands are rendered and
        /// before the aggregates are processed.
        /// </summary>
        internal virtual void OnRenderVisibleInstance()
        {
        }

        protected override void RenderControls()
        {
            if (!CanBreak)
            {
                foreach (ReportControl control in Controls)
                {
                    if ((!(control is Section)) && (control.Visible))
                    {
                        control.Render();
                    }
                }
            }
            else
            {
                RenderOnPages(Controls, false, 0, RenderHeight);
            }
        }

        /// <summary>
        /// Scans everything already on the production page, not just this band's children, for
        /// controls that reach below the render area; each breakable one is cut at the height still
        /// available to it (render area bottom minus its top), and the non-null pieces returned by
        /// Break are collected.
        /// </summary>
        List<ReportControl> GetSplitControls()
        {
            List<ReportControl> newControls = new List<ReportControl>();
            foreach (ReportControl control in Engine.ProductionPage.Controls)
            {
                VectorRectangle vr = control.Bounds;
                if (vr.Bottom > Engine.PageRenderArea.Bottom)
                {
                    IBreakable breakable = control as IBreakable;
                    if (breakable != null && breakable.CanBreak)
                    {
                        ReportControl newControl = breakable.Break(Engine.PageRenderArea.Bottom - control.Location.Y, Engine);
                        if (newControl != null)
                        {
                            newControls.Add(newControl);
                        }
                    }
                }
            }
            return newControls;
        }

        /// <summary>
        /// Returns how far the highest control sits above zero, or 0 when none has a negative Y;
        /// for tops 5, -3 and -7 the minimum is -7 and the result is 7.
        /// </summary>
        double GetShift(List<ReportControl> controls)
        {
            double result = 0;
            foreach (ReportControl control in controls)
            {
                result = Math.Min(result, control.Location.Y);
            }
            return Math.Abs(result);
        }

        /// <summary>
        /// With PageRenderArea.Top 20, UsedHeight 0 and piece tops -7 and 3, the shift of 7 places
        /// them at 20 and 30; dx keeps them in step with a column change. Returns the tallest
        /// piece's height, not the combined extent.
        /// </summary>
        double PlaceSplitControls(List<ReportControl> controls, double dx)
        {
            double yShift = GetShift(controls);
            double maxHeight = 0;
            foreach (ReportControl control in controls)
            {
                control.Location = new Vector(
                    control.Location.X + dx,
                    yShift + control.Location.Y + Engine.PageRenderArea.Top + Engine.UsedHeight
                    );
                Engine.ProductionPage.Controls.Add(control);
                maxHeight = Math.Max(maxHeight, control.Size.Height);
            }
            return maxHeight;
        }

        /// <summary>
        /// Each call renders the controls of rcs that fit and defers the rest. On recursion prepare
        /// is true, so the caret is recomputed for the new page and the deferred controls are
        /// prepared again; shift moves them up by the height already consumed, and lastHeight is
        /// the band height still to be placed.
        /// </summary>
        void RenderOnPages(ReportControlCollection rcs, bool prepare, double shift, double lastHeight)
        {
            Engine.CheckCancel();

            ReportControlCollection brokenControls = new ReportControlCollection();

            if (prepare)
            {
                CalculateCaretPosition();
            }
            Engine.Caret += new Vector(0, shift);

            foreach (ReportControl control in rcs)
            {
                if ((!(control is Section)) && (control.Visible))
                {
                    if (prepare)
                    {
                        control.Prepare();
                        control.GrowRenderHeight(RenderHeight);
                    }
                    VectorRectangle pageArea = Engine.PageRenderArea;
                    // The render area's height is compared with tops measured from UsedHeight, not
                    // from the page origin.
                    double pageTop = pageArea.Height;
                    double controlTop = control.Location.Y + Engine.UsedHeight + shift;
                    // A breakable control that can break is rendered if its top fits; its overflow is cut off
                    // later by GetSplitControls.
                    if (controlTop + control.RenderHeight <= pageTop || (control is IBreakable && ((IBreakable)control).CanBreak && controlTop <= pageTop))
                    {
                        control.Render();
                    }
                    else
                    {
                        brokenControls.Add(control);
                    }
                }

            }
            List<ReportControl> splitControls = GetSplitControls();
            // When nothing was split, every control in rcs was deferred, and the page or column is
            // still empty, another page would offer no more room, so the deferred controls are
            // rendered here anyway with the caret shift undone.
            if (splitControls.Count == 0 && brokenControls.Count == rcs.Count && (Engine.IsClearPage || Engine.IsClearColumn))
            {
                Engine.Caret -= new Vector(0, shift);
                foreach (ReportControl rc in brokenControls)
                {
                    rc.Render();
                }
            }
            else
            {
                double standStringHeight = lastHeight;
                double fs = Math.Max(0, Engine.FreeHeight);
                // Example: lastHeight 100, FreeHeight 30, topmost deferred Y 40 and shift 0 give
                // max(70, 60) = 70 and minus -30. With no deferred controls GetMinTop returns
                // Double.MaxValue, so only the free-height term counts.
                double newHeight = Math.Max(standStringHeight - fs, standStringHeight - GetMinTop(brokenControls) - shift);
                double minus = newHeight - standStringHeight;
                double dx = 0;
                // A new page or column is opened only when something remains: deferred controls
                // with positive height left, or split pieces.
                if (newHeight > 0 && brokenControls.Count > 0 ||
                    splitControls.Count > 0)
                {
                    Engine.IsClearPage = false;
                    // dx is how far ColumnDX moved with the new column, so the split pieces follow
                    // it horizontally; on a new page dx stays 0.
                    if (Engine.ColumnsCount > 1)
                    {
                        dx = Engine.ColumnDX;
                        Engine.IsClearColumn = false;
                        Engine.NewColumn();
                        dx = Engine.ColumnDX - dx;
                    }
                    else
                    {
                        Engine.NewPage(SydeBySide);
                    }
                    CalculateCaretPosition();
                    if (!CheckConditions())
                    {
                        return;
                    }
                    double breakedControlsHeight = PlaceSplitControls(splitControls, dx);
                    // The band must be tall enough for both the remaining content and the tallest
                    // split piece.
                    RenderHeight = Math.Max(newHeight, breakedControlsHeight);
                    // minus + shift accumulates, so a control deferred twice is moved up by the
                    // height consumed on both earlier pages.
                    RenderOnPages(brokenControls, true, minus + shift, newHeight);
                }
            }
        }

        void ShiftTop(System.Collections.IEnumerable controls, double shift)
        {
            if (shift != 0)
            {
                foreach (ReportControl rc in controls)
                {
                    rc.Location += new Vector(0, shift);
                }
            }
        }

        double GetMinTop(System.Collections.IEnumerable controls)
        {
            double result = Double.MaxValue;
            foreach (ReportControl rc in controls)
            {
                result = Math.Min(rc.Location.Y, result);
            }
            return result;
        }

        void DoRender()
        {

            RaiseGenerate();

            // needNewPage becomes false only when the band is moved below; PrepareControls then
            // runs a second time for the new position.
            bool needNewPage = true;
            if (Visible)
            {
                if (NewColumnBefore)
                {
                    Engine.NewColumn();
                }
                if (NewPageBefore)
                {
                    Engine.ResetCross();
                    Engine.NewPage();
                }

                PrepareControls();

                needNewPage = true;
                CalculateRenderHeight();

                // A non-breaking band must fit whole together with MinSpaceAfter, otherwise it
                // goes to the next column in a multi-column layout or to a new page. It is
                // rendered there even if it is still taller than the free height.
                if (!CanBreak && Engine.FreeHeight < RenderHeight + minSpaceAfter)
                {
                    if (Engine.ColumnsCount > 1)
                    {
                        Engine.NewColumn();
                    }
                    else
                    {
                        Engine.NewPage(SydeBySide);
                    }
                    needNewPage = false;
                    if (!CheckConditions())
                    {
                        return;
                    }
                }

                if (!needNewPage)
                {
                    PrepareControls();
                }
                GrowControls();

                CalculateCaretPosition();

                RenderControls();

                RenderCrossBands();

                OnRenderVisibleInstance();

                ProcessAggregates();

                // Once this band is rendered the page and column are no longer empty, which the
                // clear-page test in RenderOnPages reads.
                Engine.IsClearColumn = false;
                Engine.IsClearPage = false;
                UpdatePageArea();

                if (NewPageAfter)
                {
                    Engine.NewPage();
                }

                if (NewColumnAfter)
                {
                    Engine.NewColumn();
                }
            }
        }

        /// <summary>
        /// Renders the CrossBand children from left to right by Location.X, then resets the
        /// engine's cross state and recalculates RenderHeight before UpdatePageArea adds it to
        /// UsedHeight; with no cross bands both steps are skipped.
        /// </summary>
        void RenderCrossBands()
        {
            List<ReportControl> crb = new List<ReportControl>();
            foreach (ReportControl re in Controls)
            {
                if (re is CrossBand)
                {
                    crb.Add(re);
                }
            }

            if (crb.Count > 0)
            {
                crb.Sort(delegate(ReportControl x, ReportControl y)
                    {
                        return Math.Sign(x.Location.X - y.Location.X);
                    }
                );

                foreach (CrossBand re in crb)
                {
                    re.Render();
                }
                Engine.ResetCross();
                CalculateRenderHeight();
            }

        }

        /// <summary>
        /// Sets the caret to the current column's X offset, just below the height already used in
        /// the page render area.
        /// </summary>
        protected override void CalculateCaretPosition()
        {
            Engine.Caret = new Vector(Engine.ColumnDX, Engine.PageRenderArea.Y + Engine.UsedHeight);
        }

        protected override void UpdatePageArea()
        {
            Engine.UsedHeight += RenderHeight;
            if (MasterBand != null && MasterBand.NewPageRender)
            {
                Engine.repeatedHeadersHeight += RenderHeight;
            }
        }
    }

}
