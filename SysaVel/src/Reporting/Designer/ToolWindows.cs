/*
 * Designer tool windows join a ReportDesigner through the Designer setter, which moves them
 * between designers' Tools lists. Each then gets updates through UpdateTool, whose flags say what
 * changed. The property grid, document tree, data sources tree and error list each refresh only on
 * the flags they need. They send user actions back to the designer: property edits as
 * ObjectPropertyChanged calls, tree clicks as selection changes followed by UpdateView, and field
 * drags as a ReportDragData expression. The page tab control draws its own tabs and raises events
 * when the current tab changes or a tab is moved.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.DOM;
using IContainerControl = SysaVel.Reporting.DOM.IContainerControl;

namespace SysaVel.Reporting.Designer
{
	/// <summary>A tool window of the designer: it registers with its designer and follows its updates.</summary>
	[ToolboxItem(false)]
	public class DesignerToolWindow : UserControl, IDesignerTool
	{
		private ReportDesigner designer;

		[Browsable(false)]
		[DefaultValue(null)]
		public ReportDesigner Designer
		{
			get { return designer; }
			set
			{
				// Leaves the old designer's tool list first, so the window is listed only in the
				// current designer's Tools; assigning null just detaches it, and assigning the
				// same designer removes and re-adds it.
				if (designer != null)
					designer.Tools.Remove(this);
				designer = value;
				if (designer != null)
					designer.Tools.Add(this);
			}
		}

		/// <summary>
		/// Does nothing here; subclasses override it and check the flags of arg so they refresh
		/// only on the changes they depend on.
		/// </summary>
		public virtual void UpdateTool(DesignerToolArgs arg)
		{
		}

		/// <summary>
		/// Does nothing here; a subclass may override it to show the text.
		/// </summary>
		public virtual void SetStatusText(string text)
		{
		}
	}

	/// <summary>
	/// The property window: the properties of the selected controls (or of the document); every
	/// change made here is an undoable command of the designer, and the editors of the
	/// properties reach the designer as a service.
	/// </summary>
	public class DesignerPropertyGrid : DesignerToolWindow
	{
		private readonly PropertyGrid grid = new PropertyGrid();

		public DesignerPropertyGrid()
		{
			grid.Dock = DockStyle.Fill;
			grid.ToolbarVisible = false;
			// Every edit made in the grid is reported to the designer from this handler.
			grid.PropertyValueChanged += grid_PropertyValueChanged;
			Controls.Add(grid);
		}

		public PropertyGrid PropertyGrid
		{
			get { return grid; }
		}

		public override void UpdateTool(DesignerToolArgs arg)
		{
			// Only selection, document and init updates change what the grid shows; other updates,
			// such as error list updates, are ignored.
			if (Designer == null || !(arg.SelectionChange || arg.DocumentChanged || arg.Init))
				return;
			// A new site is built on each refresh, so editors reach the current designer's
			// services; without a document the grid has no site.
			grid.Site = Designer.Document == null ? null : new DesignerSite(Designer);
			// Several selected objects are shown together so that an edit applies to all of them;
			// one selected object, or none, shows that object or else the document itself.
			if (Designer.Document == null)
				grid.SelectedObject = null;
			else if (Designer.Selection.Selection.Count > 1)
				grid.SelectedObjects = Designer.Selection.SelectedObjects;
			else
				grid.SelectedObject = Designer.Selection.SelectedObject ?? Designer.Document;
		}

		private void grid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// Rows without a property descriptor are not reported.
			if (Designer == null || e.ChangedItem == null || e.ChangedItem.PropertyDescriptor == null)
				return;
			GridItem item = e.ChangedItem;
			// An edit of a nested sub-property is reported as a change of its top-level property,
			// because the loop walks up while the parent is still a property row. Example: editing
			// Size.Width reports Size.
			while (item.Parent != null && item.Parent.GridItemType == GridItemType.Property)
				item = item.Parent;
			PropertyDescriptor pd = item.PropertyDescriptor;
			IReportDesignerService service = Designer;
			// The grid's old value belongs to the nested row, so for a walked-up property no old
			// value is known and null is passed.
			object oldValue = item == e.ChangedItem ? e.OldValue : null;
			// Each selected object gets its own call, with the new value read back from that
			// object.
			foreach (object component in grid.SelectedObjects)
				service.ObjectPropertyChanged(component, pd.Name, oldValue, pd.GetValue(component));
			// Redraws the grid so it shows the values as read after the change.
			grid.Refresh();
		}

		/// <summary>Gives the property editors the designer (IReportDesignerService) as a service.</summary>
		private class DesignerSite : ISite
		{
			private readonly ReportDesigner designer;

			public DesignerSite(ReportDesigner designer)
			{
				this.designer = designer;
			}

			public IComponent Component { get { return designer; } }
			public IContainer Container { get { return null; } }
			public bool DesignMode { get { return false; } }
			/// <summary>
			/// Assigning a name through the site does nothing; the name always comes from the
			/// designer.
			/// </summary>
			public string Name { get { return designer.Name; } set { } }

			public object GetService(Type serviceType)
			{
				// Forwarded as is; the site adds no services of its own.
				return ((IServiceProvider)designer).GetService(serviceType);
			}
		}
	}

	/// <summary>The tree of the document: its pages and their controls; a click selects the control.</summary>
	public class DesignerDocumentTree : DesignerToolWindow
	{
		private readonly TreeView tree = new TreeView();
		private readonly Label caption = new Label();
		/// <summary>
		/// True while UpdateTool changes the tree, so the AfterSelect events it triggers are not
		/// treated as user clicks and sent back to the designer.
		/// </summary>
		private bool updating;

		public DesignerDocumentTree()
		{
			caption.Dock = DockStyle.Top;
			caption.Height = 18;
			tree.Dock = DockStyle.Fill;
			tree.HideSelection = false;
			tree.AfterSelect += tree_AfterSelect;
			Controls.Add(tree);
			// Added after the tree so that the top-docked caption is laid out first and the
			// filling tree takes the space below it.
			Controls.Add(caption);
		}

		public string Caption
		{
			get { return caption.Text; }
			set { caption.Text = value; }
		}

		public TreeView Tree
		{
			get { return tree; }
		}

		public override void UpdateTool(DesignerToolArgs arg)
		{
			if (Designer == null)
				return;
			updating = true;
			try
			{
				// The tree is rebuilt only on a document change or on init; a selection change
				// only moves the highlighted node.
				if (arg.DocumentChanged || arg.Init)
					Fill();
				// With no main selection the document's root node is chosen; if the object has no
				// node, SelectedNode becomes null.
				if (arg.SelectionChange || arg.DocumentChanged || arg.Init)
					tree.SelectedNode = Find(tree.Nodes, Designer.Selection.Main ?? (object)Designer.Document);
			}
			finally
			{
				updating = false;
			}
		}

		private void Fill()
		{
			tree.BeginUpdate();
			tree.Nodes.Clear();
			Document document = Designer.Document;
			if (document != null)
			{
				TreeNode root = new TreeNode(document.Name);
				root.Tag = document;
				foreach (Page page in document.Pages)
					root.Nodes.Add(CreateNode(page));
				tree.Nodes.Add(root);
				// Fully expanded so every control is visible without clicking.
				tree.ExpandAll();
			}
			tree.EndUpdate();
		}

		private static TreeNode CreateNode(ReportControl control)
		{
			// The label is the control's name followed by its type name, localised from the
			// Reporting.Controls strings with the type name as fallback; for example, a TextBox
			// named Title shows "Title (TextBox)" when there is no translation.
			TreeNode node = new TreeNode(control.Name + " (" + Language.CurrentLanguage.GetString("Reporting.Controls", control.GetType().Name, control.GetType().Name) + ")");
			node.Tag = control;
			// Containers recurse, so nested controls appear under their parent at any depth.
			IContainerControl container = control as IContainerControl;
			if (container != null)
				foreach (ReportControl child in container.Controls)
					node.Nodes.Add(CreateNode(child));
			return node;
		}

		/// <summary>
		/// Depth-first search that compares tags by reference; it returns the first node whose tag
		/// is that very object, or null.
		/// </summary>
		private static TreeNode Find(TreeNodeCollection nodes, object tag)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Tag == tag)
					return node;
				TreeNode found = Find(node.Nodes, tag);
				if (found != null)
					return found;
			}
			return null;
		}

		private void tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (updating || Designer == null || e.Node == null)
				return;
			ReportControl control = e.Node.Tag as ReportControl;
			// Choosing a page node also switches the designer to that page.
			if (control is Page)
				Designer.PageNumber = Designer.Document.Pages.IndexOf((Page)control);
			// The root node's tag is the Document, which is not a ReportControl, so clicking it
			// selects the document object.
			if (control != null)
				Designer.Selection.Select(control);
			else
				Designer.Selection.SelectedObject = Designer.Document;
			// The args carry only SelectionChange, so if they reach this window's UpdateTool it
			// re-selects the node instead of rebuilding the tree.
			DesignerToolArgs args = new DesignerToolArgs();
			args.SelectionChange = true;
			Designer.UpdateView(args);
		}
	}

	/// <summary>The data sources the designer knows and their fields; a field dragged onto a band makes a text box bound to it.</summary>
	public class DesignerDataSourcesTree : DesignerToolWindow
	{
		private readonly TreeView tree = new TreeView();

		public DesignerDataSourcesTree()
		{
			tree.Dock = DockStyle.Fill;
			tree.ItemDrag += tree_ItemDrag;
			Controls.Add(tree);
		}

		public TreeView Tree
		{
			get { return tree; }
		}

		public override void UpdateTool(DesignerToolArgs arg)
		{
			// Only init and document changes refresh the list.
			if (Designer == null || !(arg.Init || arg.DocumentChanged))
				return;
			tree.BeginUpdate();
			tree.Nodes.Clear();
			IDataSourceManager manager = Designer.DataSourceManager;
			if (manager != null)
				foreach (string name in manager.GetKnownDataSourceNames())
				{
					TreeNode node = new TreeNode(name);
					// Source nodes carry the bare source name; the drag handler ignores them
					// because they have no parent.
					node.Tag = name;
					try
					{
						// Fields come from a navigator over the source; a null navigator leaves
						// the node without children.
						DataNavigator navigator = DataNavigator.CreateNavigator(manager.GetDataSource(name));
						if (navigator != null)
							AddFields(node, navigator, name);
					}
					catch (Exception)
					{
						// A source that can't be read shows without fields.
					}
					tree.Nodes.Add(node);
				}
			tree.EndUpdate();
		}

		/// <summary>
		/// Each node's tag is its dotted path from the source, and child navigators recurse so
		/// nested relations show at any depth. Example: source Orders, child navigator Lines and
		/// field Qty give "Orders.Lines.Qty".
		/// </summary>
		private static void AddFields(TreeNode node, DataNavigator navigator, string path)
		{
			foreach (string field in GetFieldNames(navigator))
			{
				TreeNode child = new TreeNode(field);
				child.Tag = path + "." + field;
				node.Nodes.Add(child);
			}
			foreach (DataNavigator nav in navigator.GetChildNavigators())
			{
				TreeNode child = new TreeNode(nav.Name);
				child.Tag = path + "." + nav.Name;
				AddFields(child, nav, path + "." + nav.Name);
				node.Nodes.Add(child);
			}
		}

		/// <summary>The names of the fields of the navigator's records (the columns of a table).</summary>
		internal static IEnumerable<string> GetFieldNames(DataNavigator navigator)
		{
			// A typed list gives its columns even with no rows; otherwise the first item's
			// properties are used, so an untyped list that is empty or starts with null yields no
			// fields.
			System.Collections.IList list = navigator.GetList();
			PropertyDescriptorCollection properties = null;
			if (list is ITypedList)
				properties = ((ITypedList)list).GetItemProperties(null);
			else if (list != null && list.Count > 0 && list[0] != null)
				properties = TypeDescriptor.GetProperties(list[0]);
			if (properties != null)
				foreach (PropertyDescriptor pd in properties)
					yield return pd.Name;
		}

		private void tree_ItemDrag(object sender, ItemDragEventArgs e)
		{
			TreeNode node = e.Item as TreeNode;
			// Only nodes with a parent (fields and child navigators, not sources) can be dragged;
			// the field Orders.Qty, for example, is dragged as the expression
			// GetData("Orders.Qty").
			if (node != null && node.Parent != null)
				DoDragDrop(new ReportDragData("GetData(\"" + node.Tag + "\")"), DragDropEffects.Copy);
		}
	}

	/// <summary>What is dragged from the data sources tree: the expression a new text box binds.</summary>
	[Serializable]
	public class ReportDragData
	{
		private readonly string expression;

		public ReportDragData(string expression)
		{
			this.expression = expression;
		}

		public string Expression
		{
			get { return expression; }
		}
	}

	/// <summary>The errors of the last script check, with the line of each.</summary>
	public class DesignerErrorList : DesignerToolWindow
	{
		private readonly ListView list = new ListView();

		public DesignerErrorList()
		{
			list.Dock = DockStyle.Fill;
			list.View = System.Windows.Forms.View.Details;
			list.FullRowSelect = true;
			list.Columns.Add(Language.CurrentLanguage.GetString("Reporting.Designer.DesignerErrorList", "Line", "Line"), 60);
			list.Columns.Add(Language.CurrentLanguage.GetString("Reporting.Designer.DesignerErrorList", "Description", "Description"), 500);
			Controls.Add(list);
		}

		public ListView List
		{
			get { return list; }
		}

		public override void UpdateTool(DesignerToolArgs arg)
		{
			// Only updates flagged UpdateErrorList touch the list; it is cleared before the
			// results are read, so missing results leave it empty.
			if (Designer == null || !arg.UpdateErrorList)
				return;
			list.Items.Clear();
			CompilerResults results = Designer.CompilerResults;
			if (results == null)
				return;
			// Each error shows its line number and message, in the order of results.Errors.
			foreach (CompilerError error in results.Errors)
				list.Items.Add(new ListViewItem(new string[] { error.Line.ToString(), error.ErrorText }));
		}
	}

	/// <summary>The page tabs under the designer's page: one per page; dragging a tab moves the page.</summary>
	[ToolboxItem(false)]
	internal abstract class DesignerPageTabBase : UserControl
	{
		/// <summary>
		/// Raised after Index changes, including when a tab is clicked.
		/// </summary>
		public event EventHandler IndexChanged;
		/// <summary>
		/// Raised with the old and new positions when a tab is dropped on another tab.
		/// </summary>
		public event PageOrderEventHandler OrderChanged;

		public abstract string[] Tabs { get; set; }
		public abstract int Index { get; set; }

		protected void OnIndexChanged()
		{
			if (IndexChanged != null)
				IndexChanged(this, EventArgs.Empty);
		}

		protected void OnOrderChanged(int oldPosition, int newPosition)
		{
			if (OrderChanged != null)
				OrderChanged(this, new PageOrderEventArgs(oldPosition, newPosition));
		}
	}

	internal class DesignerPageTab : DesignerPageTabBase
	{
		/// <summary>
		/// Starts empty so painting and hit testing work before Tabs is set; null is also stored as
		/// empty.
		/// </summary>
		private string[] tabs = new string[0];
		private int index;
		/// <summary>
		/// The tab pressed with the left button, or -1 when no move is under way.
		/// </summary>
		private int dragFrom = -1;

		public DesignerPageTab()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}

		public override string[] Tabs
		{
			get { return tabs; }
			set { tabs = value ?? new string[0]; Invalidate(); }
		}

		public override int Index
		{
			get { return index; }
			set
			{
				// Setting the current index again raises nothing, so clicking the current tab does
				// not fire IndexChanged.
				if (index == value)
					return;
				index = value;
				Invalidate();
				OnIndexChanged();
			}
		}

		/// <summary>
		/// Tabs sit side by side from x = 2, and the left edge of tab i is the sum of the widths of
		/// the tabs before it. Example: widths 50 and 40 put tab 1 at x = 52 and tab 2 at x = 92.
		/// </summary>
		private Rectangle TabBounds(Graphics g, int i)
		{
			int x = 2;
			for (int k = 0; k < i; k++)
				x += TabWidth(g, k);
			return new Rectangle(x, 0, TabWidth(g, i), Height - 1);
		}

		private int TabWidth(Graphics g, int i)
		{
			// The text width in the control's Font, truncated to whole pixels, plus 6 pixels on
			// each side, which matches the text offset used in OnPaint.
			return (int)g.MeasureString(tabs[i], Font).Width + 12;
		}

		/// <summary>
		/// Hits are tested on x only, at y = 1, since tabs span the full height; returns -1 left of
		/// the first tab or past the last one.
		/// </summary>
		private int TabAt(int x)
		{
			using (Graphics g = CreateGraphics())
				for (int i = 0; i < tabs.Length; i++)
					if (TabBounds(g, i).Contains(x, 1))
						return i;
			return -1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < tabs.Length; i++)
			{
				Rectangle r = TabBounds(e.Graphics, i);
				// The current tab is drawn white and the others in the control colour.
				e.Graphics.FillRectangle(i == index ? Brushes.White : SystemBrushes.Control, r);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
				e.Graphics.DrawString(tabs[i], Font, SystemBrushes.ControlText, r.X + 6, r.Y + 2);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int i = TabAt(e.X);
			// Any button selects the tab, but only the left button can start a move.
			dragFrom = e.Button == MouseButtons.Left ? i : -1;
			if (i >= 0)
				Index = i;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			int i = TabAt(e.X);
			// A move is reported only when a left press and the release land on two different
			// tabs; releasing outside every tab cancels it.
			if (dragFrom >= 0 && i >= 0 && i != dragFrom)
				OnOrderChanged(dragFrom, i);
			dragFrom = -1;
		}
	}

	/// <summary>A menu item that shows information: clicking it does nothing and leaves the menu open.</summary>
	internal class IgnoreClickToolStripMenuItem : ToolStripMenuItem
	{
		public IgnoreClickToolStripMenuItem()
		{
			Font = new Font(Font, FontStyle.Bold);
		}

		/// <summary>
		/// Not calling base.OnClick means Click handlers attached to the item never run.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
		}
	}
}
