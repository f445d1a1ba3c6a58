/*
 * Offers three standard choices for an axis maximum: Auto, then Percent kind with 100, then
 * Percent kind with 110. Parsing and formatting come from the base converter.
 */
using System.ComponentModel;


namespace SysaVel.Charts
{
	internal class SmartValueAxisMaxValueConverter : 
		SysaVel.Instrumentation.Model.Design.SmartValueConverterBase
	{
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			list.Add(SysaVel.Instrumentation.Model.SmartValue.Auto);
			list.Add(new SysaVel.Instrumentation.Model.SmartValue
				(SysaVel.Instrumentation.Model.SmartValueKind.Percent, 100.0));
			list.Add(new SysaVel.Instrumentation.Model.SmartValue
				(SysaVel.Instrumentation.Model.SmartValueKind.Percent, 110.0));
			return new TypeConverter.StandardValuesCollection(list);
		}
	}
}
