using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Framework.Serialization;

using Point=SysaVel.Framework.Drawing.Vector;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// Visual element which is used for showing values of connected scale
	/// in the form of bar.
	/// </summary>
	/// <remarks>
	/// Note that element direction coincide with scale direction. If it is impossible, for example,
	/// because the minimum value lies below the maximum one then direction remains interrupted and
	/// painting does not occur.
	/// If value lies outside of the scale then it does not show itself.
	/// </remarks>
	/// <example>
	/// This example shows how to create linear level where the start point has circular form and the end point
	/// - rectangle respectively:
	/// <code>
	/// LinearLevel linearLevel = new LinearLevel( );
	/// linearLevel.StartCap = CapStyle.Rounded;
	/// linearLevel.EndCap = CapStyle.Square;
	/// </code>
	/// </example>
	[ToolboxImage(typeof(LinearLevel))]
	[Designer(typeof(LinearLevelDesigner), typeof(ElementDesigner))]
	public class LinearLevel : LevelBase
	{
		private Effect3D effect3D;
		private bool showAsThermometer;

		/// <summary>
		/// Indicates whether 3d effects are used.
		/// </summary>
        [DefaultValue(Effect3D.Raised)]
		[Calculable]
        [XSerializable]
		[Category("Appearance")]
        [LocalizableDescription("Instrumentation.Model.Description", "LinearLevel.Effect3D", "Indicates whether 3d effects are used.")]
		public Effect3D Effect3D
		{
			get { return effect3D; }
			set
			{
				// Unchanged values return early so that setting the same value does not cause a
				// recalculation or repaint. The other setters follow the same pattern.
				if (effect3D == value) return;

                effect3D = value;

				// Recalculate runs before Invalidate so the repaint uses the updated geometry.
				Recalculate( );
				Invalidate( );
			}
		}

		/// <summary>
		/// The width for LinearLevel.
		/// </summary>
        [DefaultValue(31.25)]
		[Calculable]
		[Category("Appearance")]
		[TypeConverter(typeof(MeasuredDoubleConverter))]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description", "LinearLevel.Width", "The width for LinearLevel.")]
		public double Width
		{
			get { return width; }
			set
			{
				if (width == value) return;

                width = value;

				Recalculate( );
				Invalidate( );
			}
		}

		/// <summary>
		/// Determines style of a cap in the start point.
		/// </summary>
        [DefaultValue(CapStyle.Rounded)]
		[Calculable]
		[Category("Appearance")]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description", "LinearLevel.StartCap", "Determines style of a cap in the start point.")]
		public CapStyle StartCap
		{
			get { return startCap; }
			set
			{
				if (startCap == value) return;

				startCap = value;

				Recalculate( );
				Invalidate( );
			}
		}

		/// <summary>
		/// Determines style of a cap in the end point.
		/// </summary>
        [DefaultValue(CapStyle.Rounded)]
		[Calculable]
		[Category("Appearance")]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description", "LinearLevel.EndCap", "Determines style of a cap in the end point.")]
		public CapStyle EndCap
		{
			get { return endCap; }
			set
			{
				if (endCap == value) return;

                endCap = value;

				Recalculate( );
				Invalidate( );
			}
		}

		/// <summary>
		/// Indicates whether the element will be drawn in the form of a thermometer.
		/// </summary>
        [DefaultValue(false)]
		[Calculable]
		[Category("Appearance")]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description", "LinearLevel.ShowAsThermometer", "Indicates whether the element will be drawn in the form of a thermometer.")]
		public bool ShowAsThermometer
		{
			get { return showAsThermometer; }
			set
			{
				if (showAsThermometer == value) return;

				showAsThermometer = value;

				Recalculate( );
				Invalidate( );
			}
		}

		/// <summary>
		/// Determines the thermometer pocket radius.
		/// </summary>
        [DefaultValue(37.5)]
		[Calculable]
		[Category("Appearance")]
		[TypeConverter(typeof(MeasuredDoubleConverter))]
        [XSerializable]
        [LocalizableDescription("Instrumentation.Model.Description", "LinearLevel.PocketRadius", "Determines the thermometer pocket radius.")]
		public double PocketRadius
		{
			get { return pocketRadius; }
			set
			{
				// Negative radii are ignored without error, so the previous radius stays in
				// effect.
				if(value < 0) return;

				if (pocketRadius != value)
				{
					pocketRadius = value;
					Recalculate();
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Return the size of the element.
		/// </summary>
		/// <returns>The size of element which is used in layout algorithms.</returns>
		public override double GetSize()
		{
			// Width may be negative, for example to place the bar on the other side of the axis.
			// Layout needs the magnitude.
			return Math.Abs(Width);
		}

		private Fill CreateTransparentFill()
		{
			IScale scale = Scale;
			// Flat elements, or those without a scale, get no overlay, and null is returned.
			if( scale != null && Effect3D != Effect3D.Flat )
			{
				MultiGradientFill fill = new MultiGradientFill();

				// The gradient direction comes from the scale's 0% to 100% points at this
				// element's distance, not from the current value.
				Vector    begin    = scale.ValueToPoint( scale.PercentToValue( 0 ), Distance );
				Vector    end      = scale.ValueToPoint( scale.PercentToValue( 1 ), Distance );
				Vector    levelDir = end - begin;

				double   direction = levelDir.Rotation;

				// The thresholds are π/4 and 5π/4 radians. Bars pointing between them get a 270°
				// gradient and all others get 90°, so the shading keeps the same on-screen side
				// whichever way the scale runs.
				if( direction < 3.92699081698724 && direction >= .785398163397448 )
					fill.Angle = 270;
				else
					fill.Angle = 90;

				// Any effect other than Raised, including Sunken, uses the darker six-stop
				// gradient.
				switch( Effect3D )
				{
					case Effect3D.Raised:
						fill.Colors.Add( new GradientColor( Color.FromArgb(128,   0,   0,   0),0 ) );
						fill.Colors.Add( new GradientColor( Color.FromArgb(128, 255, 255, 255),0.25 ) );
						fill.Colors.Add( new GradientColor( Color.FromArgb(  0,   0,   0,   0),0.5 ) );
						fill.Colors.Add( new GradientColor( Color.FromArgb(100,   0,   0,   0),1 ) );
						break;
					default:
						fill.Colors.Add( new GradientColor( Color.FromArgb(128, 153, 153, 153),0 ) );
						fill.Colors.Add( new GradientColor( Color.FromArgb(128,   51, 51, 51), .13 ) );
						fill.Colors.Add( new GradientColor( Color.FromArgb(128,    0,   0,   0),.43 ) );
						fill.Colors.Add( new GradientColor( Color.FromArgb(128,    0,   0,   0),.55 ) );
						fill.Colors.Add( new GradientColor( Color.FromArgb(128,  178, 178, 178),.9 ) );
						fill.Colors.Add( new GradientColor( Color.FromArgb(128,   76, 76, 76),1 ) );
						break;
				}
				return fill;
			}
			return null;
		}

		/// <summary>
		/// Handling the render procedure.
		/// </summary>
		/// <param name="args">Arguments for renderer.</param>
		/// <remarks>Note that the element can define 3 measures: distance (from start of an axis to element start)
		/// and size (length of an element along axis) and perpendicular size (width).
		/// </remarks>
		public override void OnPaint(PaintArguments args)
		{
			ElementPainter.LinearLevelPainter painter = ElementPainter.LinearLevelPainter.CreateLinearLevelPainter(this);

			// When no painter can be created, nothing is drawn and no error is raised.
			if (painter == null) return;

			painter.DrawLinearLevel(args.Stream);
		}


		/// <summary>
		/// Returns true if point in element.
		/// </summary>
		public override bool GetHitTest( SysaVel.Framework.Drawing.Vector point )
		{
			IScale scale = Scale;
			if (scale == null)
				return false;

			double             minValue = GetMinValue();
			double             maxValue = GetMaxValue();
			// The value is capped at the maximum so the hit area never extends past the scale's
			// end.
			double             dValue = Math.Min( maxValue, GetSmartValue( Value, maxValue ) );

			Vector             beginPoint = scale.ValueToPoint( minValue, Distance );
			Vector             endPoint = scale.ValueToPoint( maxValue, Distance );
			Vector             pos = beginPoint - endPoint;

			// This is the bar's length along the axis: full scale length times the value's
			// fraction. For example, a 200-unit scale at 25% gives 50. Only the length of pos is
			// used, so its begin-minus-end order does not matter.
			double             dValuePos = pos.Length * scale.ValueToPercent( dValue );
							
			double             eps		= 0.0001;

			// A bar of near-zero length has no area to hit. A thermometer still has its bulb, so
			// it is tested even when the value sits at the start.
			if( Math.Abs( dValuePos ) > eps || ShowAsThermometer )
			{
				using( GraphicsPath gPath = ElementPainter.LinearLevelPainter.GetWholePath( PocketRadius, Width,
					beginPoint, dValuePos, ShowAsThermometer, ShowAsThermometer, StartCap, EndCap ) )
				{
					// The path is built along the x axis starting at beginPoint. The point is
					// rotated back by the scale's angle so it can be tested in that unrotated
					// frame.
					return gPath.IsVisible( GeometryUtilities.RotateVector( point, beginPoint,
						-( endPoint - beginPoint ).Rotation ) );
				}
			}

			return false;
		}


		/// <summary>
		/// These initial values must match the DefaultValue attributes on the properties. Otherwise
		/// serialization and the designer will treat defaults as changed values.
		/// </summary>
		private double width = 31.25;
		private CapStyle startCap = CapStyle.Rounded;
		private CapStyle endCap = CapStyle.Rounded;
		private double pocketRadius = 37.5;
	}
}
