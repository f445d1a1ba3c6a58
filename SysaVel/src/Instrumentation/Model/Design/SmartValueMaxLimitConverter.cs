/*
 * Supplies the drop-down choices for a maximum-limit smart value: automatic, a constant 100, or
 * 100 percent.
 */
using System.ComponentModel;
using System.Collections;

using SysaVel.Framework;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>
	/// Provides the standard values for a maximum limit smart value.
	/// </summary>
	[ExcludeDocumentation]
	public class SmartValueMaxLimitConverter: SmartValueConverterBase
	{
		public override TypeConverter.StandardValuesCollection GetStandardValues (ITypeDescriptorContext context) 
		{
			// The values appear in the list in the order they are added here.
			ArrayList values = new ArrayList();
			values.Add(SmartValue.Auto);
			values.Add(new SmartValue(SmartValueKind.Constant, 100));
			values.Add(new SmartValue(SmartValueKind.Percent, 100));
			return new TypeConverter.StandardValuesCollection (values);
		}
	}
}
