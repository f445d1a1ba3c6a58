/*
 * Gives an administration screen direct access to a fixed set of salary and mandate tables by
 * integer index. The constructor builds a lookup table that pairs the indexes 0 to 20 with display
 * names. A caller binds that list through GetAllTables, loads one table with GetTableData, edits
 * it, and then calls Update to write it back. GetTableData and Update share iCurrentTable and
 * dtCurrentTable, so Update saves whichever table was loaded last, and it has to follow a
 * GetTableData call for the same index.
 */
using CALLAREL.Data.Mandate.MandatesDataSetTableAdapters;
using CALLAREL.Data.Salary.SalaryDatasetTableAdapters;
using CALLAREL.Library;
using System.Data;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;

namespace CALLAREL.SalaryLogic.Tools
{
	/// <summary>
	/// Summary description for AdministrativeToolsLogic.
	/// </summary>
	public class AdministrativeToolsLogic : CALLAREL.Library.Potpourri.AdministrativeToolsLogic
    {
		#region members
		/// <summary>
		/// Salary dataset built once in the constructor for the current mandate's connection,
		/// period, language and user. Its table names label indexes 0 to 16, and its adapters load
		/// and save those tables.
		/// </summary>
		private CALLAREL.Data.Salary.SalaryDataset dsSalary
		{
			set;
			get;
		}

		/// <summary>
		/// Mandates dataset whose table names label indexes 17 to 20 and whose adapters load and
		/// save those tables.
		/// </summary>
		private CALLAREL.Data.Mandate.MandatesDataSet dsMandates
		{
			set;
			get;
		}

		/// <summary>
		/// Lookup table with an int Value column and a string Display column; each row's Value is
		/// the index that GetTableData and Update accept.
		/// </summary>
		private DataTable dtTables
		{
			set;
			get;
		}

		/// <summary>
		/// Index of the table most recently requested from GetTableData; Update switches on it to
		/// pick the adapter. It starts at 0.
		/// </summary>
		private int iCurrentTable
		{
			set;
			get;
		}

		/// <summary>
		/// Table returned by the last GetTableData call; Update writes back this same instance, so
		/// edits have to be made on the returned object.
		/// </summary>
		private DataTable dtCurrentTable
		{
			set;
			get;
		}
		#endregion

        #region Properties
        /// <summary>
        /// Column names of dtTables, exposed so a list control can bind its display and value
        /// members to the lookup table.
        /// </summary>
        public string DisplayColumn
        {
            get { return "Display"; }
        }

		public string ValueColumn
        {
            get { return "Value"; }
        }
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public AdministrativeToolsLogic()
		{
			this.dsSalary = new CALLAREL.Data.Salary.SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
			this.dtTables = new DataTable();
			// Value is typed int, so a bound selection yields the number that GetTableData
			// expects.
			this.dtTables.Columns.Add(this.ValueColumn,typeof(int));
			this.dtTables.Columns.Add(this.DisplayColumn,typeof(string));

			iCurrentTable = 0;
			// The number in each row has to equal the matching case in both GetTableData and
			// Update, so adding or reordering a table means changing all three places together.
			dtTables.Rows.Add(new object[]{0,dsSalary.Bancs.TableName});
			dtTables.Rows.Add(new object[]{1,dsSalary.CodeList.TableName});
			dtTables.Rows.Add(new object[]{2,dsSalary.Contributions.TableName});
			dtTables.Rows.Add(new object[]{3,dsSalary.Insurances.TableName});
			dtTables.Rows.Add(new object[]{4,dsSalary.Employees.TableName});
			dtTables.Rows.Add(new object[]{5,dsSalary.EmployeesMutations.TableName});
			dtTables.Rows.Add(new object[]{6,dsSalary.EmployeesAccountDistribution.TableName});
			dtTables.Rows.Add(new object[]{7,dsSalary.EmployeesCostCentreDistribution.TableName});
			dtTables.Rows.Add(new object[]{8,dsSalary.EmployeesWageTypes.TableName});
			dtTables.Rows.Add(new object[]{9,dsSalary.EmployeesBancs.TableName});
			dtTables.Rows.Add(new object[]{10,dsSalary.EmployeesChildren.TableName});
			dtTables.Rows.Add(new object[]{11,dsSalary.EmployeesEvents.TableName});
			dtTables.Rows.Add(new object[]{12,dsSalary.WageTypes.TableName});
			dtTables.Rows.Add(new object[]{13,dsSalary.WageTypeCumulations.TableName});
			dtTables.Rows.Add(new object[]{14,dsSalary.WorkingTable.TableName});
			dtTables.Rows.Add(new object[]{15,dsSalary.Entries.TableName});
			dtTables.Rows.Add(new object[]{16,dsSalary.EntriesFinancialAccounting.TableName});

			// Created here, after the salary rows, because rows 17 to 20 read its table names.
			dsMandates = new CALLAREL.Data.Mandate.MandatesDataSet(Globals.Mandate.MandateConnectionString,Globals.Mandate.User.UserID);
			dtTables.Rows.Add(new object[]{17,dsMandates.Mandates.TableName});
			dtTables.Rows.Add(new object[]{18,dsMandates.Users.TableName});
			dtTables.Rows.Add(new object[]{19,dsMandates.UserRights.TableName});
			dtTables.Rows.Add(new object[]{20,dsMandates.UserSettings});
		}
		#region public methods

