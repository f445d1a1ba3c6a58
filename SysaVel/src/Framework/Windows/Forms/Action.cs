using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SysaVel.Framework.Windows.Forms
{
	/// <summary>
	/// A command of a form that menu items and tool buttons are bound to through an
	/// <see cref="ActionList"/>: a click on a bound item raises <see cref="Execute"/>, and the
	/// action's text, tooltip, enabled and checked state are shown by every bound item.
	/// </summary>
	[ToolboxItem(false)]
	public class Action : Component
	{
		private readonly List<ToolStripItem> items = new List<ToolStripItem>();
		private readonly List<Action> children = new List<Action>();
		private string text = string.Empty;
		private string tooltip = string.Empty;
		private bool enabled = true;
		private bool isChecked;

		public Action()
		{
		}

		public Action(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>Raised by a click on a bound item, with <see cref="ExecEventArgs"/> naming the item.</summary>
		public event EventHandler Execute;

		public string Id { get; set; }

		public int ImageIndex { get; set; }

		public object Tag { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value ?? string.Empty; UpdateItems(); }
		}

		public string Tooltip
		{
			get { return tooltip; }
			set { tooltip = value ?? string.Empty; UpdateItems(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { if (enabled != value) { enabled = value; UpdateItems(); } }
		}

		public bool Checked
		{
			get { return isChecked; }
			set { if (isChecked != value) { isChecked = value; UpdateItems(); } }
		}

		/// <summary>Adds a sub-action (a recent file of an open recent action).</summary>
		public void InsertChild(Action action)
		{
			children.Add(action);
		}

		/// <summary>Raises <see cref="Execute"/> as a click on <paramref name="originalSender"/> does.</summary>
		public void DoExecute(object originalSender)
		{
			if (!enabled)
				return;
			EventHandler handler = Execute;
			if (handler != null)
				handler(this, new ExecEventArgs(originalSender));
		}

		internal void Bind(ToolStripItem item)
		{
			if (items.Contains(item))
				return;
			items.Add(item);
			item.Click += new EventHandler(Item_Click);
			item.Disposed += new EventHandler(Item_Disposed);
			UpdateItem(item);
		}

		internal void Unbind(ToolStripItem item)
		{
			if (!items.Remove(item))
				return;
			item.Click -= new EventHandler(Item_Click);
			item.Disposed -= new EventHandler(Item_Disposed);
		}

		private void Item_Click(object sender, EventArgs e)
		{
			DoExecute(sender);
		}

		private void Item_Disposed(object sender, EventArgs e)
		{
			Unbind((ToolStripItem)sender);
		}

		private void UpdateItems()
		{
			foreach (ToolStripItem item in items)
				UpdateItem(item);
		}

		/// <summary>
		/// Enabled and checked always follow the action; an empty text or tooltip
		/// leaves the item's own.
		/// </summary>
		private void UpdateItem(ToolStripItem item)
		{
			item.Enabled = enabled;
			if (text.Length > 0)
				item.Text = text;
			if (tooltip.Length > 0)
				item.ToolTipText = tooltip;
			ToolStripButton button = item as ToolStripButton;
			if (button != null)
				button.Checked = isChecked;
			ToolStripMenuItem menuItem = item as ToolStripMenuItem;
			if (menuItem != null)
				menuItem.Checked = isChecked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				foreach (ToolStripItem item in items.ToArray())
					Unbind(item);
			base.Dispose(disposing);
		}
	}

	/// <summary>The event data of <see cref="Action.Execute"/>: the item that was clicked.</summary>
	public class ExecEventArgs : EventArgs
	{
		private readonly object originalSender;

		public ExecEventArgs(object originalSender)
		{
			this.originalSender = originalSender;
		}

		public object OriginalSender
		{
			get { return originalSender; }
		}
	}

	/// <summary>The actions of an <see cref="ActionList"/>.</summary>
	public class ActionCollection : CollectionBase
	{
		public Action this[int index]
		{
			get { return (Action)List[index]; }
		}

		/// <summary>The action with the id, or null.</summary>
		public Action this[string id]
		{
			get
			{
				foreach (Action action in List)
					if (action.Id == id)
						return action;
				return null;
			}
		}

		public int Add(Action action)
		{
			return List.Add(action);
		}

		public void AddRange(Action[] actions)
		{
			foreach (Action action in actions)
				Add(action);
		}
	}

	/// <summary>
	/// Binds tool strip items to <see cref="Action"/>s, and raises <see cref="Update"/> whenever
	/// the application is idle so that the form can refresh the actions' state.
	/// </summary>
	[ToolboxItem(false)]
	public class ActionList : Component, ISupportInitialize
	{
		private readonly ActionCollection actions = new ActionCollection();
		private readonly Dictionary<ToolStripItem, Action> bindings = new Dictionary<ToolStripItem, Action>();
		private bool idleAttached;

		public ActionList()
		{
		}

		public ActionList(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public event EventHandler Update;

		public ActionCollection Actions
		{
			get { return actions; }
		}

		/// <summary>The selection the actions work on; null while nothing sets one.</summary>
		[Browsable(false)]
		public SelectionContext SelectionContext { get; set; }

		/// <summary>Binds the item to the action (null: unbinds it).</summary>
		public void SetAction(object component, Action action)
		{
			ToolStripItem item = component as ToolStripItem;
			if (item == null)
				return;
			Action old;
			if (bindings.TryGetValue(item, out old))
			{
				old.Unbind(item);
				bindings.Remove(item);
			}
			if (action != null)
			{
				bindings[item] = action;
				action.Bind(item);
			}
			if (!idleAttached)
			{
				idleAttached = true;
				Application.Idle += new EventHandler(Application_Idle);
			}
		}

		/// <summary>Raises <see cref="Update"/>.</summary>
		public void DoUpdate()
		{
			EventHandler handler = Update;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			DoUpdate();
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (idleAttached)
			{
				Application.Idle -= new EventHandler(Application_Idle);
				idleAttached = false;
			}
			base.Dispose(disposing);
		}
	}
}
