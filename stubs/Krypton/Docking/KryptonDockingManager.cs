// Stands in for the Krypton docking (ComponentFactory.Krypton.Docking) that part 008's ribbon
// designer uses for its tool windows: a managed control gets docked spaces at its edges (a panel
// with a splitter, a caption with the page commands, and a tab per page), auto-hidden groups (a
// strip of page buttons at an edge whose page slides out over the content), and floating windows
// owned by the managed form. The manager knows where each page is, shows and hides pages, and
// saves and loads that layout as XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Workspace;

namespace ComponentFactory.Krypton.Docking
{
	public enum DockingEdge { Top, Bottom, Left, Right }

	public enum DockingLocation { None, Docked, Floating, AutoHidden, Workspace, Navigator }

	/// <summary>The texts of the page commands.</summary>
	public class DockingManagerStrings
	{
		public DockingManagerStrings()
		{
			TextAutoHide = "Auto Hide";
			TextClose = "Close";
			TextDock = "Dock";
			TextFloat = "Float";
			TextTabbedDocument = "Tabbed Document";
		}

		public string TextAutoHide { get; set; }
		public string TextClose { get; set; }
		public string TextDock { get; set; }
		public string TextFloat { get; set; }
		public string TextTabbedDocument { get; set; }
	}

	/// <summary>A document area that pages may be docked into; the designer keeps its tool pages out of it.</summary>
	public class KryptonDockableWorkspace : Panel, ISupportInitialize
	{
		public KryptonDockableWorkspace()
		{
			Root = new KryptonWorkspaceSequence { WorkspaceControl = this };
		}

		public bool AutoHiddenHost { get; set; }
		public CompactFlags CompactFlags { get; set; }
		public KryptonWorkspaceSequence Root { get; private set; }
		public bool ShowMaximizeButton { get; set; }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public abstract class KryptonDockingElement
	{
		internal KryptonDockingElement(KryptonDockingManager manager, string name)
		{
			Manager = manager;
			Name = name;
		}

		public string Name { get; private set; }
		internal KryptonDockingManager Manager { get; private set; }
	}

	public class KryptonDockingWorkspace : KryptonDockingElement
	{
		internal KryptonDockingWorkspace(KryptonDockingManager manager, KryptonDockableWorkspace workspace) : base(manager, "Workspace")
		{
			DockableWorkspaceControl = workspace;
		}

		public KryptonDockableWorkspace DockableWorkspaceControl { get; private set; }
	}

	public class KryptonDockingFloating : KryptonDockingElement
	{
		internal KryptonDockingFloating(KryptonDockingManager manager, Form owner) : base(manager, "Floating") { OwnerForm = owner; }
		internal Form OwnerForm { get; private set; }
	}

	/// <summary>A managed control: the edges at which pages are docked or auto-hidden.</summary>
	public class KryptonDockingControl : KryptonDockingElement
	{
		private readonly Dictionary<DockingEdge, KryptonDockingEdgeAutoHidden> _autoHidden = new Dictionary<DockingEdge, KryptonDockingEdgeAutoHidden>();
		internal readonly List<KryptonDockingDockspace> Dockspaces = new List<KryptonDockingDockspace>();

		internal KryptonDockingControl(KryptonDockingManager manager, string name, Control control) : base(manager, name)
		{
			Control = control;
		}

		public Control Control { get; private set; }

		internal KryptonDockingEdgeAutoHidden AutoHiddenEdge(DockingEdge edge)
		{
			KryptonDockingEdgeAutoHidden e;
			if (!_autoHidden.TryGetValue(edge, out e))
				_autoHidden[edge] = e = new KryptonDockingEdgeAutoHidden(this, edge);
			return e;
		}

		internal IEnumerable<KryptonDockingEdgeAutoHidden> AutoHiddenEdges { get { return _autoHidden.Values; } }

