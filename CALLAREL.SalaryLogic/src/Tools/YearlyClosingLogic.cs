/*
 * Carries the salary data of the current period into a new yearly period and then switches this
 * object to that period. AddNew builds the new period code and calls CreateNewPeriod, which loads
 * the data, opens a batch update and copies the tables in dependency order: mandate-level tables,
 * code list, wage types and their cumulations, employees and then each employee's child rows. Each
 * copied parent row keeps its former key in a temporary OldID column, so later tables can swap old
 * foreign keys for the new ones. The dataset, the reader and the period table are shared by all
 * members, and any failure rolls the whole batch back. Other members answer status queries or copy
 * wage types from another mandate's database.
 */
using System;
using System.Data;
using System.Collections;
using CALLAREL.Library.Potpourri;
using CALLAREL.Data.Salary;
using CALLAREL.SalaryLogic.Processing;
using System.Windows.Forms;
using static CALLAREL.Library.Globals;

namespace CALLAREL.SalaryLogic.Tools
{
	public class YearlyClosingLogic : ISCSBusinessObject
	{
		/// <summary>
		/// Holds every table touched by the closing; CreateNewPeriod fills it, and a failed run
		/// clears it.
		/// </summary>
		private SalaryDataset dsSalary = null;
		/// <summary>
		/// Rows exposed through GetAllRecords; a successful closing replaces them with the result
		/// of GetPeriods, so the new period appears.
		/// </summary>
		private System.Data.DataTable dtPeriods;

		private System.Data.DataView	dvAllRecords = null;

		private string ActualPeriod;
		private const string OldIDColumn = "OldID";
		private SalaryDataReader drSalary;

		/// <summary>
		/// Collects one line per employee whose codes were changed by the age rule in
		/// CreateNewPeriod, in the form number, last name, first name, followed by a newline; it
		/// stays empty when no employee matched.
		/// </summary>
		private string strModified;
		public string Modified
		{
			get{return strModified;}
		}

		public string NewCreatedPeriod
		{
			get{return strNewCreatedPeriod;}
		}
		/// <summary>
		/// Stays empty until AddNew has run without error.
		/// </summary>
		private string strNewCreatedPeriod = string.Empty;

		private ProcessingHelper opHelper;

		public YearlyClosingLogic()
		{
			this.dsSalary = new SalaryDataset(Mandate.SalaryConnectionString, Mandate.Period, Mandate.Language, Mandate.User.UserID);
			this.drSalary = new SalaryDataReader(Mandate.SalaryConnectionString, Mandate.Period, Mandate.Language);
			this.dtPeriods = drSalary.GetActualPeriod();
			this.ActualPeriod = drSalary.GetCurrentWorkingPeriod();
			this.opHelper = new CALLAREL.SalaryLogic.Processing.ProcessingHelper();
			this.strModified = string.Empty;
		}
		
		public bool HasCreatedWages()
		{
			return this.opHelper.HasCreatedWages();
		}

		public void EmptyCreatedWages()
		{
			// Saving an empty list leaves no employee recorded as having created wages.
			this.opHelper.SaveEmployeesWithCreatedWages(new System.Collections.ArrayList(), this.dsSalary);
		}

		#region ISCSBusinessObject Members

		#region Methods

		public void AddNew()
		{
			// The new year is the mandate's start year plus one. For a start year ending in 24,
			// the code is "25" + "0101" + "25" + "1231" = "250101251231": a two-digit-year start
			// followed by a two-digit-year end. Substring(2,2) expects a four-digit year.
			int newYear = CALLAREL.Library.Globals.Mandate.StartDate.Year + 1;
			strNewCreatedPeriod = this.CreateNewPeriod(newYear.ToString().Substring(2,2) + "0101" + newYear.ToString().Substring(2,2) + "1231");
		}

		public void CopyRecord(int pBindingPosition){}
		public void UpdateRecord(int pBindingPosition){}
		public void DeleteRecord(int pBindingPosition){}
		public void DiscardChanges(){}
		
