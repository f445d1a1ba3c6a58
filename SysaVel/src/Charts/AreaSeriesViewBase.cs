using System;
using System.Drawing;
using System.Collections;
using SysaVel.Instrumentation;
using SysaVel.Framework.Drawing;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts {
	/// <summary>
	/// The base class of a specific area series whose elements are plotted against an axes.
	/// </summary>
	public abstract class AreaSeriesViewBase : AxisSeriesView {
		#region Protected methods
		/// <summary>
		/// Creates element for the specified series at the specified series view.
		/// </summary>
		/// <param name="area">The chart area that uses the specified series view and series.</param>
		/// <param name="series">The specified series.</param>
		/// <param name="points">The specified points.</param>
		protected abstract void CreateElementForSeries(ChartArea area, Series series, AreaSeriesViewPoint[] points);
		#endregion
		#region Public properties
		/// <summary>
		/// Gets a <see cref="Boolean"/> value that indicates whether the styles for individual values are supported.
		/// </summary>
		public override bool IsValueLegendItemSupported {
			get { return true; }
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Creates graphic elements for the specified series using the specified area.
		/// </summary>
		/// <param name="area">The chart area that uses the specified series view and series.</param>
		public override void CreateElements(ChartArea area) {
			// All series of this view type that are not yet painted are handled in one pass, so
			// their values can be summed per argument.
			Series[] series = GetNotPaintedSeries(area, GetType());
			// SortedList keeps the arguments in ascending order, which the polygon built from the
			// points needs.
			SortedList items = new SortedList();
			foreach (Series serie in series) {
				for (int i = 0; i < serie.Values.Count; i++) {
					double argument = serie.GetArgumentByIndex(i);
					SeriesValue value = serie.Values[i] as SeriesValue;
					if (value == null)
						throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
					double val = value.Value;
					// Values of several series at the same argument are added together. For
					// example, 2 and 3 at argument 1 give a total of 5.
					if (!items.ContainsKey(argument)) {
						items.Add(argument, val);
					}
					else {
						double otherValue = (double)items[argument];
						otherValue = otherValue + val;
						items[argument] = otherValue;
					}
				}
			}
			// The points are built once all series are summed, so each carries the argument's
			// full total.
			AreaSeriesViewPoint[] points = new AreaSeriesViewPoint[items.Count];
			IScale value_axis = (IScale)Series.ValueAxis;
			double value_base = value_axis.Minimum;
			for (int i = 0; i < points.Length; i++) {
				double k = (double)items.GetKey(i);
				double v = (double)items[k];
				// Each point starts at value 0 and carries the argument's total as its third
				// argument; the stacking code raises Value as each series is placed on top.
				points[i] = new AreaSeriesViewPoint(k, 0, v);
			}
			// All series are handed the same points array, so each series stacks on the values
			// left by the one before it.
			for (int i = 0; i < series.Length; i++) {
				CreateElementForSeries(area, series[i], points);
				area.PaintContext.AddSeries(series[i]);
			}
		}

		/// <summary>
		/// Returns element for the polygon with specified points and palette index.
		/// </summary>
		/// <param name="points">The specified points.</param>
		/// <param name="paletteIndex">The palette index.</param>
		/// <returns>The element for the polygon.</returns>
		protected virtual SysaVel.Instrumentation.Model.Element GetElement(Vector[] points, int paletteIndex) {
			PolygonElement element = new PolygonElement(points);
			element.Fill = GetPaletteFill(paletteIndex);
			element.Stroke = GetPaletteStroke(paletteIndex);
			return element;
		}

		/// <summary>
		/// Returns the system type that should be used for all values. 
		/// </summary>
		/// <returns>The system type that should be used for all values.</returns>
		public override Type GetSeriesValueType() {
			return typeof(SeriesValue);
		}

		/// <summary>
		/// Draws a badge in a legend using the specified Graphics and the specified Rectangle.
		/// </summary>
		/// <param name="graphicStream">The GraphicStream used as the drawing surface for the image.</param>
		/// <param name="area">The VectorRectangle that specifies the location and size of the badge to be drawn.</param>
		public override void PaintLegendBadge(GraphicStream graphicStream, VectorRectangle area) {
			// The badge is a five-point outline: bottom corners, the middle of both sides and the
			// top centre, giving a peaked area shape.
			Vector[] grPoints = new Vector[5];
			grPoints[0] = area.BottomLeft;
			grPoints[1] = area.LeftCenter;
			grPoints[2] = area.TopCenter;
			grPoints[3] = area.RightCenter;
			grPoints[4] = area.BottomRight;
			int paletteIndex = 0;
			if (Series != null) 
				paletteIndex = Series.PaletteIndex;
			graphicStream.FillPolygon(GetPaletteFill(paletteIndex), grPoints);
			graphicStream.DrawPolygon(GetPaletteStroke(paletteIndex), grPoints);
		}
		/// <summary>
		/// Gets a <see cref="Double"/> value that determines offset of labels from the edges of the chart area.
		/// </summary>
		/// <returns><b>0</b>.</returns>
		public override double GetSideIndent() {
			return 0.0;
		}

		/// <summary>
		/// Draws a badge for the individual value of the series in a legend using the specified Graphics 
		/// and the specified Rectangle.
		/// </summary>
		/// <param name="graphicStream">The GraphicStream used as the drawing surface for the image.</param>
		/// <param name="area">The Rectangle that specifies the location and size of the badge to be drawn.</param>
		/// <param name="seriesValueIndex">The <see cref="Int32"/> value that specifies the index of the value.</param>
		public override void PaintLegendValueBadge(GraphicStream graphicStream, VectorRectangle area, int seriesValueIndex) {
			// Every value uses the same badge as the whole series, since an area has no per-value
			// shape.
			PaintLegendBadge(graphicStream, area);
		}
		#endregion
	}
}
