/*
 * Base for elements placed along a scale: it finds the owning scale by walking up the parent
 * chain, stores geometry and value limits, and offers static helpers that take the scale and
 * limits as arguments. IsPaint decides whether a value lies within MinLimit and MaxLimit,
 * GetStartValue aligns a start value to Origin, and GetRoundLabelsStep picks a rounded step.
 * Property changes recalculate and invalidate the element. ResetMeasure, empty here, is called
 * before Calculate, on parent and style changes and when MinLimit changes, so derived types can
 * drop cached measurements.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using SysaVel.Framework;
using SysaVel.Framework.Model;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model.Drawing;

namespace SysaVel.Instrumentation.Model {
	[Designer(typeof(SysaVel.Instrumentation.Model.Design.ScaleElementDesigner), typeof(SysaVel.Framework.Model.Design.ElementDesigner))]
	public abstract class ScaleElement : Element, IScaleElement {

		/// <summary>
		/// The element's own colorizer if set; otherwise reading Colorizer falls back to the
		/// scale's, so the property shows an inherited value.
		/// </summary>
		private Colorizer colorizer;
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleElement.Colorizer", "Object used for scale coloring.")]
		[XSerializable]
		public Colorizer Colorizer {
			get {
				IScale scale = Scale;
				if(colorizer == null && scale != null)
					return scale.Colorizer;
				else
					return colorizer;
			}
			set {
				if(colorizer != value) {
					colorizer = value;
					Invalidate();
				}
			}
		}
		[ExcludeDocumentation]
		public bool ShouldSerializeColorizer() {
			return colorizer != null;
		}
		[ExcludeDocumentation]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColorizer() {
			Colorizer = null;
		}

		private double distance = 100d;
		[Calculable(true)]
		[XSerializable]
		[DefaultValue(100d)]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleElement.Distance", "Determines the distance from the scale.")]
		[Category("Geometry")]
		[TypeConverter(typeof(MeasuredDoubleConverter))]
		public double Distance {
			get { return distance; }
			set {
				if(distance != value) {
					distance = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		private SmartValue minLimit = SmartValue.Auto;
		[XSerializable]
		[DefaultValue(typeof(SmartValue), "Auto")]
		[TypeConverter(typeof(Instrumentation.Model.Design.SmartValueMinLimitConverter))]
		[Category("Behaviour")]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleElement.MinLimit", "Determines the value low bound.")]
		[Calculable(true)]
		public SmartValue MinLimit {
			get { return minLimit; }
			set {
				if(minLimit != value) {
					minLimit = value;
					ResetMeasure();
					Recalculate();
					Invalidate();
				}
			}
		}

		private SmartValue maxLimit = SmartValue.Auto;
		[XSerializable]
		[DefaultValue(typeof(SmartValue), "Auto")]
		[Category("Behaviour")]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleElement.MaxLimit", "Determines the value upper bound.")]
		[TypeConverter(typeof(Instrumentation.Model.Design.SmartValueMaxLimitConverter))]
		[Calculable(true)]
		public SmartValue MaxLimit {
			get { return maxLimit; }
			set {
				if(maxLimit != value) {
					maxLimit = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		private double padding = 0d;
		[XSerializable]
		[DefaultValue(0d)]
		[Category("Geometry")]
		[TypeConverter(typeof(MeasuredDoubleConverter))]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleElement.Padding", "Determines padding from the axis.")]
		[Calculable(true)]
		public double Padding {
			get { return padding; }
			set {
				if(padding != value) {
					padding = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		private ScaleDocking dock = ScaleDocking.None;
		[XSerializable]
		[DefaultValue(ScaleDocking.None)]
		[Category("Geometry")]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleElement.Dock", "Determines the docking style of this element.")]
		[Calculable(true)]
		public ScaleDocking Dock {
			get { return dock; }
			set {
				if(dock != value) {
					dock = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		private SmartValue origin = SmartValue.Auto;
		[XSerializable]
		[DefaultValue(typeof(SmartValue), "Auto")]
		[TypeConverter(typeof(Instrumentation.Model.Design.SmartValueOriginConverter))]
		[Category("Behaviour")]
		[LocalizableDescription("Instrumentation.Model.Description", "ScaleElement.Origin", "Determines the scale point scale elements are located at.")]
		[Calculable(true)]
		public SmartValue Origin {
			get { return origin; }
			set {
				if(origin != value) {
					origin = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		#region Методы
		/// <summary>
		/// Maps the value to a percent of the scale and asks the colorizer; without a scale or a
		/// colorizer the color is black.
		/// </summary>
		protected virtual System.Drawing.Color GetColor(double value) {
			IScale scale = Scale;
			if(scale != null && Colorizer != null)
				return Colorizer.GetColor(scale.ValueToPercent(value));
			else
				return Color.Black;
		}

		public abstract double GetSize();
		#endregion

		#region Вычисляемые свойства
		[Browsable(false)]
		public IScale Scale {
			// Nearest ancestor implementing IScale, or null when the element is not inside a
			// scale; IsPaint then returns false and GetStartValue returns 0.
			get {
				Composite root = Parent;
				while(root != null && !(root is IScale))
					root = root.Parent;
				return root as IScale;
			}
		}
		#endregion

		/// <summary>
		/// Auto limits never exclude a value; Percent limits are converted through the scale, 25
		/// becoming PercentToValue(0.25), and absolute limits are used as they are. Both bounds are
		/// inclusive, and a missing scale means nothing is painted.
		/// </summary>
		public static bool IsPaint(IScale scale, SmartValue minLimit, SmartValue maxLimit, double value) {
			bool result = true;
			if(scale != null) {
				if(minLimit.Kind != SmartValueKind.Auto) {
					double valueMinLimit = minLimit.Value;
					if(minLimit.Kind == SmartValueKind.Percent)
						valueMinLimit = scale.PercentToValue(minLimit.Value / 100.0);
					if(valueMinLimit > value) {
						result = false;
					}
				}
				if(maxLimit.Kind != SmartValueKind.Auto) {
					if(result) {
						double valueMaxLimit = maxLimit.Value;
						if(maxLimit.Kind == SmartValueKind.Percent)
							valueMaxLimit = scale.PercentToValue(maxLimit.Value / 100.0);
						if(valueMaxLimit < value) {
							result = false;
						}
					}
				}
			} else
				result = false;
			return result;
		}
		protected bool IsPaint(double value) {
			return IsPaint(this.Scale, minLimit, MaxLimit, value);
		}

		/// <summary>
		/// Returns the value in [Minimum, Minimum + length) that lies a whole number of steps from
		/// the origin: minimum 0, origin 37 and length 10 give t = 3 and start 7. An Auto origin
		/// starts at the scale minimum; a length of zero or less, or no scale, gives 0.
		/// </summary>
		public static double GetStartValue(IScale scale, SmartValue origin, double length) {
			if(scale!=null) {
				if(length <= 0)
					return 0;
				else if(origin.Kind == SmartValueKind.Auto)
					return scale.Minimum;
				else {
					double v = 0;
					if(origin.Kind == SmartValueKind.Percent)
						v = scale.PercentToValue(origin.Value / 100.0);
					else
						v = origin.Value;
					double t = Math.Floor((v - scale.Minimum) / length);
					return v - t * length;
				}
			} else
				return 0;
		}
		public double GetStartValue(double length) {
			IScale scale = Scale;
			if(scale!=null)
				return GetStartValue(Scale,Origin,length);
			else
				return 0;
		}
		public virtual void SetStartDistance(double distance) {
			Distance = distance;
		}
		public virtual void ResetMeasure() {
			
		}
		/// <summary>
		/// Cached measurements are cleared before the base class reacts to the new parent.
		/// </summary>
		protected override void OnParentChanged() {
			ResetMeasure();
			base.OnParentChanged();
		}
		protected override void OnStyleChanged() {
			ResetMeasure();
			base.OnStyleChanged();
		}
		/// <summary>
		/// Rounds the raw step up to 1, 2, 5 or 10 times a power of ten: 0 to 100 in 7 divisions
		/// gives s ≈ 14.29, ceiling = -1 and mk ≈ 1.43, rounded to 2, so the step is 20; a raw step
		/// of 0.3 becomes 5 × 0.1 = 0.5.
		/// </summary>
		public static double GetRoundLabelsStep(double maximum, double minimum, int divisions) {
			double s = (maximum - minimum) / divisions; // Шаг
			double pow = Math.Log(s, 10);
			double ceiling = Math.Ceiling(-pow);
			double mk = s * Math.Pow(10, ceiling);
			if(mk > 5 || mk < 1)
				mk = 10;
			else if(mk > 2)
				mk = 5;
			else if(mk > 1)
				mk = 2;
			else
				mk = 1;
			return mk * Math.Pow(10, -ceiling);
		}
		/// <summary>
		/// Clearing measurements first lets the base calculation work from fresh values.
		/// </summary>
		protected override void Calculate() {
			ResetMeasure();
			base.Calculate();
		}
	}
}
