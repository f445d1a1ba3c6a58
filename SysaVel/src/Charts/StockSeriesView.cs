#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using SysaVel.Framework;
using SysaVel.Instrumentation.Model;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;

#endregion

namespace SysaVel.Charts
{
	/// <summary>
	/// Defines the view of the stock series.
	/// </summary>
	public class StockSeriesView : FinancialSeriesViewBase
	{

		#region Fields and properties

		#region ReductionStroke property
		Stroke reductionStroke;

		/// <summary>
		/// Gets or sets line type for the descending series values.
		/// </summary>
		/// <value>Line type.</value>
		[XSerializable]
        [Category("Appearance")]
        [LocalizableDescription("Charts.Description", "StokcSeriesView.ReductionStroke", "Gets or sets line type for the descending series values.")]
		public Stroke ReductionStroke
		{
			get	
			{ 
                // With no stroke of its own, falling values reuse the series stroke; it is null
                // only when there is no series.
                if(reductionStroke == null)
                {
                    if(Series != null)
                        return Series.Stroke;
                    return null;
                }
                return reductionStroke;
			}
			set	
			{ 
                // Stores an immutable copy via Atom, so later edits to the caller's stroke do not
                // alter this view.
                if(reductionStroke != value)
                {
                    reductionStroke = Atom.GetImmutableOrNull(value) as Stroke;
                    OnSeriesViewChanged(EventArgs.Empty);
                }
			}
		}

        /// <summary>
        /// Returns <b>true</b> if the <see cref="ReductionStroke"/> should be persisted into XML.
        /// </summary>
        /// <returns>
        /// The <b>true</b> if the <see cref="ReductionStroke"/> should be persisted into XML; 
        /// otherwise, the <b>false</b>.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ExcludeDocumentation]
        public bool ShouldSerializeReductionStroke()
        {
          // Checks the field, not the property, so a stroke inherited from the series is not
          // written to XML.
          return (reductionStroke != null);
        }

        /// <summary>
        /// Resets the <see cref="ReductionStroke"/> property value for serialization purposes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ExcludeDocumentation]
        public void ResetReductionStroke()
        {
          ReductionStroke = null;
        }

		#endregion ReductionStroke property

        #region ViewMode property
        StockViewMode viewMode = StockViewMode.Both;

        /// <summary>
        /// Determines the display mode of series values.
        /// </summary>
        /// <value>Series display mode. <b>Both</b> by default.</value>
        [XSerializable]
        [DefaultValue(StockViewMode.Both)]
        [Category("Behaviour")]
        [LocalizableDescription("Charts.Description", "StockSeriesView.ViewMode", "Determines the display mode of series values.")]
        public StockViewMode ViewMode
        {
            get	
            { 
                return viewMode;
            }
            set	
            { 
                if ( viewMode != value)
                {
                    viewMode = value;
                    OnSeriesViewChanged (EventArgs.Empty);
                }
            }
        }

        #endregion ViewMode property

		#endregion Fields and properties

		#region Methods

		/// <summary>
		/// Creates instruments element for provided value.
		/// </summary>
		/// <param name="series">Series for use in displaying.</param>
		/// <param name="seriesValue">Series value for use in drawing.</param>
		/// <param name="isReduction">Determines whether provided value decreased.</param>
		protected override void CreateElement(Series series, FinancialSeriesValue seriesValue, bool isReduction)
		{
            int index = GetNextElementIndex();
			// Rising values take a palette stroke per element; falling values share
			// ReductionStroke. A null stroke skips the value entirely.
			Stroke stroke = isReduction ? ReductionStroke : GetPaletteStroke(index);
			if (stroke == null)
				return;

			Fill fill = GetPaletteFill(index);

			double arg = series.GetArgumentBySeriesValue(seriesValue);
			Line hilow = new Line();
			hilow.Stroke = stroke;
			hilow.Fill = fill;
            try
            {
                hilow.StartPoint = series.GetPoint(arg, seriesValue.Lo);
                hilow.EndPoint = series.GetPoint(arg, seriesValue.Hi);
            }
            catch(InvalidOperationException ex)
			{
                series.Error = ex;
			}
			series.AddElement(hilow);
			if (ViewMode == StockViewMode.Both || ViewMode == StockViewMode.Open)
			{
				Line openLine = new Line();
				openLine.Stroke = stroke;
				openLine.Fill = fill;
                try
                {
                    // The open tick runs from half of Width left of the argument to the argument;
                    // Width = 0.6 at arg 10 gives 9.7 to 10.
                    openLine.StartPoint = series.GetPoint(arg - Width / 2, seriesValue.Open);
                    openLine.EndPoint = series.GetPoint(arg, seriesValue.Open);
                    series.AddElement(openLine);
                }
                catch(InvalidOperationException ex)
                {
                    series.Error = ex;
                }
			}
			if (ViewMode == StockViewMode.Both || ViewMode == StockViewMode.Close)
			{
				Line closeLine = new Line();
				closeLine.Stroke = stroke;
				// Uses the view's Fill, unlike the high-low and open lines, which use the palette
				// fill.
				closeLine.Fill = Fill;
                try
                {
                    // The close tick mirrors the open tick to the right: arg 10 with Width 0.6
                    // goes from 10.3 back to 10.
                    closeLine.StartPoint = series.GetPoint(arg + Width / 2, seriesValue.Close);
                    closeLine.EndPoint = series.GetPoint(arg, seriesValue.Close);
                    series.AddElement(closeLine);
                }
                catch(InvalidOperationException ex)
                {
                    series.Error = ex;
                }
			}
		}

