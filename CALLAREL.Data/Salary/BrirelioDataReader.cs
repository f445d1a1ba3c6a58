using System;
using System.Data;
using System.Text;

namespace CALLAREL.Data.Salary
{
    /// <summary>
    /// Totals the salary declaration (010 XmlGenerator) reads per employee: the fields of the wage certificate (the
    /// wage types' WageCertificate, such as "1", "2.3" or "13.1.1") over the declaration's dates, and the categories of
    /// the wage statistics (the wage types' StatisticCategory, such as "BL" or "ST") over a part of them. Amounts are
    /// given as positive values, as the declaration's fields hold them; the hours ("ST") and lessons ("LE") are the
    /// quantities posted, the other categories the results.
    /// </summary>
    public class BrirelioDataReader : SalaryDataReader
    {
        private readonly DateTime dateFrom;
        private readonly DateTime dateTo;
        private DataView viewTaxTotals;
        private DataView viewStatisticTotals;

        public BrirelioDataReader(string pConnectionString, string pPeriod, string pLanguage, DateTime pFromDate, DateTime pToDate)
            : base(pConnectionString, pPeriod, pLanguage)
        {
            this.dateFrom = pFromDate;
            this.dateTo = pToDate;
        }

        /// <summary>Reads the certificate totals (and the wage types that make them) of the listed employees ("12,40").</summary>
        public void FillTaxTotals(string pEmployeeIDs)
        {
            DataTable totals = this.Table("SELECT e.`EmployeeID`, TRIM(w.`WageCertificate`) AS `Code`, w.`Description`, SUM(e.`Result`) AS `Total` "
                + "FROM `Entries` e JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "WHERE e.`Period` = @period AND e.`Valuta` BETWEEN @from AND @to AND e.`EmployeeID` IN (" + IdList(pEmployeeIDs ?? String.Empty) + ") "
                + "AND TRIM(w.`WageCertificate`) <> '' GROUP BY e.`EmployeeID`, TRIM(w.`WageCertificate`), w.`WageTypeNumber`, w.`Description` "
                + "ORDER BY e.`EmployeeID`, TRIM(w.`WageCertificate`), w.`WageTypeNumber`",
                "@period", this.Period, "@from", this.dateFrom, "@to", this.dateTo);
            this.viewTaxTotals = new DataView(totals, null, "EmployeeID, Code", DataViewRowState.CurrentRows);
        }

        /// <summary>The total of a field of the wage certificate for an employee (0 when none or before FillTaxTotals).</summary>
        public decimal GetTaxTotalForEmployee(int pEmployeeID, string pCode)
        {
            decimal dTotal = 0;
            foreach (DataRowView row in this.TaxRows(pEmployeeID, pCode))
            {
                dTotal += ToDecimal(row["Total"]);
            }
            return Math.Abs(dTotal);
        }

        /// <summary>The descriptions of the wage types that make a field of the wage certificate, separated by commas.</summary>
        public string GetTaxText(int pEmployeeID, string pCode)
        {
            StringBuilder text = new StringBuilder();
            foreach (DataRowView row in this.TaxRows(pEmployeeID, pCode))
            {
                if (ToDecimal(row["Total"]) != 0)
                {
                    text.Append(text.Length == 0 ? "" : ", ").Append(row["Description"].ToString().Trim());
                }
            }
            return text.ToString();
        }

        private DataRowView[] TaxRows(int pEmployeeID, string pCode)
        {
            return this.viewTaxTotals == null ? new DataRowView[0] : this.viewTaxTotals.FindRows(new object[] { pEmployeeID, pCode });
        }

        /// <summary>Reads the statistic totals of an employee over the entries with a valuta between two dates.</summary>
        public void FillStatisticTotals(int pEmployeeID, DateTime pFrom, DateTime pTo)
        {
            DataTable totals = this.Table("SELECT e.`EmployeeID`, TRIM(w.`StatisticCategory`) AS `Code`, "
                + "SUM(CASE WHEN TRIM(w.`StatisticCategory`) IN ('ST', 'LE') THEN e.`Quantity` ELSE e.`Result` END) AS `Total` "
                + "FROM `Entries` e JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "WHERE e.`Period` = @period AND e.`Valuta` BETWEEN @from AND @to AND e.`EmployeeID` = @employee "
                + "AND TRIM(w.`StatisticCategory`) <> '' GROUP BY e.`EmployeeID`, TRIM(w.`StatisticCategory`)",
                "@period", this.Period, "@from", pFrom, "@to", pTo, "@employee", pEmployeeID);
            this.viewStatisticTotals = new DataView(totals, null, "EmployeeID, Code", DataViewRowState.CurrentRows);
        }

        /// <summary>The total of a statistic category for the employee last read by FillStatisticTotals (0 when none).</summary>
        public decimal GetStatisticTotalForEmployee(int pEmployeeID, string pCode)
        {
            if (this.viewStatisticTotals == null)
            {
                return 0;
            }
            int iFound = this.viewStatisticTotals.Find(new object[] { pEmployeeID, pCode });
            return iFound < 0 ? 0 : Math.Abs(ToDecimal(this.viewStatisticTotals[iFound]["Total"]));
        }
    }
}
