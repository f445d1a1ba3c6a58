using SysaVel.Framework;

namespace SysaVel.Charts
{

	/// <summary>
	/// Контейнер данных с одной коллекцией SeriesValueCollection.
	/// </summary>
	[ExcludeDocumentation]
	public class SeriesValueCollectionProvider : DataProvider
	{
		/// <summary>
		/// One collection, created with the provider and never replaced, so callers can fill it in
		/// place.
		/// </summary>
		private SeriesValueCollection collection = new SeriesValueCollection();

		/// <summary>
		/// Коллекция данных, возвращаемая контейнером.
		/// </summary>
		public SeriesValueCollection Collection { get { return collection; } }

		/// <summary>
		/// Возвращает коллекцию данных, возвращаемую контейнером.
		/// </summary>
		public override SeriesValueCollection[] GetSeriesValueCollections()
		{
			// Always a single-element array over the same collection instance.
			return new SeriesValueCollection[] { collection };
		}
	}
}
