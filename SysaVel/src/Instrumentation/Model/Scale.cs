using System;
using System.ComponentModel;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model.Drawing;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// The range of values of a gauge, laid along the trajectory it is placed in (a
	/// <see cref="Joint"/> or a <see cref="Guide"/>): Minimum sits at the trajectory's start and
	/// Maximum at its end. Its children (marks, labels, levels, sliders) find it as their
	/// <see cref="ScaleElement.Scale"/> and place themselves at a distance from the trajectory; the
	/// docked ones are stacked by the scale, the inside ones below and the outside ones above it.
	/// </summary>
	[ToolboxImage(typeof(Scale))]
	public class Scale : Composite, IScale
	{
		private double minimum;
		private double maximum = 100;
		private Colorizer colorizer;

		[XSerializable]
		[DefaultValue(0d)]
		[Calculable]
		[Category("Data")]
		[LocalizableDescription("Instrumentation.Model.Description", "Scale.Minimum", "The value at the start of the scale.")]
		public double Minimum
		{
			get { return minimum; }
			set
			{
				if (minimum != value)
				{
					minimum = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(100d)]
		[Calculable]
		[Category("Data")]
		[LocalizableDescription("Instrumentation.Model.Description", "Scale.Maximum", "The value at the end of the scale.")]
		public double Maximum
		{
			get { return maximum; }
			set
			{
				if (maximum != value)
				{
					maximum = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>Colours the scale's elements by the portion of the range their value is at.</summary>
		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		public Colorizer Colorizer
		{
			get { return colorizer; }
			set
			{
				if (colorizer != value)
				{
					colorizer = value;
					Invalidate();
				}
			}
		}

		/// <summary>The trajectory the scale lies along: its nearest parent that is one.</summary>
		[Browsable(false)]
		public ITrajectory Trajectory
		{
			get
			{
				Composite parent = Parent;
				while (parent != null && !(parent is ITrajectory))
					parent = parent.Parent;
				return parent as ITrajectory;
			}
		}

		public double ValueToPercent(double value)
		{
			double range = Maximum - Minimum;
			return range == 0 ? 0 : (value - Minimum) / range;
		}

		public double PercentToValue(double percent)
		{
			return Minimum + (Maximum - Minimum) * percent;
		}

		public Vector ValueToPoint(double value, double radius)
		{
			ITrajectory trajectory = Trajectory;
			return trajectory != null ? trajectory.PercentToPoint(ValueToPercent(value), radius) : Vector.Empty;
		}

		public double PointToValue(Vector point)
		{
			ITrajectory trajectory = Trajectory;
			return trajectory != null ? PercentToValue(trajectory.PointToPercent(point)) : Minimum;
		}

		public double FromRealValue(object value)
		{
			return Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		public object ToRealValue(double value)
		{
			return value;
		}

		[Browsable(false)]
		public bool IsDiscrete
		{
			get { return false; }
		}

		public int GetDiscreteValuesCount()
		{
			return 0;
		}

		public object GetDiscreteValue(int index)
		{
			return null;
		}

		/// <summary>
		/// Centre-docked elements straddle the trajectory, outside ones are stacked from it
		/// outwards and inside ones inwards, each after its padding.
		/// </summary>
		protected override void Calculate()
		{
			foreach (Element element in Elements)
			{
				IScaleElement scaleElement = element as IScaleElement;
				if (scaleElement != null)
					scaleElement.ResetMeasure();
			}
			ITrajectory trajectory = Trajectory;
			double start = trajectory != null ? trajectory.StartDistance : 0;
			double center = 0;
			foreach (Element element in Elements)
			{
				IScaleElement scaleElement = element as IScaleElement;
				if (scaleElement != null && scaleElement.Visible && scaleElement.Dock == ScaleDocking.Center)
				{
					double size = scaleElement.GetSize();
					center = Math.Max(center, size);
					scaleElement.SetStartDistance(start - size / 2);
				}
			}
			double outside = start + center / 2;
			double inside = start - center / 2;
			foreach (Element element in Elements)
			{
				IScaleElement scaleElement = element as IScaleElement;
				if (scaleElement == null || !scaleElement.Visible)
					continue;
				if (scaleElement.Dock == ScaleDocking.Outside)
				{
					scaleElement.SetStartDistance(outside + scaleElement.Padding);
					outside += scaleElement.Padding + scaleElement.GetSize();
				}
				else if (scaleElement.Dock == ScaleDocking.Inside)
				{
					inside -= scaleElement.Padding + scaleElement.GetSize();
					scaleElement.SetStartDistance(inside);
				}
			}
			base.Calculate();
		}
	}

	/// <summary>
	/// A circular trajectory round Center: a portion p of a scale lies at StartAngle + p *
	/// TotalAngle degrees (clockwise from the X axis on the screen), a distance from the centre
	/// being the radius.
	/// </summary>
	[ToolboxImage(typeof(Joint))]
	public class Joint : Composite, ITrajectory
	{
		private Vector center = new Vector(500, 500);
		private double startAngle = 135;
		private double totalAngle = 270;

		[XSerializable]
		[Calculable]
		[Category("Geometry")]
		[ControlPoint(PointMode.Move, true)]
		public Vector Center
		{
			get { return center; }
			set
			{
				if (center != value)
				{
					center = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(135d)]
		[Calculable]
		[Category("Geometry")]
		public double StartAngle
		{
			get { return startAngle; }
			set
			{
				if (startAngle != value)
				{
					startAngle = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(270d)]
		[Calculable]
		[Category("Geometry")]
		public double TotalAngle
		{
			get { return totalAngle; }
			set
			{
				if (totalAngle != value)
				{
					totalAngle = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[Browsable(false)]
		public double StartDistance
		{
			get { return 0; }
		}

		public Vector PercentToPoint(double portion, double radius)
		{
			return Center + Vector.FromPolar(radius, Vector.ToRadians(StartAngle + TotalAngle * portion));
		}

		/// <summary>The portion of the sweep the direction of the point is at (below 0 or above 1 off the sweep).</summary>
		public double PointToPercent(Vector point)
		{
			if (TotalAngle == 0)
				return 0;
			double angle = Vector.ToDegrees((point - Center).Rotation);
			double offset = angle - StartAngle;
			if (TotalAngle > 0)
				offset = ((offset % 360) + 360) % 360;
			else
				offset = -((((-offset) % 360) + 360) % 360);
			double portion = offset / TotalAngle;
			// A direction in the gap of the sweep goes to the nearer end.
			if (portion > 1 && (portion - 1) * Math.Abs(TotalAngle) > (360 - Math.Abs(TotalAngle)) / 2)
				portion -= 360 / Math.Abs(TotalAngle);
			return portion;
		}
	}
}