		/// <summary>
		/// Get the requested table
		/// </summary>
		/// <param name="pTableIndex">The index of the requested table</param>
		/// <returns>A DataTable</returns>
		public DataTable GetTableData(int pTableIndex)
		{
			// Stored before the switch, so it is set even when no case matches.
			iCurrentTable = pTableIndex;
			// An index outside 0 to 20 matches no case: the previously loaded table is returned
			// unchanged, iCurrentTable keeps the out-of-range value, and a later Update writes
			// nothing.
			switch(pTableIndex)
			{
				// Most salary adapters filter by the dataset's Period; index 14 loads its table
				// without a period, and the mandate tables 17 to 20 are loaded unfiltered.
				case 0: dtCurrentTable = dsSalary.TABancs.GetDataByPeriod(dsSalary.Period);break;
				case 1: dtCurrentTable = dsSalary.TACodeList.GetDataByPeriod(dsSalary.Period);break;
				case 2: dtCurrentTable = dsSalary.TAContributions.GetDataByPeriod(dsSalary.Period);break;
				case 3: dtCurrentTable = dsSalary.TAInsurances.GetDataByPeriod(dsSalary.Period);break;
				case 4: dtCurrentTable = dsSalary.TAEmployees.GetDataByPeriod(dsSalary.Period);break;
				case 5: dtCurrentTable = dsSalary.TAEmployeesMutations.GetData(dsSalary.Period);break;
				case 6: dtCurrentTable = dsSalary.TAAccountsDistribution.GetData(dsSalary.Period);break;
				case 7: dtCurrentTable = dsSalary.TACostCenterDistribution.GetData(dsSalary.Period);break;
				case 8: dtCurrentTable = dsSalary.TAEmployeesWageTypes.GetDataByPeriod(dsSalary.Period);break;
				case 9: dtCurrentTable = dsSalary.TAEmployeesBancs.GetDataByPeriod(dsSalary.Period);break;
				case 10: dtCurrentTable = dsSalary.TAChildren.GetData(dsSalary.Period);break;
				case 11: dtCurrentTable = dsSalary.TAEvents.GetData(dsSalary.Period);break;
				case 12: dtCurrentTable = dsSalary.TAWageTypes.GetDataByPeriod(dsSalary.Period);break;
				case 13: dtCurrentTable = dsSalary.TAWageTypesCumulations.GetData(dsSalary.Period);break;
				case 14: dtCurrentTable = dsSalary.TAWorkingTable.GetData();break;
				case 15: dtCurrentTable = dsSalary.TAEntries.GetData(dsSalary.Period);break;
				case 16: dtCurrentTable = dsSalary.TAEntriesFinancialAccounting.GetData(dsSalary.Period);break;
				case 17: dtCurrentTable = dsMandates.taMandate.GetData();break;
				case 18: dtCurrentTable = dsMandates.taUsers.GetData();break;
				case 19: dtCurrentTable = dsMandates.taUserRights.GetData();break;
				case 20: dtCurrentTable = dsMandates.taUserSettings.GetData();break;
			}
			// The returned object is the instance held in dtCurrentTable, which Update later
			// persists.
			return dtCurrentTable;
		}

