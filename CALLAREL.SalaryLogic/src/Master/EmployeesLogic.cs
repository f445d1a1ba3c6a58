using System;
using System.Collections;
using System.Data;
using System.Text;

using CALLAREL.Constants;
using CALLAREL.Data.Potpurri;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic.Processing;
using CALLAREL.SalaryLogicB1;

namespace CALLAREL.SalaryLogic.Master
{
  /// <summary>
  /// The employee master data of the current period behind the employee screen: the employees with their change
  /// records (EmployeesMutations, one per suffix, the highest suffix the current one), banks, children, events, cost
  /// centre and account distributions. The whole period is loaded once; LoadRecord points the detail views at one
  /// employee, UpdateRecord writes that employee and his details in one transaction. With a synchronised external
  /// database (B1) the employees are kept in step through B1Helper.
  /// </summary>
  public partial class EmployeesLogic : ISCSBusinessObject
  {
    #region Constants
    internal const string _ENTRY = "Entry";
    internal const string _REENTRY = "ReEntry";
    internal const string _CODECHANGES = "CodeChanges";
    private const string _MODELPREFIX = "M";
    private const string _SYNCHMODIFIED = ">SynchModifiedToShow";
    #endregion

    private SalaryDataset        dsSalary;
    private SalaryDataReader     drSalary;
    private ProcessingHelper     phProcessing;
    private SwissZip             oSwissZip;
    private DataView             dvAllRecords;
    private int                  nCurrentEmployee;
    private string               strLastCopied;
    private int                  nAHVtoSelect;
    private int                  nALVtoSelect;
    private bool                 lAllowKTG;
    private bool                 lAllowUVGZ;
    private ArrayList            listPrintEmployees;

    #region Constructor
    public EmployeesLogic()
    {
      dsSalary = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
      drSalary = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language);
      phProcessing = new ProcessingHelper();
      oSwissZip = new SwissZip(Globals.RootPath);
      strLastCopied = string.Empty;
      listPrintEmployees = new ArrayList();

      FillData();
      InitCopyTables();
      AddDisplayColumns();

      dvAllRecords = new DataView(dsSalary.Employees);
      dvAllRecords.Sort = dsSalary.Employees.EmployeeNumberColumn.ColumnName;
      // The change records of the loaded employee, the current one (highest suffix) first: the screen binds
      // position 0.
      dsSalary.EmployeesMutations.DefaultView.Sort = dsSalary.EmployeesMutations.SuffixColumn.ColumnName + " DESC";
      InitDetailViews();
      SetCurrentEmployee(0);

      lAllowKTG = dsSalary.IsInsuranceFullFilled("KTG");
      lAllowUVGZ = dsSalary.IsInsuranceFullFilled("UVGZ");
    }

    /// <summary>The employees of the period with everything the screen shows of them.</summary>
    private void FillData()
    {
      string strPeriod = Globals.Mandate.Period;
      dsSalary.FillEmployeeTable();
      dsSalary.FillEmployeeMutationsTable();
      dsSalary.FillEmployeeAllBancs();
      dsSalary.TAChildren.Fill(dsSalary.EmployeesChildren, strPeriod);
      dsSalary.TAEvents.Fill(dsSalary.EmployeesEvents, strPeriod);
      dsSalary.TACostCenterDistribution.Fill(dsSalary.EmployeesCostCentreDistribution, strPeriod);
      dsSalary.TAAccountsDistribution.Fill(dsSalary.EmployeesAccountDistribution, strPeriod);
      dsSalary.TAEmployeesWageTypes.FillByPeriod(dsSalary.EmployeesWageTypes, strPeriod);
      dsSalary.FillCodeList();
      dsSalary.FillWageTypes();
      dsSalary.FillContributionsTableByPeriod(strPeriod);
    }

    /// <summary>
    /// Display columns of the distributions: the cost centre's description and the wage type's number and
    /// description, read through relations, so a renamed cost centre shows at once.
    /// </summary>
    private void AddDisplayColumns()
    {
      DataRelation relCostCentre = dsSalary.Relations.Add("CodeList_EmployeesCostCentreDistribution",
        new DataColumn[] { dsSalary.CodeList.CodeIdColumn, dsSalary.CodeList.PeriodColumn },
        new DataColumn[] { dsSalary.EmployeesCostCentreDistribution.CodeIdColumn, dsSalary.EmployeesCostCentreDistribution.PeriodColumn }, false);
      dsSalary.EmployeesCostCentreDistribution.Columns.Add(ColumnCostCenterDescription, typeof(string), "Parent(" + relCostCentre.RelationName + ")." + dsSalary.CodeList.DescriptionColumn.ColumnName);

      DataRelation relAccounts = dsSalary.Relations.Add("WageTypes_EmployeesAccountDistribution",
        new DataColumn[] { dsSalary.WageTypes.WageTypeIDColumn, dsSalary.WageTypes.PeriodColumn },
        new DataColumn[] { dsSalary.EmployeesAccountDistribution.WageTypeIDColumn, dsSalary.EmployeesAccountDistribution.PeriodColumn }, false);
      dsSalary.EmployeesAccountDistribution.Columns.Add(ColumnAccountsWTNumber, typeof(string), "Parent(" + relAccounts.RelationName + ")." + dsSalary.WageTypes.WageTypeNumberColumn.ColumnName);
      dsSalary.EmployeesAccountDistribution.Columns.Add(ColumnAccountsWTDescritpion, typeof(string), "Parent(" + relAccounts.RelationName + ")." + dsSalary.WageTypes.DescriptionColumn.ColumnName);

      string strWageTypes = "Parent(" + dsSalary.Relations["WageTypes_EmployeesWageTypes"].RelationName + ").";
      dsSalary.EmployeesWageTypes.Columns.Add(ColumnAccountsWTNumber, typeof(string), strWageTypes + dsSalary.WageTypes.WageTypeNumberColumn.ColumnName);
      dsSalary.EmployeesWageTypes.Columns.Add(ColumnAccountsWTDescritpion, typeof(string), strWageTypes + dsSalary.WageTypes.DescriptionColumn.ColumnName);
    }
    #endregion Constructor

