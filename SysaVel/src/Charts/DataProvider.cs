namespace SysaVel.Charts
{
	/// <summary>
	/// Базовый класс для контейнеров данных диаграммы.
	/// </summary>
	public abstract class DataProvider
	{
		/// <summary>
		/// Возвращает массив коллекций данных.
		/// </summary>
		public abstract SeriesValueCollection[] GetSeriesValueCollections();
	}
}
