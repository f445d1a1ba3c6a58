using System;
using System.Data;
using System.Text;

using CALLAREL.Constants;
using CALLAREL.Data.Salary;
using CALLAREL.Library;

namespace CALLAREL.SalaryLogic.Master
{
  /// <summary>
  /// The details of the current employee in the employee screen's grids: banks, children, events, cost centre and
  /// account distributions, each with a copy list for copy and paste between employees; and the code lists of
  /// departments and cost centres, which are saved as soon as they change.
  /// </summary>
  public partial class EmployeesLogic
  {
    private const string _COSTCENTRE = "CC";
    private const string _PERSONALCOSTCENTRE = "CCPERS";
    private const string _DEPARTMENT = "DEP";

    private DataView dvBancs;
    private DataView dvEvents;
    private DataView dvCostCenter;
    private DataView dvAccounts;
    private DataTable dtCopyBancs;
    private DataTable dtCopyChildren;
    private DataTable dtCopyEvents;
    private DataTable dtCopyCostCenter;
    private DataTable dtCopyAccounts;

    private void InitDetailViews()
    {
      dvBancs = new DataView(dsSalary.EmployeesBancs);
      dvBancs.Sort = dsSalary.EmployeesBancs.EmployeeBancIDColumn.ColumnName;
      dvEvents = new DataView(dsSalary.EmployeesEvents);
      dvEvents.Sort = dsSalary.EmployeesEvents.FromDateColumn.ColumnName;
      dvCostCenter = new DataView(dsSalary.EmployeesCostCentreDistribution);
      dvCostCenter.Sort = ColumnCostCenterDescription;
      dvAccounts = new DataView(dsSalary.EmployeesAccountDistribution);
      dvAccounts.Sort = ColumnAccountsWTNumber;
    }

    /// <summary>The copy lists hold the stored columns only (they are made before the display columns).</summary>
    private void InitCopyTables()
    {
      dtCopyBancs = dsSalary.EmployeesBancs.Clone();
      dtCopyChildren = dsSalary.EmployeesChildren.Clone();
      dtCopyEvents = dsSalary.EmployeesEvents.Clone();
      dtCopyCostCenter = dsSalary.EmployeesCostCentreDistribution.Clone();
      dtCopyAccounts = dsSalary.EmployeesAccountDistribution.Clone();
    }

    /// <summary>The grids show the employee's rows; rows the grids add belong to him.</summary>
    private void SetDetailFilters(string pFilter, int pEmployeeID)
    {
      dsSalary.EmployeesChildren.DefaultView.RowFilter = pFilter;
      dvBancs.RowFilter = pFilter;
      dvEvents.RowFilter = pFilter;
      dvCostCenter.RowFilter = pFilter;
      dvAccounts.RowFilter = pFilter;
      foreach (DataTable dt in new DataTable[] { dsSalary.EmployeesBancs, dsSalary.EmployeesChildren, dsSalary.EmployeesEvents,
                                                 dsSalary.EmployeesCostCentreDistribution, dsSalary.EmployeesAccountDistribution })
      {
        dt.Columns[dsSalary.Employees.EmployeeIDColumn.ColumnName].DefaultValue = pEmployeeID;
        dt.Columns[dsSalary.Employees.PeriodColumn.ColumnName].DefaultValue = Globals.Mandate.Period;
      }
    }

    /// <summary>Adds copies of the copied rows to the current employee (new ids; keys already there are left out).</summary>
    private void Paste(DataTable pCopies, DataTable pTarget, DataColumn pIdentity)
    {
      foreach (DataRow source in pCopies.Rows)
      {
        DataRow row = pTarget.NewRow();
        CopyValues(source, row, pIdentity);
        row[dsSalary.Employees.EmployeeIDColumn.ColumnName] = nCurrentEmployee;
        row[dsSalary.Employees.PeriodColumn.ColumnName] = Globals.Mandate.Period;
        try
        {
          pTarget.Rows.Add(row);
        }
        catch (ConstraintException)
        {
        }
      }
    }

    private static void CopyAddRow(DataTable pCopies, object pListObject)
    {
      DataRowView drv = pListObject as DataRowView;
      if (drv != null)
      {
        pCopies.ImportRow(drv.Row);
      }
    }

