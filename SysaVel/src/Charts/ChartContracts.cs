using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts
{
	/// <summary>X runs left to right along the bottom of the chart area, Y bottom to top along its left side.</summary>
	public enum AxisDirection
	{
		X = 0,
		Y = 1
	}

	/// <summary>The role of an axis for a series: the arguments or the values.</summary>
	public enum AxisType
	{
		Argument = 0,
		Value = 1
	}

	/// <summary>
	/// The layers a chart area paints one over the other, from the bottom; an element that is not
	/// a chart element is painted with the Foreground layer.
	/// </summary>
	public enum ChartLayer
	{
		GridLinesBackGround = 0,
		GridLines = 1,
		Series = 2,
		Axis = 3,
		SeriesValues = 4,
		Foreground = 7
	}

	/// <summary>None keeps the area's own bounds; Client fills the instrument's docking bounds.</summary>
	public enum ChartAreaDockStyle
	{
		None = 0,
		Client = 1
	}

	/// <summary>Where a label or a marker of a value goes on its bar: the value's end, the middle or the base.</summary>
	public enum LabelsPosition
	{
		Top = 0,
		Center = 1,
		Bottom = 2
	}

	/// <summary>Qualitative arguments are categories placed one after the other; numerical ones are numbers on the axis.</summary>
	public enum ScaleType
	{
		Qualitative = 0,
		Numerical = 1
	}

	public enum SortingType
	{
		None = 0,
		Ascending = 1,
		Descending = 2
	}

	/// <summary>What the legend lists for a series: the series itself, each of its values, or nothing.</summary>
	public enum DisplayingInLegendType
	{
		Series = 0,
		Values = 1,
		None = 2
	}

	/// <summary>How a bar is drawn.</summary>
	public enum ViewType
	{
		Bar = 0,
		RoundedBar = 1,
		Bar3D = 2,
		Cylinder = 3,
		Brick = 4,
		Pyramide = 5
	}

	/// <summary>Normal stretches a bar's image over the bar; Scale keeps the image's proportions.</summary>
	public enum ImageSizeMode
	{
		Normal = 0,
		Scale = 1
	}

	/// <summary>Which ticks a stock series draws besides the high-low line.</summary>
	public enum StockViewMode
	{
		Both = 0,
		Open = 1,
		Close = 2
	}

	/// <summary>How several pies share the area: side by side, one above the other, or one inside the other.</summary>
	public enum PieSeriesPlacingType
	{
		Horisontal = 0,
		Vertical = 1,
		Inside = 2
	}

	public enum PieSeriesDrawingStyle
	{
		None = 0,
		Concave = 1,
		SoftEdge = 2
	}

	public enum PointSeriesDrawingStyle
	{
		None = 0,
		Concave = 1,
		SoftEdge = 2
	}

	/// <summary>Outside elements take their room from the area's bounds; inside ones sit over the painted area.</summary>
	public enum DockingStyle
	{
		Inside = 0,
		Outside = 1
	}

	public enum DockingType
	{
		None = 0,
		Top = 1,
		Bottom = 2,
		Left = 3,
		Right = 4
	}

	/// <summary>An element of a chart area painted layer by layer.</summary>
	public interface IChartElement
	{
		void PaintLayer(PaintArguments args, ChartLayer layer);
		IElement GetElementAtLayer(Vector point, ChartLayer layer);
	}

	/// <summary>
	/// An element a chart area docks at one of its sides: GetSize is the room it needs across
	/// that side and SetBounds gives it the strip it gets.
	/// </summary>
	public interface IDockable
	{
		DockingStyle DockingStyle { get; }
		DockingType DockingType { get; }
		double GetSize();
		void SetBounds(VectorRectangle bounds);
	}

	/// <summary>A line segment, from StartPoint to EndPoint (a bar from its base to its value).</summary>
	public struct Segment
	{
		public static readonly Segment Empty = new Segment();

		private readonly Vector startPoint;
		private readonly Vector endPoint;
		private readonly bool isSet;

		public Segment(Vector startPoint, Vector endPoint)
		{
			this.startPoint = startPoint;
			this.endPoint = endPoint;
			isSet = true;
		}

		public Vector StartPoint
		{
			get { return startPoint; }
		}

		public Vector EndPoint
		{
			get { return endPoint; }
		}

		public Vector CenterPoint
		{
			get { return (startPoint + endPoint) / 2; }
		}

		public bool IsEmpty
		{
			get { return !isSet; }
		}
	}

	/// <summary>A list that tells when its content changes and can be put in order.</summary>
	public abstract class SwapCollectionBase : CollectionBase
	{
		protected virtual void OnCollectionChanged()
		{
		}

		/// <summary>Exchanges two items.</summary>
		public void Swap(int first, int second)
		{
			object item = InnerList[first];
			InnerList[first] = InnerList[second];
			InnerList[second] = item;
			OnCollectionChanged();
		}

		/// <summary>Puts the items in the comparer's order; equal items keep theirs.</summary>
		public void Sort(IComparer comparer)
		{
			for (int i = 1; i < InnerList.Count; i++)
				for (int j = i; j > 0 && comparer.Compare(InnerList[j - 1], InnerList[j]) > 0; j--)
				{
					object item = InnerList[j];
					InnerList[j] = InnerList[j - 1];
					InnerList[j - 1] = item;
				}
			OnCollectionChanged();
		}
	}

	public class SeriesValueInfoCollection : CollectionBase
	{
		public SeriesValueInfo this[int index]
		{
			get { return (SeriesValueInfo)List[index]; }
		}

		public int Add(SeriesValueInfo info)
		{
			return List.Add(info);
		}
	}

	/// <summary>The series whose elements a chart area has built in the pass under way.</summary>
	public class ChartPaintContext
	{
		private readonly ArrayList series = new ArrayList();

		public void Clear()
		{
			series.Clear();
		}

		public void AddSeries(Series value)
		{
			if (!series.Contains(value))
				series.Add(value);
		}

		public bool IsPainted(Series value)
		{
			return series.Contains(value);
		}
	}

	/// <summary>One entry of a <see cref="CustomPalette"/>.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CustomPaletteItem
	{
		private Color color = Color.Black;
		private Fill fill;
		private Stroke stroke;
		private ShapeBase shape;

		[XSerializable]
		public Color Color
		{
			get { return color; }
			set { color = value; }
		}

		/// <summary>The fill of the series' elements; null paints them in Color.</summary>
		[XSerializable]
		[DefaultValue(null)]
		public Fill Fill
		{
			get { return fill ?? new SolidFill(color); }
			set { fill = value; }
		}

		/// <summary>The line of line series; null draws a solid line in Color.</summary>
		[XSerializable]
		[DefaultValue(null)]
		public Stroke Stroke
		{
			get { return stroke ?? new SimpleStroke(LineStyle.Solid, color, 1); }
			set { stroke = value; }
		}

		[XSerializable]
		[DefaultValue(null)]
		public ShapeBase Shape
		{
			get { return shape; }
			set { shape = value; }
		}
	}

	/// <summary>
	/// Fills a property of the series values (SeriesValueName: Argument, Value, Hi...) from a
	/// field of the data source's rows (PropertyName).
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SeriesBinding : ICloneable
	{
		private string seriesValueName = string.Empty;
		private string propertyName = string.Empty;

		public SeriesBinding()
		{
		}

		public SeriesBinding(string seriesValueName, string propertyName)
		{
			SeriesValueName = seriesValueName;
			PropertyName = propertyName;
		}

		[XSerializable]
		[DefaultValue("")]
		public string SeriesValueName
		{
			get { return seriesValueName; }
			set { seriesValueName = value ?? string.Empty; }
		}

		[XSerializable]
		[DefaultValue("")]
		public string PropertyName
		{
			get { return propertyName; }
			set { propertyName = value ?? string.Empty; }
		}

		public SeriesBinding Clone()
		{
			return new SeriesBinding(seriesValueName, propertyName);
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}

	public class SeriesBindingCollection : CollectionBase
	{
		public event EventHandler SeriesBindingCollectionChanged;

		public SeriesBinding this[int index]
		{
			get { return (SeriesBinding)List[index]; }
		}

		public SeriesBinding Add(SeriesBinding binding)
		{
			List.Add(binding);
			return binding;
		}

		/// <summary>The binding of the series value property, or null.</summary>
		public SeriesBinding GetBinding(string seriesValueName)
		{
			foreach (SeriesBinding binding in List)
				if (string.Equals(binding.SeriesValueName, seriesValueName, StringComparison.OrdinalIgnoreCase))
					return binding;
			return null;
		}

		private void OnChanged()
		{
			if (SeriesBindingCollectionChanged != null)
				SeriesBindingCollectionChanged(this, EventArgs.Empty);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			OnChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			OnChanged();
		}

		protected override void OnClearComplete()
		{
			OnChanged();
		}
	}

	/// <summary>The exceptions of the chart model, with localized messages.</summary>
	internal static class ChartExceptionBuilder
	{
		private static string Message(string key, string defaultValue, params object[] prms)
		{
			return Language.CurrentLanguage.GetString("Charts.Exceptions", key, defaultValue, prms);
		}

		public static Exception AxisNotSet(string axis, string seriesName)
		{
			return new InvalidOperationException(Message("AxisNotSet", "The {0} axis of the series '{1}' is not set.", axis, seriesName));
		}

		public static Exception CanNotGetLabelPosition()
		{
			return new InvalidOperationException(Message("CanNotGetLabelPosition", "The position of the label can not be found: the value has no element."));
		}

		public static Exception CannotConvertToGivenType(Type type, object value)
		{
			return new InvalidCastException(Message("CannotConvertToGivenType", "The value '{1}' can not be converted to {0}.", type.Name, value));
		}

		public static Exception CollectionDoesNotContainsValue(string collection, object value)
		{
			return new ArgumentException(Message("CollectionDoesNotContainsValue", "The collection {0} does not contain the value '{1}'.", collection, value));
		}

		public static Exception InvalidExpression()
		{
			return new InvalidOperationException(Message("InvalidExpression", "The expression does not give a text."));
		}

		public static Exception InvalidPrimaryArgumentAxis()
		{
			return new InvalidOperationException(Message("InvalidPrimaryArgumentAxis", "The chart area needs an X argument axis and a Y value axis."));
		}

		public static Exception NegativeValueException()
		{
			return new InvalidOperationException(Message("NegativeValueException", "A pie can not show a negative value."));
		}

		public static Exception SeriesValueDoesNotContainsProperty(string property)
		{
			return new InvalidOperationException(Message("SeriesValueDoesNotContainsProperty", "The values of the series have no {0} property.", property));
		}
	}
}
