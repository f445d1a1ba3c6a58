// Stands in for the items of the Krypton ribbon (ComponentFactory.Krypton.Ribbon): the containers
// a group holds (triples, lines, clusters, galleries, separators) and the items inside them
// (buttons, cluster buttons, colour button, check box, combo box, text box, numeric up-down,
// label) and the quick access toolbar buttons. Each item keeps one WinForms tool strip item that
// shows it; the item's state (text, image, checked, enabled, values) is pushed into it and the
// tool strip item's input comes back as the Krypton events. Written from part 008's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
	public enum GroupItemSize { Small, Medium, Large }

	public enum GroupButtonType { Push, Check, DropDown, Split }

	/// <summary>Data of a gallery's GalleryDropMenu event: the menu about to drop, for the handler to add to.</summary>
	public class GalleryDropMenuEventArgs : CancelEventArgs
	{
		public GalleryDropMenuEventArgs(KryptonContextMenu menu) { KryptonContextMenu = menu; }
		public KryptonContextMenu KryptonContextMenu { get; private set; }
	}

	public abstract class KryptonRibbonGroupItem : Component
	{
		private bool _visible = true, _enabled = true;

		public bool Visible
		{
			get { return _visible; }
			set { if (_visible != value) { _visible = value; Relayout(); } }
		}

		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; Sync(); }
		}

		/// <summary>
		/// KeyTip is only stored and no key tip is ever shown in this stub, whereas the Krypton
		/// ribbon shows each item's key tip over it when key tips are turned on with the Alt key.
		/// </summary>
		public string KeyTip { get; set; }
		public object Tag { get; set; }

		/// <summary>The group or container holding the item.</summary>
		internal object Owner { get; set; }

		internal KryptonRibbonGroup Group
		{
			get
			{
				object o = Owner;
				while (o is KryptonRibbonGroupItem)
					o = ((KryptonRibbonGroupItem)o).Owner;
				return o as KryptonRibbonGroup;
			}
		}

		/// <summary>Has the group lay its containers out again.</summary>
		internal void Relayout()
		{
			KryptonRibbonGroup g = Group;
			if (g != null) g.Relayout();
		}

		/// <summary>Pushes the item's state into its tool strip items.</summary>
		internal virtual void Sync() { }

		/// <summary>The tool strip items showing the item at a size.</summary>
		internal virtual ToolStripItem[] GetViews(GroupItemSize size) { return new ToolStripItem[0]; }

		internal static Image Blank(int size)
		{
			Bitmap bmp = new Bitmap(size, size);
			using (Graphics g = Graphics.FromImage(bmp))
				g.DrawRectangle(SystemPens.ControlDark, 1, 1, size - 3, size - 3);
			return bmp;
		}

		internal static string Join(string line1, string line2)
		{
			return ((line1 ?? "") + " " + (line2 ?? "")).Trim();
		}
	}

	public abstract class KryptonRibbonGroupContainer : KryptonRibbonGroupItem
	{
		/// <summary>The control showing the container as a column of its group.</summary>
		internal abstract Control CreateColumn();

		/// <summary>A collection of items owned by this container.</summary>
		internal RibbonCollection<KryptonRibbonGroupItem> NewItems()
		{
			return new RibbonCollection<KryptonRibbonGroupItem>((item, added) =>
			{
				item.Owner = added ? this : null;
				Relayout();
			});
		}

		/// <summary>A column of rows, one row of tool strip items per entry.</summary>
		internal static Control Rows(IEnumerable<ToolStripItem[]> rows)
		{
			FlowLayoutPanel column = RibbonLayout.Column();
			foreach (ToolStripItem[] views in rows)
			{
				ToolStrip row = RibbonLayout.Row();
				row.Items.AddRange(views);
				column.Controls.Add(row);
			}
			return column;
		}
	}

	/// <summary>Up to three items: side by side with large images, or one under another.</summary>
	public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
	{
		public KryptonRibbonGroupTriple()
		{
			Items = NewItems();
			MaximumSize = GroupItemSize.Large;
			MinimumSize = GroupItemSize.Small;
		}

		public RibbonCollection<KryptonRibbonGroupItem> Items { get; private set; }
		public GroupItemSize MaximumSize { get; set; }
		/// <summary>
		/// MinimumSize is stored but never read, so a triple always shows its MaximumSize however
		/// little room the group has; the Krypton ribbon instead shrinks a triple step by step
		/// toward MinimumSize when the group narrows.
		/// </summary>
		public GroupItemSize MinimumSize { get; set; }

		internal override Control CreateColumn()
		{
			List<ToolStripItem[]> rows = new List<ToolStripItem[]>();
			if (MaximumSize == GroupItemSize.Large)
			{
				List<ToolStripItem> row = new List<ToolStripItem>();
				foreach (KryptonRibbonGroupItem item in Items)
					if (item.Visible)
						row.AddRange(item.GetViews(GroupItemSize.Large));
				rows.Add(row.ToArray());
			}
			else
				foreach (KryptonRibbonGroupItem item in Items)
					if (item.Visible)
						rows.Add(item.GetViews(MaximumSize));
			return Rows(rows);
		}
	}

	/// <summary>Items on two lines, the first half on the first line.</summary>
	public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
	{
		public KryptonRibbonGroupLines()
		{
			Items = NewItems();
			MaximumSize = GroupItemSize.Large;
			MinimumSize = GroupItemSize.Small;
		}

		public RibbonCollection<KryptonRibbonGroupItem> Items { get; private set; }
		public GroupItemSize MaximumSize { get; set; }
		/// <summary>
		/// Both sizes are stored but never read: CreateColumn always asks for Medium views on two
		/// lines, whereas the Krypton ribbon picks the lines' size between these two bounds from
		/// the room the group has.
		/// </summary>
		public GroupItemSize MinimumSize { get; set; }

		internal override Control CreateColumn()
		{
			List<KryptonRibbonGroupItem> visible = new List<KryptonRibbonGroupItem>();
			foreach (KryptonRibbonGroupItem item in Items)
				if (item.Visible)
					visible.Add(item);
			int first = (visible.Count + 1) / 2;
			List<ToolStripItem> line1 = new List<ToolStripItem>(), line2 = new List<ToolStripItem>();
			for (int i = 0; i < visible.Count; i++)
				(i < first ? line1 : line2).AddRange(visible[i].GetViews(GroupItemSize.Medium));
			return Rows(new[] { line1.ToArray(), line2.ToArray() });
		}
	}

	/// <summary>Small buttons side by side.</summary>
	public class KryptonRibbonGroupCluster : KryptonRibbonGroupContainer
	{
		public KryptonRibbonGroupCluster() { Items = NewItems(); }

		public RibbonCollection<KryptonRibbonGroupItem> Items { get; private set; }

		internal override ToolStripItem[] GetViews(GroupItemSize size)
		{
			List<ToolStripItem> views = new List<ToolStripItem>();
			foreach (KryptonRibbonGroupItem item in Items)
				if (item.Visible)
					views.AddRange(item.GetViews(GroupItemSize.Small));
			if (views.Count > 0)
				views[views.Count - 1].Margin = new Padding(0, 1, 6, 2);
			return views.ToArray();
		}

		internal override Control CreateColumn() { return Rows(new[] { GetViews(GroupItemSize.Small) }); }
	}

	/// <summary>A vertical line between containers.</summary>
	public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
	{
		internal override Control CreateColumn()
		{
			Panel line = new Panel { Width = 2, Height = KryptonRibbonGroup.ContentHeight - 4, Margin = new Padding(3, 2, 3, 2) };
			line.Paint += (s, e) => ControlPaint.DrawBorder3D(e.Graphics, 0, 0, 2, line.Height, Border3DStyle.Etched, Border3DSide.Left);
			return line;
		}
	}

	/// <summary>Common part of the ribbon's push, check, drop-down and split buttons.</summary>
	public abstract class KryptonRibbonGroupButtonItem : KryptonRibbonGroupItem
	{
		private ToolStripItem _view;
		private GroupButtonType _viewType;
		private GroupItemSize _size = GroupItemSize.Medium;
		private string _textLine1, _textLine2 = "", _toolTipBody = "";
		private Image _imageSmall;
		private bool _checked;
		private GroupButtonType _buttonType = GroupButtonType.Push;

		internal KryptonRibbonGroupButtonItem(string text)
		{
			_textLine1 = text;
			_imageSmall = Blank(16);
		}

		public event EventHandler Click;

		/// <summary>Raised before the menu of a drop-down or split button drops.</summary>
		public event EventHandler<ContextMenuArgs> DropDown;

		public string TextLine1 { get { return _textLine1; } set { _textLine1 = value ?? ""; Sync(); } }
		public string TextLine2 { get { return _textLine2; } set { _textLine2 = value ?? ""; Sync(); } }
		public string ToolTipBody { get { return _toolTipBody; } set { _toolTipBody = value ?? ""; Sync(); } }
		public Image ImageSmall { get { return _imageSmall; } set { _imageSmall = value; Sync(); } }
		/// <summary>
		/// ShortcutKeys is only stored, so a key press never raises Click in this stub, whereas in
		/// Krypton pressing a button's shortcut keys fires the button's click.
		/// </summary>
		public Keys ShortcutKeys { get; set; }
		public KryptonContextMenu KryptonContextMenu { get; set; }

		public GroupButtonType ButtonType
		{
			get { return _buttonType; }
			set { if (_buttonType != value) { _buttonType = value; Relayout(); } }
		}

		public bool Checked
		{
			get { return _checked; }
			set
			{
				if (_checked == value) return;
				_checked = value;
				Sync();
			}
		}

		/// <summary>Raises Click, toggling Checked first for a check button, as a press of the button does.</summary>
		public void PerformClick()
		{
			if (_buttonType == GroupButtonType.Check)
				Checked = !Checked;
			EventHandler h = Click;
			if (h != null) h(this, EventArgs.Empty);
		}

		/// <summary>The large image, for buttons that have one.</summary>
		internal virtual Image LargeImage { get { return null; } }

		internal override ToolStripItem[] GetViews(GroupItemSize size)
		{
			if (_view == null || _viewType != _buttonType)
			{
				if (_view != null) _view.Dispose();
				_view = CreateView();
				_viewType = _buttonType;
			}
			_size = size;
			Sync();
			return new[] { _view };
		}

		private ToolStripItem CreateView()
		{
			switch (_buttonType)
			{
				case GroupButtonType.DropDown:
					ToolStripDropDownButton dd = new ToolStripDropDownButton();
					dd.DropDown = new ToolStripDropDownMenu();
					dd.DropDownOpening += delegate { FillDropDown(dd.DropDown); };
					return dd;
				case GroupButtonType.Split:
					ToolStripSplitButton split = new ToolStripSplitButton();
					split.DropDown = new ToolStripDropDownMenu();
					split.ButtonClick += delegate { PerformClick(); };
					split.DropDownOpening += delegate { FillDropDown(split.DropDown); };
					return split;
				default:
					ToolStripButton b = new ToolStripButton();
					b.Click += delegate { PerformClick(); };
					return b;
			}
		}

		private void FillDropDown(ToolStripDropDown dropDown)
		{
			ContextMenuArgs args = new ContextMenuArgs(KryptonContextMenu);
			EventHandler<ContextMenuArgs> h = DropDown;
			if (h != null) h(this, args);
			if (args.Cancel || KryptonContextMenu == null)
				dropDown.Items.Clear();
			else
				KryptonContextMenu.Fill(dropDown);
		}

		internal override void Sync()
		{
			if (_view == null) return;
			bool large = _size == GroupItemSize.Large && LargeImage != null;
			_view.Image = large ? LargeImage : _imageSmall;
			_view.ImageScaling = ToolStripItemImageScaling.None;
			_view.Text = _size == GroupItemSize.Small ? "" : Join(_textLine1, _textLine2);
			_view.DisplayStyle = _view.Text.Length == 0 ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
			_view.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
			_view.ToolTipText = _toolTipBody.Length > 0 ? _toolTipBody : Join(_textLine1, _textLine2);
			_view.Enabled = Enabled;
			ToolStripButton b = _view as ToolStripButton;
			if (b != null) b.Checked = _checked;
		}
	}

	public class KryptonRibbonGroupButton : KryptonRibbonGroupButtonItem
	{
		private Image _imageLarge = Blank(32);

		public KryptonRibbonGroupButton() : base("Button") { }

		public Image ImageLarge { get { return _imageLarge; } set { _imageLarge = value; Sync(); } }

		internal override Image LargeImage { get { return _imageLarge; } }
	}

	public class KryptonRibbonGroupClusterButton : KryptonRibbonGroupButtonItem
	{
		public KryptonRibbonGroupClusterButton() : base("") { }

		internal override ToolStripItem[] GetViews(GroupItemSize size) { return base.GetViews(GroupItemSize.Small); }
	}

	/// <summary>
	/// A split button choosing a colour from theme, standard and recent colours, "no colour" or the
	/// colour dialog; its image shows the selected colour in a strip at the bottom.
	/// </summary>
	public class KryptonRibbonGroupColorButton : KryptonRibbonGroupButton
	{
		private Color _selectedColor = Color.Red;
		private Image _imageSmallSource, _imageLargeSource;
		private readonly KryptonContextMenuColorColumns _theme = new KryptonContextMenuColorColumns(ColorScheme.OfficeThemes);
		private readonly KryptonContextMenuColorColumns _standard = new KryptonContextMenuColorColumns(ColorScheme.OfficeStandard);
		private readonly KryptonContextMenuColorColumns _recent = new KryptonContextMenuColorColumns(ColorScheme.None);
		private readonly KryptonContextMenuHeading _recentHeading = new KryptonContextMenuHeading("Recent Colors");
		private readonly KryptonContextMenuItem _noColor = new KryptonContextMenuItem("No Color");
		private readonly KryptonContextMenuItem _moreColors = new KryptonContextMenuItem("More Colors...");
		private readonly List<Color> _recentColors = new List<Color>();

		public KryptonRibbonGroupColorButton()
		{
			ButtonType = GroupButtonType.Split;
			TextLine1 = "Color";
			_imageSmallSource = ImageSmall;
			_imageLargeSource = ImageLarge;
			KryptonContextMenu menu = new KryptonContextMenu();
			menu.Items.AddRange(new KryptonContextMenuItemBase[]
			{
				new KryptonContextMenuHeading("Theme Colors"), _theme, new KryptonContextMenuSeparator(),
				new KryptonContextMenuHeading("Standard Colors"), _standard, new KryptonContextMenuSeparator(),
				_recentHeading, _recent,
				new KryptonContextMenuItems(new KryptonContextMenuItemBase[] { _noColor, _moreColors })
			});
			menu.Opening += delegate
			{
				_recentHeading.Visible = _recent.Visible = _recentColors.Count > 0;
				Color[][] columns = new Color[_recentColors.Count][];
				for (int i = 0; i < columns.Length; i++)
					columns[i] = new[] { _recentColors[i] };
				_recent.SetCustomColors(columns);
				_theme.SelectedColor = _standard.SelectedColor = _recent.SelectedColor = _selectedColor;
				_noColor.Checked = _selectedColor == Color.Empty;
			};
			EventHandler<ColorEventArgs> picked = (s, e) => SelectedColor = e.Color;
			EventHandler<ColorEventArgs> tracking = (s, e) => OnTrackingColor(e.Color);
			foreach (KryptonContextMenuColorColumns c in new[] { _theme, _standard, _recent })
			{
				c.SelectedColorChanged += picked;
				c.TrackingColor += tracking;
			}
			_noColor.Click += delegate { SelectedColor = Color.Empty; };
			_moreColors.Click += delegate
			{
				using (ColorDialog dlg = new ColorDialog { Color = _selectedColor, FullOpen = true })
					if (dlg.ShowDialog() == DialogResult.OK)
						SelectedColor = dlg.Color;
			};
			KryptonContextMenu = menu;
			PaintColor();
		}

		public event EventHandler<ColorEventArgs> SelectedColorChanged;
		public event EventHandler<ColorEventArgs> TrackingColor;

		private const int MaxRecentColors = 10;

		public Color SelectedColor
		{
			get { return _selectedColor; }
			set
			{
				if (_selectedColor == value) return;
				_selectedColor = value;
				if (!value.IsEmpty && !_theme.ContainsColor(value) && !_standard.ContainsColor(value)
					&& !_recentColors.Exists(c => c.ToArgb() == value.ToArgb()))
				{
					_recentColors.Insert(0, value);
					if (_recentColors.Count > MaxRecentColors)
						_recentColors.RemoveRange(MaxRecentColors, _recentColors.Count - MaxRecentColors);
				}
				PaintColor();
				EventHandler<ColorEventArgs> h = SelectedColorChanged;
				if (h != null) h(this, new ColorEventArgs(value));
			}
		}

		private void OnTrackingColor(Color color)
		{
			EventHandler<ColorEventArgs> h = TrackingColor;
			if (h != null) h(this, new ColorEventArgs(color));
		}

		/// <summary>Draws the selected colour into the bottom quarter of both images.</summary>
		private void PaintColor()
		{
			ImageSmall = Strip(_imageSmallSource, 16);
			ImageLarge = Strip(_imageLargeSource, 32);
		}

		private Image Strip(Image source, int size)
		{
			Bitmap bmp = source != null ? new Bitmap(source) : new Bitmap(size, size);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				Rectangle r = new Rectangle(0, bmp.Height * 3 / 4, bmp.Width, bmp.Height / 4);
				if (_selectedColor.IsEmpty)
					g.DrawRectangle(Pens.DarkGray, r.X, r.Y, r.Width - 1, r.Height - 1);
				else
					using (SolidBrush b = new SolidBrush(_selectedColor))
						g.FillRectangle(b, r);
			}
			return bmp;
		}
	}

	public class KryptonRibbonGroupLabel : KryptonRibbonGroupItem
	{
		private readonly ToolStripLabel _view = new ToolStripLabel();
		private string _textLine1 = "Label", _textLine2 = "", _toolTipBody = "";
		private Image _imageSmall;

		public KryptonRibbonGroupLabel() { Sync(); }

		public string TextLine1 { get { return _textLine1; } set { _textLine1 = value ?? ""; Sync(); } }
		public string TextLine2 { get { return _textLine2; } set { _textLine2 = value ?? ""; Sync(); } }
		public string ToolTipBody { get { return _toolTipBody; } set { _toolTipBody = value ?? ""; Sync(); } }
		public Image ImageSmall { get { return _imageSmall; } set { _imageSmall = value; Sync(); } }

		internal override void Sync()
		{
			_view.Text = Join(_textLine1, _textLine2);
			_view.Image = _imageSmall;
			_view.ToolTipText = _toolTipBody;
			_view.Enabled = Enabled;
		}

		internal override ToolStripItem[] GetViews(GroupItemSize size) { return new ToolStripItem[] { _view }; }
	}

	public class KryptonRibbonGroupCheckBox : KryptonRibbonGroupItem
	{
		private readonly CheckBox _box = new CheckBox { AutoSize = true, BackColor = Color.Transparent };
		private readonly ToolStripControlHost _view;
		private string _textLine1 = "CheckBox", _textLine2 = "", _toolTipBody = "";
		private bool _syncing;

		public KryptonRibbonGroupCheckBox()
		{
			_view = new ToolStripControlHost(_box);
			_box.CheckedChanged += delegate
			{
				if (_syncing) return;
				EventHandler h = CheckedChanged;
				if (h != null) h(this, EventArgs.Empty);
				h = Click;
				if (h != null) h(this, EventArgs.Empty);
			};
			Sync();
		}

		public event EventHandler Click;
		public event EventHandler CheckedChanged;

		public string TextLine1 { get { return _textLine1; } set { _textLine1 = value ?? ""; Sync(); } }
		public string TextLine2 { get { return _textLine2; } set { _textLine2 = value ?? ""; Sync(); } }
		public string ToolTipBody { get { return _toolTipBody; } set { _toolTipBody = value ?? ""; Sync(); } }

		public bool Checked
		{
			get { return _box.Checked; }
			set { _syncing = true; _box.Checked = value; _syncing = false; }
		}

		/// <summary>Toggles the check and raises CheckedChanged and Click, as a click on the box does.</summary>
		public void PerformClick() { _box.Checked = !_box.Checked; }

		internal override void Sync()
		{
			_box.Text = Join(_textLine1, _textLine2);
			_view.ToolTipText = _toolTipBody;
			_view.Enabled = Enabled;
		}

		internal override ToolStripItem[] GetViews(GroupItemSize size) { return new ToolStripItem[] { _view }; }
	}

	/// <summary>
	/// A combo box; it draws its own list entries so that it knows the entry under the pointer
	/// while the list is open, which it hands to OnTrackingIndex (-1 when the list closes).
	/// </summary>
	public class KryptonRibbonGroupComboBox : KryptonRibbonGroupItem
	{
		private readonly ToolStripComboBox _view = new ToolStripComboBox();
		private int _tracking = -1;
		private Size _minimumSize, _maximumSize;

		public KryptonRibbonGroupComboBox()
		{
			ComboBox box = _view.ComboBox;
			box.DrawMode = DrawMode.OwnerDrawFixed;
			box.DrawItem += OnDrawItem;
			box.DropDownClosed += delegate { Track(-1); };
			_view.SelectedIndexChanged += (s, e) => Raise(SelectedIndexChanged);
			_view.TextUpdate += (s, e) => Raise(TextUpdate);
			_view.TextChanged += (s, e) => Raise(TextChanged);
			_view.LostFocus += (s, e) => Raise(LostFocus);
			_view.KeyDown += (s, e) => { KeyEventHandler h = KeyDown; if (h != null) h(this, e); };
			_view.KeyUp += (s, e) => { KeyEventHandler h = KeyUp; if (h != null) h(this, e); };
		}

		public event EventHandler SelectedIndexChanged;
		public event EventHandler TextUpdate;
		public event EventHandler TextChanged;
		public event EventHandler LostFocus;
		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;

		/// <summary>The combo box control showing the item.</summary>
		public ComboBox ComboBox { get { return _view.ComboBox; } }

		public ComboBox.ObjectCollection Items { get { return _view.Items; } }
		public string Text { get { return _view.Text; } set { _view.Text = value; } }
		public int SelectedIndex { get { return _view.SelectedIndex; } set { _view.SelectedIndex = value; } }
		public ComboBoxStyle DropDownStyle { get { return _view.DropDownStyle; } set { _view.DropDownStyle = value; } }
		public bool Sorted { get { return _view.Sorted; } set { _view.Sorted = value; } }
		public AutoCompleteMode AutoCompleteMode { get { return _view.AutoCompleteMode; } set { _view.AutoCompleteMode = value; } }
		public AutoCompleteSource AutoCompleteSource { get { return _view.AutoCompleteSource; } set { _view.AutoCompleteSource = value; } }
		public int DropDownWidth { get { return _view.DropDownWidth; } set { _view.DropDownWidth = value; } }
		public bool FormattingEnabled { get { return _view.ComboBox.FormattingEnabled; } set { _view.ComboBox.FormattingEnabled = value; } }
		public int ItemHeight { get { return _view.ComboBox.ItemHeight; } set { _view.ComboBox.ItemHeight = value; } }
		public string ToolTipBody { get { return _view.ToolTipText; } set { _view.ToolTipText = value; } }

		/// <summary>The least width of the box (a zero height is ignored).</summary>
		public Size MinimumSize
		{
			get { return _minimumSize; }
			set { _minimumSize = value; if (value.Width > 0 && _view.Width < value.Width) _view.Width = value.Width; }
		}

		/// <summary>The greatest width of the box (a zero height is ignored).</summary>
		public Size MaximumSize
		{
			get { return _maximumSize; }
			set { _maximumSize = value; if (value.Width > 0) _view.Width = Math.Max(_minimumSize.Width, value.Width); }
		}

		/// <summary>Called when the entry under the pointer of the open list changes; -1 when the list closes.</summary>
		protected virtual void OnTrackingIndex(int index) { }

		private void Track(int index)
		{
			if (index == _tracking) return;
			_tracking = index;
			OnTrackingIndex(index);
		}

		private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				ComboBox box = _view.ComboBox;
				TextRenderer.DrawText(e.Graphics, box.GetItemText(box.Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
				if ((e.State & DrawItemState.Selected) != 0 && box.DroppedDown)
					Track(e.Index);
			}
			e.DrawFocusRectangle();
		}

		private void Raise(EventHandler h)
		{
			if (h != null) h(this, EventArgs.Empty);
		}

		internal override void Sync() { _view.Enabled = Enabled; }

		internal override ToolStripItem[] GetViews(GroupItemSize size) { return new ToolStripItem[] { _view }; }
	}

	/// <summary>A text box followed by its button specs.</summary>
	public class KryptonRibbonGroupTextBox : KryptonRibbonGroupItem
	{
		private readonly ToolStripTextBox _view = new ToolStripTextBox();
		private readonly Dictionary<ButtonSpecAny, ToolStripButton> _specViews = new Dictionary<ButtonSpecAny, ToolStripButton>();

		public KryptonRibbonGroupTextBox()
		{
			ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>();
			ButtonSpecs.Changed += delegate { Relayout(); };
			_view.TextChanged += delegate { EventHandler h = TextChanged; if (h != null) h(this, EventArgs.Empty); };
			_view.KeyDown += (s, e) => { KeyEventHandler h = KeyDown; if (h != null) h(this, e); };
		}

		public event EventHandler TextChanged;
		public event KeyEventHandler KeyDown;

		public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; private set; }

		/// <summary>The text box control showing the item.</summary>
		public TextBox TextBox { get { return _view.TextBox; } }

		public string Text { get { return _view.Text; } set { _view.Text = value; } }
		public string ToolTipBody { get { return _view.ToolTipText; } set { _view.ToolTipText = value; } }

		internal override void Sync() { _view.Enabled = Enabled; }

		internal override ToolStripItem[] GetViews(GroupItemSize size)
		{
			List<ToolStripItem> views = new List<ToolStripItem> { _view };
			foreach (ButtonSpecAny spec in ButtonSpecs)
			{
				ToolStripButton b;
				if (!_specViews.TryGetValue(spec, out b))
					_specViews[spec] = b = spec.CreateView();
				b.Margin = new Padding(0, 1, 0, 2);
				views.Add(b);
			}
			return views.ToArray();
		}
	}

	public class KryptonRibbonGroupNumericUpDown : KryptonRibbonGroupItem
	{
		private readonly NumericUpDown _box = new NumericUpDown { Width = 64 };
		private readonly ToolStripControlHost _view;

		public KryptonRibbonGroupNumericUpDown()
		{
			_view = new ToolStripControlHost(_box);
			_box.ValueChanged += delegate { EventHandler h = ValueChanged; if (h != null) h(this, EventArgs.Empty); };
		}

		public event EventHandler ValueChanged;

		public decimal Value { get { return _box.Value; } set { _box.Value = value; } }
		public decimal Minimum { get { return _box.Minimum; } set { _box.Minimum = value; } }
		public decimal Maximum { get { return _box.Maximum; } set { _box.Maximum = value; } }
		public decimal Increment { get { return _box.Increment; } set { _box.Increment = value; } }
		public int DecimalPlaces { get { return _box.DecimalPlaces; } set { _box.DecimalPlaces = value; } }
		public string ToolTipBody { get { return _view.ToolTipText; } set { _view.ToolTipText = value; } }

		internal override void Sync() { _view.Enabled = Enabled; }

		internal override ToolStripItem[] GetViews(GroupItemSize size) { return new ToolStripItem[] { _view }; }
	}

	/// <summary>
	/// A gallery: a row of LargeItemCount images from its ImageList with buttons to scroll it and
	/// to drop the whole list as a menu (to which GalleryDropMenu handlers add their entries).
	/// </summary>
	public class KryptonRibbonGroupGallery : KryptonRibbonGroupContainer
	{
		private int _selectedIndex = -1, _first;
		private CellGridHost _host;

		public KryptonRibbonGroupGallery()
		{
			LargeItemCount = 9;
			MediumItemCount = 3;
		}

		public event EventHandler SelectedIndexChanged;
		public event EventHandler<ImageSelectEventArgs> TrackingImage;
		public event EventHandler<GalleryDropMenuEventArgs> GalleryDropMenu;

		public ImageList ImageList { get; set; }
		public Image ImageLarge { get; set; }
		public int LargeItemCount { get; set; }
		/// <summary>
		/// MediumItemCount is set but never read, so the gallery always shows LargeItemCount
		/// images, whereas the Krypton gallery drops to MediumItemCount images when its group
		/// narrows.
		/// </summary>
		public int MediumItemCount { get; set; }
		public string ToolTipBody { get; set; }

		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				if (_selectedIndex == value) return;
				_selectedIndex = value;
				if (value >= 0 && (value < _first || value >= _first + LargeItemCount))
					_first = Math.Max(0, value - LargeItemCount + 1);
				if (_host != null) _host.Refill();
				EventHandler h = SelectedIndexChanged;
				if (h != null) h(this, EventArgs.Empty);
			}
		}

		private void OnTracking(int index)
		{
			EventHandler<ImageSelectEventArgs> h = TrackingImage;
			if (h != null) h(this, new ImageSelectEventArgs(ImageList, index));
		}

		/// <summary>Drops the menu of all images and of the entries the GalleryDropMenu handlers add.</summary>
		internal void DropMenu(Control below)
		{
			KryptonContextMenu menu = new KryptonContextMenu();
			KryptonContextMenuImageSelect select = new KryptonContextMenuImageSelect
			{
				ImageList = ImageList,
				LineItems = Math.Max(1, LargeItemCount),
				SelectedIndex = _selectedIndex
			};
			select.SelectedIndexChanged += delegate { SelectedIndex = select.SelectedIndex; };
			select.TrackingImage += (s, e) => OnTracking(e.ImageIndex);
			menu.Items.Add(select);
			GalleryDropMenuEventArgs args = new GalleryDropMenuEventArgs(menu);
			EventHandler<GalleryDropMenuEventArgs> h = GalleryDropMenu;
			if (h != null) h(this, args);
			if (!args.Cancel)
				menu.Show(this, below.PointToScreen(new Point(0, below.Height)));
		}

		internal override Control CreateColumn()
		{
			_host = new CellGridHost(this);
			return _host;
		}

		/// <summary>The gallery's column: the visible images and the scroll and drop buttons.</summary>
		private class CellGridHost : Panel
		{
			private readonly KryptonRibbonGroupGallery _owner;
			private readonly FlowLayoutPanel _buttons;
			private Control _grid;

			public CellGridHost(KryptonRibbonGroupGallery owner)
			{
				_owner = owner;
				Height = KryptonRibbonGroup.ContentHeight - 2;
				Margin = new Padding(2, 1, 2, 1);
				_buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, Width = 18, Padding = Padding.Empty };
				_buttons.Controls.Add(SmallButton("\u25B2", delegate { Scroll(-1); }));
				_buttons.Controls.Add(SmallButton("\u25BC", delegate { Scroll(1); }));
				_buttons.Controls.Add(SmallButton("\u25BE", delegate { _owner.DropMenu(this); }));
				Controls.Add(_buttons);
				Refill();
			}

			private static Button SmallButton(string text, EventHandler click)
			{
				Button b = new Button { Text = text, FlatStyle = FlatStyle.Flat, Size = new Size(16, 21), Margin = Padding.Empty, Padding = Padding.Empty, TabStop = false, Font = new Font(SystemFonts.DefaultFont.FontFamily, 6f) };
				b.FlatAppearance.BorderSize = 0;
				b.Click += click;
				return b;
			}

			private void Scroll(int step)
			{
				int count = _owner.ImageList == null ? 0 : _owner.ImageList.Images.Count;
				_owner._first = Math.Max(0, Math.Min(count - _owner.LargeItemCount, _owner._first + step * _owner.LargeItemCount));
				Refill();
			}

			public void Refill()
			{
				if (_grid != null)
				{
					Controls.Remove(_grid);
					_grid.Dispose();
					_grid = null;
				}
				ImageList list = _owner.ImageList;
				int width = 80;
				if (list != null && list.Images.Count > 0)
				{
					int count = Math.Max(1, _owner.LargeItemCount);
					_grid = KryptonContextMenuImageSelect.CreateGrid(list, _owner._first, _owner._first + count - 1, count, _owner._selectedIndex,
						i => _owner.OnTracking(i), i => _owner.SelectedIndex = i);
					if (_grid != null)
					{
						_grid.Location = new Point(0, Math.Max(0, (Height - _grid.Height) / 2));
						Controls.Add(_grid);
						width = _grid.Width;
					}
				}
				Width = width + _buttons.Width;
			}
		}
	}

	/// <summary>A button of the quick access toolbar.</summary>
	public class KryptonRibbonQATButton : Component
	{
		private ToolStripButton _view;
		private string _text = "QAT Button", _toolTipBody = "";
		private Image _image;
		private bool _enabled = true, _visible = true, _checked;

		public event EventHandler Click;

		public string Text { get { return _text; } set { _text = value ?? ""; Sync(); } }
		public string ToolTipBody { get { return _toolTipBody; } set { _toolTipBody = value ?? ""; Sync(); } }
		public Image Image { get { return _image; } set { _image = value; Sync(); } }
		public bool Enabled { get { return _enabled; } set { _enabled = value; Sync(); } }
		public bool Checked { get { return _checked; } set { _checked = value; Sync(); } }
		public bool Visible { get { return _visible; } set { _visible = value; Sync(); } }
		/// <summary>
		/// As with the group buttons, these shortcut keys are only stored and no key press ever
		/// reaches Click in this stub.
		/// </summary>
		public Keys ShortcutKeys { get; set; }
		public object Tag { get; set; }

		internal KryptonRibbon Ribbon { get; set; }

		public void PerformClick()
		{
			EventHandler h = Click;
			if (h != null) h(this, EventArgs.Empty);
		}

		internal ToolStripButton GetView()
		{
			if (_view == null)
			{
				_view = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Image };
				_view.Click += delegate { PerformClick(); };
				Sync();
			}
			return _view;
		}

		private void Sync()
		{
			if (_view == null) return;
			_view.Image = _image ?? KryptonRibbonGroupItem.Blank(16);
			_view.Text = _text;
			_view.ToolTipText = _toolTipBody.Length > 0 ? _toolTipBody : _text;
			_view.Enabled = _enabled;
			_view.Checked = _checked;
			_view.Visible = _visible;
		}
	}
}
