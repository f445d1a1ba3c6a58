using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// A pointer at a value of the scale (a needle, a slider knob): its Shape, of Size, is
	/// centred on the point GetPosition(Distance) gives and turned so that its X axis runs across
	/// the scale. The user may drag it; the subclass maps the mouse to a value.
	/// </summary>
	public abstract class SliderBase : ScaleElement, ISlider
	{
		private double value;
		private ShapeBase shape = new DiamondShape();
		private Vector size = new Vector(60, 20);
		private bool hot;
		private bool pressed;
		private bool dragged;

		[XSerializable]
		[DefaultValue(0d)]
		[Calculable]
		[Category("Data")]
		[LocalizableDescription("Instrumentation.Model.Description", "SliderBase.Value", "The value the slider points at.")]
		public double Value
		{
			get { return value; }
			set
			{
				if (this.value != value)
				{
					this.value = value;
					Invalidate();
				}
			}
		}

		[XSerializable]
		[Category("Appearance")]
		public ShapeBase Shape
		{
			get { return shape; }
			set
			{
				if (shape != value)
				{
					shape = value;
					Invalidate();
				}
			}
		}

		/// <summary>X across the scale, Y along it.</summary>
		[XSerializable]
		[Calculable]
		[Category("Geometry")]
		public Vector Size
		{
			get { return size; }
			set
			{
				if (size != value)
				{
					size = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>The point of the slider at the distance from the scale.</summary>
		public abstract Vector GetPosition(double radius);

		[Browsable(false)]
		public bool Hot
		{
			get { return hot; }
		}

		[Browsable(false)]
		public bool Pressed
		{
			get { return pressed; }
		}

		[Browsable(false)]
		public bool Dragged
		{
			get { return dragged; }
		}

		protected void SetHot(bool value)
		{
			hot = value;
		}

		protected void SetPressed(bool value)
		{
			pressed = value;
		}

		protected void SetDragged(bool value)
		{
			dragged = value;
		}

		/// <summary>The value brought within the slider's limits (or the scale's).</summary>
		protected double RoundValue(double value)
		{
			if (Scale == null)
				return value;
			double min = ElementPainter.GetMinValue(this);
			double max = ElementPainter.GetMaxValue(this);
			if (min > max)
			{
				double t = min;
				min = max;
				max = t;
			}
			return Math.Max(min, Math.Min(max, value));
		}

		public override double GetSize()
		{
			return Math.Abs(Size.X);
		}

		/// <summary>The angle, in degrees, of the direction across the scale at the value.</summary>
		private double GetAngle()
		{
			return Vector.ToDegrees((GetPosition(Distance + 1) - GetPosition(Distance)).Rotation);
		}

		private VectorRectangle GetShapeRectangle()
		{
			return new VectorRectangle(GetPosition(Distance) - Size / 2, Size);
		}

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			if (Scale == null || Shape == null)
				return;
			Vector center = GetPosition(Distance);
			args.Stream.BeginGroup();
			using (Matrix matrix = new Matrix())
			{
				matrix.RotateAt((float)GetAngle(), (System.Drawing.PointF)center);
				args.Stream.Transform(matrix);
			}
			args.Stream.SetSmoothMode(Smooth);
			Fill shapeFill = fill ?? new SolidFill(GetColor(Value));
			Shape.FillShape(args.Stream, shapeFill, GetShapeRectangle());
			Shape.DrawShape(args.Stream, stroke, GetShapeRectangle());
			args.Stream.EndGroup();
		}

		public override bool GetHitTest(Vector point)
		{
			if (Scale == null)
				return false;
			Vector local = GeometryUtilities.RotateVector(point, GetPosition(Distance), Vector.ToRadians(-GetAngle()));
			return GetShapeRectangle().GetPositiveRectangle().Contains(local);
		}

		public override VectorRectangle GetBoundedBox()
		{
			if (Scale == null)
				return VectorRectangle.Empty;
			Vector center = GetPosition(Distance);
			double r = Size.Length / 2;
			return new VectorRectangle(center - new Vector(r, r), new Vector(r * 2, r * 2));
		}
	}
}
