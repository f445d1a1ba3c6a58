/*
 * Adds table-specific queries and deletes to the salary table adapters. Each one is built from a
 * single SQL string plus name/value parameter pairs, and runs through the shared FillTable, Count
 * and Execute helpers of SalaryTableAdapter, so it joins the open transaction when there is one.
 */
using System;
using System.Data;

namespace CALLAREL.Data.Salary.SalaryDatasetTableAdapters
{
    public partial class CodeListTableAdapter
    {
        /// <summary>Deletes a code in the database directly, found by all its values.</summary>
        public virtual int Delete(int Original_CodeId, string Original_Period, string Original_CodeType, string Original_Description)
        {
            // A plain `=` never matches NULL, so each nullable column also matches when both the
            // stored value and the parameter are NULL. For example, with Original_CodeType null,
            // only rows whose CodeType is NULL can be deleted. Returns the number of deleted rows.
            return this.Execute("DELETE FROM `CodeList` WHERE `CodeId` = @id AND `Period` = @period AND "
                + "(`CodeType` = @type OR (`CodeType` IS NULL AND @type IS NULL)) AND "
                + "(`Description` = @description OR (`Description` IS NULL AND @description IS NULL))",
                "@id", Original_CodeId, "@period", Original_Period, "@type", Original_CodeType, "@description", Original_Description);
        }
    }

    public partial class WageTypesTableAdapter
    {
        /// <summary>The wage types of a period with their accounts also in OrigDebit and OrigCredit, which keep the stored account while one is renamed.</summary>
        public virtual SalaryDataset.WageTypesDataTable GetDataForFinanAccount(string period)
        {
            SalaryDataset.WageTypesDataTable dataTable = new SalaryDataset.WageTypesDataTable();
            // OrigCredit and OrigDebit are read from the same columns as Credit and Debit, so
            // right after filling they hold equal values. The rows come in WageTypeNumber order.
            this.FillTable(dataTable, "SELECT t.*, t.`Credit` AS `OrigCredit`, t.`Debit` AS `OrigDebit` FROM `WageTypes` t",
                "t.`Period` = @period", "t.`WageTypeNumber`", "@period", period);
            return dataTable;
        }
    }

    public partial class EntriesTableAdapter
    {
        internal int DeleteByEmployeeIdValuta(DateTime valuta, int employeeID)
        {
            // Removes every entry of the employee with exactly that valuta and returns how many
            // rows went.
            return this.Execute("DELETE FROM `Entries` WHERE `Valuta` = @valuta AND `EmployeeID` = @employeeID",
                "@valuta", valuta, "@employeeID", employeeID);
        }
    }

    public partial class EntriesFinancialAccountingTableAdapter
    {
        internal int DeleteByEmployeeIdValuta(DateTime valuta, int employeeID)
        {
            return this.Execute("DELETE FROM `EntriesFinancialAccounting` WHERE `Valuta` = @valuta AND `EmployeeId` = @employeeID",
                "@valuta", valuta, "@employeeID", employeeID);
        }
    }

    public partial class EmployeesMutationsTableAdapter
    {
        internal int? CountKey(int employeeID, int suffix, string period)
        {
            // The t alias is the one Count gives the table. A result above zero means mutations
            // with this employee, suffix and period are stored.
            return this.Count("t.`EmployeeID` = @employeeID AND t.`Suffix` = @suffix AND t.`Period` = @period",
                "@employeeID", employeeID, "@suffix", suffix, "@period", period);
        }

        internal int DeleteStartedAfter(int employeeID, string period, DateTime date)
        {
            // Rows with suffix 0 are kept. Only rows with a higher suffix whose FromDate lies
            // strictly after the date are removed.
            return this.Execute("DELETE FROM `EmployeesMutations` WHERE `EmployeeID` = @employeeID AND `Period` = @period AND `Suffix` > 0 AND `FromDate` > @date",
                "@employeeID", employeeID, "@period", period, "@date", date);
        }
    }
}
