/*
 * Feeds an expression editor with field names read from the stored data source and data member via
 * SeriesDataBindingHelper.GetPropertyNames; every other node list it offers is returned empty. It
 * also acts as its own service provider, handing itself out only when asked for
 * IExpressionDataService.
 */
using System;
using SysaVel.Framework;
using SysaVel.Framework.Expressions.Design;

namespace SysaVel.Charts.Design
{
	[ExcludeDocumentation]
	public class InternalExpressionDataService: IExpressionDataService, IServiceProvider
	{
		private object dataSource;
		private string dataMember;

		public InternalExpressionDataService(object dataSource, string dataMember)
		{
			this.dataSource = dataSource;
			this.dataMember = dataMember;
		}

		#region IExpressionDataService Members

		public ExpressionDataTreeNodeCollection GetCustomFuntions()
		{
			return new ExpressionDataTreeNodeCollection();
		}

		public ExpressionDataTreeNodeCollection GetDataSourceFields()
		{
			ExpressionDataTreeNodeCollection collection = new ExpressionDataTreeNodeCollection();
			string[] names = SeriesDataBindingHelper.GetPropertyNames(dataSource, dataMember);
			foreach(string name in names)
			{
				// Each node uses the property name for both of its first two arguments, and the
				// name's length plus one for the third; "Price" gives 6.
				collection.Add(new ExpressionDataTreeNode(name, name, name.Length + 1));
			}
			return collection;
		}

		public ExpressionDataTreeNodeCollection GetEnvironmentVariables()
		{
			return new ExpressionDataTreeNodeCollection();
		}

		public ExpressionDataTreeNodeCollection GetDetailEnvironment(string name)
		{
			return new ExpressionDataTreeNodeCollection();
		}

		public ExpressionDataTreeNodeCollection GetDetailContext()
		{
			return new ExpressionDataTreeNodeCollection();
		}

		#endregion

		#region IServiceProvider Members

		public object GetService(Type serviceType)
		{
			// Any other requested type gets null.
			if(serviceType == typeof(IExpressionDataService))
				return this;
			return null;
		}

		#endregion
	}
}
