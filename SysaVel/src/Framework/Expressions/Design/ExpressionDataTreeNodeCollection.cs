/*
 * A typed list of expression editor entries on top of CollectionBase, with indexed read and add.
 */
using System.Collections;

namespace SysaVel.Framework.Expressions.Design
{
	public class ExpressionDataTreeNodeCollection : CollectionBase
	{
		public ExpressionDataTreeNode this[int index]
		{
			get { return (ExpressionDataTreeNode)List[index]; }
		}

		public int Add(ExpressionDataTreeNode node)
		{
			return List.Add(node);
		}
	}
}
