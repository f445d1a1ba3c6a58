/*
 * Holds one point of an area series view: an argument fixed at construction, plus a value and a
 * running sum that callers may overwrite afterwards.
 */
namespace SysaVel.Charts
{
    [SysaVel.Framework.ExcludeDocumentation]
    public struct AreaSeriesViewPoint
    {

        double argument;
        public double Argument
        {
            get { return argument; }
        }
        double value;
        public double Value
        {
            get { return value; }
            set { this.value = value; }
        }
        double sumValues;
        public double SumValues
        {
            get { return sumValues; }
            set { sumValues = value; }
        }
        /// <summary>
        /// Starts the point with zero value and sum, so callers fill both in later through the
        /// setters.
        /// </summary>
        public AreaSeriesViewPoint(double argument)
            : this(argument, 0, 0)
        {
        }

        public AreaSeriesViewPoint(double argument, double value, double sumValues)
        {
            this.argument = argument;
            this.value = value;
            this.sumValues = sumValues;
        }
    }
}
