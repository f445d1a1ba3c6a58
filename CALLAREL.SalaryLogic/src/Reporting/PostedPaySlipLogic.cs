#region File description
/**************************************************************************
 * Shows the payslips for the selected employees created on the selected date.
 */
#endregion

using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using CALLAREL.Library.Messages;

namespace CALLAREL.SalaryLogic.Reporting
{  

  /// <summary>
  /// Serves the posted-payslip reports from one shared SalaryDataset and one posted-payslip reader,
  /// both bound to the current mandate's period and language. SetSelectedEmployees stores the
  /// comma-separated id list that FillOnlyResults, FillWageSheet, PrintGetEmployeesMutations and
  /// PrintBookingsCodeChanges read afterwards, so it should be called first. FillBookings is the
  /// only place dtBookingSummary is assigned, so PrintBookingsSalarySummary and
  /// PrintBookingsHasSummary depend on it having run.
  /// </summary>
  public class PostedPaySlipLogic : CALLAREL.Library.Potpourri.ISCSBusinessObject
  {
    /// <summary>
    /// Reader for posted entries, created in the constructor with the mandate's connection string,
    /// period and language; every report query goes through it.
    /// </summary>
    private CALLAREL.Data.Salary.Reporting.PostedPaySlipReportingData drPostedReader;
    /// <summary>
    /// Shared dataset, built at field initialisation from the mandate's connection string, period,
    /// language and user id. The processing logic and the employees browser logic receive this same
    /// instance, so tables filled by one are visible to the others.
    /// </summary>
    private CALLAREL.Data.Salary.SalaryDataset dsSalary =
      new CALLAREL.Data.Salary.SalaryDataset(
      CALLAREL.Library.Globals.Mandate.SalaryConnectionString,
      CALLAREL.Library.Globals.Mandate.Period,
      CALLAREL.Library.Globals.Mandate.Language,
      CALLAREL.Library.Globals.Mandate.User.UserID);

    /// <summary>
    /// Starts as the entries grouped by valuta and is replaced by the selected employees' entries
    /// grouped by booking date. FillWageSheet reads its valuta and booking-date columns.
    /// </summary>
    private DataTable dtPostedPaySlip;
    /// <summary>
    /// Comma-separated employee ids such as "3,7,12". It is empty when nothing is selected and null
    /// until SetSelectedEmployees first runs.
    /// </summary>
    private string strSelectedEmployees;

    private DataTable dtWageSheet;
    /// <summary>
    /// One row per distinct valuta picked by FillWageSheet, numbered by Key from 0 upwards, so
    /// TrucatePrintedMonth can cut it into report lines of six.
    /// </summary>
    private DataTable dtPrintedMonths;

    /// <summary>
    /// Assigned only by FillBookings, with an empty table when the summary query fails.
    /// </summary>
    private DataTable dtBookingSummary;
    private CALLAREL.SalaryLogic.Processing.PostPaySlipLogic boPostPayslipLogic;
    private CALLAREL.SalaryLogic.Master.Contributions oContributions;

    #region Constructor
    /// <summary>
    /// Ctor of the logic.
    /// </summary>

    public PostedPaySlipLogic()
    {
      // Loads only employees that have entries in the period, then the period's contributions and
      // insurance tables.
      dsSalary.TAEmployees.FillByEmployeeWithEntries(dsSalary.Employees, CALLAREL.Library.Globals.Mandate.Period);
      dsSalary.FillContributionsTableByPeriod(CALLAREL.Library.Globals.Mandate.Period);
      dsSalary.FillInsuranceTableByPeriod(CALLAREL.Library.Globals.Mandate.Period);

      drPostedReader = new CALLAREL.Data.Salary.Reporting.PostedPaySlipReportingData(
        CALLAREL.Library.Globals.Mandate.SalaryConnectionString,
        CALLAREL.Library.Globals.Mandate.Period,
        CALLAREL.Library.Globals.Mandate.Language);

      // Initial content of the posted-payslip table, used until employees are selected.
      dtPostedPaySlip = drPostedReader.GetEntriesGroupedbyValuta(false);
      
      dtWageSheet = new DataTable();

      // The valuta and booking-date columns take their names from the Entries table, so rows
      // copied from dtPostedPaySlip use the same column names.
      dtPrintedMonths = new DataTable("dtPrintedMonths");
      dtPrintedMonths.Columns.Add("Key", typeof(int));
      dtPrintedMonths.Columns.Add(ColumnNameValuta, typeof(DateTime));
      dtPrintedMonths.Columns.Add(ColumnNameBookingDate, typeof(DateTime));

      dsSalary.FillCodeList();

      // The processing logic works on the same dsSalary, so FillBookings can read what it
      // prepares.
      boPostPayslipLogic = new CALLAREL.SalaryLogic.Processing.PostPaySlipLogic(dsSalary);

      // Contributions is built from dsSalary.Contributions, so that table is filled for the period
      // right before the object is created.
      dsSalary.FillContributionsTableByPeriod(CALLAREL.Library.Globals.Mandate.Period);
      oContributions = new CALLAREL.SalaryLogic.Master.Contributions(dsSalary.Contributions,
        CALLAREL.Library.Globals.Mandate.Period);
    }
    #endregion

