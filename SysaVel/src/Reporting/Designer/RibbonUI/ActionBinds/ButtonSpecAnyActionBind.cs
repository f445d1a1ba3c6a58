using System;
using System.Windows.Forms;
using SysaVel.Reporting.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SysaVel.Reporting.Designer.RibbonUI.ActionBinds
{
	/// <summary>
	/// Summary description for ButtonSpecAnyActionBind.
	/// Абстрактная привязка Windows Forms. Действие привязано к ButtonSpecAny. 
	/// </summary>
	internal class ButtonSpecAnyActionBind: ActionBind
	{
		/// <summary>
		/// Инициализация экземпляра ButtonSpecAnyActionBind
		/// </summary>
		/// <param name="item">Кнопка, к которой привязывается действие</param>
		public ButtonSpecAnyActionBind(ButtonSpecAny item)
		{
			this.SetComponent(item);
		}
		/// <summary>
		/// Свойство. Возвращает ButtonSpecAny, к которому привязано действие
		/// </summary>
		private ButtonSpecAny Item
		{
			// Returns null if the component is not a ButtonSpecAny, and Bind, Unbind and Update
			// would then throw.
			get{return this.Component as ButtonSpecAny;}
		}
		/// <summary>
		/// Привязка
		/// </summary>
		protected override void Bind()
		{
			this.Item.Click+=new EventHandler(Command_Execute);
		}
		/// <summary>
		/// Отвязка
		/// </summary>
		protected override void Unbind()
		{
			// A new delegate still detaches the handler added in Bind, because delegates compare
			// equal by target and method.
			this.Item.Click-=new EventHandler(Command_Execute);
		}

		/// <summary>
		/// Обработчик события Execute. 
		/// </summary>
		/// <param name="sender">Объект, вызвавший событие</param>
		/// <param name="e">Параметры события</param>
		private void Command_Execute(object sender, EventArgs e)
		{
			// A click while no action is assigned does nothing.
			if(this.Action!=null)
				this.Action.ExecuteAction();
		}


        /// <summary>
        /// Обновить состояние привязки
        /// </summary>
        public override void Update()
		{
			if(this.Action != null)
			{
				ButtonSpecAny item = this.Item;
				// Every ampersand is removed, so "&Save" shows as "Save", and a doubled "&&"
				// vanishes entirely rather than leaving one.
				item.Text = this.Action.Text.Replace("&","");
				item.Enabled = this.Action.Enabled ? ButtonEnabled.True : ButtonEnabled.False;
				// Only buttons that are already check buttons get their check state changed; a
				// NotCheckButton is never turned into one here.
				if (item.Checked != ButtonCheckState.NotCheckButton)
					item.Checked = this.Action.Checked ? ButtonCheckState.Checked : ButtonCheckState.Unchecked;
				item.ToolTipBody = this.Action.ToolTip;
				item.Visible = this.Action.Visible;
				item.Tag = this.Action.Tag;
			}
		}

	}
}
