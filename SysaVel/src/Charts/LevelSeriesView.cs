/*
 * Shows each series value as a LevelElement drawn over the full 0 to Maximum range of the value
 * axis, where ValuePortion is the filled fraction. CreateElements walks the argument map, splits
 * each argument slot evenly among the values at that argument, and builds one element per value
 * along with a zero-to-value segment. Two LevelProperties objects configure the active and
 * inactive layers. ViewType is pinned to Bar, and this class's Fill is a no-op, so GetElement
 * reads StoredFill instead. On the value axis, GetBounds unions the bounds of the individual
 * values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Utilities;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Instrumentation.Model.Drawing;
using Rectangle = System.Drawing.Rectangle;
using Paint=SysaVel.Framework.Drawing.Fill;
using SysaVel.Framework.Model;

namespace SysaVel.Charts
{
	/// <summary>
	/// Defines visualization of <see cref="Series"/> as level elements (<see cref="LevelElement"/>).
	/// </summary>
	public class LevelSeriesView : BarSeriesViewBase
	{
		/// <summary>
		/// A plain settings bundle for one layer. Its setters raise no events; only replacing the
		/// whole object through AciveLayer or InaciveLayer notifies the view.
		/// </summary>
		[TypeConverter(typeof(GenericTypeConverter))]
		public class LevelProperties : ICloneable 
		{
			/// <summary>
			/// Created once and exposed without a setter, so callers fill this same collection.
			/// </summary>
			private ColorSectionCollection colors = new ColorSectionCollection();
			[ XSerializable]
			[ LocalizableDescription ("Instrumentation.Model.Description", "LevelBase.Colors", "The collection of colors used in the level gradient fill.") ]
			[ Category("Appearance") ]
			public ColorSectionCollection Colors
			{
				get	{return colors;}
			}
			private int divisions = 0;
			[ XSerializable]
			[ Category("Appearance") ]
			[ LocalizableDescription ("Instrumentation.Model.Description", "LevelBase.Divisions", "The divisions count for this element.") ]
			public int Divisions
			{
				get	{return divisions;}
				set	{divisions = value;}
			}
			private Stroke divisionsStroke = Stroke.Empty;
			[ XSerializable]
			[ LocalizableDescription ("Instrumentation.Model.Description", "LevelBase.DivisionsStroke", "The Stroke for divisions separator painting.") ]
			[ Category("Appearance") ]
			public Stroke DivisionsStroke
			{
				get	{return divisionsStroke;}
				set	{divisionsStroke = value;}
			}
			private Effect3D effect3D = Effect3D.Flat;
			[ XSerializable]
			[ LocalizableDescription ("Instrumentation.Model.Description", "LinearLevel.Effect3D", "Indicates whether 3d effects are used.") ]
			[ Category("Appearance") ]
			public Effect3D Effect3D
			{
				get	{return effect3D;}
				set	{effect3D = value;}
			}
			private CapStyle endCap;
			[ XSerializable]
			[ LocalizableDescription ("Instrumentation.Model.Description", "LinearLevel.EndCap", "Determines style of a cap in the end point.") ]
			[ Category("Appearance") ]
			public CapStyle EndCap
			{
				get	{return endCap;}
				set	{endCap = value;}
			}
			private Color endColor = Color.Empty;
			[ XSerializable]
			[ LocalizableDescription ("Instrumentation.Model.Description", "LevelBase.EndColor", "The end color for this element.") ]
			[ Category("Appearance") ]
			public Color EndColor
			{
				get	{return endColor;}
				set	{endColor = value;}
			}
			private CapStyle startCap;
			[ XSerializable]
			[ LocalizableDescription ("Instrumentation.Model.Description", "LinearLevel.StartCap", "Determines style of a cap in the start point.") ]
			[ Category("Appearance") ]
			public CapStyle StartCap
			{
				get	{return startCap;}
				set	{startCap = value;}
			}
			private	Color startColor = Color.Empty;
			[ XSerializable]
			[ Category("Appearance") ]
			[ LocalizableDescription ("Instrumentation.Model.Description", "LevelBase.StartColor", "The start color for this element.") ]
			public Color StartColor
			{
				get	{return startColor;}
				set	{startColor = value;}
			}

			/// <summary>
			/// Copies every scalar and re-adds each section into the clone's own collection. After
			/// that, adding or removing sections on one object does not change the other's list.
			/// </summary>
			object ICloneable.Clone()
			{
				LevelSeriesView.LevelProperties properties = new LevelProperties();
				properties.Divisions = Divisions;
				properties.DivisionsStroke = DivisionsStroke;
				properties.Effect3D = Effect3D;
				properties.EndCap = EndCap;
				properties.EndColor = EndColor;
				properties.StartCap = StartCap;
				properties.StartColor = StartColor;
				foreach (ColorSection	section	in Colors)
					properties.Colors.Add(section);
				return properties;
			}
		}

		/// <summary>
		/// Reads as null and ignores assignments. Clone casts to BarSeriesViewBase to reach the
		/// inherited setter.
		/// </summary>
		[Browsable(false)]
		public Paint Fill
			{
			get {return null;}
			set {}
			}
		
		[Browsable(false)]
		public new ViewType ViewType
		{
			// Always reports Bar and discards assignments. GetElement is overridden anyway, so the
			// base switch is not used.
			get	{return ViewType.Bar;}
			set	{}
		}
		
		private	bool smooth = true;

		[ Category("Appearance") ]
		[ LocalizableDescription ("Instrumentation.Model.Description", "Element.Smooth", "Indicates whether antialiasing is used.") ]
		[ XSerializable]
		public bool Smooth
		{
			get {return smooth;}
			// Has no change notification; the value is copied into each LevelElement by
			// GetElement.
			set {smooth = value;}
		}
		private LevelProperties activeLayer = new LevelProperties();

		[ LocalizableDescription ("Charts.Description", "AciveLayer", "") ]
		[ Category("Appearance") ]
		[ XSerializable]
		public LevelProperties AciveLayer
		{
			get	{return activeLayer;}
			set	{activeLayer = value; OnSeriesViewChanged(EventArgs.Empty);}
		}

		private LevelProperties inactiveLayer = new LevelProperties();

		[ XSerializable]
		[ Category("Appearance") ]
		[ LocalizableDescription ("Charts.Description", "InaciveLayer", "Preperties for the bottom-level layer of the element.") ]
		public LevelProperties InaciveLayer
		{
			get	{return inactiveLayer;}
			set	{inactiveLayer = value; OnSeriesViewChanged(EventArgs.Empty);}
		}

		/// <summary>
		/// Gets a <see cref="Bounds"/> instance, which is the bounds of <see cref="Series"/>.
		/// </summary>
		/// <param name="series">A series for which bounds must be calculated.</param>
		/// <param name="axisType">Supported values: <see cref="AxisType.Argument"/> and <see cref="AxisType.Value"/>.</param>
		/// <param name="allSeries">
		/// All series that belongs to <see cref="Chart"/>. Is used for bounds modification
		/// because of stacked or 100% charts.
		/// </param>
		/// <returns>A result of bounds calculation.</returns>
		public override Bounds GetBounds(Series series, AxisType axisType, Series[] allSeries)
		{
			// Argument bounds come from the base class. Value bounds start empty and union each
			// value's GetValueBounds, and allSeries is not consulted. A series with no values
			// yields Bounds.Empty.
			if (axisType == AxisType.Argument)
				return base.GetBounds(series, axisType, allSeries);
			Bounds	bounds = Bounds.Empty;
			foreach (SeriesValue value in series.Values)
				bounds.Union(value.GetValueBounds());
			return bounds;
		}
		[ ExcludeDocumentation]
		protected override SysaVel.Instrumentation.Model.Element GetElement(VectorRectangle area, double value, int paletteIndex)
		{
			// paletteIndex and ViewType play no part here. Fill and stroke come from StoredFill
			// and Stroke.
			LevelElement	element = new LevelElement();
			element.ActiveLevel = AciveLayer;
			element.InactiveLevel = InaciveLayer;
			element.Fill = StoredFill;
			element.Smooth = Smooth;
			element.Stroke = Stroke;
			element.Width = area.Width;
			// Because the element spans from zero to Maximum, ValuePortion is value / Maximum.
			// With a Maximum of 200, a value of 50 gives 0.25. A Maximum of 0 yields 0 instead of
			// dividing by zero. Values are not clamped, so they can give a portion above 1 or
			// below 0.
			double minimum = 0;
			double maximum = ((IScale)Series.ValueAxis).Maximum;
			// The level runs from the rectangle's bottom center to its top center.
			element.EndPoint = area.TopCenter;
			element.StartPoint = area.BottomCenter;
			element.ValuePortion = maximum != minimum ? value / (maximum - minimum) : 0;
			return element;
		}
		[ ExcludeDocumentation]
		protected override void CreateElements(ArgumentValuesMap map, ChartArea area)
		{
			int		count = map.Count;
			for (int index=0; index<count; index++)
			{
				double	arg = map.GetArgument(index);
				SeriesValueInfoCollection	values = map.GetSeriesValueInfos(arg);
				int	num = values.Count;
				for(int i=0; i<num; i++)
				{
					SeriesValueInfo	info = values[i];
					SeriesValue	val = info.SeriesValue;
					Series	seria = info.Series;
					LevelSeriesView	view = (LevelSeriesView)seria.View;
					// Splits the AreaWidth slot into num equal parts, and pos is the right edge of
					// part i. For argument 3, width 0.8 and num 2: posFactor is 0.4, part 0 spans
					// 2.6 to 3.0, and part 1 spans 3.0 to 3.4.
					double	posFactor = view.AreaWidth/num;
					double pos = arg - view.AreaWidth/2 + posFactor*(i+1);
					try
					{
						// The first point is the part's right edge at this view's value-axis
						// Maximum, and the second is its left edge at zero. Their difference is
						// the rectangle's size, made positive below. The same Maximum is used for
						// every series in the map.
						Vector	topCenter = seria.GetPoint(pos, ((IScale)Series.ValueAxis).Maximum);
						Vector	bottomCenter = seria.GetPoint(pos - posFactor, 0);
						Vector	size = bottomCenter - topCenter;
						
						// The two-argument GetElement advances the palette index, which this class
						// ignores.
						SysaVel.Instrumentation.Model.Element	element = view.GetElement(new VectorRectangle(topCenter, size).GetPositiveRectangle(), val.Value);
						seria.AddElement(element);
						// Records a segment from zero to the value at the part's center, for
						// example at x = 2.8 for part 0 above.
						view.AddSeriesValueSegment(val, new Segment(seria.GetPoint(pos - posFactor/2,0), seria.GetPoint(pos - posFactor/2,val.Value)));
					}
					catch (	InvalidOperationException exception )
					{
						// The failure is stored on that series, and the loop goes on with the
						// remaining values.
						seria.Error = exception;
					}
				}
			}
		}
		/// <summary>
		/// Creates a new <see cref="LevelSeriesView"/> instance and copies all properties of this <see cref="SeriesView"/> to the new instance.
		/// </summary>
		/// <returns>A copy of <see cref="SeriesView"/> instance.</returns>
		public override SeriesView Clone()
		{
			// Copies the stroke, the stored fill, AreaWidth, and independent copies of both layer
			// settings.
			LevelSeriesView view = new LevelSeriesView();
			view.Stroke = Stroke;
			((BarSeriesViewBase)view).Fill = StoredFill;
			view.AreaWidth = AreaWidth;
			view.AciveLayer = (LevelProperties)((ICloneable)AciveLayer).Clone();
			view.InaciveLayer = (LevelProperties)((ICloneable)InaciveLayer).Clone();
			return view;
		}
		public override void PaintLegendBadge(GraphicStream graphicStream, VectorRectangle area)
		{
			// Built with value 1, so the badge's filled portion is 1 / Maximum of the series'
			// value axis. It is painted with VectorRectangle.Empty rather than the badge area.
			SysaVel.Instrumentation.Model.Element	element = GetElement(area, 1);
			element.Paint(new PaintArguments(graphicStream, VectorRectangle.Empty));
		}
		public override void PaintLegendValueBadge(GraphicStream graphicStream, VectorRectangle area, int seriesValueIndex)
		{
			// Every value badge is identical to the series badge.
			PaintLegendBadge(graphicStream, area);
		}
	}
}
