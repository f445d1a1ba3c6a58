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
        /// Per employee (EmployeeID) and month of valuta (FromDate, ToDate: its first and last day) in the range, the
        /// sums WageTypeNQuantity, WageTypeNBase, WageTypeNResult of the entries of the wage types pWageTypeN
        /// (N = 1 to 5, IDs; 0 for none). Without selected employees all employees count.
        /// </summary>
        public DataTable GetWageTypes_ForPrinting(DateTime pDateFrom, DateTime pDateTo, int[] pEmployees,
            int pWageType1, int pWageType2, int pWageType3, int pWageType4, int pWageType5)
        {
            List<object> parameters = new List<object> { "@from", pDateFrom.Date, "@to", pDateTo.Date.AddDays(1) };
            string strSums = String.Empty;
            int[] aWageTypes = { pWageType1, pWageType2, pWageType3, pWageType4, pWageType5 };
            for (int i = 0; i < aWageTypes.Length; i++)
            {
                string strWageType = "@wt" + (i + 1);
                parameters.Add(strWageType);
                parameters.Add(aWageTypes[i]);
                foreach (string strValue in new string[] { "Quantity", "Base", "Result" })
                {
                    strSums += ", SUM(CASE WHEN e.WageTypeID = " + strWageType + " THEN COALESCE(e." + strValue + ", 0) ELSE 0 END) AS WageType"
                        + (i + 1) + strValue;
                }
            }
            string strEmployees = pEmployees == null || pEmployees.Length == 0 ? String.Empty : "AND e.EmployeeID " + InList(pEmployees, parameters);
            return this.Table("Statistic", "SELECT e.EmployeeID, CAST(DATE_FORMAT(MIN(e.Valuta), '%Y-%m-01') AS DATETIME) AS FromDate, "
                + "CAST(LAST_DAY(MIN(e.Valuta)) AS DATETIME) AS ToDate" + strSums + " FROM [Entries] e "
                + "WHERE e.Valuta >= @from AND e.Valuta < @to " + strEmployees
                + " GROUP BY e.EmployeeID, YEAR(e.Valuta), MONTH(e.Valuta) ORDER BY e.EmployeeID, FromDate", parameters.ToArray());
        }
    }
}
