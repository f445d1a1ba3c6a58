/*
 * Serves expression editing for a given Type: only the data-source field list has content, one
 * node per public property name of the type. Custom functions, environment variables and context
 * lists are always empty. The class also acts as its own service provider, answering requests for
 * IExpressionDataService with itself.
 */
using System;
using SysaVel.Framework;
using SysaVel.Framework.Expressions.Design;
using System.Reflection;

namespace SysaVel.Charts.Design
{
    [ExcludeDocumentation]
    public class TypeExpressionSerivice : IExpressionDataService, IServiceProvider
    {
        private Type type;

        private Type Type
        {
            get { return type; }
        }

        public TypeExpressionSerivice(Type type)
        {
            this.type = type;
        }

        #region IExpressionDataService Members

        public ExpressionDataTreeNodeCollection GetCustomFuntions()
        {
            return  new ExpressionDataTreeNodeCollection();
        }

        public ExpressionDataTreeNodeCollection GetDataSourceFields()
        {
            ExpressionDataTreeNodeCollection res = new ExpressionDataTreeNodeCollection();
            // With no type the field list comes back empty rather than throwing.
            if (Type != null)
            {
                PropertyInfo[] infos = Type.GetProperties();
                foreach (PropertyInfo info in infos)
                {
                    string s = info.Name;
                    // The property name is passed as both of the first two node arguments.
                    res.Add(new ExpressionDataTreeNode(s, s, s.Length+1));
                }
            }
            return res;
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

        object IServiceProvider.GetService(Type serviceType)
        {
            // Every other requested service type yields null.
            if (serviceType == typeof(IExpressionDataService))
                return this;
            return null;
        }

        #endregion
    }
}