		/// <summary>
		/// Returns a DataTable with all tables. The tables are identified by index
		/// </summary>
		public DataTable GetAllTables
		{
			// Returns the lookup table itself rather than a copy, so a caller's changes affect
			// later reads.
			get{return dtTables;}
		}

		/// <summary>
		/// Updates the specific table in the database
		/// </summary>
		public void Update()
		{
			// Each case casts dtCurrentTable with as to the typed table class of the same index;
			// the cast only matches when the index and the table came from the same GetTableData
			// call.
			switch(this.iCurrentTable)
			{
				// Example: after GetTableData(0), iCurrentTable is 0 and dtCurrentTable is a
				// BancsDataTable, so this case hands the edited rows to the same adapter that
				// loaded them.
				case 0: dsSalary.TABancs.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.BancsDataTable);break;
				case 1: dsSalary.TACodeList.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.CodeListDataTable);break;
				case 2: dsSalary.TAContributions.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.ContributionsDataTable);break;
				case 3: dsSalary.TAInsurances.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.InsurancesDataTable);break;
				case 4: dsSalary.TAEmployees.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.EmployeesDataTable);break;
				case 5: dsSalary.TAEmployeesMutations.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.EmployeesMutationsDataTable);break;
				case 6: dsSalary.TAAccountsDistribution.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.EmployeesAccountDistributionDataTable);break;
				case 7: dsSalary.TACostCenterDistribution.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.EmployeesCostCentreDistributionDataTable);break;
				case 8: dsSalary.TAEmployeesWageTypes.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.EmployeesWageTypesDataTable);break;
				case 9: dsSalary.TAEmployeesBancs.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.EmployeesBancsDataTable);break;
				case 10: dsSalary.TAChildren.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.EmployeesChildrenDataTable);break;
				case 11: dsSalary.TAEvents.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.EmployeesEventsDataTable);break;
				case 12: dsSalary.TAWageTypes.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.WageTypesDataTable);break;
				case 13: dsSalary.TAWageTypesCumulations.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.WageTypeCumulationsDataTable);break;
				case 14: dsSalary.TAWorkingTable.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.WorkingTableDataTable);break;
				case 15: dsSalary.TAEntries.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.EntriesDataTable);break;
				case 16: dsSalary.TAEntriesFinancialAccounting.Update(dtCurrentTable as CALLAREL.Data.Salary.SalaryDataset.EntriesFinancialAccountingDataTable);break;
				case 17: dsMandates.taMandate.Update(dtCurrentTable as CALLAREL.Data.Mandate.MandatesDataSet.MandatesDataTable);break;
				case 18: dsMandates.taUsers.Update(dtCurrentTable as CALLAREL.Data.Mandate.MandatesDataSet.UsersDataTable);break;
				case 19: dsMandates.taUserRights.Update(dtCurrentTable as CALLAREL.Data.Mandate.MandatesDataSet.UserRightsDataTable);break;
				case 20: dsMandates.taUserSettings.Update(dtCurrentTable as CALLAREL.Data.Mandate.MandatesDataSet.UserSettingsDataTable);break;
			}
		}

        /// <summary>
        /// Checks all sections with mutation data if they can be added up correctly
        /// </summary>
        public void CheckMutationsIntegrity()
        {
            try
            {
                CALLARELMessageBox.ShowDebug("nothing here");
            }
            catch
            {

            }
        }
		#endregion
    }
}
