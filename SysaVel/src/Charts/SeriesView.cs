using System;
using System.Collections;
using System.ComponentModel;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Utilities;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts
{
	/// <summary>
	/// How a series looks (bars, lines, a pie...). Before a chart area paints, it asks each
	/// series' view to build the elements that show the series (CreateElements) and to give the
	/// range the series spans on an axis (GetBounds). The view also paints the series' badges in
	/// the legend and tells value labels where a value is. Fill and Stroke fall back to the
	/// series' own; elements take palette colours by their index (GetNextElementIndex).
	/// </summary>
	[TypeConverter(typeof(GenericTypeConverter))]
	public abstract class SeriesView
	{
		private Series series;
		private Fill fill;
		private Stroke stroke;
		private int elementIndex;

		public event EventHandler SeriesViewChanged;

		[Browsable(false)]
		public Series Series
		{
			get { return series; }
			set { series = value; }
		}

		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Charts.Description", "SeriesView.Fill", "The fill of the series' elements.")]
		public Fill Fill
		{
			get { return fill ?? (series != null ? series.Fill : null); }
			set
			{
				fill = value;
				OnSeriesViewChanged(EventArgs.Empty);
			}
		}

		public bool ShouldSerializeFill()
		{
			return fill != null;
		}

		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Charts.Description", "SeriesView.Stroke", "The line of the series' elements.")]
		public Stroke Stroke
		{
			get { return stroke ?? (series != null ? series.Stroke : null); }
			set
			{
				stroke = value;
				OnSeriesViewChanged(EventArgs.Empty);
			}
		}

		public bool ShouldSerializeStroke()
		{
			return stroke != null;
		}

		/// <summary>The view's own fill, without the series' one.</summary>
		[Browsable(false)]
		public Fill StoredFill
		{
			get { return fill; }
		}

		[Browsable(false)]
		public Stroke StoredStroke
		{
			get { return stroke; }
		}

		/// <summary>Whether the legend can list the series' values one by one.</summary>
		[Browsable(false)]
		public virtual bool IsValueLegendItemSupported
		{
			get { return false; }
		}

		protected void OnSeriesViewChanged(EventArgs e)
		{
			if (SeriesViewChanged != null)
				SeriesViewChanged(this, e);
		}

		public void ResetElementIndex()
		{
			elementIndex = 0;
		}

		/// <summary>The palette index of the next element the view builds.</summary>
		protected int GetNextElementIndex()
		{
			return elementIndex++;
		}

		protected Fill GetPaletteFill(int index)
		{
			if (fill != null)
				return fill;
			return series != null ? series.GetPaletteFill(index) : null;
		}

		protected Stroke GetPaletteStroke(int index)
		{
			if (stroke != null)
				return stroke;
			return series != null ? series.GetPaletteStroke(index) : null;
		}

		protected System.Drawing.Color GetPaletteColor(int index)
		{
			return series != null ? series.GetPaletteColor(index) : System.Drawing.Color.Transparent;
		}

		/// <summary>The palette of the series, or else of its chart area.</summary>
		protected Palette GetChartAreaPalette()
		{
			if (series == null)
				return null;
			if (series.Palette != null)
				return series.Palette;
			return series.ChartArea != null ? series.ChartArea.Palette : null;
		}

		/// <summary>The series among all with a view of the type.</summary>
		protected static Series[] GetSeries(Series[] allSeries, Type viewType)
		{
			ArrayList result = new ArrayList();
			if (allSeries != null)
				foreach (Series s in allSeries)
					if (s.View != null && s.View.GetType() == viewType)
						result.Add(s);
			return (Series[])result.ToArray(typeof(Series));
		}

		/// <summary>The series of the area with a view of the type whose elements are not built yet in this pass.</summary>
		protected static Series[] GetNotPaintedSeries(ChartArea area, Type viewType)
		{
			if (area == null)
				return new Series[0];
			ArrayList result = new ArrayList();
			foreach (Series s in GetSeries(area.GetSeries(), viewType))
				if (!area.PaintContext.IsPainted(s))
					result.Add(s);
			return (Series[])result.ToArray(typeof(Series));
		}

		/// <summary>The range of the series on the axis of the type (the values, or the arguments and the view's side indent).</summary>
		public virtual Bounds GetBounds(Series series, AxisType axisType, Series[] allSeries)
		{
			return series.GetSimpleBounds(axisType);
		}

		/// <summary>Builds the elements of the series (and of the other series it paints with) in the area.</summary>
		public abstract void CreateElements(ChartArea area);

		public abstract SeriesView Clone();

		/// <summary>The kind of value the series holds (the data binding makes values of it).</summary>
		public abstract Type GetSeriesValueType();

		/// <summary>The top-left corner of a label of the size at the value's position, the distance away.</summary>
		public abstract Vector GetLabelPosition(SeriesValueBase seriesValue, LabelsPosition labelPosition, Vector itemSize, double distance);

		public abstract Vector GetValuePosition(SeriesValueBase seriesValue, LabelsPosition labelPosition);

		/// <summary>The room left on the argument axis before the first and after the last argument.</summary>
		public abstract double GetSideIndent();

		public abstract void PaintLegendBadge(GraphicStream graphicStream, VectorRectangle area);

		public abstract void PaintLegendValueBadge(GraphicStream graphicStream, VectorRectangle area, int seriesValueIndex);
	}

	/// <summary>A view that builds the elements of each series on its own (lines, points).</summary>
	public abstract class SimpleAxisSeriesView : AxisSeriesView
	{
		protected abstract void CreateElementsForSeries(Series series);

		public override void CreateElements(ChartArea area)
		{
			if (area == null || Series == null || area.PaintContext.IsPainted(Series))
				return;
			CreateElementsForSeries(Series);
			area.PaintContext.AddSeries(Series);
		}
	}

	/// <summary>The price of a financial value whose fall from the value before marks a reduction.</summary>
	public enum FinancialValueKind
	{
		Open = 0,
		Hi = 1,
		Lo = 2,
		Close = 3
	}

	/// <summary>
	/// A view of financial values (open, high, low, close): each value is drawn by the subclass,
	/// marked as a reduction when its ReductionValue price is below the one of the value before.
	/// </summary>
	public abstract class FinancialSeriesViewBase : AxisSeriesView
	{
		private double width = 0.5;
		private FinancialValueKind reductionValue = FinancialValueKind.Close;

		/// <summary>The width of the open and close ticks (or the candle), in arguments.</summary>
		[XSerializable]
		[DefaultValue(0.5)]
		[Category("Geometry")]
		public double Width
		{
			get { return width; }
			set
			{
				if (width != value)
				{
					width = value;
					OnSeriesViewChanged(EventArgs.Empty);
				}
			}
		}

		[XSerializable]
		[DefaultValue(FinancialValueKind.Close)]
		[Category("Behaviour")]
		public FinancialValueKind ReductionValue
		{
			get { return reductionValue; }
			set
			{
				if (reductionValue != value)
				{
					reductionValue = value;
					OnSeriesViewChanged(EventArgs.Empty);
				}
			}
		}

		protected abstract void CreateElement(Series series, FinancialSeriesValue seriesValue, bool isReduction);

		private double GetPrice(FinancialSeriesValue value)
		{
			switch (ReductionValue)
			{
				case FinancialValueKind.Open:
					return value.Open;
				case FinancialValueKind.Hi:
					return value.Hi;
				case FinancialValueKind.Lo:
					return value.Lo;
				default:
					return value.Close;
			}
		}

		public override void CreateElements(ChartArea area)
		{
			Series series = Series;
			if (area == null || series == null || area.PaintContext.IsPainted(series))
				return;
			ClearSeriesValueRectangles();
			FinancialSeriesValue previous = null;
			foreach (SeriesValueBase value in series.Values)
			{
				FinancialSeriesValue financial = value as FinancialSeriesValue;
				if (financial == null)
					throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Hi");
				CreateElement(series, financial, previous != null && GetPrice(financial) < GetPrice(previous));
				try
				{
					double argument = series.GetArgumentBySeriesValue(financial);
					AddSeriesValueSegment(financial, new Segment(series.GetPoint(argument, financial.Lo), series.GetPoint(argument, financial.Hi)));
				}
				catch (InvalidOperationException exception)
				{
					series.Error = exception;
				}
				previous = financial;
			}
			area.PaintContext.AddSeries(series);
		}

		public override Type GetSeriesValueType()
		{
			return typeof(FinancialSeriesValue);
		}

		public override Vector GetLabelPosition(SeriesValueBase seriesValue, LabelsPosition labelPosition, Vector itemSize, double distance)
		{
			return GetValuePosition(seriesValue, labelPosition) - itemSize / 2;
		}

		public override Vector GetValuePosition(SeriesValueBase seriesValue, LabelsPosition labelPosition)
		{
			Segment segment = GetSegmentBySeriesValue(seriesValue);
			if (segment.IsEmpty)
				throw ChartExceptionBuilder.CanNotGetLabelPosition();
			return GetValuePoint(segment, labelPosition);
		}

		public override double GetSideIndent()
		{
			return 0.5;
		}

		public override void PaintLegendValueBadge(GraphicStream graphicStream, VectorRectangle area, int seriesValueIndex)
		{
			PaintLegendBadge(graphicStream, area);
		}
	}

	/// <summary>
	/// Bars side by side: at each argument the series with this view share AreaWidth, each bar
	/// rising from StartValue (Auto: 0) to its value.
	/// </summary>
	[ToolboxImage(typeof(BarSeriesView))]
	public class BarSeriesView : BarSeriesViewBase
	{
		/// <summary>The value the bars start from.</summary>
		private double GetStartValue(Series series)
		{
			switch (StartValue.Kind)
			{
				case SmartValueKind.Constant:
					return StartValue.Value;
				case SmartValueKind.Percent:
					return series.ValueAxis != null ? series.ValueAxis.PercentToValue(StartValue.Value / 100) : 0;
				default:
					return 0;
			}
		}

		protected override void CreateElements(ArgumentValuesMap map, ChartArea area)
		{
			for (int index = 0; index < map.Count; index++)
			{
				double argument = map.GetArgument(index);
				SeriesValueInfoCollection values = map.GetSeriesValueInfos(argument);
				int count = values.Count;
				for (int i = 0; i < count; i++)
				{
					SeriesValue value = values[i].SeriesValue;
					Series series = values[i].Series;
					BarSeriesView view = (BarSeriesView)series.View;
					double width = view.AreaWidth / count;
					double left = argument - view.AreaWidth / 2 + width * i;
					double start = view.GetStartValue(series);
					try
					{
						Vector topLeft = series.GetPoint(left, value.Value);
						Vector bottomRight = series.GetPoint(left + width, start);
						series.AddElement(view.GetElement(new VectorRectangle(topLeft, bottomRight - topLeft), value.Value - start));
						view.AddSeriesValueSegment(value, new Segment(series.GetPoint(left + width / 2, start), series.GetPoint(left + width / 2, value.Value)));
					}
					catch (InvalidOperationException exception)
					{
						series.Error = exception;
					}
				}
			}
		}

		public override SeriesView Clone()
		{
			BarSeriesView view = new BarSeriesView();
			view.Stroke = StoredStroke;
			view.Fill = StoredFill;
			view.StartValue = StartValue;
			view.AreaWidth = AreaWidth;
			view.ViewType = ViewType;
			view.ImageSizeMode = ImageSizeMode;
			view.ColumnImage = ColumnImage;
			return view;
		}
	}
}
