/*
 * Lays out one or more pie series in a chart area as ring sectors. CreateElements gathers the pie
 * series not yet painted. It splits the area side by side, stacked or nested according to this
 * view's PlacingType, and has each series' own view build its sectors with GetElementsBySeries.
 * That method checks and sums the values, shrinks the radius by the largest slice shift and sweeps
 * angles in proportion to each value. Every sector is recorded in seriesValueElements under its
 * series value, and label positioning later reads sectors back from there. The legend badge
 * rebuilds the sectors for the legend area, then restores that map so the chart's sectors stay in
 * place.
 */
using System;
using System.Collections;
using System.ComponentModel;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation;
using SysaVel.Instrumentation.Model;
using SysaVel.Framework.Geometry;

namespace SysaVel.Charts
{
	/// <summary>
	/// Represents pie chart
	/// </summary>
	public class PieSeriesView : SeriesView
	{
		#region Properties

		private double startAngle = 0;

		/// <summary>
		/// Determines start angle in degrees for the first segment.
		/// </summary>
		[Category("Geometry")]
		[DefaultValue(0)]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "PieSeriesView.StartAngle", "Determines start angle in degrees for the first segment.")]
		public double StartAngle
		{
			get {return startAngle; }
			set
			{
				if (startAngle != value)
				{
					startAngle = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		private PieSeriesDrawingStyle drawingStyle;

		/// <summary>
		/// Determines pie drawing style.
		/// </summary>
		[Category("Behaviour")]
		[DefaultValue(PieSeriesDrawingStyle.None)]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "PieSeriesView.DrawingStyle", "Determines pie drawing style.")]
		public PieSeriesDrawingStyle DrawingStyle
		{
			get {return drawingStyle; }
			set
			{
				if (drawingStyle != value)
				{
					drawingStyle = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// A fraction of the sector size, where 0 draws a full pie and larger values cut a hole for
		/// a ring.
		/// </summary>
		private double internalRadius = 0;

		/// <summary>
		/// Determines an internal radius relatively to chart area.
		/// </summary>
		[Category("Geometry")]
		[DefaultValue(0)]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "PieSeriesView.InternalRadius", "Determines an internal radius relatively to chart area.")]
		public double InternalRadius
		{
			get {return internalRadius; }
			set
			{
				if (internalRadius != value)
				{
					// The range 0 to 1 includes both ends. It is checked only when the value
					// changes.
					if (value < 0 || value > 1)
					{
						throw ExceptionBuilder.ArgumentOutOfSpecificRange("InternalRadius", 0, 1);
					}
					internalRadius = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// GetRadius turns this Auto, Percent or Constant value into a length for the given area.
		/// </summary>
		private SmartValue radius = SmartValue.Auto;

		/// <summary>
		/// Determines radius of a pie chart.
		/// </summary>
		[Category("Geometry")]
		[DefaultValue(typeof(SmartValue), "Auto")]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "PieSeriesView.Radius", "Determines radius of a pie chart.")]
		public SmartValue Radius
		{
			get 
			{
				return radius; 
			}
			set 
			{
				if (radius != value)
				{
					radius = value; 
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		private PieSeriesPlacingType placingType = PieSeriesPlacingType.Horisontal;
		
		/// <summary>
		/// Determines placement type of a pie chart in the ChartArea.
		/// </summary>
		[Category("Behaviour")]
		[DefaultValue(PieSeriesPlacingType.Horisontal)]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "PieSeriesView.PlacingType", "Determines placement type of a pie chart in the ChartArea.")]
		public PieSeriesPlacingType PlacingType
		{
			get 
			{
				return placingType; 
			}
			set 
			{
				if (placingType != value)
				{
					placingType = value; 
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		public override bool IsValueLegendItemSupported
		{
			get { return true; }
		}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// A null value or one with no recorded sector gets a new, unpositioned RingSector instead
		/// of an exception. Label positions are then computed from that empty sector.
		/// </summary>
		protected RingSector GetRingSectorBySeriesValue(SeriesValueBase seriesValue)
		{			
			if (seriesValue != null && seriesValueElements.ContainsKey(seriesValue))
			{
				return (RingSector)seriesValueElements[seriesValue];
			}
			
			return new RingSector();
		}
		
		protected void ClearSeriesValueRingSectors()
		{
			seriesValueElements.Clear();
		}

		/// <summary>
		/// Null keys are skipped. Registering the same value again replaces its earlier sector.
		/// </summary>
		protected void AddSeriesValueRingSector(SeriesValueBase seriesValue, RingSector sector)
		{
			if (seriesValue != null)
			{
				seriesValueElements[seriesValue] = sector;
			}
		}

		public override void PaintLegendBadge(GraphicStream graphicStream, VectorRectangle area)
		{
			PieSeriesView view = (PieSeriesView)Series.View;
			// GetElementsBySeries overwrites the map with sectors sized for the legend area.
			// Working on a copy and then putting it back keeps the chart sectors that label
			// positioning relies on.
			Hashtable storedSectors = (Hashtable)view.seriesValueElements.Clone();
			SysaVel.Instrumentation.Model.Element[] elements = GetElementsBySeries(Series, area);
			view.seriesValueElements = storedSectors;

			PaintArguments arguments = new PaintArguments(graphicStream, area);

			foreach (SysaVel.Instrumentation.Model.Element element in elements)
			{				
				element.Paint(arguments);					
			}
		}
		
		/// <summary>
		/// Auto uses the whole smaller side for Inside placement and 95% of it otherwise. Percent
		/// and Constant are capped at the smaller side: in a 200 by 100 area, 50 percent gives 50
		/// and a constant of 300 gives 100. Any other kind leaves 0.
		/// </summary>
		private double GetRadius(VectorRectangle area, PieSeriesPlacingType placingType)
		{			
			double radius = 0;
			
			double minSize = Math.Min(area.Width, area.Height);			
			SmartValue value = Radius;
			
			switch (value.Kind)
			{
				case SmartValueKind.Auto:
					if (placingType == PieSeriesPlacingType.Inside)
					{
						radius = minSize;
					}
					else
					{
						radius = minSize * 0.95;
					}
					break;
				case SmartValueKind.Percent:				
					radius = Math.Min(minSize * Radius.Value / 100, minSize);
					break;
				case SmartValueKind.Constant:
					radius = Math.Min(Radius.Value, minSize);
					break;
			}
			
			return radius;
		}
		
		protected SysaVel.Instrumentation.Model.Element[] GetElementsBySeries(Series series, VectorRectangle area)
		{				
			if (series.View != null)
			{
				// Resets the view's element index before GetRingSector draws the indices used for
				// palette lookups.
				series.View.ResetElementIndex();
			}
					
			ArrayList resultElements = new ArrayList();
			
			Vector center = area.Center;
			double radius = GetRadius(area, PlacingType);
			
			double overall = 0;			
			// The first pass throws before any sector exists if a value is not a SeriesValue or is
			// negative. The same pass builds the total.
			for (int i = 0; i < series.Values.Count; i++)
			{				
				SeriesValue seriesValue = series.Values[i] as SeriesValue;
				if (seriesValue == null)
				{
					throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
				}

				double value = seriesValue.Value;
				if (value < 0)
				{
					throw ChartExceptionBuilder.NegativeValueException();
				}
								
				overall += value;				
			}
			
			double maxShift = 0;
			// Only PieSeriesValue entries carry a shift. Because maxShift starts at 0, negative
			// shifts never enlarge the pie.
			for (int i = 0; i < series.Values.Count; i++)
			{			
				if (series.Values[i] is PieSeriesValue)
				{
					double shift = (series.Values[i] as PieSeriesValue).Shift;
					maxShift = Math.Max(shift, maxShift);	
				}	
			}
				
			// The largest shift scales the whole pie down: a radius of 100 with a maximum shift of
			// 0.25 becomes 80.
			radius /= (1 + maxShift);
							
			double currentStart = startAngle;			
			for (int j = 0; j < series.Values.Count; j++)
			{
				SeriesValue seriesValue = series.Values[j] as SeriesValue;
				if (seriesValue == null)
				{
					throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
				}

				double value = seriesValue.Value;
							
				// With values 1, 1 and 2 the total is 4, so the sweeps are 90, 90 and 180 degrees.
				// They start at StartAngle and are laid end to end. A zero total gives every
				// sector a zero sweep.
				double sweepAngle = overall > 0 ? value / overall * 360.0 : 0;
				
				RingSector sector = GetRingSector(center, radius, currentStart, sweepAngle, seriesValue);
				
				resultElements.Add(sector);
				((PieSeriesView)series.View).AddSeriesValueRingSector(seriesValue, sector);
				currentStart += sweepAngle;
			}
						
			
			return resultElements.ToArray(typeof(SysaVel.Instrumentation.Model.Element)) as SysaVel.Instrumentation.Model.Element[];
		}
				
		/// <summary>
		/// Adds the sectors to the series and then registers the series with the paint context.
		/// </summary>
		protected void CreateElementsBySeries(ChartPaintContext paintContext, Series series, VectorRectangle area)
		{									
			SysaVel.Instrumentation.Model.Element[] elements = GetElementsBySeries(series, area);
			foreach (SysaVel.Instrumentation.Model.Element element in elements)
			{
				series.AddElement(element);
			}

			paintContext.AddSeries(series);				
		}
		

		public override void CreateElements(ChartArea area)
		{					
			// Every unpainted pie series is laid out together, and this view's PlacingType governs
			// all of them.
			Series[] series = GetNotPaintedSeries(area, typeof(PieSeriesView));
			
			if (area != null && series != null && series.Length > 0)
			{
				VectorRectangle areaRect = area.PaintingArea;

				Vector center = areaRect.Center;
				Vector step = Vector.Empty;
				Vector size = areaRect.Size;
			
				double sizeMultiplier = 1;

				int count = series.Length;

				// Horizontal gives each series an equal column: an area 300 wide holding 3 series
				// gets 100-wide cells centred at 50, 150 and 250 from its left edge. Vertical does
				// the same with rows. Inside keeps one centre and shrinks each following cell to
				// 0.8 of the previous one, giving 1, 0.8, 0.64 and so on.
				switch (PlacingType)
				{
					case PieSeriesPlacingType.Horisontal:
						size = new Vector(areaRect.Size.X / count, areaRect.Size.Y);
						center = areaRect.Location + size / 2;
						step = new Vector(size.X, 0);
						break;
					case PieSeriesPlacingType.Vertical:
						size = new Vector(areaRect.Size.X, areaRect.Size.Y / count);
						center = areaRect.Location + size / 2;
						step = new Vector(0, size.Y);
						break;
					case PieSeriesPlacingType.Inside:
						sizeMultiplier = 0.8;
						break;
				}

				for (int i = 0; i < count; i++)
				{
					// A series whose view is not a pie view builds nothing, but its cell is still
					// used up by the step below.
					PieSeriesView pieView = series[i].View as PieSeriesView;
					if (pieView != null)
					{
						pieView.CreateElementsBySeries(area.PaintContext, series[i], new VectorRectangle(center - size / 2, size));
					}

					center += step; 
					size  *= sizeMultiplier;
				}
			}			
		}		

		/// <summary>
		/// Moves the sector centre out along its bisector by radius * shift / 2. For example,
		/// radius 100 and shift 0.2 move it 10 units toward the middle angle.
		/// </summary>
		protected static Vector GetRingSectorCenter(Vector center, double radius, double startAngle, double sweepAngle, double shift)
		{
			double angle = startAngle + sweepAngle / 2;
			Vector vector = new Vector(radius, 0).Rotate(Vector.ToRadians(angle));
			Vector point = center + vector * shift / 2;
			return point;
		}

		protected virtual RingSector GetRingSector(Vector center, double radius, double startAngle, double sweepAngle, SeriesValue seriesValue)
		{
			Fill fill = null;
			double shift = 0;
			// One index is taken per sector. It picks the palette stroke every time and the
			// palette fill when the value has no fill of its own.
			int elementIndex = GetNextElementIndex();

			PieSeriesValue pieValue = seriesValue as PieSeriesValue;
			if (pieValue != null)
			{
				fill = pieValue.Fill;
				shift = pieValue.Shift;
			}

			if (fill == null)
			{
				fill = GetPaletteFill(elementIndex);
			}			
			
			RingSector retval = new RingSector();
			
			retval.Center = GetRingSectorCenter(center, radius, startAngle, sweepAngle, shift);
			retval.Size = new Vector(radius, radius);
			retval.StartAngle = startAngle;
			retval.SweepAngle = sweepAngle;
			retval.InternalRadius = InternalRadius;

			// Concave builds a spherical gradient from the base color. The stops run from a little
			// darker (-10) at the edge, to a bright rim (+30) at 0.1, to a dark band (-20) at
			// 0.11, to a lighter (+20) body from 0.6 to the centre. Each channel is clamped to
			// 0..255. FromArgb with three channels makes every derived color opaque.
			switch (DrawingStyle)
			{
				case PieSeriesDrawingStyle.Concave:
				{
					MultiGradientSphericalFill mgsfill = new MultiGradientSphericalFill(retval.Center, radius);
					System.Drawing.Color color = fill.GetReplaceColor();
					
					// lightest color
					System.Drawing.Color c1 = System.Drawing.Color.FromArgb(
						Math.Min(color.R + 20, 255),
						Math.Min(color.G + 20, 255),
						Math.Min(color.B + 20, 255));
					// darkest color
					System.Drawing.Color c3 = System.Drawing.Color.FromArgb(
						Math.Max(color.R - 20, 0),
						Math.Max(color.G - 20, 0),
						Math.Max(color.B - 20, 0));
					// edge color
					System.Drawing.Color c4 = System.Drawing.Color.FromArgb(
						Math.Min(color.R + 30, 255),
						Math.Min(color.G + 30, 255),
						Math.Min(color.B + 30, 255));
					// edge dark color
					System.Drawing.Color c5 = System.Drawing.Color.FromArgb(
						Math.Max(color.R - 10, 0),
						Math.Max(color.G - 10, 0),
						Math.Max(color.B - 10, 0));
										
					mgsfill.Colors.Add(new GradientColor(c5, 0));
					mgsfill.Colors.Add(new GradientColor(c4, 0.1));
					mgsfill.Colors.Add(new GradientColor(c3, 0.11));
					mgsfill.Colors.Add(new GradientColor(c1, 0.6));
					mgsfill.Colors.Add(new GradientColor(c1, 1));
					retval.Fill = mgsfill;
				}		
					break;
				case PieSeriesDrawingStyle.SoftEdge:
				{
					MultiGradientSphericalFill mgsfill = new MultiGradientSphericalFill(retval.Center, radius);
					System.Drawing.Color color = fill.GetReplaceColor();
					System.Drawing.Color c1 = System.Drawing.Color.FromArgb(
						Math.Max(color.R - 5, 0),
						Math.Max(color.G - 5, 0),
						Math.Max(color.B - 5, 0));
					System.Drawing.Color c2 = System.Drawing.Color.FromArgb(
						Math.Max(color.R - 60, 0),
						Math.Max(color.G - 60, 0),
						Math.Max(color.B - 60, 0));
					
					// With InternalRadius 0 the offset is 0.25, giving stops at 0, 0.25, 0.275 and
					// 1. With 0.4 the offset is 0.15, and the inner edge gets mirrored stops at
					// 0.6, 0.45 and 0.435.
					double offset = (1 - InternalRadius) / 4;
					
					mgsfill.Colors.Add(new GradientColor(c2, 0));
					mgsfill.Colors.Add(new GradientColor(c1, offset));
					mgsfill.Colors.Add(new GradientColor(color, offset + 0.1 * offset));
					
					if (InternalRadius > 0)
					{						
						mgsfill.Colors.Add(new GradientColor(c2, 1 - InternalRadius));
						mgsfill.Colors.Add(new GradientColor(c1, 1 - InternalRadius - offset));
						mgsfill.Colors.Add(new GradientColor(color, 1 - InternalRadius - offset - 0.1 * offset));
					}
					else
					{
						mgsfill.Colors.Add(new GradientColor(color, 1));
					}

					retval.Fill = mgsfill;
				}
					break;
				case PieSeriesDrawingStyle.None:
					// Only the None style uses the value's or palette's fill as it is. The other
					// styles keep just its base color.
					retval.Fill = fill;
					break;			
			}
																
			retval.Stroke = GetPaletteStroke(elementIndex);			
			
			return retval;
		}

		public override SeriesView Clone()
		{
			PieSeriesView clone = new PieSeriesView();
			clone.Stroke = StoredStroke;
			clone.Fill = StoredFill;
			
			clone.InternalRadius = InternalRadius;
			clone.Radius = Radius;
			clone.StartAngle = StartAngle;
			clone.PlacingType = PlacingType;
			clone.DrawingStyle = DrawingStyle;
			
			return clone;
		}

		public override System.Type GetSeriesValueType()
		{
			return typeof(PieSeriesValue);
		}

		/// <summary>
		/// Halves the size to semi-axes, so a sector of Size (r, r) gives points r / 2 from its
		/// centre.
		/// </summary>
		private Vector GetPointOnEllipse(Vector center, Vector size, double angle)
		{
			Vector retval = size / 2;
			return GeometryUtilities.GetEllipsePoint(center, retval, angle);			
		}

		/// <summary>
		/// Runs along the middle angle from the inner ring edge to the outer edge, so it passes
		/// through the visible part of the sector.
		/// </summary>
		private Segment GetBisector(RingSector sector)
		{
			double angle = sector.StartAngle + sector.SweepAngle / 2;

			Vector point1 = GetPointOnEllipse(sector.Center, sector.Size * InternalRadius, angle);
			Vector point2 = GetPointOnEllipse(sector.Center, sector.Size, angle);
			return new Segment(point1, point2);
		}

		/// <summary>
		/// Top pushes the label outward along the middle angle by distance, Bottom pulls it inward,
		/// and any other position adds nothing. Subtracting half of itemSize turns the anchor into
		/// the label's top-left corner.
		/// </summary>
		public override Vector GetLabelPosition(SeriesValueBase seriesValue, LabelsPosition labelPosition, Vector itemSize, double distance)
		{           
			Vector value = GetValuePosition(seriesValue, labelPosition);
			RingSector sector = GetRingSectorBySeriesValue(seriesValue);
			double sign = 0;
			switch (labelPosition)
			{
				case LabelsPosition.Top:
					sign = distance;
					break;
				case LabelsPosition.Bottom:
					sign = -distance;
					break;	
			}					
			Vector result = value + Vector.FromPolar(sign, Vector.ToRadians(sector.StartAngle + sector.SweepAngle / 2)) - itemSize / 2;
            
			return result;
		}

		/// <summary>
		/// Top takes the outer end of the bisector, Center its midpoint and Bottom its inner end.
		/// Any other position returns Vector.Empty.
		/// </summary>
		public override Vector GetValuePosition(SeriesValueBase seriesValue, LabelsPosition labelPosition)
		{						
			RingSector sector = GetRingSectorBySeriesValue(seriesValue);
			Segment bisector = GetBisector(sector);
			Vector result = Vector.Empty;

			switch (labelPosition)
			{
				case LabelsPosition.Top:
					result = bisector.EndPoint;	
					break;
				case LabelsPosition.Center:
					result = bisector.CenterPoint;
					break;
				case LabelsPosition.Bottom:
					result = bisector.StartPoint;
					break;				
			}
			return result;
		}

		public override double GetSideIndent()
		{       
			return 0;
		}

		/// <summary>
		/// Draws a quarter pie, from 0 to 90 degrees, in the largest square centred in the area.
		/// Values that are not PieSeriesValue draw nothing. The palette index is the value's
		/// position in the series.
		/// </summary>
		public override void PaintLegendValueBadge(GraphicStream graphicStream, VectorRectangle area, int seriesValueIndex)
		{
			PieSeriesValue seriesValue = Series.Values[seriesValueIndex] as PieSeriesValue;
			if (seriesValue != null)
			{
				Fill fill = seriesValue.Fill;
				if (fill == null)
				{
					fill = GetPaletteFill(seriesValueIndex);
				}

				Stroke stroke = GetPaletteStroke(seriesValueIndex);

				double minSize = Math.Min(area.Width, area.Height);			
				Vector size = new Vector(minSize, minSize);
				VectorRectangle badgeArea = new VectorRectangle(area.Center - size / 2, size);
				graphicStream.FillPie(fill, badgeArea, 0, 90);
				graphicStream.DrawPie(stroke, badgeArea, 0, 90);
			}
		}

		#endregion
		
		/// <summary>
		/// Filled while sectors are built and read when labels are placed, so label positions are
		/// only meaningful after CreateElements has run for this series.
		/// </summary>
		private Hashtable seriesValueElements = new Hashtable();

		#region Ctor

		public PieSeriesView()
		{

		}
		#endregion
	}
}
