using System;
using System.Data;
using System.Globalization;
using System.Text;
using MySqlConnector;

namespace CALLAREL.Data.Salary.Reporting
{
    /// <summary>
    /// The yearly wage sheet (wage account) of employees: table Employees, one row per employee with the year's totals
    /// of the base wage types (AHVBase, BVGBase, KTGBase, UVGBase, UVGZBase, Wage13Base, WithHoldBase), and table
    /// WageTypes, one row per employee and posted wage type with the results of the twelve months of the business year
    /// (Month1 is the month of the year's start) and their Total, reached from an employee by relation
    /// "Employees_WageTypes".
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class YearlyWageSheet : DataSet
    {
        private static readonly string[] Bases = { "AHVBase", "BVGBase", "KTGBase", "UVGBase", "UVGZBase", "Wage13Base", "WithHoldBase" };

        private readonly string strConnectionString;
        private readonly string strPeriod;
        private readonly DateTime dateStart;

        public YearlyWageSheet(string pConnectionString, string pLanguage, string pPeriod, SalaryDataset pSalaryDataset, DateTime pStartDate)
        {
            this.DataSetName = "YearlyWageSheet";
            this.strConnectionString = pConnectionString;
            this.strPeriod = pPeriod;
            this.dateStart = new DateTime(pStartDate.Year, pStartDate.Month, 1);
        }

        /// <summary>The employees of the sheet with the totals of the bases (empty before Fill).</summary>
        public DataTable Employees
        {
            get { return this.Tables["Employees"] ?? this.Tables.Add("Employees"); }
        }

        /// <summary>Fills the sheet of the listed employees for the year; the bases are the ids of their wage types (0 for none).</summary>
        public void Fill(int[] pEmployeeIDs, int pAHVBase, int pBVGBase, int pKTGBase, int pUVGBase, int pUVGZBase, int pWage13Base, int pWithHoldBase)
        {
            this.Relations.Clear();
            this.Tables.Clear();
            int[] aBases = { pAHVBase, pBVGBase, pKTGBase, pUVGBase, pUVGZBase, pWage13Base, pWithHoldBase };
            StringBuilder ids = new StringBuilder("NULL");
            foreach (int iId in pEmployeeIDs ?? new int[0])
            {
                ids.Append(',').Append(iId.ToString(CultureInfo.InvariantCulture));
            }
            const string Month = "PERIOD_DIFF(EXTRACT(YEAR_MONTH FROM e.`Valuta`), EXTRACT(YEAR_MONTH FROM @start)) + 1";
            string strFrom = " FROM `Entries` e JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "WHERE e.`Period` = @period AND e.`Valuta` >= @start AND e.`Valuta` < @end AND e.`EmployeeID` IN (" + ids + ")";

            StringBuilder employees = new StringBuilder("SELECT m.`EmployeeID`, m.`EmployeeNumber`, m.`LastName`, m.`FirstName`, m.`AdressLine1`, "
                + "m.`PostalCode`, m.`City`, m.`Birthday`, m.`AHVNumber`, m.`SVNumber`, m.`EntryDate`, m.`RetireDate`");
            for (int i = 0; i < Bases.Length; i++)
            {
                employees.Append(", (SELECT COALESCE(SUM(e.`Result`), 0)").Append(strFrom).Append(" AND e.`EmployeeID` = m.`EmployeeID` AND e.`WageTypeID` = ")
                    .Append(aBases[i].ToString(CultureInfo.InvariantCulture)).Append(") AS `").Append(Bases[i]).Append('`');
            }
            employees.Append(" FROM `Employees` m WHERE m.`Period` = @period AND m.`EmployeeID` IN (").Append(ids).Append(") ORDER BY m.`EmployeeNumber`");

            StringBuilder wageTypes = new StringBuilder("SELECT e.`EmployeeID`, w.`WageTypeID`, w.`WageTypeNumber`, w.`Description`");
            for (int i = 1; i <= 12; i++)
            {
                wageTypes.Append(", COALESCE(SUM(CASE WHEN ").Append(Month).Append(" = ").Append(i).Append(" THEN e.`Result` END), 0) AS `Month")
                    .Append(i).Append('`');
            }
            wageTypes.Append(", COALESCE(SUM(e.`Result`), 0) AS `Total`").Append(strFrom)
                .Append(" GROUP BY e.`EmployeeID`, w.`WageTypeID` ORDER BY e.`EmployeeID`, w.`WageTypeNumber`");

            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            {
                this.Load(connection, "Employees", employees.ToString());
                this.Load(connection, "WageTypes", wageTypes.ToString());
            }
            this.Relations.Add("Employees_WageTypes", this.Tables["Employees"].Columns["EmployeeID"], this.Tables["WageTypes"].Columns["EmployeeID"], false);
        }

        private void Load(MySqlConnection pConnection, string pTable, string pSql)
        {
            using (MySqlCommand command = new MySqlCommand(pSql, pConnection))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                command.Parameters.AddWithValue("@period", this.strPeriod);
                command.Parameters.AddWithValue("@start", this.dateStart);
                command.Parameters.AddWithValue("@end", this.dateStart.AddYears(1));
                adapter.Fill(this, pTable);
            }
        }
    }
}
