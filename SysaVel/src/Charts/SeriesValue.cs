/*
 * A chart point that holds a double value alongside an argument kept by SeriesValueBase, given
 * either as a number or as a string. It supplies the value for display and for range bounds. It
 * can also add another point's value into its own and clone itself.
 */
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Geometry;
using SysaVel.Instrumentation.Model;


namespace SysaVel.Charts
{
	public class SeriesValue : SeriesValueBase
	{
		#region SeriesValue code
		public SeriesValue (double argument, double value) : base (argument)
		{
			this.value = value;
		}

		public SeriesValue () : this ("0", 0)
		{
		}

		public SeriesValue (string argument, double value) : base (argument)
		{
			this.value = value;
		}

		private double value;

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Category ("Data")]
		[SysaVel.Framework.Localization.LocalizableDescription("Charts.Description", "SeriesValue.Value", "Determines series point value.")]
		[XSerializable]
		public double Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}
		#endregion

		#region SeriesValueBase implementation
		public override object GetRepresentationObject()
		{
			return Value;
		}

		public override Bounds GetValueBounds()
		{
			return new Bounds(Value);
		}

		public override void Sum(SeriesValueBase seriesValue)
		{
			// Only SeriesValue instances, including subclasses such as PieSeriesValue, are added;
			// anything else leaves the value unchanged. For example, 3 summed with 4.5 gives 7.5.
			SeriesValue point = seriesValue as SeriesValue;
			if (point == null)
				return;
			Value += point.Value;
		}

		public override SeriesValueBase Clone()
		{
			// Copies only the argument, value and user data; PieSeriesValue overrides this to
			// carry its fill and shift.
			SeriesValue result = new SeriesValue();
			result.Argument = Argument;
			result.Value = Value;
			result.UserData = UserData;
			return result;
		}	
    #endregion
	}
}