    #region Bancs
    public string ColumnBancsName { get { return dsSalary.EmployeesBancs.BancNameColumn.ColumnName; } }
    public string ColumnBancsZip { get { return dsSalary.EmployeesBancs.BancZipColumn.ColumnName; } }
    public string ColumnBancsCity { get { return dsSalary.EmployeesBancs.BancCityColumn.ColumnName; } }
    public string ColumnBancsIBAN { get { return dsSalary.EmployeesBancs.IBANColumn.ColumnName; } }
    public string ColumnBancsBic { get { return dsSalary.EmployeesBancs.BicColumn.ColumnName; } }
    public string ColumnBancsPostaAccount { get { return dsSalary.EmployeesBancs.PostalAccountColumn.ColumnName; } }
    public string ColumnBancsReference { get { return dsSalary.EmployeesBancs.PaymentReferenceColumn.ColumnName; } }
    public string ColumnBancsMethod { get { return dsSalary.EmployeesBancs.MethodColumn.ColumnName; } }
    public string ColumnBancsAmount { get { return dsSalary.EmployeesBancs.AmountColumn.ColumnName; } }
    public string ColumnBancsCash { get { return dsSalary.EmployeesBancs.CashColumn.ColumnName; } }
    public string ColumnBancsBeneficiaryName { get { return dsSalary.EmployeesBancs.BeneficiaryNameColumn.ColumnName; } }
    public string ColumnBancsBeneficiaryAddress { get { return dsSalary.EmployeesBancs.BeneficiaryAddressColumn.ColumnName; } }
    public string ColumnBancsBeneficiaryStreet { get { return dsSalary.EmployeesBancs.BeneficiaryStreetColumn.ColumnName; } }
    public string ColumnBancsBeneficiaryBuildingNumber { get { return dsSalary.EmployeesBancs.BeneficiaryBuildingNumberColumn.ColumnName; } }
    public string ColumnBancsBeneficiaryZip { get { return dsSalary.EmployeesBancs.BeneficiaryZipColumn.ColumnName; } }
    public string ColumnBancsBeneficiaryCity { get { return dsSalary.EmployeesBancs.BeneficiaryCityColumn.ColumnName; } }
    public string ColumnBancsBeneficiaryCountry { get { return dsSalary.EmployeesBancs.BeneficiaryCountryColumn.ColumnName; } }
    /// <summary>The account as printed (IBAN or postal account), a column the bank grid adds.</summary>
    public string ColumnBancsAccountNumber { get { return "AccountNumber"; } }

    public DataView BancsGetDataView()
    {
      return dvBancs;
    }

    /// <summary>
    /// A new bank of the current employee, not yet in the table: the rest of the pay when he has no bank yet, else a
    /// fixed amount, paid to him at his address.
    /// </summary>
    public DataRow BancsGetRowEmpty()
    {
      SalaryDataset.EmployeesBancsRow row = dsSalary.EmployeesBancs.NewEmployeesBancsRow();
      SalaryDataset.EmployeesRow employee = CurrentEmployee;
      row.EmployeeID = nCurrentEmployee;
      row.Period = Globals.Mandate.Period;
      row.Method = dvBancs.Count == 0 ? SalaryConstants.methodRest : "1";
      row.Amount = 0m;
      row.Cash = false;
      row.BeneficiaryCountry = "CH";
      if (employee != null)
      {
        row.BeneficiaryName = (employee.FirstName + " " + employee.LastName).Trim();
        row.BeneficiaryAddress = employee.AdressLine1;
        row.BeneficiaryZip = employee.PostalCode;
        row.BeneficiaryCity = employee.City;
      }
      return row;
    }

    public void BancsAddRow(DataRow pRow)
    {
      dsSalary.EmployeesBancs.Rows.Add(pRow);
    }

    /// <summary>The percentage of the pay already split to the employee's banks, or -1 when none is split by percentage.</summary>
    public decimal BancsCurrentAmountRepartition()
    {
      decimal dPercent = 0m;
      bool lFound = false;
      foreach (DataRowView drv in dvBancs)
      {
        SalaryDataset.EmployeesBancsRow row = (SalaryDataset.EmployeesBancsRow)drv.Row;
        if (row.Method == SalaryConstants.methodPercent)
        {
          lFound = true;
          dPercent += row.IsAmountNull() ? 0m : row.Amount;
        }
      }
      return lFound ? dPercent : -1m;
    }