    #region Properties
    public string ColumnNameEmployeeId
    {
      get
      {
        return this.dsSalary.Employees.EmployeeIDColumn.ColumnName;
      }
    }
    public string ColumnNameBookingDate
    {
      get
      {
        return this.dsSalary.Entries.BookingDateColumn.ColumnName;
      }
    }
    public string ColumnNameValuta
    {
      get
      {
        return this.dsSalary.Entries.ValutaColumn.ColumnName;
      }
    }
    public DataTable PostedPaySlip
    {
      get
      {
        return this.dtPostedPaySlip;
      }
    }
    /// <summary>
    /// The Print* properties all read the first row of Texts, which FillOnlyResults fills. When no
    /// text row exists they return an empty string.
    /// </summary>
    public string PrintTitle
    {
      get
      {
        if (this.dsSalary.Texts.Rows.Count > 0)
        {
          return this.dsSalary.Texts[0].Field1;
        }
        else
        {
          return string.Empty;
        }
      }
    }
    public string PrintText
    {
      get
      {
        if (this.dsSalary.Texts.Rows.Count > 0)
        {
          return this.dsSalary.Texts[0].FieldText;
        }
        else
        {
          return string.Empty;
        }
      }
    }
    public string PrintPlace
    {
      get
      {
        if (this.dsSalary.Texts.Rows.Count > 0)
        {
          return this.dsSalary.Texts[0].Field2;
        }
        else
        {
          return string.Empty;
        }
      }
    }
    public string PrintDescription
    {
      get
      {
        if (this.dsSalary.Texts.Rows.Count > 0)
        {
          return this.dsSalary.Texts[0].Field3;
        }
        else
        {
          return string.Empty;
        }
      }
    }
    public string PrintQuantity
    {
      get
      {
        if (this.dsSalary.Texts.Rows.Count > 0)
        {
          return this.dsSalary.Texts[0].Field4;
        }
        else
        {
          return string.Empty;
        }
      }
    }
    public string PrintBase
    {
      get
      {
        if (this.dsSalary.Texts.Rows.Count > 0)
        {
          return this.dsSalary.Texts[0].Field5;
        }
        else
        {
          return string.Empty;
        }
      }
    }
    public string PrintOperator
    {
      get
      {
        if (this.dsSalary.Texts.Rows.Count > 0)
        {
          return this.dsSalary.Texts[0].Field6;
        }
        else
        {
          return string.Empty;
        }
      }
    }
    public string PrintResult
    {
      get
      {
        if (this.dsSalary.Texts.Rows.Count > 0)
        {
          return this.dsSalary.Texts[0].Field7;
        }
        else
        {
          return string.Empty;
        }
      }
    }
    #endregion

    #region ISCSBusinessObject Members

    /// <summary>
    /// Non-model employees sorted by employee number; the filter compares the Model column with
    /// False.
    /// </summary>
    public DataView GetAllRecords()
    {
      DataView dv = new DataView(this.dsSalary.Employees);
      dv.Sort = dsSalary.Employees.EmployeeNumberColumn.ColumnName;
      dv.RowFilter = dsSalary.Employees.ModelColumn.ColumnName + " = " + false.ToString();

      return dv;
    }

