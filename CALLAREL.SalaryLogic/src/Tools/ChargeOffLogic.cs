/*
 * Drives the charge off of salary postings, either for one employee's latest booking date or for
 * every employee in one valuta group. A caller first loads a selection with LoadByEmployee or
 * LoadByEntryValuta, which sets the two charge-off dates, fills the shared SalaryDataset with the
 * matching entries, negates the accounting amounts, prepares the postings, computes running
 * balances and builds the table of employee mutations that will be undone.
 * PerformChargeOffByEmployee or PerformChargeOffByValuta then passes the selected ids to
 * ExecuteChargeOff, which runs the dataset charge off and any external accounting update in one
 * transaction and rolls back on failure. Afterwards the entry and employee tables are refilled in
 * place, so views bound to them stay valid.
 */
using CALLAREL.Constants;
using static CALLAREL.Constants.General;
using CALLAREL.Data.Salary;
using CALLAREL.SalaryLogic;
using CALLAREL.SalaryLogic.Processing;
using CALLAREL.SalaryLogicB1;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Messages;

namespace CALLAREL.SalaryLogic.Tools
{
    /// <summary>
    /// Holds one dataset, one reader and one posting helper for its whole life, so every load and
    /// charge off works on the same in-memory tables; the load methods must run before the perform
    /// methods, because the perform methods use the dates, the selection and the prepared postings
    /// that the load left behind.
    /// </summary>
    public class ChargeOffLogic
    {
        /// <summary>
        /// Shared by every method and handed to PostPaySlipLogic and to the data browser logic, so
        /// changes made here are visible to both.
        /// </summary>
        private SalaryDataset dsSalary;
        /// <summary>
        /// Reader used for queries that return fresh tables or single values instead of filling
        /// dsSalary.
        /// </summary>
        private SalaryDataReader drSalaryReader;
        /// <summary>
        /// Built over dsSalary, so PrepareEntriesToSend works on the accounting rows the load
        /// methods put there; its EntriesToSend are what the external update sends.
        /// </summary>
        private PostPaySlipLogic boPostPaySlip;
        /// <summary>
        /// Sorted by employee number; it sits on dsSalary.Employees, which is refilled after a
        /// charge off, so the view follows without being rebuilt.
        /// </summary>
        private DataView viewEmployees;
        /// <summary>
        /// Sorted by employee id, then suffix, so within one employee index 0 is the lowest suffix
        /// and the last index the highest; SetMutationsToDelete relies on this order.
        /// </summary>
        private DataView viewMutations;
        /// <summary>
        /// One row per mutation value that the charge off changes, with the value now and the value
        /// to be restored; rebuilt by every load.
        /// </summary>
        private DataTable dtMutChargeOff;

        // These are needed for the charge off function
        // The last one not charged off and the second last one not charged off
        private DateTime dateLastEntry;
        private DateTime dateSecondLastEntry;

        // This holds all entries that are not yet charged off and are less than the current month
        private DataTable dtEntries;

        // This holds all entries in all months for the selected employee
        private DataTable dtAllEntriesSelectedEmployee;

        // This holds All Employees in all months for the selected entry
        private DataTable dtAllEmployeesByEntry;

        // These are needed to keep track of the employees selected for the charge off
        private ArrayList listEmployeesSelected;

        // These are the defines for the mutation stuff
        private const string _DESCRIPTION = "Description";
        /// <summary>
        /// Column names of dtMutChargeOff: the value as it is now, and the value the charge off
        /// puts back.
        /// </summary>
        private const string _CURRENT = "Current";
        private const string _TOBERESTORED = "ToBeRestored";
        private const string _VALUES = "Values";
        /// <summary>
        /// Created on the first call to SetReportTranslations and reused afterwards.
        /// </summary>
        private SalaryDataset.ReportTranslationsDataTable dtTranslations;

        #region Enumerations and Properties

        /// <summary>
        /// Default view of the mutation table, so it shows whatever rows the latest load produced.
        /// </summary>
        public DataView Mutations
        {
            get { return dtMutChargeOff.DefaultView; }
        }

        /// <summary>
        /// Sorted employee view; it refreshes itself when the employee table is refilled after a
        /// charge off.
        /// </summary>
        public DataView Employees
        {
            get { return viewEmployees; }
        }

        /// <summary>
        /// The same DataTable object throughout, because the perform methods clear and merge into
        /// it instead of replacing it.
        /// </summary>
        public DataTable Entries
        {
            get { return dtEntries; }
        }

        /// <summary>
        /// Also refilled in place by LoadByEmployee; its second row supplies the second-last date.
        /// </summary>
        public DataTable AllEntriesSelectedEmployee
        {
            get { return dtAllEntriesSelectedEmployee; }
        }

        /// <summary>
        /// Replaced by a new table on each LoadByEntryValuta, so it is null until that method has
        /// run once.
        /// </summary>
        public DataTable AllEmployeesByEntry
        {
            get { return dtAllEmployeesByEntry; }
        }

        /// <summary>
        /// Captions with one text per language slot; the first and last slots are left empty.
        /// </summary>
        private TranslatedItem tActual = new TranslatedItem(string.Empty, "Current", "Aktuell", "Attuale", string.Empty);
        private TranslatedItem tAfter = new TranslatedItem(string.Empty, "After Charge Off", "Nach dem Storno", "Dopo lo storno", string.Empty);

        /// <summary>
        /// These properties return the dataset's own column names, so callers can bind or filter
        /// without hard-coded strings that would break if a column were renamed.
        /// </summary>
        public string ColumnNameEmployeesId
        {
            get { return dsSalary.Employees.EmployeeIDColumn.ColumnName; }
        }

        public string ColumnNameValuta
        {
            get { return dsSalary.Entries.ValutaColumn.ColumnName; }
        }

        public string ColumnNameBookingDate
        {
            get { return dsSalary.Entries.BookingDateColumn.ColumnName; }
        }