    /// <summary>The banks share the pay: at most one takes the rest, the percentages make at most 100, no amount is negative.</summary>
    public bool BancsValidate()
    {
      int nRest = 0;
      decimal dPercent = 0m;
      foreach (DataRowView drv in dvBancs)
      {
        SalaryDataset.EmployeesBancsRow row = (SalaryDataset.EmployeesBancsRow)drv.Row;
        decimal dAmount = row.IsAmountNull() ? 0m : row.Amount;
        if (row.Method == SalaryConstants.methodRest) nRest++;
        if (row.Method == SalaryConstants.methodPercent) dPercent += dAmount;
        if (dAmount < 0m) return false;
      }
      return nRest <= 1 && dPercent <= 100m;
    }

    public void BancsCopyClear() { dtCopyBancs.Clear(); }
    public void BancsCopyAddRow(object pListObject) { CopyAddRow(dtCopyBancs, pListObject); }
    public void BancsPaste() { Paste(dtCopyBancs, dsSalary.EmployeesBancs, dsSalary.EmployeesBancs.EmployeeBancIDColumn); }
    #endregion Bancs

    #region Children
    public string ColumnChildrenName { get { return dsSalary.EmployeesChildren.NameColumn.ColumnName; } }
    public string ColumnChildrenBirthday { get { return dsSalary.EmployeesChildren.BirthdayColumn.ColumnName; } }
    public string ColumnChildrenExpiry { get { return dsSalary.EmployeesChildren.ExpiryColumn.ColumnName; } }
    public string ColumnChildrenNotes { get { return dsSalary.EmployeesChildren.NotesColumn.ColumnName; } }

    /// <summary>The children table; its default view shows the current employee's children.</summary>
    public DataTable ChildrenGetDataTable()
    {
      return dsSalary.EmployeesChildren;
    }

    public DataRow ChildrenGetRowEmpty()
    {
      SalaryDataset.EmployeesChildrenRow row = dsSalary.EmployeesChildren.NewEmployeesChildrenRow();
      row.EmployeeID = nCurrentEmployee;
      row.Period = Globals.Mandate.Period;
      return row;
    }

    /// <summary>Every child of the current employee has a name.</summary>
    public bool ChildrenValidate()
    {
      foreach (DataRowView drv in dsSalary.EmployeesChildren.DefaultView)
      {
        if (IsEmpty(drv.Row, dsSalary.EmployeesChildren.NameColumn)) return false;
      }
      return true;
    }

    public void ChildrenCopyClear() { dtCopyChildren.Clear(); }
    public void ChildrenCopyAddRow(object pListObject) { CopyAddRow(dtCopyChildren, pListObject); }
    public void ChildrenPaste() { Paste(dtCopyChildren, dsSalary.EmployeesChildren, dsSalary.EmployeesChildren.ChildIDColumn); }
    #endregion Children

    #region Events
    public string ColumnEventsFromDate { get { return dsSalary.EmployeesEvents.FromDateColumn.ColumnName; } }
    public string ColumnEventsToDate { get { return dsSalary.EmployeesEvents.ToDateColumn.ColumnName; } }
    public string ColumnEventsNotes { get { return dsSalary.EmployeesEvents.NotesColumn.ColumnName; } }

    public DataView EventsGetDataView()
    {
      return dvEvents;
    }

    public DataRow EventsGetRowEmpty()
    {
      SalaryDataset.EmployeesEventsRow row = dsSalary.EmployeesEvents.NewEmployeesEventsRow();
      row.EmployeeID = nCurrentEmployee;
      row.Period = Globals.Mandate.Period;
      return row;
    }

    public void EventsAddRow(DataRow pRow)
    {
      dsSalary.EmployeesEvents.Rows.Add(pRow);
    }

