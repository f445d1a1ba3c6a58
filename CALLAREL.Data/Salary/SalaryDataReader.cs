using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;
using MySqlConnector;

namespace CALLAREL.Data.Salary
{
    /// <summary>
    /// Read-only queries on a salary database: its periods, counts and sums of the posted entries, and the lists the
    /// salary parts show. A period is a string yyMMddyyMMdd of its first and last day, as "240101241231".
    /// </summary>
    public class SalaryDataReader
    {
        private readonly string strConnectionString;
        private string strPeriod;
        private readonly string strLanguage;

        /// <summary>Tables whose rows carry the periods of a salary database.</summary>
        private static readonly string[] PeriodTables = { "Contributions", "CodeList", "WageTypes", "Insurances" };

        public SalaryDataReader(string pConnectionString, string pPeriod, string pLanguage)
        {
            this.strConnectionString = pConnectionString;
            this.strPeriod = pPeriod;
            this.strLanguage = pLanguage;
        }

        public string Period
        {
            get { return this.strPeriod; }
            set { this.strPeriod = value; }
        }

        /// <summary>SQL Server style connection string of the salary database.</summary>
        protected string ConnectionString
        {
            get { return this.strConnectionString; }
        }

        #region Helpers

        /// <summary>First day of a period yyMMddyyMMdd.</summary>
        public static DateTime PeriodStart(string pPeriod)
        {
            return DateTime.ParseExact(pPeriod.Substring(0, 6), "yyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>Last day of a period yyMMddyyMMdd.</summary>
        public static DateTime PeriodEnd(string pPeriod)
        {
            return DateTime.ParseExact(pPeriod.Substring(6, 6), "yyMMdd", CultureInfo.InvariantCulture);
        }

        protected DataTable Table(string pSql, params object[] pParameters)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = Command(connection, pSql, pParameters))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        protected object Scalar(string pSql, params object[] pParameters)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = Command(connection, pSql, pParameters))
            {
                return command.ExecuteScalar();
            }
        }

        private static MySqlCommand Command(MySqlConnection pConnection, string pSql, object[] pParameters)
        {
            MySqlCommand command = new MySqlCommand(pSql, pConnection);
            for (int i = 0; i + 1 < pParameters.Length; i += 2)
            {
                command.Parameters.AddWithValue((string)pParameters[i], pParameters[i + 1] ?? DBNull.Value);
            }
            return command;
        }

        protected static decimal ToDecimal(object pValue)
        {
            return pValue == null || pValue == DBNull.Value ? 0m : Convert.ToDecimal(pValue);
        }

        protected static int ToInt(object pValue)
        {
            return pValue == null || pValue == DBNull.Value ? 0 : Convert.ToInt32(pValue);
        }

        /// <summary>An id list such as "12,40," as numbers for an IN (...) clause; anything else is refused.</summary>
        protected static string IdList(string pIds)
        {
            StringBuilder list = new StringBuilder();
            foreach (string strId in pIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Append(list.Length == 0 ? "" : ",").Append(int.Parse(strId.Trim(), CultureInfo.InvariantCulture));
            }
            return list.Length == 0 ? "NULL" : list.ToString();
        }

        /// <summary>Allows only a column of the Entries table to be named in the SQL.</summary>
        private static string EntriesColumn(string pColumn)
        {
            if (Array.IndexOf(new string[] { "Quantity", "Base", "Operator", "Result", "MinMax" }, pColumn) < 0)
            {
                throw new ArgumentException("Not a value column of the entries: " + pColumn);
            }
            return "e.`" + pColumn + "`";
        }

        #endregion

        #region Periods

