using System;
using System.Data;
using System.Collections;
using CALLAREL.Constants;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.Library.Potpourri;
using System.Xml;
using EmployeesDataTable = CALLAREL.Data.Salary.SalaryDataset.EmployeesDataTable;
using EmployeesWageTypesDataTable = CALLAREL.Data.Salary.SalaryDataset.EmployeesWageTypesDataTable;
using EmployeesRow = CALLAREL.Data.Salary.SalaryDataset.EmployeesRow;
using WageTypesRow = CALLAREL.Data.Salary.SalaryDataset.WageTypesRow;
using EmployeesWageTypesRow = CALLAREL.Data.Salary.SalaryDataset.EmployeesWageTypesRow;
using WorkingTableRow = CALLAREL.Data.Salary.SalaryDataset.WorkingTableRow;
namespace CALLAREL.SalaryLogic.Processing
{
	public class VariableDataLogic: ProcessingLogic
	{
		#region Declaration
		private DataView viewVariableData;
		private CALLAREL.Data.Salary.Reporting.ProcessingReportingData drReporting;
		private Contributions oContribution;
		private DataView viewModels;

		private EmployeesDataTable dtEmployeesNotPayed;//used to fill the possible models where not payed employees do exist
		private DataTable dtClipboard;//is used to temporary save WageTypes for copy/paste function
		private EmployeesWageTypesDataTable dtImportedEmpWageTypes;//is uses as base for applying import changes.
		#endregion

		public int xxDaysPerMonth
		{
			// A fixed 30 is returned. The pro rata methods work from the real calendar days
			// instead.
			get { return 30; }
		}

		#region Constructor
		public VariableDataLogic() : base(false)
		{
			dsSalary = new CALLAREL.Data.Salary.SalaryDataset(
				CALLAREL.Library.Globals.Mandate.SalaryConnectionString, 
				CALLAREL.Library.Globals.Mandate.Period, 
				CALLAREL.Library.Globals.Mandate.Language,
				CALLAREL.Library.Globals.Mandate.User.UserID);

			drReporting = new CALLAREL.Data.Salary.Reporting.ProcessingReportingData(CALLAREL.Library.Globals.Mandate.SalaryConnectionString, CALLAREL.Library.Globals.Mandate.Period, CALLAREL.Library.Globals.Mandate.Language);

			dsSalary.TAEmployees.FillByActiveEmployeesWithModels(dsSalary.Employees, CALLAREL.Library.Globals.Mandate.Period);

			// Fill wage types table
			this.dsSalary.SetAndFillWageTypeTable(true);
			this.dsSalary.SetVariableData();

			boCreation = new PaySlipCreation(dsSalary);
			viewVariableData = new DataView(dsSalary.EmployeesWageTypes);
			viewEmployees = new DataView(dsSalary.Employees, "", dsSalary.Employees.EmployeeNumberColumn.ColumnName, DataViewRowState.CurrentRows);
	
			Init_Clipboard();

			//Prepare view for the models
			viewModels = new DataView(dsSalary.Employees);
			viewModels.Sort = dsSalary.Employees.EmployeeNumberColumn.ColumnName;
			viewModels.RowFilter = dsSalary.Employees.ModelColumn.ColumnName + " = " + true.ToString();
			//--
			oContribution = new Contributions(dsSalary.Contributions, strPeriod);

			//get the created employees from the database
			SetCreatedEmployees();
		}
		#endregion

		#region Variable Data by Employee

		public DataView VariableDataByEmployee
		{
			get
			{
				viewVariableData.Sort = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;
				return viewVariableData;
			}

		}
		/// <summary>
		/// Calculates the preview.
		/// </summary>
		/// <param name="pEmployeeId">The p employee id.</param>
		public void CalculatePreview(int pEmployeeId)
		{
			// CSA calculation
			CreateForSelectedEmployees(false);
		}

		/// <summary>
		/// Clears the WageTypes from selected employee.
		/// </summary>
		/// <param name="pEmployeeId">The p employee id.</param>
		public void ClearWageTypesFromEmployee(int pEmployeeId)
		{
			DataView viewTemp = new DataView(dsSalary.EmployeesWageTypes);
			viewTemp.RowFilter = dsSalary.EmployeesWageTypes.EmployeeIDColumn.ColumnName + " = " + pEmployeeId.ToString();
			while(viewTemp.Count > 0)
			{
				viewTemp.Delete(0);  
			}
		}

		/// <summary>
		/// Gets all employees.
		/// </summary>
		/// <returns></returns>
		public DataView GetAllEmployees()
		{
			return viewEmployees;
		}
		/// <summary>
		/// Loads the data by employee.
		/// </summary>
		/// <param name="pId">The p id.</param>
		public void LoadDataByEmployee(int pId)
		{
			// Fill with EmployeesWageTypes table data and display them in the data grid VariableData
			this.dsSalary.FillVariableDataByEmployee(pId);
		}

		/// <summary>
		/// Gets the columns to hide.
		/// </summary>
		/// <returns></returns>
		public string[] GetEmployeeColumnsToHide()
		{
			string[] strHlpString ={  
									   this.dsSalary.Employees.EmployeeIDColumn.ColumnName,
									   this.dsSalary.Employees.PeriodColumn.ColumnName,
									   this.dsSalary.Employees.HeadColumn.ColumnName,
									   this.dsSalary.Employees.UserIDColumn.ColumnName,
									   this.dsSalary.Employees.MutationDateColumn.ColumnName
								   };
			return strHlpString;
		}
		#endregion

		#region View Single Employee Information
		/// <summary>
		/// Gets the preview no details.
		/// </summary>
		/// <value>The preview no details.</value>
		public DataView PreviewNoDetails
		{
			get
			{
				DataView viewTemp = boCreation.GetCalculation();
				// Classification "09" rows are always hidden from the short preview, along with
				// rows not marked for printing.
				viewTemp.RowFilter = this.dsSalary.Creation.PrintDescriptionColumn.ColumnName + " = true and " + this.dsSalary.Creation.ClassificationColumn.ColumnName + " <> '09'";
				return viewTemp;
			}
		}
		/// <summary>
		/// Gets the preview with details.
		/// </summary>
		/// <value>The preview with details.</value>
		public DataView PreviewWithDetails
		{
			get
			{
				DataView viewTemp = boCreation.GetCalculation();
				viewTemp.RowFilter = "";
				return viewTemp;
			}
		}
        #endregion

