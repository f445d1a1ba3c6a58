using System;
using System.Collections.Generic;
using System.Data;

using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;

namespace CALLAREL.SalaryLogic.Master
{
  /// <summary>
  /// The change records (EmployeesMutations) of the current employee. Each record holds the codes, places and
  /// occupation grade valid from its FromDate; the one with the highest suffix is current. A change of these values
  /// while the current record has no posted pay slips is made in it; once pay slips are posted on it, a new record
  /// (suffix + 1, "CodeChanges") starts on the first of a month after the last posting and the old one ends the day
  /// before, so that posted pay slips keep their codes. An employee who left and comes back gets a "ReEntry" record.
  /// </summary>
  public partial class EmployeesLogic
  {
    /// <summary>Nothing to ask; the record can be saved.</summary>
    private const int _MUTATION_OK = 0;
    /// <summary>The entry, leaving and birth dates don't fit together.</summary>
    private const int _MUTATION_DATES = 1;
    /// <summary>The leaving date lies before the month of the last posted pay slip.</summary>
    private const int _MUTATION_RETIREBEFOREPOSTING = 2;
    /// <summary>The employee who left comes back: a "ReEntry" record is to be made.</summary>
    private const int _MUTATION_REENTRY = 5;
    /// <summary>A new record is to be made; its month can be chosen.</summary>
    private const int _MUTATION_NEWSUFFIX = 6;
    /// <summary>The change stays in the current record (a change record without postings); only its reason is asked.</summary>
    private const int _MUTATION_SAMESUFFIX = 7;
    /// <summary>A new record is to be made; only one month is open for it.</summary>
    private const int _MUTATION_NEWSUFFIXFIXED = 8;

    private const int _REASONLENGTH = 50;

    /// <summary>The change records of the current employee, the current one first (the screen binds position 0).</summary>
    public DataTable MutationGetDataTable()
    {
      return dsSalary.EmployeesMutations;
    }

    public bool MutationIsToDateEmpty
    {
      get
      {
        SalaryDataset.EmployeesMutationsRow mutation = CurrentMutation;
        return mutation == null || mutation.IsToDateNull();
      }
    }

    /// <summary>The ALV code that goes with an AHV code: liable with a liable employee, else not liable.</summary>
    public object MutationAHVChanged(object pAHVCode)
    {
      return pAHVCode != null && pAHVCode.ToString() == "1" ? "1" : "0";
    }

    /// <summary>The postal code of the workplace: the place and working canton follow from it.</summary>
    public void MutationWorkingZipEntered(string pZip)
    {
      SalaryDataset.EmployeesMutationsRow mutation = CurrentMutation;
      SetIfChanged(mutation, dsSalary.EmployeesMutations.WorkplaceZipColumn, pZip);
      string strCity = oSwissZip.GetCityByZip(pZip);
      string strCanton = oSwissZip.GetCantonByZip(pZip);
      if (strCity != string.Empty) SetIfChanged(mutation, dsSalary.EmployeesMutations.WorkplaceCityColumn, strCity);
      if (strCanton != string.Empty) SetIfChanged(mutation, dsSalary.EmployeesMutations.WorkingCantonColumn, strCanton);
    }

    /// <summary>The last posted pay slip (valuta) of the current employee, or DateTime.MinValue.</summary>
    private DateTime LastPosting()
    {
      SalaryDataset.EmployeesRow employee = CurrentEmployee;
      if (employee == null || employee.RowState == DataRowState.Added)
      {
        return DateTime.MinValue;
      }
      return drSalary.GetLastRegistrationDateForEmployee(employee.EmployeeID, DateTime.MinValue, true);
    }

    private bool SuffixHasEntries(SalaryDataset.EmployeesMutationsRow pMutation)
    {
      if (pMutation.RowState == DataRowState.Added)
      {
        return false;
      }
      return drSalary.CountEntriesForEmployeeBySuffixAndValuta(pMutation.EmployeeID, pMutation.Suffix, DateTime.MinValue) > 0;
    }

    /// <summary>The earliest start of a new record: the first of the month after the last posting.</summary>
    public DateTime MutationGetMinDateToRegister()
    {
      DateTime dLast = LastPosting();
      if (dLast == DateTime.MinValue)
      {
        SalaryDataset.EmployeesMutationsRow mutation = CurrentMutation;
        return mutation == null || mutation.IsFromDateNull() ? Globals.Mandate.StartDate : mutation.FromDate;
      }
      return new DateTime(dLast.Year, dLast.Month, 1).AddMonths(1);
    }

    /// <summary>
    /// The start proposed for a new record: the new entry date of an employee who comes back, else the first of the
    /// month in process (not before the earliest start).
    /// </summary>
    public DateTime MutationSuggestDateToRegister()
    {
      SalaryDataset.EmployeesRow employee = CurrentEmployee;
      if (IsReEntry() && !employee.IsEntryDateNull())
      {
        return employee.EntryDate;
      }
      DateTime dMin = MutationGetMinDateToRegister();
      DateTime dProcessing = new DateTime(Globals.Mandate.StartDate.Year, phProcessing.CurrentElaborationMonth(), 1);
      return dProcessing > dMin ? dProcessing : dMin;
    }