		/// <summary>
		/// Paints the legend badge.
		/// </summary>
		/// <param name="graphicStream">The place the badge should to be drawn.</param>
		/// <param name="area">The area assigned for badge.</param>
		public override void PaintLegendBadge(GraphicStream graphicStream, VectorRectangle area)
		{
			Vector location = area.Location;
			Vector size = area.Size;

			// The left stick, drawn with Stroke, stands for a rising value; the right stick, with
			// ReductionStroke, for a falling one.
			Vector p1 = location + new Vector(size.X * 0.25, size.Y * 0.9);
			Vector p2 = location + new Vector(size.X * 0.25, size.Y * 0.2);
			graphicStream.DrawLine (Stroke, p1, p2);

			Vector p3 = location + new Vector(size.X * 0.75, size.Y * 0.8);
			Vector p4 = location + new Vector(size.X * 0.75, size.Y * 0.1);
			graphicStream.DrawLine (ReductionStroke, p3, p4);

			if (ViewMode == StockViewMode.Both || ViewMode == StockViewMode.Open)
			{
				// Tick length scales with Width: Width 1 spans from the left edge to the quarter
				// line.
				Vector p5 = location + new Vector(size.X * 0.25 * (1 - Width), size.Y * 0.25);
				Vector p6 = location + new Vector(size.X * 0.25, size.Y * 0.25);
				graphicStream.DrawLine (Stroke, p5, p6);

				Vector p7 = location + new Vector(size.X * (0.75 - 0.25 * Width), size.Y * 0.25);
				Vector p8 = location + new Vector(size.X * 0.75, size.Y * 0.25);
				graphicStream.DrawLine (ReductionStroke, p7, p8);
			}

			if (ViewMode == StockViewMode.Both || ViewMode == StockViewMode.Close)
			{
				Vector p5 = location + new Vector(size.X * 0.25 * (1 + Width), size.Y * 0.75);
				Vector p6 = location + new Vector(size.X * 0.25, size.Y * 0.75);
				graphicStream.DrawLine (Stroke, p5, p6);

				Vector p7 = location + new Vector(size.X * (0.75 + 0.25 * Width), size.Y * 0.7);
				Vector p8 = location + new Vector(size.X * 0.75, size.Y * 0.7);
				graphicStream.DrawLine (ReductionStroke, p7, p8);
			}
		}

		/// <summary>
		/// Creates a copy of the series view.
		/// </summary>
		/// <returns>Copy of the series view</returns>
		public override SeriesView Clone() 
		{
			StockSeriesView clone = new StockSeriesView();
			// Copies the stored fill and stroke, and the ViewMode.
			clone.Fill = StoredFill;
			clone.Stroke = StoredStroke;
			clone.Width = Width;
			clone.ViewMode = ViewMode;
			clone.ReductionValue = ReductionValue;
			// Reading the property here copies the series stroke into the clone when no reduction
			// stroke was set, making it explicit there.
			clone.ReductionStroke = ReductionStroke;
			return clone;
		}
		#endregion Methods
	}
}