        //Mutations

        public string ColumnMutationValues
        {
            get { return _VALUES; }
        }

        /// <summary>
        /// Every mutation column name below comes from the EmployeesMutations table except this
        /// one, which is the employee number column of the Employees table.
        /// </summary>
        public string ColumnMutationEmployeeNumber
        {
            get { return dsSalary.Employees.EmployeeNumberColumn.ColumnName; }
        }
        public string ColumnMutationAHVCode
        {
            get { return dsSalary.EmployeesMutations.AHVCodeColumn.ColumnName; }
        }
        public string ColumnMutationALVCode
        {
            get { return dsSalary.EmployeesMutations.ALVCodeColumn.ColumnName; }
        }
        public string ColumnMutationBVGCode
        {
            get { return dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName; }
        }
        public string ColumnMutationKTGCode
        {
            get { return dsSalary.EmployeesMutations.KTGCodeColumn.ColumnName; }
        }
        public string ColumnMutationOccupationGrade
        {
            get { return dsSalary.EmployeesMutations.OccupationGradeColumn.ColumnName; }
        }
        public string ColumnMutationResidenceCanton
        {
            get { return dsSalary.EmployeesMutations.ResidenceCantonColumn.ColumnName; }
        }
        public string ColumnMutationToDate
        {
            get { return dsSalary.EmployeesMutations.ToDateColumn.ColumnName; }
        }
        public string ColumnMutationUVGCat
        {
            get { return dsSalary.EmployeesMutations.UVGCatColumn.ColumnName; }
        }
        public string ColumnMutationUVGCode
        {
            get { return dsSalary.EmployeesMutations.UVGCodeColumn.ColumnName; }
        }
        public string ColumnMutationUVGZ1
        {
            get { return dsSalary.EmployeesMutations.UVGZCode1Column.ColumnName; }
        }
        public string ColumnMutationUVGZ2
        {
            get { return dsSalary.EmployeesMutations.UVGZCode2Column.ColumnName; }
        }
        public string ColumnMutationWithHoldCat
        {
            get { return dsSalary.EmployeesMutations.WithHoldCatColumn.ColumnName; }
        }
        public string ColumnMutationWithHoldCode
        {
            get { return dsSalary.EmployeesMutations.WithHoldCodeColumn.ColumnName; }
        }
        public string ColumnMutationWorkingCanton
        {
            get { return dsSalary.EmployeesMutations.WorkingCantonColumn.ColumnName; }
        }
        public string ColumnMutationWorkplaceCity
        {
            get { return dsSalary.EmployeesMutations.WorkplaceCityColumn.ColumnName; }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Builds the dataset and reader from the current mandate's connection, period, language
        /// and user, then loads the entries grouped by valuta and the employees of the period; the
        /// mutation table must be created before the Mutations property is read, and the mutation
        /// view is empty until a load fills EmployeesMutations.
        /// </summary>
        public ChargeOffLogic()
        {
            dsSalary = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
            drSalaryReader = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language);
            boPostPaySlip = new PostPaySlipLogic(dsSalary);

            // Fills the wage type table of the dataset before any entry data is loaded.
            dsSalary.SetAndFillWageTypeTable(true);

            // This fills all entries with grouped valutas
            dtEntries = drSalaryReader.GetEntriesGroupedbyValuta(true);

            // This fills all employees, whether there are entries or not
            dsSalary.TAEmployees.FillByEmployeeWithEntries(dsSalary.Employees, Globals.Mandate.Period);

            // Create Employee View
            viewEmployees = new DataView(dsSalary.Employees);
            // Sorting by employee number gives the list the order it is shown in.
            viewEmployees.Sort = dsSalary.Employees.EmployeeNumberColumn.ColumnName;

            // Create the list where the selected items are saved
            listEmployeesSelected = new ArrayList();

            // Create dtAllEntriesSelectedEmployee for the DataBrowser
            dtAllEntriesSelectedEmployee = new DataTable();

            // Create the Mutations
            Init_Mutations();
            
            // Create View for the Mutations
            viewMutations = new DataView(dsSalary.EmployeesMutations);
            // Two sort keys keep one employee's mutations together and in suffix order once
            // RowFilter restricts the view to that employee.
            viewMutations.Sort = dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName + "," + dsSalary.EmployeesMutations.SuffixColumn.ColumnName;
        }

        /// <summary>
        /// Returns a new logic object on each call, but always over the same dsSalary, so its edits
        /// share this class's data.
        /// </summary>
        public EmployeesDatabrowserLogic GetDataBrowserLogic()
        {
            return new EmployeesDatabrowserLogic(dsSalary);
        }

        /// <summary>
        /// Fetches the ids of employees with created wages and returns true as soon as one selected
        /// id is among them; an empty selection returns false.
        /// </summary>
        public Boolean HasCreatedWages()
        {
            ArrayList employeesWithCreatedWages;
            employeesWithCreatedWages = (new ProcessingHelper()).GetEmployeesWithCreatedWages(dsSalary.Employees);
            foreach (int i in listEmployeesSelected)
            {
                if (employeesWithCreatedWages.Contains(i)) return true;
            }
            return false;
        }

        /// <summary>
        /// Removes each selected id from the created-wages list, saves the remaining list and
        /// reports whether any employee is still in it; ids not in the list are ignored and
        /// ArrayList.Remove drops only the first match.
        /// </summary>
        public Boolean CreatedWagesRemoveEmployees()
        {
            ProcessingHelper processingHelper = new ProcessingHelper();
            ArrayList employeesWithCreatedWages;
            employeesWithCreatedWages = processingHelper.GetEmployeesWithCreatedWages(dsSalary.Employees);
            foreach (int i in listEmployeesSelected)
            {
                employeesWithCreatedWages.Remove(i);
            }
            processingHelper.SaveEmployeesWithCreatedWages(employeesWithCreatedWages, dsSalary);
            return employeesWithCreatedWages.Count > 0;
        }

