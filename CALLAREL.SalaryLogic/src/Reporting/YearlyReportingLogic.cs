/*
 * Builds the data sets behind the yearly salary reports: old-age account, accident insurance,
 * withholding tax, wage certificates, UVGZ, KTG, BVG and wage sheets. The constructors load one
 * shared SalaryDataset (employees, contributions, insurances, working table, code list) and the
 * wage-type bases, so they must run before any report call. Most Get… methods then take raw rows
 * from the YearlyReportingData reader for the selected employees and pass them through SetDates,
 * which merges touching periods with the same code or shortens them by a day. Each result is a
 * SortedList keyed by table names. Report header values such as phone and place are kept as
 * description/value rows in the WorkingTable.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using CALLAREL.Data.Salary;
using CALLAREL.Data.Salary.Reporting;
using CALLAREL.Data.Potpurri;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using System.Diagnostics;
using Microsoft.Win32;
namespace CALLAREL.SalaryLogic.Reporting
{
	/// <summary>
	/// Keeps one SalaryDataset and one reader for its whole life, and every report method reads
	/// from and writes into these shared instances. Tables refilled by one call, such as
	/// EmployeesMutations or WithholdStatus, therefore stay in the dataset and are seen by later
	/// calls and by properties like WithholdCommission1Percent.
	/// </summary>
	public class YearlyReportingLogic : Library.Potpourri.ISCSBusinessObject
	{
		/// <summary>
		/// Null until SelectedEmployees is set. It is passed unchanged to every reader query. Only
		/// GetWageSheets turns null or empty into all employees loaded in dsSalary.
		/// </summary>
		private int[] aSelectedEmployees;
		/// <summary>
		/// With the second constructor this is the caller's own dataset, so the tables refilled and
		/// rows edited here are visible to the caller.
		/// </summary>
		private SalaryDataset dsSalary;
        private YearlyReportingData sqlReader;
        /// <summary>
        /// Created only by the parameterless constructor. GetWageSheets fills it and returns its
        /// Employees table.
        /// </summary>
        private YearlyWageSheet dsWageSheet;
        /// <summary>
        /// Built from dsSalary.CodeList for the period. Its base values are passed to the UVGZ,
        /// KTG, BVG printing and wage sheet queries.
        /// </summary>
        private WageTypeBases oWageBases;
        /// <summary>
        /// Footnote text built by GetUVGZAccountData, which resets it at each call. It is read
        /// through the UVGZRif property, so it reflects only the last UVGZ report built.
        /// </summary>
        private string strUVGZRif;
		
		#region private properties
        /// <summary>
        /// Gets the Name of the Table that contains the Old Age Account Data
        /// </summary>
        public string TableNameAHVAccount
        {
            // These strings are the SortedList keys the report methods use, so report consumers
            // must look tables up by exactly these names.
            get {return "OldAgeAccount";}
        }

        /// <summary>
        /// Gets the Name of the Table that contains Old Age Tax Free Data
        /// </summary>
        public string TableNameAHVTaxFree
        {
            get { return "OldaAgeTaxFree"; }
        }

        /// <summary>
        /// Gets the Name of the Table that contains Family Allowance Data
        /// </summary>
        public string TableNameAHVFamilyAllowance
        {
            get { return "FamilyAllowance"; }
        }

        /// <summary>
        /// Gets the Name of the Table that contains the Accident Insurance Account Data
        /// </summary>
        public string TableNameUVGAccount
        {
            get {return "AccidentIncidentAccount";}
        }

        /// <summary>
        /// Gets the Name of the Table that contains the Accident Insurance Statistic Data
        /// </summary>
        public string TableNameUVGStatistics
        {
            get {return "AccidentIncidentStatistics";}
        }

        /// <summary>
        /// Gets the Name of the Table that contains the Accident DataStatistcs Workers Data
        /// </summary>
        public string TableNameUVGWorkers
        {
            get { return "AccidentIncidentWorkers"; }
        }

        /// <summary>
        /// Gets the Name of the Table that contains the UVGZAccount Data
        /// </summary>
        public string TableNameUVGZAccount
        {
            get { return "UVGZAccount"; }
        }

        /// <summary>
        /// Gets the Name of the Table that contains the UVGZStatistics Data
        /// </summary>
        public string TableNameUVGZStatistics
        {
            get { return "UVGZStatistics"; }
        }

        /// <summary>
        /// Gets the Name of the Table that contains the KTGAccount Data
        /// </summary>
        public string TableNameKTGAccount
        {
            get { return "KTGAccount"; }
        }

        /// <summary>
        /// Gets the Name of the Table that contains the KTGStatistics Data
        /// </summary>
        public string TableNameKTGStatistics
        {
            get { return "KTGStatistics"; }
        }

        /// <summary>
        /// Gets the Name of the Table that contains the BVGdata
        /// </summary>
        public string TableNameBVGAccount
        {
            get { return "BVGAccount"; }
        }
		#endregion
		
		#region public constructors
		
		/// <summary>
		/// Create a new instance with the Salarydataset by reading all the other Table.
		/// Conditions for the SelectedEmployees work only with the TAEmployeeTable
		/// </summary>
		public YearlyReportingLogic()
		{
			// Uses the mandate period for everything, so reports built through this instance
			// always cover the current mandate period. The employee, contribution, insurance and
			// working tables are filled before the reader and the bases are created.
			dsSalary = new SalaryDataset(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period
					,Globals.Mandate.Language, Globals.Mandate.User.UserID);
			// Loads the Employees table through the TAEmployees adapter for the mandate period.
			// The other constructor uses FillEmployeeTable instead.
			dsSalary.TAEmployees.FillByEmployeeWithEntries(dsSalary.Employees, Globals.Mandate.Period);
            dsSalary.FillContributionsTableByPeriod(Globals.Mandate.Period);
            dsSalary.FillInsuranceTableByPeriod(Globals.Mandate.Period);
			dsSalary.TAWorkingTable.Fill(dsSalary.WorkingTable);
			sqlReader = new YearlyReportingData(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language);
            // Must come before the WageTypeBases constructor, which receives dsSalary.CodeList and
            // would otherwise see an unfilled list.
            dsSalary.FillCodeList();
            oWageBases = new CALLAREL.SalaryLogic.Master.WageTypeBases(dsSalary.CodeList, Globals.Mandate.Period);
            // Receives the same dsSalary and the mandate start date, so wage sheets share the
            // employee rows loaded above.
            dsWageSheet = new YearlyWageSheet(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Language, Globals.Mandate.Period,
                                              dsSalary, Globals.Mandate.StartDate);
		}
		
		/// <summary>
		/// Takes the period from the given dataset rather than from the mandate, so the reader,
		/// bases and insurance lookups follow dsSalary.Period. Connection string and language still
		/// come from Globals. GetAccidentInsuranceAccount compares the two periods to choose the
		/// statistics year.
		/// </summary>
		public YearlyReportingLogic(SalaryDataset pSalaryDataset)
		{		
			dsSalary = pSalaryDataset;
			dsSalary.FillEmployeeTable();
            dsSalary.FillContributionsTableByPeriod(dsSalary.Period);
            dsSalary.FillInsuranceTableByPeriod(dsSalary.Period);
			dsSalary.TAWorkingTable.Fill(dsSalary.WorkingTable);
            sqlReader = new YearlyReportingData(Globals.Mandate.SalaryConnectionString, dsSalary.Period, Globals.Mandate.Language);
            dsSalary.FillCodeList();
            oWageBases = new CALLAREL.SalaryLogic.Master.WageTypeBases(dsSalary.CodeList, dsSalary.Period);
		}		
		#endregion
		
		#region Public Properties

		/// <summary>
		/// Stored as the WorkingTable row described "YearlyReporting.DatePlace". Reading a missing
		/// row gives an empty string, and writing creates the row.
		/// </summary>
		public string DatePlace
		{
			get { return FindInWorkingTable("YearlyReporting.DatePlace"); }
			set { UpdateWorkingTable("YearlyReporting.DatePlace", value);  }
		}
		
		/// <summary>
		/// Exposes only the column name, so callers can read or filter employee IDs without knowing
		/// the typed table.
		/// </summary>
		public string EmployeeIDColumn
		{
			get { return dsSalary.Employees.EmployeeIDColumn.ColumnName; }
		}
		
	    public string Phone
		{		
			get {return FindInWorkingTable("YearlyReporting.Phone");}
			set {UpdateWorkingTable("YearlyReporting.Phone", value);}
		}
		public string ResponsablePerson
		{
			get { return FindInWorkingTable("YearlyReporting.ResponsablePerson");}
			set { UpdateWorkingTable("YearlyReporting.ResponsablePerson", value); }
		}
				
		/// <summary>
		/// Reads return a new ArrayList each time, so changing the returned list does not change
		/// the selection; before any set it is empty. Writes copy into an int array: each element
		/// is unboxed to int, so any element that is not a boxed int throws InvalidCastException. A
		/// null list throws when Count is read, and an empty list leaves an empty array rather than
		/// null.
		/// </summary>
		public ArrayList SelectedEmployees
		{
			get 
			{
				if (aSelectedEmployees == null)
					return new ArrayList();
				return new ArrayList(aSelectedEmployees);
			}
			set 
			{ 
				aSelectedEmployees = new int[value.Count];
				for (int i=0;i<value.Count;i++)
					aSelectedEmployees[i] = (int)value[i];
			}
		}
		
				
		public string WithHoldControlNumber
		{
			get { return FindInWorkingTable("YearlyReporting.WithHoldControlNumber");}
			set { UpdateWorkingTable("YearlyReporting.WithHoldControlNumber", value);}
		}
		
        /// <summary>
        /// These three properties return the insurance type keys that AllowKTG and AllowUVGZ pass
        /// to IsInsuranceFullFilled.
        /// </summary>
        public string UVGZ
        {
            get { return "UVGZ";}
        }
        public string KTG
        {
            get { return "KTG"; }
        }
        public string BVG
        {
            get { return "BVG"; }
        }
        /// <summary>
        /// True only when dsSalary reports the KTG insurance as fulfilled for the loaded
        /// insurances; AllowUVGZ below does the same for UVGZ.
        /// </summary>
        public bool AllowKTG
        {
            get { return dsSalary.IsInsuranceFullFilled(KTG);}
        }
        public bool AllowUVGZ
        {
            get { return dsSalary.IsInsuranceFullFilled(UVGZ);}
        }
		
		#endregion
		
		#region Public Functions

		/// <summary>
		/// Sorts by employee number and filters on the model column with false.ToString(), giving a
		/// filter like "&lt;ModelColumn&gt; = False". Rows marked as model are therefore left out.
		/// </summary>
		public DataView GetAllRecords()
		{
			return  new DataView(dsSalary.Employees)
						{Sort=dsSalary.Employees.EmployeeNumberColumn.ColumnName
						,RowFilter = dsSalary.Employees.ModelColumn.ColumnName + " = " + false.ToString()};
		}		
		
        /// <summary>
        /// Passing dsSalary makes the browser work on the same employee rows as this report
        /// instance.
        /// </summary>
        public EmployeesDatabrowserLogic GetEmployeesDataBrowserLogic()
        {
			//Use the same Dataset structures declared in constructor
			return new EmployeesDatabrowserLogic(dsSalary);
        }
        
		/// <summary>
		/// AcceptChanges marks the fetched translation rows as unchanged, so later change checks on
		/// the dataset do not count them as edits.
		/// </summary>
		public DataView SetReportTranslations(string pNamespace)
		{
			Globals.Translator.GetReportTranslations(dsSalary.ReportTranslations, pNamespace);
			dsSalary.ReportTranslations.AcceptChanges();
			return new DataView(dsSalary.ReportTranslations);
		}
		
		#endregion
		
		#region Private Functions
		
		/// <summary>
		/// Find a value in the Table
		/// </summary>
		private string FindInWorkingTable(string pDescription)
		{
			// Lookup by description key. An absent key reads as an empty string, never null, so
			// the header properties always return a string.
			SalaryDataset.WorkingTableRow drSelected = dsSalary.WorkingTable.FindByDescription(pDescription);
			if (drSelected != null)
				return drSelected.Value;
			return string.Empty;
		}
		
		/// <summary>
		/// Update a value in the WorkingTable
		/// </summary>
		private void UpdateWorkingTable(string pDescription, string pValue)
		{
			// A missing key gets a new row first, so setting a header value never fails on a first
			// write. The value is always changed in memory, but it is written through the adapter
			// only when the mandate has write rights; otherwise it lives only in dsSalary until
			// the instance is dropped.
			SalaryDataset.WorkingTableRow drSelected = dsSalary.WorkingTable.FindByDescription(pDescription);
			if (drSelected == null)
			{
				drSelected = dsSalary.WorkingTable.NewWorkingTableRow();
				drSelected.Description = pDescription;
				dsSalary.WorkingTable.AddWorkingTableRow(drSelected);
			}
			drSelected.Value = pValue;
			if (Globals.Mandate.HasWriteRights)
				dsSalary.TAWorkingTable.Update(drSelected);
		}
		
		#endregion
		
		#region Unimplemented Functions
		/// <summary>
		/// UnImplemented
		/// </summary>
		public void AddNew(){}	
		/// <summary>
		/// These interface members do nothing, so the business-object contract is met without
		/// record editing.
		/// </summary>
		public void UpdateRecord(DataRow pDataRow){}
		public void UpdateRecord(int pBindingPosition){}
		public void CopyRecord(int pBindingPosition){}
		public void DeleteRecord(int pBindingPosition){}
		public void DiscardChanges(){}
		/// <summary>
		/// Returns a detached row of a new, column-less table, whatever pID is.
		/// </summary>
		public DataRow GetRecord(string pID)
		{
			return new DataTable().NewRow();
		}
		public void ActivateRecord(int pBindingPostion){}
		public ArrayList ValidateRecord(int pBindingPosition)
		{
			return new ArrayList();
		}
		/// <summary>
		/// Always false, even after header values were changed through UpdateWorkingTable.
		/// </summary>
		public bool HasChanges()
		{
			return false;
		}
		public void LoadRecord(int pBindingPosition){}
		#endregion

        #region Accident Insurance Account

        /// <summary>
        /// The lookup is by insurance type and dsSalary.Period. If no row is found, or anything in
        /// the lookup throws, the catch returns an empty string; GetCustomerID and GetContractID
        /// below follow the same pattern.
        /// </summary>
        public string GetCompanyName(string pInsurance)
        {
            try
            {
                return dsSalary.Insurances.FindByInsuranceTypePeriod(pInsurance, dsSalary.Period).CompanyName;
            }
            catch
            {
                return string.Empty;
            }
        }

        public string GetCustomerID(string pInsurance)
        {
            try
            {
                return dsSalary.Insurances.FindByInsuranceTypePeriod(pInsurance, dsSalary.Period).CustomerID;
            }
            catch
            {
                return string.Empty;
            }
        }

        public string GetContractID(string pInsurance)
        {
            try
            {
                return dsSalary.Insurances.FindByInsuranceTypePeriod(pInsurance, dsSalary.Period).ContractID;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Collapses statistics rows into one row per trimmed Code, summing TotalCode into Women
        /// when Sex is "F" and into Men for every other value. Total is an expression column and
        /// PersGroup is the first character of the code. The view is sorted by Code so that equal
        /// codes are adjacent. Example: (A1, M, 10), (A1, F, 5), (B2, F, 3) give A1 with Men 10,
        /// Women 5, Total 15, PersGroup "A", and B2 with Women 3.
        /// </summary>
        private DataTable SetTableForStatisticsMF(DataTable ToConvert)
        {
            DataTable dtNewTable = new DataTable();
            dtNewTable.Columns.Add("Code", typeof(string));
            dtNewTable.Columns["Code"].DefaultValue = string.Empty;
            dtNewTable.Columns.Add("Men", typeof(decimal));
            dtNewTable.Columns["Men"].DefaultValue = decimal.Zero;
            dtNewTable.Columns.Add("Women", typeof(decimal));
            dtNewTable.Columns["Women"].DefaultValue = decimal.Zero;
            dtNewTable.Columns.Add("Total", typeof(decimal), "Men + Women");
            dtNewTable.Columns.Add("PersGroup", typeof(string));
            DataView dvTemp = new DataView(ToConvert);
            dvTemp.RowFilter = "";
            dvTemp.Sort = "Code";
            // The pending row starts with an empty Code, so the first source row opens a group
            // without adding anything. A group is added only when the code changes.
            DataRow drNew = dtNewTable.NewRow();
            foreach (DataRowView drv in dvTemp)
            {
                if (drv["Code"].ToString().Trim() != drNew["Code"].ToString())
                {
                    if (drNew["Code"].ToString() != string.Empty)
                    {
                        dtNewTable.Rows.Add(drNew);
                        drNew = dtNewTable.NewRow();
                    }
                    drNew["Code"] = drv["Code"].ToString().Trim();
                    drNew["PersGroup"] = drNew["Code"].ToString()[0].ToString();
                }
                if (drv["Sex"].ToString() == "F")
                    drNew["Women"] = (decimal)drNew["Women"] + (decimal)drv["TotalCode"];
                else
                    drNew["Men"] = (decimal)drNew["Men"] + (decimal)drv["TotalCode"];
            }
            // Adds the last open group, which the loop never flushes. With no input rows nothing
            // is added and the table stays empty.
            if (drNew["Code"].ToString() != string.Empty)
                dtNewTable.Rows.Add(drNew);
            return dtNewTable;
        }
        
        /// <summary>
        /// Convenience overload with no columns to carry over from the later row when joining.
        /// </summary>
        private void SetDates(DataTable ToSet
                                , bool pPutBirthdaysBefore
                                , bool pJoinConsecutiveDates
                                , string pCodeColumn
                                , string[] pColumnsToAdd)
        {
			string[] aTemp = new string[0];
			SetDates(ToSet, pPutBirthdaysBefore, pJoinConsecutiveDates,pCodeColumn, pColumnsToAdd, aTemp);
		}
        
   		/// <summary>
   		/// Normalizes the date ranges of ToSet in place, per employee. Step one runs only with a
   		/// Suffix column and repairs ranges whose ToDate precedes FromDate. Step two merges
   		/// touching ranges with an equal pCodeColumn, summing pColumnsToAdd and copying
   		/// pToKeepFromLastRow from the later row; otherwise it ends the earlier range one day
   		/// sooner. Step three optionally moves rows lacking both insurance numbers to the top.
   		/// Steps one and two need FromDate, ToDate, the employee ID column and at least one row;
   		/// otherwise they are skipped.
   		/// </summary>
   		private void SetDates(DataTable ToSet
                              , bool pPutBirthdaysBefore
                              , bool pJoinConsecutiveDates
                              , string pCodeColumn
                              , string[] pColumnsToAdd
                              , string[] pToKeepFromLastRow)
        {
            const string cToDate = "ToDate";
            const string cFromDate = "FromDate";
            const string cSuffix = "Suffix";
            // dToCheck and dChanged start at the day after the mandate EndDate and are reset to it
            // whenever the employee changes. Only a row whose ToDate is earlier than its FromDate
            // sets them to other values.
            DateTime dToCheck = Globals.Mandate.EndDate.AddDays(1);
            DateTime dChanged = Globals.Mandate.EndDate.AddDays(1);
            string sSuffix = dsSalary.EmployeesMutations.SuffixColumn.ColumnName;
            string sEmployeeId = dsSalary.Employees.EmployeeIDColumn.ColumnName;
            string sBirthday = dsSalary.Employees.BirthdayColumn.ColumnName;
            string sAHVNumber = dsSalary.Employees.AHVNumberColumn.ColumnName;
            string sSVNumber = dsSalary.Employees.SVNumberColumn.ColumnName;
            
            if (ToSet.Columns.Contains(cToDate) && ToSet.Columns.Contains(cFromDate) && ToSet.Columns.Contains(sEmployeeId) && ToSet.Rows.Count > 0)
            {
                DataView dvTemp = new DataView(ToSet);
                //Suffix exists only in Employee attributes
                if (ToSet.Columns.Contains(sSuffix))
                {
                    // Sorting by employee and suffix makes consecutive mutations of one employee
                    // adjacent. Date edits below do not change this sort, so the view order stays
                    // stable during the loop.
                    dvTemp.Sort = sEmployeeId + "," + cSuffix;
                    for (int i=1; i < dvTemp.Count; i++)
                    {
                        if (dvTemp[i - 1][sEmployeeId].Equals(dvTemp[i][sEmployeeId]))
                        {
                            // An inverted range (ToDate before FromDate) sets the pair: every
                            // FromDate or ToDate equal to that ToDate, in this row or the next, is
                            // replaced by its FromDate. Example: 01.03–28.02 followed by
                            // 28.02–30.06 becomes 01.03–01.03 and 01.03–30.06.
                            if (DateTime.Compare(((DateTime)dvTemp[i - 1][cToDate]), ((DateTime)dvTemp[i - 1][cFromDate])) < 0)
                            {
                                dChanged = ((DateTime)dvTemp[i - 1][cFromDate]);
                                dToCheck = (DateTime)dvTemp[i - 1][cToDate];
                            }

                            if (dvTemp[i - 1][cFromDate].Equals(dToCheck))
                                dvTemp[i - 1][cFromDate] = dChanged;
                            if (dvTemp[i - 1][cToDate].Equals(dToCheck))
                                dvTemp[i - 1][cToDate] = dChanged;
                            if (dvTemp[i][cFromDate].Equals(dToCheck))
                                dvTemp[i][cFromDate] = dChanged;
                            if (dvTemp[i][cToDate].Equals(dToCheck))
                                dvTemp[i][cToDate] = dChanged;
                        }
                        else
                        {
                            dToCheck = Globals.Mandate.EndDate.AddDays(1);
                            dChanged = Globals.Mandate.EndDate.AddDays(1);
                        }
                    }
                }
                
                // Re-sorted by FromDate so that touching ranges of one employee are neighbours.
                // Only ToDate is edited in this loop, so the sort order does not move under the
                // index.
                dvTemp.Sort = sEmployeeId + "," + cFromDate;
                for (int i=1; i < dvTemp.Count; i++)
                {
                    // Two ranges touch when the earlier ToDate equals the later FromDate.
                    // pCodeColumn is read only when joining is enabled, so callers that pass false
                    // need not supply an existing code column.
                    if (dvTemp[i - 1][sEmployeeId].Equals(dvTemp[i][sEmployeeId]) && dvTemp[i - 1][cToDate].Equals(dvTemp[i][cFromDate]))
                        if (pJoinConsecutiveDates && dvTemp[i - 1][pCodeColumn].Equals(dvTemp[i][pCodeColumn]))
                        {
                            // Values are summed only when both cells hold decimals. Otherwise the
                            // later row's value replaces the earlier one, which also covers
                            // DBNull.
                            foreach (string sColumn in pColumnsToAdd)
                                if (dvTemp[i-1][sColumn].GetType() == typeof(decimal) && dvTemp[i][sColumn].GetType() == typeof(decimal))
                                    dvTemp[i - 1][sColumn] = (decimal)dvTemp[i - 1][sColumn] + (decimal)dvTemp[i][sColumn];
                                else
                                    dvTemp[i - 1][sColumn] = dvTemp[i][sColumn];
                            // Example: 01.01–01.04 AHV 100 and 01.04–30.06 AHV 200 with the same
                            // code become one row 01.01–30.06 with AHV 300.
                            dvTemp[i - 1][cToDate] = dvTemp[i][cToDate];
                            foreach (string sColumnToKeep in pToKeepFromLastRow)
                                dvTemp[i - 1][sColumnToKeep] = dvTemp[i][sColumnToKeep];
                            // The deleted row leaves the view, so the decrement makes the next
                            // pass compare the merged row with the row that now follows it. This
                            // lets a chain of several touching ranges collapse into one.
                            dvTemp[i].Delete();
                            i--;
                        }
                        else
                            //No Joining, the ToDate is moved back one day
                            dvTemp[i-1][cToDate] = ((DateTime)dvTemp[i-1][cToDate]).AddDays(-1);
                }
                // Commits the edits and removes the deleted rows for good, so callers see the
                // normalized rows as unchanged rows.
                dvTemp.Table.AcceptChanges();
            }

            //Subroutine to move the rows without insurance numbers to the top
            //Only for the DataTable: YearlyFamilyAllowance
            if (pPutBirthdaysBefore && ToSet.Columns.Contains(sBirthday) && ToSet.Columns.Contains(sSVNumber) && ToSet.Columns.Contains(sAHVNumber) && ToSet.Rows.Count > 0)
            {
                // Rows with both numbers blank are copied into new rows, removed and reinserted at
                // the next top position, so their relative order is kept. Removing at i and
                // inserting at or above i leaves the following row at i+1, so none is skipped. The
                // inserted rows stay in Added state because no AcceptChanges follows.
                int trasferPosition = 0;
                for (int i=0; i < ToSet.Rows.Count; i++)
                    if (ToSet.Rows[i][sAHVNumber].ToString().Trim() == string.Empty && ToSet.Rows[i][sSVNumber].ToString().Trim() == string.Empty)
                    {
                        DataRow drTemp = ToSet.NewRow();
                        drTemp.ItemArray = ToSet.Rows[i].ItemArray;
                        ToSet.Rows.RemoveAt(i);
                        ToSet.Rows.InsertAt(drTemp, trasferPosition);
                        trasferPosition++;
                    }

            }
        }
        
        #endregion

        #region Old Age Account
        
        /// <summary>
        /// Returns three entries: the account table joined by AHV code and summing AHV, AD1 and
        /// AD2; a view of the tax-free table; and the family allowance table.
        /// </summary>
        public SortedList GetOldAgeAccountData(DateTime pDateFrom, DateTime pDateTo)
        {
            //Add the account in the Dictionary
            SortedList dataSet = new SortedList();
            DataTable pOldAgeAccount = sqlReader.GetOldAgeAccount(pDateFrom, pDateTo, aSelectedEmployees);
			string[] aAccount = new string[] {"AHV", "AD1", "AD2"};
			SetDates(pOldAgeAccount, false, true, dsSalary.EmployeesMutations.AHVCodeColumn.ColumnName, aAccount);
            
	        dataSet.Add(TableNameAHVAccount, pOldAgeAccount);
	        
	        //Add the TaxFree in the Dictionary, filtered on the rows with something to calculate
            DataTable pOldAgeAccountFree = sqlReader.GetOldAgeAccountFree(pDateFrom, pDateTo, aSelectedEmployees);
			string[] aTaxFree = new string[] {"AHVFree", "ALVFree", "ALVLohn" };
			// The employee ID is both the grouping and the code column here, so every touching
			// pair of one employee is merged.
			SetDates(pOldAgeAccountFree, false, true, dsSalary.Employees.EmployeeIDColumn.ColumnName, aTaxFree);
            DataView dView = new DataView(pOldAgeAccountFree);
            // Keeps only rows with a nonzero AHVFree or ALVFree. A row with only ALVLohn set is
            // hidden.
            dView.RowFilter = "AHVFree <> 0 OR ALVFree <> 0";
            dataSet.Add(TableNameAHVTaxFree, dView);
            
            //WorkingAround: To set the ToDate of birthday-leaving in the last possible DateTime
            dsSalary.TAEmployeesMutations.Fill(dsSalary.EmployeesMutations, dsSalary.Period);
            DataView dvMutations = new DataView(dsSalary.EmployeesMutations);
            foreach (DataRow dr in pOldAgeAccount.Rows)
            {
                dvMutations.RowFilter = dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName + " = "
                                        + dr[dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName].ToString();
                // Find needs the sort set just before it; the sort is switched to suffix right
                // after, so it must be set again for each row.
                dvMutations.Sort = dsSalary.EmployeesMutations.ToDateColumn.ColumnName;
                int position = dvMutations.Find(dr["ToDate"]);
                if (position >= 0)
                {
                    int suffix = (int)dvMutations[position][dsSalary.EmployeesMutations.SuffixColumn.ColumnName];
                    dvMutations.Sort = dsSalary.EmployeesMutations.SuffixColumn.ColumnName;
                    position = dvMutations.Find(suffix);
                    if (position >=0 && position < dvMutations.Count - 1 && dvMutations[position + 1][dsSalary.EmployeesMutations.FromDateColumn.ColumnName].Equals(dr["ToDate"]))
                        dr["ToDate"] = ((DateTime)dr["ToDate"]).AddDays(-1);
                }
            }
            // Same adjustment for the tax-free rows. dView wraps this table, so the view returned
            // above shows the changed dates.
            foreach (DataRow dr in pOldAgeAccountFree.Rows)
            {
                dvMutations.RowFilter = dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName + " = "
                                        + dr[dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName].ToString();
                dvMutations.Sort = dsSalary.EmployeesMutations.ToDateColumn.ColumnName;
                int position = dvMutations.Find(dr["ToDate"]);
                if (position >= 0)
                {
                    int suffix = (int)dvMutations[position][dsSalary.EmployeesMutations.SuffixColumn.ColumnName];
                    dvMutations.Sort = dsSalary.EmployeesMutations.SuffixColumn.ColumnName;
                    position = dvMutations.Find(suffix);
                    if (position >= 0 && position < dvMutations.Count - 1 && dvMutations[position + 1][dsSalary.EmployeesMutations.FromDateColumn.ColumnName].Equals((dr["ToDate"])))
                        dr["ToDate"] = ((DateTime)dr["ToDate"]).AddDays(-1);
                }
            }
            
            
            //Add the Data for the Family Allowance 
            string sCantoNo = new SwissZip(Globals.RootPath).GetCantonByZip(Globals.Mandate.Zip);
            // Reusing the variable does not touch the account table already stored in dataSet,
            // because the list keeps its own reference.
            pOldAgeAccount = sqlReader.GetFamilyAllowance(pDateFrom, pDateTo, aSelectedEmployees, sCantoNo);
			string[] aFamilyAllowance = new string[] {"AHV", "TotAllowance"};
			// Joined by working canton, summing AHV and TotAllowance. Passing true also moves rows
			// with neither SV nor AHV number to the top when those columns exist.
			SetDates(pOldAgeAccount, true, true, dsSalary.EmployeesMutations.WorkingCantonColumn.ColumnName, aFamilyAllowance);
	        dataSet.Add(TableNameAHVFamilyAllowance, pOldAgeAccount);
	        
	        return dataSet;
        }
     
        /// <summary>
        /// Any failed lookup of the AHV insurance row for the period gives an empty string.
        /// </summary>
        public string GetAHVCustomerId()
        {
            try
            {
                return dsSalary.Insurances.FindByInsuranceTypePeriod("AHV", dsSalary.Period).CustomerID;
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion

        #region Accident Insurance Account

        /// <summary>
        /// Returns the accident account, its statistics and the workers statistics, keyed by the
        /// UVG table names.
        /// </summary>
        public SortedList GetAccidentInsuranceAccount(DateTime pDateFrom, DateTime pDateTo)
        {
            SortedList dataSet = new SortedList();

            DataTable pAccidentAccount = sqlReader.GetAccidentInsuranceAccount(pDateFrom, pDateTo, aSelectedEmployees);
            // ToCheck concatenates category and code, for example "A" and "1" give "A1". Touching
            // periods are therefore joined only when both parts are equal.
            pAccidentAccount.Columns.Add("ToCheck", typeof(string), "UVGCat + UVGCode");
            string[] aAccountFields = new string[] { "GrossWage", "UVGBase", "UVGWage" };
            SetDates(pAccidentAccount, false, true, "ToCheck", aAccountFields);
            dataSet.Add(TableNameUVGAccount, pAccidentAccount);

            DataTable pAccidentStatistics = sqlReader.GetAccidentStatistic(pDateFrom, pDateTo, aSelectedEmployees);
            // Adds a computed Total column that the DataTable evaluates from code12 and code3 for
            // each row.
            pAccidentStatistics.Columns.Add("Total", typeof(decimal), "code12 + code3");
            dataSet.Add(TableNameUVGStatistics, pAccidentStatistics);

            // When the report period is the mandate period, the year comes from the mandate start
            // date. Otherwise the first two characters of Period are read as a two-digit year:
            // below 20 maps to 20xx, everything else to 19xx. Example: "17" gives 2017 and "98"
            // gives 1998; non-digit characters make int.Parse throw.
            if (Globals.Mandate.Period == dsSalary.Period)
                dataSet.Add(TableNameUVGWorkers, sqlReader.GetAccidentStatisticsWorkers(Globals.Mandate.StartDate.Year, aSelectedEmployees));
            else
            {
                int currentYear = int.Parse(dsSalary.Period.Substring(0, 2));
                if (currentYear < 20)
                    currentYear += 2000;
                else
                    currentYear += 1900;
                dataSet.Add(TableNameUVGWorkers, sqlReader.GetAccidentStatisticsWorkers(currentYear, aSelectedEmployees));
            }

            return dataSet;
        }

        /// <summary>
        /// Passes the pattern "NBUV%" to the reader. Any exception gives zero rather than an error.
        /// </summary>
        public decimal GetAccidentMaxWage()
        {
            try
            {
                return sqlReader.GetMaxWage("NBUV%");
            }
            catch
            {
                return decimal.Zero;
            }
        }
        /// <summary>
        /// An existing UVG row with an empty company name gets a fixed default name. A missing row
        /// or any other exception gives an empty string.
        /// </summary>
        public string GetUVGCompanyName()
        {
            try
            {
                string retVal = dsSalary.Insurances.FindByInsuranceTypePeriod("UVG", dsSalary.Period).CompanyName;
                if (retVal == string.Empty)
                    retVal = "Suva";
                return retVal;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// When the UVG customer ID is empty, the customer ID and contract ID of the other
        /// insurance type named in the code are used, joined by three spaces. Example: "123" and
        /// "45" give "123   45". If that row is also missing, the exception gives an empty string.
        /// </summary>
        public string GetUVGCustomerID()
        {
            try
            {
                string retVal = dsSalary.Insurances.FindByInsuranceTypePeriod("UVG", dsSalary.Period).CustomerID;
                if (retVal == string.Empty)
                {
                    retVal = dsSalary.Insurances.FindByInsuranceTypePeriod("SUVA", dsSalary.Period).CustomerID;
                    retVal = retVal + "   " + dsSalary.Insurances.FindByInsuranceTypePeriod("SUVA", dsSalary.Period).ContractID;
                }
                return retVal;
               
            }
            catch
            {
                return string.Empty;
            }
        }

        public string GetUVGContractID()
        {
            try
            {
                return dsSalary.Insurances.FindByInsuranceTypePeriod("UVG", dsSalary.Period).ContractID;
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion

        #region Withhold  ResidentTaxes

        public string WithholdStatusCantonId
        {
            get { return dsSalary.WithholdStatus.CantonIDColumn.ColumnName; }
        }
        public string WithholdStatusCantonName
        {
            get { return dsSalary.WithholdStatus.CantonNameColumn.ColumnName; }
        }
        
        /// <summary>
        /// Refills WithholdStatus for the period, joins touching periods by employee and
        /// withholding code, then adds commission amounts per row. The returned view hides rows
        /// whose withholding code is an empty string.
        /// </summary>
        public SortedList GetWithHoldingTaxAccount(DateTime pDateFrom, DateTime pDateTo)
        {
            SortedList dataSet = new SortedList();
            dsSalary.FillWithholdStatusByPeriod(dsSalary.Period);
            //Get the data
            DataView dvRetVal = new DataView(sqlReader.GetWithholTaxAccount(pDateFrom, pDateTo, aSelectedEmployees));
            // String concatenation of employee ID and code, for example 12 and "X" give "12X".
            // Periods are therefore joined only when both are equal, summing the base wage and the
            // tax.
            dvRetVal.Table.Columns.Add("IdAndWithholdcode", typeof(string), "EmployeeId + WithHoldCode");
            string[] aJoining = new string[] {"BaseWithHoldWage", "WithHoldTax"};
            SetDates(dvRetVal.Table, false, true, "IdAndWithholdcode", aJoining);
            dvRetVal.Table.Columns.Add("Commission1", typeof(decimal));
            dvRetVal.Table.Columns.Add("Commission2", typeof(decimal));
            dvRetVal.Table.Columns.Add("Commission1Value", typeof(decimal));
            dvRetVal.Table.Columns.Add("Commission2Value", typeof(decimal));
            decimal tax;
            decimal helper;
            foreach (DataRowView drv in dvRetVal)
            {
                // Missing status for the row's canton and period sets both commissions to zero and
                // leaves the Commission1Value and Commission2Value columns empty.
                SalaryDataset.WithholdStatusRow drvSelected = dsSalary.WithholdStatus.FindByCantonIDPeriod(drv["Canton"].ToString(), dsSalary.Period);
                if (drvSelected != null)
                {
                    // Tax amounts arrive with a negative sign. Negating makes them positive for
                    // comparison with the Min and Max limits.
                    tax = decimal.Negate((decimal)drv["WithHoldTax"]);
                    if (!drvSelected.IsCommission1Null())
                        drv["Commission1Value"] = drvSelected.Commission1;
                    else
                        drv["Commission1Value"] = decimal.Zero;
                    if (!drvSelected.IsCommission2Null())
                        drv["Commission2Value"] = drvSelected.Commission2;
                    else
                        drv["Commission2Value"] = decimal.Zero;
                    // Commission is (tax minus MinValue1) times the rate over 100, capped at
                    // MaxValue1 minus MinValue1 when MaxValue1 is nonzero and the tax exceeds it.
                    // Example: tax 1500, Min 100, Max 1000, rate 2 gives (1000-100)*2/100 = 18;
                    // with Max 0 it gives (1500-100)*2/100 = 28.
                    if (!drvSelected.IsCommission1Null() && !drvSelected.IsMinValue1Null()
                        && Math.Abs(tax) > drvSelected.MinValue1 && drvSelected.Commission1 != decimal.Zero)
                    {
                        helper = tax - drvSelected.MinValue1;
                        if (drvSelected.MaxValue1 != decimal.Zero
                            && tax > (drvSelected.MaxValue1))
                            helper = drvSelected.MaxValue1 - drvSelected.MinValue1;
                        drv["Commission1"] = helper * drvSelected.Commission1 / 100;
                        drv["Commission1Value"] = drvSelected.Commission1;
                    }
                    else
                        drv["Commission1"] = decimal.Zero;
                    // Same rule for commission 2. A null MinValue2 gives no commission, as for
                    // commission 1.
                    if (!drvSelected.IsCommission2Null() && drvSelected.Commission2 != decimal.Zero
                        && !drvSelected.IsMinValue2Null() && Math.Abs(tax) > drvSelected.MinValue2)
                    {
                        helper = tax - drvSelected.MinValue2;
                        if (drvSelected.MaxValue2 != decimal.Zero
                            && tax > drvSelected.MaxValue2)
                            helper = drvSelected.MaxValue2 - drvSelected.MinValue2;
                        drv["Commission2"] = helper * drvSelected.Commission2 / 100;
                        drv["Commission2Value"] = drvSelected.Commission2;
                    }
                    else
                        drv["Commission2"] = decimal.Zero;
                }
                else
                {
                    drv["Commission1"] = decimal.Zero;
                    drv["Commission2"] = decimal.Zero;
                }
            }

            dvRetVal.RowFilter = "WithholdCode <> ''";
            dataSet.Add("WithholTaxAccountResident", dvRetVal);
            return dataSet;
        }
        /// <summary>
        /// Reads the first WithholdStatus row, so the value depends on what was last filled,
        /// normally by GetWithHoldingTaxAccount. It is zero when the table is empty or the rate is
        /// null; WithholdCommission2Percent does the same for rate 2.
        /// </summary>
        public decimal WithholdCommission1Percent
        {
            get 
            {
                if (dsSalary.WithholdStatus.Count > 0 && !dsSalary.WithholdStatus[0].IsCommission1Null())
                    return dsSalary.WithholdStatus[0].Commission1;
                return decimal.Zero;
            }
        }

        public decimal WithholdCommission2Percent 
        {
            get 
            {
                if (dsSalary.WithholdStatus.Count > 0 && !dsSalary.WithholdStatus[0].IsCommission2Null())
                    return dsSalary.WithholdStatus[0].Commission2;
                return decimal.Zero;
            }
        }
        
        /// <summary>
        /// SetDates runs without joining, so every touching pair first has its earlier ToDate moved
        /// back a day. The loop then merges neighbouring rows of one employee with the same
        /// workplace city, code, postal code and city.
        /// </summary>
        public SortedList GetWithHoldingTaxCertificate(DateTime pDateFrom, DateTime pDateTo)
        {
            SortedList dataSet = new SortedList();
            DataTable pWithHoldingTaxCertificate = sqlReader.GetWithHoldingTaxCertificate(pDateFrom, pDateTo, aSelectedEmployees);
            string[] aJoining = new string[] { };
            SetDates(pWithHoldingTaxCertificate, false, false, dsSalary.Employees.EmployeeIDColumn.ColumnName, aJoining);
            
            //Join the withholding tax
            DataView dvRetVal = new DataView(pWithHoldingTaxCertificate);
            // The view has no sort, so rows of one employee must already be adjacent in the order
            // the reader returned them.
            if (pWithHoldingTaxCertificate.Rows.Count > 0)
                for (int i = 1; i < dvRetVal.Count; i++)
                    if (dvRetVal[i-1]["EmployeeID"].Equals(dvRetVal[i]["EmployeeID"]))
                    {
                        //Find the two tables that should be joind
                        if (dvRetVal[i-1]["FromDate"].Equals(((DateTime)dvRetVal[i-1]["ToDate"]).AddDays(1)))
                            dvRetVal[i-1]["ToDate"] = (DateTime)dvRetVal[i-1]["FromDate"];
                        if (dvRetVal[i]["FromDate"].Equals(((DateTime)dvRetVal[i]["ToDate"]).AddDays(1)))
                            dvRetVal[i]["ToDate"] = (DateTime)dvRetVal[i]["FromDate"];
                        // Accepts a gap of one day or an equal date. Example: 01.01–31.03 and
                        // 01.04–30.06 with the same place and code become 01.01–30.06, with the
                        // wage, tax, expenses and absence days summed.
                        if (dvRetVal[i]["FromDate"].Equals(((DateTime)dvRetVal[i-1]["ToDate"]).AddDays(1))
                            || dvRetVal[i]["FromDate"].Equals((DateTime)dvRetVal[i-1]["ToDate"]))
                            if (dvRetVal[i]["WorkplaceCity"].Equals(dvRetVal[i-1]["WorkplaceCity"])
                                && dvRetVal[i]["WithHoldCode"].Equals(dvRetVal[i-1]["WithHoldCode"])
                                && dvRetVal[i]["PostalCode"].Equals(dvRetVal[i-1]["PostalCode"])
                                && dvRetVal[i]["City"].Equals(dvRetVal[i-1]["City"]))
                            {
                                //Change the EntryDate to ToDate
                                dvRetVal[i-1]["ToDate"] = (DateTime)dvRetVal[i]["ToDate"];
                                dvRetVal[i-1]["BaseWithHoldWage"] = (decimal)dvRetVal[i-1]["BaseWithHoldWage"]
                                + (decimal)dvRetVal[i]["BaseWithHoldWage"];
                                dvRetVal[i-1]["WithHoldTax"] = (decimal)dvRetVal[i-1]["WithHoldTax"]
                                + (decimal)dvRetVal[i]["WithHoldTax"];
                                dvRetVal[i-1]["Expenses"] = (decimal)dvRetVal[i-1]["Expenses"]
                                + (decimal)dvRetVal[i]["Expenses"];
                                dvRetVal[i-1]["AbsenceDays"] = (decimal)dvRetVal[i-1]["AbsenceDays"]
                                + (decimal)dvRetVal[i]["AbsenceDays"];
                                dvRetVal[i].Delete();
                                i--;
                            }
                    }
            // Commits the merges and removes the deleted rows before the table is stored.
            dvRetVal.Table.AcceptChanges(); 
            dataSet.Add("WithHoldingTaxCertificate", pWithHoldingTaxCertificate);
            return dataSet;
        }

        /// <summary>
        /// Only the date normalization of SetDates is applied, with no joining, so touching periods
        /// are kept apart by one day.
        /// </summary>
        public SortedList GetStaffSharesTaxCertificate(DateTime pDateFrom, DateTime pDateTo)
        {
            SortedList dataSet = new SortedList();
            DataTable pWithHoldingTaxCertificate = sqlReader.GetStaffSharesTaxCertificate(pDateFrom, pDateTo, aSelectedEmployees);
            string[] aJoining = new string[] { };
            SetDates(pWithHoldingTaxCertificate, false, false, dsSalary.Employees.EmployeeIDColumn.ColumnName, aJoining);
            dataSet.Add("StaffSharesTaxCertificate", pWithHoldingTaxCertificate);
            return dataSet;
        }


        #endregion

        /// <summary>
        /// Starts a process named Java with no arguments, hidden, and reads all of its standard
        /// output after it exits. True only when that output contains "-version". A start failure,
        /// such as no executable on the path, is caught and gives false.
        /// </summary>
        public bool JavaInstalled()
        {
            try
            {
                // Prepare the process to run
                ProcessStartInfo start = new ProcessStartInfo("Java");
                start.WindowStyle = ProcessWindowStyle.Hidden;
                start.UseShellExecute = false;
                start.CreateNoWindow = true;
                start.RedirectStandardOutput = true;
                // Run the external process & wait for it to finish
                Process proc = new Process() { StartInfo = start };
                proc.Start();
                proc.WaitForExit();
                string temp = proc.StandardOutput.ReadToEnd();
                //Excecuting java with no parameter returns information
                if (temp.Contains("-version"))
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Reads the InstallPath value from the given subkey of HKEY_LOCAL_MACHINE and appends the
        /// script name. A missing key leaves the prefix empty, and a missing value throws inside
        /// the try and also empties it. The full path is returned only if the file exists,
        /// otherwise an empty string.
        /// </summary>
        public string GetViewgenInstallPath()
        {
            string SubKey;
            string sViewgenInstallPath = string.Empty;
            SubKey = @"Software\CALLAREL Software\Viewgen\";
            try
        	{
                RegistryKey SubKe = Registry.LocalMachine;
                SubKe = SubKe.OpenSubKey(SubKey);
                if (SubKe != null)
                        sViewgenInstallPath = SubKe.GetValue("InstallPath").ToString();
			}
			catch(Exception)
			{
            	sViewgenInstallPath = string.Empty;
			}
            
            sViewgenInstallPath += @"\RunViewgen.cmd";
            if (!System.IO.File.Exists(sViewgenInstallPath))
        		return string.Empty;
			return sViewgenInstallPath;
        }
        #region WageCertificate
        
        /// <summary>
        /// No date normalization is applied here. Rows are ordered by last name and first name, and
        /// the descriptions come from a second query over the same range and employees.
        /// </summary>
        public SortedList GetWageCertificate(DateTime pDateFrom, DateTime pDateTo)
        {
            SortedList dataSet = new SortedList();
            DataView dvRetVal = new DataView(sqlReader.GetWageCertificate(pDateFrom, pDateTo, aSelectedEmployees));
            dvRetVal.Sort = dsSalary.Employees.LastNameColumn.ColumnName+ "," + dsSalary.Employees.FirstNameColumn.ColumnName;
            dataSet.Add("WageCertificate", dvRetVal);
            dataSet.Add("Description", sqlReader.GetWageCertificateDescriptions(pDateFrom, pDateTo, aSelectedEmployees));
            return dataSet;
        }
        #endregion
        #region UVGZ Account
        
        /// <summary>
        /// Returns the UVGZ rate rows as "Groups", the account view and a per-code statistics
        /// table, and rebuilds the UVGZRif footnote text. Employees with a second code get extra
        /// rows so that each code is reported on its own line.
        /// </summary>
        public SortedList GetUVGZAccountData(DateTime pDateFrom, DateTime pDateTo)
        {
            //Define the ArrayList that will hold all UVGZ without the right contribution
            strUVGZRif = string.Empty;
			int position;
            ArrayList aUVGZRif = new ArrayList();
            SortedList dataSet = new SortedList();
            
            //Find if the special value is present; If not pick the first occurence
            DataView dvUVGZRates = new DataView(dsSalary.Contributions);
            dvUVGZRates.Sort = dsSalary.Contributions.ContributionTypeColumn.ColumnName;
            // The view is sorted by type before the search, so the special code is taken from the
            // first UVGZ type in type order whose Value and ValueSecond are both zero.
            dvUVGZRates.RowFilter = dsSalary.Contributions.ContributionTypeColumn.ColumnName + " LIKE 'UVGZ%'"; 
            string sSpecialUVG = string.Empty;
            if (dvUVGZRates.Count > 0)
            {
            	try
            	{
					foreach(DataRowView drSelected in dvUVGZRates)
	            		if ((decimal)drSelected[dsSalary.Contributions.ValueColumn.ColumnName] == decimal.Zero
	            			&& (decimal)drSelected[dsSalary.Contributions.ValueSecondColumn.ColumnName] == decimal.Zero)
	            		{
							sSpecialUVG = drSelected[dsSalary.Contributions.ContributionTypeColumn.ColumnName].ToString();
							// Removes the four-character prefix, for example "UVGZ B1" becomes
							// "B1". Any exception, such as a null value in the decimal casts,
							// leaves the special code empty.
							sSpecialUVG = sSpecialUVG.Remove(0, 4).Trim();
							break;
	            		}
            	}
            	catch
            	{sSpecialUVG = string.Empty;}
            }
            
            DataTable dtUVGZAccount = sqlReader.GetUVGZAccount(pDateFrom, pDateTo
			            							, oWageBases.UVGZBase, aSelectedEmployees, sSpecialUVG);
			dtUVGZAccount.Columns.Add("Rif", typeof(string));
			// Clone copies only the structure and Merge copies the rows, giving an independent
			// copy that can be joined by the second code without touching the first table.
			DataTable dtUVGZAccountSecond = dtUVGZAccount.Clone();
            dtUVGZAccountSecond.Merge(dtUVGZAccount);
            
            //Join the consecutive periods for the first and the second code
            try
            {
            	// Each table is joined by its own code column, summing both code totals and the
            	// base. An exception from either call is swallowed, and the method goes on with
            	// the tables as they are.
            	string[] test = new string[]{"TotCode1", "TotCode2", "UVGZBase"};
            	SetDates(dtUVGZAccount, false, true, "UVGZCode1", test);
            	SetDates(dtUVGZAccountSecond, false, true, "UVGZCode2", test);
            }
            catch
            {
            }
            //Fix the dtUVGZAccount and change table in the reported one
            DataView dvUVGZAccountSecond = new DataView(dtUVGZAccountSecond);
            dvUVGZAccountSecond.RowFilter = "UVGZCode2 <> ''";
            // Each row with a second code is copied into the main table as a row for that code:
            // code 2 and total 2 move to code 1, the base is cleared, and Rif records the first
            // code. Example: A1 with 500 and B2 with 300 add a row B2 with 300 and Rif "A1".
            // Distinct Rif values are collected for the footnote.
            foreach (DataRowView drv in dvUVGZAccountSecond)
            {
                DataRow drChanged = dtUVGZAccount.NewRow();
                drChanged.ItemArray = drv.Row.ItemArray;
                drChanged["UVGZBase"] = System.DBNull.Value;
                drChanged["Rif"] = drChanged["UVGZCode1"];
                if (!aUVGZRif.Contains(drChanged["Rif"]))
                	aUVGZRif.Add(drChanged["Rif"]);
                drChanged["UVGZCode1"] = drChanged["UVGZCode2"];
                drChanged["TotCode1"] = drChanged["TotCode2"];
                drChanged["UVGZCode2"] = System.DBNull.Value;
                drChanged["TotCode2"] = System.DBNull.Value;
                dtUVGZAccount.Rows.Add(drChanged);
            }
            dtUVGZAccountSecond.Dispose();
            dtUVGZAccountSecond = null;
            dvUVGZAccountSecond = new DataView(dtUVGZAccount);
            dvUVGZAccountSecond.RowFilter = string.Empty;
            // Sorted by code, then name and start date, so each code's employees appear together
            // in date order.
            dvUVGZAccountSecond.Sort = "UVGZCode1, LastName, FirstName, FromDate";
            dataSet.Add("Groups", dvUVGZRates);
            dataSet.Add(TableNameUVGZAccount, dvUVGZAccountSecond);
            


            //Get the Statistic
            DataTable dtUVGZStatistics = sqlReader.GetUVGZStatistics(pDateFrom, pDateTo, aSelectedEmployees);
            DataView dvUVGZStatisticsSecond = new DataView(dtUVGZStatistics);
            // The filtered view holds only rows with a second code. The default view, keyed by sex
            // and both codes, is used to find the single-code row each total belongs to.
            dvUVGZStatisticsSecond.Sort = "Sex, UVGZCode1";
            dvUVGZStatisticsSecond.RowFilter = "UVGZCode2 <> ''";
            dtUVGZStatistics.DefaultView.Sort = "Sex, UVGZCode1, UVGZCode2";
			
            // Each pass splits the first two-code row: TotCode2 is added to the row with the same
            // sex and code 2 and no second code, or a new such row is created; the same is then
            // done for code 1. Removing the source row shrinks the filtered view, so the loop ends
            // when no two-code row is left. Example: (M, A1, B2, 500, 300) with an existing (M,
            // B2, –, 100) gives B2 400 and a new A1 500.
            while (dvUVGZStatisticsSecond.Count > 0)
            {
            	DataRowView drSeek = dvUVGZStatisticsSecond[0];
            	object[] aMoveToPlace = new object[]{drSeek["Sex"], drSeek["UVGZCode2"], System.DBNull.Value};
            	position = dtUVGZStatistics.DefaultView.Find(aMoveToPlace);
            	if (position >= 0)
            	{
	        		// An empty total is skipped, so the cast never sees DBNull when adding to an
	        		// existing row.
	        		if (! (drSeek["TotCode2"].ToString() == string.Empty))
		            	dtUVGZStatistics.DefaultView[position]["TotCode1"]
								= (decimal)dtUVGZStatistics.DefaultView[position]["TotCode1"] + (decimal)drSeek["TotCode2"];
            	}
            	else
            	{
            		DataRow drNew = dtUVGZStatistics.NewRow();
            		drNew.ItemArray = drSeek.Row.ItemArray;
            		drNew["UVGZCode1"] = drNew["UVGZCode2"];
            		drNew["TotCode1"] = drNew["TotCode2"];
            		drNew["UVGZCode2"] = System.DBNull.Value;
            		drNew["TotCode2"] = System.DBNull.Value;
            		dtUVGZStatistics.Rows.Add(drNew);
            	}
				//Set up the First value
            	object[] aMoveToPlaceFirst = new object[]{drSeek["Sex"], drSeek["UVGZCode1"],System.DBNull.Value};
				position = dtUVGZStatistics.DefaultView.Find(aMoveToPlaceFirst);
            	if (position >= 0)
            	{
            		if (!(drSeek["TotCode1"].ToString() == string.Empty))
		            	dtUVGZStatistics.DefaultView[position]["TotCode1"]
		            				= (decimal)dtUVGZStatistics.DefaultView[position]["TotCode1"] + (decimal)drSeek["TotCode1"];
            	}
            	else
            	{
            		DataRow drNew = dtUVGZStatistics.NewRow();
            		drNew.ItemArray = drSeek.Row.ItemArray;
            		drNew["UVGZCode1"] = drNew["UVGZCode1"];
            		drNew["TotCode1"] = drNew["TotCode1"];
            		drNew["UVGZCode2"] = System.DBNull.Value;
            		drNew["TotCode2"] = System.DBNull.Value;
            		dtUVGZStatistics.Rows.Add(drNew);
            	}
            	dtUVGZStatistics.Rows.Remove(drSeek.Row);
            }
			//Re-sum it up to have one line per code and sex
            DataTable dtUVGZStatisticsThird = new DataTable();
            dtUVGZStatisticsThird.Columns.Add("UVGZCode", typeof(string));
            dtUVGZStatisticsThird.Columns["UVGZCode"].DefaultValue = string.Empty;
            dtUVGZStatisticsThird.Columns.Add("Men", typeof(decimal));
            dtUVGZStatisticsThird.Columns["Men"].DefaultValue = decimal.Zero;
            dtUVGZStatisticsThird.Columns.Add("Women", typeof(decimal));
            dtUVGZStatisticsThird.Columns["Women"].DefaultValue = decimal.Zero;
            dtUVGZStatisticsThird.Columns.Add("Total", typeof(decimal), "Men + Women");
            dtUVGZStatisticsThird.Columns.Add("PersGroup", typeof(string));
            // Clearing the filter makes the view cover every row, now all with a single code,
            // sorted by code for the same grouping as SetTableForStatisticsMF.
            dvUVGZStatisticsSecond.RowFilter = string.Empty;
			dvUVGZStatisticsSecond.Sort = "UVGZCode1";
			DataRow drNewThird = dtUVGZStatisticsThird.NewRow();
			foreach (DataRowView drSelected in dvUVGZStatisticsSecond)
			{
				// Null totals are set to zero in the source row before summing, so the decimal
				// casts below do not fail.
				if (drSelected["TotCode1"] == System.DBNull.Value)
					drSelected["TotCode1"] = decimal.Zero;
				if (drSelected["UVGZCode1"].ToString().Trim() != drNewThird["UVGZCode"].ToString())
				{
					if (drNewThird["UVGZCode"].ToString() != string.Empty)
					{
						dtUVGZStatisticsThird.Rows.Add(drNewThird);
						drNewThird = dtUVGZStatisticsThird.NewRow();
					}
					drNewThird["UVGZCode"] = drSelected["UVGZCode1"].ToString().Trim();
					drNewThird["PersGroup"] = drNewThird["UVGZCode"].ToString()[0].ToString();
				}
				if (drSelected["Sex"].ToString() == "F")
					drNewThird["Women"] = (decimal)drNewThird["Women"] + (decimal)drSelected["TotCode1"];
				else
					drNewThird["Men"] = (decimal)drNewThird["Men"] + (decimal)drSelected["TotCode1"];
			}
			if (drNewThird["UVGZCode"].ToString() != string.Empty)
				dtUVGZStatisticsThird.Rows.Add(drNewThird);
			
			//Get the Information for the UVGZRif-String
			dvUVGZRates.Sort = dsSalary.Contributions.ContributionTypeColumn.ColumnName;
			foreach (string sUVGZRif in aUVGZRif)
			{
				// Each entry starts as "* A1) ". When a rate row exists for that code, the
				// translated "SeeBase" text, two spaces, the rate description and a newline are
				// appended.
				strUVGZRif = strUVGZRif + "* " + sUVGZRif.Trim() + ") ";
				position = dvUVGZRates.Find("UVGZ" + sUVGZRif);
				if (position >= 0)
				{
					strUVGZRif = strUVGZRif + Globals.Translator.TranslateMessage(this.GetType().ToString(), "SeeBase", Globals.Mandate.Language);
					strUVGZRif = strUVGZRif + "  " + dvUVGZRates[position][dsSalary.Contributions.DescriptionColumn.ColumnName]
	                                                         + "\n";
				}
			}
			dataSet.Add(TableNameUVGZStatistics, dtUVGZStatisticsThird);
            return dataSet;
        }
        public decimal GetUVGZMaxWage()
        {
            try
            {
                return sqlReader.GetMaxWage("UVGZ%");
            }
            catch
            {
                return decimal.Zero;
            }
        }

		public string UVGZRif
		{get{return strUVGZRif;}}	
        #endregion
        #region KTG Account
        
        /// <summary>
        /// The rate view is stored as "Groups" before the special-code search. The special code is
        /// found as in the UVGZ report, but with a three-character prefix removed, for example "KTG
        /// B1" becomes "B1".
        /// </summary>
        public SortedList GetKTGAccountData(DateTime pDateFrom, DateTime pDateTo)
        {
            SortedList dataSet = new SortedList();
            
            DataView dvKTGRates = new DataView(dsSalary.Contributions);
            dvKTGRates.Sort = dsSalary.Contributions.ContributionTypeColumn.ColumnName;
            dvKTGRates.RowFilter = dsSalary.Contributions.ContributionTypeColumn.ColumnName + " LIKE 'KTG%'"; 
            dataSet.Add("Groups", dvKTGRates);
            
            //Find if the special value is present; If not pick the first occurence
            string sSpecialKTG = string.Empty;
            if (dvKTGRates.Count > 0)
            {
            	try
            	{
					foreach(DataRowView drSelected in dvKTGRates)
	            		if ((decimal)drSelected[dsSalary.Contributions.ValueColumn.ColumnName] == decimal.Zero
	            			&& (decimal)drSelected[dsSalary.Contributions.ValueSecondColumn.ColumnName] == decimal.Zero)
	            		{
							sSpecialKTG = drSelected[dsSalary.Contributions.ContributionTypeColumn.ColumnName].ToString();
							sSpecialKTG = sSpecialKTG.Remove(0, 3).Trim();
							break;
	            		}
            	}
            	catch
            	{sSpecialKTG = string.Empty;}
            }
            //Get Account
            DataTable pKTGAccount = sqlReader.GetKTGAccount(pDateFrom, pDateTo
									, oWageBases.KTGBase, aSelectedEmployees, sSpecialKTG);
            string[] aFieldsToJoin = new string[] {"Total", "KTGBase", "AHV"};
            // Touching periods with the same KTG code are merged, summing Total, KTGBase and AHV.
            SetDates(pKTGAccount, false, true, dsSalary.EmployeesMutations.KTGCodeColumn.ColumnName, aFieldsToJoin);           
            dataSet.Add(TableNameKTGAccount, pKTGAccount);

            //get statistics
            DataTable pKTGStatistics = sqlReader.GetKTGStatistics(pDateFrom, pDateTo
									, aSelectedEmployees);
			// The statistics result must provide Code, Sex and TotalCode columns, which
			// SetTableForStatisticsMF reads to build one row per code.
			dataSet.Add(TableNameKTGStatistics, SetTableForStatisticsMF(pKTGStatistics));
            return dataSet;
        }
        #endregion
        #region BVG
        
		/// <summary>
		/// The special BVG code is found as for KTG. The account is joined by BVGCode, summing AHV,
		/// and the occupation grade is taken from the later row.
		/// </summary>
		public SortedList GetBVGAccountData(DateTime pDateFrom, DateTime pDateTo)
        {
            SortedList dataSet = new SortedList();
            
            DataView dvBVGRates = new DataView(dsSalary.Contributions);
            dvBVGRates.Sort = dsSalary.Contributions.ContributionTypeColumn.ColumnName;
            dvBVGRates.RowFilter = dsSalary.Contributions.ContributionTypeColumn.ColumnName + " LIKE 'BVG%'";
            
            //Find if the special value is present; If not pick the first occurence
            string sSpecialBVG = string.Empty;
            if (dvBVGRates.Count > 0)
            {
            	try
            	{
					foreach(DataRowView drSelected in dvBVGRates)
	            		if ((decimal)drSelected[dsSalary.Contributions.ValueColumn.ColumnName] == decimal.Zero
	            			&& (decimal)drSelected[dsSalary.Contributions.ValueSecondColumn.ColumnName] == decimal.Zero)
	            		{
							sSpecialBVG = drSelected[dsSalary.Contributions.ContributionTypeColumn.ColumnName].ToString();
							sSpecialBVG = sSpecialBVG.Remove(0, 3).Trim();
							break;
	            		}
            	}
            	catch
            	{sSpecialBVG = string.Empty;}
            }

            DataTable pBVGAccount = sqlReader.GetBVGAccount(pDateFrom, pDateTo, aSelectedEmployees, sSpecialBVG);
            string[] aFieldsToJoin = new string[] {"AHV"};
            string[] aFieldNotToConsiderInJoin = new string[] { dsSalary.EmployeesMutations.OccupationGradeColumn.ColumnName };
            // Passing true also moves rows lacking both SV and AHV numbers to the top, if those
            // columns exist in the result.
            SetDates(pBVGAccount, true, true, "BVGCode", aFieldsToJoin, aFieldNotToConsiderInJoin);           
            dataSet.Add("Groups", dvBVGRates);
            dataSet.Add(TableNameBVGAccount, pBVGAccount);
            return dataSet;
        }

        /// <summary>
        /// Variant for printing: all rows of an employee are collapsed into the latest one, which
        /// gets the summed BVG base and a WorkedMonths count. Every row's BVG code is replaced by
        /// the employee's code from the last-suffix mutation, or by the special code when that one
        /// is empty.
        /// </summary>
        public SortedList GetBVGAccountDataYearlyPrinting(DateTime pDateFrom, DateTime pDateTo)
        {
            SortedList dataSet = new SortedList();

            DataView dvBVGRates = new DataView(dsSalary.Contributions);
            dvBVGRates.Sort = dsSalary.Contributions.ContributionTypeColumn.ColumnName;
            dvBVGRates.RowFilter = dsSalary.Contributions.ContributionTypeColumn.ColumnName + " LIKE 'BVG%'";

            //Find if the special value is present; If not pick the first occurence
            string sSpecialBVG = string.Empty;
            if (dvBVGRates.Count > 0)
            {
                try
                {
                    foreach (DataRowView drSelected in dvBVGRates)
                        if ((decimal)drSelected[dsSalary.Contributions.ValueColumn.ColumnName] == decimal.Zero
                            && (decimal)drSelected[dsSalary.Contributions.ValueSecondColumn.ColumnName] == decimal.Zero)
                        {
                            sSpecialBVG = drSelected[dsSalary.Contributions.ContributionTypeColumn.ColumnName].ToString();
                            sSpecialBVG = sSpecialBVG.Remove(0, 3).Trim();
                            break;
                        }
                }
                catch
                { sSpecialBVG = string.Empty; }
            }

            DataTable pBVGAccount = sqlReader.GetBVGAccount_ForPrinting(pDateFrom, pDateTo, aSelectedEmployees, sSpecialBVG, oWageBases.BVGBase);

           
            string sWorkedMonths = "WorkedMonths";
            pBVGAccount.Columns.Add(sWorkedMonths, typeof(decimal));
            // Allowing nulls lets the code column be overwritten with the special code, which may
            // be empty.
            pBVGAccount.Columns[dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName].AllowDBNull = true;
            if (pBVGAccount.Rows.Count > 0)
            {

                DataView dvActuell = new DataView(dsSalary.TAEmployeesMutations.GetDataByLastSuffix(dsSalary.Period));

                string sEmployees = dsSalary.Entries.EmployeeIDColumn.ColumnName;
                string sBVGWage = "BVGbase";
                DataView dvJoin = new DataView(pBVGAccount);
                // Latest period first, so for each employee the first row seen is the one kept and
                // the older rows are folded into it.
                dvJoin.Sort = sEmployees + ", FromDate DESC";
                DateTime dFrom = (DateTime)dvJoin[0]["FromDate"];
                DateTime dTo = (DateTime)dvJoin[0]["ToDate"];
                // Months are counted from month numbers only, for example 01.07–31.12 gives 12-7+1
                // = 6.
                int iSum = dTo.Month - dFrom.Month + 1;
                dvJoin[0][dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName] = sSpecialBVG;
                dvActuell.RowFilter = dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName + " = " + dvJoin[0][sEmployees]?.ToString();
                if (dvActuell.Count > 0 && dvActuell[0][dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName].ToString().Trim() != string.Empty)
                    dvJoin[0][dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName] = dvActuell[0][dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName].ToString().Trim();
                //Loop
                for (int iPos = 1; iPos < dvJoin.Count; iPos++)
                {
                    dvJoin[iPos][dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName] = sSpecialBVG;
                    dvActuell.RowFilter = dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName + " = " + dvJoin[iPos][sEmployees]?.ToString();
                    if (dvActuell.Count > 0 && dvActuell[0][dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName].ToString().Trim() != string.Empty)
                        dvJoin[iPos][dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName] = dvActuell[0][dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName].ToString().Trim();
                    // A row of the same employee adds its base to the kept row and is deleted. The
                    // decrement makes the next row be compared with the kept row again.
                    if (dvJoin[iPos - 1][sEmployees].Equals(dvJoin[iPos][sEmployees]))
                    {
                        if (dvJoin[iPos - 1][sBVGWage].GetType() == typeof(decimal) && dvJoin[iPos][sBVGWage].GetType() == typeof(decimal))
                            dvJoin[iPos - 1][sBVGWage] = (decimal)dvJoin[iPos - 1][sBVGWage] + (decimal)dvJoin[iPos][sBVGWage];
                        else
                            dvJoin[iPos - 1][sBVGWage] = dvJoin[iPos][sBVGWage];
                        // When this older row ends on the day the newer one starts, the shared
                        // month is counted once. Example: 15.06–31.12 gives 7, then 01.01–15.06
                        // subtracts 1 and adds 6, giving 12.
                        if (dvJoin[iPos]["ToDate"].Equals(dvJoin[iPos - 1]["FromDate"]))
                        {
                            dvJoin[iPos]["FromDate"] = ((DateTime)dvJoin[iPos]["FromDate"]).AddDays(1);
                            iSum--;
                        }
                        dFrom = (DateTime)dvJoin[iPos]["FromDate"];
                        dTo = (DateTime)dvJoin[iPos]["ToDate"];

                        dvJoin[iPos].Delete();
                        iPos--;
                    }
                    else
                    {
                        // On a new employee, the finished count goes to the previous kept row and
                        // counting restarts with the new row's months.
                        dvJoin[iPos - 1][sWorkedMonths] = iSum;
                        iSum = 0;
                        dFrom = (DateTime)dvJoin[iPos]["FromDate"];
                        dTo = (DateTime)dvJoin[iPos]["ToDate"];
                    }
                    iSum = iSum + dTo.Month - dFrom.Month + 1;
                }
                // The last employee's count is written after the loop, since no employee change
                // follows it. The kept rows keep the dates of the latest period; only the base and
                // WorkedMonths cover all rows.
                dvJoin[dvJoin.Count - 1][sWorkedMonths] = iSum;
                dvJoin.Table.AcceptChanges();
            }
            dataSet.Add("Groups", dvBVGRates);
            dataSet.Add(TableNameBVGAccount, pBVGAccount);
            return dataSet;
        }

        #endregion

        #region Wage Sheets
        /// <summary>
        /// Without a selection, the IDs of every employee in dsSalary.Employees are used. All wage
        /// bases are passed so that each wage sheet column is filled.
        /// </summary>
        public DataTable GetWageSheets()
        {
            int[] aSelectedEmpl = aSelectedEmployees;
            if(aSelectedEmployees == null || aSelectedEmployees.Length == 0)
            {//receive all Employees
                aSelectedEmpl = new int[dsSalary.Employees.Count];
                for(int i=0;i<dsSalary.Employees.Count;i++)
                {
                    aSelectedEmpl[i]=dsSalary.Employees[i].EmployeeID;
                }
            }
            dsWageSheet.Fill(aSelectedEmpl,oWageBases.AHVBase,oWageBases.BVGBase,oWageBases.KTGBase,oWageBases.UVGBase,oWageBases.UVGZBase,oWageBases.Wage13Base,oWageBases.WithHoldBase);
            return dsWageSheet.Employees;
        }
        #endregion
	}//end class
}//end Namespace
