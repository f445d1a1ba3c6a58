/*
 * Builds four report tables from a list of account numbers and a list of cost-centre code IDs. The
 * account tables hold employees and wage types whose debit or credit account is one of the
 * accounts; the cost-centre tables hold employees and wage types assigned to one of the code IDs.
 * The constructor does all the work: it loads the code list, both distribution tables, wage types
 * and employees for the mandate period into its own dataset, shapes the empty result tables, then
 * fills them. Callers afterwards read the four table properties and can load report translations
 * for a namespace.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using CALLAREL.Data.Salary;
using CALLAREL.Library.Data;
using CALLAREL.Library;


namespace CALLAREL.SalaryLogic.Processing
{
    /// <summary>
    /// This class represents the reports Accounts in use, cost centres in use,
    /// wage types in use and employees
    /// 
    /// </summary>
    public class WrongAccountsReportLogic
    {

        #region fields

        /// <summary>
        /// Result tables, filled once in the constructor; each holds copied identifying columns
        /// plus a text column named Account or CostCentre.
        /// </summary>
        private DataTable dtWrongAccountEmp = new DataTable();
        private DataTable dtWrongAccountWageTypes = new DataTable();
        private DataTable dtWrongCostCentreEmp = new DataTable();
        private DataTable dtWrongCostCentreWageTypes = new DataTable();

        /// <summary>
        /// Accounts are matched as text against debit and credit columns, cost centres as integer
        /// code IDs.
        /// </summary>
        private List<string> listWrongAccounts;
        private List<int> listWrongCostCentres;


        private SalaryDataset dsSalary;
        
        /// <summary>
        /// Shared by both Determine methods; its RowFilter is replaced for each account and each
        /// cost centre in turn.
        /// </summary>
        private DataView dvWageTypes;

        private const string strCostCentreColName = "CostCentre";

        /// <summary>
        /// Names of the copied columns; the cost-centre tables receive the same copied columns, so
        /// these names address all four tables.
        /// </summary>
        private string strEmplNrColName;
        private string strFirstNameColName;
        private string strLastNameColName;

        private string strWageTypeNrColName;
        private string strDescrColName;

        private const string AccountColName = "Account";
        private const string CostCentreColName = "CostCentre";

        #endregion

        #region s'tors

        public DataTable WrongAccountEmp
        {
            get { return dtWrongAccountEmp; }
        }
        public DataTable WrongAccountWageTypes
        {
            get { return dtWrongAccountWageTypes; }
        }


        public DataTable WrongCostCentreEmp
        {
            get { return dtWrongCostCentreEmp; }
        }
        public DataTable WrongCostCentreWageTypes
        {
            get { return dtWrongCostCentreWageTypes; }
        }




        /// <summary>
        /// InitDataTables has to run before the two Determine methods, because they write rows
        /// through the column names it records.
        /// </summary>
        public WrongAccountsReportLogic(List<string> pWrongAccounts, List<int> pWrongProfitCenter)
        {
            listWrongAccounts = pWrongAccounts;
            listWrongCostCentres = pWrongProfitCenter;

            dsSalary = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);

            // Only code list entries matching the CC% pattern are loaded, and the cost-centre
            // descriptions written into the report come from them.
            dsSalary.FillCodeListByType("CC%");
            dsSalary.TACostCenterDistribution.Fill(dsSalary.EmployeesCostCentreDistribution, Globals.Mandate.Period);
            dsSalary.TAAccountsDistribution.Fill(dsSalary.EmployeesAccountDistribution, Globals.Mandate.Period);
            dsSalary.FillWageTypes();
            dsSalary.FillEmployeeTable();

            dvWageTypes = new DataView(dsSalary.WageTypes);

            InitDataTables();

            DetermineWrongAccountsInUse();
            DetermineWrongCostCentresInUse();


        }

        /// <summary>
        /// Each result table gets copies of the source columns it reports plus a plain string
        /// column for the account or cost-centre value.
        /// </summary>
        private void InitDataTables()
        {
            DataSetHelper.CopyColumn(dsSalary.Employees.EmployeeNumberColumn, dtWrongAccountEmp);
            strEmplNrColName = dsSalary.Employees.EmployeeNumberColumn.ColumnName;
            
            DataSetHelper.CopyColumn(dsSalary.Employees.FirstNameColumn, dtWrongAccountEmp);
            strFirstNameColName = dsSalary.Employees.FirstNameColumn.ColumnName;

            DataSetHelper.CopyColumn(dsSalary.Employees.LastNameColumn, dtWrongAccountEmp);
            strLastNameColName = dsSalary.Employees.LastNameColumn.ColumnName;


            dtWrongAccountEmp.Columns.Add(new DataColumn(AccountColName, typeof(string)));

            DataSetHelper.CopyColumn(dsSalary.WageTypes.WageTypeNumberColumn, dtWrongAccountWageTypes);
            strWageTypeNrColName = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;
            DataSetHelper.CopyColumn(dsSalary.WageTypes.DescriptionColumn, dtWrongAccountWageTypes);
            strDescrColName = dsSalary.WageTypes.DescriptionColumn.ColumnName;
            dtWrongAccountWageTypes.Columns.Add(new DataColumn(AccountColName, typeof(string)));

            DataSetHelper.CopyColumn(dsSalary.Employees.EmployeeNumberColumn, dtWrongCostCentreEmp);
            DataSetHelper.CopyColumn(dsSalary.Employees.FirstNameColumn, dtWrongCostCentreEmp);
            DataSetHelper.CopyColumn(dsSalary.Employees.LastNameColumn, dtWrongCostCentreEmp);
            dtWrongCostCentreEmp.Columns.Add(new DataColumn(CostCentreColName, typeof(string)));

            DataSetHelper.CopyColumn(dsSalary.WageTypes.WageTypeNumberColumn, dtWrongCostCentreWageTypes);
            DataSetHelper.CopyColumn(dsSalary.WageTypes.DescriptionColumn, dtWrongCostCentreWageTypes);
            dtWrongCostCentreWageTypes.Columns.Add(new DataColumn(CostCentreColName, typeof(string)));

         


        }

        /// <summary>
        /// For every account, one employee row is added per matching distribution row, so an
        /// employee with several matching rows appears several times, while a row whose debit and
        /// credit both match appears once. Distribution rows without an employee in the period are
        /// skipped.
        /// </summary>
        private void DetermineWrongAccountsInUse()
        {
            SalaryDataset.EmployeesRow rowEmp;
            SalaryDataset.WageTypesRow rowWt;

            int intEmpId;
            int intWageTypeId;

            DataView dv = new DataView(dsSalary.EmployeesAccountDistribution);

            foreach (string wrongAccountItem in listWrongAccounts)
            {
                dv.RowFilter = dsSalary.EmployeesAccountDistribution.DebitAccountColumn.ColumnName + "='" + wrongAccountItem + "' OR " +
                    dsSalary.EmployeesAccountDistribution.CreditAccountColumn.ColumnName + "='" + wrongAccountItem + "'";

                if (dv.Count > 0)
                {
                    foreach (DataRowView drv in dv)
                    {
                        intEmpId = ((SalaryDataset.EmployeesAccountDistributionRow)drv.Row).EmployeeID;
                        rowEmp = dsSalary.Employees.FindByEmployeeIDPeriod(intEmpId, Globals.Mandate.Period);
                        if (rowEmp != null)
                        {
                            DataRow dtRow = dtWrongAccountEmp.NewRow();
                            dtRow[strEmplNrColName] = rowEmp.EmployeeNumber;
                            dtRow[strFirstNameColName] = rowEmp.FirstName;
                            dtRow[strLastNameColName] = rowEmp.LastName;
                            dtRow[AccountColName] = wrongAccountItem;
                            dtWrongAccountEmp.Rows.Add(dtRow);
                        }
                    }
                }

                // Wage types are handled the same way; a row whose lookup by ID and mandate period
                // finds nothing is skipped.
                dvWageTypes.RowFilter = dsSalary.WageTypes.DebitColumn.ColumnName + "='" + wrongAccountItem + "' OR " +
                    dsSalary.WageTypes.CreditColumn.ColumnName + "='" + wrongAccountItem + "'";
                if (dvWageTypes.Count > 0)
                {
                    foreach (DataRowView drv in dvWageTypes)
                    {
                        intWageTypeId = ((SalaryDataset.WageTypesRow)drv.Row).WageTypeID;
                        rowWt = dsSalary.WageTypes.FindByWageTypeIDPeriod(intWageTypeId, Globals.Mandate.Period);
                        if (rowWt != null)
                        {
                            DataRow dtRow = dtWrongAccountWageTypes.NewRow();

                            dtRow[strWageTypeNrColName] = rowWt.WageTypeNumber;
                            dtRow[strDescrColName] = rowWt.Description;
                            dtRow[AccountColName] = wrongAccountItem;

                            dtWrongAccountWageTypes.Rows.Add(dtRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme for cost centres, matched on the code ID; the report shows the code list
        /// description rather than the ID.
        /// </summary>
        private void DetermineWrongCostCentresInUse()
        {
            SalaryDataset.EmployeesRow rowEmp;
            SalaryDataset.WageTypesRow rowWt;
            SalaryDataset.CodeListRow rowCL;

            int intEmpId;
            int intWageTypeId;

            DataView dv = new DataView(dsSalary.EmployeesCostCentreDistribution);

            foreach (int iCCWrongVal in listWrongCostCentres)
            {
                // This description is written into every employee and wage-type row added for the
                // current cost centre.
                rowCL = dsSalary.CodeList.FindByCodeIdPeriod(iCCWrongVal, Globals.Mandate.Period);

                dv.RowFilter = dsSalary.EmployeesCostCentreDistribution.CodeIdColumn.ColumnName + "=" + iCCWrongVal;

                if (dv.Count > 0)
                {
                    foreach (DataRowView drv in dv)
                    {
                        intEmpId = ((SalaryDataset.EmployeesCostCentreDistributionRow)drv.Row).EmployeeID;
                        rowEmp = dsSalary.Employees.FindByEmployeeIDPeriod(intEmpId, Globals.Mandate.Period);
                        if (rowEmp != null)
                        {
                            DataRow dtRow = dtWrongCostCentreEmp.NewRow();

                            dtRow[strEmplNrColName] = rowEmp.EmployeeNumber;
                            dtRow[strFirstNameColName] = rowEmp.FirstName;
                            dtRow[strLastNameColName] = rowEmp.LastName;
                            dtRow[CostCentreColName] = rowCL.Description;
                            dtWrongCostCentreEmp.Rows.Add(dtRow);
                        }
                    }
                }

                // Wage types are matched on their own cost-centre column with the same code ID.
                dvWageTypes.RowFilter = dsSalary.WageTypes.CostCenterColumn.ColumnName + "=" + iCCWrongVal;
                if (dvWageTypes.Count > 0)
                {
                    foreach (DataRowView drv in dvWageTypes)
                    {
                        intWageTypeId = ((SalaryDataset.WageTypesRow)drv.Row).WageTypeID;
                        rowWt = dsSalary.WageTypes.FindByWageTypeIDPeriod(intWageTypeId, Globals.Mandate.Period);
                        if (rowWt != null)
                        {
                            DataRow dtRow = dtWrongCostCentreWageTypes.NewRow();

                            dtRow[strWageTypeNrColName] = rowWt.WageTypeNumber;
                            dtRow[strDescrColName] = rowWt.Description;
                            dtRow[CostCentreColName] = rowCL.Description;

                            dtWrongCostCentreWageTypes.Rows.Add(dtRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the report translations for pNamespace into the dataset, marks them unchanged and
        /// returns a view over them.
        /// </summary>
        public DataView SetReportTranslations(string pNamespace)
        {
            Library.Globals.Translator.GetReportTranslations(dsSalary.ReportTranslations, pNamespace);
            dsSalary.ReportTranslations.AcceptChanges();
            return new DataView(dsSalary.ReportTranslations);
        }

        #endregion




    }
}
