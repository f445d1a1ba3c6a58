using System.Windows.Forms;
using SysaVel.Charts.Windows.Forms.Design;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model.Design;
using Line = SysaVel.Instrumentation.Model.Line;
using System.Drawing.Drawing2D;

namespace SysaVel.Charts
{
	/// <summary>
	/// Represents the base class of the settings for displaying chart series as spline.
	/// </summary>
	public abstract class SplineSeriesViewBase : SimpleAxisSeriesView
	{
        /// <summary>
        /// Gets a value indicating whether legend item for PointsValue type is supported.
        /// </summary>
        public override bool IsValueLegendItemSupported
        {
            get
            {
                return true;
            }
        }

		/// <summary>
		/// Returns the layout bounds.
		/// </summary>
		/// <param name="series">The series.</param>
		/// <param name="axisType">Which of two objects associated with AxisSeriesView this object.</param>
		/// <param name="allSeries">Массив серий, отрисовываемые argument и value которых будут отображены.</param>
		/// <returns>Возвращает границы вдоль <see cref="Axis"/>.</returns>
		public override Bounds GetBounds(Series series, AxisType axisType, Series[] allSeries)
		{
			// Bounds are fitted to the spline curve, which can overshoot the data points; the
			// argument axis and short series keep the base bounds.
			if(axisType == AxisType.Argument) 
				return base.GetBounds(series, axisType, allSeries);
			int n=series.Values.Count;
			// A series with fewer than three points uses the base bounds instead of being
			// interpolated.
			if (n<3) 
				return base.GetBounds(series, axisType, allSeries);	
			
			Vector []spiralPoints = new Vector[n];
            int i;
			double x;
			SeriesValue value;
			Vector val;
			for (i = 0; i < series.Values.Count; i++)
			{
				x = i;
				// When the argument lookup throws, the index is kept as the X coordinate.
				try
				{
					x = series.GetArgumentByIndex(i);
				}
				catch
				{
					
				}
				value = series.Values[i] as SeriesValue;
				if(value == null) 
					throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
                
				val = new Vector(x, value.Value);
				spiralPoints[i] = val;
			}
			// Counts points that have no later exact duplicate in X and Y (distinct points). Unless at
			// least three such points exist, the base bounds are used rather than the spline.
			int countNotEquals = 0;
            for (int ii=0;ii<spiralPoints.Length;ii++)
            {
                int countEquals = 0;
                for (int j=ii+1;j<spiralPoints.Length;j++) 
                {
                    if (spiralPoints[ii].X == spiralPoints[j].X && spiralPoints[ii].Y == spiralPoints[j].Y)
                        countEquals++;
                }
                if (countEquals == 0) 
                    countNotEquals++;
            }

            if (countNotEquals < 3)
                return base.GetBounds(series, axisType, allSeries);

            // The min and max of the interpolated curve become the value bounds, so a peak between
            // points stays inside the chart area.
            var interpolation = new CubicSplineInterpolation(spiralPoints);
            // X not strictly rising leaves the spline uncomputed (minimum above maximum); the base
            // bounds serve then.
            if (interpolation.MinValue > interpolation.MaxValue)
                return base.GetBounds(series, axisType, allSeries);
		    return new Bounds(interpolation.MinValue, interpolation.MaxValue);
		}

		/// <summary>
		/// Returns the distance between the first and the last elements of the series plot and the bounds of the chart area.
		/// Override to return the distance between predefined two points. It must be a positive number.
		/// </summary>
		/// <remarks>
		/// A small distance can not contain the first and / or last spot on the chart.
		/// Too big distance displayed on the chart series will be displayed in a small area.
		/// </remarks>
		/// <returns>Returns the distance between the first or last element and the bounds of a chart area.</returns>
		public override double GetSideIndent()
		{
			// No indent, so the curve reaches the edges of the chart area.
			return 0;
		}
		
		/// <summary>
		/// Draws the indicator of value for the <see cref="Framework.Charts.SeriesViewType.PointsValue"/> type.
		/// </summary>
		/// <param name="graphicStream"><see cref="GraphicStream"/> on which should be painted.</param>
		/// <param name="area">Rectangle indicator.</param>
		/// <param name="seriesValueIndex">The index of <see cref="Framework.Charts.SeriesValue"/> in series.</param>
		public override void PaintLegendValueBadge(GraphicStream graphicStream, VectorRectangle area, int seriesValueIndex)
		{
			// The per-value legend badge is the same as the series badge.
			PaintLegendBadge(graphicStream, area);
		}
	}
}