        /// <summary>All periods of the database (columns StartDate, EndDate, Period), the oldest first.</summary>
        public DataTable GetPeriods()
        {
            StringBuilder union = new StringBuilder();
            foreach (string strTable in PeriodTables)
            {
                union.Append(union.Length == 0 ? "" : " UNION ").Append("SELECT `Period` FROM `").Append(strTable).Append('`');
            }
            DataTable periods = new DataTable("Periods");
            periods.Columns.Add("StartDate", typeof(DateTime));
            periods.Columns.Add("EndDate", typeof(DateTime));
            periods.Columns.Add("Period", typeof(string));
            foreach (DataRow row in this.Table("SELECT DISTINCT p.`Period` FROM (" + union + ") p").Rows)
            {
                string strPeriod = (string)row[0];
                periods.Rows.Add(PeriodStart(strPeriod), PeriodEnd(strPeriod), strPeriod);
            }
            periods.DefaultView.Sort = "StartDate";
            DataTable sorted = periods.DefaultView.ToTable();
            sorted.TableName = "Periods";
            return sorted;
        }

        /// <summary>The periods as GetPeriods gives them, the current working period first.</summary>
        public DataTable GetActualPeriod()
        {
            DataTable periods = this.GetPeriods();
            periods.DefaultView.Sort = "StartDate DESC";
            DataTable sorted = periods.DefaultView.ToTable();
            sorted.TableName = "Periods";
            return sorted;
        }

        /// <summary>The current working period: the latest period of the database, as yyMMddyyMMdd.</summary>
        public string GetCurrentWorkingPeriod()
        {
            DataTable periods = this.GetPeriods();
            if (periods.Rows.Count == 0)
            {
                return String.Empty;
            }
            return (string)periods.Rows[periods.Rows.Count - 1]["Period"];
        }

        #endregion

        #region Entries

        public int CountEntriesByPeriod(string pPeriod)
        {
            return ToInt(this.Scalar("SELECT COUNT(*) FROM `Entries` WHERE `Period` = @period", "@period", pPeriod));
        }

        public int CountEmployeesEntries(int pEmployeeID)
        {
            return ToInt(this.Scalar("SELECT COUNT(*) FROM `Entries` WHERE `EmployeeID` = @employee AND `Period` = @period",
                "@employee", pEmployeeID, "@period", this.strPeriod));
        }

        public int CountEntriesForEmployeeBySuffixAndValuta(int pEmployeeID, int pSuffix, DateTime pFrom)
        {
            return ToInt(this.Scalar("SELECT COUNT(DISTINCT `Valuta`) FROM `Entries` WHERE `EmployeeID` = @employee AND `Period` = @period "
                + "AND `Suffix` = @suffix AND `Valuta` >= @from", "@employee", pEmployeeID, "@period", this.strPeriod, "@suffix", pSuffix, "@from", pFrom));
        }

        /// <summary>The valutas of the period's entries (columns Valuta, BookingDate), the latest first when asked.</summary>
        public DataTable GetEntriesGroupedbyValuta(bool pLatestFirst)
        {
            return this.Table("SELECT `Valuta`, MAX(`BookingDate`) AS `BookingDate` FROM `Entries` WHERE `Period` = @period GROUP BY `Valuta` ORDER BY `Valuta`"
                + (pLatestFirst ? " DESC" : ""), "@period", this.strPeriod);
        }

        /// <summary>The posting dates of the listed employees' entries (columns Valuta, BookingDate), the latest first when asked.</summary>
        public DataTable GetEntriesGroupedbyBookingdateForEmployees(string pEmployeeIDs, bool pLatestFirst)
        {
            return this.Table("SELECT `Valuta`, MAX(`BookingDate`) AS `BookingDate` FROM `Entries` WHERE `Period` = @period AND `EmployeeID` IN ("
                + IdList(pEmployeeIDs) + ") GROUP BY `Valuta` ORDER BY `Valuta`" + (pLatestFirst ? " DESC" : ""), "@period", this.strPeriod);
        }

        /// <summary>The employees paid at a valuta (columns EmployeeID, EmployeeNumber, LastName, FirstName).</summary>
        public DataTable GetEmployeesForEntry(DateTime pValuta)
        {
            return this.Table("SELECT DISTINCT m.`EmployeeID`, m.`EmployeeNumber`, m.`LastName`, m.`FirstName` FROM `Entries` e "
                + "JOIN `Employees` m ON m.`EmployeeID` = e.`EmployeeID` AND m.`Period` = e.`Period` WHERE e.`Valuta` = @valuta ORDER BY m.`EmployeeNumber`",
                "@valuta", pValuta);
        }