    #endregion

    #region SpecialMethods
    public EmployeesDatabrowserLogic GetEmployeesDataBrowserLogic()
    {
      return new EmployeesDatabrowserLogic(this.dsSalary);
    }

    /// <summary>
    /// Builds the id list by appending each item and a comma, then cutting the last comma: [3, 7,
    /// 12] gives "3,7,12". The posted table is cleared in place and refilled, so views bound to it
    /// stay valid. An empty list leaves it empty.
    /// </summary>
    public void SetSelectedEmployees(ArrayList pList)
    {
      this.strSelectedEmployees = string.Empty;
      for (int i = 0; i < pList.Count; i++)
      {
        this.strSelectedEmployees += pList[i].ToString() + ",";
      }
      
      if (this.strSelectedEmployees.Length > 0)
      {
        this.strSelectedEmployees = this.strSelectedEmployees.Substring(0, 
          this.strSelectedEmployees.Length - 1);
      }

      dtPostedPaySlip.Clear();
      if (this.strSelectedEmployees.Length > 0)
      {
        // Entries grouped by booking date for the selected employees only.
        dtPostedPaySlip.Merge(this.drPostedReader.GetEntriesGroupedbyBookingdateForEmployees(
          this.strSelectedEmployees, false));
      }
    }
    #endregion

    #region Payslip
    /// <summary>
    /// Loads the payslip results and texts with up to three attempts. The first two failures are
    /// retried, and the third throws DataException. Each attempt clears Creation before merging, so
    /// a failed attempt leaves no rows behind.
    /// </summary>
    public void FillOnlyResults(DateTime pValuta, DateTime pBookingDate)
    {
      for (int i = 0; i < 3; i++)
      {
        try
        {
          this.dsSalary.Creation.Clear();
          this.dsSalary.Creation.BeginLoadData();
          // pValuta is passed as both date arguments, and columns missing from Creation are
          // ignored.
          this.dsSalary.Creation.Merge(this.drPostedReader.ResultOnly(pValuta, pValuta,
            this.strSelectedEmployees), false, MissingSchemaAction.Ignore);
          this.dsSalary.Creation.EndLoadData();

          // get the text for the payslip
          this.dsSalary.FillTextByBookingDate("PaySlip", pBookingDate);

          // there are no texts specific written by date, take the general one
          if (this.dsSalary.Texts.Rows.Count == 0)
          {
            // Fallback to the general payslip text when none is stored for the booking date.
            this.dsSalary.FillText("PaySlip");
          }
        }
        catch
        {
          if (i >= 2)
            throw new DataException();
          continue;
        }
        break;
      }

      // Mutations by last suffix and bank data for the period are loaded after the retry loop,
      // without retries.
      this.dsSalary.TAEmployeesMutations.FillByLastSuffix(this.dsSalary.EmployeesMutations,
        this.dsSalary.Period);
      this.dsSalary.TAEmployeesBancs.FillByPeriod(this.dsSalary.EmployeesBancs,
        this.dsSalary.Period);
    }
    #endregion

    #region Wagesheet
    public DataView TrucatePrintedMonth(int pLineNumber)
    {
      int i_from = pLineNumber * 6;
      int i_to = i_from + 6;
      return new DataView(this.dtPrintedMonths) { RowFilter = "Key >= " +
        i_from.ToString() + " AND  Key < " + i_to.ToString()};
    }
    public DataTable TotalPrintedMonths
    {
      get
      {
        return this.dtPrintedMonths;
      }
    }
    
    public DataTable WageSheet
    {
      get
      {
        return this.dtWageSheet;
      }
    }

