/*
 * Series value for point series that adds a Radius to the argument and value of SeriesValue;
 * PointSeriesView scales each drawn point by this radius.
 */
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using System.ComponentModel;

namespace SysaVel.Charts
{
    /// <summary>
    /// Determines the value of elements of the PointSeriesView type series.
    /// </summary>
    public class PointSeriesValue : SeriesValue
    {
        private double radius;

        [XSerializable]
        [Category("Data")]
        [LocalizableDescription("Charts.Description", "PointSeriesValue.Radius",
            "Determines the radius of series points.")]
        [DefaultValue(1)]
        public double Radius
        {
            get
            {
                return radius;
            }
            set
            {
                radius = value;
            }
        }

        /// <summary>
        /// Default: argument "0", value 0 and radius 1, matching the DefaultValue on Radius.
        /// </summary>
        public PointSeriesValue() : this("0", 0, 1)
        { }

        public PointSeriesValue(string argument, double value, double radius) : base(argument, value)
        {
            this.Radius = radius;
        }

        /// <summary>
        /// Builds the copy from the parameterless constructor, then copies Argument, Radius and
        /// Value onto it.
        /// </summary>
        public override SeriesValueBase Clone()
        {
            PointSeriesValue clonedSeriesValue = new PointSeriesValue();
            clonedSeriesValue.Argument = Argument;
            clonedSeriesValue.Radius = Radius;
            clonedSeriesValue.Value = Value;
            return clonedSeriesValue;
        }
    }
}
