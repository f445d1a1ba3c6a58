/*
 * On the value axis, bounds come from the stacked totals of all series that use this view type.
 * The argument axis uses the base bounds. CreateElementForSeries builds one closed polygon: its
 * first half traces the current stack tops backwards. Each series value is then added onto the
 * matching item's running total, and the raised tops are traced forwards. The items array keeps
 * the raised totals.
 */
using System;
using SysaVel.Framework.Drawing;

namespace SysaVel.Charts
{
	/// <summary>
	/// Summary description for StackedAreaSeriesView.
	/// </summary>
	public class StackedAreaSeriesView : AreaSeriesViewBase
	{
		public override Bounds GetBounds(Series series, AxisType axisType, Series[] allSeries)
		{
			if(axisType==AxisType.Argument)
			{
				return base.GetBounds (series, axisType, allSeries);
			}
			return AxisSeriesView.CalculateStackedValueBounds(GetSeries(allSeries, GetType()));
		}

		protected override void CreateElementForSeries(ChartArea area, Series series, AreaSeriesViewPoint[] items)
		{
			StackedAreaSeriesView view = series.View as StackedAreaSeriesView;

			this.ResetElementIndex();
			int length= items.Length;
			Vector[] points = new Vector[length*2];
			try
			{
				for(int i=0; i<length; ++i)
				{
					// The order is reversed; for three items, points 0 to 2 take items 2, 1 and 0.
					// If GetPoint fails, its exception is stored on the series and the remaining
					// points keep their default value.
					points[i] = series.GetPoint(items[length-1-i].Argument, items[length-1-i].Value);
				}
			}
			catch(InvalidOperationException exc)
			{
				series.Error=exc;
			}
			for(int i=0, count=series.Values.Count; i<count; ++i)
			{
				SeriesValue sv = series.Values[i] as SeriesValue;
				if(sv==null)
				{
					throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
				}
				double argument = series.GetArgumentBySeriesValue(sv);
				for(int j=0; j<length; ++j)
				{
					if(items[j].Argument==argument)
					{
						// Negative values are rejected because they would push the stacked top
						// below its base.
						if(sv.Value<0)
						{
							throw ChartExceptionBuilder.NegativeValueException();
						}
						try
						{
							// p1 is the top before this value and p2 the top after it, so the
							// recorded segment spans exactly this value's band.
							Vector p1 = series.GetPoint(argument, items[j].Value);
							items[j].Value+=sv.Value;
							Vector p2 = series.GetPoint(argument, items[j].Value);
							view.AddSeriesValueSegment(sv, new Segment(p1, p2));
						}
						catch(InvalidOperationException exc)
						{
							series.Error=exc;
						}
					}
				}
			}
			for(int i=0; i<length; ++i)
			{
				points[length+i] = series.GetPoint(items[i].Argument, items[i].Value);
			}
			series.AddElement(view.GetElement(points, series.PaletteIndex));
		}

		public override SeriesView Clone()
		{
			StackedAreaSeriesView ret = new StackedAreaSeriesView();
			// The clone carries only the stored fill and stroke.
			ret.Fill = StoredFill;
			ret.Stroke = StoredStroke;
			return ret;
		}
	}
}
