#region File description
/** Description of StatisticReportLogic
 * 
 * Provides methods to build the employees mutation statistic report
 */
#endregion

using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Windows.Forms;

namespace CALLAREL.SalaryLogic.Reporting
{
  /// <summary>
  /// Provides methodes to prepare printing of the statistic report.
  /// </summary>
  public class StatisticReportLogic : CALLAREL.Library.Potpourri.ISCSBusinessObject
  {
    // dataset with data as Salary
    protected CALLAREL.Data.Salary.SalaryDataset dsSalary;
    /// <summary>
    /// Reader for the general salary data. The statistic query itself runs through sqlReader.
    /// </summary>
    protected CALLAREL.Data.Salary.SalaryDataReader drSalaryReader;
    private CALLAREL.Data.Salary.Reporting.StatisticReportingData sqlReader;

    protected DataView viewEmployees;

    protected ArrayList listSelectedEmployees;

    /* ==========================================================
     * the same but artificialy to check the PaySlip period
     * only employees with selected negative balance
     * =========================================================*/
    // dataset with data as Salary
    protected CALLAREL.Data.Salary.SalaryDataset dsSalaryForIntegrity;

    /// <summary>
    /// Property, typed SelectedEmployees.
    /// </summary>
    public ArrayList SelectedEmployees
    {
      // Returns a copy, so changing the returned list does not change the selection. Before any
      // selection is set, an empty list comes back.
      get
      {
        if (this.aSelectedEmployees == null)
        {
          return new ArrayList();
        }
        else
        {
          return new ArrayList(aSelectedEmployees);
        }
      }
      set
      {
        // Every item must be a boxed int, because unboxing to int fails for any other type.
        // Setting null throws.
        aSelectedEmployees = new int[value.Count];
        for (int i = 0; i < value.Count; i++)
        {
          aSelectedEmployees[i] = (int)value[i];
        }
      }
    }

    private int[] aSelectedEmployees;
    private CALLAREL.SalaryLogic.Master.WageTypeBases oWageBases;

    #region WageTypeVariable
    /// <summary>
    /// Stores the wagetypeid of the selection 1. for later retrieve.
    /// </summary>
    public int WageType1;

    /// <summary>
    /// Stores the wagetypeid of the selection 2. for later retrieve.
    /// </summary>
    public int WageType2;

    /// <summary>
    /// Stores the wagetypeid of the selection 3. for later retrieve.
    /// </summary>
    public int WageType3;

    /// <summary>
    /// Stores the wagetypeid of the selection 4. for later retrieve.
    /// </summary>
    public int WageType4;

    /// <summary>
    /// Stores the wagetypeid of the selection 5. for later retrieve.
    /// </summary>
    public int WageType5;

    #endregion

    #region EmployeeDataBrowserEvents
    public string ColumnWageTypeId
    {
      get
      {
        return this.dsSalary.WageTypes.WageTypeIDColumn.ColumnName;
      }
    }
    public string ColumnEmployeeId
    {
      get
      {
        return this.dsSalary.Employees.EmployeeIDColumn.ColumnName;
      }
    }
    public string SignNumberColumn
    {
      get
      {
        return this.dsSalary.WageTypes.SignNumberColumn.ColumnName;
      }
    }
    #endregion