    public bool FillWageSheet(DateTime pFromDate, DateTime pToDate, 
      bool pOnlyPrintedOnLists, bool pEmployeesDetails)
    {
      bool result = true;

      ArrayList valuta_list = new ArrayList();
      this.dtPrintedMonths.Clear();
      int counter = 0;
      DataRow drTotalPrinted;
      // The loop stops at the first row whose valuta is after pToDate, so any rows after it are
      // not examined.
      foreach (DataRow dr in dtPostedPaySlip.Rows)
      {
        if ((DateTime)dr[ColumnNameValuta] >= pFromDate)
        {
          if ((DateTime)dr[ColumnNameValuta] <= pToDate)
          {
            // only 6 payslips per page
            // only 6 columns in the report, to cheat it, use 2 pages
            if (counter > 35)
              break;
            // ArrayList.Contains compares boxed DateTime values by value, so a repeated valuta
            // adds no second row and does not advance counter. The break above caps keys at 0 to
            // 35.
            if (!valuta_list.Contains(dr[ColumnNameValuta]))
            {
              valuta_list.Add((DateTime)dr[ColumnNameValuta]);
              drTotalPrinted = this.dtPrintedMonths.NewRow();
              drTotalPrinted["Key"] = counter;
              drTotalPrinted[ColumnNameValuta] = dr[ColumnNameValuta];
              drTotalPrinted[ColumnNameBookingDate] = dr[ColumnNameBookingDate];
              this.dtPrintedMonths.Rows.Add(drTotalPrinted);
              counter++;
            }
          }
          else
          {
            break;
          }
        }
      } // foreach (DataRow dr in dtPostedPaySlip.Rows)

      for (int i = 0; i < 3; i++)
      {
        try
        {
          // Each attempt starts from a new table, so a failed attempt's partial merge is
          // discarded.
          this.dtWageSheet = new DataTable();
          this.dtWageSheet.BeginLoadData();

          // get the employees_mutations
          if (pEmployeesDetails)
          {
            // With employee details, all mutations for the period are loaded and the wage sheet is
            // read for the selected employees.
            dsSalary.TAEmployeesMutations.Fill(dsSalary.EmployeesMutations,
              dsSalary.Period);
            this.dtWageSheet.Merge(this.drPostedReader.WageSheet(strSelectedEmployees,
              pOnlyPrintedOnLists,
              valuta_list), false, MissingSchemaAction.Add);
          }
          else
          {
            // Without details, the literal "-1" is passed in place of the selected-employee list.
            this.dtWageSheet.Merge(this.drPostedReader.WageSheet("-1",
              pOnlyPrintedOnLists,
              valuta_list), false, MissingSchemaAction.Add);
          }

          // Clears null and unique constraints so the mandate rows merged next can carry nulls or
          // repeated values without a constraint error.
          foreach (DataColumn dc in this.dtWageSheet.Columns)
          {
            dc.AllowDBNull = true;
            dc.Unique = false;
          }

          // get the employees_mandate
          this.dtWageSheet.Merge(this.drPostedReader.WageSheetMandate(strSelectedEmployees,
              pOnlyPrintedOnLists,
              valuta_list), false, MissingSchemaAction.Ignore);

          // Only the first attempt that does not throw reaches the return below, with result
          // possibly set to false by the valuta count.
          this.dtWageSheet.EndLoadData();

          // only 6 payslips per page
          // only 6 columns in the report, to cheat it, use 2 pages
          if (valuta_list.Count > 11)
            result = false;
        }
        catch
        {
          continue;
        }

        /*
         * no crash, RETURN!
         */
        return result;
      }// for (int i = 0; i < 3; i++)
      return result;
    }

    /// <summary>
    /// pSort and pDescending are not used; the view has no sort or filter.
    /// </summary>
    public DataView PrintGetWageSheet(string pSort, bool pDescending)
    {
      return new DataView(this.dtWageSheet);
    }
    #endregion

