/*
 * Supplies two type converters whose standard values give a property grid a short fixed list of
 * SmartValue choices, SmartValue.Auto first and then constant and percent entries in the order
 * added. Conversion itself is left to SmartValueConverterBase.
 */
namespace SysaVel.Charts {
	using System.Collections;
	using SysaVel.Instrumentation.Model;
	using SysaVel.Instrumentation.Model.Design;
	using System.ComponentModel;

	internal class SmartValuePointSeriesViewMaxRadiusConverter : SmartValueConverterBase {
		/// <summary>
		/// Builds a new list on each call; the order of the Add calls is the order in which the
		/// choices are offered.
		/// </summary>
		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			ArrayList values = new ArrayList();

			values.Add(SmartValue.Auto);
			values.Add(new SmartValue(SmartValueKind.Constant, 100));
			values.Add(new SmartValue(SmartValueKind.Percent, 10));
			values.Add(new SmartValue(SmartValueKind.Percent, 5));
			return new System.ComponentModel.TypeConverter.StandardValuesCollection(values);
		}
	}
	
	internal class SmartValuePointSeriesViewMinRadiusConverter : SmartValueConverterBase {
		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			ArrayList values = new ArrayList();

			values.Add(SmartValue.Auto);
			values.Add(new SmartValue(SmartValueKind.Constant, 5));
			values.Add(new SmartValue(SmartValueKind.Constant, 10));
			values.Add(new SmartValue(SmartValueKind.Percent, 1));
			return new System.ComponentModel.TypeConverter.StandardValuesCollection(values);
		}
	}

}