    /// <summary>Events are edited in the open period only, and not when they ended before it began (history carried over).</summary>
    public bool EventsCanEditRow(DataRow pRow)
    {
      SalaryDataset.EmployeesEventsRow row = pRow as SalaryDataset.EmployeesEventsRow;
      return Globals.Mandate.ActualPeriod && row != null && row.RowState != DataRowState.Deleted
             && (row.IsToDateNull() || row.ToDate >= Globals.Mandate.StartDate);
    }

    public void EventsCopyClear() { dtCopyEvents.Clear(); }
    public void EventsCopyAddRow(object pListObject) { CopyAddRow(dtCopyEvents, pListObject); }
    public void EventsPaste() { Paste(dtCopyEvents, dsSalary.EmployeesEvents, dsSalary.EmployeesEvents.EventIDColumn); }
    #endregion Events

    #region Cost centres
    public string ColumnCostCenterCodeId { get { return dsSalary.CodeList.CodeIdColumn.ColumnName; } }
    public string ColumnCostCenterDescription { get { return dsSalary.CodeList.DescriptionColumn.ColumnName; } }
    public string ColumnCostCenterPercentage { get { return dsSalary.EmployeesCostCentreDistribution.PercentageColumn.ColumnName; } }

    public DataView CostCenterGetDistribution()
    {
      return dvCostCenter;
    }

    private decimal DistributedPercentage(DataView pView, string pFilter)
    {
      decimal dPercent = 0m;
      foreach (DataRowView drv in pView)
      {
        if (pFilter == null || drv.Row[dsSalary.EmployeesAccountDistribution.WageTypeIDColumn.ColumnName].ToString() == pFilter)
        {
          dPercent += drv.Row.IsNull("Percentage") ? 0m : (decimal)drv.Row["Percentage"];
        }
      }
      return dPercent;
    }

    /// <summary>Adds a cost centre to the employee's distribution with the percentage still open (at most pPercentage).</summary>
    public void CostCenterAdd(int pCodeID, decimal pPercentage)
    {
      if (dsSalary.EmployeesCostCentreDistribution.FindByEmployeeIDCodeIdPeriod(nCurrentEmployee, pCodeID, Globals.Mandate.Period) != null)
      {
        return;
      }
      SalaryDataset.EmployeesCostCentreDistributionRow row = dsSalary.EmployeesCostCentreDistribution.NewEmployeesCostCentreDistributionRow();
      row.EmployeeID = nCurrentEmployee;
      row.CodeId = pCodeID;
      row.Period = Globals.Mandate.Period;
      row.Percentage = Math.Max(0m, Math.Min(pPercentage, 100m - DistributedPercentage(dvCostCenter, null)));
      dsSalary.EmployeesCostCentreDistribution.AddEmployeesCostCentreDistributionRow(row);
    }

    /// <summary>0 valid (no distribution, or percentages making 100), 1 the percentages don't make 100, 2 a share isn't positive.</summary>
    public int CostCenterValidate()
    {
      if (dvCostCenter.Count == 0)
      {
        return 0;
      }
      foreach (DataRowView drv in dvCostCenter)
      {
        if (drv.Row.IsNull(ColumnCostCenterPercentage) || (decimal)drv.Row[ColumnCostCenterPercentage] <= 0m) return 2;
      }
      return DistributedPercentage(dvCostCenter, null) == 100m ? 0 : 1;
    }

    public void CostCenterCopyClear() { dtCopyCostCenter.Clear(); }
    public void CostCenterCopyAddRow(object pListObject) { CopyAddRow(dtCopyCostCenter, pListObject); }
    public void CostCenterPaste() { Paste(dtCopyCostCenter, dsSalary.EmployeesCostCentreDistribution, null); }

    /// <summary>Drops cost centres the add browser left without a description.</summary>
    public void CostCenterRemoveBugRows()
    {
      foreach (DataRow row in dsSalary.CodeList.Select(dsSalary.CodeList.CodeTypeColumn.ColumnName + " LIKE '" + _COSTCENTRE + "%'"))
      {
        if (IsEmpty(row, dsSalary.CodeList.DescriptionColumn))
        {
          row.RejectChanges();
        }
      }
    }
    #endregion Cost centres