        /// <summary>
        /// The last valuta of an employee's entries; without entries DateTime.MinValue (pMinValueWhenNone) or the given
        /// date. The pay slip checks read from it whether the employee was paid on or after a date, 45 days or more
        /// before it, or already in its month.
        /// </summary>
        public DateTime GetLastRegistrationDateForEmployee(int pEmployeeID, DateTime pWhenNone, bool pMinValueWhenNone)
        {
            object oValue = this.Scalar("SELECT MAX(`Valuta`) FROM `Entries` WHERE `EmployeeID` = @employee", "@employee", pEmployeeID);
            if (oValue == null || oValue == DBNull.Value)
            {
                return pMinValueWhenNone ? DateTime.MinValue : pWhenNone;
            }
            return (DateTime)oValue;
        }

        /// <summary>Sum of the results of an employee's entries of a classification (such as "45") between two valutas.</summary>
        public decimal GetEntriesAmountByEmpAndClassificationBetweenDates(int pEmployeeID, string pClassification, DateTime pFrom, DateTime pTo)
        {
            return ToDecimal(this.Scalar("SELECT SUM(e.`Result`) FROM `Entries` e JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` "
                + "AND w.`Period` = e.`Period` WHERE e.`EmployeeID` = @employee AND w.`Classification` = @class AND e.`Valuta` BETWEEN @from AND @to",
                "@employee", pEmployeeID, "@class", pClassification, "@from", pFrom, "@to", pTo));
        }

        /// <summary>A value column of the last posting of a wage type (by number) for an employee (by number), this period.</summary>
        public decimal GetLastRegistered(string pWageTypeNumber, string pEmployeeNumber, string pColumn)
        {
            return ToDecimal(this.Scalar("SELECT SUM(" + EntriesColumn(pColumn) + ") FROM `Entries` e "
                + "JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "JOIN `Employees` m ON m.`EmployeeID` = e.`EmployeeID` AND m.`Period` = e.`Period` "
                + "WHERE e.`Period` = @period AND w.`WageTypeNumber` = @number AND m.`EmployeeNumber` = @employee AND e.`Valuta` = "
                + "(SELECT MAX(x.`Valuta`) FROM `Entries` x WHERE x.`EmployeeID` = e.`EmployeeID` AND x.`Period` = e.`Period`)",
                "@period", this.strPeriod, "@number", pWageTypeNumber, "@employee", pEmployeeNumber));
        }

        /// <summary>A value column of a wage type (by number) summed over a past year's entries of an employee (by number).</summary>
        public decimal GetLastRegisteredPreviousYear(string pWageTypeNumber, string pEmployeeNumber, string pColumn, int pYear)
        {
            return ToDecimal(this.Scalar("SELECT SUM(" + EntriesColumn(pColumn) + ") FROM `Entries` e "
                + "JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "JOIN `Employees` m ON m.`EmployeeID` = e.`EmployeeID` AND m.`Period` = e.`Period` "
                + "WHERE w.`WageTypeNumber` = @number AND m.`EmployeeNumber` = @employee AND YEAR(e.`Valuta`) = @year",
                "@number", pWageTypeNumber, "@employee", pEmployeeNumber, "@year", pYear));
        }

        /// <summary>The wage type ids of a past period (idOld) with those of the same numbers in this period (idCurrent).</summary>
        public DataTable GetWageTypeIdConvertionWithCurrentPeriod(string pOldPeriod)
        {
            return this.Table("SELECT o.`WageTypeID` AS `idOld`, c.`WageTypeID` AS `idCurrent` FROM `WageTypes` o JOIN `WageTypes` c "
                + "ON c.`WageTypeNumber` = o.`WageTypeNumber` AND c.`Period` = @period WHERE o.`Period` = @old",
                "@period", this.strPeriod, "@old", pOldPeriod);
        }

