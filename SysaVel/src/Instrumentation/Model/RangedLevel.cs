/*
 * Draws a filled band along a scale from the minimum value up to the current value, its width
 * interpolated linearly between StartWidth at the minimum and EndWidth at the maximum. Painting,
 * hit testing and the bounding box all build the same closed outline: GetPathDivisions picks how
 * many samples to take, GetDistance turns each sampled value into an offset from the scale for one
 * edge, and GetGraphicsPath joins both edges. When no Fill is set, CreateFill builds a conical or
 * a linear gradient from the element's colors, depending on whether the nearest trajectory
 * ancestor is a Joint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

using SysaVel.Framework;
using SysaVel.Framework.Model;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;

using SysaVel.Instrumentation.Model.Drawing;

namespace SysaVel.Instrumentation.Model {
	[Designer(typeof(SysaVel.Instrumentation.Model.Design.RangedLevelDesigner), typeof(SysaVel.Framework.Model.Design.ElementDesigner))]
	[ToolboxImage(typeof(RangedLevel))]
	public class RangedLevel : LevelBase {

		private AlignmentMode alignmentMode;
		[DefaultValue(AlignmentMode.Far)]
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "RangedLevel.AlignmentMode", "Indicates mode used to display the RangedLevel.")]
		public AlignmentMode AlignmentMode {
			get { return alignmentMode; }
			set {
				if(alignmentMode != value) {
					alignmentMode = value;
					Invalidate();
				}
			}
		}

		private double startWidth = 0;
		[DefaultValue(0d)]
		[Category("Appearance")]
		[XSerializable]
		[TypeConverter(typeof(MeasuredDoubleConverter))]
		[LocalizableDescription("Instrumentation.Model.Description", "RangedLevel.StartWidth", "The start width for RangedLevel.")]
		[Calculable(true)]
		public double StartWidth {
			get { return startWidth; }
			set {
				if(startWidth != value) {
					startWidth = value;
					Recalculate();
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Hides the inherited Colorizer from the property grid; through this type reads return
		/// null and writes are discarded, while the base property is left as it is.
		/// </summary>
		[Browsable(false)]
		public new Colorizer Colorizer {
			get {
				return null;
			}
			set {
			}
		}
		private double endWidth = 20;
		[Calculable(true)]
		[DefaultValue(20d)]
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "RangedLevel.EndWidth", "The end width for RangedLevel.")]
		[TypeConverter(typeof(MeasuredDoubleConverter))]
		public double EndWidth {
			get { return endWidth; }
			set {
				if(endWidth != value) {
					endWidth = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// The band is as wide as its wider end, with the sign ignored: StartWidth -5 and EndWidth
		/// 20 give 20.
		/// </summary>
		public override double GetSize() {
			return Math.Max(Math.Abs(StartWidth), Math.Abs(EndWidth));
		}
		// Количество подразделений пути
		private int GetPathDivisions() {
			// Smaller distances get more samples: 250 points at distance 100 or -100, 100 points
			// at 250 and also at 1000, and 50 points when the distance is within 0.01 of zero.
			int defaultCount = 50;
			double d1 = Math.Max(500, Distance);
			double d2 = Math.Min(500, Distance);
			if(Math.Abs(d2) < 0.01)
				return defaultCount;
			else
				return (int)Math.Abs((defaultCount * d1 / d2));
		}
		// Получить смещение (дистанция + ширина)
		private double GetDistance(double value, int direction, double min, double widthMin, double max, double widthMax) {
			// Direction 1 and -1 select the two edges of the band at a value. With Distance 100
			// and a width of 10 there, Far gives 100 and 110, Center gives 105 and 95, and Near
			// gives 90 and 100.
			switch(AlignmentMode) {
				case SysaVel.Instrumentation.Model.AlignmentMode.Far:
					if(direction == 1)
						return Distance;
					else
						return Distance + GetWidthByValue(min, widthMin, max, widthMax, value);
				case SysaVel.Instrumentation.Model.AlignmentMode.Center:
					return Distance + GetWidthByValue(min, widthMin, max, widthMax, value) * direction / 2.0;
				case SysaVel.Instrumentation.Model.AlignmentMode.Near:
					if(direction == -1)
						return Distance;
					else
						return Distance - GetWidthByValue(min, widthMin, max, widthMax, value);
				default:
					return Distance;
			}
		}
		// Получить контур
		private GraphicsPath GetGraphicsPath(IScale scale, double min, double max, double startWidth, double endWidth) {
			int count = GetPathDivisions(); // Количество точек пути

			// Count samples span min to max inclusive, so the last sample lands exactly on max.
			double step1 = (max - min) / (count - 1); // Шаг внешнего контура
			PointF[] points = new PointF[count];// Точки пути

			// точки контура
			int index = 0;
			double value, d;
			for(index = 0; index < count; index++) {
				value = min + (step1 * index);
				d = GetDistance(value, 1, min, startWidth, max, endWidth);
				points[index] = (PointF)scale.ValueToPoint(value, d);
			}
			GraphicsPath path = new GraphicsPath();
			path.AddLines(points);

			// The ends of the first edge are kept as vectors because the array is overwritten by
			// the second edge below.
			Vector v = (Vector)points[0];
			Vector v1 = (Vector)points[points.Length - 1];

			// собираем путь
			for(index = count - 1; index >= 0; index--) {
				value = min + (step1 * index);
				d = GetDistance(value, -1, min, startWidth, max, endWidth);
				// Filled from the end backwards so the second edge runs from max back to min and
				// the outline continues without crossing itself.
				points[(count - 1) - index] = (PointF)scale.ValueToPoint(value, d);
			}
			// Bridges the two edges at max, then at min, closing the outline.
			path.AddLine((PointF)v1, points[0]);
			path.AddLines(points);
			path.AddLine(points[points.Length - 1], (PointF)v);

			return path;
		}
		public override void OnPaint(SysaVel.Framework.Model.PaintArguments args, Fill fill, Stroke stroke) {
			IScale scale = Scale;
			if(scale != null) {
				double min = GetMinValue();
				double max = GetMaxValue();
				// The value is resolved with max as its Auto fallback; a value at or below min
				// draws nothing.
				double v = GetSmartValue(Value, max);
				if(v > min)
					DrawLevel(scale, min, max, v, args.Stream, fill, stroke);
			}
		}
		/// <summary>
		/// Uses the explicit Fill if set, otherwise a generated gradient, with the element's
		/// Stroke.
		/// </summary>
		public override void OnPaint(SysaVel.Framework.Model.PaintArguments args) {
			OnPaint(args, CreateFill(), Stroke);
		}
		#region Вычисление ширины
		// Получить ширину относительно значения
		private double GetWidthByValue(double min, double widthMin, double max, double widthMax, double v) {
			// Linear interpolation: min 0, max 100, widths 0 and 20 and value 50 give 0 + 0.5 × 20
			// = 10.
			return widthMin + ((v - min) / (max - min)) * (widthMax - widthMin);
		}
		#endregion
		// Рисование
		private void DrawLevel(IScale scale, double min, double max, double v, GraphicStream stream, Fill fill, Stroke stroke) {
			// The outline covers only min to v, ending at the width for v; dividers are drawn
			// after the fill and before the outline so the outline stays on top.
			double endWidth = GetWidthByValue(min, StartWidth, max, EndWidth, v);
			using(GraphicsPath gp = GetGraphicsPath(scale, min, v, StartWidth, endWidth)) {
				stream.FillPath(fill, gp, GetBoundedBox());
				DrawDivisions(scale, min, max, v, stream); // Разделители
				stream.DrawGraphicsPath(stroke, gp);
			}
		}
		private void DrawDivisions(IScale scale, double min, double max, double v, GraphicStream stream) {
			// Divisions splits the whole min to max range, not just the drawn part: 4 divisions
			// over 0 to 100 put separators at 25, 50 and 75, and those at or beyond v are skipped.
			// With 0 or 1 divisions the loop draws nothing.
			double step = (max - min) / Divisions;
			for(int i = 1; i < Divisions; i++) {
				double dv = min + step * i;
				if(dv >= v) //не рисуем лишние сепараторы
					break;
				double distance = GetDistance(dv, 1, min, StartWidth, max, EndWidth);
				Vector p1 = scale.ValueToPoint(dv,distance);
				distance = GetDistance(dv, -1, min, StartWidth, max, EndWidth);
				Vector p2 = scale.ValueToPoint(dv, distance);
				stream.DrawLine(DivisionsStroke, p1,p2);
			}
		}
		private Fill CreateFill() {
			Fill result = Fill;
			// Without an explicit Fill, the nearest ITrajectory ancestor of the scale is looked
			// up; if there is none the result stays null.
			if(result == null) {
				Composite root = Scale as Composite;
				while(root != null && !(root is ITrajectory))
					root = root.Parent;
				
				if(root != null) {
					GradientColorCollection colors = null;
					if(root is Joint) {
						// On a Joint the conical gradient spans the arc between the angles of the
						// minimum and maximum values, so color positions follow the full range
						// even when the level is shorter.
						ConicalFill temp = new ConicalFill();
						colors = temp.Colors;
						Joint joint = (Joint)root;
						double minValue = GetMinValue();
						double maxValue = GetMaxValue();
						double startAngle = joint.StartAngle + joint.TotalAngle * Scale.ValueToPercent(minValue);
						double endAngle = joint.StartAngle + joint.TotalAngle * Scale.ValueToPercent(maxValue);
						// A negative Distance turns the gradient start by 180 degrees while the
						// sweep stays the same.
						if(Distance < 0)
							temp.StartAngle = startAngle - 180;
						else
							temp.StartAngle = startAngle;
						temp.TotalAngle = endAngle - startAngle;
						result = temp;
					} else {
						Guide guide = root as Guide;
						MultiGradientFill temp = new MultiGradientFill();
						// Any other trajectory is treated as a Guide, and the linear gradient
						// follows the direction from its start point to its end point.
						temp.Angle = Vector.ToDegrees((guide.EndPoint - guide.StartPoint).Rotation);
						colors = temp.Colors;
						result = temp;
					}
					// Section colors come first, then StartColor at position 0 and EndColor at
					// position 1 close the gradient.
					foreach(ColorSection colorSection in Colors)
						colors.Add(new GradientColor(colorSection.Color, colorSection.Portion));
					colors.Add(new GradientColor(StartColor, 0));
					colors.Add(new GradientColor(EndColor, 1));
				}
			}
			return result;
		}
			
		public override bool GetHitTest(Vector point) {
			IScale scale = Scale;
			if(scale != null) {
				double min = GetMinValue();
				double max = GetMaxValue();
				double v = GetSmartValue(Value, max);
				// The outline matches the one DrawLevel paints, with the end width computed inline
				// just as GetWidthByValue does.
				if(v > min)
					using(GraphicsPath gp = GetGraphicsPath(scale, GetMinValue(), v, StartWidth, StartWidth + ((v - min) / (max - min)) * (EndWidth - StartWidth)))
						return gp.IsVisible((PointF)point);
			}
			return false;
		}
		public override VectorRectangle GetBoundedBox() {
			Composite root = Scale as Composite;
			while(root != null && !(root is ITrajectory))
				root = root.Parent;

			if(root != null) {
				double max = GetMaxValue();
				double v = GetSmartValue(Value, max);
				
				if(root is Guide) {
					double min = GetMinValue();
					// On a Guide the box comes from an outline that runs to max rather than v,
					// still using the width at v.
					if(v > min)
						using(GraphicsPath gp = GetGraphicsPath(Scale, GetMinValue(), max, StartWidth, StartWidth + ((v - min) / (max - min)) * (EndWidth - StartWidth)))
							return (VectorRectangle)gp.GetBounds();
				} else {
					// On other trajectories a square is centred on the scale point for v at zero
					// distance, its half-side being size plus |Distance|: size 20 and Distance 100
					// give a 240 by 240 square.
					VectorRectangle rect = new VectorRectangle();
					double size = GetSize() + Math.Abs(Distance);
					rect.Size = new Vector(size * 2, size * 2);
					rect.Location = Scale.ValueToPoint(v, 0) - rect.Size / 2;
					return rect;
				}
			}
			return VectorRectangle.Empty;
		}
	}
}