    #region EmployeesMutation
    /// <summary>
    /// Rewrites EmployeesMutations in place for the report and returns a view of all rows. For each
    /// selected employee, rows sorted by suffix are walked. Mutation types other than "ReEntry" are
    /// blanked. A row with a ToDate is split into a copy and the original. After the walk, the
    /// first row in suffix order is deleted. Errors on a single row are swallowed, and
    /// AcceptChanges commits the additions and deletions, so a second call works on already
    /// rewritten data.
    /// </summary>
    public DataView PrintGetEmployeesMutations()
    {
      // Nothing to rework; the table's own default view is returned.
      if (this.dsSalary.EmployeesMutations.Count == 0)
      {
        return this.dsSalary.EmployeesMutations.DefaultView;
      }

      this.dsSalary.EmployeesMutations.BeginLoadData();
      DataView dv_all = new DataView(this.dsSalary.EmployeesMutations);
      dv_all.Sort = dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName + 
        "," + dsSalary.EmployeesMutations.SuffixColumn.ColumnName;

      string[] employees = string.IsNullOrEmpty(this.strSelectedEmployees) ? new string[0] :
        this.strSelectedEmployees.Split(new char[]{','});
      for (int ii = 0; ii < employees.Length; ii++)
      {
        // Each id is placed unquoted into the filter, as in "EmployeeID = 7".
        dv_all.RowFilter = dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName +
          " = " + employees[ii];

        for (int i = 0; i < dv_all.Count; i++)
        {
          try
          {
            /*
             * only the tricky thing to cheat the report, reentry is always
             * "Austritt", hence I have to suppress this text
             */
            if (dv_all[i][dsSalary.EmployeesMutations.MutationTypeColumn.ColumnName].ToString().Trim()
              != "ReEntry")
            {
              dv_all[i][dsSalary.EmployeesMutations.MutationTypeColumn.ColumnName] = string.Empty;
            }

            /*
             * if the mutation has a ToDate another EmployeesMutation can exists,
             * this is the case in TAX on good level.
             */
            if (dv_all[i][dsSalary.EmployeesMutations.ToDateColumn.ColumnName].ToString() != string.Empty)
            {
              if (i + 1 < dv_all.Count)
              {
                /* for the case the next one is the same
                 * remember the like data from first and second, insert
                 * the first with ToDate and then the second, in that way
                 * in the report the two record should be after each other
                 * and not before and after all others
                 */
                if (dv_all[i][dsSalary.EmployeesMutations.ToDateColumn.ColumnName].
                  Equals(dv_all[i + 1][dsSalary.EmployeesMutations.FromDateColumn.ColumnName]))
                {
                  CALLAREL.Data.Salary.SalaryDataset.EmployeesMutationsRow drNew;
                  drNew = this.dsSalary.EmployeesMutations.NewEmployeesMutationsRow();
                  drNew.ItemArray = dv_all[i].Row.ItemArray;
                  drNew[dsSalary.EmployeesMutations.ToDateColumn.ColumnName] = DBNull.Value;
                  this.dsSalary.EmployeesMutations.AddEmployeesMutationsRow(drNew);

                  // the source can be deleted
                  dv_all[i].Delete();
                }
                else
                {
                  // Otherwise a copy that keeps the ToDate is added and the original loses its
                  // ToDate. i is advanced once more so the added row, which sorts next to it, is
                  // not processed again.
                  CALLAREL.Data.Salary.SalaryDataset.EmployeesMutationsRow drNew;
                  drNew = this.dsSalary.EmployeesMutations.NewEmployeesMutationsRow();
                  drNew.ItemArray = dv_all[i].Row.ItemArray;
                  this.dsSalary.EmployeesMutations.AddEmployeesMutationsRow(drNew);

                  dv_all[i][dsSalary.EmployeesMutations.ToDateColumn.ColumnName] = DBNull.Value;

                  // the inserted one can be skipped
                  i++;
                }
              }
              else if (i + 1 == dv_all.Count)
              {
                CALLAREL.Data.Salary.SalaryDataset.EmployeesMutationsRow drNew;
                drNew = this.dsSalary.EmployeesMutations.NewEmployeesMutationsRow();
                drNew.ItemArray = dv_all[i].Row.ItemArray;
                this.dsSalary.EmployeesMutations.AddEmployeesMutationsRow(drNew);

                dv_all[i][dsSalary.EmployeesMutations.ToDateColumn.ColumnName] = DBNull.Value;

                // the inserted one can be skipped
                i++;
              }
            }
          }
          catch
          { }
        }
        // Removes the first row in EmployeeID, Suffix order from this employee's filtered rows.
        if (dv_all.Count > 0)
        {
          dv_all[0].Delete();
        }
      }
      
      this.dsSalary.EmployeesMutations.AcceptChanges();
      dv_all.RowFilter = string.Empty;
      return dv_all;
    }
    #endregion

