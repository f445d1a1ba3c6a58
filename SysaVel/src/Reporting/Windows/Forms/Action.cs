using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SysaVel.Reporting.Windows.Forms
{
	/// <summary>
	/// A command of the designer (save, undo, zoom ...) that menu items, tool bar buttons and hot
	/// keys run: its state (text, enabled, checked) is copied onto every control bound to it, and
	/// a click on one of them runs it.
	/// </summary>
	[ToolboxItem(false)]
	public class Action : Component
	{
		public delegate void ExecutingEventHandler(object sender, ExecutingEventArgs e);

		private readonly List<ActionBind> binds = new List<ActionBind>();
		private string name = string.Empty;
		private string text = string.Empty;
		private string toolTip = string.Empty;
		private Shortcut shortcut = Shortcut.None;
		private bool enabled = true;
		private bool isChecked;
		private bool visible = true;
		private bool showTextInToolBar = true;
		private object tag;
		private Image image;

		public Action()
		{
		}

		public Action(string name)
		{
			this.name = name;
		}

		/// <summary>Raised when the action runs.</summary>
		public event EventHandler Execute;

		/// <summary>Raised before the action runs; cancelling it stops the run.</summary>
		public event ExecutingEventHandler Executing;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Text
		{
			get { return text; }
			set { text = value ?? string.Empty; Update(); }
		}

		public string ToolTip
		{
			get { return toolTip; }
			set { toolTip = value ?? string.Empty; Update(); }
		}

		public Shortcut Shortcut
		{
			get { return shortcut; }
			set { shortcut = value; Update(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (enabled == value)
					return;
				enabled = value;
				Update();
			}
		}

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				Update();
			}
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Update(); }
		}

		/// <summary>Whether a tool bar button bound to the action shows its text beside the image.</summary>
		public bool ShowTextInToolBar
		{
			get { return showTextInToolBar; }
			set { showTextInToolBar = value; }
		}

		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		public Image Image
		{
			get { return image; }
			set { image = value; Update(); }
		}

		/// <summary>Runs the action when it is enabled: Executing first (which may cancel), then Execute.</summary>
		public void ExecuteAction()
		{
			if (!enabled)
				return;
			ExecutingEventArgs e = new ExecutingEventArgs();
			if (Executing != null)
				Executing(this, e);
			if (e.Cancel || e.Handled)
				return;
			if (Execute != null)
				Execute(this, EventArgs.Empty);
		}

		/// <summary>Binds a control: a menu item or tool bar button (ToolStripItem) or a Button.</summary>
		public void BindControl(object control)
		{
			if (control is ToolStripItem)
				Bind(new ToolStripItemActionBind((ToolStripItem)control));
			else if (control is ButtonBase)
				Bind(new ButtonActionBind((ButtonBase)control));
			else if (control is ActionBind)
				Bind((ActionBind)control);
			else
				throw new ArgumentException(control == null ? "null" : control.GetType().FullName, "control");
		}

		/// <summary>Copies the action's state onto the bind's control and lets its clicks run the action.</summary>
		public void Bind(ActionBind bind)
		{
			bind.Action = this;
			binds.Add(bind);
			bind.Attach();
			bind.Update();
		}

		/// <summary>Copies the action's state onto every bound control.</summary>
		public void Update()
		{
			foreach (ActionBind bind in binds)
				bind.Update();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (ActionBind bind in binds)
					bind.Detach();
				binds.Clear();
			}
			base.Dispose(disposing);
		}

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>The arguments of <see cref="Action.Executing"/>: set Cancel to stop the action.</summary>
	public class ExecutingEventArgs : CancelEventArgs
	{
		/// <summary>Set by a handler that did the action's work itself: the action's own Execute is skipped.</summary>
		public bool Handled { get; set; }
	}

	/// <summary>Joins an action to one control: copies the action's state onto it (Update) and runs the action on its clicks.</summary>
	public abstract class ActionBind
	{
		private Action action;
		private object component;

		public Action Action
		{
			get { return action; }
			internal set { action = value; }
		}

		public object Component
		{
			get { return component; }
		}

		protected void SetComponent(object component)
		{
			this.component = component;
		}

		internal void Attach()
		{
			Bind();
		}

		internal void Detach()
		{
			Unbind();
		}

		/// <summary>The control's click: runs the action.</summary>
		protected void Component_Click(object sender, EventArgs e)
		{
			if (Action != null)
				Action.ExecuteAction();
		}

		/// <summary>Hooks the control's click.</summary>
		protected abstract void Bind();

		protected abstract void Unbind();

		/// <summary>Copies the action's state onto the control.</summary>
		public abstract void Update();
	}

	/// <summary>Binds an action to a menu item or a tool bar item.</summary>
	public class ToolStripItemActionBind : ActionBind
	{
		public ToolStripItemActionBind(ToolStripItem item)
		{
			SetComponent(item);
		}

		private ToolStripItem Item
		{
			get { return (ToolStripItem)Component; }
		}

		protected override void Bind()
		{
			Item.Click += Component_Click;
		}

		protected override void Unbind()
		{
			Item.Click -= Component_Click;
		}

		public override void Update()
		{
			if (Action == null)
				return;
			ToolStripItem item = Item;
			item.Enabled = Action.Enabled;
			item.Visible = Action.Visible;
			if (item is ToolStripMenuItem)
			{
				ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
				menuItem.Checked = Action.Checked;
				if (Action.Shortcut != Shortcut.None)
					menuItem.ShortcutKeys = new ShortcutKeys()[Action.Shortcut];
				if (Action.Text.Length != 0)
					menuItem.Text = Action.Text;
			}
			else if (item is ToolStripButton)
			{
				((ToolStripButton)item).Checked = Action.Checked;
				if (Action.ToolTip.Length != 0)
					item.ToolTipText = Action.ToolTip;
				if (Action.ShowTextInToolBar && Action.Text.Length != 0 && item.DisplayStyle != ToolStripItemDisplayStyle.Image)
					item.Text = Action.Text;
			}
			if (Action.Image != null)
				item.Image = Action.Image;
		}
	}

	/// <summary>Binds an action to a button.</summary>
	public class ButtonActionBind : ActionBind
	{
		public ButtonActionBind(ButtonBase button)
		{
			SetComponent(button);
		}

		private ButtonBase Button
		{
			get { return (ButtonBase)Component; }
		}

		protected override void Bind()
		{
			Button.Click += Component_Click;
		}

		protected override void Unbind()
		{
			Button.Click -= Component_Click;
		}

		public override void Update()
		{
			if (Action == null)
				return;
			Button.Enabled = Action.Enabled;
			Button.Visible = Action.Visible;
			if (Button is CheckBox)
				((CheckBox)Button).Checked = Action.Checked;
		}
	}

	/// <summary>The keys of a menu shortcut.</summary>
	public class ShortcutKeys
	{
		public Keys this[Shortcut shortcut]
		{
			get { return shortcut == Shortcut.None ? Keys.None : (Keys)shortcut; }
		}
	}

	/// <summary>The actions of a designer by name.</summary>
	public class ActionCollection : IEnumerable<Action>
	{
		private readonly List<Action> list = new List<Action>();
		private readonly Dictionary<string, Action> byName = new Dictionary<string, Action>();

		public void Add(Action action)
		{
			byName.Add(action.Name, action);
			list.Add(action);
		}

		/// <summary>The action with the name, or null.</summary>
		public Action this[string name]
		{
			get { Action action; byName.TryGetValue(name, out action); return action; }
		}

		public bool Contains(string name)
		{
			return byName.ContainsKey(name);
		}

		public int Count
		{
			get { return list.Count; }
		}

		public IEnumerator<Action> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}
}
