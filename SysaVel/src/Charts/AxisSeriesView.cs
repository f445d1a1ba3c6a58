using System;
using System.Drawing;
using System.Collections;
using SysaVel.Instrumentation;
using SysaVel.Framework.Drawing;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts {
	/// <summary>
	/// The base class for the specific series representation whose elements are plotted against an axes.
	/// </summary>
	public abstract class AxisSeriesView : SeriesView {
		#region Private fields
		/// <summary>
		/// Maps each series value to the segment drawn for it. Keys are the value objects, so the
		/// lookup depends on their equality and hashing; filled while elements are created and read
		/// back when labels are placed.
		/// </summary>
		private Hashtable seriesValueElements = new Hashtable();
		#endregion
		#region Protected methods
		/// <summary>
		/// Returns the segment corresponding to the specified series value.
		/// </summary>
		/// <param name="seriesValue">The series value to get the specified area.</param>
		/// <returns>The segment corresponding to the specified series value.</returns>
		protected Segment GetSegmentBySeriesValue(SeriesValueBase seriesValue) {
			if (seriesValue != null && seriesValueElements.ContainsKey(seriesValue))
				return (Segment)seriesValueElements[seriesValue];
			// An unknown or null value yields Segment.Empty rather than throwing; callers test
			// IsEmpty and raise their own error.
			return Segment.Empty;
		}

		/// <summary>
		/// Clears the internal cache of rectangles that contain series values.
		/// </summary>
		protected void ClearSeriesValueRectangles() {
			seriesValueElements.Clear();
		}

		/// <summary>
		/// Adds the series value and its associated segment to the internal cache.
		/// </summary>
		/// <param name="seriesValue">The specified series value.</param>
		/// <param name="segment">The segment that corresponds to the series value.</param>
		protected void AddSeriesValueSegment(SeriesValueBase seriesValue, Segment segment) {
			// A null value is ignored. Adding the same value again replaces its segment, so the
			// last one created wins.
			if (seriesValue != null)
				seriesValueElements[seriesValue] = segment;
		}

		/// <summary>
		/// Returns the coordinates of the actual endpoint of a value measured from the axis. 
		/// The label is located near the position of the value in the graphics.
		/// </summary>
		/// <param name="segment">The segment between two values of the series.</param>
		/// <param name="position">The specified label position.</param>
		/// <returns>The coordinates of the actual endpoint.</returns>
		protected Vector GetValuePoint(Segment segment, LabelsPosition position) {
			// Positions outside Top, Center and Bottom leave Vector.Empty, so the label falls back
			// to the start point offsets alone.
			Vector valuePoint = Vector.Empty;
			switch (position) {
				case LabelsPosition.Top: { valuePoint = segment.EndPoint; break; }
				case LabelsPosition.Center: { valuePoint = segment.CenterPoint; break; }
				case LabelsPosition.Bottom: { valuePoint = segment.StartPoint; break; }
			}
			return valuePoint;
		}

		/// <summary>
		/// Returns the start coordinates of a data point's label. 
		/// The label is located near the position of the value in the graphics.
		/// </summary>
		/// <param name="valuePoint">The actual endpoint of a value measured from the axis.</param>
		/// <param name="position">The specified label position.</param>
		/// <param name="itemSize">The measured size of the label.</param>
		/// <param name="negativeValue">The actual result of the operation "valuePoint.Y &gt; zero point".</param>
		/// <param name="distance">The distance measured from the left edge of the label to the actual 
		/// endpoint of a value on the X-axis. The distance measured from the bottom edge of the label to the 
		/// actual endpoint of a value on the Y-axis.</param>
		/// <returns>The start coordinates of a data point's label.</returns>
		protected Vector GetStartPoint(Vector valuePoint, LabelsPosition position, Vector itemSize, bool negativeValue, double distance) {
			Vector startPoint = Vector.Empty;			
			if (Series != null) {
				Axis valueAxis = Series.ValueAxis;
				if (valueAxis != null) {
					if (valueAxis.Direction == AxisDirection.X) {
						// On a horizontal value axis the label is centred vertically on the value
						// point and only X depends on the position.
						startPoint = new Vector(0, -itemSize.Y / 2);
						switch (position) {
							case LabelsPosition.Top: {
								// A negative value and a reversed axis each flip the direction the
								// value grows in; when both hold they cancel, so XOR picks the
								// side. For example, a positive value on a normal axis puts a Top
								// label at +distance, to the right of the end point.
								if (negativeValue ^ valueAxis.Reverse)
									startPoint.X = -itemSize.X - distance;
								else
									startPoint.X = distance;
								break;
							}
							case LabelsPosition.Center: { startPoint.X = -itemSize.X / 2; break; }
							case LabelsPosition.Bottom: {
								if (negativeValue ^ valueAxis.Reverse)
									startPoint.X = distance;
								else
									startPoint.X = -itemSize.X - distance;
								break;
							}
						}
					}
					else {
						// On a vertical value axis the label is centred horizontally and only Y
						// depends on the position.
						startPoint = new Vector(-itemSize.X / 2, 0);
						switch (position) {
							case LabelsPosition.Bottom: {
								// Bottom and Top swap their offsets compared with the horizontal
								// case, because the label's Y measures the other way from X.
								if (negativeValue ^ valueAxis.Reverse)
									startPoint.Y = -itemSize.Y - distance;
								else
									startPoint.Y = distance;
								break;
							}
							case LabelsPosition.Center: { startPoint.Y = -itemSize.Y / 2; break; }
							case LabelsPosition.Top: {
								if (negativeValue ^ valueAxis.Reverse)
									startPoint.Y = distance;
								else
									startPoint.Y = -itemSize.Y - distance;
								break;
							}
						}
					}
				}
			}
			// With no series or no value axis the offset stays Vector.Empty and the label sits on
			// the value point itself.
			return valuePoint + startPoint;
		}

		/// <summary>
		/// Gets the label position.
		/// </summary>
		/// <param name="seriesValue">The specified value of the Series.</param>
		/// <param name="labelPosition">The specified label position.</param>
		/// <param name="itemSize">The measured size of item.</param>
		/// <param name="distance">The distance measured from the left edge of the label to the actual 
		/// endpoint of a value on the X-axis. The distance measured from the bottom edge of the label to the 
		/// actual endpoint of a value on the Y-axis.</param>
		/// <returns>The label position.</returns>
		public override Vector GetLabelPosition(SeriesValueBase seriesValue, LabelsPosition labelPosition, Vector itemSize, double distance) {
			SeriesValue value = seriesValue as SeriesValue;
			if (value == null)
				throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
			Segment segment = GetSegmentBySeriesValue(seriesValue);
			if (segment.IsEmpty)
				throw ChartExceptionBuilder.CanNotGetLabelPosition();
			Vector valuePoint = GetValuePoint(segment, labelPosition);
			// A value of exactly zero counts as non-negative, so its label sits on the positive
			// side.
			return GetStartPoint(valuePoint, labelPosition, itemSize, value.Value < 0, distance);
		}

		/// <summary>
		/// Gets the point in the series representing specified series value.
		/// </summary>
		/// <param name="seriesValue">The series value.</param>
		/// <param name="labelPosition">The specified label position.</param>
		/// <returns>The point in the series representing specified value.</returns>
		/// <exception cref="InvalidOperationException">If graphic element has not been found for the specified series value.</exception>
		public override Vector GetValuePosition(SeriesValueBase seriesValue, LabelsPosition labelPosition) {
			Segment segment = GetSegmentBySeriesValue(seriesValue);
			if (segment.IsEmpty)
				throw ChartExceptionBuilder.CanNotGetLabelPosition();
			return GetValuePoint(segment, labelPosition);
		}
		#endregion
		#region Static methods
		/// <summary>
		/// Creates an argument to value collection map for the specified the series.
		/// </summary>
		/// <param name="series">An array to be evaluated.</param>
		/// <returns>The argument to value collection map for the specified the series.</returns>
		protected static ArgumentValuesMap CreateArgumentValuesMap(Series[] series) {
			ArgumentValuesMap map = new ArgumentValuesMap();
			if (series != null) {
				for (int i = 0; i < series.Length; i++) {
					Series serie = series[i];
					// Series with no view are skipped entirely, so their values never reach the
					// map.
					if (serie.View != null) {
						for (int j = 0; j < serie.Values.Count; j++) {
							double argument = serie.GetArgumentByIndex(j);
							SeriesValue value = serie.Values[j] as SeriesValue;
							if (value == null)
								throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
							// Values from several series that share an argument are grouped under
							// that argument, in series order.
							if (map.IsContainsArgument(argument)) {
								SeriesValueInfoCollection infos = map.GetSeriesValueInfos(argument);
								infos.Add(new SeriesValueInfo(value, serie));
							}
							else {
								SeriesValueInfoCollection infos = new SeriesValueInfoCollection();
								infos.Add(new SeriesValueInfo(value, serie));
								map.Add(argument, infos);
							}
						}
					}
				}
			}
			return map;
		}
		/// <summary>
		/// Calculates the bounds for the series serie. 
		/// The series serie's values are shown in one element for each argument.
		/// </summary>
		/// <param name="series">The array of is analyzed.</param>
		/// <returns>The calculated bounds.</returns>
		protected static Bounds CalculateStackedValueBounds(Series[] series) {
			Bounds bounds = Bounds.Empty;
			if (series == null || series.Length == 0)
				return bounds;

			ArgumentValuesMap map = CreateArgumentValuesMap(series);
			int c = map.Count;
			for (int i = 0; i < c; i++) {
				// Positive and negative values are summed separately, so each argument stacks
				// upward and downward from zero on its own. For example, values 3, -2 and 5 give
				// max 8 and min -2.
				double min = 0, max = 0;
				bool hasZero = false; 
				double argument = map.GetArgument(i); 
				SeriesValueInfoCollection infos = map.GetSeriesValueInfos(argument);
				foreach (SeriesValueInfo info in infos) {
					double value = info.SeriesValue.Value;
					if (value < 0)
						min += value;
					else if (value > 0)
						max += value;
					else
						hasZero = true;
				}
				// An argument whose values are all zero still adds 0 to the bounds, so the axis
				// keeps a zero point.
				if (max > 0 || hasZero)
					bounds.Union(max);
				if (min < 0 || hasZero)
					bounds.Union(min);
			}
			if (!bounds.IsEmpty)
				bounds.Union(new Bounds(bounds.Min, bounds.Max));
			return bounds;
		}

		/// <summary>
		/// Calculates the bounds for the series serie stacked 100.
		/// </summary>
		/// <param name="series">The array of is analyzed.</param>
		/// <returns>The calculated bounds.</returns>
		protected static Bounds CalculateStacked100ValueBounds(Series[] series) {
			Bounds bounds = new Bounds();
			if (series != null) {
				foreach (Series serie in series) {
					bounds.Union(GetSeriesBoundsForStacked100SeriesView(serie));
				}
			}
			return bounds;
		}

		private static Bounds GetSeriesBoundsForStacked100SeriesView(Series series) {
			Bounds bounds = Bounds.Empty;
			// Every value is cast to SeriesValue in the loop, so any other value type throws
			// InvalidCastException here.
			foreach (SeriesValue value in series.Values) {
				// In 100% stacking each positive value widens the range to 100 and each negative
				// one to -100; zeros add nothing. A series of only zeros returns empty bounds.
				if (value.Value > 0)
					bounds.Union(100);
				else if (value.Value < 0)
					bounds.Union(-100);
			}
			return bounds;
		}
		#endregion
		#region Public methods
		/// <summary>
		/// Returns the system type that should be used for all values. 
		/// </summary>
		/// <returns>The system type that should be used for all values.</returns>
		public override Type GetSeriesValueType() {
			return typeof(SeriesValue);
		}
		#endregion
		#region Protected methods
		/// <summary>
		/// Paints legend item badge for ValueMarkers.
		/// </summary>
		/// <param name="g">GraphicStream.</param>
		/// <param name="legendSize">Legend item Size.</param>
		/// <param name="centerMarker">Legend item marker center point.</param>
		/// <param name="seriesIndex">Series index.</param>
		protected void PaintLegendMarkers(GraphicStream g, Vector legendSize, Vector centerMarker, int seriesIndex) {
			Series series = Series;
			if (series != null) {
				// Legend markers are taken from the parent series when there is one, so child
				// series show the same markers.
				if (series.ParentSeries != null)
					series = series.ParentSeries;				

				foreach (SysaVel.Instrumentation.Model.Element element in series.Elements) {
					if (element is ValueMarkers) {
						(element as ValueMarkers).PaintInLegend(g, legendSize, centerMarker, seriesIndex);
					}
				}
			}
		}
		#endregion
	}
}
