using System.Data;

using CALLAREL.Data.Salary;
using CALLAREL.Library;

namespace CALLAREL.SalaryLogic.Master
{
  /// <summary>
  /// How far the master data of the current period is set up, which decides the start screen: employees entered,
  /// contributions and insurers entered, withholding tax tariffs loaded where employees need them.
  /// </summary>
  public class MasterHelper
  {
    private SalaryDataset dsSalary;
    private SalaryDataReader drSalary;

    public MasterHelper()
    {
      dsSalary = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
      drSalary = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language);
    }

    /// <summary>The employees of the period, models not counted.</summary>
    public int GetTotalEmployees()
    {
      SalaryDataset.EmployeesDataTable dtEmployees = dsSalary.TAEmployees.GetDataByPeriod(dsSalary.Period);
      return dtEmployees.Select(dtEmployees.ModelColumn.ColumnName + " = false").Length;
    }

    /// <summary>The period has its contributions, and the AHV and UVG insurers are entered.</summary>
    public bool HasContributionsCompleted()
    {
      return dsSalary.TAContributions.GetDataByPeriod(dsSalary.Period).Count > 0
             && dsSalary.IsInsuranceFullFilled("AHV") && dsSalary.IsInsuranceFullFilled("UVG");
    }

    /// <summary>The withholding tax tariffs are loaded, or no employee's current record is subject to withholding tax.</summary>
    public bool HasWithholdDefined()
    {
      if (drSalary.HasWithholdDefinitions())
      {
        return true;
      }
      SalaryDataset.EmployeesMutationsDataTable dtMutations = dsSalary.TAEmployeesMutations.GetDataByLastSuffix(dsSalary.Period);
      return dtMutations.Select(dtMutations.WithHoldCatColumn.ColumnName + " = '1'").Length == 0;
    }
  }
}
