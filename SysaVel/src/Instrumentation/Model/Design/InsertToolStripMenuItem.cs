using System;
using System.Windows.Forms;
using SysaVel.Framework.Model;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>
	/// Специализированный <see cref="T:SysaVel.Framework.Model.Element">элемент</see> управления <see cref="T:System.Windows.Forms.ToolStripMenuItem">меню</see> предназначенный, для вставки элемента в инструмент.
	/// </summary>
	internal class InsertToolStripMenuItem: ToolStripMenuItem
	{
		Type elementType;

		/// <summary>
		/// With this constructor, ElementType stays null until it is assigned.
		/// </summary>
		public InsertToolStripMenuItem()
		{
		}

		public InsertToolStripMenuItem(Type elementType)
		{
			this.elementType = elementType;
		}

		/// <summary>
		/// Получает или задает тип вставляемого элемента.
		/// </summary>
		public Type ElementType
		{
			get
			{
				return elementType;
			}
			set
			{
				elementType = value;
			}
		}
	}
}
