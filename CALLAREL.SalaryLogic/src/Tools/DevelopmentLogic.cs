using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CALLAREL.Data.Mandate.MandatesDataSetTableAdapters;
using CALLAREL.Data.Salary.SalaryDatasetTableAdapters;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using System.Windows.Forms;

namespace CALLAREL.SalaryLogic.Tools
{
	/// <summary>
	/// DevelopmentLogic is the basic logic for the development part of the CALLARELSalary programm.
	/// It provides basic functionality and methods.
	/// If the development of you branch derived from one main branch, you can create your own
	/// DevelopmentLogic in this namespace provinding basic method only used in this module. 
	/// </summary>
	public class DevelopmentLogic : ISCSBusinessObject
	{
		#region members
		/// <summary>
		/// Protected so that derived development logic can reuse the loaded employees and wage
		/// types.
		/// </summary>
		protected SalaryDataset dsSalary;
		protected DevelopmentLogic boDevelopment;
		protected DataView viewEmployees;
		protected ArrayList listSelectedEmployees;
		/// <summary>
		/// Wage type used to pay out calculated wages and expenses; it is only stored here and 0
		/// until set.
		/// </summary>
		private int iPayementWageType;
		private SortedList listCash;
		#endregion

		#region Properties
		
		/// <summary>
		/// Get and sets the WageType which will be used to pay the calculated wages and expanses of the employees
		/// </summary>
		public int PaymentWageType
		{
			get{return this.iPayementWageType;}
			set{this.iPayementWageType = value;}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public DevelopmentLogic()
		{
			// Only active employees are filled, so every view in this class is limited to them.
			this.dsSalary = new SalaryDataset(Globals.Mandate.SalaryConnectionString,Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);
			dsSalary.FillEmployeeActive();
			this.viewEmployees = new DataView(this.dsSalary.Employees);
			// The default order is by employee number; PrintEmployees falls back to this order
			// when no sort is given.
			this.viewEmployees.Sort = this.dsSalary.Employees.EmployeeNumberColumn.ColumnName;
			// The wage types must be filled before GetWageTypesForCombo builds a view on them.
			this.dsSalary.SetAndFillWageTypeTable(true);
			this.listSelectedEmployees = new ArrayList();
		}
		#endregion

		#region Basic functionality
		/// <summary>
		/// Returns a DataView for the WageType Combo of the DevelopmentConfig
		/// </summary>
		/// <returns>DataView for the WageType Combo</returns>
		public DataView GetWageTypesForCombo()
		{
			// A new view each time, so sorting or filtering it does not affect other users of the
			// WageTypes table.
			DataView viewWageTypes = new DataView(this.dsSalary.WageTypes);
			viewWageTypes.Sort = this.dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;
			return viewWageTypes;
		}

		/// <summary>
		/// Get the selected employees
		/// </summary>
		public ArrayList SelectedEmployees
		{
			get{return this.listSelectedEmployees;}
		}

		/// <summary>
		/// The name of the EmployeeID column
		/// </summary>
		public string ColumnEmployeeId
		{
			get{return this.dsSalary.Employees.EmployeeIDColumn.ColumnName;}
		}

		/// <summary>
		/// The name of the WageTypeID column
		/// </summary>
		public string ColumnWageTypeId
		{
			get{return this.dsSalary.WageTypes.WageTypeIDColumn.ColumnName;}
		}

		/// <summary>
		/// Returns a DataView of employees for printing.
		/// </summary>
		/// <param name="pSort">A string with sort parameters</param>
		/// <param name="pDescending">true if the this should be sorted descending else false</param>
		/// <returns>A DataView of employees</returns>
		public DataView PrintEmployees(string pSort, bool pDescending)
		{
			// A separate view, so the print sort does not change the order of viewEmployees shown
			// elsewhere.
			DataView printView = new DataView(this.dsSalary.Employees);
			printView.Sort = this.viewEmployees.Sort;
			// An empty pSort keeps the employee-number order and ignores pDescending.
			if (pSort != String.Empty)
			{
				try
				{
					printView.Sort = pSort;
					// With pDescending, " DESC" applies only to the last column in pSort; for
					// "LastName,FirstName" only FirstName is descending.
					if (pDescending){printView.Sort += " DESC";};
				}
				catch
				{
					// An invalid sort expression throws from DataView.Sort; then the view falls
					// back to last name, first name, ascending.
					printView.Sort = this.dsSalary.Employees.LastNameColumn.ColumnName + "," + this.dsSalary.Employees.FirstNameColumn.ColumnName;
				}
			}
			return printView;
		}

		/// <summary>
		/// Sets the report template translations for the specified report template and gets a DataView with all texts to translate
		/// </summary>
		/// <param name="pNameSpace">The nameSpace of the assembly/component</param>
		/// <returns>DataView with all texts to translate</returns>
		public DataView SetReportTranslations(string pNameSpace)
		{
			// ReportTemplates is cleared while the translations are written into
			// ReportTranslations.
			this.dsSalary.ReportTemplates.Clear();
			Globals.Translator.GetReportTranslations(this.dsSalary.ReportTranslations,pNameSpace);
			// Accepting the changes marks the loaded translations as unchanged, so they are not
			// later seen as pending edits.
			this.dsSalary.ReportTranslations.AcceptChanges();
			return new DataView(this.dsSalary.ReportTranslations);
		}
		/// <summary>
		/// The list the development report prints: the selected employees by number, each with the cash paid to him
		/// (column Cash, 0 when the cash list has none).
		/// </summary>
		/// <returns>A DataTable of the selected employees</returns>
		public virtual DataTable DevelopmentList()
		{
			DataTable listTable = this.dsSalary.Employees.Clone();
			listTable.TableName = "DevelopmentList";
			listTable.Columns.Add("Cash", typeof(decimal));
			SortedList cash = this.GetCashList();
			foreach (DataRowView employee in this.viewEmployees)
			{
				if (this.listSelectedEmployees.Contains(employee[this.ColumnEmployeeId]))
				{
					listTable.ImportRow(employee.Row);
					DataRow listRow = listTable.Rows[listTable.Rows.Count - 1];
					listRow["Cash"] = cash.ContainsKey(employee[this.ColumnEmployeeId]) ? Convert.ToDecimal(cash[employee[this.ColumnEmployeeId]]) : 0m;
				}
			}
			return listTable;
		}
		#endregion

		#region CashList
		/// <summary>
		/// Creates the cash list if it does not exist yet
		/// </summary>
		private void SetCashList()
		{
			// Created lazily, so repeated calls keep the same list and its entries.
			if(this.listCash == null)
			{
				this.listCash = new SortedList();
			}
		}

		/// <summary>
		/// Process the cash list
		/// </summary>
		private void ProcessCashList()
		{
			this.SetCashList();
		}

		/// <summary>
		/// Get the cash payed for each employee
		/// </summary>
		/// <returns>A sorted list containing the cash payed for each employee. EmployeeID is key</returns>
		public SortedList GetCashList()
		{
			// The list is only created and never filled here, so callers get an empty SortedList
			// unless a derived class adds entries.
			this.ProcessCashList();
			return this.listCash;
		}
		#endregion

		#region DevelopmentConfig abnd general  ISCSBusinessObject Implementation
		/// <summary>
		/// Empty
		/// </summary>
		public virtual void AddNew()
		{
            
		}

		/// <summary>
		/// Retrieves all employees matching the criterea
		/// </summary>
		/// <returns>A DataView of employees which match the criterea</returns>
		public virtual DataView GetAllRecords()
		{
			// Returns the shared sorted view; changes to its Sort or RowFilter are seen by every
			// user of this object.
			return this.viewEmployees;
		}

		/// <summary>
		/// Gets a EmployeesDatabrowserLogic business logic
		/// </summary>
		/// <returns>A EmployeesDatabrowserLogic object</returns>
		public EmployeesDatabrowserLogic GetEmployeesDataBrowserLogic()
		{
			// The browser logic is given the same dataset, so the two objects work on the same
			// rows.
			return new EmployeesDatabrowserLogic(this.dsSalary);
		}

		/// <summary>
		/// Updates a calculated wage for an employee
		/// </summary>
		/// <param name="pDataRow">Row with calculated data</param>
		public virtual void UpdateRecord(DataRow pDataRow)
		{
			
		}

		/// <summary>
		/// Updates the record at the given binding position
		/// </summary>
		/// <param name="pBindingPosition">The binding position of the record</param>
		public virtual void UpdateRecord(Int32 pBindingPosition)
		{
			
		}

		/// <summary>
		/// Deletes a given record
		/// </summary>
		/// <param name="pBindingPosition">The binding position of the record</param>
		public virtual void DeleteRecord(Int32 pBindingPosition)
		{
			
		}

		/// <summary>
		/// Copies a sepcific record at the gieven binding position
		/// </summary>
		/// <param name="pBindingPosition">The binding position of the record</param>
		public virtual void CopyRecord(Int32 pBindingPosition)
		{

		}

		/// <summary>
		/// Discard the changes, i.e. reload all records
		/// </summary>
		public virtual void DiscardChanges()
		{
			
		}

		/// <summary>
		/// Gets a specific record based on the EmployeeID. This method overrules the General struct.
		/// </summary>
		/// <param name="pID">The EmployeeID</param>
		/// <returns>DataRow with the EmployeeID</returns>
		public virtual DataRow GetRecord(string pID)
		{
			// Always null here; derived classes must override it to look up an employee.
			return null;
		}

        #region activation etc
        /// <summary>
        /// Will activate the specific employee (select/deselect) at the gieven binding position
        /// </summary>
        /// <param name="pBindingPostion">The binding position of the record to activate</param>
        public virtual void ActivateRecord(Int32 pBindingPostion)
        {
            
        }

		/// <summary>
		/// Validates the record at the given position
		/// </summary>
		/// <param name="pBindingPosition">The Binding position</param>
		/// <returns>ArrayList. Each item is an CALLARELError</returns>
		public virtual ArrayList ValidateRecord(Int32 pBindingPosition)
		{
			return new ArrayList();
		}

        /// <summary>
        /// Checks of the data component has changes in it
        /// </summary>
        /// <returns>true if yes, false if not</returns>
        public virtual bool HasChanges()
        {
            return false;
        }

		/// <summary>
		/// Loads a specific record at the given binding position
		/// </summary>
		/// <param name="pBindingPosition">The Binding position</param>
		public virtual void LoadRecord(Int32 pBindingPosition)
		{

		}
        #endregion
        #endregion
	}
}
