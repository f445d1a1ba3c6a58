using System;
using System.Globalization;
using System.Text;

namespace CALLAREL.Data.Salary.Reporting
{
    /// <summary>
    /// SQL shared by the reporting readers. Most reports of a date range give one row per employee and mutation
    /// (suffix): the employee's state (codes, canton, ...) holds for the mutation's dates, and the entries posted under
    /// the suffix in the range are summed on that row. Parameters @period, @from and @to.
    /// </summary>
    internal static class ReportingQuery
    {
        /// <summary>" AND alias.EmployeeID IN (...)" for a selection of employees; nothing for none (all employees).</summary>
        public static string Employees(string pAlias, int[] pEmployeeIDs)
        {
            if (pEmployeeIDs == null || pEmployeeIDs.Length == 0)
            {
                return String.Empty;
            }
            StringBuilder ids = new StringBuilder();
            foreach (int iId in pEmployeeIDs)
            {
                ids.Append(ids.Length == 0 ? "" : ",").Append(iId.ToString(CultureInfo.InvariantCulture));
            }
            return " AND " + pAlias + ".`EmployeeID` IN (" + ids + ")";
        }

        /// <summary>", COALESCE(SUM(CASE WHEN condition THEN value END), 0) AS alias": a sum over the row's entries e (wage type w).</summary>
        public static string Sum(string pCondition, string pValue, string pAlias)
        {
            return ", COALESCE(SUM(CASE WHEN " + pCondition + " THEN " + pValue + " END), 0) AS `" + pAlias + "`";
        }

        /// <summary>
        /// One row per employee and mutation that overlaps @from..@to, of the employees (not models) with entries in that
        /// range: EmployeeID, Suffix, EmployeeNumber, LastName, FirstName, Sex, FromDate and ToDate (the mutation's dates
        /// within the range, ending at the retirement), then the given columns (of u: EmployeesMutations, m: Employees)
        /// and sums (of e: Entries of the suffix in the range, w: their wage types).
        /// </summary>
        public static string Spans(string pColumns, string pSums, int[] pEmployeeIDs, string pHaving)
        {
            return "SELECT u.`EmployeeID`, u.`Suffix`, m.`EmployeeNumber`, m.`LastName`, m.`FirstName`, m.`Sex`, "
                + "CAST(GREATEST(COALESCE(u.`FromDate`, @from), @from) AS DATETIME) AS `FromDate`, "
                + "CAST(LEAST(COALESCE(u.`ToDate`, @to), COALESCE(m.`RetireDate`, @to), @to) AS DATETIME) AS `ToDate`"
                + pColumns + pSums
                + " FROM `EmployeesMutations` u JOIN `Employees` m ON m.`EmployeeID` = u.`EmployeeID` AND m.`Period` = u.`Period`"
                + " LEFT JOIN `Entries` e ON e.`EmployeeID` = u.`EmployeeID` AND e.`Period` = u.`Period` AND e.`Suffix` = u.`Suffix`"
                + " AND e.`Valuta` BETWEEN @from AND @to"
                + " LEFT JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period`"
                + " WHERE u.`Period` = @period AND COALESCE(m.`Model`, 0) = 0" + Employees("u", pEmployeeIDs)
                + " AND COALESCE(u.`FromDate`, @from) <= LEAST(@to, COALESCE(m.`RetireDate`, @to)) AND COALESCE(u.`ToDate`, @to) >= @from"
                + " AND EXISTS (SELECT 1 FROM `Entries` x WHERE x.`EmployeeID` = u.`EmployeeID` AND x.`Period` = u.`Period`"
                + " AND x.`Valuta` BETWEEN @from AND @to)"
                + " GROUP BY u.`EmployeeID`, u.`Suffix`" + (pHaving == null ? "" : " HAVING " + pHaving)
                + " ORDER BY u.`EmployeeID`, u.`Suffix`";
        }
    }
}