    #region Create and Print
    /// <summary>
    /// Sets the creation and booking dates on the processing logic, then loads the
    /// financial-accounting rows for pValuta and writes a running balance per employee. The total
    /// restarts whenever EmployeeId changes, so it relies on rows of one employee being adjacent.
    /// Example: debit 100 gives 100, then credit 30 gives 70, and a new employee restarts at 0.
    /// </summary>
    public void FillBookings(DateTime pValuta, DateTime pBookingDate)
    {
      int employee_id = Int32.MinValue;
      decimal sum_per_employee = 0;
      boPostPayslipLogic.dateCreationDate = pValuta;
      boPostPayslipLogic.BookingDate = pBookingDate;

      this.dsSalary.EntriesFinancialAccounting.BeginLoadData();
      this.dsSalary.TAEntriesFinancialAccounting.FillByValuta(this.dsSalary.EntriesFinancialAccounting,
        pValuta);

      foreach (CALLAREL.Data.Salary.SalaryDataset.EntriesFinancialAccountingRow efaRow
        in this.dsSalary.EntriesFinancialAccounting)
      {
        if (employee_id != efaRow.EmployeeId)
        {
          employee_id = efaRow.EmployeeId;
          sum_per_employee = 0;
        }

        // A non-empty Credit subtracts the amount and a non-empty Debit adds it. A row with both
        // adds and subtracts, leaving the balance unchanged.
        if (efaRow.Credit != string.Empty)
        {
          sum_per_employee -= efaRow.Amount;
        }

        if (efaRow.Debit != string.Empty)
        {
          sum_per_employee += efaRow.Amount;
        }

        efaRow.Balance = sum_per_employee;
      }
      this.dsSalary.EntriesFinancialAccounting.EndLoadData();
      // Commits the balance edits so they are not pending changes on the table.
      this.dsSalary.EntriesFinancialAccounting.AcceptChanges();

      /*
       * prepare the internal data table
       * this method also fill our internal tables
       * */
      try
      {
        // Wrong financial accounts are passed on to the caller. Any other failure only shows the
        // translated "PostingCreationFailed" message, and the method continues with the summary.
        this.boPostPayslipLogic.PrepareEntriesToSend();
      }
      catch (CALLAREL.Library.Potpourri.CALLARELWrongFinancialAccounts e)
      {
        throw e;
      }
      catch (Exception)
      {
        CALLARELMessageBox.TranslateAndShow(
          this.GetType().ToString(), "PostingCreationFailed",
          CALLAREL.Library.Globals.Mandate.Language, MessageBoxButtons.OK,
          MessageBoxIcon.Hand);
      }

      // fill the codelist, needed to get the shortcut of the codes
      dsSalary.FillCodeList();

      /*
       * this is the actual monatswerte according the BookingDate
       * the actual not.
       * */
      CALLAREL.SalaryLogic.Master.WageTypeBases wageBases =
        new CALLAREL.SalaryLogic.Master.WageTypeBases(dsSalary.CodeList, 
        dsSalary.Period);
      // When the summary query fails, dtBookingSummary is set to an empty table.
      try
      { 
        // The wage-type bases from the freshly filled code list are passed together with the
        // dataset to the summary query.
        this.dtBookingSummary = drPostedReader.SalarySummary(pValuta,
          wageBases.AHVBase, wageBases.BVGBase, wageBases.KTGBase,
          wageBases.UVGBase, wageBases.UVGZBase, wageBases.Wage13Base,
          wageBases.WithHoldBase, dsSalary);
      }
      catch
      {
        this.dtBookingSummary = new DataTable();
      }
    }

    /// <summary>
    /// Null until FillBookings has run.
    /// </summary>
    public DataTable PrintBookingsSalarySummary()
    {
      return this.dtBookingSummary;
    }
    public DataView PrintBookingsFinancialAccountingByEmployee()
    {
      return this.boPostPayslipLogic.PrintGetFinancialAccountingByEmployee();
    }
    public DataView PrintBookingsFinancialAccountingGeneral()
    {
      return boPostPayslipLogic.PrintGetEntriesToSend();
    }
    public DataView PrintBookingsChildrenAlertsAdvice()
    {
      return this.boPostPayslipLogic.PrintGetChildrenAlertsAdvice();
    }
    public DataView PrintBookingsChildrenAlertsExpiring()
    {
      return this.boPostPayslipLogic.PrintGetChildrenAlertsExpiring();
    }
    
