using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Framework.Drawing;
using SysaVel.Charts.Design;
using SysaVel.Framework;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model;

namespace SysaVel.Charts
{
	/// <summary>
	/// Represents GridLines element.
	/// </summary>
	[ToolboxImage(typeof(GridLines))]
	[Designer(typeof(GridLinesDesigner), typeof(ElementDesigner))]
	public class GridLines: Element, IChartElement
	{
		#region Fields

		SmartValue minLimit = SmartValue.Auto;

		SmartValue maxLimit = SmartValue.Auto;

		SmartValue origin = SmartValue.Auto;

		int divisions = 10;

		int subLinesCount = 5;

		SmartValue step = SmartValue.Auto;

		#endregion

		#region Properties

		int MaxGridLinesCount
		{
			get{return 1000;}
		}

		int MaxGridSubLinesCount
		{
			get{return 100;}
		}

		/// <summary>
		/// Gets the Axis object where the GridLines is located.
		/// </summary>
		[Browsable(false)]
		public Axis Axis
		{
			get
			{
				if( Parent != null )
					return Parent as Axis;
				return null;
			}
		}

		/// <summary>
		/// Determines minimum value on the axis from which the gridlines will be deduced.
		/// </summary>
		[XSerializable]
		[Category("Behaviour")]
		[LocalizableDescription("Charts.Description", "GridLines.MinLimit", "Determines minimum value on the axis from which the gridlines will be deduced.")]
		[DefaultValue(typeof(SmartValue), "Auto")]
		public SmartValue MinLimit
		{
			get{return minLimit;}
			set
			{
				if(minLimit != value)
				{
					minLimit = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines maximum value on the axis up to which the grid lines will be painted.
		/// </summary>
		[XSerializable]
		[Category("Behaviour")]
		[LocalizableDescription("Charts.Description", "GridLines.MaxLimit", "Determines maximum value on the axis up to which the grid lines will be painted.")]
		[DefaultValue(typeof(SmartValue), "Auto")]
		public SmartValue MaxLimit
		{
			get{return maxLimit;}
			set
			{
				if(maxLimit != value)
				{
					maxLimit = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines a point where grid line will guaranteed pass through.
		/// </summary>
		[XSerializable]
		[Category("Behaviour")]
		[LocalizableDescription("Charts.Description", "GridLines.Origin", "Determines a point where grid line will guaranteed pass through.")]
		[DefaultValue(typeof(SmartValue), "Auto")]
		public SmartValue Origin
		{
			get{return origin;}
			set
			{
				if(origin != value)
				{
					origin = value;
					// Unlike the limits and Step, changing the origin only repaints and does not
					// call Recalculate.
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines lines count in the grid.
		/// </summary>
		[XSerializable]
		[Calculable]
		[Category("Geometry")]
		[LocalizableDescription("Charts.Description", "GridLines.Divisions", "Determines lines count in the grid.")]
		[DefaultValue(10)]
		public int Divisions
		{
			get{return divisions;}
			set
			{
				// Non-positive values are ignored without an error, because Auto steps divide the
				// range by Divisions.
				if(value > 0 && divisions != value)
				{
					divisions = value;
					Invalidate();
				}
			}
		}

		Fill alternativeFill;

		/// <summary>
		/// Determines the Fill object that is used for the intersected lines drawing.
		/// </summary>
		[XSerializable]
		[Category("Apperarance")]
		[LocalizableDescription("Charts.Description", "GridLines.AlternativeFill", "Determines the Fill object that is used for the intersected lines drawing.")]
		[DefaultValue(null)]
		public Fill AlternativeFill
		{
			get{return alternativeFill;}
			set
			{
				if(alternativeFill != value)
				{
					// The stored value is the immutable form of the given fill, so later edits to
					// the caller's object do not reach this element.
					alternativeFill = Atom.GetImmutableOrNull(value) as Fill;
					Invalidate();
				}
			}
		}

		bool useDescreteValues;
		/// <summary>
		/// Indicates whether the gridlines will use argument discrete value for series elements located on this axis. Makes sense only for gridlines on argument axes.
		/// </summary>
		[XSerializable]
		[Category("Behaviour")]
		[LocalizableDescription("Charts.Description", "GridLines.UseDescreteValues", "Indicates whether the gridlines will use argument discrete value for series elements located on this axis. Makes sense only for gridlines on argument axes.")]
		[DefaultValue(false)]
		public bool UseDescreteValues
		{
			get{return useDescreteValues;}
			set
			{
				if(useDescreteValues != value)
				{
					useDescreteValues = value;
					Invalidate();
				}
			}
		}

		Stroke subStroke;
		/// <summary>
		/// Determines the Stroke which is used for the substrokes drawing.
		/// </summary>
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Charts.Description", "GridLines.SubStroke", "Determines the Stroke object that is used for sublines drawing.")]
		[DefaultValue(0)]
		public Stroke SubStroke
		{
			get{return subStroke;}
			set
			{
				if(subStroke != value)
				{
					subStroke = Atom.GetImmutableOrNull(value) as Stroke;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines the number of sub-lines on the grid.
		/// </summary>
		[XSerializable]
		[Category("Geometry")]
		[LocalizableDescription("Charts.Description", "GridLines.SubLinesCount", "Determines the number of sub-lines on the grid.")]
		[DefaultValue(5)]
		[Calculable]
		public int SubLinesCount
		{
			get{return subLinesCount;}
			set
			{
				if(subLinesCount != value)
				{
					// Zero is allowed and turns sub-lines off.
					if(value < 0)
						throw ExceptionBuilder.ArgumentNegative("SubLinesCount");
					subLinesCount = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Determines an interval between adjacent lines.
		/// </summary>
		[XSerializable]
		[Category("Behaviour")]
		[LocalizableDescription("Charts.Description", "GridLines.Step", "Determines an interval between adjacent lines.")]
		[DefaultValue(typeof(SmartValue), "Auto")]
		public SmartValue Step
		{
			get{return step;}
			set
			{
				if(step != value)
				{
					// Zero is rejected for constant and percent steps because it would give no
					// spacing between lines. Auto carries no value of its own.
					if(value.Value == 0 && value.Kind != SmartValueKind.Auto)
						throw ExceptionBuilder.ArgumentZero("Step");
					step = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		bool useRoundValues = false;
		/// <summary>
		/// Defines either exact axis values are used for grid lines positioning or the values are rounded off, i.e. multiplied by the 10^(n) integer.
		/// </summary>
		[XSerializable]
		[Category("Behaviour")]
		[DefaultValue(false)]
		public bool UseRoundValues
		{
			get { return useRoundValues; }
			set 
			{
				if( UseRoundValues != value)
				{
					useRoundValues = value;
					Recalculate();
					Invalidate();
				}
			}
		}
		
		#endregion

		void DrawSubLines(Axis axis, GraphicStream stream, 
			double startValue, double endValue, 
			double startDistance, double endDistance,
			double length)
		{
			if(Axis == null)
				return;
			if(stream == null)
				return;
			if(SubLinesCount <= 0)
				return;
			// The first sub-line is one interval past the main line, and drawing stops before
			// endValue so no sub-line lands on the next main line. MaxGridSubLinesCount caps the
			// loop when the interval is tiny.
			double curValue = startValue + length;
			for(int i = 0; curValue < endValue && 
				i <= SubLinesCount && 
				i < MaxGridSubLinesCount; 
				curValue+=length, i++)
			{
				stream.DrawLine(SubStroke,
					axis.ValueToPoint(curValue, startDistance),
					axis.ValueToPoint(curValue, endDistance));
			}
		}

		void DrawDiscreteLines(Axis axis, GraphicStream stream, 
			double[] values, 
			double startDistance, double endDistance)
		{
			if(Axis == null)
				return;
			if(stream == null)
				return;
			if(values == null)
				return;
			for(int i = 0; i < values.Length; i++)
			{
				stream.DrawLine(Stroke,
					axis.ValueToPoint(values[i], startDistance),
					axis.ValueToPoint(values[i], endDistance));
				if(i < values.Length - 1)
				{
					// SubLinesCount + 1 is never zero because the setter rejects negative values.
					double subLinesLength = (values[i+1] - values[i])/(SubLinesCount+1);
					DrawSubLines(axis, stream, 
						values[i], values[i+1], 
						startDistance, endDistance,
						subLinesLength);
				}
			}
		}

		void DrawNotDescreteLines(Axis axis, GraphicStream stream, 
			double[] values, 
			double startDistance, double endDistance,
			double subLinesLength, 
			bool drawFirstLine, bool drawEndLine)
		{
			if(Axis == null)
				return;
			if(stream == null)
				return;
			if(values == null)
				return;
			for(int i = 0; i < values.Length && i < MaxGridLinesCount; i++)
			{
				// The two nested ifs together skip the first or last value only when it is a
				// clipped limit and not a real grid line.
				if(drawFirstLine || i != 0)
				if(drawEndLine || i != values.Length - 1)
				{
					stream.DrawLine(Stroke,
						axis.ValueToPoint(values[i], startDistance),
						axis.ValueToPoint(values[i], endDistance));
				}
				if(i < values.Length - 1)
				{
					DrawSubLines(axis, stream, 
						values[i], values[i+1], 
						startDistance, endDistance,
						subLinesLength);
				}
			}
		}

		void FillLines(Axis axis, GraphicStream stream, 
			double[] values, 
			double startDistance, double endDistance)
		{
			if(Axis == null)
				return;
			if(stream == null)
				return;
			if(values == null)
				return;
			// At least three values, which means two bands, are needed before anything is filled.
			if(values.Length <= 2)
				return;
			if(AlternativeFill == null)
			{
				Vector startPoint = axis.ValueToPoint(values[0], startDistance);
				Vector size = axis.ValueToPoint(values[values.Length-1], endDistance) - startPoint;
				stream.FillRectangle(Fill, new VectorRectangle(startPoint, size).GetPositiveRectangle(), 0);
			}
			else 
			{
				double nextValue = values[0];
				for(int i = 1; i < values.Length && i <MaxGridLinesCount; i++)
				{
					double curValue = nextValue;
					nextValue = values[i];
					Vector startPoint = axis.ValueToPoint(curValue, startDistance);
					Vector size = axis.ValueToPoint(nextValue, endDistance) - startPoint;
					// Bands alternate, with odd-numbered bands, the first one included, using
					// AlternativeFill.
					Fill fill = (i % 2 == 0)?Fill:AlternativeFill;
					stream.FillRectangle(fill, new VectorRectangle(startPoint, size).GetPositiveRectangle(), 0);
				}
			}
		}

		void PaintDescreteValues(GraphicStream stream, Axis axis, 
			double startDistance, double endDistance,
			bool drawBackGround, bool drawGridLines)
		{
			if(axis == null)
				return;
			if(stream == null)
				return;
			int discreteValuesCount = axis.GetDiscreteValuesCount();
			// Two extra slots hold the axis minimum and maximum, so the bands span the whole axis
			// even beyond the first and last discrete values.
			double[] values = new double[discreteValuesCount + 2];
			values[0] = ((IScale)axis).Minimum;
			for(int i = 0; i < discreteValuesCount; i++)
				values[i+1] = axis.GetValueByQualitativeArgument(axis.GetDiscreteValue(i));

			values[discreteValuesCount + 1] = ((IScale)axis).Maximum;
			if(drawBackGround)
				FillLines(axis, stream, 
					values, 
					startDistance, endDistance);
			if(drawGridLines)
				DrawDiscreteLines(axis, stream, 
					values, 
					startDistance, endDistance);
		}

		void PaintNonDescreteValues(GraphicStream stream, Axis axis, 
			double startDistance, double endDistance,
			bool drawBackGround, bool drawGridLines)
		{
			if(axis == null)
				return;
			if(stream == null)
				return;
			SmartValue rMinLimit = MinLimit;
			// Auto limits mean the whole axis, from 0% to 100% of its range.
			SmartValue rMin = (rMinLimit.Kind == SmartValueKind.Auto)?new SmartValue(SmartValueKind.Percent, 0):MinLimit;
			SmartValue rMaxLimit = MaxLimit;
			SmartValue rMax = (rMaxLimit.Kind == SmartValueKind.Auto)?new SmartValue(SmartValueKind.Percent, 100):MaxLimit;
			double min = axis.GetValueFromSmartValue(rMin);
			double max = axis.GetValueFromSmartValue(rMax);

			bool showFirstLine = false;
			bool showLastLine = false;
			ArrayList openValuesList = new ArrayList();
			double real_step = GetLength(axis, min, max);
			// Rounded mode anchors the lines at zero, so Origin is ignored whenever UseRoundValues
			// is set.
			double startValue = ScaleElement.GetStartValue(axis, 
				(UseRoundValues)?(SmartValue)0d:Origin, real_step);
			
			// The start is stepped back once so that the first generated value can fall below min,
			// and the floor adjustment then realigns it.
			startValue -= real_step;

			int linesCount = 0;
			// With a zero step (for example when min equals max) linesCount stays 0 and only the
			// start value is tried, which avoids dividing by zero.
			if(real_step > 0)
			{
				// Moves the start down to the last step multiple at or below min, so the loop
				// below begins at or just under min while staying aligned with the origin. For
				// example, start 0, step 10 and min 23 give start 20.
				startValue += (Math.Floor((min - startValue)/real_step) * real_step);
				// Two extra steps cover the partial step before min and the one past max. For
				// example, min 0, max 100 and step 30 give 3 + 2 = 5, so the loop tries six
				// values.
				linesCount = (int)((max - min)/real_step) + 2;
			}
			// Values outside [min, max] are not kept. Instead they mark that the band must be
			// clipped at min or max, which then becomes an edge value.
			for(int i = 0;  i <= linesCount; i++)
			{
				double value = startValue + i * real_step;
				if(value < min)
					showFirstLine = true;
				else if(value > max)
					showLastLine = true;
				else 
					openValuesList.Add(value);
			}
			int totalCount = openValuesList.Count;
			if(showLastLine)
				totalCount++;
			if(showFirstLine)
				totalCount++;

			int startIndex = 0;
			double[] values = new double[totalCount];

			// Edges clipped at min or max are added so that the bands reach the limits, but
			// DrawNotDescreteLines is told not to stroke them as grid lines.
			if(showFirstLine)
			{
				values[startIndex] = min;
				startIndex++;
			}

			for(int i = 0; i < openValuesList.Count; i++)
			{
				values[startIndex] = (double)openValuesList[i];
				startIndex++;
			}
			if(showLastLine)
				values[startIndex] = max;

			if(drawBackGround)
				FillLines(axis, stream, 
					values, 
					startDistance, endDistance);
			if(drawGridLines)
			{
				DrawNotDescreteLines(axis, stream, 
					values, 
					startDistance, endDistance, 
					real_step/(SubLinesCount+1),
					!showFirstLine,
					!showLastLine);
			}
		}

		/// <summary>
		/// Indicates the point of control is located at the point.
		/// </summary>
		/// <param name="point">Point to check.</param>
		/// <returns>True if the point is located on the GridLine.</returns>
		public override bool GetHitTest(Vector point) {
			// Grid lines never take part in hit testing.
			return false;
		}

		#region IChartElement Members

		/// <summary>
		/// Retrieves the element covering the X:Y point that belongs to a specified layer of the chart.
		/// </summary>
		/// <param name="point">X:Y point to hit test.</param>
		/// <param name="layer">Layer type.</param>
		/// <returns>Hit test result.</returns>
		public IElement GetElementAtLayer(Vector point, ChartLayer layer) 
		{
			return null;
		}

		/// <summary>
		/// Paints the specified GridLines layer by converting the normalized values to the 
		/// output graphic space using the axes specified in the GridLines elements.
		/// </summary>
		/// <param name="args">Graphical output surface.</param>
		/// <param name="layer">Layer to paint.</param>
		/// <remarks>
		/// <para>
		/// The method draws lines bounding the grids in the chart. 
        /// It uses the axes and grid lines defined for this elements to calculate and 
        /// paint the lines at the specified intervals.
        /// </para>
		/// </remarks>
		public void PaintLayer(PaintArguments args, ChartLayer layer) {
			// The background and line layers are painted in separate passes so that other chart
			// layers can come between them.
			if(layer == ChartLayer.GridLinesBackGround)
				PaintLines(args, true, false);
			if(layer == ChartLayer.GridLines)
				PaintLines(args, false, true);
		}

		#endregion

		/// <summary>
		/// See <see cref="SysaVel.Instrumentation.Model.Element.OnPaint"/> for details.
		/// </summary>
		public override void OnPaint(PaintArguments args) 
		{
			// Without layers, both the bands and the lines are painted in a single pass.
			PaintLines(args, true, true);
		}

		void PaintLines(PaintArguments args, bool drawBackGround, bool drawGridLines)
		{
			Axis axis = Axis;

			if(axis == null)
				return;
			Axis perpendicularAxis = axis.PerpendicularAxis;
			GraphicStream stream = args.Stream;

			if(perpendicularAxis == null)
				return;

			// Distances along the perpendicular axis, measured from this axis start, give the
			// extent of each line. They are negated when the axis is reversed.
			double startDistance = 0;
			double endDistance = 0;
			if(axis.Direction == AxisDirection.X)
			{
				if(axis.Reverse)
				{
					startDistance = - perpendicularAxis.StartPoint.Y + axis.StartPoint.Y;
					endDistance = - perpendicularAxis.EndPoint.Y + axis.StartPoint.Y;
				}
				else
				{
					startDistance = perpendicularAxis.StartPoint.Y - axis.StartPoint.Y;
					endDistance = perpendicularAxis.EndPoint.Y - axis.StartPoint.Y;
				}
			}
			else
			{
				if(axis.Reverse)
				{
					startDistance = - perpendicularAxis.StartPoint.X + axis.StartPoint.X;
					endDistance = - perpendicularAxis.EndPoint.X + axis.StartPoint.X;
				}
				else
				{
					startDistance = perpendicularAxis.StartPoint.X - axis.StartPoint.X;
					endDistance = perpendicularAxis.EndPoint.X - axis.StartPoint.X;
				}
			}

			if(UseDescreteValues)
				PaintDescreteValues(args.Stream, axis, 
					startDistance, endDistance,
					drawBackGround, drawGridLines);
			else
				PaintNonDescreteValues(args.Stream, axis, 
					startDistance, endDistance,
					drawBackGround, drawGridLines);
		}

		/// <summary>
		/// Returns the distance between adjacent lines. Auto splits the range into Divisions parts:
		/// a range of 0 to 50 with 10 divisions gives 5. A percent step is a share of the range:
		/// 20% of 50 is 10. The sign of the step is ignored.
		/// </summary>
		private double GetLength(IScale scale, double min, double max)
		{
			double length = 0;
			if(UseRoundValues)
				length = ScaleElement.GetRoundLabelsStep(max, min, Divisions);
			else
			{
				switch(Step.Kind)
				{
					case SmartValueKind.Auto:
						length = (max - min)/ Divisions;
						break;
					case SmartValueKind.Constant:
						length = Math.Abs(Step.Value);
						break;
					case SmartValueKind.Percent:
						length = (max - min)* Math.Abs(Step.Value) / 100;
						break;
				}
			}
			return length;

		}
	}
}
