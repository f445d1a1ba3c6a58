/*
 * Offers four standard choices for an axis minimum: Auto, Constant zero, Percent zero and Percent
 * minus ten. The first three appear in that fixed order.
 */
using System.ComponentModel;

namespace SysaVel.Charts
{
	internal class SmartValueAxisMinValueConverter : 
		SysaVel.Instrumentation.Model.Design.SmartValueConverterBase
	{
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			list.Add(SysaVel.Instrumentation.Model.SmartValue.Auto);
			// Constant zero and Percent zero carry the same number, but they are separate entries
			// because their kinds differ.
			list.Add(new SysaVel.Instrumentation.Model.SmartValue
				(SysaVel.Instrumentation.Model.SmartValueKind.Constant, 0.0));
			list.Add(new SysaVel.Instrumentation.Model.SmartValue
				(SysaVel.Instrumentation.Model.SmartValueKind.Percent, 0.0));
			list.Add(new SysaVel.Instrumentation.Model.SmartValue
				(SysaVel.Instrumentation.Model.SmartValueKind.Percent, -10.0));
			return new TypeConverter.StandardValuesCollection(list);
		}

	}
}
