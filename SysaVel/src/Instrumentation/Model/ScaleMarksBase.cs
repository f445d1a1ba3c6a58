using System;
using System.ComponentModel;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// Marks at every Step of the scale (Auto: the range split into Divisions), from the origin's
	/// grid on, and SubDivisions - 1 sub marks between each two. Only values within the scale
	/// and the element's limits are marked. Subclasses paint one mark.
	/// </summary>
	public abstract class ScaleMarksBase : ScaleElement
	{
		private int divisions = 10;
		private int subDivisions = 5;
		private SmartValue step = SmartValue.Auto;
		private SubTicksPosition subTicksPosition = SubTicksPosition.Center;

		[XSerializable]
		[DefaultValue(10)]
		[Calculable]
		[Category("Behaviour")]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleMarksBase.Divisions", "The number of intervals between marks when the step is Auto.")]
		public int Divisions
		{
			get { return divisions; }
			set
			{
				if (divisions != value && value > 0)
				{
					divisions = value;
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(5)]
		[Calculable]
		[Category("Behaviour")]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleMarksBase.SubDivisions", "The number of intervals sub marks split an interval between marks into.")]
		public int SubDivisions
		{
			get { return subDivisions; }
			set
			{
				if (subDivisions != value && value >= 0)
				{
					subDivisions = value;
					Invalidate();
				}
			}
		}

		/// <summary>The value between two marks: a constant, a percent of the range, or Auto.</summary>
		[XSerializable]
		[DefaultValue(typeof(SmartValue), "Auto")]
		[Calculable]
		[Category("Behaviour")]
		public SmartValue Step
		{
			get { return step; }
			set
			{
				if (step != value)
				{
					step = value ?? SmartValue.Auto;
					Invalidate();
				}
			}
		}

		/// <summary>Which edge of the marks the sub marks are aligned with (or their middle).</summary>
		[XSerializable]
		[DefaultValue(SubTicksPosition.Center)]
		[Category("Geometry")]
		public SubTicksPosition SubTicksPosition
		{
			get { return subTicksPosition; }
			set
			{
				if (subTicksPosition != value)
				{
					subTicksPosition = value;
					Invalidate();
				}
			}
		}

		/// <summary>The width of a mark across the scale.</summary>
		protected abstract double GetWidth();

		protected abstract double GetSubWidth();

		protected abstract void PaintMark(GraphicStream stream, double value, double length, Fill fill, double distance, Stroke stroke, bool useStroke);

		/// <summary>Paints the sub marks strictly between the two values.</summary>
		protected abstract void PaintSubMark(GraphicStream stream, double startValue, double endValue, Fill fill, Stroke stroke, bool useStroke);

		/// <summary>
		/// The value from which, put in the sub mark formula distance - width / 2 + subWidth / 2,
		/// sub marks come out aligned as SubTicksPosition says: Near at the marks' inner edge,
		/// Far at their outer edge, Center in their middle.
		/// </summary>
		protected double GetSubTicksInternalRadius()
		{
			switch (SubTicksPosition)
			{
				case SubTicksPosition.Near:
					return Distance;
				case SubTicksPosition.Far:
					return Distance + GetWidth() - GetSubWidth();
				default:
					return Distance + GetWidth() / 2 - GetSubWidth() / 2;
			}
		}

		/// <summary>Whether a mark at the value is painted: within the scale and the limits.</summary>
		protected bool NeedPaint(double value)
		{
			IScale scale = Scale;
			if (scale == null)
				return false;
			double min = Math.Min(scale.Minimum, scale.Maximum);
			double max = Math.Max(scale.Minimum, scale.Maximum);
			double eps = (max - min) * 1e-9;
			return value >= min - eps && value <= max + eps && IsPaint(value);
		}

		/// <summary>The value between two marks.</summary>
		public double GetStep()
		{
			IScale scale = Scale;
			if (scale == null)
				return 0;
			double range = Math.Abs(scale.Maximum - scale.Minimum);
			switch (Step.Kind)
			{
				case SmartValueKind.Constant:
					return Math.Abs(Step.Value);
				case SmartValueKind.Percent:
					return range * Math.Abs(Step.Value) / 100;
				default:
					return range / Divisions;
			}
		}

		public override void OnPaint(PaintArguments args, Fill fill, Stroke stroke)
		{
			IScale scale = Scale;
			double step = GetStep();
			if (scale == null || step <= 0)
				return;
			double max = Math.Max(scale.Minimum, scale.Maximum);
			double value = GetStartValue(step);
			int count = (int)Math.Floor((max - value) / step + 1e-9);
			args.Stream.BeginGroup();
			args.Stream.SetSmoothMode(Smooth);
			if (SubDivisions > 1)
				PaintSubMark(args.Stream, value - step, value, fill, stroke, stroke != null);
			for (int i = 0; i <= count; i++)
			{
				double v = value + i * step;
				if (SubDivisions > 1)
					PaintSubMark(args.Stream, v, v + step, fill, stroke, stroke != null);
				PaintMark(args.Stream, v, step, fill, Distance, stroke, stroke != null);
			}
			args.Stream.EndGroup();
		}
	}

	/// <summary>Tick lines across the scale: MarksLength long at the marks, SubMarksLength at the sub marks.</summary>
	[ToolboxImage(typeof(Ticks))]
	public class Ticks : ScaleMarksBase
	{
		private double marksLength = 30;
		private double subMarksLength = 15;

		[XSerializable]
		[DefaultValue(30d)]
		[Calculable]
		[Category("Geometry")]
		public double MarksLength
		{
			get { return marksLength; }
			set
			{
				if (marksLength != value)
				{
					marksLength = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		[XSerializable]
		[DefaultValue(15d)]
		[Calculable]
		[Category("Geometry")]
		public double SubMarksLength
		{
			get { return subMarksLength; }
			set
			{
				if (subMarksLength != value)
				{
					subMarksLength = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		protected override double GetWidth()
		{
			return MarksLength;
		}

		protected override double GetSubWidth()
		{
			return SubMarksLength;
		}

		public override double GetSize()
		{
			return Math.Max(MarksLength, SubMarksLength);
		}

		private void PaintTick(GraphicStream stream, double value, double distance, double length, Stroke stroke)
		{
			IScale scale = Scale;
			if (scale == null || !NeedPaint(value))
				return;
			if (stroke == null)
				stroke = new SimpleStroke(LineStyle.Solid, GetColor(value), 1);
			stream.DrawLine(stroke, scale.ValueToPoint(value, distance - length / 2), scale.ValueToPoint(value, distance + length / 2));
		}

		protected override void PaintMark(GraphicStream stream, double value, double length, Fill fill, double distance, Stroke stroke, bool useStroke)
		{
			PaintTick(stream, value, distance, MarksLength, stroke);
		}

		protected override void PaintSubMark(GraphicStream stream, double startValue, double endValue, Fill fill, Stroke stroke, bool useStroke)
		{
			double distance = GetSubTicksInternalRadius() - GetWidth() / 2 + GetSubWidth() / 2;
			for (int i = 1; i < SubDivisions; i++)
				PaintTick(stream, startValue + (endValue - startValue) / SubDivisions * i, distance, SubMarksLength, stroke);
		}

		/// <summary>Whether the point lies across the scale within the ticks' length of it.</summary>
		public override bool GetHitTest(Vector point)
		{
			IScale scale = Scale;
			if (scale == null)
				return false;
			double value = scale.PointToValue(point);
			if (!NeedPaint(value))
				return false;
			Vector inner = scale.ValueToPoint(value, Distance - GetSize() / 2);
			Vector outer = scale.ValueToPoint(value, Distance + GetSize() / 2);
			return (point - inner).Length + (point - outer).Length <= (outer - inner).Length + 1;
		}

		public override VectorRectangle GetBoundedBox()
		{
			IScale scale = Scale;
			if (scale == null)
				return VectorRectangle.Empty;
			Vector a = scale.ValueToPoint(scale.Minimum, Distance);
			Vector b = scale.ValueToPoint(scale.Maximum, Distance);
			Vector c = scale.ValueToPoint(scale.PercentToValue(0.5), Distance);
			return Framework.Geometry.GeometryUtilities.GetPolygonBox(new Vector[] { a, b, c });
		}
	}
}
