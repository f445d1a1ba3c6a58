/*
 * Turns calculated net wages into payment orders: it loads banks, created employees, their latest
 * mutations and saved "PaymentOrder." settings, and manages the list of paying banks.
 * ProcessBancsDistribution takes the calculation rows of the wage type set in PaymentWageType and
 * splits each employee's net wage over that employee's distribution rows. It fills two detached
 * tables, one for bank payments and one for cash, and keeps a running total for each. Later calls
 * read those tables. GetCashList turns cash amounts into note and coin counts, the PrintSet
 * methods load a list into dsSalary.EmployeesBancs for printing, and CreateDTAFile, CreateEzagFile
 * and CreateXmlFile write the bank list as fixed-width records or as pain.001 XML.
 * ProcessBancsDistribution must therefore run first, because both tables stay null until it does.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using CALLAREL.Library.Messages;
using static CALLAREL.Library.Globals;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using CALLAREL.Constants;

using CALLAREL.Data.Salary;
using System.Collections;
using System.Windows.Forms;

using System.Globalization;
using System.IO;
using System.Xml;

namespace CALLAREL.SalaryLogic.Processing
{
    /// <summary>
	/// Summary description for PaymentOrderLogic.
	/// </summary>
	public class PaymentOrderLogic : ProcessingLogic
    {
        /// <summary>
        /// The upper-case names are aliases that share the values of Cash, DTA and ISO, so
        /// comparing or switching on, for example, LSV behaves the same as DTA. GetBancType only
        /// returns Cash, DTA, EZAG or ISO.
        /// </summary>
        public enum ePaymentType { Cash, DTA, EZAG, ISO, CASH = Cash, LSV = DTA, XML = ISO };

        /// <summary>
        /// Wage type id used as the row filter on the calculation view in ProcessBancsDistribution;
        /// it stays 0 until PaymentWageType is set.
        /// </summary>
        private int iPayementWageType;
        /// <summary>
        /// Maps each denomination, stored as a double key, to its count of notes or coins; it is
        /// rebuilt by SetCashList.
        /// </summary>
        private SortedList listCash;
        /// <summary>
        /// Sum of all amounts placed in the cash list; it is reset and rebuilt by
        /// ProcessBancsDistribution only.
        /// </summary>
        private decimal dCashListTotalAmount;

        /// <summary>
        /// Sum of all amounts placed in the bank list; the three file writers use it as their
        /// control total.
        /// </summary>
        private decimal dBancsTotalAmount;
        /// <summary>
        /// Detached table of bank payments, rows imported from dsSalary.EmployeesBancs; it is the
        /// only input of the file writers and is null until the first distribution run.
        /// </summary>
        private SalaryDataset.EmployeesBancsDataTable dtBancsDistribution;
        /// <summary>
        /// Detached table of cash payments; it holds both newly built rows and imported
        /// distribution rows flagged as Cash.
        /// </summary>
        private SalaryDataset.EmployeesBancsDataTable dtCashList;

        /// <summary>
        /// Must be set before ProcessBancsDistribution, which builds its row filter from this
        /// value.
        /// </summary>
        public int PaymentWageType
        {
            get
            {
                return iPayementWageType;
            }
            set
            {
                iPayementWageType = value;
            }
        }

		/// <summary>
		/// Loads every table the payment screens read, so the instance is usable right after
		/// construction; the working table is filled by the description pattern "PaymentOrder.%",
		/// which also brings in the saved bank position.
		/// </summary>
		public PaymentOrderLogic():base(true)
		{
			// FILL DATASET
            dsSalary.FillBancs();
            base.FillOnlyCreatedEmployees();
            dsSalary.TAEmployeesMutations.FillByLastSuffix(dsSalary.EmployeesMutations, dsSalary.Period);
            dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable, "PaymentOrder.%");

            // Only the default view is sorted by name; the Bancs[position] lookups in this class
            // index the table in its own row order.
            dsSalary.Bancs.DefaultView.Sort = dsSalary.Bancs.NameColumn.ColumnName;
        }
        #region Getter/Setter/Query/Update

        /// <summary>
        /// A separate view is returned so sorting by wage type number leaves the table's default
        /// view untouched.
        /// </summary>
        public DataView GetWageTypesForCombo()
        {
            DataView viewWageTypes = new DataView(dsSalary.WageTypes);
            viewWageTypes.Sort = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;
            return viewWageTypes;
        }

        public void CreateWages()
        {
            base.CreateForSelectedEmployees(false);
        }

        public DataTable GetBancs()
        {
            return dsSalary.Bancs;
        }

        /// <summary>
        /// The working table is reloaded first so a position saved since construction is seen. A
        /// stored value that is not an integer makes int.Parse throw, and this method does not
        /// catch it.
        /// </summary>
        public int GetLastSelectedBanc()
        {
            dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable, "PaymentOrder.%");
            SalaryDataset.WorkingTableRow row = dsSalary.WorkingTable.FindByDescription("PaymentOrder.LastBancselected");
            if (row == null)
                return 0;

            if (int.Parse(row.Value) < 0)
                return 0;

            // The stored position is used only if it is still inside the current bank list;
            // otherwise the first bank is selected.
            if (dsSalary.Bancs.Count > int.Parse(row.Value))
                return int.Parse(row.Value);

            return 0;
        }

        /// <summary>
        /// The working table is reloaded before the search so an existing row is updated rather
        /// than a second one inserted. A concurrency conflict shows a translated message; any other
        /// failure is swallowed, so the caller gets no sign that the position was not saved.
        /// </summary>
        public void SaveSelectedBanc(int pPosition)
        {
            try
            {
                dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable, "PaymentOrder.%");
                SalaryDataset.WorkingTableRow row = dsSalary.WorkingTable.FindByDescription("PaymentOrder.LastBancselected");
                if (row == null)
                {
                    row = dsSalary.WorkingTable.NewWorkingTableRow();
                    row.Description = "PaymentOrder.LastBancselected";
                    row.Value = string.Empty;

                    // The new row must be in the table before TAWorkingTable.Update, otherwise the
                    // adapter has nothing to insert.
                    dsSalary.WorkingTable.AddWorkingTableRow(row);
                }
                row.Value = pPosition.ToString();
                dsSalary.TAWorkingTable.Update(row);
            }
            catch (DBConcurrencyException)
            {
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DbConcurrency", Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only the IBAN is checked, after trimming, so a bank with only a postal account returns
        /// false. A position outside the table makes the row indexer throw.
        /// </summary>
        public bool CheckBankForBancOrder(int pPosition)
        {
            return (dsSalary.Bancs[pPosition].IBAN.Trim() != string.Empty);
        }

        /// <summary>
        /// The row is created detached and is not part of dsSalary.Bancs until AddBancRow adds it.
        /// Only the text fields shown and the mandate period are preset; BIC, postal account,
        /// postal tax and the ISO20022 flag are left as the row's defaults.
        /// </summary>
        public DataRow GetBancsRowEmpty()
        {
            SalaryDataset.BancsRow newRow;
            newRow = dsSalary.Bancs.NewBancsRow();
            newRow.Address = string.Empty;
            newRow.City = string.Empty;
            newRow.IBAN = string.Empty;
            newRow.Name = string.Empty;
            newRow.Period = Mandate.Period;
            newRow.PostalCode = string.Empty;

            return newRow; ;
        }

        /// <summary>
        /// Adds the row to dsSalary.Bancs and writes it to the database at once. If the write
        /// fails, the banks are reloaded and a translated CALLARELErrorException is thrown with the
        /// original exception inside.
        /// </summary>
        public void AddBancRow(DataRow pNewBancrow)
        {
            SalaryDataset.BancsRow newBancrow = pNewBancrow as SalaryDataset.BancsRow;
            dsSalary.Bancs.AddBancsRow(newBancrow);

            // UPDATE DATABASE
            try
            {
                dsSalary.TABancs.Update(newBancrow);
            }
            catch (ConstraintException e)
            {
                // Reloading the banks discards the row added above, so the table matches the
                // database again before the error is raised.
                dsSalary.FillBancs();
                throw new CALLARELErrorException(Translator.TranslateMessage(this.GetType().ToString(), "DbConcurrency", Globals.Mandate.Language), e);
            }
            catch (SqlException e2)
            {
                dsSalary.FillBancs();
                throw new CALLARELErrorException(Translator.TranslateMessage(this.GetType().ToString(), "BancsConstraint", Globals.Mandate.Language), e2);
            }

            // Marks the inserted row unchanged, so a later Update() does not send it to the
            // database again.
            newBancrow.AcceptChanges();
        }

        /// <summary>
        /// Only marks the row as Deleted in dsSalary.Bancs; the database row is removed when
        /// Update() runs. A null or non-bank argument leads to an exception that the empty catch
        /// swallows, so nothing happens.
        /// </summary>
        public void DeleteBancsRow(DataRow pRowToDelete)
        {
            SalaryDataset.BancsRow rowToDelete = pRowToDelete as SalaryDataset.BancsRow;

            try
            {
                // The row is deleted only when it has at least one of IBAN, postal account or
                // postal tax filled in.
                if ((rowToDelete.IBAN.Trim()
                    + rowToDelete.PostalAccount.Trim()
                    + rowToDelete.PostalTax.Trim()) != string.Empty)
                {
                    // COMPLETE BANC IS GIVEN
                    rowToDelete.Delete();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes only the Bancs table, but AcceptChanges runs on the whole dataset, so pending
        /// changes in its other tables are also marked unchanged here.
        /// </summary>
        public void Update()
        {
            if (dsSalary.HasChanges())
            {
                dsSalary.TABancs.Update(dsSalary.Bancs);
                dsSalary.AcceptChanges();
            }
        }

        /// <summary>
        /// Decides which file format the selected paying bank supports; callers can use the result
        /// to choose between the three Create methods.
        /// </summary>
        public ePaymentType GetBancType(int pPosition)
        {
            try
            {
                // The order matters: ISO needs IBAN, BIC and the ISO20022 flag; an IBAN alone
                // means DTA; postal account plus postal tax means EZAG. Anything else, including a
                // bad position, falls back to Cash.
                if ((dsSalary.Bancs[pPosition].IBAN != string.Empty)
                    && dsSalary.Bancs[pPosition].BIC != string.Empty
                    && dsSalary.Bancs[pPosition].ISO20022)
                {
                    return ePaymentType.ISO;
                }

                if (dsSalary.Bancs[pPosition].IBAN != string.Empty)
                {
                    return ePaymentType.DTA;
                }

                // Unlike CheckBankForBancOrder, the IBAN is not trimmed here, so an IBAN made only
                // of spaces still counts as filled and gives DTA.
                if ((dsSalary.Bancs[pPosition].PostalAccount != string.Empty)
                    && (dsSalary.Bancs[pPosition].PostalTax != string.Empty))
                {
                    return ePaymentType.EZAG;
                }

                return ePaymentType.Cash;
            }
            catch
            {
                return ePaymentType.Cash;
            }
        }

        

        #region Field_Getter

        /// <summary>
        /// These getters return column names of the typed tables, so callers can bind and sort
        /// without writing the names by hand.
        /// </summary>
        public string ColumnEmployeeId
        {
            get
            {
                return dsSalary.Employees.EmployeeIDColumn.ColumnName;
            }
        }

        public string ColumnWageTypeId
        {
            get
            {
                return dsSalary.WageTypes.WageTypeIDColumn.ColumnName;
            }
        }

        public string ColumnBancsName
        {
            get
            {
                return dsSalary.Bancs.NameColumn.ColumnName;
            }
        }

        public string ColumnBancsAddress
        {
            get
            {
                return dsSalary.Bancs.AddressColumn.ColumnName;
            }
        }
        public string ColumnBancsPostalCode
        {
            get
            {
                return dsSalary.Bancs.PostalCodeColumn.ColumnName;
            }
        }

        public string ColumnBancsCity
        {
            get
            {
                return dsSalary.Bancs.CityColumn.ColumnName;
            }
        }

        public string ColumnBancsIban
        {
            get
            {
                return dsSalary.Bancs.IBANColumn.ColumnName;
            }
        }

        /// <summary>
        /// This is the Period column of the Bancs table, not of Employees.
        /// </summary>
        public string ColumnPeriod
        {
            get
            {
                return dsSalary.Bancs.PeriodColumn.ColumnName;
            }
        }

        public string ColumnBancsPostalAccount
        {
            get
            {
                return dsSalary.Bancs.PostalAccountColumn.ColumnName;
            }
        }

        public string ColumnBancsPostalTaxAccount
        {
            get
            {
                return dsSalary.Bancs.PostalTaxColumn.ColumnName;
            }
        }

        public string ColumnBancsBic
        {
            get
            {
                return dsSalary.Bancs.BICColumn.ColumnName;
            }
        }

        public string ColumnBancsIso20022
        {
            get
            {
                return dsSalary.Bancs.ISO20022Column.ColumnName;
            }
        }



        #endregion



        #endregion Getter/Setter/Query/Update


        /// <summary>
        /// PRINTINGS
        /// </summary>


        #region PrintEmployees
        public DataView PrintEmployees(string pSort, bool pDescending)
        {
            // The new view starts with the sort of the base class view. A sort expression that the
            // DataView rejects falls back to last name then first name. With pDescending, " DESC"
            // is appended, so for "LastName,FirstName" only FirstName is reversed.
            DataView viewEmployees = new DataView(dsSalary.Employees);
            viewEmployees.Sort = this.viewEmployees.Sort;

            if (pSort != string.Empty)
            {
                try
                {
                    viewEmployees.Sort = pSort;
                    if (pDescending)
                        viewEmployees.Sort += " DESC";
                }
                catch
                {
                    viewEmployees.Sort = dsSalary.Employees.LastNameColumn.ColumnName
                        + ","
                        + dsSalary.Employees.FirstNameColumn.ColumnName;
                }
            }
            return viewEmployees;
        }
        #endregion PrintEmployees
        #region SetReportTranslations
        /// <summary>
        /// Loads the translated report captions for the given report namespace and returns them as
        /// a view.
        /// </summary>
        public DataView SetReportTranslations(string pNameSpace)
        {
            // CLEAR THIS TABLE TO AVOID DUPLICATES!
            dsSalary.ReportTemplates.Clear();

            Translator.GetReportTranslations(dsSalary.ReportTranslations, pNameSpace);
            // Marks the loaded translations unchanged, so dsSalary.HasChanges in Update() does not
            // see them as pending.
            dsSalary.ReportTranslations.AcceptChanges();
            return new DataView(dsSalary.ReportTranslations);
        }
        #endregion SetReportTranslations

        #region Cash

        /// <summary>
        /// A SortedList keeps its keys ascending, so a caller that enumerates the result sees 0.05
        /// first and 1000 last.
        /// </summary>
        private void SetCashList()
        {
            if (listCash == null)
                listCash = new SortedList();

            // Counts are reset on every call, so GetCashList always reflects only the current
            // dtCashList.
            listCash.Clear();
            // Keys are doubles and every lookup in ProcessCashList must use the same double
            // literal, otherwise the SortedList raises on a missing key.
            listCash.Add((double)1000, 0);
            listCash.Add((double)200, 0);
            listCash.Add((double)100, 0);
            listCash.Add((double)50, 0);
            listCash.Add((double)20, 0);
            listCash.Add((double)10, 0);
            listCash.Add((double)5, 0);
            listCash.Add((double)2, 0);
            listCash.Add((double)1, 0);
            listCash.Add(0.50, 0);
            listCash.Add(0.20, 0);
            listCash.Add(0.10, 0);
            listCash.Add(0.05, 0);
        }

        /// <summary>
        /// Counts notes and coins over every row of dtCashList together, so the result is the total
        /// of each denomination needed for the whole cash payout. It reads dtCashList as the last
        /// ProcessBancsDistribution left it.
        /// </summary>
        private void ProcessCashList()
        {
            SetCashList();
            decimal result;

            foreach (SalaryDataset.EmployeesBancsRow row in dtCashList)
            {
                result = row.Amount;
                if (result <= 0)
                    continue;

                // Greedy note-and-coin split, largest denomination first; each threshold sits one
                // cent below the face value so an exact amount like 1000.00 still takes the note.
                // Example: 1234.55 gives one 1000, one 200, one 20, one 10, two 2, one 0.50 and
                // one 0.05.
                while (result > 999.99M)
                {
                    // The SortedList indexer returns object, so each count is unboxed to int,
                    // increased and stored back.
                    listCash[(double)1000] = (int)listCash[(double)1000] + 1;
                    result -= (decimal)1000;
                }

                while (result > 199.99M)
                {
                    listCash[(double)200] = (int)listCash[(double)200] + 1;
                    result -= (decimal)200;
                }

                while (result > 99.99M)
                {
                    listCash[(double)100] = (int)listCash[(double)100] + 1;
                    result -= (decimal)100;
                }

                while (result > 49.99M)
                {
                    listCash[(double)50] = (int)listCash[(double)50] + 1;
                    result -= (decimal)50;
                }

                while (result > 19.99M)
                {
                    listCash[(double)20] = (int)listCash[(double)20] + 1;
                    result -= (decimal)20;
                }

                while (result > 9.99M)
                {
                    listCash[(double)10] = (int)listCash[(double)10] + 1;
                    result -= (decimal)10;
                }

                while (result > 4.99M)
                {
                    listCash[(double)5] = (int)listCash[(double)5] + 1;
                    result -= (decimal)5;
                }

                while (result > 1.99M)
                {
                    listCash[(double)2] = (int)listCash[(double)2] + 1;
                    result -= (decimal)2;
                }

                while (result > 0.99M)
                {
                    listCash[(double)1] = (int)listCash[(double)1] + 1;
                    result -= (decimal)1;
                }

                while (result > 0.49M)
                {
                    listCash[0.50] = (int)listCash[0.50] + 1;
                    result -= 0.50M;
                }

                while (result > 0.19M)
                {
                    listCash[0.20] = (int)listCash[0.20] + 1;
                    result -= 0.20M;
                }

                while (result > 0.09M)
                {
                    listCash[0.10] = (int)listCash[0.10] + 1;
                    result -= 0.10M;
                }

                // The last step rounds to Swiss five-cent steps before comparing, so a remainder
                // of 0.03 rounds up to 0.05 and takes a coin, while 0.02 rounds down and is
                // dropped.
                while (CalculationHelper.RoundToSwissCents(result) > 0.04M)
                {
                    listCash[0.05] = (int)listCash[0.05] + 1;
                    result -= 0.05M;
                }
            }
        }

        /// <summary>
        /// The counts are recomputed on every call from dtCashList; the call fails while dtCashList
        /// is still null, that is, before the first ProcessBancsDistribution.
        /// </summary>
        public SortedList GetCashList()
        {
            ProcessCashList();
            return listCash;
        }

        /// <summary>
        /// Not recomputed by GetCashList; it holds the total from the last distribution run.
        /// </summary>
        public decimal CashListTotalAmount
        {
            get
            {
                return dCashListTotalAmount;
            }
        }

        /// <summary>
        /// Same total the file writers put into their closing record or control sum.
        /// </summary>
        public decimal BancsTotalAmount
        {
            get
            {
                return dBancsTotalAmount;
            }
        }

        #endregion Cash

        #region DistributionList

        /// <summary>
        /// Creates the two result tables once and empties them on each run. They take the name of
        /// dsSalary.EmployeesBancs, the table they are later merged into for printing.
        /// </summary>
        private void SetBancsDistribution()
        {
            if (dtBancsDistribution == null)
            {
                dtBancsDistribution = new SalaryDataset.EmployeesBancsDataTable();
                dtBancsDistribution.TableName = dsSalary.EmployeesBancs.TableName;
            }

            if (dtCashList == null)
            {
                dtCashList = new SalaryDataset.EmployeesBancsDataTable();
                dtCashList.TableName = dsSalary.EmployeesBancs.TableName;
            }

            dtBancsDistribution.Clear();
            dtCashList.Clear();

            // BeginLoadData suspends notifications, index maintenance and constraint checks while
            // rows are added to the two tables.
            dtBancsDistribution.BeginLoadData();
            dtCashList.BeginLoadData();
        }

        /// <summary>
        /// Reads the table built by the last distribution run; before any run the table is null and
        /// this call throws.
        /// </summary>
        public bool BancsDistributionHasCashList()
        {
            return (dtCashList.Count > 0);
        }

        public bool BancsDistributionHasBancs()
        {
            return (dtBancsDistribution.Count > 0);
        }

        /// <summary>
        /// Splits each employee's net wage of the selected wage type into cash and bank payments.
        /// With pAllCash every payable wage goes to the cash list. Totals and both tables are
        /// rebuilt from scratch on every call, and the amounts of the loaded distribution rows are
        /// overwritten in dsSalary.EmployeesBancs.
        /// </summary>
        public void ProcessBancsDistribution(bool pAllCash)
        {
            string sMessage = string.Empty;
            SetBancsDistribution();

            // Mutations are reloaded so the residence zip and city taken for cash rows below come
            // from the latest mutations.
            dsSalary.TAEmployeesMutations.FillByLastSuffix(dsSalary.EmployeesMutations, dsSalary.Period);
            dsSalary.TAEmployeesBancs.FillByPeriod(dsSalary.EmployeesBancs, Mandate.Period);

            DataView viewBancDistribution = new DataView(dsSalary.EmployeesBancs);
            viewBancDistribution.Sort = dsSalary.EmployeesBancs.MethodColumn.ColumnName;

            // The count is checked before the wage type filter is applied, so a calculation that
            // has rows only for other wage types passes this check and leaves both lists empty.
            DataView viewCalculation = boCreation.GetCalculation();
            // Without any calculated wages there is nothing to distribute, so the caller gets a
            // ConstraintException keyed "NoWagesFound".
            if (viewCalculation.Count <= 0)
            {
                throw new ConstraintException("NoWagesFound");
            }

            viewCalculation.Sort = dsSalary.Creation.EmployeeIdColumn.ColumnName;
            // Only the calculation rows of the chosen payment wage type carry the amount to pay
            // out.
            viewCalculation.RowFilter = dsSalary.Creation.WageTypeIDColumn.ColumnName
                + " = "
                + iPayementWageType.ToString();

            // Both totals start at zero on each run, so they match only the rows built by this
            // call.
            dBancsTotalAmount = 0;
            dCashListTotalAmount = 0;

            SalaryDataset.EmployeesBancsRow newBancrow;
            SalaryDataset.CreationRow creationRow;
            decimal resultAmount;

            foreach (object obj in viewCalculation)
            {
                creationRow = ((DataRowView)obj).Row as SalaryDataset.CreationRow;
                // Narrows the distribution view to the current employee; the view's Method sort
                // still applies within that subset.
                viewBancDistribution.RowFilter = dsSalary.EmployeesBancs.EmployeeIDColumn.ColumnName
                    + " = "
                    + creationRow.EmployeeId.ToString();

                SalaryDataset.EmployeesRow employeeRow = dsSalary.Employees.FindByEmployeeIDPeriod(creationRow.EmployeeId, creationRow.Period);

                // Zero or negative net wages produce no payment; the employee is listed in the
                // warning shown after the loop.
                if (creationRow.Result <= 0)
                {
                    // Each skipped employee adds one line made of employee number, last name and
                    // first name.
                    sMessage += employeeRow.EmployeeNumber
                        + ", "
                        + employeeRow.LastName
                        + " "
                        + employeeRow.FirstName
                        + "\n";

                    continue;
                }

                // Employees with no distribution rows, or every employee when pAllCash is set, are
                // paid their whole net wage in cash.
                if (viewBancDistribution.Count <= 0 || pAllCash)
                {
                    // The cash row is built directly in dtCashList with the whole net wage;
                    // BancName and the rest method mark it as a full cash payment.
                    newBancrow = dtCashList.NewEmployeesBancsRow();
                    newBancrow.BancName = "Cash";
                    newBancrow.Cash = true;
                    newBancrow.Amount = creationRow.Result;
                    newBancrow.Method = SalaryConstants.methodRest;

                    newBancrow.IBAN = string.Empty;
                    newBancrow.PostalAccount = string.Empty;
                    newBancrow.PaymentReference = string.Empty;

                    newBancrow.BeneficiaryName = employeeRow.FirstName + " " + employeeRow.LastName;
                    newBancrow.BeneficiaryAddress = employeeRow.AdressLine1;

                    // The residence address comes from the latest mutation row; when there is none
                    // the zip and city stay unset.
                    try
                    {
                        // An employee without mutation rows makes the [0] index throw; the empty
                        // catch leaves zip and city unset instead of stopping the run.
                        newBancrow.BeneficiaryZip = employeeRow.GetEmployeesMutationsRows()[0].ResidenceZip;
                        newBancrow.BeneficiaryCity = employeeRow.GetEmployeesMutationsRows()[0].ResidenceCity;
                    }
                    catch
                    {
                    }

                    newBancrow.EmployeeID = creationRow.EmployeeId;
                    newBancrow.Period = Mandate.Period;
                    // The row records today's date and the current user as the author of the
                    // payment entry.
                    newBancrow.MutationDate = DateTime.Today;
                    newBancrow.UserID = Mandate.User.UserID;

                    // The net wage is added as it stands, without the five-cent rounding applied
                    // to distribution rows below.
                    dCashListTotalAmount += newBancrow.Amount;

                    dtCashList.AddEmployeesBancsRow(newBancrow);
                    continue;
                }

                // resultAmount holds what is still unassigned of this employee's net wage.
                resultAmount = creationRow.Result;

                // Distribution rows are visited in Method order and each takes its share from what
                // is left of the net wage; the loop stops once nothing remains.
                for (int i = 0; i < viewBancDistribution.Count; i++)
                {
                    // Rows after the point where the wage is used up are not imported, so they
                    // appear in neither list.
                    if (resultAmount <= 0)
                    {
                        break;
                    }

                    // This is the row inside dsSalary.EmployeesBancs, so the Amount overwritten
                    // below changes the loaded dataset row, not a copy.
                    newBancrow = viewBancDistribution[i].Row as SalaryDataset.EmployeesBancsRow;

                    switch (newBancrow.Method)
                    {
                        // Methods "0" and "1" are fixed amounts: the full amount when it fits,
                        // otherwise capped to the remainder. Example: remainder 500 with a fixed
                        // 800 gives 500 and leaves 0.
                        case "0":
                        case "1":
                            if (newBancrow.Amount <= resultAmount)
                            {
                                resultAmount -= newBancrow.Amount;
                                break;
                            }
                            else
                            {
                                newBancrow.Amount = resultAmount;
                                resultAmount = 0;
                            }

                            break;

                        // Method "2" treats Amount as a percentage of the current remainder, not
                        // of the full wage. Example: remainder 4000 at 25 gives 1000.00 and leaves
                        // 3000.
                        case "2":
                            newBancrow.Amount = resultAmount / 100 * newBancrow.Amount;
                            newBancrow.Amount = CalculationHelper.RoundToSwissCents(newBancrow.Amount);
                            resultAmount -= newBancrow.Amount;
                            break;

                        // Any other method value takes the whole remainder and leaves nothing for
                        // later rows.
                        default:
                            newBancrow.Amount = resultAmount;
                            resultAmount = 0;
                            break;
                    }

                    // Whatever is still unassigned goes to the last row so the split always adds
                    // up to the full net wage.
                    if (i == viewBancDistribution.Count - 1)
                        newBancrow.Amount += resultAmount;

                    // Rounding after the top-up keeps every payment on five-cent steps, so the
                    // split can differ from the net wage by the rounded-off cents; for example
                    // 1000.02 becomes 1000.00.
                    newBancrow.Amount = CalculationHelper.RoundToSwissCents(newBancrow.Amount);

                    // The Cash flag of a distribution row decides which list it joins. ImportRow
                    // copies the row, with its values and row state, into the detached table.
                    if (newBancrow.Cash)
                    {
                        dCashListTotalAmount += CalculationHelper.RoundToSwissCents(newBancrow.Amount);
                        dtCashList.ImportRow(newBancrow);
                    }
                    else
                    {
                        dBancsTotalAmount += newBancrow.Amount;
                        dtBancsDistribution.ImportRow(newBancrow);
                    }
                }
            }

            // The skipped employees are reported once, after all rows, under a translated heading.
            if (sMessage != string.Empty)
            {
                sMessage = Translator.TranslateMessage(this.GetType().ToString(), "EmployeesWillNotBePayedByBanc", Mandate.Language)
                    + "\n\n"
                    + sMessage;
                CALLARELMessageBox.Show(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Replaces the contents of dsSalary.EmployeesBancs with the cash rows so a report bound to
        /// that table prints the cash list. Clear removes rows without marking them deleted, so a
        /// later database update does not delete them. Any error is swallowed.
        /// </summary>
        public void PrintSetCashList()
        {
            try
            {
                dsSalary.EmployeesBancs.Clear();
                dsSalary.EmployeesBancs.BeginLoadData();
                dsSalary.EmployeesBancs.Merge(dtCashList, false, MissingSchemaAction.Ignore);
                dsSalary.EmployeesBancs.EndLoadData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as PrintSetCashList, but loads the bank rows; the two calls overwrite each other,
        /// so each must come right before its own printout.
        /// </summary>
        public void PrintSetBancsDistribution()
        {
            try
            {
                dsSalary.EmployeesBancs.Clear();
                dsSalary.EmployeesBancs.BeginLoadData();
                dsSalary.EmployeesBancs.Merge(dtBancsDistribution, false, MissingSchemaAction.Ignore);
                dsSalary.EmployeesBancs.EndLoadData();
            }
            catch
            {
            }
        }
        #endregion DistributionList

        #region CreateBancFiles
        /// <summary>
        /// 
        /// Plit the string.
        /// </summary>
        /// <param name="pString"></param>
        /// <param name="pStart"></param>
        /// <param name="pLength"></param>
        /// <param name="pFillLength"></param>
        /// <returns></returns>
        private string Substring(string pString, int pStart, int pLength, bool pFillLength)
        {
            // When padding is asked for and the input is too short, the text is padded to pLength
            // and pStart is ignored; an out-of-range cut returns the input unchanged.
            if ((pFillLength)
                && (pString.Length < pLength))
            {
                // Example: ("ABC", 0, 5, true) gives "ABC  ", while ("ABCDEFG", 0, 5, true) gives
                // "ABCDE".
                return Space(pString, pLength);
            }

            try
            {
                // If pStart plus pLength runs past the end of a string that is long enough for
                // pLength, the whole input comes back uncut.
                return pString.Substring(pStart, pLength);
            }
            catch (Exception)
            {
                return pString;
            }
        }

        /// <summary>
        /// 
        /// SPACE
        /// </summary>
        /// <param name="pString"></param>
        /// <param name="Length"></param>
        /// <returns></returns>
        private string Space(string pString, int Length)
        {
            // Pads on the right and never cuts: Space("AB", 5) gives "AB   ", and an input longer
            // than Length comes back whole.
            string newString = pString;

            for (int i = pString.Length; i < Length; i++)
                newString += " ";

            return newString;
        }

        /// <summary>
        /// Write the  file.
        /// </summary>
        /// <param name="pFilePath"></param>
        /// <param name="pContent"></param>
        private void WriteFile(string pFilePath, string pContent)
        {
            // Decomposing to FormD and dropping the non-spacing marks turns accented letters into
            // their base letter, for example "é" into "e". Symbols and apostrophes become spaces.
            string decomposedText = pContent.Normalize(NormalizationForm.FormD);
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < decomposedText.Length; i++)
            {
                char c = decomposedText[i];
                // For example currency and math symbols such as "$" or "+" become spaces.
                if (System.Char.IsSymbol(c))
                {
                    c = ' ';
                }
                if (c == '\'')
                {
                    c = ' ';
                }

                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    builder.Append(c);
                }
            }
            try
            {
                // The content is written as one run with no line breaks, so the fixed-width
                // records follow each other directly; the existing file is overwritten.
                StreamWriter sw = new StreamWriter(pFilePath, false);
                sw.Write(builder.ToString());

                sw.Flush();
                sw.Close();
            }
            catch (Exception)
            {
                // A write failure is only shown to the user; nothing is thrown, so the caller
                // cannot tell that the file is missing.
                CALLARELMessageBox.Show(
                    Translator.TranslateMessage(this.GetType().ToString(), "ErrorWritingFile", Globals.Mandate.Language) + "\n" + pFilePath,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates the DTA file.
        /// </summary>
        /// <param name="pFilePath"></param>
        /// <param name="pBancsPosition"></param>
        /// <param name="pPaymentReason"></param>
        /// <param name="pPaymentDate"></param>
        public void CreateDTAFile(string pFilePath, int pBancsPosition, string pPaymentReason, DateTime pPaymentDate)
        {
            // With no bank payments an empty file is still written, replacing any earlier file at
            // that path.
            if (dtBancsDistribution.Count == 0)
            {
                WriteFile(pFilePath, string.Empty);
                return;
            }

            int iCount = 0;
            string content = string.Empty;

            string itAgentLei = string.Empty;
            try
            {
                // Characters 5 to 9 of the paying bank's IBAN are taken as the clearing number;
                // leading zeros are then moved to the end as spaces so the field stays 7 wide.
                // Example: "00235" becomes "235" followed by four spaces.
                itAgentLei = dsSalary.Bancs[pBancsPosition].IBAN.Substring(4, 5);
            }
            catch
            {
            }
            // If the IBAN was too short, itAgentLei is still empty here and becomes seven spaces.
            itAgentLei = Substring(itAgentLei, 0, 7, true);
            while (itAgentLei.StartsWith("0"))
                itAgentLei = itAgentLei.Substring(1) + " ";

            string blank5 = Space(string.Empty, 5);
            string currency = "CHF";
            string sRecord;
            string sFieldAmount;

            foreach (SalaryDataset.EmployeesBancsRow bancsRow in dtBancsDistribution)
            {
                // iCount numbers the payments from 1 and is written both as a five-digit sequence
                // and as an eleven-digit transaction number.
                iCount++;

                // Rows with a postal account are written as four records with code 827; bank
                // payments are written as five records with code 836. Every record is padded to
                // 128 characters.
                if (bancsRow.PostalAccount.Trim() != string.Empty)
                {
                    // PAYMENT POST
                    sRecord = "01";
                    // Postal records carry the payment date in record 01, followed by the
                    // beneficiary BIC padded to 12 but not cut.
                    sRecord += pPaymentDate.ToString("yyMMdd");
                    sRecord += Space(bancsRow.Bic, 12);
                    sRecord += "00000";
                    sRecord += DateTime.Today.ToString("yyMMdd");
                    sRecord += itAgentLei;
                    sRecord += blank5;
                    sRecord += iCount.ToString("00000");
                    sRecord += "82710";
                    sRecord += blank5 + iCount.ToString("00000000000");
                    // The paying bank's IBAN fills 30 characters in postal records and 24 in bank
                    // records.
                    sRecord += Substring(dsSalary.Bancs[pBancsPosition].IBAN, 0, 30, true);
                    sRecord += currency;
                    // Gives "1234,50" for 1234.5 whether the current culture writes a point or a
                    // comma.
                    sFieldAmount = bancsRow.Amount.ToString("0.00").Replace(".", ",");
                    sRecord += sFieldAmount;
                    content += Space(sRecord, 128);

                    sRecord = "02";
                    sRecord += Substring(Globals.Mandate.Name, 0, 24, true);
                    sRecord += Substring(Globals.Mandate.AddressLine1, 0, 24, true);
                    sRecord += Substring(Globals.Mandate.AddressLine2, 0, 24, true);
                    // Zip is held to 4 characters, then one space, then the city in 24.
                    sRecord += Substring(Globals.Mandate.Zip, 0, 4, true) + " " + Substring(Globals.Mandate.City, 0, 24, true);
                    content += Space(sRecord, 128);

                    sRecord = "03";
                    sRecord += "/C/";
                    sRecord += Substring(bancsRow.PostalAccount, 0, 27, true);
                    sRecord += Substring(bancsRow.BeneficiaryName, 0, 24, true);
                    sRecord += Space(string.Empty, 24);

                    // The free-text address is used when street or building number is DBNull;
                    // empty strings count as given.
                    if (bancsRow.IsBeneficiaryStreetNull()
                        || bancsRow.IsBeneficiaryBuildingNumberNull())
                    {
                        sRecord += Substring(bancsRow.BeneficiaryAddress, 0, 24, true);
                    }
                    else
                    {
                        sRecord += Substring(bancsRow.BeneficiaryStreet.Trim() +
                            " " +
                            bancsRow.BeneficiaryBuildingNumber,
                            0,
                            24,
                            true);
                    }
                    sRecord += Substring(bancsRow.BeneficiaryZip + " " + bancsRow.BeneficiaryCity, 0, 24, true);
                    content += Space(sRecord, 128);

                    sRecord = "04";
                    sRecord += pPaymentReason;
                    if (bancsRow.PaymentReference != string.Empty)
                        sRecord += ", " + bancsRow.PaymentReference;
                    // Record 04 is cut as well as padded to 128 characters, so a long reason with
                    // reference is shortened here.
                    content += Substring(sRecord, 0, 128, true);

                }
                else
                {
                    // PAYMENT BANK
                    sRecord = "01";
                    // Bank records put zeros in the date field of record 01 and carry the payment
                    // date after the IBAN instead.
                    sRecord += "000000";
                    sRecord += Space(string.Empty, 12);
                    sRecord += "00000";
                    sRecord += DateTime.Today.ToString("yyMMdd");
                    sRecord += itAgentLei;
                    sRecord += blank5;
                    sRecord += iCount.ToString("00000");
                    sRecord += "83610";
                    sRecord += blank5 + iCount.ToString("00000000000");
                    sRecord += Substring(dsSalary.Bancs[pBancsPosition].IBAN, 0, 24, true);
                    sRecord += pPaymentDate.ToString("yyMMdd");
                    sRecord += currency;
                    sFieldAmount = bancsRow.Amount.ToString("0.00").Replace(".", ",");
                    sRecord += sFieldAmount;
                    content += Space(sRecord, 128); // END RECORD 01

                    sRecord = "02";
                    sRecord += Space(string.Empty, 12);
                    sRecord += Substring(Globals.Mandate.Name, 0, 35, true);
                    // TrimStart drops the leading space left when the first address line is empty.
                    sRecord += Substring((Globals.Mandate.AddressLine1 + " " + Globals.Mandate.AddressLine2).TrimStart(), 0, 35, true);
                    sRecord += Substring(Globals.Mandate.Zip + " " + Globals.Mandate.City, 0, 35, true);
                    content += Space(sRecord, 128); // END RECORD 02

                    sRecord = "03";
                    // Swiss and Liechtenstein IBANs need no bank identification; other countries
                    // carry the BIC after "A".
                    if ((bancsRow.IBAN.ToUpper().StartsWith("CH"))
                        || (bancsRow.IBAN.ToUpper().StartsWith("LI")))
                    {
                        sRecord += "D";
                        sRecord += Space(string.Empty, 35);
                        sRecord += Space(string.Empty, 35);
                    }
                    else
                    {
                        sRecord += "A";
                        sRecord += Substring(bancsRow.Bic, 0, 11, true);
                        sRecord += Space(string.Empty, 24);
                        sRecord += Space(string.Empty, 35);
                    }
                    sRecord += Substring(bancsRow.IBAN, 0, 34, true);
                    content += Space(sRecord, 128); // END RECORD 03

                    sRecord = "04";
                    sRecord += Substring(bancsRow.BeneficiaryName, 0, 35, true);
                    if (bancsRow.IsBeneficiaryStreetNull()
                        || bancsRow.IsBeneficiaryBuildingNumberNull())
                    {
                        sRecord += Substring(bancsRow.BeneficiaryAddress, 0, 35, true);
                    }
                    else
                    {
                        sRecord += Substring(bancsRow.BeneficiaryStreet.Trim() +
                            " " +
                            bancsRow.BeneficiaryBuildingNumber,
                            0,
                            35,
                            true);
                    }
                    sRecord += Substring(bancsRow.BeneficiaryZip + " " + bancsRow.BeneficiaryCity, 0, 35, true);
                    content += Substring(sRecord, 0, 128, true); // END RECORD 04

                    sRecord = "05";
                    // Record 05 holds "U", the reason and reference in 105 characters, then "0".
                    sRecord += "U";
                    var rest = pPaymentReason;
                    if (bancsRow.PaymentReference != string.Empty)
                        rest += ", " + bancsRow.PaymentReference;

                    sRecord += Substring(rest, 0, 105, true);
                    sRecord += "0";
                    content += Space(sRecord, 128); // END RECORD 05
                }
            }
            // RECORD 8

            iCount++;
            // The closing 890 record has blanks in place of the clearing number, and its sequence
            // number is one past the last payment; with 3 payments it is 00004. Its amount is
            // dBancsTotalAmount, which covers every row written above.
            sRecord = "01";
            sRecord += "000000";
            sRecord += Space(string.Empty, 12);
            sRecord += "00000";
            sRecord += DateTime.Today.ToString("yyMMdd");
            sRecord += Space(string.Empty, 7);
            sRecord += blank5;
            sRecord += iCount.ToString("00000");
            sRecord += "89010";

            sFieldAmount = dBancsTotalAmount.ToString("0.00").Replace(".", ",");
            sRecord += sFieldAmount;
            content += Space(sRecord, 128);
            
            // WriteFile folds accents and symbols before writing the content.
            WriteFile(pFilePath, content);
        }

        /// <summary>
        /// Writes the bank list as one header record, one 700-character record for each positive
        /// payment, and one total record, with no line breaks between them.
        /// </summary>
        public void CreateEzagFile(string pFilePath, int pBancsPosition, string pPaymentReason, string pSequenceNumber, DateTime pPaymentDate)
        {
            // With no bank payments an empty file replaces any earlier file at that path.
            if (dtBancsDistribution.Count == 0)
            {
                WriteFile(pFilePath, string.Empty);
                return;
            }

            int iCount = 0;
            string content = string.Empty;
            string currency = "CHF";

            string seqNum;

            // The sequence number is always two characters wide; a single digit is given a leading
            // space.
            if (pSequenceNumber.Length == 1)
                seqNum = " " + pSequenceNumber;
            else
                seqNum = Substring(pSequenceNumber, 0, 2, true);

            // Line 1 of order process for all
            string lstr = "036";
            lstr += pPaymentDate.ToString("yyMMdd");
            lstr += "000001";
            // The paying bank's postal account and postal tax are appended unpadded, so their
            // lengths set the positions of every later field.
            lstr += dsSalary.Bancs[pBancsPosition].PostalAccount;
            lstr += dsSalary.Bancs[pBancsPosition].PostalTax;
            lstr += seqNum;
            // Transaction type 00 marks the header; payments use 22, 27 or 37 and the total record
            // uses 97.
            lstr += "00";
            // The header record always has number 000000, so the payment records start at 1.
            lstr += iCount.ToString("000000");
            iCount++;
            lstr += "0000000";
            // The header gets 650 spaces but is not cut to a fixed width like the payment records.
            lstr += Space(string.Empty, 650);
            content += lstr;

            foreach (SalaryDataset.EmployeesBancsRow bancsRow in dtBancsDistribution)
            {
                // Payments of zero or less are skipped without using a record number.
                if (bancsRow.Amount > 0)
                {
                    lstr = "036";
                    lstr += pPaymentDate.ToString("yyMMdd");
                    lstr += "000001";
                    lstr += dsSalary.Bancs[pBancsPosition].PostalAccount;
                    lstr += dsSalary.Bancs[pBancsPosition].PostalTax;
                    lstr += seqNum;

                    string isoCode;
                    // The transaction type is 22 for a postal account, 27 for a Swiss IBAN and 37
                    // for any other IBAN.
                    if (bancsRow.IBAN.Trim() == string.Empty)
                    {
                        lstr += "22";
                        isoCode = "CH";
                    }
                    else
                    {

                        // For an IBAN payment the country is its first two letters, uppercased.
                        isoCode = bancsRow.IBAN.ToUpper().Substring(0, 2);
                        if (isoCode == "CH")
                        {
                            lstr += "27";
                        }
                        else
                        {
                            lstr += "37";
                        }
                    }

                    lstr += iCount.ToString("000000");
                    iCount++;
                    lstr += "0000000";
                    lstr += currency;
                    // The amount becomes 13 digits with the decimal point removed. Example:
                    // 1234.50 is written as 0000000123450.
                    var tmpAmount = bancsRow.Amount.ToString("00000000000.00");
                    lstr += tmpAmount.Replace(".", "");
                    lstr += Space(string.Empty, 1);
                    lstr += "CHF";
                    lstr += isoCode;
                    // Postal payments put the beneficiary in the account-holder block; IBAN
                    // payments put the BIC, IBAN and receiving bank there instead.
                    if (bancsRow.IBAN.Trim() == string.Empty)
                    {
                        lstr += CalculationHelper.SetPostAccountForDigital(bancsRow.PostalAccount);
                        lstr += Space(string.Empty, 6);
                        lstr += Space(string.Empty, 35);
                        lstr += Substring(bancsRow.BeneficiaryName, 0, 35, true);
                        lstr += Space(string.Empty, 35);
                        if (bancsRow.IsBeneficiaryStreetNull() || bancsRow.IsBeneficiaryBuildingNumberNull())
                        {
                            lstr += Substring(bancsRow.BeneficiaryAddress, 0, 35, true);
                        }
                        else
                        {
                            lstr += Substring(bancsRow.BeneficiaryStreet.Trim() + " " + bancsRow.BeneficiaryBuildingNumber, 0, 35, true);
                        }
                        lstr += Substring(bancsRow.BeneficiaryZip, 0, 10, true);
                        lstr += Substring(bancsRow.BeneficiaryCity, 0, 25, true);
                    }
                    else
                    {
                        lstr += Space(bancsRow.Bic, 15);
                        lstr += Space(bancsRow.IBAN, 35);
                        lstr += Substring(bancsRow.BancName, 0, 35, true);
                        lstr += Space(string.Empty, 35);
                        lstr += Space(string.Empty, 35);
                        lstr += Substring(bancsRow.BancZip, 0, 10, true);
                        lstr += Substring(bancsRow.BancCity, 0, 25, true);
                    }
                    // The beneficiary block is repeated after the account block for both kinds of
                    // payment.
                    lstr += Substring(bancsRow.BeneficiaryName, 0, 35, true);
                    lstr += Space(string.Empty, 35);

                    if (bancsRow.IsBeneficiaryStreetNull() || bancsRow.IsBeneficiaryBuildingNumberNull())
                    {
                        lstr += Substring(bancsRow.BeneficiaryAddress, 0, 35, true);
                    }
                    else
                    {
                        lstr += Substring(bancsRow.BeneficiaryStreet.Trim() + " " + bancsRow.BeneficiaryBuildingNumber, 0, 35, true);
                    }


                    lstr += Substring(bancsRow.BeneficiaryZip, 0, 10, true);
                    lstr += Substring(bancsRow.BeneficiaryCity, 0, 25, true);

                    // Reason and reference are separate 70-character fields here, unlike the DTA
                    // file, which joins them.
                    lstr += Substring(pPaymentReason, 0, 70, true);
                    lstr += Substring(bancsRow.PaymentReference, 0, 70, true);
                    lstr += Space(string.Empty, 4);
                    lstr += Space(string.Empty, 35);
                    lstr += Space(string.Empty, 35);
                    lstr += Space(string.Empty, 35);
                    lstr += Space(string.Empty, 10);
                    lstr += Space(string.Empty, 25);
                    lstr += Space(string.Empty, 14);
                    // Each payment record is cut or padded to exactly 700 characters.
                    content += Substring(lstr, 0, 700, true);
                }
            }

            // Last line
            lstr = "036";
            lstr += pPaymentDate.ToString("yyMMdd");
            lstr += "000001";
            lstr += dsSalary.Bancs[pBancsPosition].PostalAccount;
            lstr += dsSalary.Bancs[pBancsPosition].PostalTax;
            lstr += seqNum;         
            // With 3 payments iCount is 4 here, so the total record gets number 000004 and a count
            // of 000003.
            lstr += "97";
            lstr += iCount.ToString("000000");
            lstr += "0000000";
            lstr += currency;
            // The total record counts the payment records only, so the header is left out of
            // iCount - 1.
            lstr += (iCount - 1).ToString("000000");
            var tmpAmount1 = dBancsTotalAmount.ToString("00000000000.00");
            lstr += tmpAmount1.Replace(".", "");
            // Fourteen blocks of 22 zeros, 308 zeros in all, followed by 320 spaces.
            for (int i = 2; i <= 15; i++)
            {
                lstr += Space(string.Empty, 22).Replace(" ", "0");
            }

            lstr += Space(string.Empty, 320);

            content += lstr;
            WriteFile(pFilePath, content);
        }

        /// <summary>
        /// Creates the XML file (pain.001.001.03).
        /// </summary>
        /// <param name="pFilePath"></param>
        /// <param name="pBancsPosition"></param>
        /// <param name="pPaymentReason"></param>
        /// <param name="pPaymentDate"></param>
        public string CreateXmlFile(string pFilePath, int pBancsPosition, string pPaymentReason, DateTime pPaymentDate)
        {
            // inital empty string
            if (dtBancsDistribution.Count == 0)
            {
                // With no bank payments an empty file is written and an empty string returned.
                WriteFile(pFilePath, string.Empty);
                return string.Empty;
            }

            DateTime tmpDate = DateTime.Now;
            DateTime tmpDateDiffYear = new DateTime(DateTime.Now.Year, 1, 1);

            //calculate the amount of seconds after new year
            TimeSpan tipo = tmpDate.Subtract(tmpDateDiffYear);
            // The seconds elapsed since 1 January of this year keep MsgId and PmtInfId distinct
            // between runs on the same day.
            long lonSeconds = (long)tipo.TotalSeconds;

            int iCount = 0;

            string thisPI = string.Empty;

            string currency = "CHF";
            decimal bancAmount = 0;
            decimal postAmount = 0;
            string receiverName = string.Empty;

            // LEVEL 1 - Document - Header
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;
            // CloseOutput makes writer.Close also close the StreamWriter and so the file.
            settings.CloseOutput = true;

            // The declaration is written by hand with OmitXmlDeclaration set, so the file starts
            // with an explicit UTF-8 declaration while the encoder writes no byte order mark.
            StreamWriter st = new StreamWriter(pFilePath, false);
            st.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");

            XmlWriter writer = XmlWriter.Create(st, settings);

            writer.WriteComment("(C) Copyright 2016, Payroll Software, www.payroll-software.example");

            // Any exception inside closes the writer, deletes the partial file and is rethrown to
            // the caller.
            try
            {
                writer.WriteStartElement("Document", "http://www.six-interbank-clearing.com/de/pain.001.001.03.ch.02.xsd");
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xsi", "schemaLocation", null, "http://www.six-interbank-clearing.com/de/pain.001.001.03.ch.02.xsd  pain.001.001.03.ch.02.xsd");
                writer.WriteStartElement("CstmrCdtTrfInitn");		// LEVEL 2 - CstmrCdtTrfInitn - Informations d'entête (INITIATING PARTY)
                writer.WriteStartElement("GrpHdr");			// LEVEL 3 - GrpHdr - Identification Message

                // The id is "MSG-", today's date as yyyyMMdd and the eleven-digit seconds value.
                writer.WriteElementString("MsgId", "MSG-" + DateTime.Today.ToString("yyyyMMdd") + lonSeconds.ToString("00000000000"));
                writer.WriteElementString("CreDtTm", DateTime.Today.ToString("yyyy-MM-dd") + "T" + DateTime.Now.ToString("HH:mm:ss"));
                // NbOfTxs and CtrlSum cover every bank row, across both payment blocks together.
                writer.WriteElementString("NbOfTxs", dtBancsDistribution.Count.ToString("0"));

                // Message control
                writer.WriteElementString("CtrlSum", dBancsTotalAmount.ToString("0.00"));
                writer.WriteStartElement("InitgPty");
                writer.WriteElementString("Nm", Substring(Mandate.Name, 0, 70, true));
                writer.WriteStartElement("CtctDtls");
                writer.WriteElementString("Nm", "so.simple");
                writer.WriteElementString("Othr", "10.11.193.0");
                writer.WriteEndElement(); // CtctDtls
                writer.WriteEndElement(); // InitgPty

                writer.WriteEndElement(); // LEVEL 3 - GrpHdr - Identification Message

                // The first payment block is written for Swiss payments unless the check below
                // finds none.
                string payModus = "CH03";
                // Check amounts and receivers with incomplete address
                foreach (SalaryDataset.EmployeesBancsRow bancsRow in dtBancsDistribution)
                {
                    // Each row overwrites these two values rather than adding to them, so they
                    // only show whether a Swiss and a foreign payment exist at all.
                    if (bancsRow.PostalAccount.Trim() != string.Empty
                        || bancsRow.IBAN.Substring(0, 2) == "CH")
                    {
                        bancAmount = bancsRow.Amount;
                    }
                    else
                    {
                        postAmount = bancsRow.Amount;
                    }

                    // A receiver counts as incomplete when it has neither address nor street,
                    // lacks city or zip, has a street but no building number, or has a foreign
                    // IBAN without a country.
                    if ((bancsRow.BeneficiaryAddress == string.Empty
                            && bancsRow.BeneficiaryStreet == string.Empty)
                        || bancsRow.BeneficiaryCity == string.Empty
                        || bancsRow.BeneficiaryZip == string.Empty
                        || ((bancsRow.BeneficiaryStreet != string.Empty
                            && bancsRow.BeneficiaryBuildingNumber == string.Empty)
                        || (bancsRow.IBAN != string.Empty
                        && bancsRow.IBAN.Substring(0, 2) != "CH"
                        && bancsRow.BeneficiaryCountry == string.Empty)))
                    {
                        receiverName += bancsRow.BeneficiaryName.Trim() + "\n";
                    }
                }

                // With no Swiss payment the single block is written in FX06 mode.
                if (bancAmount == 0)
                {
                    payModus = "FX06";
                }


                // Payment blocks are written only when every receiver has a complete address;
                // otherwise no PmtInf is emitted and the collected names are returned so the
                // caller can report them.
                while (receiverName == string.Empty)
                {
                    // LEVEL 3 - PmtInf
                    writer.WriteStartElement("PmtInf");

                    // Payment information
                    writer.WriteElementString("PmtInfId", "PMTINF-" + iCount.ToString("00000000000") + lonSeconds.ToString("00000000000"));
                    writer.WriteElementString("PmtMtd", "TRF");
                    writer.WriteElementString("BtchBookg", "true");

                    writer.WriteStartElement("PmtTpInf");
                    writer.WriteStartElement("CtgyPurp");
                    // Every block is marked with the category purpose code SALA.
                    writer.WriteElementString("Cd", "SALA");
                    writer.WriteEndElement(); // CtgyPurp
                    writer.WriteEndElement(); // PmtTpInf

                    writer.WriteElementString("ReqdExctnDt", pPaymentDate.ToString("yyyy-MM-dd"));

                    // Start DEBTOR
                    writer.WriteStartElement("Dbtr");
                    writer.WriteElementString("Nm", Substring(Globals.Mandate.Name, 0, 70, true));

                    writer.WriteEndElement();
                    // End DEBTOR

                    // Start DescriptionAccountIdentification
                    writer.WriteStartElement("DbtrAcct");

                    writer.WriteStartElement("Id");
                    // Debtor IBAN and BIC come from the paying bank at pBancsPosition in each
                    // block.
                    writer.WriteElementString("IBAN", dsSalary.Bancs[pBancsPosition].IBAN);
                    writer.WriteEndElement(); // Id

                    writer.WriteStartElement("Tp");
                    writer.WriteElementString("Prtry", "NOA");
                    writer.WriteEndElement(); // Tp 

                    writer.WriteEndElement();
                    // End DescriptionAccountIdentification


                    writer.WriteStartElement("DbtrAgt");
                    writer.WriteStartElement("FinInstnId");
                    writer.WriteElementString("BIC", dsSalary.Bancs[pBancsPosition].BIC);
                    writer.WriteEndElement(); // FinInstnId
                    writer.WriteEndElement(); // DbtrAgt

                    foreach (SalaryDataset.EmployeesBancsRow bancsRow in dtBancsDistribution)
                    {
                        iCount++;

                        // Postal accounts and Swiss IBANs belong to the CH03 block, all other
                        // IBANs to FX06; each block writes only the rows of its own mode.
                        if (bancsRow.PostalAccount.Trim() != string.Empty)
                        {
                            thisPI = "CH03";
                        }
                        else
                        {
                            thisPI = "CH03";
                            if (bancsRow.IBAN.Substring(0, 2) != "CH")
                            {
                                thisPI = "FX06";
                            }
                        }

                        //
                        // Only for the rights payment instruction
                        //
                        if (thisPI == payModus)
                        {
                            // LEVEL 3 - CdtTrfTxInf
                            writer.WriteStartElement("CdtTrfTxInf");

                            // Payment ID
                            writer.WriteStartElement("PmtId");
                            // InstrId and EndToEndId use the running iCount, so they stay distinct
                            // across both blocks.
                            writer.WriteElementString("InstrId", "INSTE-" + iCount.ToString("00000000000"));
                            writer.WriteElementString("EndToEndId", "ENDTOEND-" + iCount.ToString("00000000000"));
                            writer.WriteEndElement(); // PmtId

                            // Amount
                            writer.WriteStartElement("Amt");

                            var currencyType = "CHF";
                            writer.WriteStartElement("InstdAmt");
                            writer.WriteAttributeString("Ccy", currencyType);
                            // The amount is always tagged CHF, foreign payments included.
                            writer.WriteString(bancsRow.Amount.ToString("0.00"));
                            writer.WriteEndElement();
                            writer.WriteEndElement(); // Amt



                            if (thisPI == "CH03" || thisPI == "FX06")
                            {
                                // Bank or Bank+Post
                                writer.WriteStartElement("CdtrAgt");

                                writer.WriteStartElement("FinInstnId");

                                // Swiss receivers are identified by clearing number, 9000 for
                                // postal accounts, and foreign receivers by BIC.
                                if ((bancsRow.IBAN != string.Empty && bancsRow.IBAN.Substring(0, 2) == "CH")
                                    || bancsRow.PostalAccount.Trim() != string.Empty)
                                {
                                    writer.WriteStartElement("ClrSysMmbId");
                                    writer.WriteStartElement("ClrSysId");
                                    writer.WriteElementString("Cd", "CHBCC");
                                    writer.WriteEndElement(); // ClrSysId

                                    if (bancsRow.PostalAccount.Trim() != string.Empty)
                                    {
                                        writer.WriteElementString("MmbId", "9000");
                                    }
                                    else
                                    {
                                        // Example: the clearing digits "00235" from the IBAN are
                                        // written as "235".
                                        writer.WriteElementString("MmbId", Substring(bancsRow.IBAN, 4, 5, true).TrimStart(new char[] { '0' }));
                                    }
                                    writer.WriteEndElement(); // ClrSysMmbId
                                }
                                else
                                {
                                    writer.WriteElementString("BIC", bancsRow.Bic.Trim());
                                }

                                writer.WriteEndElement(); // FinInstnId
                                writer.WriteEndElement(); // CdtrAgt
                            }

                            // Employee Name
                            writer.WriteStartElement("Cdtr");
                            writer.WriteElementString("Nm", bancsRow.BeneficiaryName);
                            writer.WriteStartElement("PstlAdr");

                            // Without a street the address goes into unstructured lines, and the
                            // country is added only for foreign payments.
                            if (bancsRow.BeneficiaryStreet == string.Empty)
                            {
                                if (thisPI == "FX06")
                                {
                                    writer.WriteElementString("Ctry", bancsRow.BeneficiaryCountry.Trim());
                                }
                                writer.WriteElementString("AdrLine", bancsRow.BeneficiaryAddress);
                                writer.WriteElementString("AdrLine", bancsRow.BeneficiaryZip.Trim() + " " + bancsRow.BeneficiaryCity.Trim());
                            }
                            else
                            {
                                writer.WriteElementString("StrtNm", bancsRow.BeneficiaryStreet.Trim());
                                writer.WriteElementString("BldgNb", bancsRow.BeneficiaryBuildingNumber.Trim());
                                writer.WriteElementString("PstCd", bancsRow.BeneficiaryZip.Trim());
                                writer.WriteElementString("TwnNm", bancsRow.BeneficiaryCity.Trim());
                                writer.WriteElementString("Ctry", bancsRow.BeneficiaryCountry.Trim());
                            }
                            writer.WriteEndElement(); // PstlAdr
                            writer.WriteEndElement(); // Cdtr

                            // Account Num
                            writer.WriteStartElement("CdtrAcct");
                            writer.WriteStartElement("Id");
                            // Foreign payments always use the IBAN; Swiss payments to a postal
                            // account write the account under Othr instead.
                            if (bancsRow.PostalAccount.Trim() == string.Empty || thisPI == "FX06")
                            {
                                writer.WriteElementString("IBAN", bancsRow.IBAN);
                            }
                            else
                            {
                                writer.WriteStartElement("Othr");
                                writer.WriteElementString("Id", bancsRow.PostalAccount); // expected for PostalAccount!
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement(); // Id
                            writer.WriteEndElement(); // CdtrAcct

                            // Reason of the payment
                            writer.WriteStartElement("RmtInf");
                            // Substring pads the text to 140 characters, so a shorter reason is
                            // written with trailing spaces.
                            if (bancsRow.PaymentReference != string.Empty)
                            {
                                writer.WriteElementString("Ustrd", Substring(pPaymentReason + ", " + bancsRow.PaymentReference, 0, 140, true));
                            }
                            else
                            {
                                writer.WriteElementString("Ustrd", Substring(pPaymentReason, 0, 140, true));
                            }
                            writer.WriteEndElement(); // RmtInf

                            writer.WriteEndElement(); // CdtTrfTxInf
                        }
                    }

                    writer.WriteEndElement(); // End PmtInf

                    // NEXT PAYMENT_INFO?
                    if (payModus == "FX06")
                    {
                        // END
                        break;
                    }
                    else if (payModus == "CH03")
                    {
                        // FX06 needed?
                        payModus = "FX06";
                    }

                    if (payModus == "FX06" && postAmount == 0)
                    {
                        // END
                        break;
                    }
                }

                // The Document root is not ended here; writer.Close below closes it along with any
                // other open element.
                writer.WriteEndElement(); // END CstmrCdtTrfInitn

            }
            catch
            {
                // The writer is closed before deleting so the file is no longer held open.
                writer.Close();
                System.IO.File.Delete(pFilePath);
                throw;
            }

            // The writer is closed once the document has been written completely.
            writer.Close();

            // When non-empty, the file holds the group header but no payment block.
            return receiverName;
        }

        #endregion CreateBancFiles
    }
}
