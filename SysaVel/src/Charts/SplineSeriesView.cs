/*
 * Draws a series as a smooth curve through its values, with a line-and-marker badge in the legend.
 * The stroke comes from the view's own Stroke or, if none is set, from the chart area's palette,
 * using DefaultLineWidth. CreateElementsForSeries turns each value into a chart point, records a
 * segment from the zero baseline to that point, and then adds one spline element through all the
 * points.
 */
namespace SysaVel.Charts
{
	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.ComponentModel;
	using Microsoft.Win32;
	using SysaVel.Framework;
	using SysaVel.Framework.Drawing;
	using SysaVel.Framework.Serialization;
	using SysaVel.Framework.Localization;

	/// <include file='doc\SplineSeriesView.uex' path='docs/doc[@for="SplineSeriesView"]/*' />
	public class SplineSeriesView : SplineSeriesViewBase
	{
		/// <include file='doc\SplineSeriesView.uex' path='docs/doc[@for="SplineSeriesView.DefaultLineWidth"]/*' />
		[Category("Appearance")]
		[DefaultValue(1.0)]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "SplineSeriesView.DefaultLineWidth", "Determines default line width.")]
		public double DefaultLineWidth
		{
			get
			{
				return defaultLineWidth;
			}
			set
			{
				// The change event is raised only when the value actually differs, so assigning
				// the current value again notifies no listeners.
				if (defaultLineWidth != value)
				{
					defaultLineWidth = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		/// <include file='doc\SplineSeriesView.uex' path='docs/doc[@for="SplineSeriesView.DefaultLineStyle"]/*' />
		[Category("Appearance")]
		[DefaultValue(LineStyle.Solid)]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "SplineSeriesView.DefaultLineStyle", "Determines default line style.")]
		public LineStyle DefaultLineStyle
		{
			get
			{
				return defaultLineStyle;
			}
			set
			{
				// Same compare-then-notify rule as DefaultLineWidth.
				if (defaultLineStyle != value)
				{
					defaultLineStyle = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		/// <include file='doc\SplineSeriesView.uex' path='docs/doc[@for="SplineSeriesView.DefaultColor"]/*' />
		[Category("Appearance")]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "SplineSeriesView.DefaultColor", "Determines default color.")]
		public Color DefaultColor
		{
			get
			{
				return defaultColor;
			}
			set
			{
				// Same compare-then-notify rule; this property has no DefaultValue attribute,
				// unlike the other two.
				if (defaultColor != value)
				{
					defaultColor = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		[ExcludeDocumentation]
		protected Stroke GetSplineSeriesViewStroke(int palleteIndex)
		{
			// An explicitly set Stroke takes precedence. Otherwise a line stroke is built from the
			// palette colour at palleteIndex and DefaultLineWidth. The result is null when no
			// Stroke is set and the area has no palette.
			Stroke stroke = Stroke;
			if (stroke == null)
			{
				Palette palette = GetChartAreaPalette();
				if (palette != null)
					stroke = palette.GetLineStroke(palette.GetColor(palleteIndex), DefaultLineWidth, palleteIndex);
			}
			return stroke;
		}

		/// <include file='doc\SplineSeriesView.uex' path='docs/doc[@for="SplineSeriesView.Clone"]/*' />
		public override SeriesView Clone()
		{
			// Copies the stored fill and stroke rather than the resolved ones, along with the
			// three default settings; each setter also raises the change event on the new view.
			SplineSeriesView view = new SplineSeriesView();
			view.Fill = StoredFill;
			view.Stroke = StoredStroke;
			view.DefaultLineStyle = DefaultLineStyle;
			view.DefaultLineWidth = DefaultLineWidth;
			view.DefaultColor = DefaultColor;
			return view;
		}

		/// <include file='doc\SplineSeriesView.uex' path='docs/doc[@for="SplineSeriesView.PaintLegendBadge"]/*' />
		public override void PaintLegendBadge(GraphicStream graphicStream, VectorRectangle area)
		{
				// Draws a horizontal line across the vertical middle of the badge area, then
				// overlays markers sized to the area.
				graphicStream.DrawLine(GetSplineSeriesViewStroke(Series.PaletteIndex), area.LeftCenter, area.RightCenter);
			PaintLegendMarkers(graphicStream, area.Size, area.Center, Series.PaletteIndex);
		}

		/// <include file='doc\SplineSeriesView.uex' path='docs/doc[@for="SplineSeriesView.PaintLegendValueBadge"]/*' />
		public override void PaintLegendValueBadge(GraphicStream graphicStream, VectorRectangle area, int seriesValueIndex)
		{
			// The value index is ignored, so every value of the series shows the same badge as the
			// series itself.
			PaintLegendBadge(graphicStream, area);
		}

		/// <include file='doc\SplineSeriesView.uex' path='docs/doc[@for="SplineSeriesView.CreateElementsForSeries"]/*' />
		protected override void CreateElementsForSeries(Series series)
		{
			SplineSeriesView view = series.View as SplineSeriesView;
			view.ClearSeriesValueRectangles();
			// An empty series produces no spline and no segments.
			if (series != null && series.Values.Count > 0)
			{
				int sv_count = series.Values.Count;
				Vector[] splineElementPoints = new Vector[sv_count];
				if (view != null)
				{
					for (int i = 0; i < sv_count; ++i)
					{
						double argumentValue = series.GetArgumentByIndex(i);
						SeriesValue seriesValue = series.Values[i] as SeriesValue;
						if (seriesValue == null)
							throw ChartExceptionBuilder.SeriesValueDoesNotContainsProperty("Value");
						try
						{
							// The first point is the value's position; the second is the same
							// argument at value 0.0, so the recorded segment runs from the
							// baseline to the value.
							Vector seriesValuePoint = series.GetPoint(argumentValue, seriesValue.Value);
							Vector seriesValueAxesPoint = series.GetPoint(argumentValue, 0.0);
							splineElementPoints[i] = seriesValuePoint;
							view.AddSeriesValueSegment(seriesValue, new Segment(seriesValueAxesPoint, seriesValuePoint));
						}
						catch (InvalidOperationException ex)
						{
							// The failure is stored on the series and the loop moves on to the
							// next value instead of aborting.
							series.Error = ex;
						}
					}
					// At least two points are needed for a curve, so a single value only gets its
					// segment.
					if (sv_count > 1)
					{
						SplineElement spline = new SplineElement(splineElementPoints);
						spline.Stroke = GetSplineSeriesViewStroke(Series.PaletteIndex);
						// The fill is always taken from palette index 0.
						spline.Fill = GetPaletteFill(0);
						series.AddElement(spline);
					}
				}
			}
		}

		/// <summary>
		/// These initial values match the DefaultValue attributes on the width and style
		/// properties.
		/// </summary>
		private double defaultLineWidth = 1.0;
		private LineStyle defaultLineStyle = LineStyle.Solid;
		private Color defaultColor = System.Drawing.Color.Black;
	}
}
