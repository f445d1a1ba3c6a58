using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    /// <summary>
    /// The data sources a manager knows, as a tree: each source with its related lists under it
    /// (and their fields, when asked); a node's path is the source's name followed by the names
    /// of the lists, joined by dots, as a band's DataSource names them.
    /// </summary>
    internal class DataSourceTreeView : TreeView
    {
        public IDataSourceManager Manager { get; set; }

        /// <summary>The path of the selected node (empty when none is selected).</summary>
        public string CurrentPath
        {
            get { return SelectedNode == null ? string.Empty : (string)SelectedNode.Tag ?? string.Empty; }
        }

        /// <summary>Fills the tree from the manager and selects the node of the path given.</summary>
        public void BuildTree(string currentPath, bool expandCurrent, bool showFields)
        {
            BeginUpdate();
            Nodes.Clear();
            if (Manager != null)
                foreach (string name in Manager.GetKnownDataSourceNames())
                {
                    TreeNode node = new TreeNode(name);
                    node.Tag = name;
                    try
                    {
                        DataNavigator navigator = DataNavigator.CreateNavigator(Manager.GetDataSource(name));
                        if (navigator != null)
                            AddChildren(node, navigator, name, showFields);
                    }
                    catch (Exception)
                    {
                        // A source that can't be read shows without its lists.
                    }
                    Nodes.Add(node);
                }
            TreeNode current = Find(Nodes, currentPath);
            if (current != null)
            {
                SelectedNode = current;
                if (expandCurrent)
                    current.EnsureVisible();
            }
            EndUpdate();
        }

        private static TreeNode Find(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode node in nodes)
            {
                if (string.Equals((string)node.Tag, path, StringComparison.OrdinalIgnoreCase))
                    return node;
                TreeNode found = Find(node.Nodes, path);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static void AddChildren(TreeNode node, DataNavigator navigator, string path, bool showFields)
        {
            foreach (DataNavigator child in navigator.GetChildNavigators())
            {
                TreeNode childNode = new TreeNode(child.Name);
                childNode.Tag = path + "." + child.Name;
                AddChildren(childNode, child, path + "." + child.Name, showFields);
                node.Nodes.Add(childNode);
            }
            if (!showFields)
                return;
            foreach (string name in DesignerDataSourcesTree.GetFieldNames(navigator))
            {
                TreeNode field = new TreeNode(name);
                field.Tag = path + "." + name;
                node.Nodes.Add(field);
            }
        }
    }

    /// <summary>The data sources of a designer's manager together with the document's own.</summary>
    internal class CompositeDataSourceManager : IDataSourceManager
    {
        private readonly IDataSourceManager manager;
        private readonly Document document;

        public CompositeDataSourceManager(IDataSourceManager manager, Document document)
        {
            this.manager = manager;
            this.document = document;
        }

        public object GetDataSource(string name)
        {
            if (document != null)
                foreach (DocumentDataSource source in document.DataSources)
                    if (string.Equals(source.Name, name, StringComparison.OrdinalIgnoreCase))
                        return source;
            return manager == null ? null : manager.GetDataSource(name);
        }

        public string[] GetKnownDataSourceNames()
        {
            List<string> names = new List<string>();
            if (manager != null)
                names.AddRange(manager.GetKnownDataSourceNames());
            if (document != null)
                foreach (DocumentDataSource source in document.DataSources)
                    if (!names.Contains(source.Name))
                        names.Add(source.Name);
            return names.ToArray();
        }

        public object[] GetDataSources()
        {
            List<object> sources = new List<object>();
            foreach (string name in GetKnownDataSourceNames())
                sources.Add(GetDataSource(name));
            return sources.ToArray();
        }
    }
}
