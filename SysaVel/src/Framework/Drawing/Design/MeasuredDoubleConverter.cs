using System;
using System.ComponentModel;
using System.Globalization;

namespace SysaVel.Framework.Drawing.Design
{
	/// <summary>The unit lengths are shown in while editing (the document's or the designer's).</summary>
	public interface IMeasureUnitService
	{
		Unit MeasureUnit { get; }
	}

	/// <summary>
	/// Shows a length kept in document units in the unit the editing context gives (through
	/// <see cref="IMeasureUnitService"/>), and reads it back; without a context the number is
	/// taken as it is.
	/// </summary>
	public class MeasuredDoubleConverter : DoubleConverter
	{
		private static Unit GetUnit(ITypeDescriptorContext context)
		{
			IMeasureUnitService service = context == null ? null : (IMeasureUnitService)context.GetService(typeof(IMeasureUnitService));
			return service == null ? null : service.MeasureUnit;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			Unit unit = GetUnit(context);
			if (unit != null && destinationType == typeof(string) && value is double)
				return Math.Round(Unit.Convert((double)value, Unit.InternalUnit, unit), 3).ToString(culture) + " " + unit.ShortName;
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			Unit unit = GetUnit(context);
			string text = value as string;
			if (unit != null && text != null)
			{
				text = text.Trim();
				if (text.EndsWith(unit.ShortName))
					text = text.Substring(0, text.Length - unit.ShortName.Length).Trim();
				return Unit.Convert(double.Parse(text, culture), unit, Unit.InternalUnit);
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