    #region MainMethods
    /// <summary>
    /// Ctor for the logic class. Initializes the class by loading the required
    /// tables from the database, filling on some tables performance reasons.
    /// </summary>
    public StatisticReportLogic()
    {
      this.drSalaryReader = new CALLAREL.Data.Salary.SalaryDataReader(
        CALLAREL.Library.Globals.Mandate.SalaryConnectionString,
        CALLAREL.Library.Globals.Mandate.Period,
        CALLAREL.Library.Globals.Mandate.Language);

      listSelectedEmployees = new ArrayList();

      dsSalary = 
        new CALLAREL.Data.Salary.SalaryDataset(CALLAREL.Library.Globals.Mandate.SalaryConnectionString,
        CALLAREL.Library.Globals.Mandate.Period, CALLAREL.Library.Globals.Mandate.Language,
        CALLAREL.Library.Globals.Mandate.User.UserID);

      this.sqlReader = new CALLAREL.Data.Salary.Reporting.StatisticReportingData(
        CALLAREL.Library.Globals.Mandate.SalaryConnectionString,
        CALLAREL.Library.Globals.Mandate.Period,
        CALLAREL.Library.Globals.Mandate.Language);

      // in the dropdown of the filter are only employees with existing entries
      dsSalary.TAEmployees.FillByEmployeeWithEntries(this.dsSalary.Employees, CALLAREL.Library.Globals.Mandate.Period);
      this.dsSalary.FillContributionsTableByPeriod(CALLAREL.Library.Globals.Mandate.Period);
      this.dsSalary.FillInsuranceTableByPeriod(CALLAREL.Library.Globals.Mandate.Period);
      dsSalary.TAWorkingTable.Fill(dsSalary.WorkingTable);
      dsSalary.FillCodeList();
      oWageBases = new CALLAREL.SalaryLogic.Master.WageTypeBases(dsSalary.CodeList,
        CALLAREL.Library.Globals.Mandate.Period);

      this.dsSalary.FillEmployeeTable();

      /* define the view for the employees 
       * manipulation is made by the dropdown not by the grid
       * but the view is used also for the grid to be visible in the
       * databrowser.
       * */
      this.viewEmployees = new DataView(this.dsSalary.Employees);
      viewEmployees.Sort = this.dsSalary.Employees.EmployeeNumberColumn.ColumnName;
      viewEmployees.RowFilter = this.dsSalary.Employees.ModelColumn.ColumnName +
        " = " + false.ToString();

      // All columns accept null so that the "none" entry below can have a null id.
      dsSalary.SetAndFillWageTypeTable(true);
      foreach (DataColumn dc in dsSalary.WageTypes.Columns)
      {
        dc.AllowDBNull = true;
      }
      // Adds the "none" choice to the wage type combo. Its empty number makes it sort first in
      // GetWageTypesForCombo.
      CALLAREL.Data.Salary.SalaryDataset.WageTypesRow newRow = this.dsSalary.WageTypes.NewWageTypesRow();
      newRow[dsSalary.WageTypes.WageTypeIDColumn.ColumnName] = DBNull.Value;
      newRow.WageTypeNumber = string.Empty;
      newRow.Description = CALLAREL.Constants.General.ComboFirstChoiceNone[CALLAREL.Library.Globals.Mandate.Language];
      this.dsSalary.WageTypes.AddWageTypesRow(newRow);
    }

    public DataView GetWageTypesForCombo()
    {
      DataView dv = new DataView(this.dsSalary.WageTypes);
      dv.Sort = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;

      return dv;
    }
    #endregion
    #region SpecialMethods
    /// <summary>
    /// The employees browser (4 buttons) needs two logics.
    /// One to retrieve the read only data for the employees, second to manipulate
    /// the status of the employees, 'selected' or 'all'.
    /// </summary>
    /// <returns>EmployeesDatabrowserLogic as descriped above.</returns>
    public EmployeesDatabrowserLogic GetEmployeesDataBrowserLogic()
    {
      return new EmployeesDatabrowserLogic(this.dsSalary);
    }

