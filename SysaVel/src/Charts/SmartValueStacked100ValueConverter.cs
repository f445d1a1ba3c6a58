/*
 * Supplies the preset values offered in a property editor for SmartValue properties. The first
 * converter offers Auto, a constant 0 and a percent 0. The second offers Auto, a constant 100 and
 * a percent 100. Each list is built fresh on every call, in the order shown.
 */
using System.ComponentModel;
using System.Collections;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Charts
{
	internal class SmartValueStacked100BottomValueConverter : SmartValueConverterBase
	{
		/// <summary>
		/// Returns exactly three entries, with Auto first.
		/// </summary>
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();
			values.Add(SmartValue.Auto);
			values.Add(new SmartValue(SmartValueKind.Constant, 0));
			values.Add(new SmartValue(SmartValueKind.Percent, 0));
			return new TypeConverter.StandardValuesCollection(values);
		}
	}
	internal class SmartValueStacked100TopValueConverter : SmartValueConverterBase
	{
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();
			values.Add(SmartValue.Auto);
			values.Add(new SmartValue(SmartValueKind.Constant, 100));
			values.Add(new SmartValue(SmartValueKind.Percent, 100));
			return new TypeConverter.StandardValuesCollection(values);
		}
	}
}
