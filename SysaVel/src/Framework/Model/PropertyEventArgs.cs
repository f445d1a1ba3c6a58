using System;

namespace SysaVel.Framework.Model
{
	/// <summary>
	/// Класс аргументов событий изменения свойств.
	/// </summary>
	[ExcludeDocumentation]
	public class PropertyEventArgs : EventArgs 
	{
		
		/// <summary>
		/// Событие, содержащее пустые данные <see cref="PropertyEventArgs"/>.
		/// </summary>
		public static new PropertyEventArgs Empty
		{
			get {return empty;}
		}

		/// <summary>
		/// Инициализирует PropertyEventArgs.
		/// </summary>
		public PropertyEventArgs()
		{
		}

		/// <summary>
		/// One shared instance is returned by Empty, so callers must not rely on getting a distinct
		/// object.
		/// </summary>
		private static PropertyEventArgs empty = new PropertyEventArgs();
	}
}
