/*
 * Expression data service for the series splitter editor that offers the data source's property
 * names as fields. Custom functions, environment variables and detail nodes always come back
 * empty. It is also its own service provider, handing itself out only for IExpressionDataService.
 */
using System;
using SysaVel.Framework;
using SysaVel.Framework.Expressions.Design;

namespace SysaVel.Charts.Design
{
	/// <summary>
	/// Provides the data source fields to the expression editor of the series splitter.
	/// </summary>
	[ExcludeDocumentation]
	public class SeriesSplitterExpressionDataService : IExpressionDataService, IServiceProvider
	{
		private object dataSource;

		public SeriesSplitterExpressionDataService(object dataSource)
		{
			this.dataSource = dataSource;
		}
        
		#region IExpressionDataService Members

		public ExpressionDataTreeNodeCollection GetCustomFuntions()
		{
			return new ExpressionDataTreeNodeCollection();
		}

		/// <summary>
		/// Each node uses the name as both its first and second argument, and the name's length
		/// plus one as the third, e.g. 8 for "Country".
		/// </summary>
		public ExpressionDataTreeNodeCollection GetDataSourceFields()
		{
			ExpressionDataTreeNodeCollection fieldsList = new 
				ExpressionDataTreeNodeCollection();
			string[] propertyNames = SeriesDataBindingHelper.GetPropertyNames(this.dataSource);
			foreach(string name in propertyNames)
			{
				fieldsList.Add(
					new ExpressionDataTreeNode(name, name, name.Length + 1));
			}
			return fieldsList;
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

		public object GetService(Type serviceType)
		{
			if(serviceType == typeof(IExpressionDataService))
			{
				return this;
			}
			return null;
		}
		#endregion
	}
}
