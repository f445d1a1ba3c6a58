/*
 * Renders a series of PointSeriesValue items as circles whose size follows each value's Radius.
 * CreateElementsForSeries finds the largest radius and derives a scale coefficient from MaxRadius:
 * a constant, a percent of the chart area's larger side, or 25% for Auto. It takes a floor from
 * MinRadius: a constant, a percent, or 1% for Auto. It then builds one Ellipse per series value
 * through GetElementAtValue. Each ellipse is centred at the series point for its argument and
 * value, colored from the palette by a running element index, and filled flat or with a spherical
 * gradient per DrawingStyle.
 */
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using System;
using System.ComponentModel;

namespace SysaVel.Charts
{
    /// <summary>
    /// Defines the appearance of series consisting of PointSeriesValue elements.
    /// </summary>
    public class PointSeriesView : SimpleAxisSeriesView
    {
        /// <summary>
        /// Fill style for points and legend badges; None gives the flat palette fill.
        /// </summary>
        private PointSeriesDrawingStyle drawingStyle = PointSeriesDrawingStyle.None;
        /// <summary>
        /// Target for the largest drawn radius; Auto means 25% of the chart area's larger dimension
        /// (see GetCoefficient).
        /// </summary>
        private SmartValue maxRadius = SmartValue.Auto;
        /// <summary>
        /// Floor for every drawn radius; Auto means 1% of the chart area's larger dimension.
        /// </summary>
        private SmartValue minRadius = SmartValue.Auto;

        #region SeriesView implementation

        public override bool IsValueLegendItemSupported
        {
            get { return true; }
        }

        [XSerializable]
        [Category("Behaviour")]
        [LocalizableDescription("Charts.Description",
        "PointSeriesView.DrawingStyle",
        "Determines points drawing style.")]
        [DefaultValue(PointSeriesDrawingStyle.None)]
        public PointSeriesDrawingStyle DrawingStyle
        {
            get
            {
                return drawingStyle;
            }
            set
            {
                // Only a real change calls OnSeriesViewChanged, so assigning the current style
                // again does nothing.
                if (drawingStyle != value)
                {
                    drawingStyle = value;
                    OnSeriesViewChanged(new EventArgs());
                }
            }
        }

        [XSerializable]
        [LocalizableDescription("Charts.Description", "PointSeriesView.MaxRadius",
            "Determines maximum radius of series points.")]
        [DefaultValue(typeof(SmartValue), "Auto")]
        [Category("Behaviour")]
        [TypeConverter(typeof(SmartValuePointSeriesViewMaxRadiusConverter))]
        public SmartValue MaxRadius
        {
            get { return maxRadius; }
            // Unlike DrawingStyle, this setter and MinRadius's call no change notification.
            set { maxRadius = value; }
        }

        [XSerializable]
        [Category("Behaviour")]
        [LocalizableDescription("Charts.Description", "PointSeriesView.MinRadius",
            "Determines the minimum radius of the series points.")]
        [TypeConverter(typeof(SmartValuePointSeriesViewMinRadiusConverter))]
        [DefaultValue(typeof(SmartValue), "Auto")]
        public SmartValue MinRadius
        {
            get { return minRadius; }
            set { minRadius = value; }
        }