    #region Column names
    public string ColumnEmployeeId { get { return dsSalary.Employees.EmployeeIDColumn.ColumnName; } }
    public string ColumnEmployeesPersonalNumber { get { return dsSalary.Employees.EmployeeNumberColumn.ColumnName; } }
    public string ColumnEmployeesTitle { get { return dsSalary.Employees.TitleColumn.ColumnName; } }
    public string ColumnEmployeesFirstName { get { return dsSalary.Employees.FirstNameColumn.ColumnName; } }
    public string ColumnEmployeesLastName { get { return dsSalary.Employees.LastNameColumn.ColumnName; } }
    public string ColumnEmployeesAddressLine1 { get { return dsSalary.Employees.AdressLine1Column.ColumnName; } }
    public string ColumnEmployeesAddressLine2 { get { return dsSalary.Employees.AdressLine2Column.ColumnName; } }
    public string ColumnEmployeesNameAddressLine5 { get { return dsSalary.Employees.AdressLine5Column.ColumnName; } }
    public string ColumnEmployeesPhone { get { return dsSalary.Employees.PhoneColumn.ColumnName; } }
    public string ColumnEmployeesCellPhone { get { return dsSalary.Employees.CellPhoneColumn.ColumnName; } }
    public string ColumnEmployeesEmail { get { return dsSalary.Employees.EmailColumn.ColumnName; } }
    public string ColumnEmployeesBirthday { get { return dsSalary.Employees.BirthdayColumn.ColumnName; } }
    public string ColumnEmployeesSex { get { return dsSalary.Employees.SexColumn.ColumnName; } }
    public string ColumnEmployeesCivilState { get { return dsSalary.Employees.CivilStateColumn.ColumnName; } }
    public string ColumnEmployeesNationality { get { return dsSalary.Employees.NationalityColumn.ColumnName; } }
    public string ColumnEmployeesOrigin { get { return dsSalary.Employees.OriginColumn.ColumnName; } }
    public string ColumnEmployeesLanguage { get { return dsSalary.Employees.LanguageColumn.ColumnName; } }
    public string ColumnEmployeesAHVNumber { get { return dsSalary.Employees.AHVNumberColumn.ColumnName; } }
    public string ColumnEmployeesSVNNumber { get { return dsSalary.Employees.SVNumberColumn.ColumnName; } }
    public string ColumnEmployeesBVGNumber { get { return dsSalary.Employees.BVGNumberColumn.ColumnName; } }
    public string ColumnEmployeesEntryDate { get { return dsSalary.Employees.EntryDateColumn.ColumnName; } }
    public string ColumnEmployeesRetireDate { get { return dsSalary.Employees.RetireDateColumn.ColumnName; } }
    public string ColumnEmployeesDepartment { get { return dsSalary.Employees.DepartmentColumn.ColumnName; } }
    public string ColumnEmployeesModel { get { return dsSalary.Employees.ModelColumn.ColumnName; } }
    public string ColumnEmployeesCurrentlyPayed { get { return dsSalary.Employees.CurrentlyPayedColumn.ColumnName; } }
    public string ColumnEmployeesTrainee { get { return dsSalary.Employees.TraineeColumn.ColumnName; } }
    public string ColumnEmployeesNotes { get { return dsSalary.Employees.NotesColumn.ColumnName; } }
    public string ColumnEmployeesPicture { get { return dsSalary.Employees.PictureColumn.ColumnName; } }
    public string ColumnEmployeesSingleParent { get { return dsSalary.Employees.SingleParentColumn.ColumnName; } }
    public string ColumnEmployeesActivity { get { return dsSalary.Employees.ActivityColumn.ColumnName; } }
    public string ColumnEmployeesEducationLevel { get { return dsSalary.Employees.EducationLevelColumn.ColumnName; } }
    public string ColumnEmployeesProfessionalPosition { get { return dsSalary.Employees.ProfessionalPositionColumn.ColumnName; } }
    public string ColumnEmployeesRequiredCapabilities { get { return dsSalary.Employees.RequiredCapabilitiesColumn.ColumnName; } }
    public string ColumnEmployeesResidencePermit { get { return dsSalary.Employees.ResidencePermitColumn.ColumnName; } }
    public string ColumnEmployeesWageForm { get { return dsSalary.Employees.WageFormColumn.ColumnName; } }
    public string ColumnEmployeesHoursPerWeek { get { return dsSalary.Employees.HoursPerWeekColumn.ColumnName; } }
    public string ColumnEmployeesLessonsPerWeek { get { return dsSalary.Employees.LessonsPerWeekColumn.ColumnName; } }
    // Wage certificate
    public string ColumnEmployeesRemarks { get { return dsSalary.Employees.RemarksColumn.ColumnName; } }
    public string ColumnEmployeesExpenses { get { return dsSalary.Employees.ChargesColumn.ColumnName; } }
    public string ColumnEmployeesCertificateRental { get { return dsSalary.Employees.CertificateRentalColumn.ColumnName; } }
    public string ColumnEmployeesChildrenCheques { get { return dsSalary.Employees.ChildrenChequesColumn.ColumnName; } }
    public string ColumnEmployeesExpatriates { get { return dsSalary.Employees.ExpatriatesColumn.ColumnName; } }
    public string ColumnEmployeesExpenseGuidance52 { get { return dsSalary.Employees.ExpenseGuidance52Column.ColumnName; } }
    public string ColumnEmployeesExpenseRegulation { get { return dsSalary.Employees.ExpenseRegulationColumn.ColumnName; } }
    public string ColumnEmployeesExpenseRegulationCanton { get { return dsSalary.Employees.ExpenseRegulationCantonColumn.ColumnName; } }
    public string ColumnEmployeesExpenseRegulationDate { get { return dsSalary.Employees.ExpenseRegulationDateColumn.ColumnName; } }
    public string ColumnEmployeesFreeTransports { get { return dsSalary.Employees.FreeTransportColumn.ColumnName; } }
    public string ColumnEmployeesLunchCheques { get { return dsSalary.Employees.LunchChequesColumn.ColumnName; } }
    public string ColumnEmployeesTravelCharges { get { return dsSalary.Employees.TravelChargesColumn.ColumnName; } }
    public string ColumnEmployeesIncomesApproved { get { return dsSalary.Employees.IncomesApprovedColumn.ColumnName; } }
    public string ColumnEmployeesIncomesApprovedCanton { get { return dsSalary.Employees.IncomesApprovedCantonColumn.ColumnName; } }
    public string ColumnEmployeesIncomesApprovedDate { get { return dsSalary.Employees.IncomesApprovedDateColumn.ColumnName; } }
    public string ColumnEmployeesIncomesInterdiction { get { return dsSalary.Employees.IncomesInterdictionColumn.ColumnName; } }
    public string ColumnEmployeesIncomesNotQuoted { get { return dsSalary.Employees.IncomesNotQuotedColumn.ColumnName; } }
    public string ColumnEmployeesIncomesNotValuable { get { return dsSalary.Employees.IncomesNotValuableColumn.ColumnName; } }
    public string ColumnEmployeesIncomesRights { get { return dsSalary.Employees.IncomesRightsColumn.ColumnName; } }
    public string ColumnEmployeesIncomesThirdParties { get { return dsSalary.Employees.IncomesThirdPartiesColumn.ColumnName; } }
    public string ColumnEmployeesIncomesThirdPartiesName { get { return dsSalary.Employees.IncomesThirdPartiesNameColumn.ColumnName; } }
    public string ColumnEmployeesOtherIncomes { get { return dsSalary.Employees.OtherIncomesColumn.ColumnName; } }
    public string ColumnEmployeesRelocation { get { return dsSalary.Employees.RelocationColumn.ColumnName; } }
    public string ColumnEmployeesRelocationAmount { get { return dsSalary.Employees.RelocationAmountColumn.ColumnName; } }
    public string ColumnEmployeesVeichleClarify { get { return dsSalary.Employees.VeichleClarifyColumn.ColumnName; } }
    public string ColumnEmployeesVeichleRegulation { get { return dsSalary.Employees.VeichleRegulationColumn.ColumnName; } }
    public string ColumnEmployeesVeichleRegulationCanton { get { return dsSalary.Employees.VeichleRegulationCantonColumn.ColumnName; } }
    public string ColumnEmployeesVeichleRegulationDate { get { return dsSalary.Employees.VeichleRegulationDateColumn.ColumnName; } }
    // Change record (EmployeesMutations)
    public string ColumnMutationAHVcode { get { return dsSalary.EmployeesMutations.AHVCodeColumn.ColumnName; } }
    public string ColumnMutationALVcode { get { return dsSalary.EmployeesMutations.ALVCodeColumn.ColumnName; } }
    public string ColumnMutationUVGcode { get { return dsSalary.EmployeesMutations.UVGCodeColumn.ColumnName; } }
    public string ColumnMutationUVGcategory { get { return dsSalary.EmployeesMutations.UVGCatColumn.ColumnName; } }
    public string ColumnMutationBVGcode { get { return dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName; } }
    public string ColumnMutationKTGcode { get { return dsSalary.EmployeesMutations.KTGCodeColumn.ColumnName; } }
    public string ColumnMutationUVGZcode1 { get { return dsSalary.EmployeesMutations.UVGZCode1Column.ColumnName; } }
    public string ColumnMutationUVGZcode2 { get { return dsSalary.EmployeesMutations.UVGZCode2Column.ColumnName; } }
    public string ColumnMutationWithholdCategory { get { return dsSalary.EmployeesMutations.WithHoldCatColumn.ColumnName; } }
    public string ColumnMutationWithholdCode { get { return dsSalary.EmployeesMutations.WithHoldCodeColumn.ColumnName; } }
    public string ColumnMutationWorkingCanton { get { return dsSalary.EmployeesMutations.WorkingCantonColumn.ColumnName; } }
    public string ColumnMutationWorkingCity { get { return dsSalary.EmployeesMutations.WorkplaceCityColumn.ColumnName; } }
    public string ColumnMutationWorkingZip { get { return dsSalary.EmployeesMutations.WorkplaceZipColumn.ColumnName; } }
    public string ColumnMutationResidenceCanton { get { return dsSalary.EmployeesMutations.ResidenceCantonColumn.ColumnName; } }
    public string ColumnMutationResidenceZip { get { return dsSalary.EmployeesMutations.ResidenceZipColumn.ColumnName; } }
    public string ColumnMutationResidenceCity { get { return dsSalary.EmployeesMutations.ResidenceCityColumn.ColumnName; } }
    public string ColumnMutationOccupationGrade { get { return dsSalary.EmployeesMutations.OccupationGradeColumn.ColumnName; } }
    #endregion Column names

