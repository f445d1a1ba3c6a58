/*
 * Builds the shapes for one candlestick per financial value and paints a two-candle legend badge.
 * Color, ReductionColor and LineWidth raise OnSeriesViewChanged only when their value really
 * changes. CreateElement reads them, together with the inherited Width, to choose one stroke, then
 * adds an open/close body rectangle and up to two wicks to the series. An
 * InvalidOperationException from the series' coordinate mapping is stored in series.Error instead
 * of leaving CreateElement. Clone copies the stored fill and stroke and every setting into a new
 * view.
 */
using System;
using System.ComponentModel;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts
{
	/// <summary>
	/// Candle stick series view.
	/// </summary>
	public class CandleStickSeriesView : FinancialSeriesViewBase
	{
		#region Properties

		/// <summary>
		/// Determines the color of series elements.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "CandleStickSeriesView.Color", "Determines the color of series elements.")]
		public System.Drawing.Color Color
		{
			get 
			{
				return color; 
			}
			set 
			{ 
				if (color != value)
				{
					color = value; 
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Determines color of an element that represents reduction values of a series. 
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(System.Drawing.Color), "Red")]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "CandleStickSeriesView.ReductionColor", "Determines color of an element that represents reduction values of a series.")]		
		public System.Drawing.Color ReductionColor
		{
			get 
			{
				return reductionColor; 
			}
			set 
			{
				if (reductionColor != value)
				{
					reductionColor = value; 
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Determines line width.
		/// </summary>		
		[Category("Appearance")]
		[DefaultValue(1)]
		[XSerializable]
		[LocalizableDescription("Charts.Description", "CandleStickSeriesView.LineWidth", "Determines line width.")]
		public double LineWidth
		{
			get 
			{
				return lineWidth; 
			}
			set 
			{
				// Zero is accepted and only negative widths throw. An equal value returns early,
				// without the check and without the change event.
				if (LineWidth != value)
				{
					if (value < 0)
					{
						throw ExceptionBuilder.ArgumentNegative("LineWidth");
					}
					lineWidth = value; 
					OnSeriesViewChanged(new EventArgs());
				}
			}
		}

		#endregion

		#region Methods		

		/// <summary>
		/// Draws a rising candle at 25% of the badge width in Color and a falling one at 75% in
		/// ReductionColor. Each body is 0.5 * Width * size.X wide and centred on its wick: with
		/// Width 0.5 and a badge 40 wide, the left body runs from x 5 to 15.
		/// </summary>
		public override void PaintLegendBadge(GraphicStream graphicStream, VectorRectangle area)
		{
			Vector location = area.Location;
			Vector size = area.Size;

			Vector point0 = location + new Vector(size.X * 0.25, size.Y * 0.9);
			Vector point1 = location + new Vector(size.X * 0.25, size.Y * 0.2);
			graphicStream.DrawLine(Color, point0, point1);

			Vector point2 = location + new Vector(size.X * 0.75, size.Y * 0.8);
			Vector point3 = location + new Vector(size.X * 0.75, size.Y * 0.1);
			graphicStream.DrawLine(ReductionColor, point2, point3);

			Vector point4 = location + new Vector(size.X * 0.25 * (1 - Width), size.Y * 0.25);
			Vector point5 = location + new Vector(size.X * 0.25 * (1 + Width), size.Y * 0.75);
			graphicStream.FillRectangle(Color, new VectorRectangle(point4, point5 - point4));

			Vector point6 = location + new Vector(size.X * (0.75 - 0.25 * Width), size.Y * 0.25);
			Vector point7 = location + new Vector(size.X * (0.75 + 0.25 * Width), size.Y * 0.7);
			graphicStream.FillRectangle(ReductionColor, new VectorRectangle(point6, point7 - point6));
		}

		protected override void CreateElement(Series series, FinancialSeriesValue seriesValue, bool isReduction)
		{
			GetNextElementIndex();

			// A reduction candle uses ReductionColor for both its outline and any body fill, so
			// one candle never mixes the two colors.
			System.Drawing.Color paintColor = isReduction ? ReductionColor : Color;
			SysaVel.Framework.Drawing.Stroke errorStroke = new SimpleStroke(
				LineStyle.Solid, paintColor, LineWidth);

			double argument = series.GetArgumentBySeriesValue(seriesValue);

			// Taking min and max makes the shapes independent of the order of Open/Close and
			// Hi/Lo. For example, Open 12, Close 10, Hi 15, Lo 8 gives a body from 10 to 12, a
			// lower wick from 8 to 10 and an upper wick from 12 to 15.
			double minOpenClose = Math.Min(seriesValue.Open, seriesValue.Close);
			double maxOpenClose = Math.Max(seriesValue.Open, seriesValue.Close);
			double minHiLo = Math.Min(seriesValue.Hi, seriesValue.Lo);
			double maxHiLo = Math.Max(seriesValue.Hi, seriesValue.Lo);

			// When Open equals Close no body rectangle is created and only the wicks are added.
			if (minOpenClose != maxOpenClose)
			{
				SysaVel.Instrumentation.Model.Rectangle bar = new SysaVel.Instrumentation.Model.Rectangle();

				bar.Stroke = errorStroke;
				// The body is filled only when Open is above Close. Otherwise it keeps just the
				// stroke and draws hollow.
				if (seriesValue.Open > seriesValue.Close)
				{
					bar.Fill = new SolidFill(paintColor);
				}

				try
				{
					// The size comes from two opposite corners mapped to chart points. Absolute
					// values keep it positive whatever direction the axes run on screen.
					bar.Center = series.GetPoint(argument, (minOpenClose + maxOpenClose) / 2);
					Vector vector = series.GetPoint(argument - Width / 2, minOpenClose) -
						series.GetPoint(argument + Width / 2, maxOpenClose);
					vector.X = Math.Abs(vector.X);
					vector.Y = Math.Abs(vector.Y);
					bar.Size = vector;

					// AddElement sits inside the try, so a failed GetPoint adds no partial shape
					// for this part of the candle.
					series.AddElement(bar);
				}
				catch (InvalidOperationException ex)
				{
					series.Error = ex;
				}
			}

			// The lower wick runs from the low up to the bottom of the body. It is only added when
			// the low lies below the body.
			if (minHiLo < minOpenClose)
			{
				SysaVel.Instrumentation.Model.Line downBar = new SysaVel.Instrumentation.Model.Line();
				downBar.Stroke = errorStroke;
				try
				{
					downBar.StartPoint = series.GetPoint(argument, minHiLo);
					downBar.EndPoint = series.GetPoint(argument, minOpenClose);

					series.AddElement(downBar);
				}
				catch (InvalidOperationException ex)
				{
					series.Error = ex;
				}
			}

			// The upper wick mirrors the lower one, from the high down to the top of the body.
			if (maxHiLo > maxOpenClose)
			{
				SysaVel.Instrumentation.Model.Line downBar = new SysaVel.Instrumentation.Model.Line();
				downBar.Stroke = errorStroke;
				try
				{
					downBar.StartPoint = series.GetPoint(argument, maxHiLo);
					downBar.EndPoint = series.GetPoint(argument, maxOpenClose);

					series.AddElement(downBar);
				}
				catch (InvalidOperationException ex)
				{
					series.Error = ex;
				}
			}
		}

		public override SeriesView Clone()
		{
			CandleStickSeriesView clone = new CandleStickSeriesView();
			clone.Fill = StoredFill;
			clone.Stroke = StoredStroke;
			clone.Width = Width;
			clone.ReductionValue = ReductionValue;
			clone.Color = Color;
			clone.ReductionColor = ReductionColor;
			clone.LineWidth = LineWidth;

			return clone;
		}

		#endregion

		/// <summary>
		/// These initial values must match the DefaultValue attributes above, which designers use
		/// to tell whether a property differs from its default.
		/// </summary>
		private System.Drawing.Color color = System.Drawing.Color.Black;

		private System.Drawing.Color reductionColor = System.Drawing.Color.Red;

		private double lineWidth = 1;
	}
}