        /// <summary>The first day an employee of the list can be paid: the day after the latest valuta, or the given date.</summary>
        public DateTime GetFirstAvailableDate(ArrayList pEmployeeIDs, DateTime pFirstAvailable)
        {
            StringBuilder ids = new StringBuilder();
            foreach (object oId in pEmployeeIDs)
            {
                ids.Append(Convert.ToInt32(oId, CultureInfo.InvariantCulture)).Append(',');
            }
            object oValue = this.Scalar("SELECT MAX(`Valuta`) FROM `Entries` WHERE `Period` = @period AND `EmployeeID` IN (" + IdList(ids.ToString()) + ")",
                "@period", this.strPeriod);
            if (oValue == null || oValue == DBNull.Value || ((DateTime)oValue).AddDays(1) < pFirstAvailable)
            {
                return pFirstAvailable;
            }
            return ((DateTime)oValue).AddDays(1);
        }

        #endregion

        #region Employees

        /// <summary>The listed employees of the period, as rows of the Employees table.</summary>
        public SalaryDataset.EmployeesDataTable GetEmployeesInArraylist(ArrayList pEmployeeIDs)
        {
            StringBuilder ids = new StringBuilder();
            foreach (object oId in pEmployeeIDs)
            {
                ids.Append(Convert.ToInt32(oId, CultureInfo.InvariantCulture)).Append(',');
            }
            SalaryDataset.EmployeesDataTable employees = new SalaryDataset.EmployeesDataTable();
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = Command(connection, "SELECT * FROM `Employees` WHERE `Period` = @period AND `EmployeeID` IN ("
                + IdList(ids.ToString()) + ")", new object[] { "@period", this.strPeriod }))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                adapter.Fill(employees);
            }
            return employees;
        }

        /// <summary>The mutations of an employee (by number) in a period, the highest suffix first.</summary>
        public DataTable GetEmployeesMutationsForPeriod(string pEmployeeNumber, string pPeriod)
        {
            return this.Table("SELECT u.* FROM `EmployeesMutations` u JOIN `Employees` m ON m.`EmployeeID` = u.`EmployeeID` AND m.`Period` = u.`Period` "
                + "WHERE m.`EmployeeNumber` = @number AND u.`Period` = @period ORDER BY u.`Suffix` DESC", "@number", pEmployeeNumber, "@period", pPeriod);
        }

        public bool EmployeesHasWageTypeAssigned(int pEmployeeID, int pWageTypeID)
        {
            return ToInt(this.Scalar("SELECT COUNT(*) FROM `EmployeesWageTypes` WHERE `EmployeeID` = @employee AND `WageTypeID` = @wageType AND `Period` = @period",
                "@employee", pEmployeeID, "@wageType", pWageTypeID, "@period", this.strPeriod)) > 0;
        }

        private DataTable NextMonth(string pSql, DateTime pDate)
        {
            DateTime first = new DateTime(pDate.Year, pDate.Month, 1).AddMonths(1);
            return this.Table(pSql, "@period", this.strPeriod, "@from", first, "@to", first.AddMonths(1).AddDays(-1), "@month", first.Month);
        }

        /// <summary>The employees who have their birthday in the month after a date.</summary>
        public DataTable GetNextMonthBirthdays(DateTime pDate)
        {
            return this.NextMonth("SELECT `EmployeeID`, `EmployeeNumber`, `LastName`, `FirstName`, `Birthday` FROM `Employees` "
                + "WHERE `Period` = @period AND `Model` = 0 AND MONTH(`Birthday`) = @month", pDate);
        }

        /// <summary>The children whose allowance expires in the month after a date.</summary>
        public DataTable GetNextMonthChildrenAlerts(DateTime pDate)
        {
            return this.NextMonth("SELECT m.`EmployeeID`, m.`EmployeeNumber`, m.`LastName`, m.`FirstName`, c.`Name`, c.`Birthday`, c.`Expiry` "
                + "FROM `EmployeesChildren` c JOIN `Employees` m ON m.`EmployeeID` = c.`EmployeeID` AND m.`Period` = c.`Period` "
                + "WHERE c.`Period` = @period AND c.`Expiry` BETWEEN @from AND @to", pDate);
        }

        /// <summary>The employees' events that are open in the month after a date.</summary>
        public DataTable GetNextMonthEvents(DateTime pDate)
        {
            return this.NextMonth("SELECT m.`EmployeeID`, m.`EmployeeNumber`, m.`LastName`, m.`FirstName`, v.`FromDate`, v.`ToDate`, v.`Notes` "
                + "FROM `EmployeesEvents` v JOIN `Employees` m ON m.`EmployeeID` = v.`EmployeeID` AND m.`Period` = v.`Period` "
                + "WHERE v.`Period` = @period AND v.`FromDate` <= @to AND (v.`ToDate` IS NULL OR v.`ToDate` >= @from)", pDate);
        }

        #endregion

        #region Master data

        /// <summary>True when no current mutation of the period uses the contribution code in the given code column.</summary>
        public bool CanDeleteContributionsCode(string pPeriod, string pCode, string pCodeColumn)
        {
            if (Array.IndexOf(new string[] { "BVGCode", "KTGCode", "UVGZCode1", "UVGZCode2", "UVGCat" }, pCodeColumn) < 0)
            {
                throw new ArgumentException("Not a contribution code column: " + pCodeColumn);
            }
            return ToInt(this.Scalar("SELECT COUNT(*) FROM `EmployeesMutations` WHERE `Period` = @period AND `" + pCodeColumn + "` = @code",
                "@period", pPeriod, "@code", pCode)) == 0;
        }

        /// <summary>The contribution codes of the period that start with a type (such as "NBUV").</summary>
        public DataTable GetContributionCodes(string pType)
        {
            return this.Table("SELECT `ContributionType` FROM `Contributions` WHERE `Period` = @period AND `ContributionType` LIKE CONCAT(@type, '%') "
                + "ORDER BY `ContributionType`", "@period", this.strPeriod, "@type", pType);
        }

        /// <summary>The CodeId of the personal cost centre (code type "CCPERS") of the period, or -1.</summary>
        public int GetCurrentPersonalCostCenterID()
        {
            object oValue = this.Scalar("SELECT MIN(`CodeId`) FROM `CodeList` WHERE `Period` = @period AND `CodeType` = 'CCPERS'", "@period", this.strPeriod);
            return oValue == null || oValue == DBNull.Value ? -1 : Convert.ToInt32(oValue);
        }

        /// <summary>The accounts the period's wage types and account distributions use (column Account).</summary>
        public DataTable GetFinancAccountsInUse()
        {
            return this.Table("SELECT a.`Account` FROM (SELECT `Debit` AS `Account` FROM `WageTypes` WHERE `Period` = @period "
                + "UNION SELECT `Credit` FROM `WageTypes` WHERE `Period` = @period UNION SELECT `DebitAccount` FROM `EmployeesAccountDistribution` "
                + "WHERE `Period` = @period UNION SELECT `CreditAccount` FROM `EmployeesAccountDistribution` WHERE `Period` = @period) a "
                + "WHERE a.`Account` IS NOT NULL AND a.`Account` <> '' ORDER BY a.`Account`", "@period", this.strPeriod);
        }

        /// <summary>The wage types of the period that book on an account.</summary>
        public SalaryDataset.WageTypesDataTable GetWageTypesByAccount(string pAccount)
        {
            SalaryDataset.WageTypesDataTable wageTypes = new SalaryDataset.WageTypesDataTable();
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = Command(connection, "SELECT * FROM `WageTypes` WHERE `Period` = @period AND (`Debit` = @account OR `Credit` = @account) "
                + "ORDER BY `WageTypeNumber`", new object[] { "@period", this.strPeriod, "@account", pAccount }))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                adapter.Fill(wageTypes);
            }
            return wageTypes;
        }

        /// <summary>The value of a setting of the working table, or an empty string.</summary>
        public string GetFromWorkingTable(string pDescription)
        {
            object oValue = this.Scalar("SELECT `Value` FROM `WorkingTable` WHERE `Description` = @description", "@description", pDescription);
            return oValue == null || oValue == DBNull.Value ? String.Empty : (string)oValue;
        }

        #endregion

        #region Withholding tax

        public bool HasWithholdDefinitions()
        {
            return ToInt(this.Scalar("SELECT COUNT(*) FROM `WithHoldTaxes` WHERE `Period` = @period", "@period", this.strPeriod)) > 0;
        }

        /// <summary>The tax codes of the period with their canton (columns Value, CantonID).</summary>
        public DataTable GetWithholdAllTaxCodes()
        {
            return this.Table("SELECT DISTINCT `TaxCode` AS `Value`, `CantonID` FROM `WithHoldTaxes` WHERE `Period` = @period ORDER BY `TaxCode`", "@period", this.strPeriod);
        }

        /// <summary>The tariff of a tax code in a period (columns MonthlyLimit, TaxPercentage), the lowest income first.</summary>
        public DataTable GetWithholdAllTaxPercent(string pPeriod, string pCode)
        {
            return this.Table("SELECT `MonthlyLimit`, `TaxPercentage` FROM `WithHoldTaxes` WHERE `Period` = @period AND `TaxCode` = @code ORDER BY `MonthlyLimit`",
                "@period", pPeriod, "@code", pCode);
        }

        /// <summary>The rate of a tax code for a monthly income: that of the lowest limit at or above the income.</summary>
        public decimal GetWithholdTaxPercent(string pCode, decimal pIncome)
        {
            object oValue = this.Scalar("SELECT `TaxPercentage` FROM `WithHoldTaxes` WHERE `Period` = @period AND `TaxCode` = @code AND `MonthlyLimit` >= @income "
                + "ORDER BY `MonthlyLimit` LIMIT 1", "@period", this.strPeriod, "@code", pCode, "@income", pIncome);
            if (oValue == null || oValue == DBNull.Value)
            {
                throw new ArgumentException("No withholding tax rate for code " + pCode);
            }
            return Convert.ToDecimal(oValue);
        }

        /// <summary>Sum of the results of an employee's entries of a classification this period, under a withholding code.</summary>
        public decimal GetWithholdYearlyByClassification(int pEmployeeID, string pClassification, string pWithholdCode)
        {
            return ToDecimal(this.Scalar("SELECT SUM(e.`Result`) FROM `Entries` e JOIN `WageTypes` w ON w.`WageTypeID` = e.`WageTypeID` AND w.`Period` = e.`Period` "
                + "JOIN `EmployeesMutations` u ON u.`EmployeeID` = e.`EmployeeID` AND u.`Period` = e.`Period` AND u.`Suffix` = e.`Suffix` "
                + "WHERE e.`EmployeeID` = @employee AND e.`Period` = @period AND w.`Classification` = @class AND u.`WithHoldCode` = @code",
                "@employee", pEmployeeID, "@period", this.strPeriod, "@class", pClassification, "@code", pWithholdCode));
        }

        /// <summary>Sum of the results of an employee's entries of a wage type this period, under a withholding code.</summary>
        public decimal GetWithholdYearlyByWageID(int pEmployeeID, int pWageTypeID, string pWithholdCode)
        {
            return ToDecimal(this.Scalar("SELECT SUM(e.`Result`) FROM `Entries` e "
                + "JOIN `EmployeesMutations` u ON u.`EmployeeID` = e.`EmployeeID` AND u.`Period` = e.`Period` AND u.`Suffix` = e.`Suffix` "
                + "WHERE e.`EmployeeID` = @employee AND e.`Period` = @period AND e.`WageTypeID` = @wageType AND u.`WithHoldCode` = @code",
                "@employee", pEmployeeID, "@period", this.strPeriod, "@wageType", pWageTypeID, "@code", pWithholdCode));
        }

        #endregion
    }
}