    public DataView PrintBookingsNextMonthBirthdays()
    {
      return this.boPostPayslipLogic.PrintGetNextMonthBirthdays();
    }
    public DataView PrintBookingsNextMonthEvents()
    {
      return this.boPostPayslipLogic.PrintGetNextMonthEvents();
    }
    
    /// <summary>
    /// The pension ages for men and women are cast to int before the query, together with the
    /// selected employee list and the duty age.
    /// </summary>
    public DataTable PrintBookingsCodeChanges(DateTime pValuta)
    {
      /* 
       * it must be possible to set the age of the pension backwards
       */
      return this.drPostedReader.PersonalCodeChanges(this.strSelectedEmployees,
        pValuta,
        (int)this.oContributions.AHVPensionAgeMan,
        (int)this.oContributions.AHVPensionAgeWoman,
        this.oContributions.AHVDutyAge
        );
    }
    public DataView PrintBookingsGetCostCenters()
    {
      return this.dsSalary.GetCostCenters();
    }

    public bool PrintBookingsHasPersonal()
    {
     return this.boPostPayslipLogic.PrintHasPersonalToPrint();
    }
    /// <summary>
    /// dtBookingSummary is only assigned in FillBookings, so this needs FillBookings to have run.
    /// </summary>
    public bool PrintBookingsHasSummary()
    {
      return this.dtBookingSummary.Rows.Count > 0;
    }
    public bool PrintBookingsHasAccounting()
    {
      return this.boPostPayslipLogic.PrintHasAccountingToPrint();
    }
    #endregion

    #region Employees
    /// <summary>
    /// Sorting by pSort, with " DESC" appended when requested, as in "EmployeeNumber DESC". If the
    /// Sort setter rejects the expression, the sort is cleared and the view is returned unsorted.
    /// </summary>
    public DataView PrintEmployees(string pSort, bool pDescending)
    {
      DataView dv = new DataView(this.dsSalary.Employees);
      try
      {
        dv.Sort = pSort;
        if (pDescending)
        {
          dv.Sort += " DESC";
        }
      }
      catch
      {
        dv.Sort = string.Empty;
      }
      return dv;
    }
    #endregion

    #region ReportSlot
    public string GetReportSlot()
    {
      // A new slot reader is created on each call and queried for the mandate period.
      return new CALLAREL.Data.Salary.Reporting.SalaryReportSlotReader(
         CALLAREL.Library.Globals.Mandate.SalaryConnectionString).GetPaySlip(CALLAREL.Library.Globals.Mandate.Period);
    }

    #endregion

    #region Translations
    /// <summary>
    /// Loads the report translations for pNamespace into the shared dataset and commits them, so
    /// the returned view shows no pending changes.
    /// </summary>
    public DataView SetReportTranslations(string pNamespace)
    {
      CALLAREL.Library.Globals.Translator.GetReportTranslations(this.dsSalary.ReportTranslations,
        pNamespace);
      this.dsSalary.ReportTranslations.AcceptChanges();

      return new DataView(this.dsSalary.ReportTranslations);
    }
    #endregion

    #region ISCSBusinessObject Members

    /// <summary>
    /// The editing members of the business-object interface have no effect here. GetRecord returns
    /// a detached row of a table with no columns, ValidateRecord an empty list, and HasChanges
    /// false.
    /// </summary>
    public void AddNew()
    {
    }
    public void UpdateRecord(DataRow pDataRow)
    {
    }
    public void UpdateRecord(int pBindingPosition)
    {
    }
    public void CopyRecord(int pBindingPosition)
    {
    }
    public void DeleteRecord(int pBindingPosition)
    {
    }
    public void DiscardChanges()
    {
    }
    public DataRow GetRecord(string pID)
    {
      return new DataTable().NewRow();
    }
    public void ActivateRecord(int pBindingPostion)
    {
    }
    public ArrayList ValidateRecord(int pBindingPosition)
    {
      return new ArrayList();
    }
    public bool HasChanges()
    {
      return false;
    }
    public void LoadRecord(int pBindingPosition)
    {
    }
    #endregion
  }
}