		public DataView GetAllRecords()
		{
			// A new view is built on each call, so a period table replaced by CreateNewPeriod is
			// picked up here.
			this.dvAllRecords = new DataView(this.dtPeriods);
			return this.dvAllRecords;
		}

		public void ActivateRecord(int pBindingPostion){}

		public bool HasChanges()
		{
			return this.dsSalary.HasChanges();
		}		
		public void LoadRecord(int pBindingPosition){}	
		public ArrayList ValidateRecord(int pBindingPosition)
		{
			return new ArrayList();
		}

		#endregion

		public string [] ColumnsToShow
		{
			get
			{
				// Column names of the period table to display; other columns stay hidden.
				return new string[]{"StartDate", "EndDate"};
			}
		}

		#endregion

		private string CreateNewPeriod(string pNewPeriod)
		{
			// Rebuilds the first six characters as "dd/MM/yy" and parses them with the Swiss
			// German culture, which reads the day first. For "250101…" this gives the string
			// "01/01/25", which is the first day of the new year. Copied events are compared with
			// this date.
			System.DateTime dtNewPeriod = System.DateTime.Parse(pNewPeriod.Substring(4,2) + "/" + 
				pNewPeriod.Substring(2,2) + "/" + 
				pNewPeriod.Substring(0,2), 
				new System.Globalization.CultureInfo("de-CH", true));

			// The new period always ends on the last day of the year it starts in; copied texts
			// take this as their posting date.
			System.DateTime newPeriodEndDate = new DateTime(dtNewPeriod.Year, 12, 31);

			try
			{
				// All copy steps below work on the rows loaded here; BeginUpdateAll must come next
				// so that CommitUpdateAll or RollbackUpdateAll can end the batch.
				this.dsSalary.FillForYearlyClossing();

				this.dsSalary.BeginUpdateAll();

				// BancDetails of Mandate

				this.CopyToNewPeriod(this.dsSalary.Bancs, pNewPeriod, this.dsSalary.Bancs.PeriodColumn);
				this.dsSalary.TABancs.Update(this.dsSalary.Bancs);

				// Insurance Details

				this.CopyToNewPeriod(this.dsSalary.Insurances, pNewPeriod, this.dsSalary.Insurances.PeriodColumn);
				this.dsSalary.TAInsurances.Update(this.dsSalary.Insurances);

				// ReportTemplates Details

				this.CopyToNewPeriod(this.dsSalary.ReportTemplates, pNewPeriod, this.dsSalary.ReportTemplates.PeriodColumn);
				this.dsSalary.TAReportTemplates.Update(this.dsSalary.ReportTemplates);


				// Insert into texts a new period which has the end period date
				if (this.dsSalary.Texts.Count != 0)
				{
					SalaryDataset.TextsRow NewRow = this.dsSalary.Texts.NewTextsRow();

					// Only the last text row serves as the template; its period and posting date
					// are then overwritten.
					NewRow.ItemArray = ((DataRow)this.dsSalary.Texts[this.dsSalary.Texts.Count - 1]).ItemArray;

					NewRow.Period = pNewPeriod;
					NewRow.PostingDate = newPeriodEndDate;
					this.dsSalary.Texts.AddTextsRow(NewRow);
					this.dsSalary.TATexts.Update(this.dsSalary.Texts);
				}

				// Codelist
				this.CopyToNewPeriod(this.dsSalary.Contributions, pNewPeriod, this.dsSalary.Contributions.PeriodColumn);
				this.dsSalary.TAContributions.Update(this.dsSalary.Contributions);

				// OldID is added once per table; it holds the previous key of each copied row so
				// that references can be remapped.
				if (!((DataTable)this.dsSalary.CodeList).Columns.Contains(OldIDColumn))
				{
					((DataTable)this.dsSalary.CodeList).Columns.Add(new DataColumn(OldIDColumn, typeof(int)));
				}

				DataColumn id = this.dsSalary.CodeList.CodeIdColumn;
				System.Data.DataView dvCodelist = new System.Data.DataView((DataTable)this.dsSalary.CodeList);
				dvCodelist.Sort = this.dsSalary.CodeList.CodeIdColumn.ColumnName;
				
				// Every row in the view is copied, not just one period. Each copy takes all
				// columns except the key, so the key is left for the new row; the old key goes
				// into OldID.
				foreach (System.Data.DataRowView drV in dvCodelist)
				{
					DataRow newRow = ((DataTable)this.dsSalary.CodeList).NewRow();

					foreach (DataColumn col in ((DataTable)this.dsSalary.CodeList).Columns)
					{
						if (col.ColumnName != OldIDColumn)
						{
							if (col != id)
								newRow[col] = drV.Row[col];
							else
								newRow[OldIDColumn] = drV.Row[id];
						}
					}
					
					newRow[this.dsSalary.CodeList.PeriodColumn] = pNewPeriod;

					((DataTable)this.dsSalary.CodeList).Rows.Add(newRow);
					
					// Each copy is written at once. The remapping steps below read CodeId from
					// these rows, so they rely on each row holding its stored key after this
					// update.
					this.dsSalary.TACodeList.Update(newRow);
				}

				// Shows only the new-period code rows, sorted by OldID, so Find(oldCodeId) returns
				// the copy of an old code. Cost centers, departments and cost-center distributions
				// are all remapped through this view.
				DataView dvTmpCodelist = new DataView((DataTable)this.dsSalary.CodeList, 
					this.dsSalary.CodeList.PeriodColumn.ColumnName + "='" + pNewPeriod + "'",
					OldIDColumn,
					DataViewRowState.CurrentRows);

				// WageTypes
				if (!((DataTable)this.dsSalary.WageTypes).Columns.Contains(OldIDColumn))
				{
					((DataTable)this.dsSalary.WageTypes).Columns.Add(new DataColumn(OldIDColumn, typeof(int)));
				}

				DataView dvWageTypes = new DataView((DataTable)this.dsSalary.WageTypes);
				// Unlike the code list, wage types are limited to the working period, so only that
				// period's rows are copied.
				dvWageTypes.RowFilter = this.dsSalary.WageTypes.PeriodColumn.ColumnName + "='" + this.dsSalary.Period + "'";
				dvWageTypes.Sort = this.dsSalary.WageTypes.WageTypeIDColumn.ColumnName;

				id = this.dsSalary.WageTypes.WageTypeIDColumn;

				foreach (DataRowView drV in dvWageTypes)
				{
					DataRow newRow = ((DataTable)this.dsSalary.WageTypes).NewRow();

					foreach (DataColumn col in ((DataTable)this.dsSalary.WageTypes).Columns)
					{
						if (col.ColumnName != OldIDColumn)
						{
							if (col != id)
								newRow[col] = drV.Row[col];
							else
								newRow[OldIDColumn] = drV.Row[id];
						}
					}
					
					newRow[this.dsSalary.WageTypes.PeriodColumn] = pNewPeriod;

					// A cost center with no copy in the new period throws, which ends in the
					// general catch below and rolls everything back.
					if (newRow[this.dsSalary.WageTypes.CostCenterColumn] != System.DBNull.Value)
					{
						int costCenterIndex = dvTmpCodelist.Find(newRow[this.dsSalary.WageTypes.CostCenterColumn]);
						
						if (costCenterIndex != -1)
						{
							newRow[this.dsSalary.WageTypes.CostCenterColumn] = ((CALLAREL.Data.Salary.SalaryDataset.CodeListRow)dvTmpCodelist[costCenterIndex].Row).CodeId;
						}
						else
						{
							throw new Exception("CostCenterID for WageTypes not found!");
						}
					}

					((DataTable)this.dsSalary.WageTypes).Rows.Add(newRow);
					
					this.dsSalary.TAWageTypes.Update(newRow);
				}

				// The new wage types sorted by OldID, so Find(oldWageTypeId) returns the
				// new-period copy; cumulations, employee wage types, account distributions and
				// templates are remapped through it.
				DataView dvTmpWageTypes = new DataView((DataTable)this.dsSalary.WageTypes, 
					this.dsSalary.Employees.PeriodColumn.ColumnName + "='" + pNewPeriod + "'",
					OldIDColumn,
					DataViewRowState.CurrentRows);

				// WageTypesCumulation
				DataView dvWageTypeCumulations = new DataView((DataTable)this.dsSalary.WageTypeCumulations);
				dvWageTypeCumulations.Sort = this.dsSalary.WageTypeCumulations.WageTypeIDColumn.ColumnName;

				int found;

				foreach (DataRowView drV in dvTmpWageTypes)
				{
					if (drV[this.dsSalary.WageTypes.BaseWageTypeColumn.ColumnName] != System.DBNull.Value)
					{
						// A base wage type is remapped to the new ID of its copy; if no copy
						// exists, the reference is cleared rather than left pointing at the old
						// period.
						found = dvTmpWageTypes.Find(drV.Row[this.dsSalary.WageTypes.BaseWageTypeColumn]);
						
						if (found != -1)
						{
							drV[this.dsSalary.WageTypes.BaseWageTypeColumn.ColumnName] = dvTmpWageTypes[found][this.dsSalary.WageTypes.WageTypeIDColumn.ColumnName];
						}
						else
						{
							drV[this.dsSalary.WageTypes.BaseWageTypeColumn.ColumnName] = System.DBNull.Value;
						}
					}

					// Cumulation rows are found by the old wage type ID. A copied row is kept only
					// if its Cumulative target also has a new copy, otherwise it is dropped. These
					// rows are added to the dataset here; no adapter update is called for them in
					// this method.
					foreach (DataRowView drV2 in dvWageTypeCumulations.FindRows(drV[OldIDColumn]))
					{
						SalaryDataset.WageTypeCumulationsRow newRow = this.dsSalary.WageTypeCumulations.NewWageTypeCumulationsRow();

						newRow.ItemArray = drV2.Row.ItemArray;

						newRow.Period = pNewPeriod;
						newRow.WageTypeID = ((CALLAREL.Data.Salary.SalaryDataset.WageTypesRow)drV.Row).WageTypeID;

						found = dvTmpWageTypes.Find(newRow.Cumulative);

						if (found != -1)
						{
							newRow.Cumulative = ((CALLAREL.Data.Salary.SalaryDataset.WageTypesRow)dvTmpWageTypes[found].Row).WageTypeID;
							this.dsSalary.WageTypeCumulations.AddWageTypeCumulationsRow(newRow);
						}

					}

				}

				// Update Codelist for WageTypeTemplates
				foreach (DataRow drV in ((DataTable)this.dsSalary.CodeList).Select (this.dsSalary.CodeList.CodeTypeColumn.ColumnName + " LIKE 'WTB%' AND " + 
					this.dsSalary.CodeList.PeriodColumn.ColumnName + " = '" + pNewPeriod + "'"))
				{
					SalaryDataset.CodeListRow nRow = drV as SalaryDataset.CodeListRow;

					if (nRow.Description.Trim() != string.Empty)
					{
						found = dvTmpWageTypes.Find(int.Parse(nRow.Description));

						if (found > -1)
						{
							nRow.Description = dvTmpWageTypes[found][this.dsSalary.WageTypes.WageTypeIDColumn.ColumnName].ToString();
							this.dsSalary.TACodeList.Update(nRow);
						}
					}

				}
		

				// Employees
				if (!((DataTable)this.dsSalary.Employees).Columns.Contains(OldIDColumn))
				{
					((DataTable)this.dsSalary.Employees).Columns.Add(new DataColumn(OldIDColumn, typeof(int)));
				}

				DataView dvEmployees = new DataView((DataTable)this.dsSalary.Employees);
				// As with wage types, only employees of the working period are copied.
				dvEmployees.RowFilter = this.dsSalary.Employees.PeriodColumn.ColumnName + "='" + this.dsSalary.Period + "'";

				id = this.dsSalary.Employees.EmployeeIDColumn;

				foreach (DataRowView drV in dvEmployees)
				{
					DataRow newRow = ((DataTable)this.dsSalary.Employees).NewRow();

					foreach (DataColumn col in ((DataTable)this.dsSalary.Employees).Columns)
					{
						if (col.ColumnName != OldIDColumn)
						{
							if (col != id)
								newRow[col] = drV.Row[col];
							else
								newRow[OldIDColumn] = drV.Row[id];
						

							if (col == this.dsSalary.Employees.DepartmentColumn)
							{
								// A non-empty department is swapped for the new code ID, or
								// cleared when the code has no copy; an empty one keeps the value
								// copied just above.
								if (drV[col.ColumnName].ToString() != string.Empty)
								{
									found = dvTmpCodelist.Find(drV.Row[col]);

									if (found != -1)
									{
										newRow[col] = dvTmpCodelist[found][this.dsSalary.CodeList.CodeIdColumn.ColumnName];
									}
									else
									{
										newRow[col] = System.DBNull.Value;
									}
								}
							}
						}
					}
					
					newRow[this.dsSalary.Employees.PeriodColumn] = pNewPeriod;

					((DataTable)this.dsSalary.Employees).Rows.Add(newRow);
					
					this.dsSalary.TAEmployees.Update(newRow);
				}
				// Writes any remaining pending changes of the employee table after the per-row
				// inserts.
				this.dsSalary.TAEmployees.Update(this.dsSalary.Employees);

				// New-period employees sorted by OldID. The loop below walks these copies and
				// reads OldID to find each employee's old child rows.
				DataView dvTmpEmployees = new DataView((DataTable)this.dsSalary.Employees, 
					this.dsSalary.Employees.PeriodColumn.ColumnName + "='" + pNewPeriod + "'",
					OldIDColumn,
					DataViewRowState.CurrentRows);

				// EmployeesEvents
				DataView dvEmployeesEvents = new DataView((DataTable)this.dsSalary.EmployeesEvents);
				// The child views are sorted by EmployeeID so that FindRows(oldEmployeeId) returns
				// all rows of the original employee.
				dvEmployeesEvents.Sort = this.dsSalary.EmployeesEvents.EmployeeIDColumn.ColumnName;

				// EmployeesBanc
				DataView dvEmployeesBancs = new DataView((DataTable)this.dsSalary.EmployeesBancs);
				dvEmployeesBancs.Sort = this.dsSalary.EmployeesBancs.EmployeeIDColumn.ColumnName;

				// EmployeesChildren
				DataView dvEmployeesChildren = new DataView((DataTable)this.dsSalary.EmployeesChildren);
				dvEmployeesChildren.Sort = this.dsSalary.EmployeesChildren.EmployeeIDColumn.ColumnName;

				// EmployeesWageTypes
				DataView dvEmployeesWageTypes = new DataView((DataTable)this.dsSalary.EmployeesWageTypes);
				dvEmployeesWageTypes.Sort = this.dsSalary.EmployeesWageTypes.EmployeeIDColumn.ColumnName;

				// EmployeesCCDistribution
				DataView dvEmployeesCostCentreDistribution = new DataView((DataTable)this.dsSalary.EmployeesCostCentreDistribution);
				dvEmployeesCostCentreDistribution.Sort = this.dsSalary.EmployeesCostCentreDistribution.EmployeeIDColumn.ColumnName;

				// EmployeesAccountDistribution
				DataView dvEmployeesAccountDistribution = new DataView((DataTable)this.dsSalary.EmployeesAccountDistribution);
				dvEmployeesAccountDistribution.Sort = this.dsSalary.EmployeesAccountDistribution.EmployeeIDColumn.ColumnName;

				// EmployeesMutations
				DataView dvEmployeesMutations = new DataView((DataTable)this.dsSalary.EmployeesMutations);
				// Sorting by suffix in descending order puts the highest suffix first for each
				// employee, so row 0 after the filter below is the latest mutation.
				dvEmployeesMutations.Sort = this.dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName + ", " + 
					this.dsSalary.EmployeesMutations.SuffixColumn.ColumnName + " DESC";

				foreach (DataRowView drVEmp in dvTmpEmployees)
				{
                    int empID = ((SalaryDataset.EmployeesRow)drVEmp.Row).EmployeeID;

					foreach (DataRowView drV in dvEmployeesEvents.FindRows(drVEmp[OldIDColumn]))
					{
						// Only events that are open-ended, or that end on or after the first day
						// of the new period, are carried over.
						if (((SalaryDataset.EmployeesEventsRow)drV.Row).IsToDateNull() || 
							((SalaryDataset.EmployeesEventsRow)drV.Row).ToDate >= dtNewPeriod)
						{
						SalaryDataset.EmployeesEventsRow newRow = this.dsSalary.EmployeesEvents.NewEmployeesEventsRow();

						newRow.ItemArray = drV.Row.ItemArray;

						newRow.Period = pNewPeriod;
                        newRow.EmployeeID = empID;

						this.dsSalary.EmployeesEvents.AddEmployeesEventsRow(newRow);
						}
					}

					foreach (DataRowView drV in dvEmployeesBancs.FindRows(drVEmp[OldIDColumn]))
					{
						SalaryDataset.EmployeesBancsRow newRow = this.dsSalary.EmployeesBancs.NewEmployeesBancsRow();

						newRow.ItemArray = drV.Row.ItemArray;

						newRow.Period = pNewPeriod;
						newRow.EmployeeID = empID;

						this.dsSalary.EmployeesBancs.AddEmployeesBancsRow(newRow);
					}

					foreach (DataRowView drV in dvEmployeesChildren.FindRows(drVEmp[OldIDColumn]))
					{
						SalaryDataset.EmployeesChildrenRow newRow = this.dsSalary.EmployeesChildren.NewEmployeesChildrenRow();

						newRow.ItemArray = drV.Row.ItemArray;

						newRow.Period = pNewPeriod;
						newRow.EmployeeID = empID;

						this.dsSalary.EmployeesChildren.AddEmployeesChildrenRow(newRow);
					}

					foreach (DataRowView drV in dvEmployeesWageTypes.FindRows(drVEmp[OldIDColumn]))
					{
						// A wage type assignment is carried over only when its wage type was
						// copied, and it is pointed at the new wage type ID.
						found = dvTmpWageTypes.Find(drV[this.dsSalary.EmployeesWageTypes.WageTypeIDColumn.ColumnName]);

						if (found != -1)
						{
							SalaryDataset.EmployeesWageTypesRow newRow = this.dsSalary.EmployeesWageTypes.NewEmployeesWageTypesRow();

							newRow.ItemArray = drV.Row.ItemArray;

							newRow.Period = pNewPeriod;
							newRow.EmployeeID = empID;
							newRow.WageTypeID = ((SalaryDataset.WageTypesRow)dvTmpWageTypes[found].Row).WageTypeID;

							this.dsSalary.EmployeesWageTypes.AddEmployeesWageTypesRow(newRow);
						}
					}

					foreach (DataRowView drV in dvEmployeesCostCentreDistribution.FindRows(drVEmp[OldIDColumn]))
					{
						// Distribution rows are matched by code ID in the new code list; rows
						// whose code has no copy are dropped.
						found = dvTmpCodelist.Find(drV[this.dsSalary.CodeList.CodeIdColumn.ColumnName]);

						if (found != -1)
						{
							SalaryDataset.EmployeesCostCentreDistributionRow newRow = this.dsSalary.EmployeesCostCentreDistribution.NewEmployeesCostCentreDistributionRow();

							newRow.ItemArray = drV.Row.ItemArray;

							newRow.Period = pNewPeriod;
							newRow.EmployeeID = empID;
							newRow.CodeId = ((SalaryDataset.CodeListRow)dvTmpCodelist[found].Row).CodeId;
							
							this.dsSalary.EmployeesCostCentreDistribution.AddEmployeesCostCentreDistributionRow(newRow);
						}
					}

					foreach (DataRowView drV in dvEmployeesAccountDistribution.FindRows(drVEmp[OldIDColumn]))
					{
						// The wage type ID of an account distribution row is read by the column
						// name of the employee wage types table, and the row is kept only if that
						// wage type has a copy.
						found = dvTmpWageTypes.Find(drV[this.dsSalary.EmployeesWageTypes.WageTypeIDColumn.ColumnName]);

						if (found != -1)
						{
							SalaryDataset.EmployeesAccountDistributionRow newRow = this.dsSalary.EmployeesAccountDistribution.NewEmployeesAccountDistributionRow();

							newRow.ItemArray = drV.Row.ItemArray;

							newRow.Period = pNewPeriod;
							newRow.EmployeeID = empID;
							newRow.WageTypeID = ((SalaryDataset.WageTypesRow)dvTmpWageTypes[found].Row).WageTypeID;

							this.dsSalary.EmployeesAccountDistribution.AddEmployeesAccountDistributionRow(newRow);
						}
					}

					// Filtering on the old employee ID, together with the sort above, leaves that
					// employee's mutations with the highest suffix first.
					dvEmployeesMutations.RowFilter = this.dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName + " = " + drVEmp[OldIDColumn].ToString();

					if (dvEmployeesMutations.Count != 0)
					{
						SalaryDataset.EmployeesMutationsRow newRow = this.dsSalary.EmployeesMutations.NewEmployeesMutationsRow();

						newRow.ItemArray = dvEmployeesMutations[0].Row.ItemArray;

						newRow.Period = pNewPeriod;
					
						// This compares only calendar years: the mandate's start year minus the
						// birth year. When the difference is exactly 17, the two codes are set to
						// "1" and the employee is listed in Modified.
						if (CALLAREL.Library.Globals.Mandate.StartDate.Year - ((DateTime)drVEmp[this.dsSalary.Employees.BirthdayColumn.ColumnName]).Year == 17)
						{
							newRow.AHVCode = "1";
							newRow.ALVCode = "1";
							this.strModified += (drVEmp[this.dsSalary.Employees.EmployeeNumberColumn.ColumnName].ToString() + " " + 
								drVEmp[this.dsSalary.Employees.LastNameColumn.ColumnName].ToString() + " " + 
								drVEmp[this.dsSalary.Employees.FirstNameColumn.ColumnName].ToString() + "\n");
						}
						
						newRow.EmployeeID = empID;
						// The carried-over mutation starts the new period with suffix 0.
						newRow.Suffix = 0;

						this.dsSalary.EmployeesMutations.AddEmployeesMutationsRow(newRow);
					}

				}

							
				// Commits the batch opened by BeginUpdateAll; any exception before this point is
				// caught below and rolls back every step.
				this.dsSalary.CommitUpdateAll(false);

				this.dtPeriods = drSalary.GetPeriods();

				// Errors while saving the working month are ignored, so the closing still counts
				// as done.
				try
				{
					opHelper.SaveCurrentElaborationMonth(dsSalary, 0);
				}
				catch
				{}

				// The dataset and the reader move to the new period only after the commit, so
				// later calls such as HasRegisteredWages see the new period.
				this.dsSalary.Period = pNewPeriod;
				this.drSalary.Period = pNewPeriod;
			

				return pNewPeriod;
			}
			catch (DBConcurrencyException ex)
			{
				// The more specific concurrency error is caught first and gets its own message; in
				// both cases the dataset is rolled back and emptied before rethrowing.
				this.dsSalary.RollbackUpdateAll();
				this.dsSalary.Clear();
				throw new CALLARELErrorException(CALLAREL.Library.Globals.Translator.TranslateMessage(this.GetType().ToString(),
					"DbConcurrency", CALLAREL.Library.Globals.Mandate.Language), ex);
			}
			catch (Exception ex)
			{
				this.dsSalary.RollbackUpdateAll();
				this.dsSalary.Clear();
				throw new CALLARELErrorException(CALLAREL.Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), 
					"DatabaseError", CALLAREL.Library.Globals.Mandate.Language) + 
					"\n" + CALLAREL.Library.Globals.Translator.TranslateMessage(this.GetType().ToString(),
					"NewPeriodNotCreated",  CALLAREL.Library.Globals.Mandate.Language),
					ex);
			}
		}

		private void CopyToNewPeriod(DataTable pDataTable, string pNewPeriod, DataColumn pPeriodCol)
		{
			// Each matching row is marked as added and then given the new period, so the adapter
			// inserts it as a new-period row. The changed period drops the row out of the filtered
			// view, so the count falls by one each pass and the loop ends. Setting the period
			// first would move a different row to index 0.
			DataView dvYearlyClosingTable = new DataView(pDataTable);
			dvYearlyClosingTable.RowFilter = pPeriodCol.ColumnName + "='" + this.dsSalary.Period + "'";

			while (dvYearlyClosingTable.Count > 0)
			{
				dvYearlyClosingTable[0].Row.SetAdded();
				dvYearlyClosingTable[0][pPeriodCol.ColumnName] = pNewPeriod;
			}
		}

		public bool HasRegisteredWages()
		{
			// Counts entries for the reader's period, which becomes the new period after a
			// successful closing.
			return this.drSalary.CountEntriesByPeriod(this.drSalary.Period) > 0;
		}

		public void SetWageTypesLikeDemo()
		{
			CALLAREL.Data.Mandate.MandatesDataSet dsMandates = 
				new CALLAREL.Data.Mandate.MandatesDataSet(CALLAREL.Library.Globals.Mandate.MandateConnectionString,
				CALLAREL.Library.Globals.Mandate.User.UserID);
			dsMandates.FillMandates();

			// Looks up a fixed mandate ID and throws if that mandate is missing.
			CALLAREL.Data.Mandate.MandatesDataSet.MandatesRow mr = dsMandates.Mandates.FindByMandateID("0999");
			if (mr == null)
				throw new NullReferenceException();

			// Points at that mandate's database on the configured SQL server and uses SQL login
			// rather than integrated security.
			string sqlConn = @"Server=" + CALLAREL.Library.Globals.Config.SQLServer + ";DataBase=" + 
mr.DBName.Trim() + ";Integrated Security=" + false.ToString() + ";uid=" +
				"DB_USER_PLACEHOLDER;pwd=DB_PASSWORD_PLACEHOLDER";

			// That database's own working period is read first, so its dataset is opened on the
			// period it currently uses.
			string period = new CALLAREL.Data.Salary.SalaryDataReader(sqlConn, 
				Mandate.Period, Mandate.Language).GetCurrentWorkingPeriod();
			CALLAREL.Data.Salary.SalaryDataset dsDemo = 
				new CALLAREL.Data.Salary.SalaryDataset(sqlConn, period,
				CALLAREL.Library.Globals.Mandate.Language, CALLAREL.Library.Globals.Mandate.User.UserID);

			// Hands the loaded dataset, together with this mandate's personal cost center ID, to
			// the dataset method that changes the wage types.
			this.dsSalary.WageTypesSetLikeDemo(dsDemo, this.drSalary.GetCurrentPersonalCostCenterID());
		}
	}
}
