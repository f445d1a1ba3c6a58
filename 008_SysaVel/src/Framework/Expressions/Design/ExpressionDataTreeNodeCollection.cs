using System.Collections;

namespace SysaVel.Framework.Expressions.Design
{
	/// <summary>The entries of one category of the expression editor's tree.</summary>
	public class ExpressionDataTreeNodeCollection : CollectionBase
	{
	}
}