		/// <summary>
		/// Orders the docked parts so the auto-hidden strips sit outermost, then the docked panels,
		/// then their splitters, and the control's own content fills the rest.
		/// </summary>
		internal void Arrange()
		{
			Control.SuspendLayout();
			foreach (KryptonDockingDockspace d in Dockspaces)
				if (d.Splitter.Parent == Control) d.Splitter.SendToBack();
			foreach (KryptonDockingDockspace d in Dockspaces)
				if (d.View.Parent == Control) d.View.SendToBack();
			foreach (KryptonDockingEdgeAutoHidden e in _autoHidden.Values)
				if (e.Strip.Parent == Control) e.Strip.SendToBack();
			Control.ResumeLayout();
		}
	}

	/// <summary>An element showing pages: a docked space, a floating window or an auto-hidden group.</summary>
	public abstract class KryptonDockingPageHolder : KryptonDockingElement
	{
		internal readonly List<KryptonPage> Pages = new List<KryptonPage>();

		internal KryptonDockingPageHolder(KryptonDockingManager manager, string name) : base(manager, name) { }

		internal abstract DockingLocation Location { get; }
		internal abstract DockingEdge Edge { get; }

		internal void Add(KryptonPage page)
		{
			Pages.Add(page);
			Show(page);
		}

		internal void Remove(KryptonPage page)
		{
			Pages.Remove(page);
			Unshow(page);
		}

		protected abstract void Show(KryptonPage page);
		protected abstract void Unshow(KryptonPage page);
	}

	/// <summary>Pages shown in a tab control, with a caption naming the selected one and the page commands.</summary>
	public abstract class KryptonDockingTabbedHolder : KryptonDockingPageHolder
	{
		private readonly Label _title;
		internal readonly TabControl Tabs;
		internal readonly Panel Frame;

		internal KryptonDockingTabbedHolder(KryptonDockingManager manager, string name) : base(manager, name)
		{
			Frame = new Panel { Dock = DockStyle.Fill };
			Tabs = new TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
			Tabs.SelectedIndexChanged += delegate { UpdateTitle(); };
			Panel header = new Panel { Dock = DockStyle.Top, Height = 22, BackColor = SystemColors.ActiveCaption };
			_title = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.ActiveCaptionText };
			FlowLayoutPanel commands = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 44, Padding = Padding.Empty, FlowDirection = FlowDirection.LeftToRight };
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Opening += delegate { FillCommands(menu.Items); };
			Button menuButton = CaptionButton("\u25BE");
			menuButton.Click += delegate { menu.Show(menuButton, new Point(0, menuButton.Height)); };
			Button close = CaptionButton("\u00D7");
			close.Click += delegate
			{
				KryptonPage p = SelectedPage;
				if (p != null) Manager.HidePage(p);
			};
			commands.Controls.Add(menuButton);
			commands.Controls.Add(close);
			header.Controls.Add(_title);
			header.Controls.Add(commands);
			Frame.Controls.Add(Tabs);
			Frame.Controls.Add(header);
		}

		private static Button CaptionButton(string text)
		{
			Button b = new Button { Text = text, FlatStyle = FlatStyle.Flat, Size = new Size(20, 20), Margin = new Padding(1), Padding = Padding.Empty, TabStop = false, BackColor = SystemColors.Control, Font = new Font(SystemFonts.DefaultFont.FontFamily, 7f) };
			b.FlatAppearance.BorderSize = 0;
			return b;
		}

		internal KryptonPage SelectedPage
		{
			get { return Tabs.SelectedTab == null || Tabs.SelectedTab.Controls.Count == 0 ? null : Tabs.SelectedTab.Controls[0] as KryptonPage; }
		}

		public void SelectPage(string uniqueName)
		{
			foreach (TabPage tab in Tabs.TabPages)
				if (tab.Controls.Count > 0 && ((KryptonPage)tab.Controls[0]).UniqueName == uniqueName)
					Tabs.SelectedTab = tab;
			UpdateTitle();
		}

