/*
 * Draws a series as a staircase: each value becomes a vertex at its argument, and the gap between
 * two values is bridged by a corner that keeps the previous value up to the next argument. Each
 * value also records a vertical segment from zero to that value. An InvalidOperationException
 * raised while building is stored on series.Error rather than passed on.
 */
using System;
using SysaVel.Framework.Drawing;

namespace SysaVel.Charts
{
	/// <summary>
	/// Represents a series whose points are connected
	/// by a stepped line.
	/// </summary>
	public class StepLineSeriesView : LineSeriesViewBase
	{
		#region Public Methods
		/// <summary>
		/// Copies the stored fill and stroke and the three line defaults into a new view.
		/// </summary>
		public override SeriesView Clone ()
		{
		  StepLineSeriesView newView = new StepLineSeriesView ();
		  newView.Fill            = StoredFill;
		  newView.Stroke          = StoredStroke;
		  newView.DefaultLineStyle = DefaultLineStyle;
		  newView.DefaultLineWidth = DefaultLineWidth;
		  newView.DefaultColor     = DefaultColor;
		  return newView;
		}
		#endregion Public Methods
		#region Protected Methods

		protected override void CreateElementsForSeries (Series series)
		{
			StepLineSeriesView stepLineSeriesView = series.View as StepLineSeriesView;
			stepLineSeriesView.ClearSeriesValueRectangles();
			if (series != null && series.Values.Count > 0)
			{
				int pointCount = series.Values.Count;
				// For n values there are n value vertices and n-1 corners, so 2n-1 points. For
				// example, values 5, 3, 7 at arguments 0, 1, 2 give (0,5), (1,5), (1,3), (2,3),
				// (2,7).
				Vector[] points = new Vector[pointCount * 2 - 1];
				double prevValue = 0;
				try
				{
					for (int i = 0; i < series.Values.Count; ++i)
					{
						double argument = series.GetArgumentByIndex(i);
						if (i != 0)
							points[2 * i -  1] = series.GetPoint(argument, prevValue);
						SeriesValue seriesValue = series.Values[i] as SeriesValue;
						if (seriesValue == null)
							throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
						prevValue = seriesValue.Value;
						Vector endPoint = series.GetPoint(argument, prevValue);
						Vector beginPoint = series.GetPoint(argument, 0);
						if(stepLineSeriesView != null)
							stepLineSeriesView.AddSeriesValueSegment(series.Values[i], new Segment(beginPoint, endPoint));
						points[2 * i] = endPoint;
					}
					CreateElement(series, points);
				}
				catch (InvalidOperationException e)
				{
					series.Error = e;
				}
			}
		}
		#endregion
	}
}