    #region Accounts
    public string ColumnAccountsWTId { get { return dsSalary.EmployeesAccountDistribution.WageTypeIDColumn.ColumnName; } }
    public string ColumnAccountsWTNumber { get { return "WageTypeNumber"; } }
    public string ColumnAccountsWTDescritpion { get { return "WageTypeDescription"; } }
    public string ColumnAccountsDebit { get { return dsSalary.EmployeesAccountDistribution.DebitAccountColumn.ColumnName; } }
    public string ColumnAccountsCredit { get { return dsSalary.EmployeesAccountDistribution.CreditAccountColumn.ColumnName; } }
    public string ColumnAccountsPercentage { get { return dsSalary.EmployeesAccountDistribution.PercentageColumn.ColumnName; } }

    public string[] AccountsWageTypesColumnsToShow
    {
      get { return dsSalary.WageTypesColumnsToShow; }
    }

    public DataView AccountsGetDistribution()
    {
      return dvAccounts;
    }

    /// <summary>The wage types that post to accounts, which the employee's distribution can split.</summary>
    public DataView AccountsGetWageTypesForAddBrowser()
    {
      return new DataView(dsSalary.WageTypes, dsSalary.WageTypes.DebitColumn.ColumnName + " IS NOT NULL OR " + dsSalary.WageTypes.CreditColumn.ColumnName + " IS NOT NULL",
                          dsSalary.WageTypes.WageTypeNumberColumn.ColumnName, DataViewRowState.CurrentRows);
    }

    /// <summary>
    /// Adds a line for the wage type to the employee's account distribution with the percentage still open (100 for
    /// the first line) and the wage type's accounts; nothing when the wage type is fully distributed.
    /// </summary>
    public void AccountsAdd(int pWageTypeID)
    {
      decimal dOpen = 100m - DistributedPercentage(dvAccounts, pWageTypeID.ToString());
      SalaryDataset.WageTypesRow wageType = dsSalary.FindByWageTypeID(pWageTypeID);
      if (dOpen <= 0m || wageType == null)
      {
        return;
      }
      SalaryDataset.EmployeesAccountDistributionRow row = dsSalary.EmployeesAccountDistribution.NewEmployeesAccountDistributionRow();
      row.EmployeeID = nCurrentEmployee;
      row.Period = Globals.Mandate.Period;
      row.WageTypeID = pWageTypeID;
      row[dsSalary.EmployeesAccountDistribution.DebitAccountColumn] = wageType[dsSalary.WageTypes.DebitColumn];
      row[dsSalary.EmployeesAccountDistribution.CreditAccountColumn] = wageType[dsSalary.WageTypes.CreditColumn];
      row.Percentage = dOpen;
      dsSalary.EmployeesAccountDistribution.AddEmployeesAccountDistributionRow(row);
    }

    /// <summary>0 valid; 1 the lines of a wage type don't make 100 %; 2 a line without debit or credit account; 3 a line without a positive share.</summary>
    public int AccountsValidate()
    {
      foreach (DataRowView drv in dvAccounts)
      {
        SalaryDataset.EmployeesAccountDistributionRow row = (SalaryDataset.EmployeesAccountDistributionRow)drv.Row;
        if (IsEmpty(row, dsSalary.EmployeesAccountDistribution.DebitAccountColumn) || IsEmpty(row, dsSalary.EmployeesAccountDistribution.CreditAccountColumn)) return 2;
        if (row.IsPercentageNull() || row.Percentage <= 0m) return 3;
      }
      foreach (DataRowView drv in dvAccounts)
      {
        if (DistributedPercentage(dvAccounts, drv.Row[ColumnAccountsWTId].ToString()) != 100m) return 1;
      }
      return 0;
    }

    public void AccountsCopyClear() { dtCopyAccounts.Clear(); }
    public void AccountsCopyAddRow(object pListObject) { CopyAddRow(dtCopyAccounts, pListObject); }
    public void AccountsPaste() { Paste(dtCopyAccounts, dsSalary.EmployeesAccountDistribution, dsSalary.EmployeesAccountDistribution.AccountDistributionIDColumn); }
    #endregion Accounts