        /// <summary>
        /// Create elements for the series.
        /// </summary>
        protected override void CreateElementsForSeries(Series series)
        {
            // Largest radius among the point values; it stays 0 when the series has no point
            // values, and then the scale coefficient below is 0.
            double maxRadius = 0;

            for (int i = 0; i < series.Values.Count; i++)
            {
                // Values of other types are skipped here, so they don't affect the scale.
                PointSeriesValue value = series.Values[i] as PointSeriesValue;
                if (value != null)
                {
                    maxRadius = Math.Max(maxRadius, value.Radius);
                }
            }

            // Example: MaxRadius Constant 20 and a largest Radius of 4 give coefficient 5, so a
            // point with Radius 2 is scaled to 10.
            double coefficient = GetCoefficient(maxRadius);
            double minRadius = 0;

            // This local shadows the field and becomes the floor passed to every element. Example:
            // MinRadius Percent 2 on a 400 by 300 area gives 400 / 100 * 2 = 8. Any kind outside
            // these three cases leaves 0.
            switch (this.MinRadius.Kind)
            {
                case SmartValueKind.Constant:
                    minRadius = this.MinRadius.Value;
                    break;
                case SmartValueKind.Percent:
                    minRadius = this.CalculateRadiusByChartArea(this.MinRadius.Value);
                    break;
                case SmartValueKind.Auto:
                    minRadius = this.CalculateRadiusByChartArea(1);
                    break;
            }

            // The series' own view, not necessarily this instance, clears its stored value
            // rectangles and builds the elements.
            PointSeriesView view = series.View as PointSeriesView;
            view.ClearSeriesValueRectangles();
            view.ClearSeriesValueRectangles();
            // Every SeriesValue gets an element, even one that isn't a PointSeriesValue;
            // GetElementAtValue returns a bare Ellipse for those.
            for (int i = 0; i < series.Values.Count; i++)
            {
                SeriesValue value = series.Values[i] as SeriesValue;
                if (value != null)
                {
                    series.AddElement(
                                        view.GetElementAtValue(
                                                                series,
                                                                value,
                                                                coefficient,
                                                                minRadius
                                                            )
                                    );
                }
            }
        }

        /// <summary>
        /// Builds the Ellipse for one value. The size is Radius times k, raised to at least
        /// minRadius. Stroke and fill come from the palette slot given by GetNextElementIndex. A
        /// value that isn't a PointSeriesValue returns a new Ellipse with no size, stroke, center
        /// or fill set here.
        /// </summary>
        protected virtual Element GetElementAtValue(Series series, SeriesValue seriesValue, double k, double minRadius)
        {
            Ellipse element = new Ellipse();
            PointSeriesValue value = seriesValue as PointSeriesValue;

            if (value != null)
            {
                double argument = series.GetArgumentBySeriesValue(value);
                int exelementIndex = 0;
                exelementIndex = GetNextElementIndex();
                // Example: Radius 2, k 5 and minRadius 8 give r = max(10, 8) = 10, while Radius 1
                // gives max(5, 8) = 8; Size uses r on both axes.
                double r = Math.Max(value.Radius * k, minRadius);
                element.Size = new Vector(r, r);
                element.Stroke = GetPaletteStroke(exelementIndex);
                // If mapping the point throws InvalidOperationException, the error is stored on
                // the series and the ellipse keeps its default center. Size, stroke and fill are
                // still set, and the element is still returned and added.
                try
                {
                    element.Center = series.GetPoint(argument, seriesValue.Value);

                    series.GetPoint(argument, 0);
                    // Records a segment from the argument's point at value 0 to the ellipse center
                    // for this series value.
                    Vector p = series.GetPoint(series.GetArgumentBySeriesValue(value), 0);
                    AddSeriesValueSegment(seriesValue, new Segment(p, element.Center));
                }
                catch (InvalidOperationException ex)
                {
                    series.Error = ex;
                }

                // The same palette index drives stroke and fill, so both come from one palette
                // entry.
                Fill paletteFill = GetPaletteFill(exelementIndex);
                switch (drawingStyle)
                {
                    case PointSeriesDrawingStyle.Concave:
                        element.Fill = GetConcaveFill(r, element.Center, paletteFill);
                        break;
                    case PointSeriesDrawingStyle.SoftEdge:
                        element.Fill = GetSoftEdgeFill(r, element.Center, paletteFill);
                        break;
                    case PointSeriesDrawingStyle.None:
                        element.Fill = paletteFill;
                        break;
                }
            }

            return element;
        }

        #endregion

        #region internal logic

