/*
 * Drives payslip creation for a chosen month. It loads active employees and wage types for the
 * current mandate period and tracks two lists: the employees the user selected and those that
 * already have created wages. It checks a month or a selection before creation, calculates
 * payslips through PaySlipCreation, and keeps a few settings in the working table. Any method that
 * touches dsSalary, viewEmployees or boCreation needs the constructor to have run with
 * pInitilizeDataSet true. The lSelectionOrDateChanged flag links the steps: month and date changes
 * set it, CheckBeforeToCreate clears it once every check passes, and while it is clear later
 * checks return at once.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using CALLAREL.SalaryLogic;
using CALLAREL.Data.Salary;
using CALLAREL.Library.Data;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.Constants;

namespace CALLAREL.SalaryLogic.Processing
{
	/// <summary>
	/// Of ISCSBusinessObject only GetAllRecords does real work here, exposing the filtered employee
	/// view; the other interface members are empty or return empty, null or false results.
	/// </summary>
	public class ProcessingLogic : ISCSBusinessObject
	{
		/// <summary>The result of CheckBeforeToCreate (CheckBeforeCreateResultType.Result).</summary>
		public enum CreateButtonState
		{
			/// <summary>
			/// These numbers are what CheckBeforeCreateResultType.Result carries; the shortcut in
			/// CheckBeforeToCreate passes a literal 0, which equals Possible.
			/// </summary>
			Possible = 0,
			NotPossible = -1,
			WithWarning = 1
		}

		#region Fields

		/// <summary>
		/// ShellWindowSetMonth sets this to the last day of the chosen month in the mandate's end
		/// year, while the dateCreationDate setter accepts any value; until either runs it holds
		/// DateTime.MinValue.
		/// </summary>
		public DateTime dateToCreate;
		protected SalaryDataset dsSalary;
		protected SalaryDataReader drSalaryReader;
		protected PaySlipCreation boCreation;
		protected DataView viewEmployees;
		protected string strPeriod;
		/// <summary>
		/// Employee IDs as ints; the getter hands out this same list, so changes made through
		/// SelectedEmployees are what CreateForSelectedEmployees, CheckBeforeToCreate and
		/// GetFirstAvailableDate read.
		/// </summary>
		protected ArrayList listSelectedEmployees;
		#endregion
		#region Properties

		public ArrayList SelectedEmployees
		{
			get { return listSelectedEmployees; }
		}

		#endregion
 
		#region Constructor
		/// <summary>
		/// The reader, both lists and the helper are always created; the dataset, view and
		/// PaySlipCreation exist only when pInitilizeDataSet is true, so with false only members
		/// that avoid them, such as HasWithholdDefinition, can be used.
		/// </summary>
		public ProcessingLogic(bool pInitilizeDataSet)
		{
			drSalaryReader = new SalaryDataReader(Library.Globals.Mandate.SalaryConnectionString,Library.Globals.Mandate.Period, Library.Globals.Mandate.Language);
			strPeriod = Library.Globals.Mandate.Period;
			listSelectedEmployees = new ArrayList();
			listCreatedEmployees = new ArrayList();
            phHelper = new ProcessingHelper();
			
			if(pInitilizeDataSet)
			{
                dsSalary = new SalaryDataset(Library.Globals.Mandate.SalaryConnectionString, Library.Globals.Mandate.Period, Library.Globals.Mandate.Language, Library.Globals.Mandate.User.UserID);
				dsSalary.FillEmployeeActive();
				viewEmployees = new DataView(dsSalary.Employees);
				viewEmployees.Sort = dsSalary.Employees.EmployeeNumberColumn.ColumnName;
				dsSalary.SetAndFillWageTypeTable(true);
				boCreation = new PaySlipCreation(dsSalary);
				// Keeps employees whose entry date is on or before dateToCreate and that are not
				// models; dateToCreate is still DateTime.MinValue at this point, and
				// ShellWindowSetMonth rebuilds the same filter with the chosen month.
				viewEmployees.RowFilter = dsSalary.Employees.EntryDateColumn.ColumnName + " <= '" + dateToCreate.Date.ToString() + "' AND " +
					dsSalary.Employees.ModelColumn.ColumnName + " = " + false.ToString();
                // Replaces the empty list created above with the stored one and clears the change
                // flag.
                SetCreatedEmployees();
			}
		}
		#endregion
 
		#region Public Methods - Shell connections
		public bool HasWithholdDefinition()
		{
			return drSalaryReader.HasWithholdDefinitions();
		
		}
		#endregion

		#region Protected Methods

		/// <summary>
        /// Clears the list of created employees and saves it
        /// </summary>
		public virtual void ClearCreatedEmployees()
		{
			
			listCreatedEmployees.Clear();
            // The emptied list is persisted at once; a failed save is swallowed in
            // SaveCreatedEmployees, so memory and database can then differ.
            SaveCreatedEmployees();
		
		}

		/// <summary>
		/// Fills the employees table with the created records
		/// </summary>
		protected virtual void FillOnlyCreatedEmployees()
		{
			// The employees table afterwards holds only the employees in listCreatedEmployees.
			dsSalary.Employees.Clear();

			// At most three load attempts: a failure with iTries at 1 or 2 loops again after
			// incrementing, and a third failure throws with the last error as inner exception. A
			// successful merge breaks out at once.
			int iTries = 1;
			while(true)
			{
				try
				{
					dsSalary.Employees.Merge(drSalaryReader.GetEmployeesInArraylist(listCreatedEmployees) );
					break;
				}
				catch(Exception theException)
				{
					if(iTries>=3)
					{
						throw new Exception("Could not load Employees", theException);
					}
				}
				iTries += 1;
			}
		}

		/// <summary>
		/// Returns an EmployeeDatabrowerLogic instance with the correct data
		/// </summary>
		/// <returns></returns>
        public EmployeesDatabrowserLogic GetEmployeesDataBrowserLogic()
		{
            return new EmployeesDatabrowserLogic(dsSalary);
		}
		
		#endregion

		#region Protected Methods - calculate and create payslips
		
		/// <summary>
		/// Calculates all payslips for the selected employees
		/// </summary>
        protected virtual void CreateForSelectedEmployees(bool pSetCreatedList)
		{
            // Clears wage-type and entry rows and the creation state left by an earlier run;
            // AcceptChanges then marks the cleared dataset as unchanged before the new
            // calculation.
            dsSalary.EmployeesWageTypes.Clear();
            dsSalary.Entries.Clear();

            boCreation.ClearCreation();
            dsSalary.AcceptChanges();

			// Gathers one line per employee whose calculation threw, shown together in a single
			// error box after the loop.
			string strEmployeesWithoutWithholdDefined = string.Empty;;

            foreach (int iEmpID in listSelectedEmployees)
            {
                try
                {
					// Outside the actual period the CalculateForEmployeeOnlyWithholdLastYearTI
					// variant runs instead of the full calculation.
					if(Library.Globals.Mandate.ActualPeriod)
						boCreation.CalculateForEmployee(iEmpID, dateToCreate);
					else
						boCreation.CalculateForEmployeeOnlyWithholdLastYearTI(iEmpID, dateToCreate);					

					// Employees whose number starts with an underscore are calculated but never
					// recorded as created; any other employee is added once, and a repeat is
					// skipped.
					if (pSetCreatedList)
					{
						if ( dsSalary.Employees.FindByEmployeeIDPeriod(iEmpID, dsSalary.Period).EmployeeNumber.StartsWith("_"))
						{
							continue;
						}
                        if ((!listCreatedEmployees.Contains(iEmpID)))
                        {
                            listCreatedEmployees.Add(iEmpID);
                        }
					}
                }
                catch(CALLARELErrorException)
                {
					// A CALLARELErrorException is reported as a missing withholding definition,
					// with a translated note after the employee's name. If the row cannot be
					// found, only a debug message is shown.
					SalaryDataset.EmployeesRow row = dsSalary.Employees.FindByEmployeeIDPeriod(iEmpID, Library.Globals.Mandate.Period);
					if(row == null)
						CALLARELMessageBox.ShowDebug("EmployeeId " + iEmpID.ToString() + " not found\n" + this.GetType().ToString() + " Code 0002");
					else
						strEmployeesWithoutWithholdDefined = strEmployeesWithoutWithholdDefined + "\n\n" + row.EmployeeNumber + ", " + row.LastName + " " + row.FirstName + ", (" + Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), "InformNoWithHoldDefined", Library.Globals.Mandate.Language) + ")";
                }
                catch
                {
                    // Any other failure lists the employee after a single newline and without the
                    // translated note; a missing row gives a debug message with code 0001 instead.
                    SalaryDataset.EmployeesRow row;
                    if((row = dsSalary.Employees.FindByEmployeeIDPeriod(iEmpID, Library.Globals.Mandate.Period)) == null)
                        CALLARELMessageBox.ShowDebug("EmployeeId " + iEmpID.ToString() + " not found\n" + this.GetType().ToString() + " Code 0001");
                    else
                    {
                        strEmployeesWithoutWithholdDefined = strEmployeesWithoutWithholdDefined +
                            "\n" + row.EmployeeNumber + ", " + row.LastName + " " + row.FirstName;
                    }
                }
            }
            // The translated CreationFailed header is prepended and the box shown only when at
            // least one employee failed.
            if(strEmployeesWithoutWithholdDefined != string.Empty)
			{
                strEmployeesWithoutWithholdDefined =
                        Library.Globals.Translator.TranslateMessage(
                            this.GetType().ToString(),
                            "CreationFailed",
                            Library.Globals.Mandate.Language) +
                            strEmployeesWithoutWithholdDefined;

                CALLARELMessageBox.Show(strEmployeesWithoutWithholdDefined,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// Lists employees whose latest mutation has no end date, whose retire date falls on or
        /// before the last day of the creation month, and who have no created wages yet. Returns an
        /// empty string when none match; otherwise it logs the list and returns the translated
        /// header, a blank line and one line per employee.
        /// </summary>
        public string CheckForInactivEmployeesWithRetireDate()
        {
            string strEmployees = string.Empty;
            
            string strInfoText = string.Empty;

            // A separate dataset is filled with all employees and mutations, so dsSalary stays
            // untouched; it is cleared again before returning.
            dsSalaryForIntegrity = new SalaryDataset(Library.Globals.Mandate.SalaryConnectionString, Library.Globals.Mandate.Period, Library.Globals.Mandate.Language, Library.Globals.Mandate.User.UserID);

            
            strInfoText = Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), "RetireDateWithInactivEmployee", Library.Globals.Mandate.Language);
            strInfoText = strInfoText + "\n\n";
            
			dsSalaryForIntegrity.FillEmployeeTable();
			DataView dvEmployee = new DataView(dsSalaryForIntegrity.Employees);
			
			dsSalaryForIntegrity.FillEmployeeMutationsTableByLastSuffix();
            DataView dvEmployeeMutation = new DataView(dsSalaryForIntegrity.EmployeesMutations);
			// The i-th employee row is paired with the i-th mutation row, so both tables need the
			// same row count in matching order. The three nested tests reduce to: ToDate null,
			// RetireDate set, employee not created. A retire date in mid-month of the creation
			// month is listed; one in the following month is not.
			for (int i = 0; i < dsSalaryForIntegrity.Employees.Count; i++)
			{
				SalaryDataset.EmployeesRow rowEmployee = (SalaryDataset.EmployeesRow)dvEmployee[i].Row;
				SalaryDataset.EmployeesMutationsRow rowMut = (SalaryDataset.EmployeesMutationsRow)dvEmployeeMutation[i].Row;

				if (rowMut.IsToDateNull() || rowEmployee.IsRetireDateNull())
				{
					if (!rowMut.IsToDateNull() || !rowEmployee.IsRetireDateNull())
					{
						if (!listCreatedEmployees.Contains(rowEmployee.EmployeeID) && rowMut.IsToDateNull() && !rowEmployee.IsRetireDateNull())
						{
							// The last day of dateToCreate's month, so any retire date within that
							// month qualifies.
							DateTime DateTimeMonthEnd = new DateTime(dateToCreate.Year, dateToCreate.Month, DateTime.DaysInMonth(dateToCreate.Year, dateToCreate.Month));
							if (rowEmployee.RetireDate <= DateTimeMonthEnd)
							{
                                strEmployees = strEmployees + rowEmployee.RetireDate.ToShortDateString() + ", " + rowEmployee.EmployeeNumber + " - " + rowEmployee.LastName + ", " + rowEmployee.FirstName;
								strEmployees = strEmployees + "\n";
							}
						}
					}
				}
			}

            dsSalaryForIntegrity.Clear();
            
			if (strEmployees != string.Empty)
			{
                CALLARELErrorLogging.WriteToLog("Retire without registrations: " + strEmployees);
				strEmployees = strInfoText + strEmployees;
			}
			return strEmployees;

        }
		/// <summary>
		/// Saves the created list of employees to the database
		/// </summary>
		protected void SaveCreatedEmployees()
		{
            // Errors are swallowed, so callers get no sign that the stored list was not updated.
            try
            {
                phHelper.SaveEmployeesWithCreatedWages(listCreatedEmployees, dsSalary);
            }
            catch
            {   
            }

		}

		/// <summary>
		/// Inserts or updates the working-table row described as ProcessingLogic.CurrentMonth,
		/// storing dateToCreate's month number as text, e.g. 3 for March. Existing rows are loaded
		/// first so a present row is updated rather than duplicated. Any error is swallowed.
		/// </summary>
		protected void SaveCreationMonth()
		{
			try
			{
				dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable,"ProcessingLogic%");
				string strDescriptionColumn = dsSalary.WorkingTable.DescriptionColumn.ColumnName;
				string valueColumn = dsSalary.WorkingTable.ValueColumn.ColumnName;

				DataView dvwtemp =new DataView(dsSalary.WorkingTable);
				dvwtemp.RowFilter = strDescriptionColumn+ " = 'ProcessingLogic.CurrentMonth'";
				SalaryDataset.WorkingTableRow rowWT;
				if (dvwtemp.Count == 0)
				{
					rowWT = dsSalary.WorkingTable.NewWorkingTableRow();
					rowWT.Description = "ProcessingLogic.CurrentMonth";
					rowWT.Value = dateToCreate.Month.ToString();
					dsSalary.WorkingTable.AddWorkingTableRow(rowWT);
				}
				else
				{
					rowWT = dvwtemp[0].Row as CALLAREL.Data.Salary.SalaryDataset.WorkingTableRow;
					rowWT.Value = dateToCreate.Month.ToString();
				}
				dsSalary.TAWorkingTable.Update(dsSalary.WorkingTable);
				dsSalary.WorkingTable.AcceptChanges();

			}
			catch
			{
			}

		}

		/// <summary>
		/// Same insert-or-update for ProcessingLogic.ValutaToPrint, storing the full date formatted
		/// with the de-CH culture, which GetPrintValuta uses again when parsing.
		/// </summary>
		public void SavePrintValuta(DateTime pDateToSave)
		{
			try
			{
				dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable,"ProcessingLogic%");
				string strDescriptionColumn = dsSalary.WorkingTable.DescriptionColumn.ColumnName;
				string valueColumn = dsSalary.WorkingTable.ValueColumn.ColumnName;

				DataView dvwtemp = new DataView(dsSalary.WorkingTable);
				dvwtemp.RowFilter = strDescriptionColumn+ " = 'ProcessingLogic.ValutaToPrint'";
				SalaryDataset.WorkingTableRow rowWT;
				if (dvwtemp.Count == 0)
				{
					rowWT = dsSalary.WorkingTable.NewWorkingTableRow();
					rowWT.Description = "ProcessingLogic.ValutaToPrint";
					rowWT.Value = pDateToSave.ToString(new System.Globalization.CultureInfo("de-CH", true));
					dsSalary.WorkingTable.AddWorkingTableRow(rowWT);
				}
				else
				{
					rowWT = dvwtemp[0].Row as CALLAREL.Data.Salary.SalaryDataset.WorkingTableRow;
					rowWT.Value = pDateToSave.ToString(new System.Globalization.CultureInfo("de-CH", true)); ;
				}
				dsSalary.TAWorkingTable.Update(dsSalary.WorkingTable);
				dsSalary.WorkingTable.AcceptChanges();

			}
			catch
			{
			}

		}

		/// <summary>
		/// Without a stored row this falls back to dateToCreate; unlike the save methods, loading
		/// or parsing errors propagate to the caller.
		/// </summary>
		public DateTime GetPrintValuta()
		{
			dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable,"ProcessingLogic%");
			string strDescriptionColumn = dsSalary.WorkingTable.DescriptionColumn.ColumnName;
			string valueColumn = dsSalary.WorkingTable.ValueColumn.ColumnName;

			DataView dvwtemp = new DataView(dsSalary.WorkingTable);
			dvwtemp.RowFilter = strDescriptionColumn+ " = 'ProcessingLogic.ValutaToPrint'";
			if (dvwtemp.Count > 0)
			{
				return DateTime.Parse(dvwtemp[0][valueColumn].ToString(), new System.Globalization.CultureInfo("de-CH", true));
			}
			else
			{
				return dateToCreate;
			}
		}

		/// <summary>
		/// Loads the list of employees with created wages
		/// </summary>
		protected void SetCreatedEmployees()
		{
			listCreatedEmployees = phHelper.GetEmployeesWithCreatedWages(dsSalary.Employees);
            // With the flag cleared, CheckBeforeToCreate answers Possible without checking until a
            // month or selection change sets it again.
            if (listCreatedEmployees.Count >= 0)
                lSelectionOrDateChanged = false;
		}

		#endregion
 
		#region Public properties

		public DateTime dateCreationDate
		{
			get 
			{
					return dateToCreate;
			}
			set 
			{
                // Marks the change only when the value actually differs, and never clears an
                // earlier pending change. ShellWindowSetMonth writes the field directly
                // instead of going through this property.
                lSelectionOrDateChanged |= dateToCreate != value;
                dateToCreate = value;
			}
		}

		#endregion
 
		#region Private
 
		private ProcessingHelper phHelper;
		#endregion

		#region Protected Methods - Shell window connections
		/// <summary>
		/// Returns CanNotChange if it has created payslips and the month changes
		/// </summary>
		/// <param name="pMonthToCheck"></param>
		/// <returns></returns>
		public int ShellWindowValidatingMonth(TranslatedItem pMonthToCheck)
		{

			//Nothing has changed
			if (pMonthToCheck.Key == dateCreationDate.Month.ToString())
			{
				return (int) ProcessingHelper.eMonthChangeValidation.OK;
			}

			// Month component changed, there are no created employees
			if (listCreatedEmployees.Count == 0)
			{
				// The last day of the chosen month in the mandate end year; a Key of 2 in a leap
				// year gives the 29th. A month ending before the earliest payslip date of the
				// selected employees is refused.
				DateTime monthSelected = new DateTime(Library.Globals.Mandate.EndDate.Year, int.Parse(pMonthToCheck.Key), DateTime.DaysInMonth(Library.Globals.Mandate.EndDate.Year, int.Parse(pMonthToCheck.Key)));
				DateTime firstAvailableDate = GetFirstAvailableDate();
				if (monthSelected < firstAvailableDate)
				{
					return (int) ProcessingHelper.eMonthChangeValidation.StartsInFuture;
				}
				else
				{
					return (int) ProcessingHelper.eMonthChangeValidation.OK;
				}
			}
			else // Created employees: cannot change
			{
				return (int) ProcessingHelper.eMonthChangeValidation.CanNotChange;
			}

		}

		/// <summary>
		/// Called when the datemonthcomponent changes
		/// </summary>
		/// <param name="pMonthToSet"></param>
		public virtual void ShellWindowSetMonth(TranslatedItem pMonthToSet)
		{
            // dateToCreate is written directly below rather than through dateCreationDate, so the
            // flag is set here by comparing keys; this method never clears it.
            if (pMonthToSet.Key != dateToCreate.Month.ToString())
                lSelectionOrDateChanged = true;

			// The same last-day rule as ShellWindowValidatingMonth; the filter is then rebuilt so
			// the view lists only employees who entered by that day.
			dateToCreate = new DateTime(Library.Globals.Mandate.EndDate.Year, int.Parse(pMonthToSet.Key), DateTime.DaysInMonth(Library.Globals.Mandate.EndDate.Year, int.Parse(pMonthToSet.Key)));
			viewEmployees.RowFilter = dsSalary.Employees.EntryDateColumn.ColumnName + " <= '" + dateToCreate.Date.ToString() + "' AND " +
				dsSalary.Employees.ModelColumn.ColumnName + " = " + false.ToString();
		}

		/// <summary>
		/// Gets the date of the first available payslip for a list of employees
		/// </summary>
		/// <param name="pEmployees"></param>
		/// <returns></returns>
		public DateTime GetFirstAvailableDate(ArrayList pEmployees)
		{

			// The mandate start date is returned for an empty list and whenever the reader throws.
			DateTime firstAvailableDate = Library.Globals.Mandate.StartDate;
			try
			{
				if (pEmployees.Count == 0)
					return firstAvailableDate;
				return drSalaryReader.GetFirstAvailableDate(pEmployees, firstAvailableDate);
			}
			catch (Exception)
			{
				return firstAvailableDate;
			}

		}

		/// <summary>
		/// Gets the date of the first available payslip for the selected employees
		/// </summary>
		/// <returns></returns>
		public DateTime GetFirstAvailableDate()
		{
			return GetFirstAvailableDate(this.listSelectedEmployees);
		}
        
		/// <summary>
		/// Returns the type of existing payslip in the selected period of selected employees
		/// </summary>
		/// <param name="pDate"></param>
		/// <returns></returns>
		public virtual CheckBeforeCreateResultType[] CheckBeforeToCreate(DateTime pDate)
		{

			try
			{
                ArrayList listChecks = new ArrayList();

                string strWrongDateEmployees = string.Empty;
                string strCompleteDayMonthEmployees = string.Empty;
                string strAlreadyExitsingPayslip = string.Empty;
                string strSecondInAMonthEmployees = string.Empty;
                string strOutPutString = string.Empty;

                // If nothing changed since the last successful check, a single Possible result
                // comes back without asking PaySlipCreation.
                if (!lSelectionOrDateChanged)
                {
                    listChecks.Add(new CheckBeforeCreateResultType(0, string.Empty));
                    return (CheckBeforeCreateResultType[])listChecks.ToArray(typeof(CheckBeforeCreateResultType));
                }

                SalaryDataset.EmployeesRow row;

                foreach (int iEmpID in listSelectedEmployees)
                {
                    // Every selected ID needs a row in the loaded employees; a missing one throws,
                    // and the catch below sets the flag and rethrows.
                    row = dsSalary.Employees.FindByEmployeeIDPeriod(iEmpID, Library.Globals.Mandate.Period);
                    strOutPutString = row.EmployeeNumber + ", " + row.LastName + " " + row.FirstName + "\n";

                    int iCheck = boCreation.CheckIfDatePossible(pDate, iEmpID);

                    // Each employee joins at most one group; any other result from
                    // CheckIfDatePossible adds nothing.
                    switch (iCheck)
                    {
                        case (int)PaySlipCreation.eCheckIfDatePossibleResult.WageStatusNotDismissed:
                            strWrongDateEmployees = strWrongDateEmployees + strOutPutString;
                            break;

                        case (int)PaySlipCreation.eCheckIfDatePossibleResult.WageStatusDismissed:
                            strAlreadyExitsingPayslip = strAlreadyExitsingPayslip + strOutPutString;
                            break;

                        case (int)PaySlipCreation.eCheckIfDatePossibleResult.NotCompleteDayMonth:
                            strCompleteDayMonthEmployees = strCompleteDayMonthEmployees + strOutPutString;
                            break;

                        case (int)PaySlipCreation.eCheckIfDatePossibleResult.SecondInAMonth:
                            strSecondInAMonthEmployees = strSecondInAMonthEmployees + strOutPutString;
                            break;
                    }

                }


                String strMessage = string.Empty;
                // Groups are checked by priority. Employees not yet started come first, then
                // existing payslips; either returns a single NotPossible result and leaves the
                // flag set. Only if neither applies can the two warning groups add one WithWarning
                // entry each, giving one or two results.
                if (strWrongDateEmployees != string.Empty)
                {
                    strMessage = Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), "NotYetStarted", Library.Globals.Mandate.Language);
                    strMessage += strWrongDateEmployees;
                    listChecks.Add(new CheckBeforeCreateResultType((int)CreateButtonState.NotPossible,
                        strMessage));
                    return (CheckBeforeCreateResultType[])listChecks.ToArray(typeof(CheckBeforeCreateResultType));
                }
                else
                {
                    if (strAlreadyExitsingPayslip != string.Empty)
                    {
                        strMessage = Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), "AlreadyHaveEntries", Library.Globals.Mandate.Language);
                        strMessage += strAlreadyExitsingPayslip;
                        listChecks.Add(new CheckBeforeCreateResultType((int)CreateButtonState.NotPossible,
                            strMessage));
                        return (CheckBeforeCreateResultType[])listChecks.ToArray(typeof(CheckBeforeCreateResultType));
                    }
                    else
                    {
                        if ((strCompleteDayMonthEmployees != string.Empty || strSecondInAMonthEmployees != string.Empty) &&
                            lSelectionOrDateChanged)
                        {
                            if (strCompleteDayMonthEmployees != string.Empty)
                            {
                                strMessage = Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), "daysMore45", Library.Globals.Mandate.Language);
                                strMessage += strCompleteDayMonthEmployees;
                                listChecks.Add(new CheckBeforeCreateResultType((int)CreateButtonState.WithWarning,
                                    strMessage));
                            }

                            if (strSecondInAMonthEmployees != string.Empty)
                            {
                                strMessage = Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), "SecondInAMonth", Library.Globals.Mandate.Language);
                                strMessage += strSecondInAMonthEmployees;
                                listChecks.Add(new CheckBeforeCreateResultType((int)CreateButtonState.WithWarning,
                                    strMessage));
                            }
                            // Returning with warnings leaves the flag set, so the same warnings
                            // come back on the next call.
                            return (CheckBeforeCreateResultType[])listChecks.ToArray(typeof(CheckBeforeCreateResultType));
                        }
                    }
                }

                // Never ask again
                lSelectionOrDateChanged = false;
                // Reached only when no group was filled, after the flag has been cleared.
                listChecks.Add(new CheckBeforeCreateResultType((int)CreateButtonState.Possible,
                    string.Empty));
                return (CheckBeforeCreateResultType[])listChecks.ToArray(typeof(CheckBeforeCreateResultType));

			}
			catch (Exception theException)
			{
				// The flag is forced on so the next call checks again instead of taking the
				// shortcut.
				lSelectionOrDateChanged = true;
				throw theException;
			}
		}

		#endregion
		#region ISCSBusinessObject interface methods
		public virtual void AddNew()
		{
		}

		public virtual DataView GetAllRecords()
		{
			// The view filtered by entry date and model flag and sorted by employee number; null
			// when the constructor skipped the dataset.
			return viewEmployees;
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

		public virtual ArrayList ValidateRecord(int pBindingPosition)
		{
			ArrayList listErrors = new ArrayList();
			return listErrors;
		}
		/// <summary>
		/// Returns true if the business object has unsaved changes
		/// </summary>
		/// <returns></returns>
		public virtual bool HasChanges()
		{
			return false;
		}
		public virtual void LoadRecord(int pBindingPosition)
		{
		}
		#endregion

        /// <summary>
        /// In this class only CheckForInactivEmployeesWithRetireDate uses it, creating a new
        /// instance on each call.
        /// </summary>
        protected SalaryDataset dsSalaryForIntegrity;

		public bool SelectionOrDateChanged
		{
			get
			{
				return lSelectionOrDateChanged;
			}
            set
            {
                lSelectionOrDateChanged = value;
            }
		}

		/// <summary>
		/// Set by month or date changes and by a failure in CheckBeforeToCreate; cleared when all
		/// checks pass and when created employees are loaded. The public property can set it either
		/// way.
		/// </summary>
		protected bool lSelectionOrDateChanged;


		/// <summary>
		/// IDs of employees with created wages in the period, loaded and saved through
		/// ProcessingHelper; while it is non-empty, ShellWindowValidatingMonth refuses any month
		/// change.
		/// </summary>
		protected System.Collections.ArrayList listCreatedEmployees;

		public bool HasCreatedEmployees
		{
			get { return listCreatedEmployees.Count > 0; }
		}
    }
}