    #region Code lists (departments, cost centres)
    public string CodeListDisplayMember { get { return dsSalary.CodeList.DescriptionColumn.ColumnName; } }
    public string CodeListValueMember { get { return dsSalary.CodeList.CodeIdColumn.ColumnName; } }

    public DataView CodeListGetDepartmentsList()
    {
      return dsSalary.GetDepartments();
    }

    public DataView CodeListGetCostCenterList()
    {
      return dsSalary.GetCostCenters();
    }

    private SalaryDataset.CodeListRow CodeListAdd(string pCodeType, string pDescription)
    {
      SalaryDataset.CodeListRow row = dsSalary.CodeList.NewCodeListRow();
      row.Period = Globals.Mandate.Period;
      row.CodeType = pCodeType;
      row.Description = pDescription.Trim();
      row.MutationDate = DateTime.Today;
      row.UserID = Globals.Mandate.User.UserID;
      dsSalary.CodeList.AddCodeListRow(row);
      CodeListUpdate();
      return row;
    }

    /// <summary>Writes the code list's changes at once, apart from the employee's.</summary>
    private void CodeListUpdate()
    {
      dsSalary.TACodeList.Update(dsSalary.CodeList);
      dsSalary.CodeList.AcceptChanges();
    }

    public void CodeListAddDepartment(string pDescription)
    {
      CodeListAdd(_DEPARTMENT, pDescription);
    }

    /// <summary>Deletes a department no other employee has; false when one has it.</summary>
    public bool CodeListRemoveDepartment(int pCodeID)
    {
      foreach (SalaryDataset.EmployeesRow row in dsSalary.Employees.Rows)
      {
        if (row.RowState != DataRowState.Deleted && row.EmployeeID != nCurrentEmployee && !row.IsDepartmentNull() && row.Department == pCodeID)
        {
          return false;
        }
      }
      SalaryDataset.CodeListRow code = dsSalary.CodeList.FindByCodeIdPeriod(pCodeID, Globals.Mandate.Period);
      if (code == null)
      {
        return false;
      }
      code.Delete();
      CodeListUpdate();
      return true;
    }

    public void CodeListAddNewCostCenter(string pDescription)
    {
      if (pDescription.Trim() != string.Empty)
      {
        CodeListAdd(_COSTCENTRE, pDescription);
      }
    }

    /// <summary>Saves renamed cost centres.</summary>
    public void CodeListUpdateCostCenter()
    {
      CostCenterRemoveBugRows();
      CodeListUpdate();
    }

    /// <summary>
    /// Deletes a cost centre that is used nowhere. Else nothing is deleted and the uses are returned: the personal
    /// cost centre, the employees whose distribution holds it and the wage types that post to it, one per line.
    /// </summary>
    public string CodeListDeleteCostCenter(int pCodeID)
    {
      SalaryDataset.CodeListRow code = dsSalary.CodeList.FindByCodeIdPeriod(pCodeID, Globals.Mandate.Period);
      if (code == null)
      {
        return string.Empty;
      }
      StringBuilder sbUsed = new StringBuilder();
      if (code.CodeType == _PERSONALCOSTCENTRE)
      {
        sbUsed.Append("\n" + code.Description);
      }
      foreach (SalaryDataset.EmployeesCostCentreDistributionRow row in dsSalary.EmployeesCostCentreDistribution.Select(ColumnCostCenterCodeId + " = " + pCodeID.ToString()))
      {
        SalaryDataset.EmployeesRow employee = dsSalary.Employees.FindByEmployeeIDPeriod(row.EmployeeID, Globals.Mandate.Period);
        if (employee != null)
        {
          sbUsed.Append("\n" + employee.EmployeeNumber.Trim() + ", " + employee.LastName + " " + employee.FirstName);
        }
      }
      foreach (SalaryDataset.WageTypesRow row in dsSalary.WageTypes.Select(dsSalary.WageTypes.CostCenterColumn.ColumnName + " = " + pCodeID.ToString()))
      {
        sbUsed.Append("\n" + row.WageTypeNumber + " " + row.Description);
      }
      if (sbUsed.Length == 0)
      {
        code.Delete();
        CodeListUpdate();
      }
      return sbUsed.ToString();
    }
    #endregion Code lists (departments, cost centres)
  }
}
