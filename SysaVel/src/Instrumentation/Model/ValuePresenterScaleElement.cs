/*
 * Adds a Value property, the SmartValue up to which the element is drawn, which recalculates and
 * invalidates on change, plus protected helpers that delegate to ElementPainter to resolve that
 * value and the element's minimum and maximum.
 */
using System.ComponentModel;

using SysaVel.Framework;
using SysaVel.Framework.Model;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model {
	public abstract class ValuePresenterScaleElement : ScaleElement {

		private SmartValue value = SmartValue.Auto;
		[DefaultValue(typeof(SmartValue), "Auto")]
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "QuantifiableScaleElement.Value", "The max value painted in this element.")]
		[Calculable(true)]
		public SmartValue Value {
			get { return value; }
			set {
				if(value != this.value) {
					this.value = value;
					Recalculate();
					Invalidate();
				}
			}
		}
		#region Вычисляемые параметры
		/// <summary>
		/// autoValue is handed to ElementPainter for use when the value is Auto; RangedLevel passes
		/// the maximum.
		/// </summary>
		protected double GetSmartValue(SmartValue value, double autoValue) {
			return ElementPainter.GetSmartValue(value, autoValue, this);
		}
		protected double GetMinValue() {
			return ElementPainter.GetMinValue(this);
		}
		protected double GetMaxValue() {
			return ElementPainter.GetMaxValue(this);
		}
		#endregion
	}
}
