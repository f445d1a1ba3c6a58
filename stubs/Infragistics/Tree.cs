// Stands in for the Infragistics WinForms controls: UltraTree and its nodes, as a WinForms
// TreeView of TreeNodes with keys, the active node, the selected nodes and the AfterSelect event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum SelectType { None, Single }
    public enum ShowExpansionIndicator { Default, Always, Never }
    public enum Scrollbar { Default, None, ShowIfNeeded, VerticalAndHorizontal }

    /// <summary>Settings of a tree or node: looks and the selection type.</summary>
    public class Override
    {
        private Appearance nodeAppearance, expandedNodeAppearance, selectedNodeAppearance;

        public Appearance NodeAppearance { get { return nodeAppearance ?? (nodeAppearance = new Appearance()); } set { nodeAppearance = value; } }
        public Appearance ExpandedNodeAppearance { get { return expandedNodeAppearance ?? (expandedNodeAppearance = new Appearance()); } set { expandedNodeAppearance = value; } }
        public Appearance SelectedNodeAppearance { get { return selectedNodeAppearance ?? (selectedNodeAppearance = new Appearance()); } set { selectedNodeAppearance = value; } }
        public SelectType SelectionType { get; set; }
        public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
        public DefaultableBoolean ReserveCheckBoxSpace { get; set; }
        public DefaultableBoolean ReserveImageSpace { get; set; }
    }

    public class UltraTreeColumnSet
    {
        public UIElementBorderStyle BorderStyleCell { get; set; }
    }

    public class UltraTreeColumnSettings
    {
        public UltraTreeColumnSet RootColumnSet { get; set; }
    }

    public class SelectedNodesCollection : IEnumerable
    {
        private readonly List<UltraTreeNode> list = new List<UltraTreeNode>();
        private readonly UltraTree tree;

        internal SelectedNodesCollection(UltraTree pTree) { tree = pTree; }

        public int Count { get { return list.Count; } }
        public UltraTreeNode this[int index] { get { return list[index]; } }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
        internal List<UltraTreeNode> Items { get { return list; } }

        public void Clear()
        {
            list.Clear();
            if (tree != null && tree.SelectedNode != null)
                tree.ClearSelectedNode();
        }
    }

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
        public SelectedNodesCollection NewSelections { get; private set; }
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    /// <summary>The child nodes of a tree or node, found by index or by key.</summary>
    public class TreeNodesCollection : IEnumerable
    {
        private readonly TreeNodeCollection nodes;

        internal TreeNodesCollection(TreeNodeCollection pNodes) { nodes = pNodes; }

        public int Count { get { return nodes.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)nodes[index]; } }

        public UltraTreeNode this[string key]
        {
            get
            {
                foreach (UltraTreeNode n in nodes)
                    if (n.Key == key)
                        return n;
                return null;
            }
        }

        public UltraTreeNode Add(string key)
        {
            return Add(key, key);
        }

        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode n = new UltraTreeNode(key, text);
            nodes.Add(n);
            return n;
        }

        public void AddRange(UltraTreeNode[] range) { nodes.AddRange(range); }
        public void Clear() { nodes.Clear(); }

        public IEnumerator GetEnumerator()
        {
            List<UltraTreeNode> list = new List<UltraTreeNode>();
            foreach (TreeNode n in nodes)
                list.Add((UltraTreeNode)n);
            return list.GetEnumerator();
        }
    }

    /// <summary>A tree node with a key; a disabled node is grey and cannot be selected.</summary>
    public class UltraTreeNode : TreeNode
    {
        private Override nodeOverride;
        private bool enabled = true;

        public UltraTreeNode() { }

        public UltraTreeNode(string key, string text) : base(text)
        {
            Key = key;
        }

        public string Key { get { return Name; } set { Name = value; } }
        public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }
        public new UltraTreeNode Parent { get { return base.Parent as UltraTreeNode; } }
        public Override Override { get { return nodeOverride ?? (nodeOverride = new Override()); } set { nodeOverride = value; } }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                ForeColor = value ? Color.Empty : SystemColors.GrayText;
            }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public bool Selected
        {
            get { return IsSelected; }
            set
            {
                UltraTree tree = TreeView as UltraTree;
                if (tree == null)
                    return;
                if (value)
                    tree.SelectedNode = this;
                else if (tree.SelectedNode == this)
                    tree.ClearSelectedNode();
            }
        }
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        private readonly SelectedNodesCollection selectedNodes;
        private readonly UltraTreeColumnSettings columnSettings = new UltraTreeColumnSettings();
        private Override treeOverride = new Override();
        private Appearance appearance;
        private UIElementBorderStyle borderStyle;
        private UltraTreeNode activeNode;

        public UltraTree()
        {
            selectedNodes = new SelectedNodesCollection(this);
            Appearance = new Appearance();
        }

        public new event AfterNodeSelectEventHandler AfterSelect;

        public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }
        public SelectedNodesCollection SelectedNodes { get { return selectedNodes; } }
        public UltraTreeColumnSettings ColumnSettings { get { return columnSettings; } }
        public Override Override { get { return treeOverride; } set { treeOverride = value ?? new Override(); } }
        public Color ImageTransparentColor { get; set; }
        public Color NodeConnectorColor { get { return LineColor; } set { LineColor = value; } }
        public new Scrollbar Scrollable { get { return base.Scrollable ? Scrollbar.ShowIfNeeded : Scrollbar.None; } set { base.Scrollable = value != Scrollbar.None; } }
        public DefaultableBoolean UseOsThemes { get; set; }

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                if (appearance != null)
                    appearance.Changed -= Appearance_Changed;
                appearance = value ?? new Appearance();
                appearance.Changed += Appearance_Changed;
                Appearance_Changed(null, EventArgs.Empty);
            }
        }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            EditorLook.Apply(this, appearance, c => base.BackColor = c, c => base.ForeColor = c);
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>The node with the focus: the one last clicked or selected.</summary>
        public UltraTreeNode ActiveNode
        {
            get { return activeNode != null && activeNode.TreeView == this ? activeNode : null; }
            set
            {
                activeNode = value;
                if (value != null && value.TreeView == this)
                    SelectedNode = value;
            }
        }

        internal void ClearSelectedNode()
        {
            SelectedNode = null;
            selectedNodes.Items.Clear();
        }

        /// <summary>A click makes the node under the mouse active before the Click event.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            UltraTreeNode node = GetNodeAt(e.Location) as UltraTreeNode;
            if (node != null && node.Enabled)
                activeNode = node;
            base.OnMouseDown(e);
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            UltraTreeNode node = e.Node as UltraTreeNode;
            if (node != null && !node.Enabled)
                e.Cancel = true;
            base.OnBeforeSelect(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            UltraTreeNode node = e.Node as UltraTreeNode;
            selectedNodes.Items.Clear();
            if (node != null)
            {
                selectedNodes.Items.Add(node);
                activeNode = node;
            }
            if (AfterSelect != null)
                AfterSelect(this, new SelectEventArgs(selectedNodes));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
