// Stands in for the Krypton ribbon (ComponentFactory.Krypton.Ribbon) that part 008's ribbon
// designer is built on: the ribbon is a control docked at the top of its form holding a strip
// with the application button, the quick access toolbar and the button specs, above a tab
// control. Each ribbon tab is a tab page showing its groups side by side; each group shows its
// containers (triples, lines, galleries, separators) as columns and its caption below, with the
// dialog box launcher button when asked for. The items themselves are in KryptonRibbonItems.cs.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
	/// <summary>The texts of the ribbon's own menu.</summary>
	public class RibbonStrings
	{
		public RibbonStrings()
		{
			CustomizeQuickAccessToolbar = "Customize Quick Access Toolbar";
			Minimize = "Minimize the Ribbon";
			ShowAboveRibbon = "Show Above the Ribbon";
			ShowBelowRibbon = "Show Below the Ribbon";
			ShowQATAboveRibbon = "Show Quick Access Toolbar Above the Ribbon";
			ShowQATBelowRibbon = "Show Quick Access Toolbar Below the Ribbon";
		}

		public string CustomizeQuickAccessToolbar { get; set; }
		public string Minimize { get; set; }
		public string ShowAboveRibbon { get; set; }
		public string ShowBelowRibbon { get; set; }
		public string ShowQATAboveRibbon { get; set; }
		public string ShowQATBelowRibbon { get; set; }
	}

	/// <summary>An application menu button spec: an entry at the foot of the application menu.</summary>
	public class ButtonSpecAppMenu : ButtonSpec
	{
		public PaletteButtonStyle Style { get; set; }
	}

	/// <summary>The application button at the top left and its menu.</summary>
	public class RibbonAppButton
	{
		internal RibbonAppButton()
		{
			AppButtonMenuItems = new KryptonContextMenuCollection();
			AppButtonSpecs = new ButtonSpecCollection<ButtonSpecAppMenu>();
			AppButtonShowRecentDocs = true;
		}

		public Image AppButtonImage { get; set; }
		public KryptonContextMenuCollection AppButtonMenuItems { get; private set; }
		public ButtonSpecCollection<ButtonSpecAppMenu> AppButtonSpecs { get; private set; }
		public bool AppButtonShowRecentDocs { get; set; }

		/// <summary>The menu shown by the button: its items, then the button specs.</summary>
		internal KryptonContextMenu CreateMenu()
		{
			KryptonContextMenu menu = new KryptonContextMenu();
			foreach (KryptonContextMenuItemBase item in AppButtonMenuItems)
				menu.Items.Add(item);
			if (AppButtonSpecs.Count > 0)
				menu.Items.Add(new KryptonContextMenuSeparator());
			foreach (ButtonSpecAppMenu spec in AppButtonSpecs)
			{
				ButtonSpecAppMenu s = spec;
				KryptonContextMenuItem item = new KryptonContextMenuItem(s.Text);
				item.Image = s.Image;
				item.Visible = s.Visible;
				item.Enabled = s.Enabled != ButtonEnabled.False;
				item.Click += delegate { s.PerformClick(); };
				menu.Items.Add(item);
			}
			return menu;
		}
	}

	/// <summary>A collection whose changes are reported to its owner.</summary>
	public class RibbonCollection<T> : Collection<T>
	{
		private readonly Action<T, bool> _changed;

		internal RibbonCollection(Action<T, bool> changed) { _changed = changed; }

		public void AddRange(T[] items)
		{
			foreach (T item in items)
				Add(item);
		}

		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); _changed(item, true); }

		protected override void RemoveItem(int index)
		{
			T item = this[index];
			base.RemoveItem(index);
			_changed(item, false);
		}

		protected override void SetItem(int index, T item)
		{
			T old = this[index];
			base.SetItem(index, item);
			_changed(old, false);
			_changed(item, true);
		}

		protected override void ClearItems()
		{
			T[] old = new T[Count];
			CopyTo(old, 0);
			base.ClearItems();
			foreach (T item in old)
				_changed(item, false);
		}
	}

	public class KryptonRibbon : Control, ISupportInitialize
	{
		private const int StripHeight = 25, GroupsHeight = 121;
		private readonly ToolStrip _top;
		private readonly ToolStripDropDownButton _appButton;
		private readonly TabControl _tabs;
		private readonly ContextMenuStrip _ribbonMenu;
		private KryptonRibbonTab _selectedTab;
		private bool _minimized, _qatBelow, _syncing;

		public KryptonRibbon()
		{
			RibbonAppButton = new RibbonAppButton();
			RibbonStrings = new RibbonStrings();
			RibbonTabs = new RibbonCollection<KryptonRibbonTab>(OnTabChanged);
			QATButtons = new RibbonCollection<KryptonRibbonQATButton>(OnQATButtonChanged);
			ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>();
			ButtonSpecs.Changed += delegate { BuildTop(); };

			_tabs = new TabControl { Dock = DockStyle.Fill };
			_tabs.SelectedIndexChanged += OnTabsSelectedIndexChanged;
			_top = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Height = StripHeight };
			_appButton = new ToolStripDropDownButton { DisplayStyle = ToolStripItemDisplayStyle.Image, ShowDropDownArrow = false };
			_appButton.DropDown = new ContextMenuStrip();
			_appButton.DropDownOpening += OnAppButtonDropDownOpening;
			_ribbonMenu = new ContextMenuStrip();
			_ribbonMenu.Opening += OnRibbonMenuOpening;
			_tabs.ContextMenuStrip = _ribbonMenu;
			Controls.Add(_tabs);
			Controls.Add(_top);
			Dock = DockStyle.Top;
			Height = StripHeight + GroupsHeight + 26;
			BuildTop();
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		public RibbonAppButton RibbonAppButton { get; private set; }
		public RibbonStrings RibbonStrings { get; private set; }
		public RibbonCollection<KryptonRibbonTab> RibbonTabs { get; private set; }
		public RibbonCollection<KryptonRibbonQATButton> QATButtons { get; private set; }
		public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; private set; }

		/// <summary>Kept as set; the stand-in draws no design-time helpers.</summary>
		public bool InDesignHelperMode { get; set; }

		/// <summary>The name of the context whose tabs are shown; null shows the plain tabs only.</summary>
		public string SelectedContext { get; set; }

		public KryptonRibbonTab SelectedTab
		{
			get { return _selectedTab; }
			set
			{
				if (_selectedTab == value) return;
				_selectedTab = value;
				if (value != null && value.Page != null && _tabs.TabPages.Contains(value.Page))
				{
					_syncing = true;
					_tabs.SelectedTab = value.Page;
					_syncing = false;
				}
			}
		}

		/// <summary>The ribbon sizes its height itself (the tab headers, or the groups too); a height set from outside is not kept.</summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, width, _minimized ? StripHeight + 24 : StripHeight + GroupsHeight + 26, specified);
		}

		/// <summary>With the ribbon minimized only the tab headers show.</summary>
		internal bool MinimizedMode
		{
			get { return _minimized; }
			set
			{
				_minimized = value;
				Height = value ? StripHeight + 24 : StripHeight + GroupsHeight + 26;
			}
		}

		private void OnTabsSelectedIndexChanged(object sender, EventArgs e)
		{
			if (_syncing) return;
			foreach (KryptonRibbonTab tab in RibbonTabs)
				if (tab.Page == _tabs.SelectedTab)
					SelectedTab = tab;
		}

		private void OnTabChanged(KryptonRibbonTab tab, bool added)
		{
			tab.Ribbon = added ? this : null;
			RebuildTabs();
			if (added && _selectedTab == null)
				SelectedTab = tab;
		}

		/// <summary>Makes one tab page for each visible tab, in order.</summary>
		internal void RebuildTabs()
		{
			_syncing = true;
			_tabs.SuspendLayout();
			_tabs.TabPages.Clear();
			// Every visible tab gets a page whatever SelectedContext holds, because that property
			// is only stored. The Krypton ribbon instead shows contextual tabs only for the
			// contexts named in SelectedContext.
			foreach (KryptonRibbonTab tab in RibbonTabs)
				if (tab.Visible)
					_tabs.TabPages.Add(tab.GetPage());
			if (_selectedTab != null && _selectedTab.Page != null && _tabs.TabPages.Contains(_selectedTab.Page))
				_tabs.SelectedTab = _selectedTab.Page;
			_tabs.ResumeLayout();
			_syncing = false;
			OnTabsSelectedIndexChanged(this, EventArgs.Empty);
		}

		private void OnQATButtonChanged(KryptonRibbonQATButton button, bool added)
		{
			button.Ribbon = added ? this : null;
			BuildTop();
		}

		/// <summary>The top strip: application button, quick access buttons, and the button specs at the right.</summary>
		internal void BuildTop()
		{
			_top.SuspendLayout();
			_top.Items.Clear();
			_appButton.Image = RibbonAppButton.AppButtonImage ?? BlankImage(24);
			_appButton.ImageScaling = ToolStripItemImageScaling.None;
			_top.Items.Add(_appButton);
			foreach (KryptonRibbonQATButton qat in QATButtons)
				_top.Items.Add(qat.GetView());
			foreach (ButtonSpecAny spec in ButtonSpecs)
			{
				ToolStripButton b = spec.CreateView();
				b.Alignment = ToolStripItemAlignment.Right;
				_top.Items.Add(b);
			}
			_top.ResumeLayout();
		}

		internal static Image BlankImage(int size)
		{
			Bitmap bmp = new Bitmap(size, size);
			using (Graphics g = Graphics.FromImage(bmp))
				g.DrawRectangle(SystemPens.ControlDark, 1, 1, size - 3, size - 3);
			return bmp;
		}

		private void OnAppButtonDropDownOpening(object sender, EventArgs e)
		{
			_appButton.Image = RibbonAppButton.AppButtonImage ?? _appButton.Image;
			RibbonAppButton.CreateMenu().Fill(_appButton.DropDown);
		}

		/// <summary>The ribbon's own menu: minimize, the quick access buttons shown, and where the toolbar sits.</summary>
		private void OnRibbonMenuOpening(object sender, CancelEventArgs e)
		{
			_ribbonMenu.Items.Clear();
			if (QATButtons.Count > 0)
			{
				_ribbonMenu.Items.Add(new ToolStripLabel(RibbonStrings.CustomizeQuickAccessToolbar) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) });
				foreach (KryptonRibbonQATButton qat in QATButtons)
				{
					KryptonRibbonQATButton q = qat;
					ToolStripMenuItem mi = new ToolStripMenuItem(q.Text, q.Image) { Checked = q.Visible };
					mi.Click += delegate { q.Visible = !q.Visible; };
					_ribbonMenu.Items.Add(mi);
				}
				ToolStripMenuItem pos = new ToolStripMenuItem(_qatBelow ? RibbonStrings.ShowQATAboveRibbon : RibbonStrings.ShowQATBelowRibbon);
				pos.Click += delegate
				{
					_qatBelow = !_qatBelow;
					_top.Dock = _qatBelow ? DockStyle.Bottom : DockStyle.Top;
				};
				_ribbonMenu.Items.Add(pos);
				_ribbonMenu.Items.Add(new ToolStripSeparator());
			}
			ToolStripMenuItem min = new ToolStripMenuItem(RibbonStrings.Minimize) { Checked = _minimized };
			min.Click += delegate { MinimizedMode = !MinimizedMode; };
			_ribbonMenu.Items.Add(min);
		}
	}

	public class KryptonRibbonTab : Component
	{
		private string _text = "Tab";
		private bool _visible = true;
		private TabPage _page;
		private FlowLayoutPanel _panel;

		public KryptonRibbonTab()
		{
			Groups = new RibbonCollection<KryptonRibbonGroup>(OnGroupChanged);
		}

		public RibbonCollection<KryptonRibbonGroup> Groups { get; private set; }

		public string Text
		{
			get { return _text; }
			set { _text = value ?? ""; if (_page != null) _page.Text = _text; }
		}

		/// <summary>
		/// KeyTip is only stored, and this stub never shows key tips. The Krypton ribbon shows them
		/// over the tabs when the Alt key is pressed.
		/// </summary>
		public string KeyTip { get; set; }
		public object Tag { get; set; }

		public bool Visible
		{
			get { return _visible; }
			set
			{
				if (_visible == value) return;
				_visible = value;
				if (Ribbon != null) Ribbon.RebuildTabs();
			}
		}

		internal KryptonRibbon Ribbon { get; set; }

		internal TabPage Page { get { return _page; } }

		internal TabPage GetPage()
		{
			if (_page == null)
			{
				_page = new TabPage(_text);
				_panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, FlowDirection = FlowDirection.LeftToRight };
				_page.Controls.Add(_panel);
				KryptonManager.GlobalPaletteChanged += delegate { _page.BackColor = KryptonManager.CurrentGlobalPalette.Background; };
				_page.BackColor = KryptonManager.CurrentGlobalPalette.Background;
				RebuildGroups();
			}
			return _page;
		}

		private void OnGroupChanged(KryptonRibbonGroup group, bool added)
		{
			group.Tab = added ? this : null;
			RebuildGroups();
		}

		internal void RebuildGroups()
		{
			if (_panel == null) return;
			_panel.SuspendLayout();
			_panel.Controls.Clear();
			foreach (KryptonRibbonGroup group in Groups)
				if (group.Visible)
					_panel.Controls.Add(group.GetView());
			_panel.ResumeLayout();
		}
	}

	/// <summary>A group of the ribbon: its containers as columns, the caption and the dialog box launcher below.</summary>
	public class KryptonRibbonGroup : Component
	{
		internal const int ContentHeight = 72;
		private string _textLine1 = "Group", _textLine2 = "";
		private bool _visible = true, _dialogBoxLauncher = true;
		private Panel _view;
		private FlowLayoutPanel _content;
		private Label _caption;
		private Button _launcher;

		public KryptonRibbonGroup()
		{
			Items = new RibbonCollection<KryptonRibbonGroupContainer>(OnItemChanged);
			AllowCollapsed = true;
		}

		public RibbonCollection<KryptonRibbonGroupContainer> Items { get; private set; }

		public event EventHandler DialogBoxLauncherClick;

		public string TextLine1 { get { return _textLine1; } set { _textLine1 = value ?? ""; UpdateCaption(); } }
		public string TextLine2 { get { return _textLine2; } set { _textLine2 = value ?? ""; UpdateCaption(); } }
		/// <summary>
		/// Image and AllowCollapsed are only stored, and groups here never collapse. The Krypton
		/// ribbon shrinks a group with AllowCollapsed set to a single button showing Image when the
		/// ribbon is too narrow for it.
		/// </summary>
		public Image Image { get; set; }
		public bool AllowCollapsed { get; set; }
		/// <summary>
		/// KeyTipGroup and KeyTipDialogLauncher are only stored and never shown, unlike in the
		/// Krypton ribbon.
		/// </summary>
		public string KeyTipGroup { get; set; }
		public string KeyTipDialogLauncher { get; set; }
		public object Tag { get; set; }

		public bool DialogBoxLauncher
		{
			get { return _dialogBoxLauncher; }
			set { _dialogBoxLauncher = value; if (_launcher != null) _launcher.Visible = value; }
		}

		public bool Visible
		{
			get { return _visible; }
			set
			{
				if (_visible == value) return;
				_visible = value;
				if (Tab != null) Tab.RebuildGroups();
			}
		}

		internal KryptonRibbonTab Tab { get; set; }

		/// <summary>Raises DialogBoxLauncherClick as the launcher button does.</summary>
		internal void PerformDialogBoxLauncherClick()
		{
			EventHandler h = DialogBoxLauncherClick;
			if (h != null) h(this, EventArgs.Empty);
		}

		private void OnItemChanged(KryptonRibbonGroupContainer item, bool added)
		{
			item.Owner = added ? (object)this : null;
			Relayout();
		}

		private void UpdateCaption()
		{
			if (_caption != null)
				_caption.Text = (_textLine1 + " " + _textLine2).Trim();
		}

		internal Control GetView()
		{
			if (_view == null)
			{
				_view = new Panel { Height = ContentHeight + 24, Margin = new Padding(2, 2, 2, 0), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
				_view.Paint += (s, e) =>
				{
					using (Pen p = new Pen(KryptonManager.CurrentGlobalPalette.GetRibbonGroupSeparatorLight(PaletteState.Normal)))
						e.Graphics.DrawRectangle(p, 0, 0, _view.Width - 1, _view.Height - 1);
				};
				_content = new FlowLayoutPanel { Location = new Point(1, 1), Height = ContentHeight, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, FlowDirection = FlowDirection.LeftToRight, MinimumSize = new Size(40, ContentHeight) };
				_caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Height = 18, Top = ContentHeight + 3, Left = 1 };
				_launcher = new Button { Text = "\u2198", FlatStyle = FlatStyle.Flat, Size = new Size(18, 18), Top = ContentHeight + 3, Visible = _dialogBoxLauncher, TabStop = false };
				_launcher.FlatAppearance.BorderSize = 0;
				_launcher.Click += delegate { PerformDialogBoxLauncherClick(); };
				_content.SizeChanged += delegate { PlaceCaption(); };
				_view.Controls.Add(_content);
				_view.Controls.Add(_caption);
				_view.Controls.Add(_launcher);
				UpdateCaption();
				Relayout();
			}
			return _view;
		}

		private void PlaceCaption()
		{
			int width = Math.Max(_content.Width, TextRenderer.MeasureText(_caption.Text, _caption.Font).Width + (_dialogBoxLauncher ? 24 : 4));
			_caption.Width = width - (_dialogBoxLauncher ? 20 : 0);
			_launcher.Left = width - 19;
			_view.MinimumSize = new Size(width + 2, ContentHeight + 24);
		}

		/// <summary>Lays the visible containers out again.</summary>
		internal void Relayout()
		{
			if (_content == null) return;
			_content.SuspendLayout();
			Control[] old = new Control[_content.Controls.Count];
			_content.Controls.CopyTo(old, 0);
			_content.Controls.Clear();
			foreach (Control c in old)
			{
				RibbonLayout.Release(c);
				c.Dispose();
			}
			foreach (KryptonRibbonGroupContainer item in Items)
				if (item.Visible)
					_content.Controls.Add(item.CreateColumn());
			_content.ResumeLayout();
			PlaceCaption();
		}
	}

	/// <summary>Builds the rows of tool strips in which the items show.</summary>
	internal static class RibbonLayout
	{
		/// <summary>A borderless horizontal strip for one row of items.</summary>
		public static ToolStrip Row()
		{
			return new ToolStrip
			{
				GripStyle = ToolStripGripStyle.Hidden,
				Dock = DockStyle.None,
				AutoSize = true,
				CanOverflow = false,
				Padding = Padding.Empty,
				Margin = Padding.Empty,
				BackColor = KryptonManager.CurrentGlobalPalette.Background,
				RenderMode = ToolStripRenderMode.System,
				LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow
			};
		}

		/// <summary>A top-down column wrapping into further columns when full.</summary>
		public static FlowLayoutPanel Column()
		{
			return new FlowLayoutPanel
			{
				FlowDirection = FlowDirection.TopDown,
				WrapContents = true,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				MaximumSize = new Size(0, KryptonRibbonGroup.ContentHeight),
				Margin = new Padding(1, 0, 1, 0),
				Padding = Padding.Empty
			};
		}

		/// <summary>Takes the items out of the strips of a column being dropped, so they can be shown again.</summary>
		public static void Release(Control c)
		{
			ToolStrip strip = c as ToolStrip;
			if (strip != null)
				strip.Items.Clear();
			foreach (Control child in c.Controls)
				Release(child);
		}
	}
}
