/*
 * Binds a typed salary data set to one database connection string and one period, and gives every
 * table adapter that connection string when the data set is built. The fill methods load rows into
 * the data set's tables, mostly for the stored period, and the update methods write changed rows
 * back. Three flows share one connection and one transaction held in fields: a posting
 * (PostingSetTransaction, PostingUpdate, then PostingCommit or PostingRollback), a charge-off
 * (ChargeOffSetTransaction, ChargeOffWithTransaction, then commit or rollback) and the yearly
 * closing (BeginUpdateAll, the fills and edits, then CommitUpdateAll or RollbackUpdateAll). Ending
 * a flow detaches every adapter from the transaction and disposes the connection, so the adapters
 * then work outside any transaction again. DeletePeriod does not use these fields; it opens its
 * own connection and transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALLAREL.Data.Salary.SalaryDatasetTableAdapters;
using MySqlConnector;

namespace CALLAREL.Data.Salary
{
    /// <summary>
    /// The salary data set of one mandate database and one period (yyMMddyyMMdd): its table adapters, the fills the
    /// salary parts call, and the database transactions of posting, charge-off and yearly closing.
    /// </summary>
    public partial class SalaryDataset
    {
        /// <summary>
        /// Given to every adapter in the constructor, and used again to open the connections of the
        /// flows and of DeletePeriod.
        /// </summary>
        private string strConnectionString;
        /// <summary>
        /// Read by the fills, lookups and updates that take no period argument; changing it through
        /// Period leaves already loaded rows as they are.
        /// </summary>
        private string strPeriod;
        private string strLanguage;
        /// <summary>
        /// Written with MutationDate into each wage type that WageTypesSetLikeDemo touches; the
        /// two-argument constructor leaves it empty.
        /// </summary>
        private string strUserID;
        /// <summary>
        /// Connection and transaction of the open flow; both are null outside a flow, set by
        /// SetTransaction and reset to null by EndTransaction.
        /// </summary>
        private MySqlConnection txConnection;
        private MySqlTransaction transaction;

        /// <summary>
        /// Each data set builds its own adapters, so two instances never share an adapter's
        /// connection string or transaction.
        /// </summary>
        private readonly Adapters adapters = new Adapters();

        /// <summary>The adapters of the data set, created with its connection string.</summary>
        private class Adapters
        {
            public EmployeesAccountDistributionTableAdapter AccountsDistribution = new EmployeesAccountDistributionTableAdapter();
            public BancsTableAdapter Bancs = new BancsTableAdapter();
            public BrirelioTableAdapter Brirelio = new BrirelioTableAdapter();
            public EmployeesChildrenTableAdapter Children = new EmployeesChildrenTableAdapter();
            public CodeListTableAdapter CodeList = new CodeListTableAdapter();
            public ContributionsTableAdapter Contributions = new ContributionsTableAdapter();
            public EmployeesCostCentreDistributionTableAdapter CostCenterDistribution = new EmployeesCostCentreDistributionTableAdapter();
            public EmployeesTableAdapter Employees = new EmployeesTableAdapter();
            public EmployeesBancsTableAdapter EmployeesBancs = new EmployeesBancsTableAdapter();
            public EmployeesMutationsTableAdapter EmployeesMutations = new EmployeesMutationsTableAdapter();
            public EmployeesWageTypesTableAdapter EmployeesWageTypes = new EmployeesWageTypesTableAdapter();
            public EntriesTableAdapter Entries = new EntriesTableAdapter();
            public EntriesFinancialAccountingTableAdapter EntriesFinancialAccounting = new EntriesFinancialAccountingTableAdapter();
            public EmployeesEventsTableAdapter Events = new EmployeesEventsTableAdapter();
            public InsurancesTableAdapter Insurances = new InsurancesTableAdapter();
            public ReportTemplatesTableAdapter ReportTemplates = new ReportTemplatesTableAdapter();
            public TextsTableAdapter Texts = new TextsTableAdapter();
            public WageTypesTableAdapter WageTypes = new WageTypesTableAdapter();
            public WageTypeCumulationsTableAdapter WageTypesCumulations = new WageTypeCumulationsTableAdapter();
            public WithholdStatusTableAdapter WithholdStatus = new WithholdStatusTableAdapter();
            public WorkingTableTableAdapter WorkingTable = new WorkingTableTableAdapter();

            /// <summary>
            /// The constructor and the transaction methods reach the adapters only through this
            /// list, so an adapter that is missing from it gets neither the connection string nor
            /// the transaction.
            /// </summary>
            public SalaryTableAdapter[] All
            {
                get
                {
                    // A new array is built on each call, with every adapter listed once.
                    return new SalaryTableAdapter[] { AccountsDistribution, Bancs, Brirelio, Children, CodeList, Contributions,
                        CostCenterDistribution, Employees, EmployeesBancs, EmployeesMutations, EmployeesWageTypes, Entries,
                        EntriesFinancialAccounting, Events, Insurances, ReportTemplates, Texts, WageTypes, WageTypesCumulations,
                        WithholdStatus, WorkingTable };
                }
            }
        }

        /// <summary>The data set of a salary database for a period; an empty period takes the current working period.</summary>
        public SalaryDataset(string pConnectionString, string pPeriod)
            : this(pConnectionString, pPeriod, String.Empty, String.Empty)
        {
        }

        /// <summary>
        /// The parameterless constructor runs before any field is set; pLanguage is only passed to
        /// the reader when it asks for the working period.
        /// </summary>
        public SalaryDataset(string pConnectionString, string pPeriod, string pLanguage, string pUserID)
            : this()
        {
            this.strConnectionString = pConnectionString;
            this.strLanguage = pLanguage;
            this.strUserID = pUserID;
            // Every adapter needs the connection string before its first fill or update.
            foreach (SalaryTableAdapter adapter in this.adapters.All)
            {
                adapter.ConnectionString = pConnectionString;
            }
            // A null or empty period is replaced by the database's current working period, read
            // once here; a later change of the working period does not reach this instance unless
            // Period is set.
            if (String.IsNullOrEmpty(pPeriod))
            {
                pPeriod = new SalaryDataReader(pConnectionString, String.Empty, pLanguage).GetCurrentWorkingPeriod();
            }
            // From here on, the stored period is fixed until the Period setter is called.
            this.strPeriod = pPeriod;
        }

        #region Properties

        public string ConnectionString
        {
            get { return this.strConnectionString; }
        }

        /// <summary>The period the fills read, as yyMMddyyMMdd (for example "240101241231").</summary>
        public string Period
        {
            get { return this.strPeriod; }
            set { this.strPeriod = value; }
        }

        /// <summary>
        /// A new array on each call: the number, last name and first name columns, in that order.
        /// </summary>
        public string[] EmployeesColumnsToShow
        {
            get
            {
                return new string[] { this.Employees.EmployeeNumberColumn.ColumnName, this.Employees.LastNameColumn.ColumnName,
                    this.Employees.FirstNameColumn.ColumnName };
            }
        }

        /// <summary>
        /// A new array on each call: the wage type number and description columns.
        /// </summary>
        public string[] WageTypesColumnsToShow
        {
            get { return new string[] { this.WageTypes.WageTypeNumberColumn.ColumnName, this.WageTypes.DescriptionColumn.ColumnName }; }
        }

        /// <summary>Name of the column of pro-rata days the variable-data grid adds.</summary>
        public string DaysColumnName
        {
            // A fixed name; the data set itself does not add this column.
            get { return "Days"; }
        }

        /// <summary>
        /// Callers can use the adapters directly for queries these methods do not wrap; while a
        /// flow is open, those calls run in its transaction too.
        /// </summary>
        public EmployeesAccountDistributionTableAdapter TAAccountsDistribution { get { return this.adapters.AccountsDistribution; } }
        public BancsTableAdapter TABancs { get { return this.adapters.Bancs; } }
        public BrirelioTableAdapter TABrirelio { get { return this.adapters.Brirelio; } }
        public EmployeesChildrenTableAdapter TAChildren { get { return this.adapters.Children; } }
        public CodeListTableAdapter TACodeList { get { return this.adapters.CodeList; } }
        public ContributionsTableAdapter TAContributions { get { return this.adapters.Contributions; } }
        public EmployeesCostCentreDistributionTableAdapter TACostCenterDistribution { get { return this.adapters.CostCenterDistribution; } }
        public EmployeesTableAdapter TAEmployees { get { return this.adapters.Employees; } }
        public EmployeesBancsTableAdapter TAEmployeesBancs { get { return this.adapters.EmployeesBancs; } }
        public EmployeesMutationsTableAdapter TAEmployeesMutations { get { return this.adapters.EmployeesMutations; } }
        public EmployeesWageTypesTableAdapter TAEmployeesWageTypes { get { return this.adapters.EmployeesWageTypes; } }
        public EntriesTableAdapter TAEntries { get { return this.adapters.Entries; } }
        public EntriesFinancialAccountingTableAdapter TAEntriesFinancialAccounting { get { return this.adapters.EntriesFinancialAccounting; } }
        public EmployeesEventsTableAdapter TAEvents { get { return this.adapters.Events; } }
        public InsurancesTableAdapter TAInsurances { get { return this.adapters.Insurances; } }
        public ReportTemplatesTableAdapter TAReportTemplates { get { return this.adapters.ReportTemplates; } }
        public TextsTableAdapter TATexts { get { return this.adapters.Texts; } }
        public WageTypesTableAdapter TAWageTypes { get { return this.adapters.WageTypes; } }
        public WageTypeCumulationsTableAdapter TAWageTypesCumulations { get { return this.adapters.WageTypesCumulations; } }
        public WithholdStatusTableAdapter TAWithholdStatus { get { return this.adapters.WithholdStatus; } }
        public WorkingTableTableAdapter TAWorkingTable { get { return this.adapters.WorkingTable; } }

        #endregion

        #region Fills

        public void FillBancs()
        {
            this.TABancs.FillByPeriod(this.Bancs, this.strPeriod);
        }

        public void FillCodeList()
        {
            this.TACodeList.FillByPeriod(this.CodeList, this.strPeriod);
        }

        /// <summary>The codes of the period whose type starts with the given text ("CC%" or "CC": the cost centres).</summary>
        public void FillCodeListByType(string pCodeType)
        {
            this.TACodeList.FillByPeriodCodeType(this.CodeList, this.strPeriod, pCodeType);
        }

        /// <summary>
        /// This method and the next take the period as an argument, so another period can be loaded
        /// without changing Period.
        /// </summary>
        public void FillContributionsTableByPeriod(string pPeriod)
        {
            this.TAContributions.FillByPeriod(this.Contributions, pPeriod);
        }

        public void FillInsuranceTableByPeriod(string pPeriod)
        {
            this.TAInsurances.FillByPeriod(this.Insurances, pPeriod);
        }

        /// <summary>The employees who are paid, and the models.</summary>
        public void FillEmployeeActive()
        {
            // Reads the employees who are paid and the model employees of the stored period in one
            // query.
            this.TAEmployees.FillByActiveEmployeesWithModels(this.Employees, this.strPeriod);
        }

        public void FillEmployeeTable()
        {
            this.TAEmployees.FillByPeriod(this.Employees, this.strPeriod);
        }

        public void FillEmployeeAllBancs()
        {
            this.TAEmployeesBancs.FillByPeriod(this.EmployeesBancs, this.strPeriod);
        }

        /// <summary>
        /// Reloads one employee's row (the other loaded employees stay) and replaces the mutations by that employee's,
        /// the highest suffix first, so EmployeesMutations[0] is the current one.
        /// </summary>
        public void FillEmployeeDetails(int pEmployeeID)
        {
            // With ClearBeforeFill off, the fill adds or refreshes this one employee's row instead
            // of emptying Employees first. With 20 employees loaded, the table still holds 20 rows
            // afterwards.
            this.TAEmployees.ClearBeforeFill = false;
            try
            {
                this.TAEmployees.FillByEmployeeIdPeriod(this.Employees, pEmployeeID, this.strPeriod);
            }
            finally
            {
                // Restored in finally, so later fills clear the table again even if this fill
                // throws.
                this.TAEmployees.ClearBeforeFill = true;
            }
            // The mutations are emptied first, so only this employee's rows remain; merging into
            // the empty table keeps the suffix order of the query.
            this.EmployeesMutations.Clear();
            this.EmployeesMutations.Merge(this.TAEmployeesMutations.GetDataByEmployeeIdPeriodSortedSuffix(pEmployeeID, this.strPeriod));
        }

        public void FillEmployeeMutationsTable()
        {
            this.TAEmployeesMutations.Fill(this.EmployeesMutations, this.strPeriod);
        }

        public void FillEmployeeMutationsTableByLastSuffix()
        {
            this.TAEmployeesMutations.FillByLastSuffix(this.EmployeesMutations, this.strPeriod);
        }

        /// <summary>The entries of one employee in a period (the current one, or last year's for an employee who left).</summary>
        public void FillEntriesForEmployee(int pEmployeeID, string pPeriod)
        {
            this.Entries.Clear();
            // The adapter takes the period first and the employee second; pPeriod may differ from
            // the stored period.
            this.Entries.Merge(this.TAEntries.GetDataByEmployeeIdPeriod(pPeriod, pEmployeeID));
        }

        public void FillReportTemplates(string pName)
        {
            this.TAReportTemplates.FillByNamePeriod(this.ReportTemplates, pName, this.strPeriod);
        }

        /// <summary>The text versions of a type (such as "PaySlip") of the period, one per posting date.</summary>
        public void FillText(string pTextType)
        {
            this.TATexts.FillByTextType(this.Texts, this.strPeriod, pTextType);
        }

        /// <summary>The text version of a type that was valid at a booking date: the last one posted on or before it.</summary>
        public void FillTextByBookingDate(string pTextType, DateTime pBookingDate)
        {
            // Loads every version of the type for the stored period, then keeps only one of them.
            this.FillText(pTextType);
            TextsRow valid = null;
            foreach (TextsRow row in this.Texts)
            {
                // Keeps the latest posting date that is not after the booking date. With versions
                // posted on day 1 and day 180 and a booking on day 70, the day-1 version stays. If
                // every version was posted after the booking date, valid stays null and the table
                // ends up empty.
                if (row.PostingDate <= pBookingDate && (valid == null || row.PostingDate > valid.PostingDate))
                {
                    valid = row;
                }
            }
            // Runs backwards, so removing a row does not shift the index of a row still to be
            // visited. The rows leave the table itself rather than being marked deleted, so a
            // later Update does not delete them in the database.
            for (int i = this.Texts.Count - 1; i >= 0; i--)
            {
                if (this.Texts[i] != valid)
                {
                    this.Texts.RemoveTextsRow(this.Texts[i]);
                }
            }
        }

        public void FillVariableDataByEmployee(int pEmployeeID)
        {
            // Loads the grid's rows for one employee; the next method loads them for one wage
            // type. Both use the stored period.
            this.TAEmployeesWageTypes.FillByEmployeeIdPeriod(this.EmployeesWageTypes, pEmployeeID, this.strPeriod);
        }

        public void FillVariableDataByWageType(int pWageTypeID)
        {
            this.TAEmployeesWageTypes.FillByWageTypeIdPeriod(this.EmployeesWageTypes, pWageTypeID, this.strPeriod);
        }

        public void FillWageTypes()
        {
            this.TAWageTypes.FillByPeriod(this.WageTypes, this.strPeriod);
        }

        public void FillWageTypesCumulations()
        {
            this.TAWageTypesCumulations.Fill(this.WageTypeCumulations, this.strPeriod);
        }

        /// <summary>The wage types of the period, with their cumulations when asked.</summary>
        public void SetAndFillWageTypeTable(bool pWithCumulations)
        {
            this.FillWageTypes();
            if (pWithCumulations)
            {
                // The cumulations are loaded after the wage types they belong to.
                this.FillWageTypesCumulations();
            }
        }

        public void FillWithholdStatusByPeriod(string pPeriod)
        {
            this.TAWithholdStatus.FillByPeriod(this.WithholdStatus, pPeriod);
        }

        /// <summary>Every table the yearly closing copies into the new period, as the current period holds it.</summary>
        public void FillForYearlyClossing()
        {
            // Constraints are off while the tables fill in this order, so a child row loaded
            // before its parent does not throw. Setting them back on checks every table at once
            // and throws if a row breaks a key or relation.
            this.EnforceConstraints = false;
            this.TABancs.FillByPeriod(this.Bancs, this.strPeriod);
            this.TAInsurances.FillByPeriod(this.Insurances, this.strPeriod);
            this.TAReportTemplates.FillByPeriod(this.ReportTemplates, this.strPeriod);
            // Unlike FillText, this loads the texts of every type for the period.
            this.TATexts.Fill(this.Texts, this.strPeriod);
            this.TAContributions.FillByPeriod(this.Contributions, this.strPeriod);
            this.TACodeList.FillByPeriod(this.CodeList, this.strPeriod);
            this.TAWageTypes.FillByPeriod(this.WageTypes, this.strPeriod);
            this.TAWageTypesCumulations.Fill(this.WageTypeCumulations, this.strPeriod);
            this.TAEmployees.FillByPeriod(this.Employees, this.strPeriod);
            this.TAEvents.Fill(this.EmployeesEvents, this.strPeriod);
            this.TAEmployeesBancs.FillByPeriod(this.EmployeesBancs, this.strPeriod);
            this.TAChildren.Fill(this.EmployeesChildren, this.strPeriod);
            this.TAEmployeesWageTypes.FillByPeriod(this.EmployeesWageTypes, this.strPeriod);
            this.TACostCenterDistribution.Fill(this.EmployeesCostCentreDistribution, this.strPeriod);
            this.TAAccountsDistribution.Fill(this.EmployeesAccountDistribution, this.strPeriod);
            this.TAEmployeesMutations.Fill(this.EmployeesMutations, this.strPeriod);
            this.EnforceConstraints = true;
        }

        /// <summary>
        /// Adds the wage type's and the employee's display columns to the variable data (EmployeesWageTypes), read
        /// through the relations from the loaded wage types and employees.
        /// </summary>
        public void SetVariableData()
        {
            DataTable variableData = this.EmployeesWageTypes;
            // Parent(relation).column is the DataColumn expression syntax for reading a parent
            // row. The relation names must match the data set's relations. These columns only hold
            // values while the matching wage type and employee rows are loaded.
            string strWageType = "Parent(WageTypes_EmployeesWageTypes).";
            string strEmployee = "Parent(Employees_EmployeesWageTypes).";
            // Each call adds a computed column with the parent column's name and type. For
            // example, WageTypeNumber in a variable-data row then shows the number of its wage
            // type.
            AddExpression(variableData, this.WageTypes.WageTypeNumberColumn, strWageType);
            AddExpression(variableData, this.WageTypes.DescriptionColumn, strWageType);
            AddExpression(variableData, this.WageTypes.ExplanationNoteColumn, strWageType);
            AddExpression(variableData, this.WageTypes.SignNumberColumn, strWageType);
            AddExpression(variableData, this.WageTypes.SignBaseColumn, strWageType);
            AddExpression(variableData, this.WageTypes.OperatorColumn, strWageType);
            AddExpression(variableData, this.WageTypes.ProRataColumn, strWageType);
            AddExpression(variableData, this.Employees.EmployeeNumberColumn, strEmployee);
            AddExpression(variableData, this.Employees.FirstNameColumn, strEmployee);
            AddExpression(variableData, this.Employees.LastNameColumn, strEmployee);
            // Checked first, so calling SetVariableData again does not add the column twice, which
            // would throw.
            if (!variableData.Columns.Contains(this.WageTypes.OperatorColumn.ColumnName + "ToShow"))
            {
                // Shows the operator as text, with " %" added when the wage type's SignBase is
                // '%'. Operator 5 with SignBase '%' shows "5 %"; with any other sign it shows "5".
                variableData.Columns.Add(this.WageTypes.OperatorColumn.ColumnName + "ToShow", typeof(string),
                    "IIF(" + strWageType + "SignBase = '%', CONVERT(" + strWageType + "Operator, 'System.String') + ' %', CONVERT("
                    + strWageType + "Operator, 'System.String'))");
            }
        }

        /// <summary>
        /// Adds nothing when a column of that name already exists, even a stored column of the same
        /// name, which then keeps its own values.
        /// </summary>
        private static void AddExpression(DataTable pTable, DataColumn pSource, string pParent)
        {
            if (!pTable.Columns.Contains(pSource.ColumnName))
            {
                pTable.Columns.Add(pSource.ColumnName, pSource.DataType, pParent + pSource.ColumnName);
            }
        }

        #endregion

        #region Lookups

        /// <summary>The cost centres of the loaded code list (types "CC..."), by description.</summary>
        public DataView GetCostCenters()
        {
            // A live view of the loaded code list: only codes whose type starts with CC, sorted by
            // description, without deleted rows. Rows added or changed later appear in it without
            // rebuilding the view.
            return new DataView(this.CodeList, this.CodeList.CodeTypeColumn.ColumnName + " LIKE 'CC%'",
                this.CodeList.DescriptionColumn.ColumnName, DataViewRowState.CurrentRows);
        }

        /// <summary>The departments of the loaded code list (types "DEP..."), by description.</summary>
        public DataView GetDepartments()
        {
            return new DataView(this.CodeList, this.CodeList.CodeTypeColumn.ColumnName + " LIKE 'DEP%'",
                this.CodeList.DescriptionColumn.ColumnName, DataViewRowState.CurrentRows);
        }

        public DataRow[] GetChildRowsForWTCumulsByID(int pWageTypeID)
        {
            // The rows come back in table order; the result is empty if no cumulation of that wage
            // type is loaded.
            return this.WageTypeCumulations.Select(this.WageTypeCumulations.WageTypeIDColumn.ColumnName + " = " + pWageTypeID);
        }

        public WageTypesRow FindByWageTypeID(int pWageTypeID)
        {
            // Looks only in the loaded rows for the stored period; returns null when the wage type
            // is not loaded.
            return this.WageTypes.FindByWageTypeIDPeriod(pWageTypeID, this.strPeriod);
        }

        /// <summary>True when the insurer of the type (such as "KTG" or "UVGZ") is entered for the period.</summary>
        public bool IsInsuranceFullFilled(string pInsuranceType)
        {
            // Reads the insurers fresh from the database, not from the loaded Insurances table, so
            // edits that are not yet saved do not count.
            InsurancesDataTable insurances = this.TAInsurances.GetDataByPeriod(this.strPeriod);
            InsurancesRow row = insurances.FindByInsuranceTypePeriod(pInsuranceType, this.strPeriod);
            // A missing row, a null company name or a name of only spaces all give false.
            return row != null && !row.IsCompanyNameNull() && row.CompanyName.Trim() != String.Empty;
        }

        #endregion

        #region Updates

        public void UpdateContributionsTables()
        {
            // Each table is written by its own Update; they share a transaction only if a flow is
            // open.
            this.TAContributions.Update(this.Contributions);
            this.TAInsurances.Update(this.Insurances);
            this.TACodeList.Update(this.CodeList);
        }

        public void UpdateVariableData()
        {
            // Written before the employees, in this order.
            this.TAEmployeesWageTypes.Update(this.EmployeesWageTypes);
            this.TAEmployees.Update(this.Employees);
        }

        public void UpdateWageType()
        {
            this.TAWageTypes.Update(this.WageTypes);
            this.TAWageTypesCumulations.Update(this.WageTypeCumulations);
        }

        /// <summary>Sets the working canton of the models' current mutations (the family allowance canton of the mandate).</summary>
        public void UpdateModelsWorkingCanton(string pCanton)
        {
            // Reads employees and last-suffix mutations fresh from the database, apart from the
            // loaded tables, so only the models' current mutations change.
            EmployeesDataTable employees = this.TAEmployees.GetDataByPeriod(this.strPeriod);
            EmployeesMutationsDataTable mutations = this.TAEmployeesMutations.GetDataByLastSuffix(this.strPeriod);
            foreach (EmployeesMutationsRow mutation in mutations)
            {
                EmployeesRow employee = employees.FindByEmployeeIDPeriod(mutation.EmployeeID, this.strPeriod);
                if (employee != null && employee.Model)
                {
                    // Only these rows change; the other mutations stay unchanged, and Update
                    // writes nothing for them.
                    mutation.WorkingCanton = pCanton;
                }
            }
            this.TAEmployeesMutations.Update(mutations);
        }

        /// <summary>
        /// Sets the wage types of the period like those of the demo mandate: a wage type of the same number takes the
        /// demo's settings and keeps its accounts and cost centre; one the mandate lacks is added with the demo's
        /// accounts and, where the demo has a cost centre, the mandate's personal cost centre.
        /// </summary>
        public void WageTypesSetLikeDemo(SalaryDataset pDemo, int pPersonalCostCenterID)
        {
            // Each data set loads its wage types for its own period.
            pDemo.FillWageTypes();
            this.FillWageTypes();
            // These columns are never copied from the demo: the key and period, the accounts and
            // cost centre, the base wage type (its ID means something else in each mandate and is
            // linked in the second pass), and the display value.
            DataColumn[] keep = { this.WageTypes.WageTypeIDColumn, this.WageTypes.PeriodColumn, this.WageTypes.DebitColumn,
                this.WageTypes.CreditColumn, this.WageTypes.CostCenterColumn, this.WageTypes.BaseWageTypeColumn,
                this.WageTypes.DisplayValueColumn };
            foreach (WageTypesRow demo in pDemo.WageTypes)
            {
                // Wage types are matched by number. Quotes are doubled for the filter expression,
                // so a number O'1 becomes 'O''1'.
                DataRow[] found = this.WageTypes.Select(this.WageTypes.WageTypeNumberColumn.ColumnName + " = '" + demo.WageTypeNumber.Replace("'", "''") + "'");
                // When no wage type has that number, a new row is filled here and added further
                // down.
                WageTypesRow row = found.Length > 0 ? (WageTypesRow)found[0] : this.WageTypes.NewWageTypesRow();
                foreach (DataColumn column in this.WageTypes.Columns)
                {
                    // Copies only the columns the demo table also has.
                    if (Array.IndexOf(keep, column) < 0 && pDemo.WageTypes.Columns.Contains(column.ColumnName))
                    {
                        row[column] = demo[column.ColumnName];
                    }
                }
                // Only a new wage type takes the demo's debit and credit accounts, and the
                // personal cost centre when the demo has a cost centre at all.
                if (found.Length == 0)
                {
                    row.Period = this.strPeriod;
                    row[this.WageTypes.DebitColumn] = demo[pDemo.WageTypes.DebitColumn];
                    row[this.WageTypes.CreditColumn] = demo[pDemo.WageTypes.CreditColumn];
                    if (!demo.IsCostCenterNull())
                    {
                        row.CostCenter = pPersonalCostCenterID;
                    }
                    this.WageTypes.AddWageTypesRow(row);
                }
                // Every wage type matched to a demo row is stamped, so each one is written even if
                // no value changed.
                row.MutationDate = DateTime.Now;
                row.UserID = this.strUserID;
            }
            // The first write saves the settings and the new wage types; base wage types are
            // linked afterwards, since a base may be one of the wage types just added.
            this.TAWageTypes.Update(this.WageTypes);
            // The base is translated through the numbers: demo base ID, then the demo base's
            // number, then the mandate's wage type with that number, then its ID. If demo 1000 has
            // base ID 12 with number 900, and the mandate's 900 has ID 45, the mandate's 1000 gets
            // base 45. A missing link is skipped.
            foreach (WageTypesRow demo in pDemo.WageTypes)
            {
                if (demo.IsBaseWageTypeNull())
                {
                    continue;
                }
                WageTypesRow demoBase = pDemo.WageTypes.FindByWageTypeIDPeriod(demo.BaseWageType, pDemo.Period);
                DataRow[] row = this.WageTypes.Select(this.WageTypes.WageTypeNumberColumn.ColumnName + " = '" + demo.WageTypeNumber.Replace("'", "''") + "'");
                DataRow[] target = demoBase == null ? new DataRow[0]
                    : this.WageTypes.Select(this.WageTypes.WageTypeNumberColumn.ColumnName + " = '" + demoBase.WageTypeNumber.Replace("'", "''") + "'");
                if (row.Length > 0 && target.Length > 0)
                {
                    ((WageTypesRow)row[0]).BaseWageType = ((WageTypesRow)target[0]).WageTypeID;
                }
            }
            // Writes the base links found in the second pass.
            this.TAWageTypes.Update(this.WageTypes);
        }

        /// <summary>Deletes every row of a period in every table of the database, in one transaction.</summary>
        public void DeletePeriod(string pPeriod)
        {
            // Uses its own connection, apart from any open flow. If a delete throws, disposing the
            // uncommitted transaction rolls back the deletes already made.
            using (MySqlConnection connection = SqlServerConnection.Open(this.strConnectionString))
            using (MySqlTransaction deleting = connection.BeginTransaction())
            {
                foreach (DataTable table in this.Tables)
                {
                    // Only tables with a Period column are cleared, and LocalTables are skipped
                    // because the database has no such tables.
                    if (!table.Columns.Contains("Period") || Array.IndexOf(LocalTables, table.TableName) >= 0)
                    {
                        continue;
                    }
                    // The table names come from the data set's own tables; the period is passed as
                    // a parameter.
                    using (MySqlCommand command = new MySqlCommand("DELETE FROM `" + table.TableName + "` WHERE `Period` = @period", connection, deleting))
                    {
                        command.Parameters.AddWithValue("@period", pPeriod);
                        command.ExecuteNonQuery();
                    }
                }
                deleting.Commit();
            }
        }

        /// <summary>Tables the data set holds for the calculation only, which the database has not.</summary>
        private static readonly string[] LocalTables = { "Creation", "EntriesToSend", "ReportTranslations" };

        #endregion

        #region Transactions

        /// <summary>
        /// Opens a new connection, begins a transaction on it and attaches that transaction to
        /// every adapter, so their commands run inside it until EndTransaction.
        /// </summary>
        private void SetTransaction()
        {
            this.txConnection = SqlServerConnection.Open(this.strConnectionString);
            this.transaction = this.txConnection.BeginTransaction();
            foreach (SalaryTableAdapter adapter in this.adapters.All)
            {
                adapter.Transaction = this.transaction;
            }
        }

        /// <summary>
        /// Commits or rolls back, then always detaches the adapters and disposes the connection,
        /// even when Commit throws. With no open transaction it only resets the fields, so a second
        /// call does nothing more.
        /// </summary>
        private void EndTransaction(bool pCommit)
        {
            try
            {
                if (this.transaction != null)
                {
                    if (pCommit)
                    {
                        this.transaction.Commit();
                    }
                    else
                    {
                        this.transaction.Rollback();
                    }
                }
            }
            finally
            {
                foreach (SalaryTableAdapter adapter in this.adapters.All)
                {
                    adapter.Transaction = null;
                }
                if (this.txConnection != null)
                {
                    this.txConnection.Dispose();
                }
                this.transaction = null;
                this.txConnection = null;
            }
        }

        /// <summary>Opens the transaction of a posting: the writes of PostingUpdate until PostingCommit or PostingRollback.</summary>
        public void PostingSetTransaction()
        {
            this.SetTransaction();
        }

        /// <summary>Writes a posting: the new entries and their accounting lines, the employees and the given mutations.</summary>
        public void PostingUpdate(EmployeesMutationsDataTable pMutations)
        {
            // Written in this order: entries, then their accounting lines, employees and
            // mutations. If a write throws, the transaction stays open until PostingRollback.
            this.TAEntries.Update(this.Entries);
            this.TAEntriesFinancialAccounting.Update(this.EntriesFinancialAccounting);
            this.TAEmployees.Update(this.Employees);
            // A mutation that is unchanged, such as a row taken over from another table, is marked
            // Added so that it is written at all.
            foreach (EmployeesMutationsRow mutation in pMutations)
            {
                if (mutation.RowState == DataRowState.Unchanged)
                {
                    mutation.SetAdded();
                }
            }
            foreach (EmployeesMutationsRow mutation in pMutations)
            {
                // Only Added rows are checked. AcceptChanges returns a row to Unchanged, which
                // SetModified requires. For example, current suffix 3 with a new retirement date
                // already has a key, so it is updated; a new suffix 4 finds no key and is
                // inserted.
                if (mutation.RowState == DataRowState.Added)
                {
                    // A mutation of an existing key (the retirement date set on the current one) is an update.
                    if ((int?)this.TAEmployeesMutations.CountKey(mutation.EmployeeID, mutation.Suffix, mutation.Period) > 0)
                    {
                        mutation.AcceptChanges();
                        mutation.SetModified();
                    }
                }
            }
            this.TAEmployeesMutations.Update(pMutations);
        }

        /// <summary>Commits the posting; accounting lines changed after PostingUpdate (their voucher numbers) are written first.</summary>
        public void PostingCommit()
        {
            // Writes the accounting lines again inside the transaction, so voucher numbers set
            // after PostingUpdate are saved before the commit.
            this.TAEntriesFinancialAccounting.Update(this.EntriesFinancialAccounting);
            this.EndTransaction(true);
        }

        public void PostingRollback()
        {
            this.EndTransaction(false);
        }

        public void ChargeOffSetTransaction()
        {
            // Opens the transaction that ChargeOffWithTransaction's fills and deletes run in,
            // until ChargeOffCommit or ChargeOffRollback.
            this.SetTransaction();
        }

        /// <summary>
        /// Charges off the last posting (valuta pLastEntry) of the employees in the comma separated list: their entries
        /// and accounting lines of that valuta are loaded into the data set, for the reversal sent to the finance
        /// program, and deleted from the database; mutations that started after the second last posting go with them.
        /// </summary>
        public void ChargeOffWithTransaction(string pEmployees, DateTime pLastEntry, DateTime pSecondLastEntry)
        {
            // With ClearBeforeFill off, each employee's rows are added to those of the employees
            // before, so the data set holds the whole charge-off. Both settings are restored in
            // finally.
            this.TAEntries.ClearBeforeFill = false;
            this.TAEntriesFinancialAccounting.ClearBeforeFill = false;
            try
            {
                // Empty items are dropped, so "12, 15,,20" gives 12, 15 and 20. A non-numeric item
                // makes int.Parse throw, leaving the earlier employees' deletes in the open
                // transaction for the caller to roll back.
                foreach (string strEmployee in pEmployees.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int iEmployee = int.Parse(strEmployee.Trim());
                    // The rows are read before they are deleted, so the data set keeps what the
                    // database loses.
                    this.TAEntries.FillByEmployeeIdValuta(this.Entries, pLastEntry, iEmployee);
                    this.TAEntriesFinancialAccounting.FillByEmployeeIdValuta(this.EntriesFinancialAccounting, pLastEntry, iEmployee);
                    this.TAEntries.DeleteByEmployeeIdValuta(pLastEntry, iEmployee);
                    this.TAEntriesFinancialAccounting.DeleteByEmployeeIdValuta(pLastEntry, iEmployee);
                    // Mutations are only deleted when the second last posting comes before the
                    // last one.
                    if (pSecondLastEntry < pLastEntry)
                    {
                        this.TAEmployeesMutations.DeleteStartedAfter(iEmployee, this.strPeriod, pSecondLastEntry);
                    }
                }
            }
            finally
            {
                this.TAEntries.ClearBeforeFill = true;
                this.TAEntriesFinancialAccounting.ClearBeforeFill = true;
            }
        }

        public void ChargeOffCommit()
        {
            this.EndTransaction(true);
        }

        public void ChargeOffRollback()
        {
            this.EndTransaction(false);
        }

        /// <summary>Opens the transaction of the yearly closing, around the table adapters' updates.</summary>
        public void BeginUpdateAll()
        {
            // The yearly closing then fills and edits the tables inside this transaction before
            // CommitUpdateAll or RollbackUpdateAll.
            this.SetTransaction();
        }

        /// <summary>Writes every table still holding changes and commits; pClear empties the data set afterwards.</summary>
        public void CommitUpdateAll(bool pClear)
        {
            // Writes the tables of FillForYearlyClossing in the same order, then WithholdStatus;
            // tables with no changes are not written. If an Update throws, the commit is never
            // reached and the transaction stays open until RollbackUpdateAll.
            this.TABancs.Update(this.Bancs);
            this.TAInsurances.Update(this.Insurances);
            this.TAReportTemplates.Update(this.ReportTemplates);
            this.TATexts.Update(this.Texts);
            this.TAContributions.Update(this.Contributions);
            this.TACodeList.Update(this.CodeList);
            this.TAWageTypes.Update(this.WageTypes);
            this.TAWageTypesCumulations.Update(this.WageTypeCumulations);
            this.TAEmployees.Update(this.Employees);
            this.TAEvents.Update(this.EmployeesEvents);
            this.TAEmployeesBancs.Update(this.EmployeesBancs);
            this.TAChildren.Update(this.EmployeesChildren);
            this.TAEmployeesWageTypes.Update(this.EmployeesWageTypes);
            this.TACostCenterDistribution.Update(this.EmployeesCostCentreDistribution);
            this.TAAccountsDistribution.Update(this.EmployeesAccountDistribution);
            this.TAEmployeesMutations.Update(this.EmployeesMutations);
            this.TAWithholdStatus.Update(this.WithholdStatus);
            this.EndTransaction(true);
            if (pClear)
            {
                // Empties the data set only after a successful commit.
                this.Clear();
            }
        }

        public void RollbackUpdateAll()
        {
            this.EndTransaction(false);
        }

        #endregion
    }
}