    /// <summary>
    /// Builds the statistic report data for the given period and returns
    /// the employees view and the wage type totals.
    /// </summary>
    /// <returns>SortedList with the employees and the wage type totals.</returns>
    public SortedList StatisticReport(DateTime pDateFrom, DateTime pDateTo)
    {
      // Works on copies, so the shift below leaves the public WageType fields unchanged.
      int wt_1 = this.WageType1;
      int wt_2 = this.WageType2;
      int wt_3 = this.WageType3;
      int wt_4 = this.WageType4;
      int wt_5 = this.WageType5;

      // Shifts the chosen wage types to the right until slot 5 is filled and any empty slots sit
      // at the front. For example, 7, 9, 0, 0, 0 becomes 0, 0, 0, 7, 9. The loop ends because slot
      // 1 is zeroed on every pass, and it does not run when no type is chosen.
      while (wt_5 == 0 && (wt_1 != 0 || wt_2 != 0 || wt_3 != 0 || wt_4 != 0))
      {
        wt_5 = wt_4;
        wt_4 = wt_3;
        wt_3 = wt_2;
        wt_2 = wt_1;
        wt_1 = 0;
      }

      SortedList sl = new SortedList();
      DataView dv_employees = new DataView(this.dsSalary.Employees);

      DataTable report_data = sqlReader.GetWageTypes_ForPrinting(
        pDateFrom, pDateTo,
        aSelectedEmployees,
        wt_1, wt_2, wt_3, wt_4, wt_5);

      string ColumnMonthsnName = "WorkedMonths";
      // The column is added even when there are no rows, so the report always finds it.
      report_data.Columns.Add(ColumnMonthsnName, typeof(decimal));
      if (report_data.Rows.Count > 0)
      {
        DataView dv_AusEin = new DataView(
          this.dsSalary.TAEmployeesMutations.GetDataByLastSuffix(this.dsSalary.Period));

        string ColumnEmployeeIdName = this.dsSalary.Entries.EmployeeIDColumn.ColumnName;

        string ColumnWType1QuantityName = "WageType1Quantity";
        string ColumnWType1BaseName = "WageType1Base";
        string ColumnWType1AmountName = "WageType1Result";

        string ColumnWType2QuantityName = "WageType2Quantity";
        string ColumnWType2BaseName = "WageType2Base";
        string ColumnWType2AmountName = "WageType2Result";

        string ColumnWType3QuantityName = "WageType3Quantity";
        string ColumnWType3BaseName = "WageType3Base";
        string ColumnWType3AmountName = "WageType3Result";

        string ColumnWType4QuantityName = "WageType4Quantity";
        string ColumnWType4BaseName = "WageType4Base";
        string ColumnWType4AmountName = "WageType4Result";

        string ColumnWType5QuantityName = "WageType5Quantity";
        string ColumnWType5BaseName = "WageType5Base";
        string ColumnWType5AmountName = "WageType5Result";

        /* 
         * in the report_data are all wage types cummuleted
         * if employees are selected the AN and AUS could be not counted correctlyAN and AUS
         * example: employees are between 12.2004 and 3.2006
         * in may one employee has is_properties, this employee is inside the recordset
         * if later AN is detected the ManyPageReport dosn't this AN because it was never out.
         * the solution is to get later the last change and decide if retroactive it is correct
         */
        DataView dv = new DataView(report_data);

        // Sorting by employee with the newest period first means each employee's rows are
        // adjacent. Row i is always merged into the row just before it.
        dv.Sort = ColumnEmployeeIdName + ", FromDate DESC";
        // Safe because the block runs only when rows exist. These values seed the day count for
        // the first employee.
        DateTime fromdate_current = (DateTime)dv[0]["FromDate"];
        DateTime todate_current = (DateTime)dv[0]["ToDate"];
        int days_difference = todate_current.Subtract(fromdate_current).Days;
        dv_AusEin.RowFilter = this.dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName
          + " = " + dv[0][ColumnEmployeeIdName].ToString();

        for (int i = 1; i < dv.Count; i++)
        {
          // to be able to get the reentry value
          dv_AusEin.RowFilter = this.dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName
            + " = " + dv[i][ColumnEmployeeIdName].ToString(); ;

          // For the same employee, row i is folded into row i-1 and then deleted. The index steps
          // back so the next row is compared with the same surviving row.
          if (dv[i - 1][ColumnEmployeeIdName].Equals(dv[i][ColumnEmployeeIdName]))
          {
            /*
             * due to the fact that the values are by id and by month
             * aggregated, we have to add only the wagetype quantity values
             * */
            if (dv[i - 1][ColumnWType1QuantityName].GetType() == typeof(decimal) &&
              dv[i][ColumnWType1QuantityName].GetType() == typeof(decimal))
            {
              dv[i - 1][ColumnWType1QuantityName] =
                (decimal)dv[i - 1][ColumnWType1QuantityName] +
                (decimal)dv[i][ColumnWType1QuantityName];
              dv[i - 1][ColumnWType1BaseName] =
                (decimal)dv[i - 1][ColumnWType1BaseName] +
                (decimal)dv[i][ColumnWType1BaseName];
              dv[i - 1][ColumnWType1AmountName] =
                (decimal)dv[i - 1][ColumnWType1AmountName] +
                (decimal)dv[i][ColumnWType1AmountName];

              dv[i - 1][ColumnWType2QuantityName] =
                (decimal)dv[i - 1][ColumnWType2QuantityName] +
                (decimal)dv[i][ColumnWType2QuantityName];
              dv[i - 1][ColumnWType2BaseName] =
                (decimal)dv[i - 1][ColumnWType2BaseName] +
                (decimal)dv[i][ColumnWType2BaseName];
              dv[i - 1][ColumnWType2AmountName] =
                (decimal)dv[i - 1][ColumnWType2AmountName] +
                (decimal)dv[i][ColumnWType2AmountName];

              dv[i - 1][ColumnWType3QuantityName] =
                (decimal)dv[i - 1][ColumnWType3QuantityName] +
                (decimal)dv[i][ColumnWType3QuantityName];
              dv[i - 1][ColumnWType3BaseName] =
                (decimal)dv[i - 1][ColumnWType3BaseName] +
                (decimal)dv[i][ColumnWType3BaseName];
              dv[i - 1][ColumnWType3AmountName] =
                (decimal)dv[i - 1][ColumnWType3AmountName] +
                (decimal)dv[i][ColumnWType3AmountName];

              dv[i - 1][ColumnWType4QuantityName] =
                (decimal)dv[i - 1][ColumnWType4QuantityName] +
                (decimal)dv[i][ColumnWType4QuantityName];
              dv[i - 1][ColumnWType4BaseName] =
                (decimal)dv[i - 1][ColumnWType4BaseName] +
                (decimal)dv[i][ColumnWType4BaseName];
              dv[i - 1][ColumnWType4AmountName] =
                (decimal)dv[i - 1][ColumnWType4AmountName] +
                (decimal)dv[i][ColumnWType4AmountName];

              dv[i - 1][ColumnWType5QuantityName] =
                (decimal)dv[i - 1][ColumnWType5QuantityName] +
                (decimal)dv[i][ColumnWType5QuantityName];
              dv[i - 1][ColumnWType5BaseName] =
                (decimal)dv[i - 1][ColumnWType5BaseName] +
                (decimal)dv[i][ColumnWType5BaseName];
              dv[i - 1][ColumnWType5AmountName] =
                (decimal)dv[i - 1][ColumnWType5AmountName] +
                (decimal)dv[i][ColumnWType5AmountName];
            }
            else
            {
              dv[i - 1][ColumnWType1QuantityName] = dv[i][ColumnWType1QuantityName];
              dv[i - 1][ColumnWType1BaseName] = dv[i][ColumnWType1BaseName];
              dv[i - 1][ColumnWType1AmountName] = dv[i][ColumnWType1AmountName];

              dv[i - 1][ColumnWType2QuantityName] = dv[i][ColumnWType2QuantityName];
              dv[i - 1][ColumnWType2BaseName] = dv[i][ColumnWType2BaseName];
              dv[i - 1][ColumnWType2AmountName] = dv[i][ColumnWType2AmountName];

              dv[i - 1][ColumnWType3QuantityName] = dv[i][ColumnWType3QuantityName];
              dv[i - 1][ColumnWType3BaseName] = dv[i][ColumnWType3BaseName];
              dv[i - 1][ColumnWType3AmountName] = dv[i][ColumnWType3AmountName];

              dv[i - 1][ColumnWType4QuantityName] = dv[i][ColumnWType4QuantityName];
              dv[i - 1][ColumnWType4BaseName] = dv[i][ColumnWType4BaseName];
              dv[i - 1][ColumnWType4AmountName] = dv[i][ColumnWType4AmountName];

              dv[i - 1][ColumnWType5QuantityName] = dv[i][ColumnWType5QuantityName];
              dv[i - 1][ColumnWType5BaseName] = dv[i][ColumnWType5BaseName];
              dv[i - 1][ColumnWType5AmountName] = dv[i][ColumnWType5AmountName];

            }

            /*
             * if an employee comes back we use the first two days to
             * make it up, otherwise it would be considered as illegal
             * */
            if (dv[i]["ToDate"].Equals(dv[i - 1]["FromDate"]))
            {
              dv[i]["FromDate"] = ((DateTime)dv[i]["FromDate"]).AddDays(1);
            }

            fromdate_current = (DateTime)dv[i]["FromDate"];
            todate_current = (DateTime)dv[i]["ToDate"];
            dv[i].Delete();
            i--;
          } // if (dv[i - 1][ColumnEmployeeIdName].Equals(dv[i][ColumnEmployeeIdName]))
          else
          {
            // A new employee begins, so the finished employee's months are stored on its surviving
            // row. Days are divided as whole numbers by 30, so 95 days gives 3 months.
            dv[i - 1][ColumnMonthsnName] = days_difference / 30;
            days_difference = 0;
            fromdate_current = (DateTime)dv[i]["FromDate"];
            todate_current = (DateTime)dv[i]["ToDate"];
          }
          // Adds the days of the current period to the running total. The first row is already
          // counted in the starting value.
          days_difference += todate_current.Subtract(fromdate_current).Days;
        } // for (int i = 1; i < dv.Count; i++)
        // The loop stores months only when the employee changes, so the last employee is stored
        // here.
        dv[dv.Count - 1][ColumnMonthsnName] = days_difference / 30;
        // Commits the deletions, so the returned table holds one row per employee.
        dv.Table.AcceptChanges();
      }

      // Callers read the result by these two keys. "WageTypeTotals" is the table of merged rows,
      // not the view.
      sl.Add("Employees", dv_employees);
      sl.Add("WageTypeTotals", report_data);

      return sl;
    }