        /// <summary>
        /// Spherical gradient: a shade 60 darker per channel at stop 0, 5 darker at 0.4, then the
        /// plain color from 0.5 to 1. Channels clamp at 0, e.g. red 40 gives 0 and 35. The derived
        /// colors are opaque because three-argument FromArgb sets alpha to 255.
        /// </summary>
        private Fill GetSoftEdgeFill(double radius, Vector center, Fill fill)
        {
            MultiGradientSphericalFill mgf = new MultiGradientSphericalFill(
                center, radius);

            System.Drawing.Color fillColor = fill.GetReplaceColor();
            System.Drawing.Color realColor = System.Drawing.Color.FromArgb(Math.Max((int)fillColor.R - 5, 0), Math.Max((int)fillColor.G - 5, 0), Math.Max((int)fillColor.B - 5, 0));
            System.Drawing.Color shadeColor = System.Drawing.Color.FromArgb(Math.Max((int)fillColor.R - 60, 0), Math.Max((int)fillColor.G - 60, 0), Math.Max((int)fillColor.B - 60, 0));

            mgf.Colors.Add(new GradientColor(shadeColor, 0));
            mgf.Colors.Add(new GradientColor(realColor, 0.4));
            mgf.Colors.Add(new GradientColor(fillColor, 0.5));
            mgf.Colors.Add(new GradientColor(fillColor, 1));

            return mgf;
        }

        /// <summary>
        /// Spherical gradient with stops at 10 darker (0), 30 lighter (0.2), 20 darker (0.21), then
        /// 20 lighter from 0.6 to 1. Lighter channels clamp at 255 and darker ones at 0, e.g. red
        /// 250 gives 255 at 0.2 and 255 from 0.6.
        /// </summary>
        private Fill GetConcaveFill(double radius, Vector center, Fill fill)
        {
            MultiGradientSphericalFill mgf = new MultiGradientSphericalFill(
                center, radius);

            System.Drawing.Color fillColor = fill.GetReplaceColor();

            System.Drawing.Color afterPointColor = System.Drawing.Color.FromArgb(Math.Min((int)fillColor.R + 20, 255), Math.Min((int)fillColor.G + 20, 255), Math.Min((int)fillColor.B + 20, 255));
            System.Drawing.Color pointShadeColor = System.Drawing.Color.FromArgb(Math.Max((int)fillColor.R - 5, 0), Math.Max((int)fillColor.G - 5, 0), Math.Max((int)fillColor.B - 5, 0));
            System.Drawing.Color innerShadeColor = System.Drawing.Color.FromArgb(Math.Max((int)fillColor.R - 20, 0), Math.Max((int)fillColor.G - 20, 0), Math.Max((int)fillColor.B - 20, 0));
            System.Drawing.Color plotLightColor = System.Drawing.Color.FromArgb(Math.Min((int)fillColor.R + 30, 255), Math.Min((int)fillColor.G + 30, 255), Math.Min((int)fillColor.B + 30, 255));
            System.Drawing.Color plotShadeColor = System.Drawing.Color.FromArgb(Math.Max((int)fillColor.R - 10, 0), Math.Max((int)fillColor.G - 10, 0), Math.Max((int)fillColor.B - 10, 0));

            mgf.Colors.Add(new GradientColor(plotShadeColor, 0));
            mgf.Colors.Add(new GradientColor(plotLightColor, 0.2));
            mgf.Colors.Add(new GradientColor(innerShadeColor, 0.21));
            mgf.Colors.Add(new GradientColor(afterPointColor, 0.6));
            mgf.Colors.Add(new GradientColor(afterPointColor, 1));

            return mgf;
        }