    public DateTime MutationGetLastFromDate()
    {
      SalaryDataset.EmployeesMutationsRow mutation = CurrentMutation;
      return mutation == null || mutation.IsFromDateNull() ? Globals.Mandate.StartDate : mutation.FromDate;
    }

    public void MutationSetChangeReason(string pReason)
    {
      CurrentMutation.ChangeReason = Shorten(pReason);
    }

    private static string Shorten(string pReason)
    {
      string strReason = (pReason ?? string.Empty).Trim();
      return strReason.Length > _REASONLENGTH ? strReason.Substring(0, _REASONLENGTH) : strReason;
    }

    /// <summary>An employee who left (his leaving posted) is paid again: the screen set him paid with a new entry date.</summary>
    private bool IsReEntry()
    {
      SalaryDataset.EmployeesRow employee = CurrentEmployee;
      SalaryDataset.EmployeesMutationsRow mutation = CurrentMutation;
      return employee != null && mutation != null && employee.RowState == DataRowState.Modified && !mutation.IsToDateNull()
             && !employee.IsCurrentlyPayedNull() && employee.CurrentlyPayed
             && !(employee[dsSalary.Employees.CurrentlyPayedColumn, DataRowVersion.Original] is bool
                  && (bool)employee[dsSalary.Employees.CurrentlyPayedColumn, DataRowVersion.Original]);
    }

    /// <summary>The fields of a change record and the screen's label of each, in the order of MutationSuggestChangeReason.</summary>
    private DataColumn[][] MutationFieldGroups()
    {
      SalaryDataset.EmployeesMutationsDataTable dt = dsSalary.EmployeesMutations;
      return new DataColumn[][] {
        new DataColumn[] { dt.AHVCodeColumn }, new DataColumn[] { dt.ALVCodeColumn }, new DataColumn[] { dt.UVGCodeColumn },
        new DataColumn[] { dt.UVGCatColumn }, new DataColumn[] { dt.UVGZCode1Column }, new DataColumn[] { dt.UVGZCode2Column },
        new DataColumn[] { dt.KTGCodeColumn }, new DataColumn[] { dt.BVGCodeColumn }, new DataColumn[] { dt.WithHoldCatColumn, dt.WithHoldCodeColumn },
        new DataColumn[] { dt.OccupationGradeColumn }, new DataColumn[] { dt.ResidenceZipColumn, dt.ResidenceCityColumn },
        new DataColumn[] { dt.WorkplaceZipColumn, dt.WorkplaceCityColumn, dt.WorkingCantonColumn }, new DataColumn[] { dt.ResidenceCantonColumn } };
    }

    private static bool IsChanged(DataRow pRow, DataColumn pColumn)
    {
      if (pRow.RowState != DataRowState.Modified)
      {
        return false;
      }
      object oOriginal = pRow[pColumn, DataRowVersion.Original];
      object oCurrent = pRow[pColumn, DataRowVersion.Current];
      // A value only trimmed or emptied to null is no change.
      return oOriginal.ToString().Trim() != oCurrent.ToString().Trim()
             && !(oOriginal is decimal && oCurrent is decimal && (decimal)oOriginal == (decimal)oCurrent);
    }

    private bool MutationHasChanges(SalaryDataset.EmployeesMutationsRow pMutation)
    {
      foreach (DataColumn[] group in MutationFieldGroups())
      {
        foreach (DataColumn dc in group)
        {
          if (IsChanged(pMutation, dc)) return true;
        }
      }
      return false;
    }

    /// <summary>
    /// The reason proposed for a change: the labels (as the screen shows them, pAHV ... pTaxCanton) of the fields
    /// changed in the current record, after its reason so far when the change stays in it (pSamePeriod).
    /// </summary>
    public string MutationSuggestChangeReason(string pAHV, string pALV, string pUVG, string pUVGCat, string pUVGZ1, string pUVGZ2, string pKTG,
                                              string pBVG, string pWithHold, string pOccupationGrade, string pZipCity, string pPlaceOfWork,
                                              string pTaxCanton, bool pSamePeriod)
    {
      string[] aLabels = { pAHV, pALV, pUVG, pUVGCat, pUVGZ1, pUVGZ2, pKTG, pBVG, pWithHold, pOccupationGrade, pZipCity, pPlaceOfWork, pTaxCanton };
      SalaryDataset.EmployeesMutationsRow mutation = CurrentMutation;
      List<string> listReason = new List<string>();
      if (pSamePeriod && mutation != null && !mutation.IsChangeReasonNull() && mutation.ChangeReason.Trim() != string.Empty)
      {
        listReason.Add(mutation.ChangeReason.Trim());
      }
      DataColumn[][] aGroups = MutationFieldGroups();
      for (int i = 0; i < aGroups.Length && mutation != null; i++)
      {
        string strLabel = (aLabels[i] ?? string.Empty).Trim().TrimEnd(':').Trim();
        foreach (DataColumn dc in aGroups[i])
        {
          if (IsChanged(mutation, dc))
          {
            if (strLabel != string.Empty && !(listReason.Count > 0 && listReason[0].Contains(strLabel)) && !listReason.Contains(strLabel))
            {
              listReason.Add(strLabel);
            }
            break;
          }
        }
      }
      return string.Join(", ", listReason.ToArray());
    }

