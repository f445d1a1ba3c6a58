/*
 * Converts an axis reference to and from its name for property editing. GetChartArea finds the
 * chart area from the context instance, using an Axis's parent or the ChartArea itself. The
 * offered choices are the area's axes whose direction differs from the edited axis. ConvertFrom
 * searches the area's elements for an axis with the typed name. The list is not exclusive, so
 * typed names are accepted as well as picked ones.
 */
using System;
using System.Collections;
using System.Globalization;
using System.ComponentModel;
using SysaVel.Instrumentation.Model;
using SysaVel.Framework;
using SysaVel.Charts;
namespace SysaVel.Charts.Design
{
	/// <summary>
	/// Summary description for PerpendicularAxisConverter.
	/// </summary>
	[ExcludeDocumentation]
	public class PerpendicularAxisConverter : TypeConverter
	{
		private ChartArea GetChartArea(ITypeDescriptorContext context)
		{
			ChartArea ret = null;
			// Any other instance type, or a missing context, leaves the result null.
			if(context!=null && context.Instance!=null)
			{
				object o = context.Instance;
				if(o is Axis)
				{
					ret = ((Axis)o).Parent as ChartArea;
				}
				else if(o is ChartArea)
				{
					ret = (ChartArea)o;
				}
			}
			return ret;
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type type)
		{
			if(type==typeof(String))
			{
				return true;
			}
			return base.CanConvertTo (context, type);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			Axis currentAxis = (Axis)value;
			if(destinationType==typeof(string)&&currentAxis!=null)
			{
				return ((Axis)currentAxis).Name;
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type type)
		{
			if(type==typeof(string))
			{
				return true;
			}
			return base.CanConvertTo (context, type);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if(value is string)
			{
				ChartArea area = GetChartArea(context);
				Axis axis = context.Instance as Axis;
				if(area!=null && axis!=null)
				{
					foreach(Element element in area.Elements)
					{
						Axis a = element as Axis;
						// An axis qualifies only if it has a different direction from the edited
						// axis and an exactly matching name. The first match is returned.
						if(a!=null && a.Direction!=axis.Direction && a.Name==(string)value)
						{
							return element;
						}
					}
				}
				// A string that matches no axis converts to null instead of throwing.
				return null;
			}
			return base.ConvertFrom (context, culture, value);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return false;
		}
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList list = new ArrayList();
			// When the instance is a ChartArea, current is null, so the list stays empty.
			Axis current = context.Instance as Axis;
			ChartArea area = GetChartArea(context);
			if(area!=null && current!=null)
			{
				Axis[] axes = area.GetAxes();
				for(int i=0; i<axes.Length; ++i)
				{
					if(current.Direction != axes[i].Direction)
						list.Add(axes[i]);
				}
			}
			return new StandardValuesCollection(list);
		}
	}
}
