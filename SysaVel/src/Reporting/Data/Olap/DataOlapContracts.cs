/*
 * Aggregates collect doubles and report a result plus ValidResult; filters test values; delegates
 * bypass records or compute a record Hashtable.
 */
using System.Collections;

namespace SysaVel.Reporting.Data.Olap
{
    public delegate bool ByPassRecordDelegate();

    public delegate Hashtable CalculateRecordDelegate();

    public interface IAggregateFunction
    {
        void AddValue(double value);
        double GetResult();
        bool ValidResult { get; }
    }

    public interface IFilter
    {
        bool IsFiltered(object value);
    }

    public enum SortOrder
    {
        Ascending = 0,
        Descending = 1
    }
}
