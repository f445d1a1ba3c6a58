/*
 * Returns expression tree-node collections for custom functions, data source fields, environment
 * variables and context, and also resolves services as an IServiceProvider.
 */
using System;

namespace SysaVel.Framework.Expressions.Design
{
    [ExcludeDocumentation]
    public interface IExpressionDataService : IServiceProvider
    {
        ExpressionDataTreeNodeCollection GetCustomFuntions();
        ExpressionDataTreeNodeCollection GetDataSourceFields();
        ExpressionDataTreeNodeCollection GetEnvironmentVariables();
        ExpressionDataTreeNodeCollection GetDetailEnvironment(string name);
        ExpressionDataTreeNodeCollection GetDetailContext();
    }
}
