using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SysaVel.Framework.Model;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model.Viewing;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
	/// <summary>
	/// The element tree of the gauge designer: a node for each element of the instrument. A
	/// click selects the element, the designer's selection is marked in the tree, and a node
	/// dragged onto a composite's node moves the element into it (an undoable step).
	/// </summary>
	[ToolboxItem(false)]
	public class TreeViewControl : UserControl
	{
		private readonly TreeView tree = new TreeView();
		private Instrument instrument;
		private IServiceProvider serviceProvider;
		private ISelection selection;
		private bool updating;
		private TreeNode dropNode;

		public TreeViewControl()
		{
			tree.Dock = DockStyle.Fill;
			tree.HideSelection = false;
			tree.AllowDrop = true;
			tree.AfterSelect += new TreeViewEventHandler(Tree_AfterSelect);
			tree.ItemDrag += new ItemDragEventHandler(Tree_ItemDrag);
			tree.DragOver += new DragEventHandler(Tree_DragOver);
			tree.DragDrop += new DragEventHandler(Tree_DragDrop);
			tree.DragLeave += delegate { SetDropNode(null); };
			Controls.Add(tree);
			DragNodeFontColor = Color.Black;
			DropNodeColor = Color.Yellow;
			SelectActiveNodeColor = Color.SkyBlue;
			SelectNodeColor = Color.LightBlue;
		}

		public Color DragNodeFontColor { get; set; }
		public Color DropNodeColor { get; set; }
		public Color SelectActiveNodeColor { get; set; }
		public Color SelectNodeColor { get; set; }

		/// <summary>The view manager whose view is repainted when the tree changes the model.</summary>
		[Browsable(false)]
		public ViewManager Manager { get; set; }

		[Browsable(false)]
		public Instrument Instrument
		{
			get { return instrument; }
			set
			{
				instrument = value;
				UpdateTreeView();
			}
		}

		/// <summary>The designer's services (selection, undo stack).</summary>
		[Browsable(false)]
		public IServiceProvider ServiceProvider
		{
			get { return serviceProvider; }
			set
			{
				serviceProvider = value;
				selection = value == null ? null : (ISelection)value.GetService(typeof(ISelection));
			}
		}

		/// <summary>Builds the nodes again from the instrument and marks the selection.</summary>
		public void UpdateTreeView()
		{
			updating = true;
			tree.BeginUpdate();
			try
			{
				tree.Nodes.Clear();
				if (instrument != null)
				{
					TreeNode root = CreateNode(instrument);
					tree.Nodes.Add(root);
					root.ExpandAll();
				}
				MarkSelection(tree.Nodes);
			}
			finally
			{
				tree.EndUpdate();
				updating = false;
			}
		}

		private static TreeNode CreateNode(Element element)
		{
			TreeNode node = new TreeNode(element.ToString());
			node.Tag = element;
			Composite composite = element as Composite;
			if (composite != null)
				foreach (Element child in composite.Elements)
					node.Nodes.Add(CreateNode(child));
			return node;
		}

		private void MarkSelection(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				Color back = tree.BackColor;
				if (selection != null && selection.SelectedObjects.Contains(node.Tag))
				{
					back = selection.Primary == node.Tag ? SelectActiveNodeColor : SelectNodeColor;
					if (selection.Primary == node.Tag)
						tree.SelectedNode = node;
				}
				node.BackColor = back;
				MarkSelection(node.Nodes);
			}
		}

		private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (updating || selection == null || e.Node == null)
				return;
			selection.Select(e.Node.Tag, SysaVel.Framework.Model.Design.SelectionMode.Replace);
			if (Manager != null)
				Manager.Invalidate();
		}

		private void Tree_ItemDrag(object sender, ItemDragEventArgs e)
		{
			TreeNode node = e.Item as TreeNode;
			if (node == null || node.Tag == instrument)
				return;
			Color old = node.ForeColor;
			node.ForeColor = DragNodeFontColor;
			DoDragDrop(node, DragDropEffects.Move);
			node.ForeColor = old;
			SetDropNode(null);
		}

		private TreeNode TargetNode(DragEventArgs e)
		{
			TreeNode dragged = (TreeNode)e.Data.GetData(typeof(TreeNode));
			TreeNode target = tree.GetNodeAt(tree.PointToClient(new Point(e.X, e.Y)));
			if (dragged == null || target == null || !(target.Tag is Composite))
				return null;
			for (TreeNode n = target; n != null; n = n.Parent)
				if (n == dragged)
					return null;
			return target;
		}

		private void Tree_DragOver(object sender, DragEventArgs e)
		{
			TreeNode target = TargetNode(e);
			e.Effect = target == null ? DragDropEffects.None : DragDropEffects.Move;
			SetDropNode(target);
		}

		private void SetDropNode(TreeNode node)
		{
			if (dropNode == node)
				return;
			if (dropNode != null)
				MarkSelection(tree.Nodes);
			dropNode = node;
			if (dropNode != null)
				dropNode.BackColor = DropNodeColor;
		}

		/// <summary>Moves the dragged element to the end of the target composite's elements.</summary>
		private void Tree_DragDrop(object sender, DragEventArgs e)
		{
			TreeNode target = TargetNode(e);
			TreeNode dragged = (TreeNode)e.Data.GetData(typeof(TreeNode));
			SetDropNode(null);
			if (target == null)
				return;
			Element element = (Element)dragged.Tag;
			Composite destination = (Composite)target.Tag;
			IList from = element.Parent.Elements;
			IList to = destination.Elements;
			int index = from.IndexOf(element);
			IUndoStack stack = serviceProvider == null ? null : (IUndoStack)serviceProvider.GetService(typeof(IUndoStack));
			if (stack != null)
				stack.BeginTransaction();
			from.Remove(element);
			to.Add(element);
			if (stack != null)
			{
				stack.AddCommand(new DeleteCommand(element, from, index));
				stack.AddCommand(new AddCommand(element, to, to.Count - 1));
				stack.Commit();
			}
			element.Recalculate();
			instrument.Invalidate();
			UpdateTreeView();
			if (Manager != null)
				Manager.Invalidate();
		}
	}

	/// <summary>
	/// A drop-down button of the element tool bars that stands for a group of element buttons:
	/// it can be checked like a button, and shows the image of its last inner item.
	/// </summary>
	[ToolboxItem(false)]
	public class ToolStripDropDownButton : System.Windows.Forms.ToolStripDropDownButton
	{
		private readonly System.Collections.Generic.List<ToolStripItem> internalItems = new System.Collections.Generic.List<ToolStripItem>();
		private bool isChecked;

		/// <summary>The element buttons the drop-down groups.</summary>
		public System.Collections.Generic.IList<ToolStripItem> InternalItems
		{
			get { return internalItems; }
		}

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				isChecked = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (isChecked)
				e.Graphics.FillRectangle(SystemBrushes.ControlLight, new System.Drawing.Rectangle(Point.Empty, Size));
			base.OnPaint(e);
		}
	}
}
