/*
 * Manages whole salary databases on the server and copies master data into a new one. The
 * connection string is kept without a database so that server-level commands (the existence check,
 * CREATE and DROP) work. When scripts or updates run, a database-specific string is made from it
 * with SqlServerConnection.SetDatabase. CreateEmptyDatabase may choose a suffixed name, so
 * GetActualDataBaseName is reliable only after it has run. CopyFromTemplate inserts code lists
 * first and wage types next, so the new auto-increment ids exist before the rows pointing to them
 * are remapped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CALLAREL.Data.Salary;
using CALLAREL.Data.Update;
using MySqlConnector;

namespace CALLAREL.Data
{
    /// <summary>
    /// The salary database of a mandate on the server: created empty from the scripts of Scripts/Salary, filled from a
    /// template mandate, deleted, and the demo mandate 0999 restored. A mandate's database is named after the mandate
    /// database and the mandate ID ("CALLARELSoftware.0001").
    /// </summary>
    public partial class SalaryDatabase
    {
        /// <summary>Server connection string, without a database.</summary>
        private readonly string strConnectionString;
        /// <summary>
        /// The name of the mandate's database. CreateEmptyDatabase replaces it with the name it
        /// actually created.
        /// </summary>
        private string strDatabaseName;

        public SalaryDatabase(string pConnectionString)
        {
            this.strConnectionString = SqlServerConnection.SetDatabase(pConnectionString, null);
        }

        public SalaryDatabase(string pConnectionString, string pDatabaseName)
            : this(pConnectionString)
        {
            this.strDatabaseName = pDatabaseName;
        }

        public SalaryDatabase(string pConnectionString, string pMandateDatabase, string pMandateID)
            : this(pConnectionString, pMandateDatabase + "." + pMandateID)
        {
        }

        /// <summary>The name the database has on the server (CreateEmptyDatabase may have taken another one).</summary>
        public string GetActualDataBaseName()
        {
            return this.strDatabaseName;
        }

        /// <summary>
        /// Looks the name up in information_schema.SCHEMATA through a parameter, so the name needs
        /// no quoting here.
        /// </summary>
        private bool Exists(MySqlConnection pConnection, string pName)
        {
            using (MySqlCommand command = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @name", pConnection))
            {
                command.Parameters.AddWithValue("@name", pName);
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Creates the database from the newest script "&lt;version&gt;_SalaryDatabase.sql" of the folder, then runs the
        /// update scripts of its Update folder that are newer. Where the name is taken, "_2", "_3" ... is added.
        /// Returns the database's name.
        /// </summary>
        public string CreateEmptyDatabase(string pScriptFolder)
        {
            // The scripts are keyed by version, so their last value is the newest full creation
            // script.
            SortedList<Version, string> scripts = UpdateDatabaseCheck.GetScripts(pScriptFolder, "SalaryDatabase");
            if (scripts.Count == 0)
            {
                throw new FileNotFoundException("No salary database script in " + pScriptFolder);
            }
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            {
                string strName = this.strDatabaseName;
                // Tries the plain name first, then adds _2, _3 and so on. For example, with X and
                // X_2 taken, X_3 is created.
                for (int i = 2; this.Exists(connection, strName); i++)
                {
                    strName = this.strDatabaseName + "_" + i;
                }
                // A database name cannot be a command parameter, so it is placed in the SQL
                // through SqlServerConnection.Quote.
                using (MySqlCommand command = new MySqlCommand("CREATE DATABASE " + SqlServerConnection.Quote(strName), connection))
                {
                    command.ExecuteNonQuery();
                }
                // The name is stored only after CREATE has succeeded, so the later steps and
                // DeleteDatabase use the name that was actually created.
                this.strDatabaseName = strName;
            }
            using (MySqlConnection connection = SqlServerConnection.Open(SqlServerConnection.SetDatabase(this.strConnectionString, this.strDatabaseName)))
            {
                UpdateDatabaseCheck.RunScript(connection, scripts.Values[scripts.Count - 1]);
            }
            // Runs after the creation script, so the update check sees the freshly created schema.
            new UpdateDatabaseCheck(SqlServerConnection.SetDatabase(this.strConnectionString, this.strDatabaseName))
                .CheckAndUpdateDatabaseVersion(Path.Combine(pScriptFolder, "Update"));
            return this.strDatabaseName;
        }

        public void DeleteDatabase()
        {
            // Pooled connections are cleared first, so that no pooled connection stays tied to the
            // database being dropped.
            MySqlConnection.ClearAllPools();
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlCommand command = new MySqlCommand("DROP DATABASE " + SqlServerConnection.Quote(this.strDatabaseName), connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Notes in the mandate database the program version the demo mandate 0999 was restored with.</summary>
        public void SetDemoDataLastProgramVersion(string pMandateDatabase, string pVersion)
        {
            using (MySqlConnection connection = SqlServerConnection.Open(SqlServerConnection.SetDatabase(this.strConnectionString, pMandateDatabase)))
            using (MySqlCommand command = new MySqlCommand("UPDATE [Mandates] SET [LastProgramVersion] = @version WHERE [MandateID] = '0999'", connection))
            {
                command.Parameters.AddWithValue("@version", pVersion);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Fills a new mandate's data set (its period) with the master data of a template mandate's current period:
        /// code lists, wage types with their cumulations, contributions, insurers, report templates and texts. The
        /// ids the new database gives are carried into the rows that refer to them. Returns an empty string, or the
        /// wage-type bases (code list types "WTB...") whose wage type could not be found.
        /// </summary>
        public string CopyFromTemplate(SalaryDataset pNew, SalaryDataset pTemplate, string pUserID)
        {
            // The new rows take the new data set's period, while the template is read for its own
            // period.
            string strPeriod = pNew.Period;
            // Read once, so every copied row gets the same MutationDate.
            DateTime now = DateTime.Now;
            pTemplate.FillCodeList();
            pTemplate.SetAndFillWageTypeTable(true);
            pTemplate.FillContributionsTableByPeriod(pTemplate.Period);
            pTemplate.FillInsuranceTableByPeriod(pTemplate.Period);
            pTemplate.TAReportTemplates.FillByPeriod(pTemplate.ReportTemplates, pTemplate.Period);
            pTemplate.TATexts.Fill(pTemplate.Texts, pTemplate.Period);

            // Maps each template CodeId to the id the new database gave, so that CostCenter can be
            // remapped below.
            Dictionary<int, int> codes = new Dictionary<int, int>();
            foreach (SalaryDataset.CodeListRow code in pTemplate.CodeList)
            {
                SalaryDataset.CodeListRow row = pNew.CodeList.NewCodeListRow();
                Copy(code, row, strPeriod, pUserID, now);
                pNew.CodeList.AddCodeListRow(row);
                // Written one row at a time, so the insert puts the generated CodeId into the row
                // before it is mapped.
                pNew.TACodeList.Update(row);
                codes[code.CodeId] = row.CodeId;
            }

            Dictionary<int, int> wageTypes = new Dictionary<int, int>();
            foreach (SalaryDataset.WageTypesRow wageType in pTemplate.WageTypes)
            {
                SalaryDataset.WageTypesRow row = pNew.WageTypes.NewWageTypesRow();
                Copy(wageType, row, strPeriod, pUserID, now);
                if (!wageType.IsCostCenterNull())
                {
                    int iCode;
                    // A cost center that points at no copied code becomes null rather than keeping
                    // the template's id.
                    if (codes.TryGetValue(wageType.CostCenter, out iCode))
                    {
                        row.CostCenter = iCode;
                    }
                    else
                    {
                        row.SetCostCenterNull();
                    }
                }
                pNew.WageTypes.AddWageTypesRow(row);
                pNew.TAWageTypes.Update(row);
                // Each wage type is inserted on its own, so its new WageTypeID is known when the
                // old id is mapped to it.
                wageTypes[wageType.WageTypeID] = row.WageTypeID;
            }
            // Base wage types are remapped only after every wage type is inserted, because a base
            // may point to a wage type later in the list. Each remapped row becomes Modified, so
            // the table update below writes just those rows.
            foreach (SalaryDataset.WageTypesRow row in pNew.WageTypes)
            {
                int iBase;
                if (!row.IsBaseWageTypeNull())
                {
                    if (wageTypes.TryGetValue(row.BaseWageType, out iBase))
                    {
                        row.BaseWageType = iBase;
                    }
                    else
                    {
                        row.SetBaseWageTypeNull();
                    }
                }
            }
            pNew.TAWageTypes.Update(pNew.WageTypes);

            foreach (SalaryDataset.WageTypeCumulationsRow cumulation in pTemplate.WageTypeCumulations)
            {
                int iWageType, iCumulative;
                // A cumulation is copied only when both its wage type and its cumulative wage type
                // were copied; all others are dropped.
                if (wageTypes.TryGetValue(cumulation.WageTypeID, out iWageType) && wageTypes.TryGetValue(cumulation.Cumulative, out iCumulative))
                {
                    SalaryDataset.WageTypeCumulationsRow row = pNew.WageTypeCumulations.NewWageTypeCumulationsRow();
                    Copy(cumulation, row, strPeriod, pUserID, now);
                    // Copy put the template's ids into these columns; they are replaced here with
                    // the new ones.
                    row.WageTypeID = iWageType;
                    row.Cumulative = iCumulative;
                    pNew.WageTypeCumulations.AddWageTypeCumulationsRow(row);
                }
            }
            // All the added cumulations are inserted in this one Update call.
            pNew.TAWageTypesCumulations.Update(pNew.WageTypeCumulations);

            string strMissing = String.Empty;
            foreach (SalaryDataset.CodeListRow row in pNew.CodeList)
            {
                int iOld, iNew;
                // For code types starting with WTB, Description holds a wage type id as text. For
                // example, " 12 ", whose wage type got id 57, becomes "57". A description that is
                // not a number, or names no copied wage type, adds the code type and a newline to
                // the result.
                if (!row.IsCodeTypeNull() && row.CodeType.StartsWith("WTB", StringComparison.Ordinal) && !row.IsDescriptionNull()
                    && row.Description.Trim() != String.Empty)
                {
                    if (int.TryParse(row.Description.Trim(), out iOld) && wageTypes.TryGetValue(iOld, out iNew))
                    {
                        row.Description = iNew.ToString();
                    }
                    else
                    {
                        strMissing += row.CodeType + "\n";
                    }
                }
            }
            pNew.TACodeList.Update(pNew.CodeList);

            // The remaining tables hold no ids that need remapping, so they are copied as a whole
            // and then inserted.
            CopyTable(pTemplate.Contributions, pNew.Contributions, strPeriod, pUserID, now);
            pNew.TAContributions.Update(pNew.Contributions);
            CopyTable(pTemplate.Insurances, pNew.Insurances, strPeriod, pUserID, now);
            pNew.TAInsurances.Update(pNew.Insurances);
            CopyTable(pTemplate.ReportTemplates, pNew.ReportTemplates, strPeriod, pUserID, now);
            pNew.TAReportTemplates.Update(pNew.ReportTemplates);
            CopyTable(pTemplate.Texts, pNew.Texts, strPeriod, pUserID, now);
            pNew.TATexts.Update(pNew.Texts);
            return strMissing;
        }

        /// <summary>
        /// Copies every column the two tables share, except auto-increment and read-only ones,
        /// which the target keeps, and then stamps the period. UserID and MutationDate are set only
        /// when the target table has a UserID column.
        /// </summary>
        private static void Copy(DataRow pFrom, DataRow pTo, string pPeriod, string pUserID, DateTime pNow)
        {
            foreach (DataColumn column in pTo.Table.Columns)
            {
                if (!column.AutoIncrement && !column.ReadOnly && pFrom.Table.Columns.Contains(column.ColumnName))
                {
                    pTo[column] = pFrom[column.ColumnName];
                }
            }
            pTo["Period"] = pPeriod;
            if (pTo.Table.Columns.Contains("UserID"))
            {
                pTo["UserID"] = pUserID;
                pTo["MutationDate"] = pNow;
            }
        }

        /// <summary>
        /// The rows are only added here, in the Added state; the caller's following Update call
        /// inserts them.
        /// </summary>
        private static void CopyTable(DataTable pFrom, DataTable pTo, string pPeriod, string pUserID, DateTime pNow)
        {
            foreach (DataRow from in pFrom.Rows)
            {
                DataRow row = pTo.NewRow();
                Copy(from, row, pPeriod, pUserID, pNow);
                pTo.Rows.Add(row);
            }
        }
    }
}