		protected override void Show(KryptonPage page)
		{
			TabPage tab = new TabPage(page.Text);
			page.Dock = DockStyle.Fill;
			tab.Controls.Add(page);
			page.Changed += OnPageChanged;
			Tabs.TabPages.Add(tab);
			UpdateTitle();
		}

		protected override void Unshow(KryptonPage page)
		{
			page.Changed -= OnPageChanged;
			TabPage tab = page.Parent as TabPage;
			if (tab != null)
			{
				tab.Controls.Remove(page);
				Tabs.TabPages.Remove(tab);
				tab.Dispose();
			}
			UpdateTitle();
		}

		private void OnPageChanged(object sender, EventArgs e)
		{
			KryptonPage page = (KryptonPage)sender;
			if (page.Parent is TabPage) page.Parent.Text = page.Text;
			UpdateTitle();
		}

		private void UpdateTitle()
		{
			KryptonPage p = SelectedPage;
			_title.Text = p == null ? "" : p.TextTitle;
		}

		/// <summary>The commands of the selected page: float or dock, auto hide, close.</summary>
		private void FillCommands(ToolStripItemCollection items)
		{
			items.Clear();
			KryptonPage page = SelectedPage;
			if (page == null) return;
			DockingManagerStrings s = Manager.Strings;
			if (Location == DockingLocation.Floating)
				items.Add(s.TextDock, null, delegate { Manager.DockPage(page, Manager.LastEdge(page)); });
			else if (page.AreFlagsSet(KryptonPageFlags.DockingAllowFloating))
				items.Add(s.TextFloat, null, delegate { Manager.FloatPage(page); });
			if (page.AreFlagsSet(KryptonPageFlags.DockingAllowAutoHidden))
				items.Add(s.TextAutoHide, null, delegate { Manager.AutoHidePage(page, Manager.LastEdge(page)); });
			items.Add(s.TextClose, null, delegate { Manager.HidePage(page); });
		}
	}

	/// <summary>Pages docked at an edge of a managed control, with a splitter to size them.</summary>
	public class KryptonDockingDockspace : KryptonDockingTabbedHolder
	{
		private readonly KryptonDockingControl _control;
		private readonly DockingEdge _edge;
		internal readonly Panel View;
		internal readonly Splitter Splitter;

		internal KryptonDockingDockspace(KryptonDockingControl control, DockingEdge edge) : base(control.Manager, "Dockspace")
		{
			_control = control;
			_edge = edge;
			DockStyle dock = edge == DockingEdge.Left ? DockStyle.Left : edge == DockingEdge.Right ? DockStyle.Right : edge == DockingEdge.Top ? DockStyle.Top : DockStyle.Bottom;
			View = new Panel { Dock = dock, Width = 260, Height = 180 };
			View.Controls.Add(Frame);
			Splitter = new Splitter { Dock = dock };
		}

		internal override DockingLocation Location { get { return DockingLocation.Docked; } }
		internal override DockingEdge Edge { get { return _edge; } }

		protected override void Show(KryptonPage page)
		{
			base.Show(page);
			if (View.Parent == null)
			{
				_control.Control.Controls.Add(View);
				_control.Control.Controls.Add(Splitter);
				_control.Arrange();
			}
		}

		protected override void Unshow(KryptonPage page)
		{
			base.Unshow(page);
			if (Pages.Count == 0 && View.Parent != null)
			{
				_control.Control.Controls.Remove(Splitter);
				_control.Control.Controls.Remove(View);
			}
		}
	}

	/// <summary>Pages in a tool window owned by the managed form; closing the window hides them.</summary>
	public class KryptonDockingFloatspace : KryptonDockingTabbedHolder
	{
		private readonly DockingEdge _edge;
		internal readonly Form Window;

		internal KryptonDockingFloatspace(KryptonDockingManager manager, Form owner, DockingEdge edge) : base(manager, "Floatspace")
		{
			_edge = edge;
			Window = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(280, 360), StartPosition = FormStartPosition.CenterParent };
			Window.Owner = owner;
			Window.Controls.Add(Frame);
			Window.FormClosing += (s, e) =>
			{
				if (e.CloseReason != CloseReason.UserClosing) return;
				e.Cancel = true;
				foreach (KryptonPage p in Pages.ToArray())
					Manager.HidePage(p);
			};
		}

		internal override DockingLocation Location { get { return DockingLocation.Floating; } }
		internal override DockingEdge Edge { get { return _edge; } }

		protected override void Show(KryptonPage page)
		{
			base.Show(page);
			Window.Text = page.TextTitle;
			if (!Window.Visible) Window.Show();
		}

		protected override void Unshow(KryptonPage page)
		{
			base.Unshow(page);
			if (Pages.Count == 0) Window.Hide();
		}
	}

	/// <summary>The strip of auto-hidden groups at one edge of a managed control and the panel their pages slide out in.</summary>
	public class KryptonDockingEdgeAutoHidden : KryptonDockingElement
	{
		private readonly KryptonDockingControl _control;
		private readonly KryptonAutoHiddenSlidePanel _slidePanel;
		internal readonly FlowLayoutPanel Strip;
		internal readonly DockingEdge Edge;

		internal KryptonDockingEdgeAutoHidden(KryptonDockingControl control, DockingEdge edge) : base(control.Manager, edge.ToString())
		{
			_control = control;
			Edge = edge;
			bool horizontal = edge == DockingEdge.Top || edge == DockingEdge.Bottom;
			Strip = new FlowLayoutPanel
			{
				Dock = edge == DockingEdge.Left ? DockStyle.Left : edge == DockingEdge.Right ? DockStyle.Right : edge == DockingEdge.Top ? DockStyle.Top : DockStyle.Bottom,
				FlowDirection = horizontal ? FlowDirection.LeftToRight : FlowDirection.TopDown,
				Height = 26,
				Width = 26,
				WrapContents = false
			};
			_slidePanel = new KryptonAutoHiddenSlidePanel(control.Control, edge);
		}

		internal KryptonAutoHiddenSlidePanel SlidePanel { get { return _slidePanel; } }

		internal void Attach(KryptonDockingAutoHiddenGroup group)
		{
			Strip.Controls.Add(group.AutoHiddenGroupControl);
			if (Strip.Parent == null)
			{
				_control.Control.Controls.Add(Strip);
				_control.Arrange();
			}
		}

		internal void Detach(KryptonDockingAutoHiddenGroup group)
		{
			Strip.Controls.Remove(group.AutoHiddenGroupControl);
			if (Strip.Controls.Count == 0 && Strip.Parent != null)
				_control.Control.Controls.Remove(Strip);
		}
	}

	/// <summary>Pages auto-hidden at an edge: a button for each in the edge's strip.</summary>
	public class KryptonDockingAutoHiddenGroup : KryptonDockingPageHolder
	{
		private readonly KryptonDockingEdgeAutoHidden _edge;
		private readonly ToolStrip _buttons;

		internal KryptonDockingAutoHiddenGroup(KryptonDockingEdgeAutoHidden edge) : base(edge.Manager, "AutoHiddenGroup")
		{
			_edge = edge;
			bool horizontal = edge.Edge == DockingEdge.Top || edge.Edge == DockingEdge.Bottom;
			_buttons = new ToolStrip
			{
				GripStyle = ToolStripGripStyle.Hidden,
				Dock = DockStyle.None,
				AutoSize = true,
				CanOverflow = false,
				LayoutStyle = horizontal ? ToolStripLayoutStyle.HorizontalStackWithOverflow : ToolStripLayoutStyle.VerticalStackWithOverflow
			};
		}

		/// <summary>The strip of page buttons of this group.</summary>
		public Control AutoHiddenGroupControl { get { return _buttons; } }

		internal override DockingLocation Location { get { return DockingLocation.AutoHidden; } }
		internal override DockingEdge Edge { get { return _edge.Edge; } }
		internal KryptonDockingEdgeAutoHidden EdgeElement { get { return _edge; } }

		protected override void Show(KryptonPage page)
		{
			ToolStripButton b = new ToolStripButton(page.Text, page.ImageSmall) { Tag = page };
			b.Click += delegate
			{
				if (_edge.SlidePanel.Page == page) _edge.SlidePanel.SlideIn();
				else _edge.SlidePanel.SlideOut(page, _buttons, true);
			};
			_buttons.Items.Add(b);
			if (_buttons.Items.Count == 1) _edge.Attach(this);
		}

		protected override void Unshow(KryptonPage page)
		{
			if (_edge.SlidePanel.Page == page) _edge.SlidePanel.SlideIn();
			foreach (ToolStripItem item in _buttons.Items)
				if (item.Tag == page)
				{
					_buttons.Items.Remove(item);
					break;
				}
			if (_buttons.Items.Count == 0) _edge.Detach(this);
		}
	}

	/// <summary>The panel in which an auto-hidden page slides out over the managed control's content.</summary>
	public class KryptonAutoHiddenSlidePanel : Panel
	{
		private readonly Control _host;
		private readonly DockingEdge _edge;
		private readonly Label _title;
		private readonly Panel _body;

		internal KryptonAutoHiddenSlidePanel(Control host, DockingEdge edge)
		{
			_host = host;
			_edge = edge;
			Visible = false;
			BorderStyle = BorderStyle.FixedSingle;
			_body = new Panel { Dock = DockStyle.Fill };
			_title = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
			Controls.Add(_body);
			Controls.Add(_title);
		}

		/// <summary>The page now slid out, or null.</summary>
		public KryptonPage Page { get; private set; }

		/// <summary>Shows the page in the panel along the edge, next to the group's strip.</summary>
		public void SlideOut(KryptonPage page, Control group, bool withFocus)
		{
			if (Page != null && Page != page)
				SlideIn();
			Page = page;
			_title.Text = page.TextTitle;
			page.Dock = DockStyle.Fill;
			_body.Controls.Add(page);
			if (Parent != _host)
				_host.Controls.Add(this);
			Rectangle area = _host.DisplayRectangle;
			Control strip = group != null ? group.Parent : null;
			int stripSize = strip == null ? 0 : (_edge == DockingEdge.Top || _edge == DockingEdge.Bottom ? strip.Height : strip.Width);
			switch (_edge)
			{
				case DockingEdge.Bottom: Bounds = new Rectangle(area.Left, area.Bottom - stripSize - 200, area.Width, 200); break;
				case DockingEdge.Top: Bounds = new Rectangle(area.Left, area.Top + stripSize, area.Width, 200); break;
				case DockingEdge.Left: Bounds = new Rectangle(area.Left + stripSize, area.Top, 260, area.Height); break;
				default: Bounds = new Rectangle(area.Right - stripSize - 260, area.Top, 260, area.Height); break;
			}
			// The page appears at once, at a fixed 200 or 260 pixels. It stays out until its
			// button is clicked again, the page is hidden, or another page slides out. Krypton
			// animates the slide and slides the page back in when focus leaves it.
			Visible = true;
			BringToFront();
			if (withFocus)
				page.Focus();
		}

		/// <summary>Hides the slid-out page again.</summary>
		public void SlideIn()
		{
			if (Page != null)
				_body.Controls.Remove(Page);
			Page = null;
			Visible = false;
		}
	}

	public class KryptonDockingManager : Component
	{
		private readonly Dictionary<string, KryptonDockingControl> _controls = new Dictionary<string, KryptonDockingControl>();
		private readonly List<KryptonPage> _pages = new List<KryptonPage>();
		private readonly Dictionary<KryptonPage, KryptonDockingPageHolder> _location = new Dictionary<KryptonPage, KryptonDockingPageHolder>();
		private readonly Dictionary<KryptonPage, KryptonDockingPageHolder> _hiddenFrom = new Dictionary<KryptonPage, KryptonDockingPageHolder>();
		private readonly Dictionary<KryptonPage, DockingEdge> _edges = new Dictionary<KryptonPage, DockingEdge>();
		private KryptonDockingFloating _floating;

		public KryptonDockingManager()
		{
			Strings = new DockingManagerStrings();
		}

		public DockingManagerStrings Strings { get; private set; }

		public KryptonDockingWorkspace ManageWorkspace(KryptonDockableWorkspace workspace)
		{
			return new KryptonDockingWorkspace(this, workspace);
		}

		public KryptonDockingControl ManageControl(Control control, KryptonDockingWorkspace workspace)
		{
			return ManageControl("Control", control, workspace);
		}

		/// <summary>
		/// This stub ignores the workspace argument and adds docked spaces and strips straight to
		/// the control, ordered by Arrange. Krypton uses the workspace as the inner-most element
		/// that the docked spaces surround.
		/// </summary>
		public KryptonDockingControl ManageControl(string name, Control control, KryptonDockingWorkspace workspace)
		{
			KryptonDockingControl c = new KryptonDockingControl(this, name, control);
			_controls[name] = c;
			return c;
		}

		public KryptonDockingFloating ManageFloating(Form form)
		{
			return _floating = new KryptonDockingFloating(this, form);
		}

		public KryptonDockingDockspace AddDockspace(string path, DockingEdge edge, KryptonPage[] pages)
		{
			KryptonDockingDockspace d = new KryptonDockingDockspace(Control(path), edge);
			Control(path).Dockspaces.Add(d);
			foreach (KryptonPage p in pages)
				Place(p, d);
			return d;
		}

		public KryptonDockingAutoHiddenGroup AddAutoHiddenGroup(string path, DockingEdge edge, KryptonPage[] pages)
		{
			KryptonDockingAutoHiddenGroup g = new KryptonDockingAutoHiddenGroup(Control(path).AutoHiddenEdge(edge));
			foreach (KryptonPage p in pages)
				Place(p, g);
			return g;
		}

		/// <summary>
		/// Here a path that matches no managed control falls back to any managed control, and this
		/// only throws when no control is managed at all. Krypton rejects a path it cannot resolve.
		/// </summary>
		private KryptonDockingControl Control(string path)
		{
			KryptonDockingControl c;
			if (_controls.TryGetValue(path, out c)) return c;
			foreach (KryptonDockingControl any in _controls.Values) return any;
			throw new InvalidOperationException("No managed control named " + path);
		}

		/// <summary>Moves a page into a holder, out of wherever it was.</summary>
		private void Place(KryptonPage page, KryptonDockingPageHolder holder)
		{
			if (!_pages.Contains(page)) _pages.Add(page);
			KryptonDockingPageHolder old;
			if (_location.TryGetValue(page, out old)) old.Remove(page);
			_hiddenFrom.Remove(page);
			_location[page] = holder;
			if (holder.Location != DockingLocation.Floating) _edges[page] = holder.Edge;
			holder.Add(page);
		}

		public void RemoveAllPages(bool disposePage)
		{
			foreach (KeyValuePair<KryptonPage, KryptonDockingPageHolder> e in new List<KeyValuePair<KryptonPage, KryptonDockingPageHolder>>(_location))
				e.Value.Remove(e.Key);
			_location.Clear();
			_hiddenFrom.Clear();
			if (disposePage)
				foreach (KryptonPage p in _pages) p.Dispose();
			_pages.Clear();
		}

		public bool IsPageShowing(KryptonPage page) { return _location.ContainsKey(page); }

		/// <summary>Shows a hidden page where it was last; a page never placed docks at the right.</summary>
		public void ShowPage(KryptonPage page)
		{
			if (IsPageShowing(page)) return;
			KryptonDockingPageHolder holder;
			if (_hiddenFrom.TryGetValue(page, out holder))
				Place(page, holder);
			else
				DockPage(page, LastEdge(page));
		}

		public void HidePage(KryptonPage page)
		{
			KryptonDockingPageHolder holder;
			if (!_location.TryGetValue(page, out holder)) return;
			holder.Remove(page);
			_location.Remove(page);
			_hiddenFrom[page] = holder;
		}

		internal DockingEdge LastEdge(KryptonPage page)
		{
			DockingEdge e;
			return _edges.TryGetValue(page, out e) ? e : DockingEdge.Right;
		}

		/// <summary>Docks a page at an edge, into the docked space already there or a new one.</summary>
		internal void DockPage(KryptonPage page, DockingEdge edge)
		{
			KryptonDockingControl c = Control("Control");
			KryptonDockingDockspace target = c.Dockspaces.Find(d => d.Edge == edge);
			if (target == null)
			{
				target = new KryptonDockingDockspace(c, edge);
				c.Dockspaces.Add(target);
			}
			Place(page, target);
			target.SelectPage(page.UniqueName);
		}

		internal void AutoHidePage(KryptonPage page, DockingEdge edge)
		{
			Place(page, new KryptonDockingAutoHiddenGroup(Control("Control").AutoHiddenEdge(edge)));
		}

		internal void FloatPage(KryptonPage page)
		{
			Form owner = _floating != null ? _floating.OwnerForm : Control("Control").Control.FindForm();
			Place(page, new KryptonDockingFloatspace(this, owner, LastEdge(page)));
		}

		public DockingLocation FindPageLocation(string uniqueName)
		{
			KryptonDockingPageHolder h = FindPageElement(uniqueName) as KryptonDockingPageHolder;
			return h == null ? DockingLocation.None : h.Location;
		}

		public KryptonDockingElement FindPageElement(string uniqueName)
		{
			foreach (KeyValuePair<KryptonPage, KryptonDockingPageHolder> e in _location)
				if (e.Key.UniqueName == uniqueName)
					return e.Value;
			return null;
		}

		public KryptonDockingEdgeAutoHidden FindDockingEdgeAutoHidden(string uniqueName)
		{
			KryptonDockingAutoHiddenGroup g = FindPageElement(uniqueName) as KryptonDockingAutoHiddenGroup;
			return g == null ? null : g.EdgeElement;
		}

		/// <summary>The layout as XML in the given encoding: where each page is and at which edge.</summary>
		public byte[] SaveConfigToArray(Encoding encoding)
		{
			// The XML written here is a small format of its own, a DockingConfig root with one
			// Page element per known page. It is not the layout Krypton writes, so a configuration
			// saved by the library does not load into this stub, and the reverse.
			MemoryStream ms = new MemoryStream();
			using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = encoding, Indent = false }))
			{
				w.WriteStartElement("DockingConfig");
				foreach (KryptonPage page in _pages)
				{
					KryptonDockingPageHolder h;
					bool shown = _location.TryGetValue(page, out h);
					w.WriteStartElement("Page");
					w.WriteAttributeString("UniqueName", page.UniqueName);
					w.WriteAttributeString("Location", shown ? h.Location.ToString() : DockingLocation.None.ToString());
					w.WriteAttributeString("Edge", LastEdge(page).ToString());
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
			return ms.ToArray();
		}

		/// <summary>Puts the known pages back where a saved layout has them.</summary>
		public void LoadConfigFromArray(byte[] buffer)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(new MemoryStream(buffer));
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Page"))
			{
				KryptonPage page = _pages.Find(p => p.UniqueName == e.GetAttribute("UniqueName"));
				// This stub skips a saved page that matches no known page. Krypton instead raises
				// an event so the application can create such a page while the layout loads.
				if (page == null) continue;
				DockingEdge edge = (DockingEdge)Enum.Parse(typeof(DockingEdge), e.GetAttribute("Edge"));
				switch ((DockingLocation)Enum.Parse(typeof(DockingLocation), e.GetAttribute("Location")))
				{
					case DockingLocation.Docked: DockPage(page, edge); break;
					case DockingLocation.AutoHidden: AutoHidePage(page, edge); break;
					case DockingLocation.Floating: FloatPage(page); break;
					default: HidePage(page); break;
				}
			}
		}
	}
}
