using System;
using System.Data;
using MySqlConnector;

namespace CALLAREL.Data.Salary
{
    /// <summary>
    /// Compares a mandate's salary database (TableName "1") with the demo mandate's (TableName "0"): the wage types,
    /// their cumulations and the insurances, each in the database's period (the mandate's PeriodMandate, the demo's
    /// current working period).
    /// </summary>
    public class CheckDifferences
    {
        /// <summary>Columns of a wage type that make two wage types of the same number differ.</summary>
        private const string WageTypeColumns = "Description, Classification, InsuranceCategory, StatisticCategory, WageCertificate, "
            + "SignNumber, SignBase, Operator, Min, Max, Round, ProRata, ResetWT, AuxiliaryWT";

        private readonly string strConnectionString;
        private readonly string strMandateDB;
        private readonly string strDemoDB;

        /// <param name="pConnectionString">SQL Server style connection string on the server.</param>
        /// <param name="pMandateDB">Salary database of the mandate.</param>
        /// <param name="pDemoDB">Salary database of the demo mandate 0999.</param>
        /// <param name="pPeriod">The mandate's period.</param>
        public CheckDifferences(string pConnectionString, string pMandateDB, string pDemoDB, string pPeriod)
        {
            this.strConnectionString = pConnectionString;
            this.strMandateDB = pMandateDB;
            this.strDemoDB = pDemoDB;
            this.PeriodMandate = pPeriod;
        }

        /// <summary>The mandate's period compared.</summary>
        public string PeriodMandate { get; set; }

        private string DemoPeriod
        {
            get { return new SalaryDataReader(SqlServerConnection.SetDatabase(this.strConnectionString, this.strDemoDB), "", "").GetCurrentWorkingPeriod(); }
        }

        /// <summary>The wage types (all their columns, and TableName) that are not alike in both databases.</summary>
        public DataTable GetWageTypes()
        {
            string strMandate = SqlServerConnection.Quote(this.strMandateDB) + ".[WageTypes]";
            string strDemo = SqlServerConnection.Quote(this.strDemoDB) + ".[WageTypes]";
            string strCompare = "ROW(" + Prefixed("w", WageTypeColumns) + ") <=> ROW(" + Prefixed("o", WageTypeColumns) + ")";
            return this.Table("SELECT '0' AS TableName, w.* FROM " + strDemo + " w WHERE w.Period = @demo AND NOT EXISTS "
                + "(SELECT 1 FROM " + strMandate + " o WHERE o.WageTypeNumber = w.WageTypeNumber AND o.Period = @mandate AND " + strCompare + ") "
                + "UNION ALL SELECT '1' AS TableName, w.* FROM " + strMandate + " w WHERE w.Period = @mandate AND NOT EXISTS "
                + "(SELECT 1 FROM " + strDemo + " o WHERE o.WageTypeNumber = w.WageTypeNumber AND o.Period = @demo AND " + strCompare + ")");
        }

        /// <summary>
        /// The cumulations (WageTypeNumber, TableName, Cumul: the number of the wage type cumulated into) that only
        /// one of the databases has.
        /// </summary>
        public DataTable GetWageTypeCumulations()
        {
            string strSelect = "SELECT w.WageTypeNumber, '{2}' AS TableName, c.WageTypeNumber AS Cumul FROM {0}.[WageTypeCumulations] k "
                + "JOIN {0}.[WageTypes] w ON w.WageTypeID = k.WageTypeID AND w.Period = k.Period "
                + "JOIN {0}.[WageTypes] c ON c.WageTypeID = k.Cumulative AND c.Period = k.Period WHERE k.Period = {1} ";
            string strOther = "SELECT 1 FROM {0}.[WageTypeCumulations] k2 JOIN {0}.[WageTypes] w2 ON w2.WageTypeID = k2.WageTypeID AND w2.Period = k2.Period "
                + "JOIN {0}.[WageTypes] c2 ON c2.WageTypeID = k2.Cumulative AND c2.Period = k2.Period "
                + "WHERE k2.Period = {1} AND w2.WageTypeNumber = w.WageTypeNumber AND c2.WageTypeNumber = c.WageTypeNumber";
            string strDemo = SqlServerConnection.Quote(this.strDemoDB);
            string strMandate = SqlServerConnection.Quote(this.strMandateDB);
            return this.Table(String.Format(strSelect, strDemo, "@demo", "0") + "AND NOT EXISTS (" + String.Format(strOther, strMandate, "@mandate") + ") "
                + "UNION ALL " + String.Format(strSelect, strMandate, "@mandate", "1") + "AND NOT EXISTS (" + String.Format(strOther, strDemo, "@demo") + ")");
        }

        /// <summary>The insurances of the mandate (true) or of the demo mandate (false), in their periods.</summary>
        public DataTable GetInsurance(bool pMandate)
        {
            return this.Table("SELECT * FROM " + SqlServerConnection.Quote(pMandate ? this.strMandateDB : this.strDemoDB)
                + ".[Insurances] WHERE Period = " + (pMandate ? "@mandate" : "@demo"));
        }

        private static string Prefixed(string pAlias, string pColumns)
        {
            return pAlias + "." + pColumns.Replace(", ", ", " + pAlias + ".");
        }

        private DataTable Table(string pSql)
        {
            DataTable table = new DataTable();
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = connection.CreateCommand())
            {
                command.CommandText = pSql;
                command.Parameters.AddWithValue("@mandate", this.PeriodMandate);
                command.Parameters.AddWithValue("@demo", this.DemoPeriod);
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
            }
            return table;
        }
    }
}