    /// <summary>
    /// What saving the current employee needs for his change records: 0 nothing, 1 his dates don't fit (no entry
    /// date, leaving before entry, born on or after the entry, coming back before his last record ended), 2 he leaves before the month of his last posted pay
    /// slip, 5 he comes back after leaving (a "ReEntry" record), 6 a changed record with posted pay slips needs a
    /// new record whose month can be chosen, 8 the same with only one month open, 7 the change stays in the current
    /// change record (without postings) and its reason is to be completed.
    /// </summary>
    public int MutationsValidate()
    {
      SalaryDataset.EmployeesRow employee = CurrentEmployee;
      if (employee == null || !HasChanges())
      {
        return _MUTATION_OK;
      }
      SalaryDataset.EmployeesMutationsRow mutation = CurrentMutation;
      if (employee.IsEntryDateNull() || (!employee.IsBirthdayNull() && employee.Birthday >= employee.EntryDate))
      {
        return _MUTATION_DATES;
      }
      // He comes back after the end of his last record; his old leaving date goes with the new record.
      if (IsReEntry())
      {
        return employee.EntryDate > mutation.ToDate ? _MUTATION_REENTRY : _MUTATION_DATES;
      }
      if (!employee.IsRetireDateNull() && employee.RetireDate < employee.EntryDate)
      {
        return _MUTATION_DATES;
      }
      DateTime dLast = LastPosting();
      if (!employee.IsRetireDateNull() && dLast != DateTime.MinValue && employee.RetireDate < new DateTime(dLast.Year, dLast.Month, 1))
      {
        return _MUTATION_RETIREBEFOREPOSTING;
      }
      if (mutation == null || !MutationHasChanges(mutation))
      {
        return _MUTATION_OK;
      }
      if (SuffixHasEntries(mutation))
      {
        return MutationSuggestDateToRegister() > MutationGetMinDateToRegister() ? _MUTATION_NEWSUFFIX : _MUTATION_NEWSUFFIXFIXED;
      }
      return mutation.Suffix > 0 ? _MUTATION_SAMESUFFIX : _MUTATION_OK;
    }

    public void MutationCreateNewSuffix(bool pReEntry, DateTime pFromDate, string pReason)
    {
      MutationCreateNewSuffix(pReEntry, pFromDate, pReason, false);
    }

    /// <summary>
    /// Starts a new change record on pFromDate with the values now entered; the current record gets back its stored
    /// values and ends the day before (the record of an employee who left keeps its end). A new record can't start
    /// before the month after the last posting, nor before the current record, unless the program fixed the date
    /// (pDateFixed). pReEntry makes it the "ReEntry" record of an employee who comes back; his leaving date is cleared.
    /// </summary>
    public void MutationCreateNewSuffix(bool pReEntry, DateTime pFromDate, string pReason, bool pDateFixed)
    {
      SalaryDataset.EmployeesRow employee = CurrentEmployee;
      SalaryDataset.EmployeesMutationsRow current = CurrentMutation;
      if (!pReEntry && !pDateFixed && (pFromDate < MutationGetMinDateToRegister() || (!current.IsFromDateNull() && pFromDate <= current.FromDate)))
      {
        throw new CALLARELErrorException(Translate("MutationDateTooEarly") + " " + MutationGetMinDateToRegister().ToString("dd.MM.yyyy"));
      }

      SalaryDataset.EmployeesMutationsRow mutation = dsSalary.EmployeesMutations.NewEmployeesMutationsRow();
      CopyValues(current, mutation, null);
      mutation.Suffix = current.Suffix + 1;
      mutation.FromDate = pFromDate;
      mutation.SetToDateNull();
      mutation.MutationType = pReEntry ? _REENTRY : _CODECHANGES;
      mutation.ChangeReason = Shorten(pReason);
      mutation.MutationDate = DateTime.Today;
      mutation.UserID = Globals.Mandate.User.UserID;

      if (current.RowState == DataRowState.Modified)
      {
        current.RejectChanges();
      }
      if (pReEntry)
      {
        employee.SetRetireDateNull();
      }
      else
      {
        current.ToDate = pFromDate.AddDays(-1);
      }
      dsSalary.EmployeesMutations.AddEmployeesMutationsRow(mutation);
    }
  }
}