    #region Current employee
    /// <summary>The employee LoadRecord (or AddNew, CopyRecord) made current; null when there is none.</summary>
    private SalaryDataset.EmployeesRow CurrentEmployee
    {
      get { return dsSalary.Employees.FindByEmployeeIDPeriod(nCurrentEmployee, Globals.Mandate.Period); }
    }

    /// <summary>The current change record of the current employee: the one with the highest suffix.</summary>
    private SalaryDataset.EmployeesMutationsRow CurrentMutation
    {
      get
      {
        DataView dvMutations = dsSalary.EmployeesMutations.DefaultView;
        return dvMutations.Count > 0 ? (SalaryDataset.EmployeesMutationsRow)dvMutations[0].Row : null;
      }
    }

    /// <summary>Points every detail view of the screen at one employee.</summary>
    private void SetCurrentEmployee(int pEmployeeID)
    {
      nCurrentEmployee = pEmployeeID;
      string strFilter = dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + pEmployeeID.ToString();
      dsSalary.EmployeesMutations.DefaultView.RowFilter = strFilter;
      SetDetailFilters(strFilter, pEmployeeID);
    }

    private static bool IsEmpty(DataRow pRow, DataColumn pColumn)
    {
      return pRow.IsNull(pColumn) || pRow[pColumn].ToString().Trim() == string.Empty;
    }

    private string Translate(string pMessage)
    {
      return Globals.Translator.TranslateMessage(GetType().ToString(), pMessage, Globals.Mandate.Language);
    }

    /// <summary>Marks a changed or new row with today and the user.</summary>
    private static void Stamp(DataRow pRow)
    {
      if (pRow.RowState == DataRowState.Added || pRow.RowState == DataRowState.Modified)
      {
        pRow["MutationDate"] = DateTime.Today;
        pRow["UserID"] = Globals.Mandate.User.UserID;
      }
    }
    #endregion Current employee

    #region Employees
    public bool EmployeesCurrentlyPayed
    {
      get
      {
        SalaryDataset.EmployeesRow row = CurrentEmployee;
        return row != null && !row.IsCurrentlyPayedNull() && row.CurrentlyPayed;
      }
      set
      {
        SalaryDataset.EmployeesRow row = CurrentEmployee;
        if (row != null)
        {
          row.CurrentlyPayed = value;
        }
      }
    }

    /// <summary>True when pay slips of the employee are posted in the period.</summary>
    public bool EmployeesHasEntries
    {
      get
      {
        SalaryDataset.EmployeesRow row = CurrentEmployee;
        return row != null && row.RowState != DataRowState.Added && drSalary.CountEmployeesEntries(row.EmployeeID) > 0;
      }
    }

    /// <summary>True for an employee who left and whose leaving is posted: not paid, his current record ended.</summary>
    public bool EmployeesHasCompletelyRetired
    {
      get { return !EmployeesCurrentlyPayed && !MutationIsToDateEmpty; }
    }

    public int EmployeesAHVtoSelect
    {
      get { return nAHVtoSelect; }
    }

    public int EmployeesALVtoSelect
    {
      get { return nALVtoSelect; }
    }

    public bool AllowKTG
    {
      get { return lAllowKTG; }
    }

    public bool AllowUVGZ
    {
      get { return lAllowUVGZ; }
    }

    public EmployeesDatabrowserLogic GetEmployeesDataBrowserLogic()
    {
      return new EmployeesDatabrowserLogic(dsSalary);
    }

    /// <summary>The browser shows the models (template employees) only when asked.</summary>
    public void EmployeesShowModels(bool pShowModels)
    {
      dvAllRecords.RowFilter = pShowModels ? string.Empty : dsSalary.Employees.ModelColumn.ColumnName + " = false";
    }

