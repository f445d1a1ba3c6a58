// Stands in for the Krypton toolkit's context menus (ComponentFactory.Krypton.Toolkit): a menu
// model (items, headings, separators, item groups, colour columns, image selects) that is shown
// as a WinForms ContextMenuStrip built afresh on every opening, so the handlers of Opening can
// change the items first. Clicks, check states, the colour picked and the image picked come back
// to the model's events; written from the callers in part 008's ribbon designer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	/// <summary>One entry of a Krypton context menu.</summary>
	[ToolboxItem(false)]
	public abstract class KryptonContextMenuItemBase : Component
	{
		private bool _visible = true;

		public bool Visible { get { return _visible; } set { _visible = value; } }

		public object Tag { get; set; }

		/// <summary>Adds the WinForms items that show this entry to a strip being built.</summary>
		internal abstract void AddTo(ToolStripItemCollection target, KryptonContextMenu menu);
	}

	/// <summary>The entries of a menu or of an item's sub-menu.</summary>
	public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
	{
		public void AddRange(KryptonContextMenuItemBase[] items)
		{
			foreach (KryptonContextMenuItemBase item in items)
				Add(item);
		}

		internal void AddTo(ToolStripItemCollection target, KryptonContextMenu menu)
		{
			foreach (KryptonContextMenuItemBase item in this)
				if (item.Visible)
					item.AddTo(target, menu);
		}
	}

	/// <summary>Data of the DropDown event of a ribbon button and of a context menu's show.</summary>
	public class ContextMenuArgs : CancelEventArgs
	{
		public ContextMenuArgs(KryptonContextMenu menu) { KryptonContextMenu = menu; }
		public KryptonContextMenu KryptonContextMenu { get; private set; }
	}

	[ToolboxItem(false)]
	public class KryptonContextMenu : Component
	{
		private ToolStripDropDown _strip;
		private ContextMenuStrip _shown;
		private KryptonContextMenuItem _clicked;

		public KryptonContextMenu()
		{
			Items = new KryptonContextMenuCollection();
		}

		public KryptonContextMenuCollection Items { get; private set; }

		/// <summary>Raised before the menu is built and shown; setting Cancel keeps it closed.</summary>
		public event CancelEventHandler Opening;

		public event ToolStripDropDownClosedEventHandler Closed;

		/// <summary>Shows the menu at a screen point; false when Opening cancelled it.</summary>
		public bool Show(object caller, Point screenPt)
		{
			Close();
			if (_shown != null)
				_shown.Dispose();
			_shown = new ContextMenuStrip();
			if (!Fill(_shown))
				return false;
			_shown.Show(screenPt);
			return true;
		}

		/// <summary>
		/// Raises Opening and, unless cancelled, fills the drop-down with the menu's entries; the
		/// drop-down is then the one the menu closes and reports on.
		/// </summary>
		internal bool Fill(ToolStripDropDown dropDown)
		{
			CancelEventArgs ce = new CancelEventArgs();
			OnOpening(ce);
			ToolStripItem[] old = new ToolStripItem[dropDown.Items.Count];
			dropDown.Items.CopyTo(old, 0);
			dropDown.Items.Clear();
			foreach (ToolStripItem item in old)
				item.Dispose();
			if (ce.Cancel)
				return false;
			Items.AddTo(dropDown.Items, this);
			dropDown.Closing -= OnStripClosing;
			dropDown.Closing += OnStripClosing;
			dropDown.Closed -= OnStripClosed;
			dropDown.Closed += OnStripClosed;
			_strip = dropDown;
			return true;
		}

		public void Close()
		{
			if (_strip != null && _strip.Visible)
				_strip.Close();
		}

		public void Close(ToolStripDropDownCloseReason reason)
		{
			_clicked = null;
			if (_strip != null && _strip.Visible)
				_strip.Close(reason);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _shown != null)
				_shown.Dispose();
			base.Dispose(disposing);
		}

		protected virtual void OnOpening(CancelEventArgs e)
		{
			CancelEventHandler h = Opening;
			if (h != null) h(this, e);
		}

		/// <summary>Called when the pointer comes onto an item of the shown menu.</summary>
		protected internal virtual void OnTrackingMenuItem(KryptonContextMenuItem item) { }

		/// <summary>Remembers the item clicked so that an item with AutoClose off keeps the menu open.</summary>
		internal void ItemClicked(KryptonContextMenuItem item) { _clicked = item; }

		internal void OnStripClosing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked && _clicked != null && !_clicked.AutoClose)
				e.Cancel = true;
			_clicked = null;
		}

		private void OnStripClosed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			ToolStripDropDownClosedEventHandler h = Closed;
			if (h != null) h(this, e);
		}

		/// <summary>Closes the shown menu as a click on one of its entries does.</summary>
		internal void CloseAfterPick()
		{
			if (_strip != null && _strip.Visible)
				_strip.Close(ToolStripDropDownCloseReason.ItemClicked);
		}
	}

	public class KryptonContextMenuItem : KryptonContextMenuItemBase
	{
		private string _text = "";
		private bool _checked;

		public KryptonContextMenuItem() : this("") { }

		public KryptonContextMenuItem(string text)
		{
			_text = text;
			Items = new KryptonContextMenuCollection();
			AutoClose = true;
			Enabled = true;
		}

		public string Text { get { return _text; } set { _text = value ?? ""; } }
		public string ExtraText { get; set; }
		public Image Image { get; set; }
		public bool Enabled { get; set; }
		public bool CheckOnClick { get; set; }
		[DefaultValue(true)]
		public bool AutoClose { get; set; }
		public Keys ShortcutKeys { get; set; }
		public string ToolTipBody { get; set; }

		public bool Checked
		{
			get { return _checked; }
			set { _checked = value; }
		}

		/// <summary>The entries of the item's sub-menu.</summary>
		public KryptonContextMenuCollection Items { get; private set; }

		public event EventHandler Click;

		/// <summary>Raises Click (toggling the check first when CheckOnClick is set), as a click on the item does.</summary>
		public void PerformClick()
		{
			if (CheckOnClick)
				Checked = !Checked;
			EventHandler h = Click;
			if (h != null) h(this, EventArgs.Empty);
		}

		internal override void AddTo(ToolStripItemCollection target, KryptonContextMenu menu)
		{
			ToolStripMenuItem mi = new ToolStripMenuItem(_text, Image);
			mi.Enabled = Enabled;
			mi.Checked = _checked;
			mi.ShortcutKeys = ShortcutKeys;
			mi.ShowShortcutKeys = ShortcutKeys != Keys.None;
			if (!string.IsNullOrEmpty(ExtraText))
				mi.ShortcutKeyDisplayString = ExtraText;
			if (!string.IsNullOrEmpty(ToolTipBody))
				mi.ToolTipText = ToolTipBody;
			mi.MouseEnter += delegate { menu.OnTrackingMenuItem(this); };
			if (Items.Count > 0)
			{
				Items.AddTo(mi.DropDownItems, menu);
				mi.DropDown.Closing += menu.OnStripClosing;
			}
			else
				mi.Click += delegate
				{
					menu.ItemClicked(this);
					PerformClick();
					mi.Checked = _checked;
				};
			target.Add(mi);
		}
	}

	/// <summary>A group of items shown one after another in the menu.</summary>
	public class KryptonContextMenuItems : KryptonContextMenuItemBase, IEnumerable<KryptonContextMenuItemBase>
	{
		public KryptonContextMenuItems()
		{
			Items = new KryptonContextMenuCollection();
			StandardStyle = true;
		}

		public KryptonContextMenuItems(KryptonContextMenuItemBase[] children) : this()
		{
			Items.AddRange(children);
		}

		public KryptonContextMenuCollection Items { get; private set; }

		/// <summary>With StandardStyle off the items show no image margin look; kept as given.</summary>
		[DefaultValue(true)]
		public bool StandardStyle { get; set; }

		/// <summary>Adds an entry to the group (so that a collection initializer fills it).</summary>
		public void Add(KryptonContextMenuItemBase item) { Items.Add(item); }

		public IEnumerator<KryptonContextMenuItemBase> GetEnumerator() { return Items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		internal override void AddTo(ToolStripItemCollection target, KryptonContextMenu menu)
		{
			Items.AddTo(target, menu);
		}
	}

	/// <summary>A bold caption line.</summary>
	public class KryptonContextMenuHeading : KryptonContextMenuItemBase
	{
		private string _text = "Heading";

		public KryptonContextMenuHeading() { }
		public KryptonContextMenuHeading(string text) { _text = text; }

		public string Text { get { return _text; } set { _text = value ?? ""; } }

		internal override void AddTo(ToolStripItemCollection target, KryptonContextMenu menu)
		{
			ToolStripLabel label = new ToolStripLabel(_text);
			label.Font = new Font(SystemFonts.MenuFont, FontStyle.Bold);
			label.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.HeaderSecondary, PaletteState.Normal);
			target.Add(label);
		}
	}

	public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
	{
		internal override void AddTo(ToolStripItemCollection target, KryptonContextMenu menu)
		{
			target.Add(new ToolStripSeparator());
		}
	}
}
