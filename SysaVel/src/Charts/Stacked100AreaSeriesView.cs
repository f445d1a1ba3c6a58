using System;
using System.ComponentModel;
using SysaVel.Instrumentation;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts {
	/// <summary>
	/// Represents a series that is plotted against an axes with closed neighbouring areas.
	/// </summary>
	public class Stacked100AreaSeriesView : AreaSeriesViewBase {
		#region Private fields
		private SmartValue topValue = SmartValue.Auto;
		#endregion
		#region Public properties
		/// <summary>
		/// Gets or sets a <see cref="SmartValue"/> value that determines top point of the displayed elements. 
		/// </summary>
		/// <remarks>The property's default value is Auto.</remarks>
		/// <exception cref="FormatException">The format of the value does not correspond with the format of an axis.</exception>
		[Category("Behaviour"), LocalizableDescription("Charts.Description", "Stacked100AreaSeriesView.TopValue", "Determines top point of the displayed elements."), XSerializable, DefaultValue(typeof(SmartValue), "Auto")]
		public SmartValue TopValue {
			get { return topValue; }
			set {
				// The change event is only raised when the value really changes, so setting the
				// same value does not trigger a redraw.
				if (topValue != value) {
					topValue = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Calculates the bounds for the specified series.
		/// </summary>
		/// <remarks>
		/// The series' values are shown as one element for each argument.
		/// </remarks>
		/// <param name="series">The specified series.</param>
		/// <param name="axisType">The specified axis type.</param>
		/// <param name="allSeries">The array of the evaluated series.</param>
		/// <returns>The calculated bounds.</returns>
		public override Bounds GetBounds(Series series, AxisType axisType, Series[] allSeries) {
			// Only the value axis uses the 100% bounds; argument bounds come from the base view.
			if (axisType == AxisType.Argument)
				return base.GetBounds(series, axisType, allSeries);
			Bounds bounds = new Bounds();
			if (allSeries != null) {
				bounds = CalculateStacked100ValueBounds(GetSeries(allSeries, GetType()));
			}
			return bounds;
		}

		/// <summary>
		/// Clones the series view.
		/// </summary>
		/// <returns>The clone of the series view.</returns>
		public override SeriesView Clone() {
			Stacked100AreaSeriesView result = new Stacked100AreaSeriesView();
			// The stored fill and stroke are copied rather than the resolved ones, so the clone
			// keeps following palette defaults where none were set.
			result.Fill = StoredFill;
			result.Stroke = StoredStroke;
			result.TopValue = TopValue;
			return result;
		}
		#endregion
		#region Protected methods
		/// <summary>
		/// Creates the element for the specified series affixed to the specified area.
		/// </summary>
		/// <param name="area">The specified ChartArea.</param>
		/// <param name="series">The specified series.</param>
		/// <param name="items">The specified items.</param>
		protected override void CreateElementForSeries(ChartArea area, Series series, AreaSeriesViewPoint[] items) {
			Stacked100AreaSeriesView serieView = series.View as Stacked100AreaSeriesView;
			int n = items.Length;
			// The polygon has two edges per argument: the first n points are the lower edge in
			// reverse order, the last n the upper edge in order, so the outline closes.
			Vector[] grPoints = new Vector[n * 2];
			try {
				for (int i = 0; i < n; i++) {
					// The lower edge is read before this series raises the values, so it follows
					// the top of the series stacked before it.
					grPoints[i] = series.GetPoint(items[n - 1 - i].Argument, items[n - 1 - i].Value);
				}
			}
			catch (InvalidOperationException ex) {
				series.Error = ex;
			}
			for (int i = 0; i < series.Values.Count; i++) {
				SeriesValue v = series.Values[i] as SeriesValue;
				if (v == null)
					throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
				// Negative values are rejected because each value is drawn as a share of a
				// positive total.
				if (v.Value < 0)
					throw ChartExceptionBuilder.NegativeValueException();
				double arg = series.GetArgumentBySeriesValue(v);
				for (int k = 0; k < n; k++) {
					if (items[k].Argument == arg) {
						Vector point1 = series.GetPoint(arg, items[k].Value);
						// The coordinate is scaled from the argument's total and the axis maximum,
						// and is added to the running top so the next series starts above this
						// one. A zero value adds nothing, without dividing by a total that may be
						// zero too.
						double top = v.Value == 0 ? 0 : Stacked100BarSeriesView.GetValueAxisCoordinate(TopValue, items[k].SumValues, ((IScale)series.ValueAxis).Maximum, v.Value);
						items[k].Value = top + items[k].Value;
						Vector point2 = series.GetPoint(arg, items[k].Value);
						// The segment runs from the old top to the new top; label placement reads
						// it back through GetSegmentBySeriesValue.
						serieView.AddSeriesValueSegment(v, new Segment(point1, point2));
					}
				}
			}
			try {
				for (int i = 0; i < n; i++) {
					grPoints[n + i] = series.GetPoint(items[i].Argument, items[i].Value);
				}
			}
			catch (InvalidOperationException ex) {
				series.Error = ex;
			}
			// Previous elements are removed so a rebuild does not draw the area twice.
			series.ClearElements();
			series.AddElement(serieView.GetElement(grPoints, series.PaletteIndex));
		}
		#endregion
	}
}