		#region Update Functions
		/// <summary>
		/// Gets the employees not payed.
		/// </summary>
		/// <returns></returns>
		public DataTable GetEmployeesNotPayed()
		{
			dtEmployeesNotPayed = dsSalary.TAEmployees.GetDataByNotActiveEmployees(strPeriod);
			return dtEmployeesNotPayed;
		}
		/// <summary>
		/// Controls the employee as not payed or paying
		/// </summary>
		/// <param name="pEmployeeId">The p employee id.</param>
		/// <param name="pPayed">if set to <c>true</c> [p payed].</param>
		/// <returns>Returns true (if employee paying) or false (employee not paying </returns>
		public bool SetEmployeeNotPayed(int pEmployeeId, bool pPayed)
		{
			EmployeesRow drEmployee;

			// Moving an employee between the paid and not-paid lists saves CurrentlyPayed at once,
			// then moves the row between tables. GetEmployeesNotPayed must have run first, or
			// dtEmployeesNotPayed is null.
			if (pPayed)
			{
				//Employee is currently not payed and will now be set under the main employees
				drEmployee = dtEmployeesNotPayed.FindByEmployeeIDPeriod(pEmployeeId, strPeriod);
				if (drEmployee != null)
				{
					drEmployee.CurrentlyPayed = true;
					dsSalary.TAEmployees.Update(drEmployee);

					//put the employee in the Employees DataTable so that he will be payed
					this.dsSalary.Employees.ImportRow(drEmployee);
					dtEmployeesNotPayed.RemoveEmployeesRow(drEmployee);
					return true;
				}
			}
			else
			{		
				// delete employee also from list of created employees
				if (listCreatedEmployees.Contains(pEmployeeId))
				{
					 listCreatedEmployees.Remove(pEmployeeId);
					 SaveCreatedEmployees();
				}

				//Employee is now not payed and will be set unter the table EmployeesNotPayed 
				drEmployee = this.dsSalary.Employees.FindByEmployeeIDPeriod(pEmployeeId, strPeriod);
				if (drEmployee != null)
				{
					drEmployee.CurrentlyPayed = false;
					dsSalary.TAEmployees.Update(drEmployee);

					//put the employee in the EmployeesNotPayed DataTable so that he will not be payed
					dtEmployeesNotPayed.ImportRow(drEmployee);
					this.dsSalary.Employees.RemoveEmployeesRow(drEmployee);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sets the employee preview for reportslot, because reporting dataset is created on ReportslotLogic, but this class
		/// too should be able to run reportslot, but without reporting, so we have to set the reportslot data externaly...
		/// </summary>
		public void SetEmployeePreviewForReportslot()
		{
			this.dsSalary.Creation.Clear();
			this.dsSalary.Creation.Merge(boCreation.GetCalculation().Table);
		}

		#endregion

		#region Variable Data by WageType
		/// <summary>
		/// Gets the wage types for variable data.
		/// </summary>
		/// <value>The wage types columns to show.</value>
		public string[] WageTypesColumnsToShow
		{
			get { return dsSalary.WageTypesColumnsToShow; }
		}

		/// <summary>
		/// Gets the variable data by wage type.
		/// </summary>
		/// <value>The variable data by wage type.</value>
		public DataView VariableDataByWageType
		{
			get
			{
				viewVariableData.Sort = dsSalary.Employees.EmployeeNumberColumn.ColumnName;
				return viewVariableData;
			}			
		}

		/// <summary>
		/// Gets all wage not auxiliary.
		/// </summary>
		/// <returns></returns>
		public DataView GetAllWageNotAuxiliary()
		{
			return new DataView(dsSalary.WageTypes, 
						 dsSalary.WageTypes.AuxiliaryWTColumn.ColumnName+" <> 1 or "+dsSalary.WageTypes.AuxiliaryWTColumn.ColumnName+" is null",
						 dsSalary.WageTypes.WageTypeNumberColumn.ColumnName, 
						 DataViewRowState.CurrentRows);
		}
	
		/// <summary>
		/// Loads the data by wage type.
		/// </summary>
		/// <param name="pId">The p id.</param>
		public void LoadDataByWageType(int pId)
		{
			// Fill with EmployeesWageTypes table data and display them in the data grid VariableData
			this.dsSalary.FillVariableDataByWageType(pId);
		}
		/// <summary>
		/// Gets the variable data view.
		/// </summary>
		/// <returns></returns>
		public DataView GetVariableDataView()
		{
			return new DataView(dsSalary.EmployeesWageTypes);
		}
		/// <summary>
		/// Gets the columns to hide.
		/// </summary>
		/// <returns></returns>
		public string[] GetWageTypesColumnsToHide()
		{
			string[] strHlpString ={  
									   this.dsSalary.WageTypes.WageTypeIDColumn.ColumnName,
									   this.dsSalary.WageTypes.PeriodColumn.ColumnName,
									   this.dsSalary.WageTypes.MutationDateColumn.ColumnName,
									   this.dsSalary.WageTypes.UserIDColumn.ColumnName
								   };
			return strHlpString;
		}
		#endregion //variable data by wagetype region

		#region Support of Models
		/// <summary>
		/// Gets all models.
		/// </summary>
		/// <returns></returns>
		public DataView GetAllModels()
		{
			return viewModels;
		}
		/// <summary>
		/// Sets the model to employees.
		/// </summary>
		/// <param name="pModelId">The p model id.</param>
		public void SetModelToEmployees(int pModelId)
		{
			// The model's rows go through the clipboard. Whatever was copied before is lost, and
			// the pasted rows replace all wage types of the selected employees.
			ClipboardClear();
			//Fill with EmployeesWageTypesTable data of model member and display them in the data grid VariableData
			LoadDataByEmployee(pModelId);

			foreach (DataRowView drTemp in viewVariableData)
			{
				DataRow drNew = dtClipboard.NewRow();
				drNew[ColumnNameWTId] = drTemp[ColumnNameWTId];
				drNew[ColumnNameWTEQuantity] = drTemp[ColumnNameWTEQuantity];
				drNew[ColumnNameWTEBase] = drTemp[ColumnNameWTEBase];
				dtClipboard.Rows.Add(drNew);
			}

			// The loaded model rows are cleared from the shared table before pasting, so they are
			// not saved again.
			viewVariableData.Table.Clear();
			
			ClipboardPasteVarDataToSelectedEmployees();
		}
		#endregion
		
		#region Print Support
		/// <summary>
		/// Gets the print by employee selection.
		/// </summary>
		/// <returns></returns>
		public DataTable GetPrintByEmployeeSelection()
		{
			//string contains ids of selected Employees
			string strIdList = String.Empty;
			foreach (int intTemp in listSelectedEmployees)
			{
				strIdList += intTemp.ToString();
				strIdList += ",";
			}
			// An empty selection leaves an empty string, and Remove(-1) throws
			// ArgumentOutOfRangeException. At least one selected employee is needed.
			strIdList = strIdList.Remove(strIdList.Length - 1);
			return drReporting.ProcessingVariableDataByEmployee(strIdList);
		}

		/// <summary>
		/// Gets the print by emp databrowser.
		/// </summary>
		/// <returns></returns>
		public DataTable GetPrintByEmpDatabrowser()
		{
			//string contains ids of selected Wagetypes
			string strIdList = String.Empty;

            foreach (DataRowView drvTemp in viewEmployees)
			{
				strIdList += drvTemp[ColumnNameEmployeeId].ToString();
				strIdList += ",";
			}
			// The same rule applies here: viewEmployees must hold at least one row.
			strIdList = strIdList.Remove(strIdList.Length - 1);
			return drReporting.ProcessingVariableDataByEmployee(strIdList);
		}

		/// <summary>
		/// Gets the print by WT selected.
		/// </summary>
		/// <returns></returns>
		public DataView GetPrintByWTSelected()
		{
			return VariableDataByWageType;
		}

        /// <summary>
        /// Gets the print WT all used.
        /// </summary>
        /// <returns></returns>
        public DataTable GetPrintWTAllUsed()
        {
            return drReporting.ProcessingVariableDataByWTAllUsed();
        }

		/// <summary>
		/// Sets the report translations.
		/// </summary>
		/// <param name="pForPreview">if set to <c>true</c> [p for preview].</param>
		/// <returns></returns>
		public DataView SetReportTranslations(bool pForPreview)
		{
			string strReport;

			if (pForPreview)
				strReport = "CALLAREL.Reports.PaySlip";
			else
				strReport = "CALLAREL.Reports.VariableData";

			CALLAREL.Library.Globals.Translator.GetReportTranslations(dsSalary.ReportTranslations, strReport);
			dsSalary.ReportTranslations.AcceptChanges();
			return new DataView(dsSalary.ReportTranslations);
		}

		/// <summary>
		/// Gets the pay slip report slot.
		/// </summary>
		/// <returns></returns>
		public string GetPaySlipReportSlot()
		{
			// Texts are loaded only once. Later calls keep the first set, and the method always
			// returns an empty string.
			if (dsSalary.Texts.Rows.Count == 0)
				dsSalary.FillText("PaySlip");

			return String.Empty;
		}
		public string PrintTitle
		{
			get
			{
				if (dsSalary.Texts.Rows.Count > 0)
					return dsSalary.Texts[0].Field1.ToString().Trim();
				else
					return String.Empty;
			}
		}
		public string PrintText
		{
			get
			{
				if (dsSalary.Texts.Rows.Count > 0)
					return dsSalary.Texts[0].FieldText;
				else
					return String.Empty;
			}
		}
		public string PrintPlace
		{
			get
			{
				if (dsSalary.Texts.Rows.Count > 0)
					return dsSalary.Texts[0].Field2.ToString().Trim();
				else
					return String.Empty;
			}
		}
		public string PrintDescription
		{
			get
			{
				if (dsSalary.Texts.Rows.Count > 0)
					return dsSalary.Texts[0].Field3.ToString().Trim();
				else
					return String.Empty;
			}
		}
		public string PrintQuantity
		{
			get
			{
				if (dsSalary.Texts.Rows.Count > 0)
					return dsSalary.Texts[0].Field4.ToString().Trim();
				else
					return String.Empty;
			}
		}
		public string PrintBase
		{
			get
			{
				if (dsSalary.Texts.Rows.Count > 0)
					return dsSalary.Texts[0].Field5.ToString().Trim();
				else
					return String.Empty;
			}
		}
		public string PrintOperator
		{
			get
			{
				if (dsSalary.Texts.Rows.Count > 0)
					return dsSalary.Texts[0].Field6.ToString().Trim();
				else
					return String.Empty;
			}
		}
		public string PrintResult
		{
			get
			{
				if (dsSalary.Texts.Rows.Count > 0)
					return dsSalary.Texts[0].Field7.ToString().Trim();
				else
					return String.Empty;
			}
		}
		#endregion

		#region Pro rata functions

		/// <summary>
		/// Gets the positions with pro rata.
		/// </summary>
		/// <returns></returns>
		public ArrayList GetPositionsWithProrata()
		{
			ArrayList listWithProrataPositionInVariableData = new ArrayList();

			//go through all wagetypes of employees -> should be one position per wagetype and one for every employee
			for (int i = 0; i < viewVariableData.Count; i++)
			{
				// get wage type id
				int intWTID = (int)viewVariableData[i].Row[ColumnNameWTId];
				// get wage type
				WageTypesRow wtrWT = dsSalary.WageTypes.FindByWageTypeIDPeriod(intWTID, strPeriod);

				// proceed only pro rata wage types
				if (!wtrWT.IsProRataNull() && wtrWT.ProRata)
				{
					// get employee id
					int intEmployeeID = (int)viewVariableData[i].Row[ColumnNameEmployeeId];
					// get employee
					EmployeesRow emprEmp = dsSalary.Employees.FindByEmployeeIDPeriod(intEmployeeID, strPeriod);

					// check if the employee is really not working for all days of the month
					bool chkInMonth = false;

					// if employee is entering in the current month, then  all months before should be pro rata
					if (CalculationHelper.CheckIfDatesSameMonth(dateToCreate, emprEmp.EntryDate))
					{
						// Entry on the 1st counts as a full month, so such a row is not listed for
						// pro rata.
						if (emprEmp.EntryDate.Day > 1)
						{
							chkInMonth = true;
						}
					}

					// if employee is retiring in the current month, then all months after should be pro rata
					if (!emprEmp.IsRetireDateNull() && CalculationHelper.CheckIfDatesSameMonth(dateToCreate, emprEmp.RetireDate))
					{
						// Retiring on the last day of the month counts as a full month, so such a
						// row is not listed.
						if (emprEmp.RetireDate.Day < System.DateTime.DaysInMonth(dateToCreate.Year, dateToCreate.Month))
						{
							chkInMonth = true;
						}
					}

					if (chkInMonth)
					{
						// only pro rate wage types with the flag pro rata set for employees which are not fully in the curreny month
						listWithProrataPositionInVariableData.Add(i);
					}
				}
			}

			return listWithProrataPositionInVariableData;
		}

		/// <summary>
		/// Gets the pro rata for employee.
		/// </summary>
		/// <param name="pPositionInVariableData">The p position in variable data.</param>
		/// <returns></returns>
		public int GetProRataForEmployee(int pPositionInVariableData)
		{
			// Days per Month
			int intDaysPerMonth = System.DateTime.DaysInMonth(dateCreationDate.Year, dateCreationDate.Month);

			// get datarow of wage type and employee
			EmployeesWageTypesRow rowDvData = viewVariableData[pPositionInVariableData].Row as EmployeesWageTypesRow;
		
			// check database if this already has been calculated, maybe user is calling the ProrataMonthCalculation sub again
			// get employee
			EmployeesRow emprEmp = dsSalary.Employees.FindByEmployeeIDPeriod(rowDvData.EmployeeID, strPeriod);

			// any row found
			string strProRataDescription = this.GetType().Name + "Month" + dateCreationDate.Year.ToString() + dateCreationDate.Month.ToString() + "Emp" + rowDvData.EmployeeID.ToString() + "WT" + rowDvData.WageTypeID.ToString();
			// A day count saved earlier by SetProRata wins over the value worked out from entry
			// and retire dates. Calling the pro rata step again therefore shows the user's last
			// choice.
			dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable, strProRataDescription);
			if (dsSalary.WorkingTable.Count > 0)
			{
				// return it immediately
				return int.Parse(dsSalary.WorkingTable[0].Value);
			}

			// Days start from the calendar days of the creation month. Entry on the 10th of a
			// 30-day month removes 9 days and leaves 21. Retiring on the 20th removes a further 10
			// and leaves 11.
			int intDays = intDaysPerMonth;

			if (CalculationHelper.CheckIfDatesSameMonth(dateToCreate, emprEmp.EntryDate))
			{
				intDays -= emprEmp.EntryDate.Day - 1;
			}

			if (!emprEmp.IsRetireDateNull() && CalculationHelper.CheckIfDatesSameMonth(dateToCreate, emprEmp.RetireDate))
			{
				// The days after the retire date are removed. With both dates in one month the two
				// cuts add up, so entry on the 10th and retire on the 20th of a 30-day month
				// leaves 11 days, inclusive of both dates.
				intDays -= System.DateTime.DaysInMonth(dateCreationDate.Year, dateCreationDate.Month) - emprEmp.RetireDate.Day;
			}

			return intDays;
		}

		/// <summary>
		/// Sets the pro rata.
		/// </summary>
		/// <param name="pDays">The p days.</param>
		/// <param name="pPositionInVariableData">The p position in variable data.</param>
		public void SetProRata(int pDays, int pPositionInVariableData)
		{
			// get datarow of wage type and employee
			EmployeesWageTypesRow rowDvData = viewVariableData[pPositionInVariableData].Row as EmployeesWageTypesRow;

			// set quantity to day percentage
			rowDvData.Quantity = (decimal) pDays / (decimal) System.DateTime.DaysInMonth(dateCreationDate.Year, dateCreationDate.Month);
			rowDvData.EndEdit();
			dsSalary.UpdateVariableData();

			// This key must be built exactly as in GetProRataForEmployee, or the stored day count
			// is never found again. Month is not zero-padded, so year 2012 with month 1 and year
			// 201 with month 21 would both give "20121".
			string strProRataDescription = this.GetType().Name + "Month" + dateCreationDate.Year.ToString() + dateCreationDate.Month.ToString() + "Emp" + rowDvData.EmployeeID.ToString() + "WT" + rowDvData.WageTypeID.ToString();
			dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable, strProRataDescription);

			// save information into working table, we need the information later to print exact ourselves....
			if (dsSalary.WorkingTable.Count > 0)
			{
				// available -> update
				dsSalary.WorkingTable[0].Value = pDays.ToString();
			}
			else
			{
				WorkingTableRow wtrRow = dsSalary.WorkingTable.NewWorkingTableRow();
				wtrRow.Description = strProRataDescription;
				wtrRow.Value = pDays.ToString();
				dsSalary.WorkingTable.AddWorkingTableRow(wtrRow);
			}
			dsSalary.TAWorkingTable.Update(dsSalary.WorkingTable);
		}
		#endregion

		#region Clipboard Logics
		//----------------------------------------------
		//The following procedures provide copy/paste functionality for Variable Data 

		/// <summary>
		/// Inits the clipboard.
		/// </summary>
		private void Init_Clipboard()
		{
			//build an empty table for the clipboard that have the columns needed to copy the wage type information
			dtClipboard = new DataTable("ClipBoard");
			dtClipboard.Columns.Add(this.dsSalary.EmployeesWageTypes.WageTypeIDColumn.ColumnName, this.dsSalary.EmployeesWageTypes.WageTypeIDColumn.DataType);
			dtClipboard.Columns.Add(this.dsSalary.EmployeesWageTypes.QuantityColumn.ColumnName, this.dsSalary.EmployeesWageTypes.QuantityColumn.DataType);
			dtClipboard.Columns.Add(this.dsSalary.EmployeesWageTypes.BaseColumn.ColumnName, this.dsSalary.EmployeesWageTypes.BaseColumn.DataType);
		}
		/// <summary>
		/// Copies the values of the selected Wage types in the Clipboard
		/// </summary>
		/// <param name="pListRowPosition">The p list row position.</param>
		public void ClipboardCopyVarData(ArrayList pListRowPosition)
		{
			try
			{
				dtClipboard.Clear();

				foreach(int intTemp in pListRowPosition)
				{
					DataRow drNew = dtClipboard.NewRow();
					drNew[ColumnNameWTId] = viewVariableData[intTemp][ColumnNameWTId];
					drNew[ColumnNameWTEQuantity] = viewVariableData[intTemp][ColumnNameWTEQuantity];
					drNew[ColumnNameWTEBase] = viewVariableData[intTemp][ColumnNameWTEBase];
					dtClipboard.Rows.Add(drNew);
				}
			}
			catch{}
		}


		/// <summary>
		/// Pastes the values in the clipboard to all selected employees
		/// </summary>
		public void ClipboardPasteVarDataToSelectedEmployees()
		{
			// An empty clipboard returns here. Without this check, pasting would wipe every
			// selected employee's wage types and put nothing back.
			if (dtClipboard.Rows.Count == 0)
				return;

			// get all selected employees and paste the clipboard content into it
			try
			{
				foreach(int intIndex in listSelectedEmployees)
				{
					// get wages types of the employee
					dsSalary.TAEmployeesWageTypes.FillByEmployeeIdPeriod(this.dsSalary.EmployeesWageTypes, intIndex, Library.Globals.Mandate.Period);
					
					// delete all existing wage types of the employees; so that not the same wagetype exists twice !!!
					foreach (EmployeesWageTypesRow ewtrRow in this.dsSalary.EmployeesWageTypes)
					{
						ewtrRow.Delete();
					}

					// copy clipboard values into employees table with all wage types
					foreach (DataRow drTemp in dtClipboard.Rows)
					{
						EmployeesWageTypesRow ewtrNew = this.dsSalary.EmployeesWageTypes.NewEmployeesWageTypesRow();
						
						ewtrNew.Base = (decimal)drTemp[ColumnNameWTEBase];
						ewtrNew.EmployeeID = intIndex;
						ewtrNew.MutationDate = DateTime.Today;
						ewtrNew.Period = CALLAREL.Library.Globals.Mandate.Period;
						ewtrNew.Quantity = (decimal)drTemp[ColumnNameWTEQuantity];
						ewtrNew.UserID = Library.Globals.Mandate.User.UserID;
						ewtrNew.WageTypeID = (int)drTemp[ColumnNameWTId];
						ewtrNew.ToPrint = true;
						this.dsSalary.EmployeesWageTypes.AddEmployeesWageTypesRow(ewtrNew);
					}
			
					// save wage types of the employee
					dsSalary.TAEmployeesWageTypes.Update(dsSalary.EmployeesWageTypes);
				}
			}
			catch
			{
				// undo the pending changes of the employee that failed and report the error
				this.dsSalary.EmployeesWageTypes.RejectChanges();
				throw;
			}
		}

		/// <summary>
		/// Clears the content of the Clipboard
		/// </summary>
		public void ClipboardClear()
		{
			dtClipboard.Clear();
		}

		#endregion

		#region Import Logic

		/// <summary>
		/// Gets or sets the import file location.
		/// </summary>
		/// <value>The import file location.</value>
		public string ImportFileLocation
		{
			get
			{
				dsSalary.TAWorkingTable.FillByDescription(this.dsSalary.WorkingTable, _ImportFileLocation);

				if (dsSalary.WorkingTable.Count > 0)
				{
					return dsSalary.WorkingTable[0].Value;
				}
				else
					return String.Empty;
			}
			set
			{
				dsSalary.TAWorkingTable.FillByDescription(this.dsSalary.WorkingTable, _ImportFileLocation);

				if (dsSalary.WorkingTable.Count > 0)
				{
					dsSalary.WorkingTable[0].Value = value;
				}
				else
				{
					WorkingTableRow wtrRow = dsSalary.WorkingTable.NewWorkingTableRow();
					wtrRow.Description = _ImportFileLocation;
					wtrRow.Value = value;
					dsSalary.WorkingTable.AddWorkingTableRow(wtrRow);
				}
			}
		}

		/// <summary>
		/// Prepares the table.
		/// </summary>
		private void ImportPrepareTable()
		{
			dtImportedEmpWageTypes = new EmployeesWageTypesDataTable();
			dsSalary.TAEmployeesWageTypes.FillByPeriod(dtImportedEmpWageTypes, dsSalary.Period);
						
			dtImportedEmpWageTypes.Columns.Add(dsSalary.Employees.EmployeeNumberColumn.ColumnName, typeof(String));
			dtImportedEmpWageTypes.Columns.Add(dsSalary.Employees.FirstNameColumn.ColumnName, typeof(String));
			dtImportedEmpWageTypes.Columns.Add(dsSalary.Employees.LastNameColumn.ColumnName, typeof(String));
			dtImportedEmpWageTypes.Columns.Add(dsSalary.WageTypes.WageTypeNumberColumn.ColumnName, typeof(String));
			dtImportedEmpWageTypes.Columns.Add(dsSalary.WageTypes.DescriptionColumn.ColumnName, typeof(String));
			dtImportedEmpWageTypes.Columns.Add("Error", typeof(String));
		}

		/// <summary>
		/// Imports the add row.
		/// </summary>
		/// <param name="pPersonalNumber">The p personal number.</param>
		/// <param name="pWageTypeNumber">The p wage type number.</param>
		/// <param name="pQuantity">The p quantity.</param>
		/// <param name="pBase">The p base.</param>
		/// <param name="pErrorId">The p error id.</param>
		private void ImportAddRow(string pPersonalNumber, string pWageTypeNumber, string pQuantity, string pBase, ref int pErrorId)
		{
			EmployeesWageTypesRow row;

			DataView viewEmp = new DataView(this.dsSalary.Employees);
			viewEmp.Sort = dsSalary.Employees.EmployeeNumberColumn.ColumnName;
			DataView viewWT = new DataView(this.dsSalary.WageTypes);
			viewWT.Sort = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;

			// The sort must be on EmployeeID then WageTypeID, because the Find below matches
			// criteria in that order.
			dtImportedEmpWageTypes.DefaultView.Sort = dtImportedEmpWageTypes.EmployeeIDColumn.ColumnName + "," + dtImportedEmpWageTypes.WageTypeIDColumn.ColumnName;

			int intRow;

			object[] criteria = new object[2];
			criteria[0] = 0;
			criteria[1] = 0;
			decimal decMaxSalary = 0;
			decimal decQuantity = 0;
			bool chkImplicitBase = false;

			string hlpFirstName = String.Empty;
			string hlpLastName = String.Empty;
			string hlpWageTypeDescription = String.Empty;
			string strError = String.Empty;

			intRow = viewEmp.Find(pPersonalNumber);

			if (intRow >= 0)
			{
				criteria[0] = viewEmp[intRow][dsSalary.Employees.EmployeeIDColumn.ColumnName];
				hlpFirstName = viewEmp[intRow][dsSalary.Employees.FirstNameColumn.ColumnName].ToString();
				hlpLastName = viewEmp[intRow][dsSalary.Employees.LastNameColumn.ColumnName].ToString();
			}
			else
			{
				strError += CALLAREL.Library.Globals.Translator.TranslateMessage(GetType().ToString(), "EmployeeNotFound", Library.Globals.Mandate.Language);
			}

			intRow = viewWT.Find(pWageTypeNumber);

			if (intRow >= 0)
			{
				criteria[1] = viewWT[intRow][dsSalary.WageTypes.WageTypeIDColumn.ColumnName];
				hlpWageTypeDescription = viewWT[intRow][dsSalary.WageTypes.DescriptionColumn.ColumnName].ToString();
			}
			else
			{
				if (strError != String.Empty) strError += "\n\r";
				strError += CALLAREL.Library.Globals.Translator.TranslateMessage(GetType().ToString(), "WageTypeNotFound", Library.Globals.Mandate.Language);
			}

			// The assignment check only runs once both the employee and the wage type were found.
			// Otherwise criteria would still hold the 0 placeholders.
			if (strError == String.Empty && !drSalaryReader.EmployeesHasWageTypeAssigned((int)criteria[0], (int)criteria[1]))
			{
				strError += CALLAREL.Library.Globals.Translator.TranslateMessage(GetType().ToString(), "WageTypeNotAssigned", Library.Globals.Mandate.Language);
			}

			// A quantity that cannot be parsed becomes 0 and gives no error.
			decQuantity = 0;
			decimal.TryParse(pQuantity, out decQuantity);

			chkImplicitBase = false;
			// Base is only overwritten when the file supplies it. An existing row keeps its stored
			// Base if the value is empty. A base that cannot be parsed becomes 0.
			if (pBase != String.Empty)
			{
				chkImplicitBase = true;
				decMaxSalary = 0;
				decimal.TryParse(pBase, out decMaxSalary);
			}
						

			// Rows that fail get negative ids (-1, -2, ...) for both EmployeeID and WageTypeID.
			// This keeps them apart from real keys and from one another.
			if (strError != String.Empty)
			{
				row = dtImportedEmpWageTypes.NewEmployeesWageTypesRow();
				row.Base = decMaxSalary;
				row.EmployeeID = pErrorId;
				row.WageTypeID = pErrorId;
				hlpLastName = General.ComboFirstChoiceNone[CALLAREL.Library.Globals.Mandate.Language];
				hlpFirstName = General.ComboFirstChoiceNone[CALLAREL.Library.Globals.Mandate.Language];
				hlpWageTypeDescription = General.ComboFirstChoiceNone[CALLAREL.Library.Globals.Mandate.Language];
				row.Period = dsSalary.Period;
				dtImportedEmpWageTypes.AddEmployeesWageTypesRow(row);
				pErrorId = pErrorId - 1;
			}
			else
			{
				//find the Row in EmployeesWageTypes to insert or update the values
				int pos2 = dtImportedEmpWageTypes.DefaultView.Find(criteria);
				// An employee and wage type pair that already exists in the period, or that
				// appeared earlier in the same file, is updated rather than inserted. A later line
				// in the file therefore overwrites an earlier one.
				if(pos2 < 0) // new Row -> insert it
				{
					row = dtImportedEmpWageTypes.NewEmployeesWageTypesRow();
					row.Base = decMaxSalary;
					row.EmployeeID = (int)criteria[0];
					row.WageTypeID = (int)criteria[1];
					row.Period = dsSalary.Period;
					dtImportedEmpWageTypes.AddEmployeesWageTypesRow(row);
				}
				else
				{
					row = (EmployeesWageTypesRow)dtImportedEmpWageTypes.DefaultView[pos2].Row; // get entry from table
				}
			}
			
			// set userid to current user
			row.UserID = CALLAREL.Library.Globals.Mandate.User.UserID;
			// set to true since variable data should be printed
			row.ToPrint = true;
			row.MutationDate = DateTime.Today;

			row.Quantity = decQuantity;
			if (chkImplicitBase)
			{
				row.Base = decMaxSalary;
			}
			row[this.dsSalary.Employees.LastNameColumn.ColumnName] = hlpLastName;
			row[this.dsSalary.Employees.FirstNameColumn.ColumnName] = hlpFirstName;

			row[this.dsSalary.Employees.EmployeeNumberColumn.ColumnName] = pPersonalNumber;
			row[this.dsSalary.WageTypes.WageTypeNumberColumn.ColumnName] = pWageTypeNumber;
			row[this.dsSalary.WageTypes.DescriptionColumn.ColumnName] = hlpWageTypeDescription;
			row["Error"] = strError;

			// Error rows are marked unchanged, so the update in ImportApplyChanges never writes
			// them to the database.
			if (strError != String.Empty) 
				row.AcceptChanges();
		}
        
		/// <summary>
		/// Imports from XML.
		/// </summary>
		/// <param name="pFileLocation">The p file location.</param>
		public void ImportFromXml(string pFileLocation)
		{
			int intErrorId = -1;

			ImportPrepareTable();

			XmlDocument xmlFil = new XmlDocument();
			// No resolver is set, so external entities and DTDs referenced by the file are not
			// fetched.
			xmlFil.XmlResolver = null;
			xmlFil.Load(pFileLocation);

			dtImportedEmpWageTypes.BeginLoadData();

			string hlpPersonalNumber, hlpWageTypeNumber, hlpQuantity, hlpBase;

			//loop through all Entries
			foreach (XmlNode xmEntryNode in xmlFil.DocumentElement.ChildNodes)
			{
				//Check if node is Entry-Node
				if (xmEntryNode.Name == "Entry")
				{
					// get text from xml file
					hlpPersonalNumber = xmEntryNode["PersonalNumber"].InnerText.Trim();
					hlpWageTypeNumber = xmEntryNode["WageType"].InnerText.Trim();
					hlpQuantity = xmEntryNode["Quantity"].InnerText.Trim();

					hlpBase = String.Empty;
					// base is optional -> only if node exists !
					if (xmEntryNode.SelectSingleNode("Base") != null)
					{
						hlpBase = xmEntryNode["Base"].InnerText.Trim();
					}

					ImportAddRow(hlpPersonalNumber, hlpWageTypeNumber, hlpQuantity, hlpBase, ref intErrorId);
				}
			}

			dtImportedEmpWageTypes.EndLoadData();
		}

		/// <summary>
		/// Imports from text file.
		/// </summary>
		/// <param name="pFileLocation">The p file location.</param>

		public void ImportFromTextFile(string pFileLocation)
		{
			int intErrorId = -1;

			ImportPrepareTable();


			string[] hlpLines = System.IO.File.ReadAllLines(pFileLocation);

			dtImportedEmpWageTypes.BeginLoadData();

			string hlpPersonalNumber, hlpWageTypeNumber, hlpQuantity, hlpBase;

			//loop through lines
			foreach (string strLine in hlpLines)
			{
				// split by comma
				string[] hlpParts = strLine.Split(',');
				// missing fields are left empty, so the line is reported as an error row
				if (hlpParts.Length < 3)
					hlpParts = new string[] { hlpParts[0], String.Empty, String.Empty };

				hlpPersonalNumber = hlpParts[0].Replace("\"", String.Empty).Trim();
				hlpWageTypeNumber = hlpParts[1].Replace("\"", String.Empty).Trim();
				hlpQuantity = hlpParts[2].Replace("\"", String.Empty).Trim();

					hlpBase = String.Empty;
				if (hlpParts.Length > 3)
				{
					hlpBase = hlpParts[3].Replace("\"", String.Empty).Trim();
				}

				ImportAddRow(hlpPersonalNumber, hlpWageTypeNumber, hlpQuantity, hlpBase, ref intErrorId);
			}

			dtImportedEmpWageTypes.EndLoadData();
		}

		/// <summary>
		/// Imports the get modifications.
		/// </summary>
		/// <returns></returns>
		public DataView ImportGetModifications()
		{
			// Rows loaded from the database have no EmployeeNumber, so this filter keeps only rows
			// touched by the current import, including error rows.
			return new DataView(this.dtImportedEmpWageTypes)
			{
				RowFilter = this.dsSalary.Employees.EmployeeNumberColumn.ColumnName + " <> ''"
			};
		}

		/// <summary>
		/// Imports the apply changes.
		/// </summary>
		public void ImportApplyChanges()
		{
			// get employee, which already have wages created...
			ProcessingHelper phHelper = new ProcessingHelper();
			ArrayList arrEmployeesWithCreatedWages = phHelper.GetEmployeesWithCreatedWages(dsSalary.Employees);

			// all employee with wage types created, which are not changed/created during import, have to be deleted -> database will do the magic !
			foreach (DataRowView drvTemp in this.ImportGetModifications())
			{
				// if this employee should be changed during import, we should not delete the existing wage types...
				//remove employee from database list, so it would not be saved afterwards
				if (arrEmployeesWithCreatedWages.Contains((int)drvTemp[this.dtImportedEmpWageTypes.EmployeeIDColumn.ColumnName]))
				{
					arrEmployeesWithCreatedWages.Remove((int)drvTemp[this.dtImportedEmpWageTypes.EmployeeIDColumn.ColumnName]);
				}
			}

			// save changes in the database of employees-wages which are not changed...
            phHelper.SaveEmployeesWithCreatedWages(arrEmployeesWithCreatedWages, this.dsSalary);

			// update the imported wages -> delete rows with "empty" entries...
			this.dsSalary.TAEmployeesWageTypes.Update(dtImportedEmpWageTypes);
		}

		#endregion

		#region Populate to all employees

		/// <summary>
		/// Adds the wage type to employee.
		/// </summary>
		/// <param name="pWageTypeId">The p wage type id.</param>
		/// <param name="pEmployeeId">The p employee id.</param>

		public void AddWageTypeToEmployee(int pWageTypeId, int pEmployeeId)
		{
			// check if the employee has the wage type already...
			if (dsSalary.EmployeesWageTypes.FindByEmployeeIDWageTypeIDPeriod(pEmployeeId, pWageTypeId, Library.Globals.Mandate.Period) != null)
			{
				// wage type is available already -> return...
				return;
			}

			// prepare "dummy" wage...
			EmployeesWageTypesRow ewtrDummy = dsSalary.EmployeesWageTypes.NewEmployeesWageTypesRow();
			ewtrDummy.UserID = Library.Globals.Mandate.User.UserID;
			ewtrDummy.MutationDate = DateTime.Today;

			// set wage type base and quantity to zero and one -> population will be done from data in the database
			ewtrDummy.Base = Decimal.Zero;
			ewtrDummy.Quantity = Decimal.One;

			// set relations
			ewtrDummy.SetParentRow(dsSalary.Employees.FindByEmployeeIDPeriod(pEmployeeId, Library.Globals.Mandate.Period));
			ewtrDummy.SetParentRow(dsSalary.WageTypes.FindByWageTypeIDPeriod(pWageTypeId, Library.Globals.Mandate.Period));

			// save wage type
			dsSalary.EmployeesWageTypes.AddEmployeesWageTypesRow(ewtrDummy);

			// populate changes to database...
			dsSalary.UpdateVariableData();
		}

		#endregion

		#region Update
		public void Update()
		{
			// Without write rights, every pending change in the dataset is discarded, not only the
			// variable data.
			if (Library.Globals.Mandate.HasWriteRights)
			{
				dsSalary.UpdateVariableData();
			}
			else
			{
				// If no write rights available
				this.dsSalary.RejectChanges();
			}
		}

		public override void DiscardChanges()
		{
			dsSalary.RejectChanges();
		}

		#endregion

		public bool EmployeeHasCreatedWages(int pEmployeeId)
		{
			ProcessingHelper pHelper = new ProcessingHelper();
			ArrayList employeesWithCreatedWages = null;
			employeesWithCreatedWages = pHelper.GetEmployeesWithCreatedWages(this.dsSalary.Employees);

			return employeesWithCreatedWages.Contains(pEmployeeId);
		}

		public bool EmployeeDeleteFromCreatedWages(int pEmployeeId)
		{
			ProcessingHelper pHelper = new ProcessingHelper();
			ArrayList employeesWithCreatedWages = pHelper.GetEmployeesWithCreatedWages(this.dsSalary.Employees);
			employeesWithCreatedWages.Remove(pEmployeeId);

			pHelper.SaveEmployeesWithCreatedWages(employeesWithCreatedWages, this.dsSalary);

			// True once no employee is left with created wages.
			return (employeesWithCreatedWages.Count == 0);
		}

		public bool HasCreatedWages()
		{
			ProcessingHelper pHelper = new ProcessingHelper();
			ArrayList employeesWithCreatedWages = pHelper.GetEmployeesWithCreatedWages(this.dsSalary.Employees);

			return (employeesWithCreatedWages.Count > 0);
		}


		#region Constants
		const string _ImportFileLocation = "SalaryVarDataImportFile";
		#endregion

		#region Constants Value for Column names
		public string ColumnNameEmployeeId
		{
			get { return this.dsSalary.Employees.EmployeeIDColumn.ColumnName; }
		}

		public string ColumnNameEmployeeNumber
		{
			get { return this.dsSalary.Employees.EmployeeNumberColumn.ColumnName; }
		}

		public string ColumnNameEmployeeFirstName
		{
			get { return dsSalary.Employees.FirstNameColumn.ColumnName; }
		}

		public string ColumnNameEmployeeLastName
		{
			get { return dsSalary.Employees.LastNameColumn.ColumnName; }
		}

		//--------------------------------
		public string ColumnNameWTEPeriod
		{
			get { return this.dsSalary.EmployeesWageTypes.PeriodColumn.ColumnName; }
		}

		public string ColumnNameWTEQuantity
		{
			get { return dsSalary.EmployeesWageTypes.QuantityColumn.ColumnName; }
		}

		public string ColumnNameWTEBase
		{
			get { return dsSalary.EmployeesWageTypes.BaseColumn.ColumnName; }
		}

		public string ColumnNameWTEMutationDate
		{
			get { return this.dsSalary.EmployeesWageTypes.MutationDateColumn.ColumnName; }
		}

		public string ColumnNameWTEUserId
		{
			get { return this.dsSalary.EmployeesWageTypes.UserIDColumn.ColumnName; }
		}

		//------------------------------------

		public string ColumnNameWTId
		{
			get { return dsSalary.WageTypes.WageTypeIDColumn.ColumnName; }
		}

		public string ColumnNameWTNumber
		{
			get { return dsSalary.WageTypes.WageTypeNumberColumn.ColumnName; }
		}

		public string ColumnNameWTSignNumber
		{
			get { return dsSalary.WageTypes.SignNumberColumn.ColumnName; }
		}

		public string ColumnNameWTSignBase
		{
			get { return dsSalary.WageTypes.SignBaseColumn.ColumnName; }
		}

		public string ColumnNameWTOperator
		{
			// This name points to a display column with the "ToShow" suffix, not to the Operator
			// column itself.
			get { return dsSalary.WageTypes.OperatorColumn.ColumnName + "ToShow";  } // we add an additional column which contains the right  operator readable for humans...
		}

		public string ColumnNameWTProRata
		{
			get { return dsSalary.WageTypes.ProRataColumn.ColumnName; }
		}

		public string ColumnNameWTDescription
		{
			get { return dsSalary.WageTypes.DescriptionColumn.ColumnName; }
		}

		public string ColumnNameWTExplanation
		{
			get { return dsSalary.WageTypes.ExplanationNoteColumn.ColumnName;  }
		}

		//---
		public string ColumnNameDays
		{
			get { return dsSalary.DaysColumnName; }
		}

		public string ColumnNameResult
		{
			get { return dsSalary.Creation.ResultColumn.ColumnName; }
		}

		#endregion 
	}

}
