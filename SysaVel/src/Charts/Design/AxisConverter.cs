using System;
using System.ComponentModel;
using System.Collections;
using System.Globalization;
using SysaVel.Framework;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using SysaVel.Framework.Model;

namespace SysaVel.Charts.Design
{
    /// <summary>
    /// Represents a type converted for the <see cref="Axis"/> type.
    /// </summary>
    [ExcludeDocumentation]
    public class AxisConverter: TypeConverter
    {
        /// <summary>
        /// A Series resolves to its chart area and a ChartArea to itself. Any other context gives
        /// null, so no axis names can be looked up.
        /// </summary>
        private ChartArea GetChartArea(ITypeDescriptorContext context)
        {
            ChartArea chart = null;
            if(context != null && context.Instance != null)
            {
                object instance = context.Instance;
                if(instance is Series)
                    chart = (instance as Series).ChartArea;
                else if(instance is ChartArea)
                    chart = instance as ChartArea;
            }
            return chart;
        }

        /// <summary>
        /// See <see cref="TypeConverter.CanConvertTo"/> for details.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type type) 
        {
            if(type == typeof(string))
                return true;
            return base.CanConvertTo(context, type);
        }

        /// <summary>
        /// See <see cref="TypeConverter.ConvertTo"/> for details.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType) 
        {
            // The cast throws if value is not an Axis. A null axis falls through to the base
            // conversion.
            Axis axis = (Axis)value;
            if(destinationType == typeof(string) && axis != null)
                return axis.Name;
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// See <see cref="TypeConverter.CanConvertFrom"/> for details.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type type) 
        {
            if(type == typeof(string))
                return true;
            // This calls CanConvertTo, not CanConvertFrom, for types other than string.
            return base.CanConvertTo(context, type);
        }

        /// <summary>
        /// See <see cref="TypeConverter.ConvertFrom"/> for details.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context,
            CultureInfo culture, object value) 
        {
            // A name is matched against the chart area's elements, and the first Axis with that
            // name is returned. An unknown name, or no chart area, gives null rather than an
            // error.
            if(value is string)
            {
                ChartArea chart = GetChartArea(context);
                if(chart != null)
                {
                    foreach(Element el in chart.Elements)
                        if(el.Name == (string)value && el is Axis)
                            return el;
                }
                return null;
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// See <see cref="TypeConverter.GetStandardValuesSupported"/> for details.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
        {
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether the collection returned from GetStandardValues is an
        /// exclusive list.
        /// </summary>
        /// <param name="context">Context information for the object.</param>
        /// <returns>
        /// <see langword="true"/> if the collection returned from GetStandardValues is
        /// an exhaustive list of possible values; <see langword="false"/> if other values
        /// are possible.
        /// </returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
        {
            // Not exclusive, so the property grid also accepts typed names that are not in the
            // list.
            return false;
        }

        /// <summary>
        /// See <see cref="TypeConverter.GetStandardValues"/> for details.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList arrayList = new ArrayList();
            ChartArea chart = GetChartArea(context);
            if(chart != null)
            {
                // The offered values are the chart area's axes. Without a chart area the list is
                // empty.
                Axis[] axes = chart.GetAxes();
                arrayList.AddRange(axes);
            }
            return new StandardValuesCollection(arrayList);
        }
    }
}