        /// <summary>
        /// Turns a percentage of the chart area's larger dimension into a radius; returns 0 without
        /// a series or chart area. Example: 25 on an 800 by 600 area gives 800 / 100 * 25 = 200.
        /// </summary>
        private double CalculateRadiusByChartArea(double percent)
        {
            double r = 0.0;

            if (this.Series != null)
            {
                ChartArea chartArea = this.Series.ChartArea;
                if (chartArea != null)
                {
                    Vector chartAreaSize = chartArea.Size;
                    r = Math.Max(chartAreaSize.X, chartArea.Size.Y) / 100 * percent;
                }
            }

            return r;
        }

        /// <summary>
        /// Scale factor that maps the largest value radius maxR onto the MaxRadius target. A zero
        /// maxR returns 0 before any division, and an unhandled Kind also leaves 0.
        /// </summary>
        private double GetCoefficient(double maxR)
        {
            double k = 0;
            if (maxR == 0)
            {
                return k;
            }
            switch (this.MaxRadius.Kind)
            {
                case SmartValueKind.Constant:
                    k = this.MaxRadius.Value / maxR;
                    break;
                case SmartValueKind.Percent:
                    k = (this.CalculateRadiusByChartArea(this.MaxRadius.Value) / maxR);
                    break;
                case SmartValueKind.Auto:
                    k = (this.CalculateRadiusByChartArea(25) / maxR);
                    break;
            }

            return k;
        }
        #endregion

        #region basic overrides

        /// <summary>
        /// Copies the stored stroke and fill and the three point settings into a new view.
        /// DrawingStyle goes through its setter, so it calls OnSeriesViewChanged when the style
        /// isn't None.
        /// </summary>
        public override SeriesView Clone()
        {
            PointSeriesView seriesView = new PointSeriesView();
            seriesView.Stroke = this.StoredStroke;
            seriesView.Fill = this.StoredFill;
            seriesView.MaxRadius = this.MaxRadius;
            seriesView.MinRadius = this.MinRadius;
            seriesView.DrawingStyle = this.DrawingStyle;
            return seriesView;
        }

        /// <summary>
        /// Tells designers such as DesignSeriesBindingPropertyTab which value type's properties to
        /// offer for binding.
        /// </summary>
        public override Type GetSeriesValueType()
        {
            return typeof(PointSeriesValue);
        }

        public override double GetSideIndent()
        {
            return 0;
        }

        /// <summary>
        /// Draws a circle centred in area with radius half its smaller side, outlined with the
        /// palette stroke for seriesValueIndex. Gradient fills get 2 * r as their radius, e.g. a 16
        /// by 12 area gives r = 6 and a gradient radius of 12. A null graphicStream draws nothing.
        /// </summary>
        public override void PaintLegendValueBadge(GraphicStream graphicStream, VectorRectangle area,
            int seriesValueIndex)
        {
            if (graphicStream != null)
            {
                double r = Math.Min(area.Width, area.Height) / 2;

                graphicStream.DrawCircle(
                    this.GetPaletteStroke(seriesValueIndex),
                    area.Center,
                    r);

                Fill fill = Fill.Empty;

                switch (this.DrawingStyle)
                {
                    case PointSeriesDrawingStyle.Concave:
                        fill = GetConcaveFill(2 * r, area.Center,
                            this.GetPaletteFill(seriesValueIndex));
                        break;
                    case PointSeriesDrawingStyle.SoftEdge:
                        fill = GetSoftEdgeFill(2 * r, area.Center,
                            this.GetPaletteFill(seriesValueIndex));
                        break;
                    case PointSeriesDrawingStyle.None:
                        fill = this.GetPaletteFill(seriesValueIndex);
                        break;
                }

                graphicStream.FillCircle(
                    fill,
                    area.Center,
                    r);
            }
        }

        /// <summary>
        /// The series-level badge is drawn like the badge of value index 0, so it uses palette
        /// index 0.
        /// </summary>
        public override void PaintLegendBadge(GraphicStream graphicStream, VectorRectangle area)
        {
            PaintLegendValueBadge(graphicStream, area, 0);
        }
        #endregion
    }
}
