namespace SysaVel.Charts
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using SysaVel.Instrumentation.Model;
	using SysaVel.Charts.Design;
	using SysaVel.Instrumentation.Model.Drawing;
	using SysaVel.Framework;
	using SysaVel.Framework.Serialization;
	using SysaVel.Framework.Drawing;
	using SysaVel.Framework.Model;
	using SysaVel.Framework.Model.Design;
	using SysaVel.Framework.Localization;

	/// <summary>
	/// Represents axis on chart. Can be used with any diagram, including pie, polar and wellplot.
	/// </summary>
	[ToolboxImage(typeof(Axis))]
	[Designer(typeof(AxisDesigner), typeof(ElementDesigner))]
	public class Axis : ChartComposite, IScale, ISupportInitialize
	{
		private ChartArea ChartArea  { get{ return this.Parent as ChartArea; } }

		private AxisDirection direction;
		/// <summary>
		/// Gets or sets the axis direction.
		/// </summary>
		/// <value>One of the <see cref="SysaVel.Charts.AxisDirection"/> values. Default is <b>X</b>.</value>
		[
		XSerializable(),
		DefaultValue(AxisDirection.X),
		LocalizableDescription("Charts.Description", "Axis.Direction", "Determines axis direction."),
		Category("Geometry")
		]
		public AxisDirection Direction
		{
			get{ return direction; }
			set
			{
				if (Direction != value)
				{
					direction = value;
					this.ResetCharts();
				}
			}
		}

		private Vector startPoint;
		[
		LocalizableDescription("Charts.Description", "Axis.StartPoint", "Indicates axis start point."),
		Browsable(false)
		]
		public Vector StartPoint
		{
			// StartPoint and EndPoint swap the stored points when Reverse is set, so all mapping
			// and painting goes through them and reversal needs no other handling.
			get { return Reverse ? endPoint : startPoint; }
		}

		private Vector endPoint;
		[
		LocalizableDescription("Charts.Description", "Axis.EndPoint", "Indicates axis end point."),
		Browsable(false)
		]
		public Vector EndPoint
		{
			get { return Reverse ? startPoint : endPoint; }
		}

		/// <summary>
		/// Every change to a stored point recomputes the logical end point, which is derived from
		/// both points and AxisIndent, and then recalculates the chart area.
		/// </summary>
		private Vector AxisStartPoint
		{
			get{ return this.startPoint;}
			set
			{
				this.startPoint = value;
				this.logicalEndPoint = this.GetLogicalEndPoint();
				this.ResetCharts();
			}
		}

		private Vector AxisEndPoint
		{
			get{ return this.endPoint;}
			set
			{
				this.endPoint = value;
				this.logicalEndPoint = this.GetLogicalEndPoint();
				this.ResetCharts();
			}
		}

		private Colorizer colorizer = null;

		/// <summary>
		/// Gets or sets the colorizer to use when painting this element.
		/// </summary>
		/// <value>Represents the colorizer to use when painting this element.</value>
		/// <remarks>
		/// <i>Colorizer</i> may redefine a color of <see cref="SysaVel.Instrumentation.Model.Element"/> when it paints. 
		/// </remarks>
		[
		XSerializable(),
		Category("Appearance"),
		DefaultValue(null),
		LocalizableDescription("Charts.Description", "Axis.Colorizer", "Determines axis elements coloring.")
		]
		public Colorizer Colorizer 
		{
			get{ return colorizer; }
			set
			{
				if (colorizer!=value) 
				{
					colorizer = value;
					this.Invalidate();
				}
			}
		}

		[LocalizableDescription("Charts.Description", "Axis.Minimum", "Determines axis minimum value.")]
		double IScale.Minimum
		{
			get
			{
				switch (MinValue.Kind)
				{
					case SmartValueKind.Constant:
						return MinValue.Value;
					case SmartValueKind.Percent:
						// Percent is stored as 0..100 and is divided down to a fraction of the
						// auto data range, not of the measured axis range.
						return GetBound(MinValue.Value / 100);
					case SmartValueKind.Auto:
						// Auto minimum lies 5% of the data range below the data minimum. For data
						// [0;100] it gives -5.
						return GetBound(-0.05);
				}

				return 0.0;
			}
			set
			{
				MinValue = new SmartValue(value);
			}
		}
  
		[LocalizableDescription("Charts.Description", "Axis.Maximum", "Determines axis maximum value.")]
		double IScale.Maximum
		{
			get
			{
				switch (MaxValue.Kind)
				{
					case SmartValueKind.Constant:
						return MaxValue.Value;
					case SmartValueKind.Percent:
						return GetBound(MaxValue.Value / 100);
					case SmartValueKind.Auto:
						// Auto maximum lies 5% of the data range above the data maximum. For data
						// [0;100] it gives 105.
						return GetBound(1.05);
				}

				return 0.0;
			}
			set
			{
				MaxValue = new SmartValue(value);
			}
		}

		private SmartValue maxValue = SmartValue.Auto;
		/// <summary>
		/// Gets or sets the value of axis maximum.
		/// </summary>
		/// <value>The value of axis maximum.</value>
		[
		XSerializable(),
		Category("Data"),
		DefaultValue(typeof(SmartValue), "Auto"),
		LocalizableDescription("Charts.Description", "Axis.MaxValue", "Determines axis maximum value."),
		TypeConverter(typeof(SmartValueAxisMaxValueConverter)),
		Calculable
		]
		public SmartValue MaxValue
		{
			get{ return maxValue; }
			set
			{
				if (maxValue != value) 
				{
					maxValue = value;
					this.ResetCharts();
					this.ResetIScaleElements();
				}
			}
		}

		private SmartValue minValue = SmartValue.Auto;
		/// <summary>
		/// Gets or sets the value of axis minimum.
		/// </summary>
		/// <value>The value of axis minimum.</value>
		[
		XSerializable(),
		Category("Data"),
		DefaultValue(typeof(SmartValue), "Auto"),
		LocalizableDescription("Charts.Description", "Axis.MinValue", "Determines the axis minimum value."),
		TypeConverter(typeof(SmartValueAxisMinValueConverter)),
		Calculable
		]
		public SmartValue MinValue
		{
			get{ return minValue; }
			set
			{
				if (minValue != value) 
				{
					minValue = value;
					this.ResetCharts();
					this.ResetIScaleElements();
				}
			}
		}

		private bool startFromZero = true;
		/// <summary>
		/// Gets or sets the value indicating whether axis starts from zero.
		/// </summary>
		/// <value>If true then the axis includes zero point, else then excludes. Default is <b>true</b>.</value>
		/// <remarks>If the axis includes zero not force then zero is included when even 
		/// the value true is set for this property. It occurs if the axis has the width 
		/// calculated automatically and there are points with negative and positive values 
		/// on the axis. If there are points with values less than zero only then zero is 
		/// not included. If there are points with values greater than zero only then 
		/// zero is included. If the axis has its width calculated automatically and there are not
		/// points on it then zero is included too.</remarks>
		[
		XSerializable(),
		DefaultValue(true),
		Category("Behaviour"),
		LocalizableDescription("Charts.Description", "Axis.StartFromZero", "Indicates whether the zero point is included in the axis.")
		]
		public bool StartFromZero
		{
			get{ return startFromZero; }
			set
			{
				if (StartFromZero != value)
				{
					startFromZero = value;
					this.ResetCharts();
					this.ResetIScaleElements();
				}
			}
		}

		private AxisArrow arrow = null;
		/// <summary>
		/// Gets or sets the axis arrow.
		/// </summary>
		/// <value>Represents the axis arrow. Default is <b>null</b>.</value>
		[
		XSerializable(),
		DefaultValue(null),
		LocalizableDescription("Charts.Description", "Axis.Arrow", "Determines axis arrow type.")
		]
		public AxisArrow Arrow
		{
			get{ return arrow; }
			set
			{
				if (arrow != value) 
				{
					arrow = value;
					this.Invalidate();
				}
			}
		}

		private SmartValue crossValue = SmartValue.Auto;
		/// <summary>
		/// Gets or sets the value indicating where the perpendicular axis crosses this axis.
		/// </summary>
		/// <value>Represents the value indicating where the perpendicular axis crosses this axis. Default is <b>Auto</b>.</value>
		/// <remarks>If it has the <b>SmartValueKind.Auto</b> then this axis is placed 
		/// on a its start. If it is <b>SmartValueKind.Percent</b> then this axis is placed 
		/// approprietly to the given percent on the perpendicular axis. If 
		/// it is <b>SmartValueKind.Constant</b> then this axis is placed on by value on the 
		/// perpendicular axis.
		/// </remarks>
		[
		XSerializable(),
		DefaultValue(typeof(SmartValue), "Auto"),
		LocalizableDescription("Charts.Description", "Axis.CrossValue", "Determines a cross point with a perpendicular axis.")
		]
		public SmartValue CrossValue
		{
			get{ return crossValue; }
			set
			{
				if (crossValue != value)
				{
					crossValue = value;
					CalculateLocation();
					Invalidate();
				}
			}
		}

		private bool reverse;
		/// <summary>
		/// Gets or sets the value indicating whether the axis is reversed.
		/// </summary>
		/// <value>If true then the axis is reversed, else then it is in standart placement. Default is <b>false</b>.</value>
		/// <remarks>The axis that has the <b>Direction</b> <i>X</i> (applies the left-to-right 
		/// direction) becomes right-to-left if it is reversed. The axis that has the 
		/// <b>Direction</b> <i>Y</i> (applies the bottom-to-top direction) becomes 
		/// top-to-bottom if it is reversed.</remarks>
		[
		XSerializable(),
		DefaultValue(false),
		LocalizableDescription("Charts.Description", "Axis.Reverse", "Indicates whether the axis is reversed")
		]
		public bool Reverse
		{
			get{ return reverse; }
			set
			{
				if (reverse != value) 
				{
					reverse = value;
					this.ResetCharts();
				}
			}
		}

		private Margins margins = Margins.Empty;
		/// <summary>
		/// Gets or sets the axis margins.
		/// </summary>
		/// <remarks>Use this property to get the axis margins or set new.</remarks>
		[
		XSerializable(),
		DefaultValue(typeof(Margins), "0;0;0;0"),
		Category("Geometry"),
		LocalizableDescription("Charts.Description", "Axis.Margins", "Determines axis margins.")
		]
		public Margins Margins
		{
			get{ return margins; }
			set
			{
				if (margins != value)
				{
					margins = value;
					this.CalculateLocation();
					this.Invalidate();
				}
			}
		}

		private bool isDiscrete = false;
		/// <summary>
		/// Gets or sets the value indicating whether axis is discrete.
		/// </summary>
		/// <remarks>Discrete is axis with qualitative arguments.</remarks>
		[
		XSerializable(),
		DefaultValue(false),
		Category("Behaviour"),
		LocalizableDescription("Charts.Description", "Axis.IsDiscrete", "Indicates whether the axis will use argument discrete value for series elements located on this axis. Makes sense only for argument axes.")
		]
		public bool IsDiscrete
		{
			get{ return isDiscrete; }
			set
			{
				if (isDiscrete != value)
				{
					isDiscrete = value;
					this.ResetCharts();
					this.ResetIScaleElements();
				}
			}
		}

		private SmartValue axisIndent = SmartValue.Auto;

		/// <summary>
		/// Gets or sets the value of the distance between the end point on axis scale and the end point of the axis.
		/// </summary>
		/// <value>Distance between the end point on axis scale and the end point of the axis.</value>
		[
		XSerializable(),
		Category("Behaviour"),
		DefaultValue(typeof(SmartValue), "Auto"),
		LocalizableDescription("Charts.Description", "Axis.AxisIndent", "Indicates distance between the end point on axis scale and the end point of the axis.")
		]
		public SmartValue AxisIndent
		{
			get{ return axisIndent; }
			set
			{
				if (axisIndent != value)
				{
					axisIndent = value;
					this.ResetCharts();
				}
			}
		}

		private Axis perpendicularAxis = null;
		/// <summary>
		/// Gets or sets the perpendicular axis which determines where this axis crosses with that.
		/// </summary>
		/// <value>Represents perpendicular axis.</value>
		[
		XSerializable(ReferencePersistMode.Reference),
		Category("Behaviour"),
		TypeConverter(typeof(PerpendicularAxisConverter)),
		LocalizableDescription("Charts.Description", "Axis.PerpendicularAxis", "Determines an axis that is perpendicular to this axis.")
		]
		public Axis PerpendicularAxis
		{
			get
			{
				Axis axis = null;
				// An explicit perpendicular axis is used only if its direction differs. Otherwise
				// the area's primary axis of the other direction is used.
				if (perpendicularAxis != null && perpendicularAxis.Direction != this.Direction)
				{
					axis = perpendicularAxis;
				}
				else if (this.ChartArea != null)
				{
					axis = this.ChartArea.GetPrimaryAxis( this.Direction == AxisDirection.X ? AxisDirection.Y : AxisDirection.X );
				}
				return axis;
			}
			set
			{
				if (perpendicularAxis != value)
				{
					// The old effective axis, which may be the area default, is read before the
					// field changes. That way both the old and the new axis reset their scale
					// elements.
					Axis oldPerpendicularAxis = this.PerpendicularAxis;
					perpendicularAxis = value;
					if (oldPerpendicularAxis != null)
					{
						oldPerpendicularAxis.SeriesUpdating();
					}

					if (this.PerpendicularAxis != null)
					{
						this.PerpendicularAxis.SeriesUpdating();
					}

					this.ResetCharts();
				}
			}
		}

		/// <summary>
		/// Determines whether the <see cref="PerpendicularAxis" /> property should be persisted or not.
		/// </summary>
		/// <returns><b>true</b> if perpendicular axis is set.</returns>
		[EditorBrowsable(EditorBrowsableState.Never), ExcludeDocumentation()]
		public bool ShouldSerializePerpendicularAxis()
		{
			// Only an explicitly assigned axis is persisted, not the area default returned by the
			// getter.
			return ( perpendicularAxis != null );
		}
		/// <summary>
		/// Resets perpendicular axis.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), ExcludeDocumentation()]
		public void ResetPerpendicularAxis()
		{
			perpendicularAxis = null;
		}

		/// <summary>
		/// Logical end point is the point that maps to 100% of the scale. It is pulled back from
		/// the visual end by AxisIndent, so the scale can stop short of the arrow.
		/// </summary>
		Vector logicalEndPoint = Vector.Empty;
		private Vector LogicalEndPoint
		{
			get{ return logicalEndPoint; }
		}

		/// <summary>
		/// Converts a percent of the axis length to a value of axis.
		/// </summary>
		/// <param name="percent">The percent on the axis. Values from the range [0;1].</param>
		/// <returns>A value of axis.</returns>
		/// <remarks>If the axis is auto sized then the maximum value is considered
		/// as axis end and the minimum value is considered as axis start.</remarks>
		public double PercentToValue(double percent)
		{
			Bounds bounds = this.GetMeasuredBounds();
			return bounds.Min + percent*(bounds.Max - bounds.Min);
		}

		/// <summary>
		/// Converts a value of the axis to a percent.
		/// </summary>
		/// <param name="value">The value from the range satisfying the axis.</param>
		/// <returns>A percent on the axis. Its values from the range [0;1].</returns>
		/// <remarks>If the axis is auto sized then the maximum value is considered
		/// as axis end and the minimum value is considered as axis start.</remarks>
		public double ValueToPercent(double value)
		{
			// Percent is 0 for an empty or zero-length range, which avoids a division by zero.
			// Values outside the bounds give percents outside [0;1].
			Bounds bounds = this.GetMeasuredBounds();
			double percent = 0.0;
			if (!bounds.IsEmpty && bounds.Length != 0.0)
			{
				percent = (value-bounds.Min)/(bounds.Max-bounds.Min);
			}
			return percent;
		}
		/// <summary>
		/// These log helpers assume positive bounds and value. A non-positive one gives NaN or
		/// infinity from Math.Log10.
		/// </summary>
		private double LogValueToPercent(double value)
		{
			Bounds bounds = this.GetMeasuredBounds();
			double logMin = Math.Log10(bounds.Min);
			double logMax = Math.Log10(bounds.Max);
			double logValue = Math.Log10(value);

			return ((logValue-logMin)/(logMax - logMin));
		}
		private double PercentToLogValue(double percent)
		{
			Bounds bounds = this.GetMeasuredBounds();
			double logMin = Math.Log10(bounds.Min);
			double logMax = Math.Log10(bounds.Max);

			double logValue = percent*(logMax-logMin) + logMin;
			return Math.Pow(10, logValue);
		}

		/// <summary>
		/// Converts axes values to the point on the chart.
		/// </summary>
		/// <param name="value">The values of axis. Values from range satisfying this axis.</param>
		/// <param name="radius">The radius on the which this axis is projected on.</param>
		/// <returns>The point on the chart.</returns>
		/// <remarks>This method uses the <see cref="Guide"/> conception. So this method can 
		/// convert values on a polar axis for polar charts or on a handle axis for wellplot charts.
		/// </remarks>
		public Vector ValueToPoint(double value, double radius)
		{
			// Maps from StartPoint to LogicalEndPoint and not to EndPoint, so values honour
			// AxisIndent. Radius lets Guide project onto a polar or other guide.
			return Guide.PercentToPoint(this.StartPoint, this.LogicalEndPoint, this.ValueToPercent(value), radius);
		}

		/// <summary>
		/// Converts the point on the chart to the value on this axis.
		/// </summary>
		/// <param name="point">The point on the chart.</param>
		/// <returns>The value on this axis.</returns>
		/// <remarks>This method may be used only for linear charts with this axis when it
		/// is used as argument axis.</remarks>
		public double PointToValue(Vector point)
		{
			return this.PercentToValue( Guide.PointToPercent(this.StartPoint, this.LogicalEndPoint, point));
		}

		/// <summary>
		/// Converts the point on the chart to the value on this axis.
		/// </summary>
		/// <param name="value">The qualitative argument.</param>
		/// <returns>The value on the axis.</returns>
		/// <remarks>This method may be used only for linear charts when this axis is
		/// argument and is discrete.</remarks>
		public double FromRealValue(object value)
		{
			// Lookup is by equality in the area's qualitative argument list. The index in that
			// list is the axis value, and a missing or null argument throws.
			if (this.ChartArea != null && value != null)
			{
				ArrayList qualitativeArguments = this.ChartArea.GetQualitativeArguments(this);

				if (qualitativeArguments != null)
				{
					int index = qualitativeArguments.IndexOf(value);
					if (index != -1)
					{
						return index;
					}
				}
			}

			throw ExceptionBuilder.ArgumentInvalid("value");
		}

		/// <summary>
		/// Converts the value on this axis to the qualitative argument.
		/// </summary>
		/// <param name="value">The value on the axis.</param>
		/// <returns>The qualitative argument.</returns>
		/// <remarks>This method may be used only for linear charts when this axis is
		/// argument and is discrete.</remarks>
		public object ToRealValue(double value)
		{
			// The double is truncated toward zero, so 2.9 maps to index 2. Negative or
			// out-of-range indexes give null.
			int index = (int)value;
			object realValue = null;
			if (this.ChartArea != null && index >= 0)
			{
				ArrayList qualitativeArguments = this.ChartArea.GetQualitativeArguments(this);

				if (qualitativeArguments != null && qualitativeArguments.Count > index)
				{
					realValue = qualitativeArguments[index];
				}
			}

			return realValue;
		}

		/// <summary>
		/// This method returns a number of discrete qualitative values this axis contains.
		/// </summary>
		/// <returns>The amount of discrete qualitative values.</returns>
		/// <remarks>This value may be calculated only for linear charts when this axis is 
		/// argument axis and is discrete.</remarks>
		public int GetDiscreteValuesCount()
		{
			if (this.ChartArea != null)
			{
				// Unlike the other discrete helpers, this one does not check the returned list for
				// null.
				return this.ChartArea.GetQualitativeArguments(this).Count;
			}
			return 0;
		}

		/// <summary>
		/// This method returns a discrete qualitative value.
		/// </summary>
		/// <param name="index">An index of returned qualitative value.</param>
		/// <returns>The discrete qualitative value on the specific index; or <b>null</b> if such value does not exist for this series.</returns>
		public object GetDiscreteValue(int index)
		{
			object realValue = null;
			if (this.ChartArea != null && index >= 0)
			{
				ArrayList qualitativeArguments = this.ChartArea.GetQualitativeArguments(this);

				if (qualitativeArguments != null && qualitativeArguments.Count > index)
				{
					realValue = qualitativeArguments[index];
				}
			}
			return realValue;
		}

		/// <summary>
		/// An indexer that returns an object with the specified name.
		/// </summary>
		/// <remarks>The following objects can be returned by this property:
		/// <para>Maximum</para>
		/// <para>Minimum</para>
		/// <para>For exceptions look at the method <see cref="SysaVel.Instrumentation.Model.Element.GetObject" /> of the base class.</para>
		/// </remarks>
		/// <include file='../../../ExtendedDocumentation/Element.xml' path='Element/GetObject/Parameters'/>
		/// <include file='../../../ExtendedDocumentation/Element.xml' path='Element/GetObject/GetObjectAxisAdded/*'/>
		public override object GetObject(string name)
		{
			if (name != null)
			{
				// Names are matched without regard to case. Other names go to the base class.
				if (name.ToLower() == "maximum")
				{
					return ((IScale)this).Maximum;
				}
				else if (name.ToLower() == "minimum")
				{
					return ((IScale)this).Minimum;
				}
			}
			return base.GetObject (name);
		}

		#region Painting methods

		/// <summary>
		/// Paints the axis.
		/// </summary>
		/// <param name="args">The arguments related to current paint.</param>
		public override void OnPaint(PaintArguments args)
		{
			this.PaintAxis(args, this.Stroke);
			base.OnPaint (args);
		}
		/// <summary>
		/// Paints the axis.
		/// </summary>
		/// <param name="args">The arguments related to current paint.</param>
		/// <param name="stroke">The axis stroke.</param>
		/// <param name="fill">The axis fill.</param>
		public override void OnPaint(PaintArguments args, SysaVel.Framework.Drawing.Fill fill, SysaVel.Framework.Drawing.Stroke stroke)
		{
			this.PaintAxis(args, stroke);
			base.OnPaint (args, fill, stroke);
		}

		private void PaintAxis(PaintArguments args, SysaVel.Framework.Drawing.Stroke stroke)
		{
			// Lines under one unit long are not drawn, which avoids degenerate strokes while the
			// layout is still collapsed. The arrow is still painted.
			if ((this.StartPoint - this.EndPoint).Abs() > 1.0d)
			{
				args.Stream.DrawLine(stroke, this.StartPoint, this.EndPoint);
			}

			if (this.arrow != null)
			{
				this.arrow.Paint(args.Stream, this.EndPoint, this.Direction, stroke, this.Reverse);
			}
		}

		#endregion

		#region coordinate calculating

		#region protected Calculate();
		/// <summary>
		/// Calculates the element.
		/// </summary>
		protected override void Calculate()
		{
			// Location and scale layout are skipped while BeginInit is active, so many properties
			// can be set without repeated layout.
			if (this.ChartArea != null && initCounter == 0)
			{
				this.CalculateLocation();
				AlignScaleElements();
			}
			base.Calculate();
		}
		#endregion

		#region protected bool IsIncludePoint(Vector point, Vector startPoint, Vector endPoint);
		/// <summary>
		/// Returns value indicating whether the point is within this axis.
		/// </summary>
		/// <param name="point">The point to be checked.</param>
		/// <param name="startPoint">The start point of the axis.</param>
		/// <param name="endPoint">The end point of the axis.</param>
		/// <returns>True if the point is within this axis.</returns>
		protected bool IsIncludePoint(Vector point, Vector startPoint, Vector endPoint)
		{
			// The vector from EndPoint to the point is rotated into the axis frame. X is then the
			// distance along the axis from the end, and Y is the perpendicular offset.
			Vector vectorAxis = endPoint - startPoint;
			Vector axisTransformedPoint = (endPoint - point);
			axisTransformedPoint.Rotation -= vectorAxis.Rotation; 
			double tolerance = 5.0;
			if (this.Stroke != null)
			{
				// Tolerance is at least 5 and grows with the stroke, so thick axes stay easy to
				// hit. A width of 12 gives a tolerance of 7.
				tolerance = Math.Max(tolerance, this.Stroke.Width/2.0d + 1);
			}
			return ( axisTransformedPoint.X <= vectorAxis.Length 
				&& axisTransformedPoint.X >= 0 
				&& Math.Abs(axisTransformedPoint.Y) < tolerance );
		}
		#endregion

		#region public override bool GetHitTest(Vector point);
		/// <summary>
		/// Returns value indicating whether the position of the mouse cusror on the chart is within the element.
		/// </summary>
		/// <param name="point">The point representing the postion of the mouse cursor.</param>
		/// <returns>TTrue if the position of the mouse cursor is within the element.</returns>
		/// <remarks>This method is used for realization of the mouse events on the chart. 
		/// If the position of the mouse on the chart 
		/// is determined as being within one of the chart elements, the corresponding mouse event for 
		/// this element occurs.</remarks>
		public override bool GetHitTest(Vector point)
		{
			return IsIncludePoint(point, this.StartPoint, this.EndPoint);
		}
		#endregion

		private double ValueToCoordinate(double value)
		{
			Vector point = this.ValueToPoint(value, 0);
			double coordinate = 0;
			switch (this.Direction)
			{
				case AxisDirection.X:
					coordinate = point.X;
					break;
				case AxisDirection.Y:
					coordinate = point.Y;
					break;
			}
			return coordinate;
		}

		/// <summary>
		/// Calculates the coordinate for specified value on the axis. If the value is out of range 
		/// then the coordinate is calculated for bound value.
		/// </summary>
		/// <param name="value">The value for which coordinate is calculating.</param>
		/// <returns>The coordinate for specified value on the axis.</returns>
		public double ValueToBoundedCoordinate(double value)
		{
			Bounds minMaxBounds = GetMeasuredBounds();
			// The value is clamped into the measured range first, so a perpendicular axis
			// positioned by value can never leave the plot.
			double boundedValue = Math.Max(minMaxBounds.Min, Math.Min(minMaxBounds.Max, value));
			return ValueToCoordinate( boundedValue );
		}

		internal void CalculateLocation()
		{
			SmartValue crossValue = this.CrossValue;
			Axis perpendicularAxis = this.PerpendicularAxis;
			ChartArea area = this.ChartArea;

			if (area == null)
			{
				return;
			}

			// Auto places an X axis on the bottom edge and a Y axis on the left edge of the
			// painting area. Percent and Constant follow the perpendicular axis's scale.
			switch (crossValue.Kind)
			{
				case SmartValueKind.Auto:
					SetAutoLocation(area);
					break;
				case SmartValueKind.Percent:
					SetPercentLocation(area, perpendicularAxis, this.CrossValue.Value);
					break;
				case SmartValueKind.Constant:
					SetConstantLocation(area, perpendicularAxis, this.CrossValue.Value);
					break;
			}
		}

		internal void SetAutoLocation(ChartArea area)
		{
			double coordinate = 0;

			VectorRectangle rectangle = area.PaintingArea;
			switch (Direction)
			{
				case AxisDirection.X:
					Vector bottomLeft = rectangle.BottomLeft;
					coordinate = bottomLeft.Y;
					break;
				case AxisDirection.Y:
					coordinate = rectangle.BottomLeft.X;
					break;
			}

			SetLocationByCoordinate(area, coordinate);
		}

		/// <summary>
		/// With no perpendicular axis the percent case leaves the location unchanged, while the
		/// constant case falls back to the auto location.
		/// </summary>
		private void SetPercentLocation(ChartArea area, Axis anotherAxis, double percent)
		{
			if (anotherAxis != null)
			{
				double value = anotherAxis.PercentToValue(percent/100);
				SetConstantLocation(area, anotherAxis, value);
			}
		}

		/// <summary>
		/// The value is a value on the other axis. Its coordinate becomes this axis's fixed Y for
		/// X, or X for Y.
		/// </summary>
		private void SetConstantLocation(ChartArea area, Axis anotherAxis, double value)
		{
			if (anotherAxis == null)
			{
				this.SetAutoLocation(area);
				return;
			}

			double coordinate = anotherAxis.ValueToBoundedCoordinate(value);
			SetLocationByCoordinate(area, coordinate);
		}

		internal void StartInitCoordinates()
		{
			ChartArea area = this.ChartArea;
			if (area != null)
			{
				Vector arrowSize = Vector.Empty;
				if (this.arrow != null)
				{
					arrowSize = this.arrow.GetSize(this.Direction);
				}

				VectorRectangle rectangle = area.PaintingArea;
				VectorRectangle shrinkedBounds = rectangle.Shrink(this.Margins);
			
				switch (Direction)
				{
					case AxisDirection.X:
						
						this.AxisStartPoint = shrinkedBounds.BottomLeft;
						this.AxisEndPoint = shrinkedBounds.BottomRight;

						// The arrow space is taken from the end the arrow is drawn at. When
						// reversed that is the stored start, because EndPoint swaps.
						if (this.Reverse)
						{
							this.AxisStartPoint = new Vector(this.AxisStartPoint.X + arrowSize.X, this.AxisStartPoint.Y);
						}
						else
						{
							this.AxisEndPoint = new Vector(this.AxisEndPoint.X - arrowSize.X, this.AxisEndPoint.Y);
						}
						break;

					case AxisDirection.Y:
						this.AxisStartPoint = shrinkedBounds.BottomLeft;
						this.AxisEndPoint = shrinkedBounds.TopLeft;

						if (this.Reverse)
						{
							this.AxisStartPoint = new Vector(this.AxisStartPoint.X, this.AxisStartPoint.Y - arrowSize.Y);
						}
						else
						{
							// The Y end is the top edge. Adding arrowSize.Y moves it down, which
							// assumes screen coordinates with Y growing downward.
							this.AxisEndPoint = new Vector(this.AxisEndPoint.X, this.AxisEndPoint.Y + arrowSize.Y);
						}
						break;
				}
			}
		}

		private void SetLocationByCoordinate(ChartArea area, double coordinate)
		{
			Vector arrowSize = Vector.Empty;
			if (this.arrow != null)
			{
				arrowSize = this.arrow.GetSize(this.Direction);
			}

			VectorRectangle rectangle = area.PaintingArea;
			VectorRectangle shrinkedBounds = rectangle.Shrink(this.Margins);

			switch (Direction)
			{
				case AxisDirection.X:

					this.AxisStartPoint = new Vector(shrinkedBounds.BottomLeft.X, coordinate);
					this.AxisEndPoint = new Vector(shrinkedBounds.BottomRight.X, coordinate);

					if (this.Reverse)
					{
						this.AxisStartPoint = new Vector(this.AxisStartPoint.X + arrowSize.X, this.AxisStartPoint.Y);
					}
					else
					{
						this.AxisEndPoint = new Vector(this.AxisEndPoint.X - arrowSize.X, this.AxisEndPoint.Y);
					}
					break;

				case AxisDirection.Y:

					this.AxisStartPoint = new Vector(coordinate, shrinkedBounds.BottomLeft.Y);
					this.AxisEndPoint = new Vector(coordinate, shrinkedBounds.TopLeft.Y);

					if (this.Reverse)
					{
						this.AxisStartPoint = new Vector(this.AxisStartPoint.X, this.AxisStartPoint.Y - arrowSize.Y);
					}
					else
					{
						this.AxisEndPoint = new Vector(this.AxisEndPoint.X, this.AxisEndPoint.Y + arrowSize.Y);
					}
					break;
			}
		}

		private void ChartAreaUpdate()
		{
			ChartArea area = this.ChartArea;
			if (area != null)
			{
				area.Recalculate();
				area.Invalidate();
			}
		}

		#endregion
		
		#region calculating the min and max
		#region internal ArrayList GetQualitativeArguments()
		internal ArrayList GetQualitativeArguments()
		{
			if (this.ChartArea != null)
			{
				return this.ChartArea.GetQualitativeArguments(this);
			}
			return new ArrayList();
		}
		#endregion
		#region internal double GetValueByQualitativeArgument(object qualitativeArgument)
		/// <summary>
		/// Cached by the first lookup and cleared only by ResetAxis, so the arguments must be reset
		/// whenever the series change, or stale indexes are returned.
		/// </summary>
		private ArrayList qualitativeArguments;

		internal double GetValueByQualitativeArgument(object qualitativeArgument)
		{
			if (this.ChartArea != null)
			{
				if (qualitativeArguments == null)
				{
					qualitativeArguments = this.ChartArea.GetQualitativeArguments(this);
				}

				int index;
				index = qualitativeArguments.IndexOf(qualitativeArgument);
				if (index == -1)
				{
					throw ExceptionBuilder.ArgumentOutOfRange("qualitativeArgument");
				}
				return index;
			}
			return 0;
		}
		#endregion
		#endregion

		private int initCounter = 0;

		#region IScale methods and properties
		private ArrayList GetIscaleElementsList()
		{
			ArrayList availableElements = new ArrayList();

			foreach (Element element in this.Elements)
			{
				IScaleElement scaleElement = element as IScaleElement;

				// Only visible, docked scale elements take part in the layout.
				if ( scaleElement != null && scaleElement.Visible && scaleElement.Dock != ScaleDocking.None)
				{
					availableElements.Add(scaleElement);
				}
			}
			return availableElements;
		}

		/// <summary>
		/// Aligns elements on scale along the axis.
		/// </summary>
		public void AlignScaleElements()
		{
			// Center-docked elements straddle the axis, and the widest of them reserves half its
			// size on each side. Other elements then stack outward from that, each after its
			// padding.
			ArrayList availableElements = GetIscaleElementsList();

			double centerDock = 0.0d;

			foreach (IScaleElement element in availableElements)
			{
				if (element.Dock == ScaleDocking.Center)
				{
					double size = element.GetSize();
					centerDock = Math.Max(centerDock, size);
					element.SetStartDistance(-size/2.0d);
				}
			}

			double startDistance = centerDock/2.0d;
			double endDistance = centerDock/2.0d;

			foreach (IScaleElement element in availableElements)
			{
				// For Y axes the meanings of Inside and Outside are swapped relative to the start
				// and end sides, so docking stays visually consistent.
				if (element.Dock == ScaleDocking.Outside && Direction != AxisDirection.Y 
						|| element.Dock == ScaleDocking.Inside && Direction == AxisDirection.Y)
				{
					element.SetStartDistance(startDistance + element.Padding);
					startDistance += element.Padding + element.GetSize();
				}
				if (element.Dock == ScaleDocking.Inside && Direction != AxisDirection.Y 
						|| element.Dock == ScaleDocking.Outside && Direction == AxisDirection.Y)
				{
					// Elements on the end side get negative offsets. Example: a center size of 10,
					// padding 2 and size 8 give -5-2-8 = -15.
					element.SetStartDistance(-endDistance - element.Padding - element.GetSize());
					endDistance += element.Padding + element.GetSize();
				}
			}
		}

		/// <summary>
		/// Resets measured values for each element on scale.
		/// </summary>
		public void ResetIScaleElements()
		{
			foreach (Element element in this.Elements)
			{
				IScaleElement scaleElement = element as IScaleElement;

				if ( scaleElement != null )
				{
					scaleElement.ResetMeasure();
				}
			}
		}
		#endregion

		internal void SeriesUpdating()
		{
			ResetIScaleElements();
		}

		/// <summary>
		/// Gets the bounds of element occupied by the axis elements.
		/// </summary>
		/// <returns>The bounds of elements.</returns>
		/// <remarks>The zero is postion of axis, positive values are positions 'outside' the axis,
		/// negative values are positions 'inside' the axis.</remarks>
		internal Bounds GetAxisElementsBounds()
		{
			// This mirrors the stacking in AlignScaleElements without moving anything, and it must
			// stay in step with it. The result is the band of occupied space, with the arrow
			// centred on the axis.
			ArrayList availableElements = GetIscaleElementsList();

			double centerDock = 0.0d;

			foreach (IScaleElement element in availableElements)
			{
				if (element.Dock == ScaleDocking.Center)
				{
					centerDock = Math.Max(centerDock, element.GetSize());
				}
			}

			double startDistance = centerDock/2.0d;
			double endDistance = centerDock/2.0d;

			Bounds bounds = Bounds.Empty;
			if (this.Arrow != null)
			{
				Vector arrowSize = this.Arrow.GetSize( this.Direction );
				// Arrow thickness is taken across the axis: the height for X and the width for Y.
				double arrowRange = this.Direction == AxisDirection.X ? arrowSize.Y : arrowSize.X;
				bounds.Union(new Bounds(-arrowRange/2, arrowRange/2));
			}

			foreach (IScaleElement element in availableElements)
			{
				if (element.Dock == ScaleDocking.Outside && Direction != AxisDirection.Y 
					|| element.Dock == ScaleDocking.Inside && Direction == AxisDirection.Y)
				{
					startDistance += element.Padding + element.GetSize();
				}
				if (element.Dock == ScaleDocking.Inside && Direction != AxisDirection.Y 
					|| element.Dock == ScaleDocking.Outside && Direction == AxisDirection.Y)
				{
					endDistance += element.Padding + element.GetSize();
				}
			}

			bounds.Union(new Bounds(-endDistance, startDistance));
			return bounds;
		}

		/// <summary>
		/// Gets the value corresponded the specified <see cref="SysaVel.Instrumentation.Model.SmartValue" />.
		/// </summary>
		/// <param name="smartValue">The <see cref="SysaVel.Instrumentation.Model.SmartValue" />.</param>
		/// <returns>The corresponding value.</returns>
		public double GetValueFromSmartValue(SmartValue smartValue)
		{
			switch (smartValue.Kind)
			{
				case SmartValueKind.Constant:
					return smartValue.Value;
				case SmartValueKind.Percent:
					return PercentToValue(smartValue.Value/100);
				case SmartValueKind.Auto:
					// Auto resolves to 0%, which is the measured minimum.
					return GetValueFromSmartValue(new SmartValue(SmartValueKind.Percent, 0));
			}
			return 0.0;
		}

		
		#region private void CalculateAutoBounds();
		private Bounds bounds = Bounds.Empty;
		private void CalculateAutoBounds()
		{
			bounds = Bounds.Empty;
			if (this.ChartArea != null)
			{
				bounds = this.ChartArea.GetAxisBounds(this);
			}
			
			// Adding 0 to the union forces zero into the auto range. Data [20;80] becomes [0;80],
			// while a range that is all negative extends up to 0.
			if (StartFromZero)
			{
				bounds.Union(0);
			}
		}
		#endregion

		#region internal Bounds GetMeasuredBounds()
		internal Bounds GetMeasuredBounds()
		{
			return new Bounds(((IScale)this).Minimum, ((IScale)this).Maximum);
		}
		#endregion

		#region private double GetBound(double percent)
		/// <summary>
		/// Auto-range bounds are computed lazily: a zero-length range triggers CalculateAutoBounds,
		/// so a range that is genuinely a single value is recomputed on every call. An empty range
		/// after that yields 0. Example: auto bounds [10;50] and percent 1.05 give 10 + 40*1.05 =
		/// 52.
		/// </summary>
		private double GetBound(double percent)
		{
			if (bounds.Length == 0)
			{
				CalculateAutoBounds();			
			}
					
			if (bounds.IsEmpty)
			{
				return 0;
			}
			return bounds.Min + bounds.Length*percent;
		}
		#endregion

		#region private Vector GetLogicalEndPointByIdentLength(double length)

		/// <summary>
		/// Returns a point that lies length units back from EndPoint, toward StartPoint. The length
		/// is clamped to axisLength - 1 so the logical end never reaches or passes the start. On Y
		/// the screen Y grows downward, so an unreversed axis moves by +length in Y.
		/// </summary>
		private Vector GetLogicalEndPointByIdentLength(double length)
		{
			Vector vector = this.EndPoint - this.StartPoint;
			double axisLength = vector.Length;
			Vector distance = Vector.Empty;

			if (axisLength <= length)
			{
				length = axisLength - 1;
			}

			switch (this.Direction)
			{
				case AxisDirection.X:
					if (this.Reverse)
					{
						distance = new Vector(-length, 0);
					}
					else
					{
						distance = new Vector(length, 0);
					}
					break;
				case AxisDirection.Y:
					if (this.Reverse)
					{
						distance = new Vector(0, length);
					}
					else
					{
						distance = new Vector(0, -length);
					}
					break;
			}
			return this.EndPoint - distance;
		}
		#endregion

		#region private Vector GetLogicalEndPoint();

		/// <summary>
		/// Auto indent means no indent: the scale spans the whole drawn line.
		/// </summary>
		private Vector GetLogicalEndPoint()
		{
			Vector point = Vector.Empty;
			switch (this.AxisIndent.Kind)
			{
				case SmartValueKind.Auto:
					point = this.EndPoint;
					break;
				case SmartValueKind.Percent:
					Vector vector = this.EndPoint - this.StartPoint;
					double axisLength = vector.Length;
					// Percent indent is a share of the visible length. For a 200-unit axis and an
					// indent of 10 the scale ends 20 units before EndPoint.
					double pointLength = axisLength*this.AxisIndent.Value/100;
					point = GetLogicalEndPointByIdentLength(pointLength);
					break;
				case SmartValueKind.Constant:
					point = GetLogicalEndPointByIdentLength(this.AxisIndent.Value);
					break;
			}
			return point;
		}
		#endregion

		/// <summary>
		/// Order matters: the cache is cleared and the auto bounds are refreshed before the scale
		/// elements are re-measured against them.
		/// </summary>
		internal void ResetAxis()
		{
			qualitativeArguments = null;
			CalculateAutoBounds();
			ResetIScaleElements();
		}

		private void ResetCharts()
		{
			if (this.ChartArea != null)
			{
				this.ChartArea.Recalculate();
			}
		}

		#region protected override void OnParentChanged()
		/// <summary>
		/// Directs when charts changed.
		/// </summary>
		protected override void OnParentChanged()
		{
			base.OnParentChanged ();
		}
		#endregion

		#region public override ChartLayer DefaultLayer
		/// <summary>
		/// Gets or sets the default layer to paint the element.
		/// </summary>
		/// <value>Represents the default layer.</value>
		/// <remarks>Each chart has layers from bottom to top defined by the <see cref="ChartLayer"/> enumeration.
		/// This property returns the bottom-most layer. Chart element can use this value and return it as default 
		/// value. For axis this value is ChartLayer.Axis.</remarks>
		[Browsable(false)]
		public override ChartLayer DefaultLayer
		{
			get { return ChartLayer.Axis; }
		}
		#endregion

		/// <summary>
		/// Paints the element.
		/// </summary>
		/// <param name="args">The element arguments.</param>
		public override void PaintSelf(PaintArguments args)
		{
			this.PaintAxis(args, this.Stroke);
		}

		#region ISupportInitialize Members

		/// <summary>
		/// Signals the axis that initialization is starting.
		/// </summary>
		public void BeginInit()
		{
			initCounter++;
		}

		/// <summary>
		/// Signals the axis that initialization is complete.
		/// </summary>
		public void EndInit()
		{
			// The counter is guarded so an unmatched EndInit cannot make it negative and block
			// Calculate.
			if (initCounter > 0)
			{
				initCounter--;
			}
		}

		#endregion
	}
}