    /// <summary>
    /// Gets translations for the reports afer reading them to memory.
    /// </summary>
    /// <param name="pNamespace">The namespace of the reports</param>
    /// <returns>DataView with the translation</returns>
    public DataView SetReportTranslations(string pNamespace)
    {
      CALLAREL.Library.Globals.Translator.GetReportTranslations(this.dsSalary.ReportTranslations,
        pNamespace);
      this.dsSalary.ReportTranslations.AcceptChanges();

      return new DataView(this.dsSalary.ReportTranslations);
    }

    #endregion
    #region ISCSBusinessObject Members

    public virtual void AddNew()
    {
    }

    public virtual DataView GetAllRecords()
    {
      return this.viewEmployees;
    }

    public virtual void UpdateRecord(DataRow pDataRow)
    {
    }

    public virtual void UpdateRecord(int pBindingPosition)
    {
    }

    public virtual void DeleteRecord(int pBindingPosition)
    {
    }
    public virtual void CopyRecord(int pBindingPosition)
    {
    }
    public virtual void DiscardChanges()
    {
    }

    public virtual DataRow GetRecord(string pID)
    {
      return null;
    }
    public virtual void ActivateRecord(int pBindingPostion)
    {
    }

    /// <summary>
    /// No validation on this screens, but has to be implementet by the interface.
    /// </summary>
    /// <param name="pBindingPosition">empty ArrayList</param>
    /// <returns>empty ArrayList</returns>
    public virtual ArrayList ValidateRecord(int pBindingPosition)
    {
      return new ArrayList();
    }
    public virtual bool HasChanges()
    {
      return false;
    }
    public virtual void LoadRecord(int pBindingPosition)
    {
    }
    #endregion
  }
}
