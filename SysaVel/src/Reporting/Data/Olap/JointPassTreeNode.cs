namespace SysaVel.Reporting.Data.Olap
{
	/// <summary>
	/// Represents a node that ties DataNavigator objects together in a tree structure.
	/// Each node holds a DataNavigator, a link to its parent node, a link to a
	/// neighboring node and a collection of child nodes.
	/// </summary>
	public class JointPassTreeNode
	{
		private JointPassTreeNode parent;
		/// <summary>
		/// Stays null until Neighbor is set.
		/// </summary>
		private JointPassTreeNode neighbor;
		private DataNavigator navigator;
		/// <summary>
		/// Created once and never replaced, so ChildNodes is never null and callers always add to
		/// this same collection.
		/// </summary>
		private JointPassTreeNodeCollection childNodes = new JointPassTreeNodeCollection();

		public JointPassTreeNode(DataNavigator navigator) : this(navigator, null)
		{
		}
			
		/// <summary>
		/// Only stores the parent reference; the caller must add this node to the parent's
		/// ChildNodes.
		/// </summary>
		public JointPassTreeNode(DataNavigator navigator, JointPassTreeNode parent)
		{
			this.navigator = navigator;
			this.parent = parent;
		}
			
		/// <summary>
		/// Gets or sets the parent node.
		/// </summary>
		public JointPassTreeNode Parent
		{
			get{return parent;}
			set{parent = value;}
		}

		/// <summary>
		/// Gets or sets the neighboring node.
		/// </summary>
		public JointPassTreeNode Neighbor
		{
			get
			{
				return neighbor;
			}
			set
			{
				neighbor = value;
			}
		}
			
		/// <summary>
		/// Gets the data navigator.
		/// </summary>
		public DataNavigator Navigator
		{
			get{return navigator;}
		}
			
		/// <summary>
		/// Gets the child nodes of this node.
		/// </summary>
		public JointPassTreeNodeCollection ChildNodes
		{
			get{return childNodes;}
		}
	}
}