    /// <summary>Position of the employee with the number in the browser, or -1.</summary>
    public int GetByEmployeeNumber(string pEmployeeNumber)
    {
      for (int i = 0; i < dvAllRecords.Count; i++)
      {
        if (dvAllRecords[i][dsSalary.Employees.EmployeeNumberColumn.ColumnName].ToString().Trim() == pEmployeeNumber.Trim())
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>Position of the loaded employee in the browser, which sorts a saved employee in by his number.</summary>
    public int EmployeesCurrentPosition
    {
      get { return GetByEmployeeNumber(CurrentEmployee.EmployeeNumber); }
    }

    public void SetEmployeeNumber(int pBindingPosition, string pEmployeeNumber)
    {
      dvAllRecords[pBindingPosition][dsSalary.Employees.EmployeeNumberColumn.ColumnName] = pEmployeeNumber;
    }

    /// <summary>Empties a column of the current employee (a date cleared on the screen).</summary>
    public void EmployeesSetValueNull(string pColumnName)
    {
      SalaryDataset.EmployeesRow row = CurrentEmployee;
      if (row != null && dsSalary.Employees.Columns.Contains(pColumnName))
      {
        row[pColumnName] = DBNull.Value;
      }
    }

    public void EmployeesImageChange(byte[] pPicture)
    {
      CurrentEmployee[dsSalary.Employees.PictureColumn] = pPicture;
    }

    /// <summary>
    /// The postal code of the residence: the city and tax canton follow from it, in the current change record
    /// and in the employee's address.
    /// </summary>
    public void EmployeesZipEntered(string pZip)
    {
      SalaryDataset.EmployeesMutationsRow mutation = CurrentMutation;
      SalaryDataset.EmployeesRow employee = CurrentEmployee;
      string strCity = oSwissZip.GetCityByZip(pZip);
      string strCanton = oSwissZip.GetCantonByZip(pZip);
      if (mutation != null)
      {
        SetIfChanged(mutation, dsSalary.EmployeesMutations.ResidenceZipColumn, pZip);
        if (strCity != string.Empty) SetIfChanged(mutation, dsSalary.EmployeesMutations.ResidenceCityColumn, strCity);
        if (strCanton != string.Empty) SetIfChanged(mutation, dsSalary.EmployeesMutations.ResidenceCantonColumn, strCanton);
      }
      SetIfChanged(employee, dsSalary.Employees.PostalCodeColumn, pZip);
      if (strCity != string.Empty) SetIfChanged(employee, dsSalary.Employees.CityColumn, strCity);
    }

    private static void SetIfChanged(DataRow pRow, DataColumn pColumn, object pValue)
    {
      if (!pRow[pColumn].Equals(pValue))
      {
        pRow[pColumn] = pValue;
      }
    }

    /// <summary>
    /// The AHV and ALV codes a birthday gives (as positions in the code lists 0, 1, 2): not liable before the year
    /// the employee reaches the AHV duty age, pensioner (with free amount, no ALV) from the month after reaching
    /// the pension age of his sex, liable in between. The ages come from the period's contributions AHVDUTY, AHVM
    /// and AHVF.
    /// </summary>
    public void EmployeesBirthdayChanged(DateTime pBirthday)
    {
      int nYear = Globals.Mandate.StartDate.Year;
      int nAge = nYear - pBirthday.Year;
      SalaryDataset.EmployeesRow employee = CurrentEmployee;
      bool lWoman = employee != null && employee.Sex.ToUpper() == "F";
      int nDuty = ContributionAge("AHVDUTY", 0);
      int nPension = ContributionAge(lWoman ? "AHVF" : "AHVM", int.MaxValue);
      int nMonth = phProcessing.CurrentElaborationMonth();

      if (nAge < nDuty)
      {
        nAHVtoSelect = 0;
        nALVtoSelect = 0;
      }
      else if (nAge > nPension || (nAge == nPension && pBirthday.Month < nMonth))
      {
        nAHVtoSelect = 2;
        nALVtoSelect = 0;
      }
      else
      {
        nAHVtoSelect = 1;
        nALVtoSelect = 1;
      }
    }

    private int ContributionAge(string pContributionType, int pWhenMissing)
    {
      SalaryDataset.ContributionsRow row = dsSalary.Contributions.FindByPeriodContributionType(Globals.Mandate.Period, pContributionType);
      return row == null || row.IsValueNull() ? pWhenMissing : (int)row.Value;
    }

    /// <summary>Where else the current employee's personal number is used ("number, name" lines), or empty.</summary>
    public string EmployeesCheckPesonalNumber()
    {
      SalaryDataset.EmployeesRow employee = CurrentEmployee;
      if (employee == null || IsEmpty(employee, dsSalary.Employees.EmployeeNumberColumn))
      {
        return string.Empty;
      }
      StringBuilder sbUsed = new StringBuilder();
      foreach (SalaryDataset.EmployeesRow row in dsSalary.Employees.Rows)
      {
        if (row.RowState != DataRowState.Deleted && row != employee && row.EmployeeNumber.Trim() == employee.EmployeeNumber.Trim())
        {
          sbUsed.Append(row.EmployeeNumber.Trim() + ", " + row.LastName + " " + row.FirstName + "\n");
        }
      }
      return sbUsed.ToString();
    }

    /// <summary>The next free personal number of a model: M01, M02 ...</summary>
    public string EmployeesGetNewModelNumber()
    {
      int n = 1;
      while (IsEmployeeNumberUsed(_MODELPREFIX + n.ToString("00")))
      {
        n++;
      }
      return _MODELPREFIX + n.ToString("00");
    }

    private bool IsEmployeeNumberUsed(string pNumber)
    {
      foreach (SalaryDataset.EmployeesRow row in dsSalary.Employees.Rows)
      {
        if (row.RowState != DataRowState.Deleted && row.EmployeeNumber.Trim() == pNumber)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// The personal number of a new employee: with a synchronised external database the number that database
    /// replaces, else the highest numeric number of the employees plus one, as wide as that number.
    /// </summary>
    private string GetNewEmployeeNumber()
    {
      if (Globals.Mandate.SychronizeExternalDB)
      {
        return "99999";
      }
      long nMax = 0;
      int nWidth = 1;
      foreach (SalaryDataset.EmployeesRow row in dsSalary.Employees.Rows)
      {
        long nNumber;
        if (row.RowState != DataRowState.Deleted && !row.Model && long.TryParse(row.EmployeeNumber.Trim(), out nNumber) && nNumber >= nMax)
        {
          nMax = nNumber;
          nWidth = row.EmployeeNumber.Trim().Length;
        }
      }
      string strNumber;
      do
      {
        nMax++;
        strNumber = nMax.ToString().PadLeft(nWidth, '0');
      }
      while (IsEmployeeNumberUsed(strNumber));
      return strNumber;
    }

    /// <summary>The canton of the mandate's postal code.</summary>
    public string GetMandateCanton()
    {
      return oSwissZip.GetCantonByZip(Globals.Mandate.Zip);
    }

    /// <summary>
    /// The codes of a kind of contribution for a combo box (columns Value, Display): the period's BVG, KTG, UVGZ
    /// codes and UVG categories without their prefix, or the withholding tax codes (QST); with a first empty choice
    /// when asked.
    /// </summary>
    public DataTable ContributionGetCodes(int pContributionType, bool pWithEmpty)
    {
      DataTable dtCodes = new DataTable("Codes");
      dtCodes.Columns.Add("Value", typeof(string));
      dtCodes.Columns.Add("Display", typeof(string));
      if (pWithEmpty)
      {
        dtCodes.Rows.Add(string.Empty, General.ComboFirstChoiceNone[Globals.Mandate.Language]);
      }

      string strPrefix = string.Empty;
      switch ((General.ContributionType)pContributionType)
      {
        case General.ContributionType.BVG:   strPrefix = "BVG";  break;
        case General.ContributionType.KTG:   strPrefix = "KTG";  break;
        case General.ContributionType.UVG:   strPrefix = "NBUV"; break;
        case General.ContributionType.UVGZ1:
        case General.ContributionType.UVGZ2: strPrefix = "UVGZ"; break;
        case General.ContributionType.QST:
          foreach (DataRow row in drSalary.GetWithholdAllTaxCodes().Rows)
          {
            dtCodes.Rows.Add(row["Value"].ToString().Trim(), row["Value"].ToString().Trim());
          }
          return dtCodes;
      }

      DataView dvContributions = new DataView(dsSalary.Contributions, string.Empty, dsSalary.Contributions.ContributionTypeColumn.ColumnName, DataViewRowState.CurrentRows);
      foreach (DataRowView drv in dvContributions)
      {
        SalaryDataset.ContributionsRow row = (SalaryDataset.ContributionsRow)drv.Row;
        string strType = row.ContributionType.Trim();
        if (strType.StartsWith(strPrefix) && strType.Length > strPrefix.Length)
        {
          string strCode = strType.Substring(strPrefix.Length);
          dtCodes.Rows.Add(strCode, (strCode + " " + row.Description).Trim());
        }
      }
      return dtCodes;
    }
    #endregion Employees

    #region Created wages
    /// <summary>True when a pay slip of the current employee is created (not posted) and his data is changed.</summary>
    public bool CreatedWagesCheckIfMustDelete()
    {
      return HasChanges() && phProcessing.GetEmployeesWithCreatedWages(dsSalary.Employees).Contains(nCurrentEmployee);
    }

    /// <summary>Drops the current employee's created pay slip; true while pay slips of others remain created.</summary>
    public bool CreatedWagesDelete()
    {
      ArrayList listCreated = phProcessing.GetEmployeesWithCreatedWages(dsSalary.Employees);
      listCreated.Remove(nCurrentEmployee);
      phProcessing.SaveEmployeesWithCreatedWages(listCreated, dsSalary);
      return listCreated.Count > 0;
    }
    #endregion Created wages

    #region External database (B1)
    /// <summary>
    /// Synchronises the employees with the external database (B1Helper): employees there and not here are added
    /// with an entry record, changed values are taken over (the employee with the given number keeps his own and
    /// hands them on). Returns the added employees ("number, name" lines) and, after the marker
    /// ">SynchModifiedToShow", the changes the external database took; empty when nothing happened.
    /// </summary>
    public string CheckAndSynchronize(string pEmployeeNumber)
    {
      if (!Globals.Mandate.SychronizeExternalDB)
      {
        return string.Empty;
      }
      string strModified = string.Empty;
      StringBuilder sbAdded = new StringBuilder();
      DataTable dtToAdd = B1Helper.SyncCallarelEmployee(dsSalary.Employees, pEmployeeNumber, ref strModified);

      foreach (DataRow external in dtToAdd.Rows)
      {
        SalaryDataset.EmployeesRow row = NewEmployee();
        row.EmployeeNumber = external[B1Helper.EmployeeNumberColumnName].ToString();
        row.FirstName = external[B1Helper.FirstNameColumnName].ToString();
        row.LastName = external[B1Helper.LastNameColumnName].ToString();
        row.AdressLine1 = external[B1Helper.AddressLine1ColumnName].ToString();
        row.AdressLine2 = external[B1Helper.AddressLine2ColumnName].ToString();
        row.PostalCode = external[B1Helper.PostalCodeColumnName].ToString();
        row.City = external[B1Helper.CityColumnName].ToString();
        row.Phone = external[B1Helper.PhoneColumnName].ToString();
        row.CellPhone = external[B1Helper.CellPhoneColumnName].ToString();
        row.Email = external[B1Helper.EmailColumnName].ToString();
        row.Sex = external[B1Helper.SexColumnName].ToString();
        DateTime dDate;
        if (DateTime.TryParse(external[B1Helper.BirthdayColumnName].ToString(), out dDate)) row.Birthday = dDate;
        if (DateTime.TryParse(external[B1Helper.EntryDateColumnName].ToString(), out dDate)) row.EntryDate = dDate;
        if (DateTime.TryParse(external[B1Helper.RetireDateColumnName].ToString(), out dDate)) row.RetireDate = dDate;
        SalaryDataset.EmployeesMutationsRow mutation = NewEntryMutation(row);
        mutation.ResidenceZip = row.PostalCode;
        mutation.ResidenceCity = row.City;
        if (!row.IsEntryDateNull()) mutation.FromDate = row.EntryDate;
        sbAdded.Append("\n" + row.EmployeeNumber + ", " + row.LastName + " " + row.FirstName);
      }

      if (dsSalary.HasChanges())
      {
        foreach (SalaryDataset.EmployeesRow row in dsSalary.Employees.Rows)
        {
          Stamp(row);
        }
        Save(null);
      }

      string strInfo = sbAdded.ToString().TrimStart('\n');
      if (strModified.Trim() != string.Empty)
      {
        strInfo = (strInfo == string.Empty ? string.Empty : strInfo + "\n") + _SYNCHMODIFIED + strModified;
      }
      return strInfo;
    }
    #endregion External database (B1)

    #region ISCSBusinessObject
    public DataView GetAllRecords()
    {
      return dvAllRecords;
    }

    public void LoadRecord(int pBindingPosition)
    {
      SetCurrentEmployee((int)dvAllRecords[pBindingPosition][dsSalary.Employees.EmployeeIDColumn.ColumnName]);
    }

    public void ActivateRecord(int pBindingPostion)
    {
    }

    public bool HasChanges()
    {
      return dsSalary.HasChanges();
    }

    public void DiscardChanges()
    {
      dsSalary.RejectChanges();
    }

    /// <summary>A new employee, paid from his entry, with his entry record; it is listed first (empty number).</summary>
    public void AddNew()
    {
      SalaryDataset.EmployeesRow row = NewEmployee();
      NewEntryMutation(row);
      SetCurrentEmployee(row.EmployeeID);
    }

    private SalaryDataset.EmployeesRow NewEmployee()
    {
      SalaryDataset.EmployeesRow row = dsSalary.Employees.NewEmployeesRow();
      row.Period = Globals.Mandate.Period;
      row.EmployeeNumber = string.Empty;
      row.FirstName = string.Empty;
      row.LastName = string.Empty;
      row.Language = Globals.Mandate.Language;
      row.Nationality = "CH";
      row.Model = false;
      row.CurrentlyPayed = true;
      row.MutationDate = DateTime.Today;
      row.UserID = Globals.Mandate.User.UserID;
      dsSalary.Employees.AddEmployeesRow(row);
      return row;
    }

    /// <summary>The entry record (suffix 0) of a new employee: liable to AHV, ALV and UVG, working at the mandate's place.</summary>
    private SalaryDataset.EmployeesMutationsRow NewEntryMutation(SalaryDataset.EmployeesRow pEmployee)
    {
      SalaryDataset.EmployeesMutationsRow mutation = dsSalary.EmployeesMutations.NewEmployeesMutationsRow();
      mutation.EmployeeID = pEmployee.EmployeeID;
      mutation.Suffix = 0;
      mutation.Period = Globals.Mandate.Period;
      mutation.MutationType = _ENTRY;
      mutation.AHVCode = "1";
      mutation.ALVCode = "1";
      mutation.UVGCode = "1";
      DataTable dtCategories = ContributionGetCodes((int)General.ContributionType.UVG, false);
      if (dtCategories.Rows.Count > 0)
      {
        mutation.UVGCat = dtCategories.Rows[0]["Value"].ToString();
      }
      mutation.WithHoldCat = "0";
      mutation.WorkingCanton = GetMandateCanton();
      mutation[dsSalary.EmployeesMutations.WorkplaceZipColumn] = Globals.Mandate.Zip;
      mutation.WorkplaceCity = Globals.Mandate.City;
      mutation.OccupationGrade = 100m;
      mutation.MutationDate = DateTime.Today;
      mutation.UserID = Globals.Mandate.User.UserID;
      dsSalary.EmployeesMutations.AddEmployeesMutationsRow(mutation);
      return mutation;
    }

    /// <summary>
    /// The required fields still empty and the fields with a wrong value (column names, which the screen marks), and
    /// the keys of the wage certificate rules: "ExpenseRegulation" (approved expense rules without canton or date),
    /// "ExpenseGuidance52" (guidance 52 together with approved expense rules), "LessonsPerWeek" (hours and lessons
    /// per week both given).
    /// </summary>
    public ArrayList ValidateRecord(int pBindingPosition)
    {
      ArrayList alColumns = new ArrayList();
      SalaryDataset.EmployeesRow employee = EditedEmployee(pBindingPosition);
      SalaryDataset.EmployeesDataTable dtEmployees = dsSalary.Employees;

      foreach (DataColumn dc in new DataColumn[] { dtEmployees.EmployeeNumberColumn, dtEmployees.FirstNameColumn, dtEmployees.LastNameColumn,
                                                   dtEmployees.BirthdayColumn, dtEmployees.SexColumn, dtEmployees.EntryDateColumn, dtEmployees.LanguageColumn })
      {
        if (IsEmpty(employee, dc)) alColumns.Add(dc.ColumnName);
      }
      if (!IsEmpty(employee, dtEmployees.SVNumberColumn) && !CheckSVNumber(employee.SVNumber))
      {
        alColumns.Add(dtEmployees.SVNumberColumn.ColumnName);
      }
      if (!IsEmpty(employee, dtEmployees.AHVNumberColumn) && !CheckAHVNumber(employee.AHVNumber))
      {
        alColumns.Add(dtEmployees.AHVNumberColumn.ColumnName);
      }

      SalaryDataset.EmployeesMutationsRow mutation = GetCurrentMutation(employee.EmployeeID);
      if (mutation != null)
      {
        SalaryDataset.EmployeesMutationsDataTable dtMutations = dsSalary.EmployeesMutations;
        foreach (DataColumn dc in new DataColumn[] { dtMutations.AHVCodeColumn, dtMutations.ALVCodeColumn, dtMutations.UVGCodeColumn, dtMutations.UVGCatColumn,
                                                     dtMutations.WithHoldCatColumn, dtMutations.WorkingCantonColumn, dtMutations.OccupationGradeColumn })
        {
          if (IsEmpty(mutation, dc)) alColumns.Add(dc.ColumnName);
        }
        if (mutation.WithHoldCat.Trim() == "1" && IsEmpty(mutation, dtMutations.WithHoldCodeColumn))
        {
          alColumns.Add(dtMutations.WithHoldCodeColumn.ColumnName);
        }
      }

      // Wage certificate
      if (!employee.IsExpenseRegulationNull() && employee.ExpenseRegulation)
      {
        if (IsEmpty(employee, dtEmployees.ExpenseRegulationCantonColumn) || employee.IsExpenseRegulationDateNull())
        {
          alColumns.Add(dtEmployees.ExpenseRegulationColumn.ColumnName);
          if (IsEmpty(employee, dtEmployees.ExpenseRegulationCantonColumn)) alColumns.Add(dtEmployees.ExpenseRegulationCantonColumn.ColumnName);
          if (employee.IsExpenseRegulationDateNull()) alColumns.Add(dtEmployees.ExpenseRegulationDateColumn.ColumnName);
        }
        if (!employee.IsExpenseGuidance52Null() && employee.ExpenseGuidance52)
        {
          alColumns.Add(dtEmployees.ExpenseGuidance52Column.ColumnName);
        }
      }
      if (!employee.IsHoursPerWeekNull() && employee.HoursPerWeek > 0 && !employee.IsLessonsPerWeekNull() && employee.LessonsPerWeek > 0)
      {
        alColumns.Add(dtEmployees.LessonsPerWeekColumn.ColumnName);
      }
      return alColumns;
    }

    /// <summary>
    /// A social insurance number (AHV-13): 13 digits (dots may separate them), starting with the country code 756,
    /// the last one the EAN-13 check digit of the others.
    /// </summary>
    internal static bool CheckSVNumber(string pNumber)
    {
      string strDigits = pNumber.Replace(".", string.Empty).Trim();
      if (strDigits.Length != 13 || !strDigits.StartsWith("756"))
      {
        return false;
      }
      int nSum = 0;
      for (int i = 0; i < 12; i++)
      {
        if (!char.IsDigit(strDigits[i])) return false;
        nSum += (strDigits[i] - '0') * (i % 2 == 0 ? 1 : 3);
      }
      return char.IsDigit(strDigits[12]) && (10 - nSum % 10) % 10 == strDigits[12] - '0';
    }

    /// <summary>An old AHV number: 11 digits (dots may separate them) of the form 999.99.999.999, as CheckIntegrity reads them.</summary>
    internal static bool CheckAHVNumber(string pNumber)
    {
      return System.Text.RegularExpressions.Regex.IsMatch(pNumber.Replace(".", string.Empty).Trim(), "^[1-9][0-9]{4}[1-8][0-9]{5}$");
    }

    private SalaryDataset.EmployeesMutationsRow GetCurrentMutation(int pEmployeeID)
    {
      SalaryDataset.EmployeesMutationsRow current = null;
      foreach (SalaryDataset.EmployeesMutationsRow row in dsSalary.EmployeesMutations.Rows)
      {
        if (row.RowState != DataRowState.Deleted && row.EmployeeID == pEmployeeID && (current == null || row.Suffix > current.Suffix))
        {
          current = row;
        }
      }
      return current;
    }

    /// <summary>
    /// Saves the employee at the position with his change records and details. His address follows the residence
    /// of the current record; a record that starts an employment and has no postings starts at the entry date.
    /// </summary>
    public void UpdateRecord(int pBindingPosition)
    {
      SalaryDataset.EmployeesRow employee = EditedEmployee(pBindingPosition);
      employee.EndEdit();
      BlankToNull(employee);
      SalaryDataset.EmployeesMutationsRow mutation = GetCurrentMutation(employee.EmployeeID);
      if (mutation != null)
      {
        BlankToNull(mutation);
        if (!mutation.IsResidenceZipNull()) SetIfChanged(employee, dsSalary.Employees.PostalCodeColumn, mutation.ResidenceZip);
        if (!mutation.IsResidenceCityNull()) SetIfChanged(employee, dsSalary.Employees.CityColumn, mutation.ResidenceCity);
        if (!employee.IsEntryDateNull() && mutation.MutationType != _CODECHANGES && !SuffixHasEntries(mutation)
            && (mutation.IsFromDateNull() || mutation.FromDate != employee.EntryDate))
        {
          mutation.FromDate = employee.EntryDate;
        }
      }
      foreach (DataTable dt in new DataTable[] { dsSalary.Employees, dsSalary.EmployeesMutations, dsSalary.EmployeesBancs, dsSalary.EmployeesChildren,
                                                 dsSalary.EmployeesEvents, dsSalary.EmployeesCostCentreDistribution, dsSalary.EmployeesAccountDistribution })
      {
        foreach (DataRow row in dt.Rows)
        {
          Stamp(row);
        }
      }
      bool lNew = employee.RowState == DataRowState.Added;
      if (lNew && Globals.Mandate.SychronizeExternalDB)
      {
        B1Helper.SyncCallarelEmployeeChangeToNewB1ID(employee);
      }
      Save(employee);
      if (!lNew && Globals.Mandate.SychronizeExternalDB)
      {
        CheckAndSynchronize(employee.EmployeeNumber);
      }
    }

    /// <summary>
    /// The employee being edited: the one loaded (or added, copied), else the one at the position. Ending an edit
    /// can move a row in the browser's sorted view, the loaded employee stays the same.
    /// </summary>
    private SalaryDataset.EmployeesRow EditedEmployee(int pBindingPosition)
    {
      SalaryDataset.EmployeesRow employee = CurrentEmployee;
      return employee ?? (SalaryDataset.EmployeesRow)dvAllRecords[pBindingPosition].Row;
    }

    /// <summary>Blank texts of nullable columns are stored as null.</summary>
    private static void BlankToNull(DataRow pRow)
    {
      foreach (DataColumn dc in pRow.Table.Columns)
      {
        if (dc.AllowDBNull && dc.DataType == typeof(string) && dc.Expression == string.Empty && !pRow.IsNull(dc) && pRow[dc].ToString().Trim() == string.Empty)
        {
          pRow[dc] = DBNull.Value;
        }
      }
    }

    /// <summary>
    /// Writes every change of the data set in one transaction. A new employee (pNewEmployee added) is inserted first
    /// and his details take the id the database gives him. On an error nothing is written and the period is read
    /// again.
    /// </summary>
    private void Save(SalaryDataset.EmployeesRow pEmployee)
    {
      dsSalary.BeginUpdateAll();
      try
      {
        foreach (SalaryDataset.EmployeesRow row in dsSalary.Employees.Select(string.Empty, string.Empty, DataViewRowState.Added))
        {
          int nOldID = row.EmployeeID;
          dsSalary.TAEmployees.Update(row);
          ChangeEmployeeID(nOldID, row.EmployeeID);
        }
        dsSalary.CommitUpdateAll(false);
      }
      catch (Exception e)
      {
        dsSalary.RollbackUpdateAll();
        dsSalary.EnforceConstraints = false;
        dsSalary.Clear();
        FillData();
        dsSalary.EnforceConstraints = true;
        SetCurrentEmployee(0);
        if (e is DBConcurrencyException)
        {
          throw new CALLARELErrorException(Globals.Translator.TranslateMessage(GetType().ToString(), "DbConcurrency", Globals.Mandate.Language), e);
        }
        throw new CALLARELErrorException(Globals.Translator.TranslateMessage("General", "DatabaseError", Globals.Mandate.Language) + "\n" + e.Message, e);
      }
      dsSalary.AcceptChanges();
      if (pEmployee != null)
      {
        SetCurrentEmployee(pEmployee.EmployeeID);
      }
    }

    /// <summary>Gives the details of a new employee the id the database gave him.</summary>
    private void ChangeEmployeeID(int pOldID, int pNewID)
    {
      foreach (DataTable dt in new DataTable[] { dsSalary.EmployeesMutations, dsSalary.EmployeesBancs, dsSalary.EmployeesChildren, dsSalary.EmployeesEvents,
                                                 dsSalary.EmployeesCostCentreDistribution, dsSalary.EmployeesAccountDistribution, dsSalary.EmployeesWageTypes })
      {
        foreach (DataRow row in dt.Select(dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + pOldID.ToString()))
        {
          row[dsSalary.Employees.EmployeeIDColumn.ColumnName] = pNewID;
        }
      }
      if (nCurrentEmployee == pOldID)
      {
        SetCurrentEmployee(pNewID);
      }
    }

    /// <summary>
    /// Deletes an employee with all his details. An employee with posted pay slips can't be deleted; with a
    /// synchronised external database he is deleted there too.
    /// </summary>
    public void DeleteRecord(int pBindingPosition)
    {
      SalaryDataset.EmployeesRow employee = (SalaryDataset.EmployeesRow)dvAllRecords[pBindingPosition].Row;
      int nEmployeeID = employee.EmployeeID;
      if (employee.RowState != DataRowState.Added && drSalary.CountEmployeesEntries(nEmployeeID) > 0)
      {
        throw new CALLARELWarningException(Translate("EmployeeHasEntries"));
      }
      if (employee.RowState != DataRowState.Added && Globals.Mandate.SychronizeExternalDB && !employee.Model)
      {
        int nExternalID;
        if (int.TryParse(employee.EmployeeNumber.Trim(), out nExternalID) && !B1Helper.DeleteB1Employee(nExternalID))
        {
          throw new CALLARELErrorException(Translate("B1DeleteFailed"));
        }
      }
      ArrayList listCreated = phProcessing.GetEmployeesWithCreatedWages(dsSalary.Employees);
      foreach (DataTable dt in new DataTable[] { dsSalary.EmployeesMutations, dsSalary.EmployeesBancs, dsSalary.EmployeesChildren, dsSalary.EmployeesEvents,
                                                 dsSalary.EmployeesCostCentreDistribution, dsSalary.EmployeesAccountDistribution, dsSalary.EmployeesWageTypes })
      {
        foreach (DataRow row in dt.Select(dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + nEmployeeID.ToString()))
        {
          row.Delete();
        }
      }
      employee.Delete();
      Save(null);
      // A created pay slip of the employee goes with him.
      if (listCreated.Contains(nEmployeeID))
      {
        listCreated.Remove(nEmployeeID);
        phProcessing.SaveEmployeesWithCreatedWages(listCreated, dsSalary);
      }
      SetCurrentEmployee(0);
    }

    public string CopyGetLastCopied
    {
      get { return strLastCopied; }
    }

    /// <summary>
    /// Copies an employee (a model gives a new employee this way) under a new personal number: his personal data
    /// without the insurance numbers, picture and leaving date, his current record as entry record, his wage types
    /// and his cost centre and account distributions. The copy is saved at once; CopyGetLastCopied gives its number.
    /// </summary>
    public void CopyRecord(int pBindingPosition)
    {
      SalaryDataset.EmployeesRow source = (SalaryDataset.EmployeesRow)dvAllRecords[pBindingPosition].Row;
      SalaryDataset.EmployeesDataTable dtEmployees = dsSalary.Employees;
      SalaryDataset.EmployeesRow copy = dtEmployees.NewEmployeesRow();
      CopyValues(source, copy, dtEmployees.EmployeeIDColumn);
      copy.EmployeeNumber = GetNewEmployeeNumber();
      copy.Model = false;
      copy.CurrentlyPayed = true;
      foreach (DataColumn dc in new DataColumn[] { dtEmployees.RetireDateColumn, dtEmployees.AHVNumberColumn, dtEmployees.SVNumberColumn, dtEmployees.PictureColumn })
      {
        copy[dc] = DBNull.Value;
      }
      copy.MutationDate = DateTime.Today;
      copy.UserID = Globals.Mandate.User.UserID;
      dtEmployees.AddEmployeesRow(copy);

      SalaryDataset.EmployeesMutationsRow sourceMutation = GetCurrentMutation(source.EmployeeID);
      if (sourceMutation != null)
      {
        SalaryDataset.EmployeesMutationsRow mutation = dsSalary.EmployeesMutations.NewEmployeesMutationsRow();
        CopyValues(sourceMutation, mutation, null);
        mutation.EmployeeID = copy.EmployeeID;
        mutation.Suffix = 0;
        mutation.MutationType = _ENTRY;
        mutation.SetChangeReasonNull();
        mutation.SetToDateNull();
        if (copy.IsEntryDateNull()) mutation.SetFromDateNull(); else mutation.FromDate = copy.EntryDate;
        dsSalary.EmployeesMutations.AddEmployeesMutationsRow(mutation);
        Stamp(mutation);
      }
      else
      {
        NewEntryMutation(copy);
      }
      CopyDetails(dsSalary.EmployeesWageTypes, source.EmployeeID, copy.EmployeeID, null);
      CopyDetails(dsSalary.EmployeesCostCentreDistribution, source.EmployeeID, copy.EmployeeID, null);
      CopyDetails(dsSalary.EmployeesAccountDistribution, source.EmployeeID, copy.EmployeeID, dsSalary.EmployeesAccountDistribution.AccountDistributionIDColumn);

      if (Globals.Mandate.SychronizeExternalDB)
      {
        B1Helper.SyncCallarelEmployeeChangeToNewB1ID(copy);
      }
      Save(copy);
      strLastCopied = copy.EmployeeNumber;
    }

    /// <summary>Copies the stored values of a row (not its expression columns, nor pSkip).</summary>
    private static void CopyValues(DataRow pSource, DataRow pTarget, DataColumn pSkip)
    {
      foreach (DataColumn dc in pTarget.Table.Columns)
      {
        if (dc.Expression == string.Empty && (pSkip == null || dc.ColumnName != pSkip.ColumnName) && pSource.Table.Columns.Contains(dc.ColumnName))
        {
          pTarget[dc] = pSource[dc.ColumnName];
        }
      }
    }

    private void CopyDetails(DataTable pTable, int pFromEmployee, int pToEmployee, DataColumn pIdentity)
    {
      foreach (DataRow source in pTable.Select(dsSalary.Employees.EmployeeIDColumn.ColumnName + " = " + pFromEmployee.ToString()))
      {
        DataRow copy = pTable.NewRow();
        CopyValues(source, copy, pIdentity);
        copy[dsSalary.Employees.EmployeeIDColumn.ColumnName] = pToEmployee;
        pTable.Rows.Add(copy);
        Stamp(copy);
      }
    }
    #endregion ISCSBusinessObject

    #region Print
    public void PrintSetSelectedEmployees(ArrayList pEmployees)
    {
      listPrintEmployees = pEmployees;
    }

    /// <summary>The selected employees, sorted by the browser's sort column (the personal number without one).</summary>
    public DataView PrintEmployees(string pSortColumn, bool pAscending)
    {
      string strSort = dsSalary.Employees.Columns.Contains(pSortColumn) ? pSortColumn : dsSalary.Employees.EmployeeNumberColumn.ColumnName;
      return new DataView(dsSalary.Employees, PrintFilter(), strSort + (pAscending || pSortColumn == string.Empty ? string.Empty : " DESC"), DataViewRowState.CurrentRows);
    }

    public DataView PrintMutations()
    {
      return PrintView(dsSalary.EmployeesMutations, dsSalary.EmployeesMutations.SuffixColumn.ColumnName);
    }

    public DataView PrintBancs()
    {
      return PrintView(dsSalary.EmployeesBancs, dsSalary.EmployeesBancs.EmployeeBancIDColumn.ColumnName);
    }

    public DataView PrintChildren()
    {
      return PrintView(dsSalary.EmployeesChildren, dsSalary.EmployeesChildren.BirthdayColumn.ColumnName);
    }

    public DataView PrintEvents()
    {
      return PrintView(dsSalary.EmployeesEvents, dsSalary.EmployeesEvents.FromDateColumn.ColumnName);
    }

    public DataView PrintCostCenters()
    {
      return PrintView(dsSalary.EmployeesCostCentreDistribution, ColumnCostCenterDescription);
    }

    public DataView PrintAccountDistribution()
    {
      return PrintView(dsSalary.EmployeesAccountDistribution, ColumnAccountsWTNumber);
    }

    /// <summary>The wage types (fixed data) of the selected employees, with the wage type's number and description.</summary>
    public DataView PrintWageTypes()
    {
      return PrintView(dsSalary.EmployeesWageTypes, ColumnAccountsWTNumber);
    }

    public DataView PrintSetReportTranslations()
    {
      Globals.Translator.GetReportTranslations(dsSalary.ReportTranslations, "CALLAREL.Reports.ReportEmployees");
      dsSalary.ReportTranslations.AcceptChanges();
      return new DataView(dsSalary.ReportTranslations);
    }

    private DataView PrintView(DataTable pTable, string pSort)
    {
      return new DataView(pTable, PrintFilter(), dsSalary.Employees.EmployeeIDColumn.ColumnName + ", " + pSort, DataViewRowState.CurrentRows);
    }

    private string PrintFilter()
    {
      StringBuilder sbIDs = new StringBuilder("0");
      foreach (object oID in listPrintEmployees)
      {
        sbIDs.Append(", " + Convert.ToInt32(oID).ToString());
      }
      return dsSalary.Employees.EmployeeIDColumn.ColumnName + " IN (" + sbIDs.ToString() + ")";
    }
    #endregion Print
  }
}
