/*
 * A series value for pie charts that adds a per-segment Fill and a Shift of the segment away from
 * the centre, limited to 0..1. Clone carries all of these into a fresh instance.
 */
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Geometry;
using SysaVel.Framework.Localization;

namespace SysaVel.Charts
{
	public class PieSeriesValue : SeriesValue
	{
		public PieSeriesValue (
			double argument, 
			double value, 
			Fill fill) : base (argument, value)
		{
			Fill = fill;
		}

		public PieSeriesValue (
			string argument, 
			double value, 
			Fill fill) : base (argument, value)
		{
			Fill = fill;
		}

		/// <summary>
		/// Goes through SeriesValue's parameterless constructor, so the argument starts as "0" and
		/// the value as 0.
		/// </summary>
		public PieSeriesValue ()
		{
		}

		private Fill fill;
		private double shift;

		[XSerializable]
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Category("Appearance")]
		[LocalizableDescription("Charts.Description", "PieSeriesValue.Fill", "Determines the Fill object that is used for segment painting.")]
		public Fill Fill 
		{
			get{return fill;}
			set{fill = value;}
		}

		[System.ComponentModel.DefaultValue(0)]
		[XSerializable]
		[System.ComponentModel.Category("Geometry")]
		[LocalizableDescription("Charts.Description", "PieSeriesValue.Shift", "Determines segment shift relatively the center.")]
		public double Shift
		{
			get{return shift;}
			set
			{
				// The bounds are inclusive: 0 and 1 are accepted, while 1.5 or -0.1 throw before
				// the field changes.
				if ( value < 0 || value > 1 ) throw ExceptionBuilder.ArgumentOutOfSpecificRange("Shift",0,1);
				shift = value;
			}
		}

		public override SeriesValueBase Clone()
		{
			PieSeriesValue withFillValue = new PieSeriesValue();
			withFillValue.Argument = Argument;
			withFillValue.Value = Value;
			withFillValue.UserData = UserData;
			if(Fill != null)
				withFillValue.Fill = Atom.GetImmutableOrNull (Fill) as Fill; 
			withFillValue.Shift = Shift;
			return withFillValue;
		}
	}
}
