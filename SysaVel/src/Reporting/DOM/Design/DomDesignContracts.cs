/*
 * Report designer types: data source tree views, a parameter node with name, type and type
 * position, and script parse targets.
 */
using System.Drawing;
using SysaVel.Framework;

namespace SysaVel.Reporting.DOM.Design
{
    [ExcludeDocumentation]
    public enum DataSourceTreeType
    {
        All = 0,
        ByBand = 1,
        ByDataSource = 2
    }

    internal struct ParamNode
    {
        public string Name;
        public string Type;
        public Point TypePos;
    }

    public enum ScriptParserType
    {
        ClassBody = 0,
        MethodBody = 1,
        Expression = 2
    }
}
