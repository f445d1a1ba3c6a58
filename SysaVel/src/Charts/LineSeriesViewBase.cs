/*
 * Provides the shared behaviour for series views drawn as lines. It keeps a default line width,
 * line style and color, and a setter raises the series-view changed notification only when a value
 * actually changes. Line strokes come from the view's own Stroke, or from the chart-area palette
 * when no Stroke is set. Derived views compute their vertex arrays and pass them to CreateElement,
 * which wraps them in one polyline. Legend badges are drawn as a horizontal line across the badge
 * area, with the palette markers on top.
 */
using System;
using System.ComponentModel;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Drawing;

namespace SysaVel.Charts
{
	/// <summary>
	/// <para>
	/// Represents base class for series views which displays a chart using lines.
	/// </para>
	/// </summary>
	public abstract class LineSeriesViewBase: SimpleAxisSeriesView
	{
		#region Private fields
		/// <summary>
		/// Backing fields for the three default properties; because the setters compare before
		/// assigning, setting an unchanged value raises no change notification.
		/// </summary>
		private double defaultLineWidth = 1;
		private LineStyle defaultLineStyle = LineStyle.Solid;
		private System.Drawing.Color defaultColor = System.Drawing.Color.Black;
		#endregion
		#region Public properties
		[DefaultValue(1d)]
		[LocalizableDescription("Charts.Description", "LineSeriesViewBase.DefaultLineWidth", "Determines default line width")]
		[XSerializable]
		[Category("Appearance")]
		public double DefaultLineWidth
		{
			get { return defaultLineWidth; }
			set
			{
				if(defaultLineWidth != value)
				{
					defaultLineWidth = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		[DefaultValue(LineStyle.Solid)]
		[LocalizableDescription("Charts.Description", "LineSeriesViewBase.DefaultLineStyle", "Determines default line style.")]
		[XSerializable]
		[Category("Appearance")]
		public LineStyle DefaultLineStyle
		{
			get { return defaultLineStyle; }
			set
			{
				if (defaultLineStyle != value)
				{
					defaultLineStyle = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		[Category("Appearance")]
		[LocalizableDescription("Charts.Description", "LineSeriesViewBase.DefaultColor", "Determines default lines color.")]
		[XSerializable]
		public System.Drawing.Color DefaultColor
		{
			get { return defaultColor; }
			set
			{
				if (defaultColor != value)
				{
					defaultColor = value;
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}
		#endregion
		#region Protected Methods
		/// <summary>
		/// Returns the explicit Stroke when one is set; otherwise it asks the chart-area palette
		/// for a line stroke built from the palette color at the given index and DefaultLineWidth.
		/// The result is null when there is neither a Stroke nor a palette.
		/// </summary>
		protected Stroke GetLineSeriesViewStroke (int palleteIndex)
		{
		  Stroke stroke = Stroke;
		  if (stroke == null)
		  {
			Palette palette = GetChartAreaPalette();
			if (palette != null)
			 stroke = palette.GetLineStroke (palette.GetColor (palleteIndex), DefaultLineWidth, palleteIndex); 
		  }
		  return stroke;
		}

		#endregion
		#region Protected Methods
		/// <summary>
		/// Builds one polyline over all points and adds it to the series; a null array adds
		/// nothing.
		/// </summary>
		protected virtual void CreateElement(Series series, Vector[] points)
		{
			if (points != null)
			{
				PolylineElement element = new PolylineElement(points);
				element.Stroke = GetLineSeriesViewStroke (this.Series.PaletteIndex);
				series.AddElement(element);
			}
		}
		#endregion
		public override Type GetSeriesValueType()
		{
			return typeof(SeriesValue);
		}

		public override bool IsValueLegendItemSupported
		{
			get
			{
				return true;
			}
		}

		public override double GetSideIndent()
		{
			return 0;
		}

		public override void PaintLegendValueBadge(GraphicStream graphicStream, VectorRectangle area, int seriesValueIndex)
		{
			PaintLegendBadge(graphicStream, area);
		}

		public override void PaintLegendBadge(GraphicStream graphicStream, VectorRectangle area)
		{
			// The badge line runs between the left-center and right-center points of the area, so
			// it spans the full badge width at mid-height.
			graphicStream.DrawLine(GetLineSeriesViewStroke (this.Series.PaletteIndex), area.LeftCenter, area.RightCenter);
			PaintLegendMarkers(graphicStream, area.Size, area.Center, this.Series.PaletteIndex);
		}
	}	 
}
