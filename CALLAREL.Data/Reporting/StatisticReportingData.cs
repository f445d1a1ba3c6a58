/*
 * Builds the statistic report's table from two queries and an in-memory merge. A grouped query
 * over the entries of the date range gives each employee's first and last valuta and fifteen sums:
 * quantity, base and result for each of the five wage types. A second query gives the change
 * records that overlap the range. Each employee's change records, cut to the range, become that
 * employee's rows, and the sums go on the first row only.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALLAREL.Data.Salary.Reporting
{
    /// <summary>Totals of chosen wage types over the posted entries, for the statistic report.</summary>
    public class StatisticReportingData : ReportingData
    {
        public StatisticReportingData(string pConnectionString, string pPeriod, string pLanguage)
            : base(pConnectionString, pPeriod, pLanguage)
        {
        }

        /// <summary>
        /// Per employee with entries in the range (EmployeeID), one row per employment period: the FromDate and ToDate
        /// of each of the employee's change records of the period, cut to the range (without change records, the
        /// months of the entries). The employee's sums over the range, WageTypeNQuantity, WageTypeNBase,
        /// WageTypeNResult of the entries of the wage types pWageTypeN (N = 1 to 5, IDs; 0 for none), stand on the
        /// earliest row; the later rows carry none (DBNull). Without selected employees all employees count.
        /// </summary>
        public DataTable GetWageTypes_ForPrinting(DateTime pDateFrom, DateTime pDateTo, int[] pEmployees,
            int pWageType1, int pWageType2, int pWageType3, int pWageType4, int pWageType5)
        {
            // The upper bound is the day after pDateTo, compared with a strict <, so entries at
            // any time on the last day count.
            List<object> parameters = new List<object> { "@from", pDateFrom.Date, "@to", pDateTo.Date.AddDays(1) };
            string strSums = String.Empty;
            // The wage types' parameters are named @wt1 to @wt5 in order, matching the numbers in
            // the column names.
            int[] aWageTypes = { pWageType1, pWageType2, pWageType3, pWageType4, pWageType5 };
            for (int i = 0; i < aWageTypes.Length; i++)
            {
                string strWageType = "@wt" + (i + 1);
                parameters.Add(strWageType);
                parameters.Add(aWageTypes[i]);
                foreach (string strValue in new string[] { "Quantity", "Base", "Result" })
                {
                    // Each wage type adds three conditional sums, giving 15 sum columns. COALESCE
                    // makes a null quantity, base or result count as 0, so an employee with no
                    // entries of that wage type gets 0 rather than null.
                    strSums += ", SUM(CASE WHEN e.WageTypeID = " + strWageType + " THEN COALESCE(e." + strValue + ", 0) ELSE 0 END) AS WageType"
                        + (i + 1) + strValue;
                }
            }
            // InList adds its parameters @id0, @id1 and so on to the same list, after the date and
            // wage type parameters.
            string strEmployees = pEmployees == null || pEmployees.Length == 0 ? String.Empty : "AND e.EmployeeID " + InList(pEmployees, parameters);
            DataTable totals = this.Table("Totals", "SELECT e.EmployeeID, MIN(e.Valuta) AS FirstValuta, MAX(e.Valuta) AS LastValuta" + strSums
                + " FROM [Entries] e WHERE e.Valuta >= @from AND e.Valuta < @to " + strEmployees
                + " GROUP BY e.EmployeeID ORDER BY e.EmployeeID", parameters.ToArray());
            // Here @to is pDateTo itself, because FromDate and ToDate are compared inclusively. A
            // record overlaps when it starts by the range's end and ends by its start, and a null
            // bound counts as open.
            DataTable mutations = this.Table("Mutations", "SELECT m.EmployeeID, m.FromDate, m.ToDate FROM [EmployeesMutations] m "
                + "WHERE m.Period = @period AND (m.FromDate IS NULL OR m.FromDate <= @to) AND (m.ToDate IS NULL OR m.ToDate >= @from) "
                + "ORDER BY m.EmployeeID, m.FromDate", "@period", this.Period, "@from", pDateFrom.Date, "@to", pDateTo.Date);

            DataTable result = new DataTable("Statistic");
            result.Columns.Add("EmployeeID", typeof(int));
            result.Columns.Add("FromDate", typeof(DateTime));
            result.Columns.Add("ToDate", typeof(DateTime));
            // Only the sum columns are copied, with their types; FirstValuta and LastValuta stay
            // out, so every column after the first three is a sum.
            foreach (DataColumn column in totals.Columns)
            {
                if (column.ColumnName.StartsWith("WageType", StringComparison.Ordinal))
                {
                    result.Columns.Add(column.ColumnName, column.DataType);
                }
            }
            foreach (DataRow total in totals.Rows)
            {
                int iEmployee = Convert.ToInt32(total["EmployeeID"]);
                List<DateTime[]> periods = new List<DateTime[]>();
                foreach (DataRow mutation in mutations.Select("EmployeeID = " + iEmployee, "FromDate"))
                {
                    // Each record is cut to the range: for a January to December range, a record
                    // from mid-March with no end gives mid-March to the end of December.
                    DateTime from = mutation.IsNull("FromDate") || (DateTime)mutation["FromDate"] < pDateFrom.Date ? pDateFrom.Date : ((DateTime)mutation["FromDate"]).Date;
                    DateTime to = mutation.IsNull("ToDate") || (DateTime)mutation["ToDate"] > pDateTo.Date ? pDateTo.Date : ((DateTime)mutation["ToDate"]).Date;
                    periods.Add(new DateTime[] { from, to });
                }
                if (periods.Count == 0)
                {
                    // The fallback runs from the first day of the first entry's month to the last
                    // day of the last entry's month. For example, entries in February and May give
                    // the first of February to the last of May; these bounds are not cut to the
                    // range.
                    DateTime first = (DateTime)total["FirstValuta"];
                    DateTime last = (DateTime)total["LastValuta"];
                    periods.Add(new DateTime[] { new DateTime(first.Year, first.Month, 1),
                        new DateTime(last.Year, last.Month, DateTime.DaysInMonth(last.Year, last.Month)) });
                }
                for (int i = 0; i < periods.Count; i++)
                {
                    DataRow row = result.NewRow();
                    row["EmployeeID"] = iEmployee;
                    row["FromDate"] = periods[i][0];
                    row["ToDate"] = periods[i][1];
                    // Only the first row gets the sums, so adding up a column over all rows counts
                    // each employee's total once.
                    if (i == 0)
                    {
                        foreach (DataColumn column in result.Columns)
                        {
                            // Ordinals 0 to 2 are EmployeeID, FromDate and ToDate.
                            if (column.Ordinal > 2)
                            {
                                row[column] = total[column.ColumnName];
                            }
                        }
                    }
                    result.Rows.Add(row);
                }
            }
            return result;
        }
    }
}
