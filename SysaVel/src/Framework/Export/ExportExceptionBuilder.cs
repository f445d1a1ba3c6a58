using SysaVel.Framework.Localization;

namespace SysaVel.Framework.Export 
{
	#region ExportExceptionBuilder class
	/// <summary>
	/// Контейнер для методов, генерирующих различные экспорт исключения
	/// </summary>
	internal class ExportExceptionBuilder
	{
		/// <summary>
		/// The private constructor blocks instances, so the class holds static members only.
		/// </summary>
		private ExportExceptionBuilder()
		{
		}
	}
	#endregion
}
