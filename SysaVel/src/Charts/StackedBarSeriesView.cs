/*
 * Draws bars stacked per argument: positive values build upward from zero and negative values
 * build downward. CreateElements walks every argument in the map, sums the values of all series at
 * that argument, and then places each series' bar between the running total before and after its
 * value. Only the outermost bar on each side draws its end edge. After all arguments are
 * processed, every brick is given one common effect offset. Value-axis bounds come from the
 * stacked totals rather than from single values.
 */
namespace SysaVel.Charts
{
	using System;
    using System.Collections.Generic;
	using SysaVel.Framework.Drawing;
    using SysaVel.Framework;
	using SysaVel.Framework.Serialization;
	using SysaVel.Instrumentation.Model;

    public class StackedBarSeriesView : BarSeriesViewBase
    {
        public override Bounds GetBounds(Series series, AxisType axisType, Series[] allSeries)
        {
            // Argument bounds are the same as for ordinary bars; only the value axis needs
            // stacking.
            if (axisType == AxisType.Argument)
                return base.GetBounds(series, axisType, allSeries);
            // Only series shown with this same view type take part in the stacked totals.
            Series[] ss = GetSeries(allSeries, this.GetType());
            return CalculateStackedValueBounds(ss);
        }

        /// <include file='doc\StackedBarSeriesView.uex' path='docs/doc[@for="StackedBarSeriesView.CreateElements"]/*' />
        protected override void CreateElements(ArgumentValuesMap map, ChartArea area)
        {
            int argumentCount = map.Count;

            List<Brick> bricks = new List<Brick>();

            for (int i = 0; i < argumentCount; i++)
            {
                double argument = map.GetArgument(i);
                SeriesValueInfoCollection seriesProperties = map.GetSeriesValueInfos(argument);
                int seriesCount = seriesProperties.Count;
                // The positive and negative values keep separate running totals, so a negative bar
                // never starts from the top of the positive stack.
                double negativeValue = 0;
                double positiveValue = 0;
                double minPositiveValue = 0;
                double minNegativeValue = 0;

                for (int j = 0; j < seriesCount; ++j)
                {
                    SeriesValueInfo property = seriesProperties[j];
                    SeriesValue seriesValue = property.SeriesValue;
                    double value = seriesValue.Value;
                    // This first pass sums all positive values into minPositiveValue and all
                    // others into minNegativeValue; these sums are the final stack ends. Zero
                    // values go to the negative sum but add nothing to it.
                    if (value > 0)
                        minPositiveValue += value;
                    else
                        minNegativeValue += value;
                }

                for (int j = 0; j < seriesCount; ++j)
                {
                    SeriesValueInfo property = seriesProperties[j];
                    SeriesValue SeriesValue = property.SeriesValue;
                    Series series = property.Series;
                    double value = SeriesValue.Value;
                    double prevValue;
                    double summaricValue;
                    // prevValue is the stack height before this bar and summaricValue the height
                    // after it; the bar spans between the two.
                    if (value > 0)
                    {
                        prevValue = positiveValue;
                        positiveValue += value;
                        summaricValue = positiveValue;
                    }
                    else
                    {
                        prevValue = negativeValue;
                        negativeValue += value;
                        summaricValue = negativeValue;
                    }
                    double leftValue = 0;
                    double rightValue = 0;
                    // A zero value leaves both bounds at 0, so its rectangle has neither width nor
                    // height.
                    if (value != 0)
                    {
                        leftValue = argument - AreaWidth / 2;
                        rightValue = argument + AreaWidth / 2;
                    }
                    StackedBarSeriesView view = (StackedBarSeriesView)series.View;
                    try
                    {
                        // Bar corners are (right, new total) and (left, old total), centred on the
                        // argument with AreaWidth as the full width.
                        Vector topLeft = series.GetPoint(rightValue, summaricValue);
                        Vector bottomRight = series.GetPoint(leftValue, prevValue);

                        Vector size = bottomRight - topLeft;
                        Element element = view.GetElement(new VectorRectangle(topLeft, size), value);

                        Brick brick = element as Brick;
                        if (brick != null)
                        {
                            // A bar whose running total reaches a stack end is the outermost on
                            // that side. For example, with values 3, -2, 5 the ends are 8 and -2:
                            // the -2 bar draws its bottom edge (left on a horizontal value axis),
                            // the 5 bar reaching 8 draws its top edge, and the 3 bar matches
                            // neither end, so the next branch clears its edges.
                            if ((summaricValue == minPositiveValue) && (summaricValue > 0))
                            {
                                if (series.ValueAxis.Direction == AxisDirection.Y)
                                    brick.DrawTop = true;
                                else
                                    brick.DrawRight = true;
                            }
                            if (summaricValue == minNegativeValue &&  summaricValue < 0)
                            {
                                if (series.ValueAxis.Direction == AxisDirection.Y)
                                    brick.DrawBottom = true;
                                else
                                    brick.DrawLeft = true;
                            }
                            // Inner bars have their end edges cleared, so adjoining bricks show no
                            // divider at those edges.
                            if (summaricValue != minNegativeValue && summaricValue != minPositiveValue)
                            {
                                if (series.ValueAxis.Direction == AxisDirection.Y)
                                {
                                    brick.DrawBottom = false;
                                    brick.DrawTop = false;
                                }
                                else
                                {
                                    brick.DrawLeft = false;
                                    brick.DrawRight = false;
                                }
                            }
                            bricks.Add(brick);
                        }

                        series.AddElement(element);
                        // The segment runs along the argument line from the old total to the new
                        // total.
                        view.AddSeriesValueSegment(SeriesValue, new Segment(series.GetPoint(argument, prevValue),
                                                                            series.GetPoint(argument, summaricValue)));
                    }
                    catch (InvalidOperationException exc)
                    {
                        // A failed point is stored on the series; the other series and arguments
                        // are still drawn.
                        series.Error = exc;
                    }
                }
            }
            if (bricks.Count > 0)
            {
                // This picks the smallest positive offset once a non-zero one is seen. For
                // example, offsets 0, 6, 4, 0 give 0, then 6, then 4, and 4 is kept.
                int metamin = bricks[0].EffectOffset;
                for (int k = 1; k < bricks.Count; ++k)
                {
                    if (metamin == 0)
                        metamin = bricks[k].EffectOffset;
                    else if (bricks[k].EffectOffset < metamin && bricks[k].EffectOffset > 0)
                        metamin = bricks[k].EffectOffset;
                }

                // Every brick gets that shared offset, so the stacked bricks line up.
                for (int k = 0; k < bricks.Count; ++k)
                {
                    bricks[k].EffectOffset = metamin;
                }
            }
        }

        public override SeriesView Clone()
        {
            StackedBarSeriesView view = new StackedBarSeriesView();
            // Copies the stored stroke and fill along with the bar width, view type and image
            // settings.
            view.Stroke = StoredStroke;
            view.Fill = StoredFill;
            view.AreaWidth = this.AreaWidth;
            view.ViewType = this.ViewType;
            view.ImageSizeMode = this.ImageSizeMode;
            view.ColumnImage = this.ColumnImage;
            return view;
        }
    }
}
