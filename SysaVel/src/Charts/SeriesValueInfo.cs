/*
 * Pairs one series value with the series that owns it, so a value can be traced back to its
 * series. The constructor rejects either argument being null.
 */
namespace SysaVel.Charts
{
    using SysaVel.Framework;

	/// <include file='doc\ElementCounter.uex' path='docs/doc[@for="ElementCounter"]/*' />
	[ExcludeDocumentation]
	public class SeriesValueInfo
	{
		SeriesValue seriesValue;
		Series series;
		/// <include file='doc\ElementCounter.uex' path='docs/doc[@for="SeriesProperty.Value"]/*' />
		public SeriesValue SeriesValue
		{
			get { return seriesValue; }
		}
		/// <include file='doc\ElementCounter.uex' path='docs/doc[@for="SeriesProperty.Series"]/*' />
		public Series Series
		{
			get { return series; }
		}
		/// <include file='doc\ElementCounter.uex' path='docs/doc[@for="SeriesProperty(SeriesValue,Series)"]/*' />
		public SeriesValueInfo(SeriesValue seriesValue, Series series)
		{
			// Both references are checked here and the fields have no setters, so both getters
			// return non-null values that stay fixed after construction.
			if (seriesValue == null)
				throw ExceptionBuilder.ArgumentNull("seriesValue");
			if (series == null)
				throw ExceptionBuilder.ArgumentNull("series");
			this.seriesValue = seriesValue;
			this.series = series;
		}
	}
}
