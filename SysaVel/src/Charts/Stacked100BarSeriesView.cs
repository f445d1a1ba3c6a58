/*
 * Draws stacked bars in which each argument's positive and negative values stack separately and
 * are scaled to the TopValue and BottomValue settings. For the value axis, GetBounds delegates to
 * CalculateStacked100ValueBounds over all series of this view type. CreateElements walks each
 * argument group, keeps running sums, and maps segment ends to axis coordinates through
 * GetValueAxisCoordinate. It creates one element per value and draws the outer edge only on the
 * bricks that end a stack. Finally it sets every brick to one shared EffectOffset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SysaVel.Charts.Windows.Forms.Design;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Utilities;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using ControlPointAttribute=SysaVel.Instrumentation.Model.ControlPointAttribute;
using Line=SysaVel.Instrumentation.Model.Line;

namespace SysaVel.Charts
{
	/// <summary>
	/// Represents settings for display the chart series as a order of stacked columns. 
	/// </summary>
	public class Stacked100BarSeriesView : BarSeriesViewBase
	{
		// Fields

		private SmartValue topValue = SmartValue.Auto;
		/// <summary>
		/// Auto scales the negative stack to the value axis Minimum.
		/// </summary>
		private SmartValue bottomValue = SmartValue.Auto;

		// Properties

		/// <summary>
		/// Determines top point of the displayed elements.
		/// </summary>
		[XSerializable]
		[DefaultValue(typeof(SmartValue), "Auto")] 
		[Category("Behaviour")]
		[LocalizableDescription("Charts.Description", "Stacked100BarSeriesView.TopValue", "Determines top point of the displayed elements.")]
        [TypeConverter(typeof(SmartValueStacked100TopValueConverter))]
		public SmartValue TopValue  
		{
			get { return (SmartValue) topValue; }
			set
			{
				// OnSeriesViewChanged is raised only when the value actually differs.
				if (topValue != value)
				{
					topValue = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Determines the bottom point of the displayed elements.
		/// </summary>
		[XSerializable]
		[DefaultValue(typeof(SmartValue), "Auto")] 
		[Category("Behaviour")]
		[LocalizableDescription("Charts.Description", "Stacked100BarSeriesView.BottomValue", "Determines the bottom point of the displayed elements.")]
        [TypeConverter(typeof(SmartValueStacked100BottomValueConverter))]
		public SmartValue BottomValue  
		{
			get { return (SmartValue) bottomValue; }
			set
			{
				if (bottomValue != value)
				{
					bottomValue = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		// Methods

		/// <summary>
		/// Returns the layout bounds.
		/// </summary>
		/// <param name="series">Series.</param>
		/// <param name="axisType">Который из двух связвнных с этим объектом объектов AxisSeriesView.</param>
		/// <param name="allSeries">Масив серий, линии отражения argument и value которых будут отображены.</param>
		/// <returns>Возвращает границы цепей.</returns>
		public override Bounds GetBounds(Series series, AxisType axisType, Series[] allSeries)
		{
			// Argument bounds come from the base class; a null allSeries yields a default Bounds.
			if(axisType == AxisType.Argument) return base.GetBounds(series, axisType, allSeries);

			Bounds result = new Bounds();
			if(allSeries != null)
				result = CalculateStacked100ValueBounds(GetSeries(allSeries,this.GetType()));
			
			return result;
		}
		
		/// <summary>
		/// Positive values add to the maximum, and zero or negative values add to the minimum. For
		/// example, 3, -2, 5 give (-2, 8). A null collection yields Bounds.Empty.
		/// </summary>
		private Bounds GetValuesBoundsBySeriesValueInfoCollection(SeriesValueInfoCollection seriesValueInfos)
		{
			Bounds bounds = Bounds.Empty;

			if (seriesValueInfos != null)
			{
				double maximum = 0;
				double minimum = 0;

				foreach (SeriesValueInfo svinfo in seriesValueInfos)
				{
					double value = svinfo.SeriesValue.Value;

					if (value > 0)
						maximum += value;
					else
						minimum += value;
				}

				bounds = new Bounds(minimum, maximum);
			}

			return bounds;
		}
			
		/// <summary>
		/// Maps a value's share of its stack total onto a target. Auto uses the axis bound,
		/// Constant uses boundValue.Value, and Percent uses that percent of the axis bound. For
		/// example, value 3, total 8 and axis max 100 give 37.5, or 18.75 at Percent 50. Any other
		/// kind returns 0.
		/// </summary>
		internal static double GetValueAxisCoordinate(SmartValue boundValue, double totalBound, double axisBoundValue, double value)
		{
			double axisValue = 0;
			switch (boundValue.Kind)
			{					
				case SmartValueKind.Auto:
					axisValue = value / totalBound * axisBoundValue;
					break;			
				case SmartValueKind.Constant:
					axisValue = value / totalBound * boundValue.Value;
					break;
				case SmartValueKind.Percent:						    
					axisValue = value / totalBound * axisBoundValue * boundValue.Value/100;
					break;
			}
			return axisValue;
		}

		private double GetValueAxisCoordinate(Bounds valueBounds, double value)
		{
			IScale scale = Series.ValueAxis;
			double valueAxisCoordinate = 0;
			// Zero returns immediately, which avoids 0/0 when a stack has no values of that sign.
			if (value == 0)
				valueAxisCoordinate = 0;
			else
				if (scale != null)
					if (value > 0)
						valueAxisCoordinate = GetValueAxisCoordinate(TopValue, valueBounds.Max, scale.Maximum, value);
					else
						valueAxisCoordinate = GetValueAxisCoordinate(BottomValue, valueBounds.Min, scale.Minimum, value);	
			return valueAxisCoordinate;
		}

		/// <summary>
		/// Creates the necessary chart elements.
		/// </summary>
		/// <param name="map">Карта распределения значений серий.</param>
		/// <param name="area">Область, в которой нарисованы цепи.</param>
		protected override void CreateElements(ArgumentValuesMap map, ChartArea area)
		{
			// Nothing is created unless both the map and the area are present.
			if (map == null || area == null) return;

			
			int groupsCount = map.Count;
			// Bricks are gathered across all groups for the EffectOffset pass at the end.
			List<Brick> list = new List<Brick>();
			//наращивает бары по x
			for (int i = 0; i < groupsCount; i++)
			{
				double argument = map.GetArgument(i);
				SeriesValueInfoCollection valueInfos = map.GetSeriesValueInfos(argument);

				// Its Min and Max equal totalMinimum and totalMaximum computed below.
				Bounds barBounds = GetValuesBoundsBySeriesValueInfoCollection(valueInfos); 

				int count = valueInfos.Count;
				double maximum = 0;
				double minimum = 0;
				double totalMaximum = 0;
				double totalMinimum = 0;
				
				if (count == 0) 
					continue;
				
				for (int sviIndex = 0; sviIndex < count; sviIndex++)
				{			
					SeriesValueInfo svinfo =valueInfos[sviIndex];
					SeriesValue svalue = svinfo.SeriesValue;

					double value = svalue.Value;

					if (value>0)
						totalMaximum += value;
					else
						totalMinimum += value;
				}

				for (int sviIndex = 0; sviIndex < count; sviIndex++)
				{			
					SeriesValueInfo svinfo =valueInfos[sviIndex];
					SeriesValue svalue = svinfo.SeriesValue;
					Series series = svinfo.Series;
					double value = svalue.Value;
				
					double cur, cur1;

					// cur is the segment start and cur1 is its end. For values 3, -2, 5 the
					// segments are 0→3, 0→-2 and 3→8. A zero value takes the else branch and gives
					// an empty segment.
					if (value >0)
					{
						cur = maximum;
						maximum +=value;
						cur1 = maximum;
					}
					else
					{
						cur = minimum;
						minimum += value;
						cur1 = minimum;
					}

					// For the positive stack 3, 5 with Auto top and axis max 100, this gives
					// 0–37.5 and 37.5–100.
					double pointY =GetValueAxisCoordinate(barBounds, cur);
					double pointY1 = GetValueAxisCoordinate(barBounds, cur1);

					// The bar is AreaWidth wide, centered on the argument.
					double pointX = argument - AreaWidth/2;
					double pointX1 = argument + AreaWidth/2;

					Vector point = series.GetPoint(pointX1, pointY1);
					Vector leftTop = series.GetPoint(pointX, pointY);
					Vector size = leftTop - point;

					// The cast requires every series in the map to use this view type.
					Stacked100BarSeriesView view = (Stacked100BarSeriesView) series.View;
					Element element = view.GetElement(new VectorRectangle(point, size), value);
				
					Brick brick = element as Brick;
					if (brick != null)
					{
						// Exact comparison works because maximum sums the same values in the same
						// order as totalMaximum. The outermost positive brick draws its top edge,
						// or its right edge when the value axis is horizontal.
						if (cur1 == totalMaximum && cur1 >0) // if maximum
						{
							if (series.ValueAxis.Direction == AxisDirection.Y)
								brick.DrawTop = true;
							else
								brick.DrawRight = true;
						}

						if (cur1 == totalMinimum && cur1 <0) // if minimum
						{
							if (series.ValueAxis.Direction == AxisDirection.Y)
								brick.DrawBottom = true;
							else 
								brick.DrawLeft = true;
						}

						// Inner bricks drop both value-axis edges so the stack reads as one bar.
						if (cur1 != totalMinimum && cur1 != totalMaximum)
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
						list.Add(brick);
					}

					// The element is added even when it is not a Brick; the segment runs along the
					// argument line between the two mapped ends.
					series.AddElement(element);
					view.AddSeriesValueSegment(svalue, new Segment(series.GetPoint(argument, pointY), series.GetPoint(argument, pointY1)));
					
				}
			}

		    if (list.Count>0)
		    {
                // Chooses the smallest positive offset, replacing a zero seed. For example,
                // offsets 0, 6, 4 give 6 and then 4, so all bricks get 4; all zeros stay 0.
                int effectOffset= list[0].EffectOffset;
		        for (int k=1;k<list.Count;k++)
		        {
                    if (effectOffset==0)
                        effectOffset= list[k].EffectOffset;
                    else
                        if (list[k].EffectOffset<effectOffset && list[k].EffectOffset>0)
                            effectOffset=list[k].EffectOffset;
                }
                for (int k=0;k<list.Count;k++)
		            list[k].EffectOffset = effectOffset;
		    }
		}

		/// <summary>
		/// Creates the new <see cref="SeriesView">series view</see> with the same settings.
		/// </summary>
		/// <returns>The new <see cref="SeriesView">series view</see>.</returns>
		public override SeriesView Clone()
		{
			// StoredStroke and StoredFill are copied rather than Stroke and Fill, and the
			// SmartValues pass through Clone.
			Stacked100BarSeriesView view = new Stacked100BarSeriesView();
			view.Stroke = StoredStroke;
			view.Fill = StoredFill;
			view.TopValue = TopValue.Clone();
			view.BottomValue = BottomValue.Clone();
			view.AreaWidth = AreaWidth;     
            
			view.ViewType = ViewType;
			view.ImageSizeMode = ImageSizeMode;
			view.ColumnImage = ColumnImage;
           
            return view;
		}
	}
}