        /// <summary>
        /// Charges off the selected employee and then reloads that employee when a further booking
        /// date remains, so the next charge off can follow at once.
        /// </summary>
        public void PerformChargeOffByEmployee()
        {
            string sEmployees = string.Empty;

            // This fills all the employees that have to be charged off into a list

            foreach (int i in listEmployeesSelected)
            {
                // Builds the id list for the query, e.g. ids 12 and 15 give "12,15," and after the
                // trim "12,15"; with no ids the string stays empty and Substring with length -1
                // throws ArgumentOutOfRangeException.
                sEmployees = sEmployees + i.ToString() + ",";
            }

            // This has to be at least one entry because when the entry-list is started
            // the function is exited before the check is made.
            sEmployees = sEmployees.Substring(0, sEmployees.Length - 1);

            // Needs dateLastEntry, dateSecondLastEntry and the prepared postings from the
            // preceding LoadByEmployee.
            ExecuteChargeOff(sEmployees);

            // The table still holds the booking dates read before the charge off, so more than one
            // row means at least one older date is left; LoadByEmployee then resets the dates and
            // may throw "AlreadyChargedOff" when the employee's last entry is before the mandate
            // start.
            if (dtAllEntriesSelectedEmployee.Rows.Count > 1)
            {
                LoadByEmployee((int)listEmployeesSelected[0]);
            }
            else
            {
                // With no further date the employee table is only refilled, so employee flags
                // changed by the charge off show up in the view.
                dsSalary.TAEmployees.FillByEmployeeWithEntries(dsSalary.Employees, Globals.Mandate.Period);
            }

            // This has to be filled here because the chargeoff changed the entries
            dtEntries.Clear();
            // Tries the reload up to twice: a throw on the first try leads to one more try, and
            // when both throw, no exception escapes and dtEntries stays empty.
            for (int i = 0; i < 2; i++)
            {
                try
                {
                    dtEntries.Merge(drSalaryReader.GetEntriesGroupedbyValuta(true));
                }
                catch
                {
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Charges off every employee of the loaded valuta group and then preloads the first
        /// remaining group, so the user can continue with the next one.
        /// </summary>
        public void PerformChargeOffByValuta()
        {
            string sEmployees = string.Empty;

            // This fills all the employees that have to be charged off into a list
            foreach (int i in listEmployeesSelected)
            {
                // Same id list as in PerformChargeOffByEmployee; it needs at least one selected
                // id, otherwise Substring throws.
                sEmployees = sEmployees + i.ToString() + ",";
            }

            // This has to be at least one entry because when the entry-list is started
            // the function is exited before the check is made.
            sEmployees = sEmployees.Substring(0, sEmployees.Length - 1);

            ExecuteChargeOff(sEmployees);

            // Employees are always refilled here, because the charge off covered a whole group of
            // them.
            dsSalary.TAEmployees.FillByEmployeeWithEntries(dsSalary.Employees, Globals.Mandate.Period);

            // This has to be filled here because the chargeoff changed the entries
            dtEntries.Clear();
            // Up to two attempts, as in PerformChargeOffByEmployee; if both fail, dtEntries stays
            // empty and the preload below is skipped.
            for (int i = 0; i < 2; i++)
            {
                try
                {
                    dtEntries.Merge(drSalaryReader.GetEntriesGroupedbyValuta(true));
                }
                catch
                {
                    continue;
                }
                break;
            }

            // The first row, in the reader's order, is taken as the next group; an empty table
            // leaves the previous load in place.
            if (dtEntries.Rows.Count > 0)
            {
                try
                {
                    // A wrong-accounts exception while preparing the next group's postings is
                    // swallowed here, since the charge off itself has already been committed.
                    LoadByEntryValuta((DateTime)dtEntries.Rows[0][ColumnNameValuta]);
                }
                catch (CALLARELWrongFinancialAccounts)
                {
                    // Just to skip the exception
                }
                
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Runs the dataset charge off and the external accounting update in one transaction: any
        /// exception from either one, or from the commit, leads to a rollback, so local data is not
        /// committed when the external side fails.
        /// </summary>
        private void ExecuteChargeOff(string pEmployees)
        {
            dsSalary.ChargeOffSetTransaction();

            try
            {
                // After performing charge off dataset (entries, entriesfinancialaccounting) has all entries plus the charged off ones
                dsSalary.ChargeOffWithTransaction(pEmployees, dateLastEntry, dateSecondLastEntry);

                // Only these two application types update an external system; for any other type
                // the local charge off is committed alone.
                if (Globals.ApplicationType == ApplicationType.SAP)
                {
                    try
                    {
                        ChargeOffB1();
                    }
                    catch (Exception ex)
                    {
                        // The wrapping exception types are checked by exact type in the catch
                        // below and rethrown untranslated, while every other failure is turned
                        // into a translated CALLARELErrorException.
                        throw new UnauthorizedAccessException("Update B1 failed", ex);
                    }
                }

                else if (Globals.ApplicationType == ApplicationType.CALLARELLohnELLELIA)
                {
                    try
                    {
                        ChargeOffSCSVO();
                    }
                    catch (Exception ex)
                    {
                        // Wraps every SCSVO failure in one type, so the catch below can recognise
                        // it and pass it on untranslated.
                        throw new SCSVOException("Update SCSVO failed", ex);
                    }
                }

                // Reached only when the dataset charge off and any external update have both
                // succeeded.
                dsSalary.ChargeOffCommit();
            }
            catch (Exception ex)
            {
                // Rolled back before the exception is sorted out, so every path below leaves the
                // data unchanged.
                dsSalary.ChargeOffRollback();

                // Compares exact types, so a subclass of either exception is not rethrown here but
                // gets translated below.
                if (ex.GetType().Equals(typeof(SCSVOException)))
                {
                    throw ex;
                }

                if (ex.GetType().Equals(typeof(UnauthorizedAccessException)))
                {
                    throw ex;
                }

                //Gave Problems, if there is no translation yet. --> Translate with else
                string message;
                // A concurrency conflict gets its own translated message; everything else gets the
                // generic database error text.
                if ((ex.GetType().Equals(typeof(DBConcurrencyException))))
                    message = Globals.Translator.TranslateMessage(this.GetType().ToString(), "DbConcurrency", Globals.Mandate.Language);
                else
                    message = Globals.Translator.TranslateMessage(this.GetType().ToString(), "DatabaseError", Globals.Mandate.Language);

                // The original exception is kept as the inner exception, so its details still
                // reach the caller.
                throw new CALLARELErrorException(message, ex);
            }
        }


        /// <summary>
        /// Sends the postings prepared by the last load, dated with the booking date of the first
        /// Entries row, so dsSalary.Entries must hold at least one row when this runs; CheckEntries
        /// runs before UpdateB1.
        /// </summary>
        public void ChargeOffB1()
        {
            string chargeOff = Globals.Translator.TranslateMessage(this.GetType().ToString(), "ChargeOff", Globals.Mandate.Language);
            B1Helper.CheckEntries(boPostPaySlip.EntriesToSend);
            B1Helper.UpdateB1(dsSalary.Entries[0].BookingDate, chargeOff, boPostPaySlip.EntriesToSend, dsSalary.EntriesFinancialAccounting);
        }
        /// <summary>
        /// Same steps as ChargeOffB1, but through SCSVOHelper: check the prepared postings, then
        /// update them with the first entry's booking date and the translated charge-off text.
        /// </summary>
        public void ChargeOffSCSVO()
        {
            string chargeOff = Globals.Translator.TranslateMessage(this.GetType().ToString(), "ChargeOff", Globals.Mandate.Language);
            SCSVOHelper.CheckEntries(boPostPaySlip.EntriesToSend);
            SCSVOHelper.Update(dsSalary.Entries[0].BookingDate, chargeOff, boPostPaySlip.EntriesToSend, dsSalary.EntriesFinancialAccounting);
        }

        /// <summary>
        /// Loads one employee's latest booking date for charge off: makes that employee the only
        /// selection, sets both dates, fills entries and accounting rows for the last date, negates
        /// the amounts, prepares the postings, sets balances and rebuilds the mutation table.
        /// </summary>
        public void LoadByEmployee(int pEmployeeId)
        {

            listEmployeesSelected.Clear();
            listEmployeesSelected.Add(pEmployeeId);
            // The selection is replaced before the check below, so even a thrown
            // "AlreadyChargedOff" leaves this employee selected.
            dateLastEntry = drSalaryReader.GetLastRegistrationDateForEmployee(pEmployeeId, Globals.Mandate.StartDate.AddDays(-1), true);

            // A last registration date before the mandate start means nothing in the current
            // period is left to charge off; the message text is a key, not shown text.
            if (dateLastEntry < Globals.Mandate.StartDate)
            {
                throw new Exception("AlreadyChargedOff");
            }


            // Column 0 of the second row is taken as the second-last date, so the reader's row
            // order decides which date that is; with fewer than two rows both dates are the same.
            dtAllEntriesSelectedEmployee.Clear();
            dtAllEntriesSelectedEmployee.Merge(drSalaryReader.GetEntriesGroupedbyBookingdateForEmployees(pEmployeeId.ToString(), true));
            if (dtAllEntriesSelectedEmployee.Rows.Count < 2)
            {
                dateSecondLastEntry = dateLastEntry;
            }
            else
            {
                dateSecondLastEntry = (DateTime)dtAllEntriesSelectedEmployee.Rows[1][0];
            }

            // Fills the entries and the financial accounting rows only for this employee at the
            // last date; these are the rows the postings and balances are built from.
            dsSalary.TAEntries.FillByEmployeeIdValuta(dsSalary.Entries, dateLastEntry, pEmployeeId);

            // Suspends notifications, index upkeep and constraint checks while the rows load;
            // EndLoadData turns them back on.
            dsSalary.EntriesFinancialAccounting.BeginLoadData();

            dsSalary.TAEntriesFinancialAccounting.FillByEmployeeIdValuta(dsSalary.EntriesFinancialAccounting, dateLastEntry, pEmployeeId);

            dsSalary.EntriesFinancialAccounting.EndLoadData();

            // Builds a text of the form "First Last, storno <description of the first accounting
            // row>"; with no accounting rows the previous BookingText is kept.
            if (dsSalary.EntriesFinancialAccounting.Count > 0)
            {
                //In the finance-system the name generated from here could be too long.
                //this produced an error. --> so just take the Firstname + lastname in order to shorten it.
                boPostPaySlip.BookingText = dsSalary.Employees.FindByEmployeeIDPeriod(pEmployeeId, Globals.Mandate.Period).FirstName + " "
                 + dsSalary.Employees.FindByEmployeeIDPeriod(pEmployeeId, Globals.Mandate.Period).LastName + ", storno " + dsSalary.EntriesFinancialAccounting[0].Description;
            }


            // First to negate amounts with dataloadings

            foreach (SalaryDataset.EntriesFinancialAccountingRow efarow in dsSalary.EntriesFinancialAccounting)
            {
                // Flips each amount's sign, e.g. 1200.00 becomes -1200.00, before the postings are
                // prepared, so the prepared postings carry the opposite sign and the balances
                // below use the negated values.
                efarow.Amount = decimal.Negate(efarow.Amount);
            }

            // A wrong-accounts exception goes to the caller; any other failure only shows a
            // translated message box, and the load goes on to balances and mutations.
            try
            {
                boPostPaySlip.PrepareEntriesToSend();
            }
            catch (CALLARELWrongFinancialAccounts ex)
            {
                throw ex;
            }
            catch (Exception)
            {
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "PostingCreationFailed", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            // Must come after the negation, since the balances are summed from the negated
            // amounts.
            SetBalance();

            // Uses the dates and the selection set above, so it must run last.
            SetMutationsToDelete();
        }


        /// <summary>
        /// Loads one valuta group for charge off: every employee with entries at that valuta
        /// becomes selected, the valuta becomes the last date, and entries and accounting rows of
        /// the whole group are filled and prepared as in LoadByEmployee.
        /// </summary>
        public void LoadByEntryValuta(DateTime pValuta)
        {
            listEmployeesSelected.Clear();
            // Get the employees of this entry for a 2 step charge off
            dtAllEmployeesByEntry = drSalaryReader.GetEmployeesForEntry(pValuta);



            dateLastEntry = pValuta;
            // The second-last date is read from column 0 of the second row of dtEntries, whichever
            // row pValuta came from; with fewer than two rows both dates are equal.
            if (dtEntries.Rows.Count < 2)
            {
                dateSecondLastEntry = dateLastEntry;
            }
            else
            {
                dateSecondLastEntry = (DateTime)dtEntries.Rows[1][0];
            }

            dsSalary.TAEntries.FillByValuta(dsSalary.Entries, pValuta);

            dsSalary.EntriesFinancialAccounting.BeginLoadData();

            dsSalary.TAEntriesFinancialAccounting.FillByValuta(dsSalary.EntriesFinancialAccounting, pValuta);

            dsSalary.EntriesFinancialAccounting.EndLoadData();

            if (dsSalary.EntriesFinancialAccounting.Count > 0)
            {
                // Group text of the form "<description of the first accounting row>, Storno"; with
                // no accounting rows the previous text stays.
                boPostPaySlip.BookingText = dsSalary.EntriesFinancialAccounting[0].Description + ", Storno";
            }

            // First to negate amounts

            foreach (SalaryDataset.EntriesFinancialAccountingRow efarow in dsSalary.EntriesFinancialAccounting)
            {
                // Same sign flip as in LoadByEmployee, needed before PrepareEntriesToSend and
                // SetBalance.
                efarow.Amount = decimal.Negate(efarow.Amount);
            }

            // Only the wrong-accounts exception leaves this method; other failures show a message
            // box and loading continues.
            try
            {
                boPostPaySlip.PrepareEntriesToSend();
            }
            catch (CALLARELWrongFinancialAccounts ex)
            {
                throw ex;
            }
            catch (Exception)
            {
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "PostingCreationFailed", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The ids are added only after the postings are prepared, so a thrown wrong-accounts
            // exception leaves the selection empty; each row must hold an int in the column named
            // like the Employees id column.
            foreach (DataRow dataRow in dtAllEmployeesByEntry.Rows)
            {
                listEmployeesSelected.Add((int)dataRow[ColumnNameEmployeesId]);
            }

            // Balances, then mutations, in the same order as in LoadByEmployee.
            SetBalance();

            SetMutationsToDelete();
        }

        /// <summary>
        /// Writes a running balance into each accounting row, restarting at zero whenever
        /// EmployeeId differs from the previous row's, so the rows have to be grouped by employee
        /// in table order; e.g. a debit of -500 gives -500 and a following credit of -500 brings it
        /// back to 0.
        /// </summary>
        private void SetBalance()
        {
            int lastEmployeId;
            decimal lastBalance;

            // int.MinValue serves as "no employee yet", so the first row always starts a new group
            // unless an employee has that id.
            lastEmployeId = int.MinValue;
            lastBalance = 0;

            foreach (SalaryDataset.EntriesFinancialAccountingRow efarow in dsSalary.EntriesFinancialAccounting)
            {
                if (efarow.EmployeeId != lastEmployeId)
                {
                    lastEmployeId = efarow.EmployeeId;
                    lastBalance = 0;
                }
                // A debit value adds the amount and a credit value subtracts it; a row showing
                // both adds and subtracts, which leaves the balance unchanged.
                if (efarow.Debit.ToString(System.Globalization.CultureInfo.InvariantCulture) != string.Empty)
                {
                    lastBalance = lastBalance + efarow.Amount;
                }
                if (efarow.Credit.ToString(System.Globalization.CultureInfo.InvariantCulture) != string.Empty)
                {
                    lastBalance = lastBalance - efarow.Amount;
                }
                efarow.Balance = lastBalance;
            }
        }

        #endregion

        #region Mutations

        /// <summary>
        /// Creates the table behind the Mutations property: employee number, last name and first
        /// name with the Employees column names and types, plus description, current value and
        /// value to be restored as strings.
        /// </summary>
        private void Init_Mutations()
        {
            dtMutChargeOff = new DataTable("Mutations");

            dtMutChargeOff.Columns.Add(dsSalary.Employees.EmployeeNumberColumn.ColumnName, dsSalary.Employees.EmployeeNumberColumn.DataType);
            dtMutChargeOff.Columns.Add(dsSalary.Employees.LastNameColumn.ColumnName, dsSalary.Employees.LastNameColumn.DataType);
            dtMutChargeOff.Columns.Add(dsSalary.Employees.FirstNameColumn.ColumnName, dsSalary.Employees.FirstNameColumn.DataType);
            dtMutChargeOff.Columns.Add(_DESCRIPTION, typeof(string));
            dtMutChargeOff.Columns.Add(_CURRENT, typeof(string));
            dtMutChargeOff.Columns.Add(_TOBERESTORED, typeof(string));
        }

        /// <summary>
        /// For each selected employee, works out which mutation values the charge off undoes,
        /// records them in dtMutChargeOff and changes the mutation and employee rows of dsSalary;
        /// nothing here writes the changes to the database.
        /// </summary>
        private void SetMutationsToDelete()
        {

            // Fills the mutations between the second-last date and 31 December of the last date's
            // year, plus the events of the period.
            dsSalary.TAEmployeesMutations.FillByMutationToChargeOff(dsSalary.EmployeesMutations, dateSecondLastEntry, new DateTime(dateLastEntry.Year, 12, 31));
            dsSalary.TAEvents.Fill(dsSalary.EmployeesEvents, Globals.Mandate.Period);

            // Filter and table are reset first, so rows from an earlier load or another employee
            // cannot remain.
            viewMutations.RowFilter = string.Empty;
            dtMutChargeOff.Clear();

            foreach (int i in listEmployeesSelected)
            {
                // With the view's sort, this leaves only this employee's mutations, lowest suffix
                // first; the Employees id column name is used to filter the mutations table.
                viewMutations.RowFilter = ColumnNameEmployeesId + "=" + i.ToString();

                // Only this first row gets the employee number and names; rows created later for
                // the same employee are blank in those columns.
                DataRow newMutationsChargeOff = dtMutChargeOff.NewRow();

                try
                {
                    // A failing lookup is ignored and leaves the name columns empty, so one
                    // missing employee does not stop the loop.
                    SalaryDataset.EmployeesRow row = dsSalary.TAEmployees.GetDataByEmployeeIdPeriod(i, Globals.Mandate.Period)[0];
                    newMutationsChargeOff[dsSalary.Employees.EmployeeNumberColumn.ColumnName] = row.EmployeeNumber;
                    newMutationsChargeOff[dsSalary.Employees.LastNameColumn.ColumnName] = row.LastName;
                    newMutationsChargeOff[dsSalary.Employees.FirstNameColumn.ColumnName] = row.FirstName;
                }
                catch { }

                // Only one entry exists that has to be deleted, but there is at least one more non EnrdOfPeriod

                if ((viewMutations.Count > 1) && ((DateTime)viewMutations[0][dsSalary.EmployeesMutations.ToDateColumn.ColumnName] == dateSecondLastEntry))
                {
                    viewMutations.Table.Rows.Remove(viewMutations[0].Row);
                }

                // All mutation to charge off are EndOfPeriod 
                if (viewMutations.Count == 1)
                {
                    newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.Employees.RetireDateColumn.ColumnName, Globals.Mandate.Language);
                    // It must be the EndOfPeriod
                    if (viewMutations[0][dsSalary.EmployeesMutations.ToDateColumn.ColumnName].ToString() == string.Empty)
                    {
                        // With a single mutation in the period only the retire date description is
                        // set, and since current and restore stay empty no row is added below.
                        SalaryDataset.EmployeesMutationsDataTable mutations = dsSalary.TAEmployeesMutations.GetDataByEmployeeIdPeriodSortedSuffix(i, Globals.Mandate.Period);
                        // If it is the only item in the table, we don't have to do anything except that the RetireDate has to be deleted
                        if (mutations.Count > 1)
                        {
                            // More than one entry for that suffix and date means other bookings
                            // still depend on it, so this employee is skipped and gets no row.
                            if (drSalaryReader.CountEntriesForEmployeeBySuffixAndValuta(i, mutations[0].Suffix, mutations[0].FromDate) > 1)
                            {
                                continue;
                            }

                            // We delete the current EndOfPeriod and add the RetireDate
                            // The -1 is very important because the entry date mustn't be changed when the chargeoff is the 1. of the month
                            if (!mutations[1].IsToDateNull() && mutations[1].ToDate < (DateTime)viewMutations[0][dsSalary.EmployeesMutations.FromDateColumn.ColumnName])
                            {
                                SalaryDataset.EmployeesRow emplRow = dsSalary.Employees.FindByEmployeeIDPeriod(i, Globals.Mandate.Period);
                                emplRow[dsSalary.Employees.RetireDateColumn.ColumnName] = mutations[1].ToDate;
                                newMutationsChargeOff[_CURRENT] = DBNull.Value;
                                // The date is written with the "dd/MM/yyyy" custom format, in
                                // which "/" becomes the current culture's date separator, so a
                                // culture using dots shows dots.
                                newMutationsChargeOff[_TOBERESTORED] = emplRow.RetireDate.ToString("dd/MM/yyyy");

                                viewMutations[0].Delete();

                                // Take the previous entry date (before codechanges) 
                                for (int x = 1; x < mutations.Count; x++)
                                {
                                    // Searches from index 1 for the first mutation that is not
                                    // "CodeChanges" and takes its FromDate as the entry date; if
                                    // none exists, the entry date stays as it was.
                                    if (mutations[x].MutationType != "CodeChanges")
                                    {
                                        emplRow.EntryDate = mutations[x].FromDate;
                                        break;
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // We have to delete this entire mutationarow and replace it with one certain EndOfPeriod
                        if (drSalaryReader.CountEntriesForEmployeeBySuffixAndValuta(i, (int)viewMutations[0][dsSalary.EmployeesMutations.SuffixColumn.ColumnName], (DateTime)viewMutations[0][dsSalary.EmployeesMutations.ToDateColumn.ColumnName]) > 1)
                        {
                            continue;
                        }

                        newMutationsChargeOff[_CURRENT] = ((DateTime)viewMutations[0][dsSalary.EmployeesMutations.ToDateColumn.ColumnName]).ToString("dd/MM/yyyy");

                        // Reopens the mutation by clearing its end date, marks the employee as
                        // currently paid and clears the retire date; the old end date stays
                        // visible as the current value.
                        viewMutations[0][dsSalary.EmployeesMutations.ToDateColumn.ColumnName] = DBNull.Value;
                        SalaryDataset.EmployeesRow emplRow = dsSalary.Employees.FindByEmployeeIDPeriod(i, Globals.Mandate.Period);
                        emplRow.CurrentlyPayed = true;
                        emplRow[dsSalary.Employees.RetireDateColumn.ColumnName] = DBNull.Value;
                    }

                    // Both fields are compared as text, and DBNull gives "", so a row is added
                    // only when something changes, e.g. current "" and restore "" adds nothing.
                    if (newMutationsChargeOff[_CURRENT].ToString() != newMutationsChargeOff[_TOBERESTORED].ToString())
                    {
                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                    }
                }
                else if (viewMutations.Count > 1)
                {
                    // With two or more mutations, the last two by suffix are compared: the last
                    // one holds the current values and the one before holds the values to restore.
                    SalaryDataset.EmployeesMutationsRow firstRow = viewMutations[viewMutations.Count - 2].Row as SalaryDataset.EmployeesMutationsRow;
                    SalaryDataset.EmployeesMutationsRow secondRow = viewMutations[viewMutations.Count - 1].Row as SalaryDataset.EmployeesMutationsRow;

                    // Skips the employee when more than one entry exists for the newer suffix at
                    // the older mutation's start date.
                    if (drSalaryReader.CountEntriesForEmployeeBySuffixAndValuta(i, secondRow.Suffix, (DateTime)firstRow[dsSalary.EmployeesMutations.FromDateColumn.ColumnName]) > 1)
                    {
                        continue;
                    }
                    // Each changed column adds its own row and starts a fresh one; Equals on the
                    // boxed values compares by value, and DBNull equals DBNull, so two empty
                    // values count as unchanged.
                    if (!firstRow[dsSalary.EmployeesMutations.AHVCodeColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.AHVCodeColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.AHVCodeColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = Globals.Translator.TranslationConstants(secondRow.AHVCode, SalaryConstants.getAHVCode());
                        newMutationsChargeOff[_TOBERESTORED] = Globals.Translator.TranslationConstants(firstRow.AHVCode, SalaryConstants.getAHVCode());

                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.ALVCodeColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.ALVCodeColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.ALVCodeColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = Globals.Translator.TranslationConstants(secondRow.ALVCode, SalaryConstants.getALVCode());
                        newMutationsChargeOff[_TOBERESTORED] = Globals.Translator.TranslationConstants(firstRow.ALVCode, SalaryConstants.getALVCode());

                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = secondRow.BVGCode;
                        newMutationsChargeOff[_TOBERESTORED] = firstRow.BVGCode;

                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();

                    }
                    if (!firstRow[dsSalary.EmployeesMutations.KTGCodeColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.KTGCodeColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.KTGCodeColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = secondRow[dsSalary.EmployeesMutations.KTGCodeColumn.ColumnName];
                        newMutationsChargeOff[_TOBERESTORED] = firstRow[dsSalary.EmployeesMutations.KTGCodeColumn.ColumnName];

                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.OccupationGradeColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.OccupationGradeColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.OccupationGradeColumn.ColumnName, Globals.Mandate.Language);
                        // Both grades get " %" appended, e.g. 80 and 100 give "100 %" now and "80
                        // %" to restore.
                        newMutationsChargeOff[_CURRENT] = secondRow[dsSalary.EmployeesMutations.OccupationGradeColumn.ColumnName] + " %";
                        newMutationsChargeOff[_TOBERESTORED] = firstRow[dsSalary.EmployeesMutations.OccupationGradeColumn.ColumnName] + " %";

                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.ResidenceCantonColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.ResidenceCantonColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.ResidenceCantonColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = Globals.Translator.TranslationConstants(secondRow[dsSalary.EmployeesMutations.ResidenceCantonColumn.ColumnName].ToString(), Cantons.getCantons(true));
                        newMutationsChargeOff[_TOBERESTORED] = Globals.Translator.TranslationConstants(firstRow[dsSalary.EmployeesMutations.ResidenceCantonColumn.ColumnName].ToString(), Cantons.getCantons(true));

                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    // Change is detected on the zip, but the row shows zip and city together under
                    // the "City" caption.
                    if (!firstRow[dsSalary.EmployeesMutations.ResidenceZipColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.ResidenceZipColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", "City", Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = secondRow.ResidenceZip.Trim() + " " + secondRow.ResidenceCity;
                        newMutationsChargeOff[_TOBERESTORED] = firstRow.ResidenceZip.Trim() + " " + firstRow.ResidenceCity;

                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.UVGCatColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.UVGCatColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.UVGCatColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = secondRow[dsSalary.EmployeesMutations.UVGCatColumn.ColumnName];
                        newMutationsChargeOff[_TOBERESTORED] = firstRow[dsSalary.EmployeesMutations.UVGCatColumn.ColumnName];
                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.UVGCodeColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.UVGCodeColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.UVGCodeColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = secondRow[dsSalary.EmployeesMutations.UVGCodeColumn.ColumnName];
                        newMutationsChargeOff[_TOBERESTORED] = firstRow[dsSalary.EmployeesMutations.UVGCodeColumn.ColumnName];
                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.UVGZCode1Column.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.UVGZCode1Column.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.UVGZCode1Column.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = secondRow[dsSalary.EmployeesMutations.UVGZCode1Column.ColumnName];
                        newMutationsChargeOff[_TOBERESTORED] = firstRow[dsSalary.EmployeesMutations.UVGZCode1Column.ColumnName];
                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.UVGZCode2Column.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.UVGZCode2Column.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.UVGZCode2Column.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = secondRow[dsSalary.EmployeesMutations.UVGZCode2Column.ColumnName];
                        newMutationsChargeOff[_TOBERESTORED] = firstRow[dsSalary.EmployeesMutations.UVGZCode2Column.ColumnName];
                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.WithHoldCatColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.WithHoldCatColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.WithHoldCatColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = secondRow[dsSalary.EmployeesMutations.WithHoldCatColumn.ColumnName];
                        newMutationsChargeOff[_TOBERESTORED] = firstRow[dsSalary.EmployeesMutations.WithHoldCatColumn.ColumnName];
                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.WithHoldCodeColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.WithHoldCodeColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.WithHoldCodeColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = secondRow[dsSalary.EmployeesMutations.WithHoldCodeColumn.ColumnName];
                        newMutationsChargeOff[_TOBERESTORED] = firstRow[dsSalary.EmployeesMutations.WithHoldCodeColumn.ColumnName];
                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    // Working canton names come from Cantons.getCantons(false), unlike the
                    // residence canton, which uses true.
                    if (!firstRow[dsSalary.EmployeesMutations.WorkingCantonColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.WorkingCantonColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.WorkingCantonColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = Globals.Translator.TranslationConstants(secondRow[dsSalary.EmployeesMutations.WorkingCantonColumn.ColumnName].ToString(), Cantons.getCantons(false));
                        newMutationsChargeOff[_TOBERESTORED] = Globals.Translator.TranslationConstants(firstRow[dsSalary.EmployeesMutations.WorkingCantonColumn.ColumnName].ToString(), Cantons.getCantons(false));
                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }
                    if (!firstRow[dsSalary.EmployeesMutations.WorkplaceCityColumn.ColumnName].Equals(secondRow[dsSalary.EmployeesMutations.WorkplaceCityColumn.ColumnName]))
                    {
                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.EmployeesMutations.WorkplaceCityColumn.ColumnName, Globals.Mandate.Language);
                        newMutationsChargeOff[_CURRENT] = secondRow[dsSalary.EmployeesMutations.WorkplaceCityColumn.ColumnName];
                        newMutationsChargeOff[_TOBERESTORED] = firstRow[dsSalary.EmployeesMutations.WorkplaceCityColumn.ColumnName];
                        dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        newMutationsChargeOff = dtMutChargeOff.NewRow();
                    }

                    // The employee is marked as currently paid whatever the mutation type.
                    SalaryDataset.EmployeesRow parRow = dsSalary.Employees.FindByEmployeeIDPeriod(i, Globals.Mandate.Period);
                    parRow.CurrentlyPayed = true;

                    // now the dates for the mutation
                    if (secondRow.MutationType == "CodeChanges")
                    {
                        if (!parRow.IsRetireDateNull())
                        {
                            newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.Employees.RetireDateColumn.ColumnName, Globals.Mandate.Language);
                            newMutationsChargeOff[_CURRENT] = parRow.RetireDate.ToString("dd/MM/yyyy");
                            newMutationsChargeOff[_TOBERESTORED] = string.Empty;
                            dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        }

                        firstRow[dsSalary.EmployeesMutations.ToDateColumn.ColumnName] = DBNull.Value;
                        parRow[dsSalary.Employees.RetireDateColumn.ColumnName] = DBNull.Value;
                    }
                    else
                    {
                        // Otherwise the retire date to restore comes from the end date of the
                        // second mutation of the period, sorted by suffix, so that list must have
                        // at least two rows.
                        SalaryDataset.EmployeesMutationsDataTable mutations = dsSalary.TAEmployeesMutations.GetDataByEmployeeIdPeriodSortedSuffix(i, Globals.Mandate.Period);

                        newMutationsChargeOff[_DESCRIPTION] = Globals.Translator.searchTranslation("Columns", dsSalary.Employees.RetireDateColumn.ColumnName, Globals.Mandate.Language);
                        parRow[dsSalary.Employees.RetireDateColumn.ColumnName] = mutations[1].ToDate;
                        newMutationsChargeOff[_CURRENT] = DBNull.Value;
                        newMutationsChargeOff[_TOBERESTORED] = parRow.RetireDate.ToString("dd/MM/yyyy");

                        // Take the previous entry date (before codechanges) 
                        for (int x = 1; x < mutations.Count; x++)
                        {
                            if (mutations[x].MutationType != "CodeChanges")
                            {
                                parRow.EntryDate = mutations[x].FromDate;
                                break;
                            }
                        }

                        // The current value is DBNull and the restore value a formatted date, so
                        // this check compares them as text.
                        if (newMutationsChargeOff[_CURRENT].ToString() != newMutationsChargeOff[_TOBERESTORED].ToString())
                        {
                            dtMutChargeOff.Rows.Add(newMutationsChargeOff);
                        }
                    }

                    // Marks the newest mutation as deleted in dsSalary after its values have been
                    // compared and recorded.
                    secondRow.Delete();
                }
            }
        }

        /// <summary>
        /// True when there are accounting rows or prepared postings to print.
        /// </summary>
        public bool PrintHasAccountingToPrint()
        {
            return PrintGetFinancialAccountingByEmployee().Count > 0 || PrintGetEntriesToSend().Count > 0;
        }

        /// <summary>
        /// Fills the translation table for the given namespace and returns its default view; later
        /// calls reuse the same table and view.
        /// </summary>
        public DataView SetReportTranslations(string pNameSpace)
        {
            if (dtTranslations == null)
            {
                dtTranslations = new SalaryDataset.ReportTranslationsDataTable();
            }
            Globals.Translator.GetReportTranslations(dtTranslations, pNameSpace);

            return dtTranslations.DefaultView;
        }


        /// <summary>
        /// Returns a new view on each call, sorted by employee id, then by the text of the wage
        /// type column object, which supplies the second sort key.
        /// </summary>
        public DataView PrintGetFinancialAccountingByEmployee()
        {
            DataView dwFinancialAccounting = new DataView(dsSalary.EntriesFinancialAccounting);

            dwFinancialAccounting.Sort = dsSalary.EntriesFinancialAccounting.EmployeeIdColumn.ColumnName + "," + dsSalary.EntriesFinancialAccounting.WageTypeNumberColumn;

            return dwFinancialAccounting;
        }


        /// <summary>
        /// Shows the postings from the last PrepareEntriesToSend, with amounts already negated.
        /// </summary>
        public DataView PrintGetEntriesToSend()
        {
            return boPostPaySlip.EntriesToSend.DefaultView;
        }

        /// <summary>
        /// Cost centers come straight from the dataset.
        /// </summary>
        public DataView PrintGetCostCenters()
        {
            return dsSalary.GetCostCenters();
        }

        #endregion

    }
}
