/*
 * Grouping layout contracts: a layout filters elements with PassBy and holds lists of sort, group
 * and aggregate descriptions; each description computes its key or value from a record.
 */
using System.Collections.Generic;
using SysaVel.Framework;

namespace SysaVel.Reporting.Data.Groupping
{
    [ExcludeDocumentation]
    public enum GroupOrder
    {
        KeepOriginal = 0,
        Ascending = 1,
        Descending = 2
    }

    [ExcludeDocumentation]
    public interface IAggregateDescription
    {
        Olap.AggregateFunctionFactory Function { get; }
        double Calculate(object record);
    }

    [ExcludeDocumentation]
    public interface IDataLayout
    {
        bool PassBy(object element);
        IList<ISortDescription> Sorting { get; }
        IList<IGroupDescription> Groups { get; }
        IList<IAggregateDescription> Aggregates { get; }
    }

    [ExcludeDocumentation]
    public interface IGroupDescription
    {
        object CalculateGroup(object element);
        object CalculateSort(object eleement);
        GroupOrder Order { get; }
    }

    [ExcludeDocumentation]
    public interface ISortDescription
    {
        SortOrder Order { get; }
        object Calculate(object obj);
    }

    /// <summary>
    /// Shares names and values with Reporting.Data.Olap.SortOrder but is a separate type, so
    /// converting between the two needs a cast.
    /// </summary>
    [ExcludeDocumentation]
    public enum SortOrder
    {
        Ascending = 0,
        Descending = 1
    }
}
