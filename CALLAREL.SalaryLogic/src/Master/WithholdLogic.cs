/*
 * Maintains withholding-tax settings per canton and period. It imports canton tariff files and
 * edits each canton's status row with its commission and min/max limits. Status rows live in
 * dsSalary.WithholdStatus and are saved row by row or as a table through TAWithholdStatus. Tax
 * rates read from an import file are gathered in a local table and written in one bulk copy.
 * strCurrentPeriod, set at construction and by LoadRecord, decides which period the status rows,
 * deletions and imported rows belong to. After an import, viewCodes is repointed to the reloaded
 * code list so that the canton filter from SetTaxCodes applies to fresh data.
 */
using System;
using System.Collections;
using CALLAREL.Library.Potpourri;
using static CALLAREL.Library.Globals;
using CALLAREL.Library;
using CALLAREL.Data.Salary;
using System.Data;
using CALLAREL.Data.Potpurri;
using System.IO;

namespace CALLAREL.SalaryLogic.Master
{
	/// <summary>
	/// Summary description for Withhold.
	/// </summary>
	public class WithholdLogic : ISCSBusinessObject
	{
		#region Members

		/// <summary>
		/// strCurrentPeriod starts as the mandate's period and changes whenever LoadRecord selects
		/// another period.
		/// </summary>
		private string strCurrentPeriod;

		private SalaryDataReader drSalaryReader;

		private SalaryDataset dsSalary;
		
		private DataTable dtCodes;

		private DataTable dtPeriods;

		private CALLAREL.Data.Salary.SalaryDataset.ReportTranslationsDataTable dtTranslations;

		private DataView viewCodes;

		private DataView viewStatus;

		#endregion

		#region Constructors
		public WithholdLogic()
		{
			strCurrentPeriod = Globals.Mandate.Period;

			drSalaryReader = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, strCurrentPeriod, Globals.Mandate.Language);

			dsSalary = new SalaryDataset(Globals.Mandate.SalaryConnectionString,strCurrentPeriod,Globals.Mandate.Language,Globals.Mandate.User.UserID);

			dtPeriods = drSalaryReader.GetActualPeriod();						
			
			dtCodes = drSalaryReader.GetWithholdAllTaxCodes();

			dtTranslations = new SalaryDataset.ReportTranslationsDataTable();

			
			viewStatus = new DataView(dsSalary.WithholdStatus); 
			viewCodes = new DataView(dtCodes);			
		}		
		#endregion

		#region Methods

		public string CurrentPeriod
		{
			get
			{
				return strCurrentPeriod;
			}
		}

		public string[] ColumnsToShow
		{
			get
			{
				return new string[] {
										"StartDate", 
										"EndDate", 
									};
				
			}
		}



		public DataView Status
		{
			get
			{
				return viewStatus;
			}
		}

		public DataView TaxCodes
		{
			get
			{
				return viewCodes;
			}
		}

		/// <summary>
		/// This class never changes the reader's period. Deletion therefore only happens while the
		/// selected period is the one the object was created with, and otherwise the call does
		/// nothing.
		/// </summary>
		public void DeleteWithholdDefinition(string pCantonID) 
		{
			//The active period field is not in the view!!!
			if(strCurrentPeriod == this.drSalaryReader.Period)
			{
				try
				{
					SalaryDataset.WithholdStatusRow
						drWithHold = this.dsSalary.WithholdStatus.FindByCantonIDPeriod(pCantonID, this.strCurrentPeriod);

					if(drWithHold != null)
					{
						drWithHold.Delete();
						// Writing the row to the database also accepts its deletion, so a later
						// update does not try to delete it again.
						dsSalary.TAWithholdStatus.Update(drWithHold);
					}
				}
				catch(Exception exp)
				{
					// Only the status table is rolled back, and the error is rethrown as a
					// translated "TableNotUpdated" error.
					dsSalary.WithholdStatus.RejectChanges();

					throw new CALLARELErrorException(Globals.Translator.TranslateMessage(this.GetType().ToString(),"TableNotUpdated",Globals.Mandate.Language),exp);
				}

			}
		}

		public DataRow GetInfo(int pPosition)
		{
			// pPosition indexes the status table's rows directly, not a sorted or filtered view.
			return this.dsSalary.WithholdStatus.Rows[pPosition];
		}

		public DataTable GetRecordToPrint(string pCode)
		{
			return this.drSalaryReader.GetWithholdAllTaxPercent(this.strCurrentPeriod, pCode);
			
		}

		/// <summary>
		/// These columns are returned for hiding from the status display, leaving canton name,
		/// issue date and the columns not listed.
		/// </summary>
		public string[] GetStatusToHide()
		{
			return new string[] 
				{
					dsSalary.WithholdStatus.CantonIDColumn.ColumnName,
					dsSalary.WithholdStatus.PeriodColumn.ColumnName,
					dsSalary.WithholdStatus.Commission1Column.ColumnName,
					dsSalary.WithholdStatus.Commission2Column.ColumnName,
					dsSalary.WithholdStatus.MinValue1Column.ColumnName,
					dsSalary.WithholdStatus.MaxValue1Column.ColumnName,
					dsSalary.WithholdStatus.MinValue2Column.ColumnName,
					dsSalary.WithholdStatus.MaxValue2Column.ColumnName
				};
		}

		/// <summary>
		/// Reads a fixed-width tariff file, one record per line, with the record type in its first
		/// two characters. A "00" line starts a canton and rewrites its status row. "06" and "11"
		/// lines add tax rows, and a "12" line with "PPA" sets Commission1. The tax rows are
		/// bulk-written only when at least one was accepted.
		/// </summary>
		public void ImportDefinitionFromFile(string pFileName)
		{
			StreamReader
				inputFile = new StreamReader(pFileName);			

			int 
				intImportedSetsCount = 0;

			string
				strLineRead,
				strCantonID = string.Empty;

			SalaryDataset.WithholdStatusRow
				statusRowImport = null;

			decimal
				dCommission1,
				dRate;
			
			DataTable dt = new DataTable();

			dt.Columns.Add(new DataColumn(this.dsSalary.WithHoldTaxes.TaxCodeColumn.ColumnName, dsSalary.WithHoldTaxes.TaxCodeColumn.DataType));
			dt.Columns.Add(new DataColumn(this.dsSalary.WithHoldTaxes.PeriodColumn.ColumnName, dsSalary.WithHoldTaxes.PeriodColumn.DataType));
			dt.Columns.Add(new DataColumn(this.dsSalary.WithHoldTaxes.MonthlyLimitColumn.ColumnName, dsSalary.WithHoldTaxes.MonthlyLimitColumn.DataType));
			dt.Columns.Add(new DataColumn(this.dsSalary.WithHoldTaxes.CantonIDColumn.ColumnName, dsSalary.WithHoldTaxes.CantonIDColumn.DataType));
			dt.Columns.Add(new DataColumn(this.dsSalary.WithHoldTaxes.TaxPercentageColumn.ColumnName, dsSalary.WithHoldTaxes.TaxPercentageColumn.DataType));

			// The key is tax code, period and monthly limit, so a repeated code with the same
			// limit fails the Add below.
			dt.PrimaryKey = new DataColumn[] {
				dt.Columns[this.dsSalary.WithHoldTaxes.TaxCodeColumn.ColumnName],
				dt.Columns[this.dsSalary.WithHoldTaxes.PeriodColumn.ColumnName],
				dt.Columns[this.dsSalary.WithHoldTaxes.MonthlyLimitColumn.ColumnName] };

			dRate = 0;
			DataRow row;

			using(StreamReader sr = inputFile)
			{
				

				while(!sr.EndOfStream)
				{
					strLineRead = sr.ReadLine();

					if(strLineRead.Substring(0,2).Equals("00"))
					{
						decimal
							dCommission1OLd = 0,
							dCommission2OLd = 0,
							dMinValue1OLd = 0,
							dMinValue2OLd = 0,
							dMaxValue1OLd = 0,
							dMaxValue2OLd = 0;

						// Characters 2 and 3 hold the canton ID.
						strCantonID = strLineRead.Substring(2,2);

						statusRowImport = this.dsSalary.WithholdStatus.FindByCantonIDPeriod(strCantonID,this.strCurrentPeriod);

						// An existing status row for this canton and period is deleted and written
						// out. Its commission and limit values are carried over, so a reimport
						// keeps the user's settings.
						if(statusRowImport != null)
						{
							if(!statusRowImport.IsCommission1Null())
								dCommission1OLd = statusRowImport.Commission1;

							if(!statusRowImport.IsCommission2Null())
								dCommission2OLd = statusRowImport.Commission2;

							if(!statusRowImport.IsMinValue1Null())
								dMinValue1OLd = statusRowImport.MinValue1;
						
							if(!statusRowImport.IsMinValue2Null())
								dMinValue2OLd = statusRowImport.MinValue2;
						
							if(!statusRowImport.IsMaxValue1Null())
								dMaxValue1OLd = statusRowImport.MaxValue1;

							if(!statusRowImport.IsMaxValue2Null())
								dMaxValue2OLd = statusRowImport.MaxValue2;

							statusRowImport.Delete();
							this.dsSalary.TAWithholdStatus.Update(statusRowImport);							
						}
						
						statusRowImport = this.dsSalary.WithholdStatus.NewWithholdStatusRow();

						statusRowImport.CantonID = strCantonID;
						statusRowImport.CantonName = Globals.Translator.TranslationConstants(strCantonID,CALLAREL.Constants.Cantons.getCantons(true));
						statusRowImport.Period = this.strCurrentPeriod;
						// Day, month and year are taken from positions 25, 23 and 19 and joined as
						// day.month.year, then parsed with the current culture.
						statusRowImport.IssueDate = DateTime.Parse(
							strLineRead.Substring(25, 2) + "." + strLineRead.Substring(23,2) + "." + strLineRead.Substring(19,4));
						statusRowImport.MutationDate = DateTime.Today;
						statusRowImport.UserID = Globals.Mandate.User.UserID;
						statusRowImport.Commission1 = dCommission1OLd;
						statusRowImport.Commission2 = dCommission2OLd;
						statusRowImport.MinValue1 = dMinValue1OLd;
						statusRowImport.MinValue2 = dMinValue2OLd;
						statusRowImport.MaxValue1 = dMaxValue1OLd;
						statusRowImport.MaxValue2 = dMaxValue2OLd;

						this.dsSalary.WithholdStatus.AddWithholdStatusRow(statusRowImport);

						// The new status row is saved at once. Later "12" lines update and save
						// this same row.
						this.dsSalary.TAWithholdStatus.Update(statusRowImport);
					}

					/*
					 * Import of definitions
					 */
					if(strLineRead.Substring(0,2).Equals("06") ||
						strLineRead.Substring(0,2).Equals("11"))
					{
						// Definition lines whose characters 2 and 3 read "03" are skipped.
						if(!strLineRead.Substring(2,2).Equals("03"))
						{
							row = dt.NewRow();
							
							// The tax code is characters 4 to 15 followed by character 42.
							row[this.dsSalary.WithHoldTaxes.TaxCodeColumn.ColumnName] = strLineRead.Substring(4,12) + strLineRead.Substring(42,1);

							// The rate in characters 54 to 58 is divided by 100. A failed parse
							// leaves 0, because TryParse sets its out value to 0.
							decimal.TryParse(strLineRead.Substring(54,5), out dRate);

							row[this.dsSalary.WithHoldTaxes.TaxPercentageColumn.ColumnName] = dRate/100;

							// dRate is reused here for the income bound in characters 24 to 32.
							// The monthly limit is that bound plus the amount in characters 33 to
							// 41, both divided by 100, minus 0.01. For example, "000250000" and a
							// zero amount give 2499.99.
							decimal.TryParse(strLineRead.Substring(24,9), out dRate);
						
							decimal.TryParse(strLineRead.Substring(33,9), out dCommission1);

							if(statusRowImport.CantonID == "TI")
							{
								//Special rate for Ticino, fixed $ 0.92
								row[this.dsSalary.WithHoldTaxes.MonthlyLimitColumn.ColumnName] = (dRate/100) + (dCommission1/100) - (new decimal(92, 0, 0, false, 2));
							}
							else
							{
								// The Ticino branch above subtracts decimal(92,0,0,false,2), which
								// is 0.92, instead of this 0.01.
								row[this.dsSalary.WithHoldTaxes.MonthlyLimitColumn.ColumnName] = (dRate/100) + (dCommission1/100) - (new decimal(.01));
							}
							row[this.dsSalary.WithHoldTaxes.CantonIDColumn.ColumnName] = statusRowImport.CantonID;
							row[this.dsSalary.WithHoldTaxes.PeriodColumn.ColumnName] = statusRowImport.Period;

							// If the table rejects a tax code and monthly limit already present
							// (the database's key), only the first such row is kept and the line
							// does not count as imported.
							try
							{
								dt.Rows.Add(row);
								intImportedSetsCount++;
							}
							catch(ConstraintException exp)
							{
								//Only first tax code used, other codes are Duplicates for us...
								if(exp.Message.Contains("is already present"))
									continue;
								else
									throw exp;
							}
						}
					}						
					
						/*
						 * Set commision for a special rate
						 */
					else if(strLineRead.Substring(0,2).Equals("12"))
					{
						//Special rate for Tessin
						
						if(strLineRead.Substring(6,3).Equals("PPA"))
						{
							decimal.TryParse(strLineRead.Substring(54,5), out dRate);

							// Only Commission1 of the canton last opened by a "00" line is
							// overwritten, and the row is saved straight away.
							statusRowImport.Commission1 = dRate/100;

							this.dsSalary.TAWithholdStatus.Update(statusRowImport);							
						}
					}
				}

				// After the file is read, one catch-all "<canton> fix%" row is added with rate
				// 99.99 and limit 999999.99, for the canton of the last "00" line.
				row = dt.NewRow();
							
				row[this.dsSalary.WithHoldTaxes.TaxCodeColumn.ColumnName] = statusRowImport.CantonID + " fix%";
				row[this.dsSalary.WithHoldTaxes.TaxPercentageColumn.ColumnName] = new decimal(99.99);
				row[this.dsSalary.WithHoldTaxes.MonthlyLimitColumn.ColumnName] = new decimal(999999.99);
				row[this.dsSalary.WithHoldTaxes.CantonIDColumn.ColumnName] = statusRowImport.CantonID;
				row[this.dsSalary.WithHoldTaxes.PeriodColumn.ColumnName] = statusRowImport.Period;
				dt.Rows.Add(row);				
			}

			// Rows go to Salary.WithholdTaxes only when a canton was seen and at least one
			// definition line was accepted. Status rows saved during the loop remain even if this
			// write fails.
			if(strCantonID != string.Empty && intImportedSetsCount > 0)
			{
				try
				{							
					BulkCopy
						objBulkCopy = new BulkCopy();

					objBulkCopy.WriteTable(Globals.Mandate.SalaryConnectionString,"Salary.WithholdTaxes",dt);
				}
				catch(Exception exp)
				{
					throw new CALLARELErrorException(Globals.Translator.TranslateMessage(this.GetType().ToString(),"TableNotUpdated",Globals.Mandate.Language),exp);
				}
			}

			// The status and code lists are reloaded so that the screen shows what was just
			// imported.
			dsSalary.FillWithholdStatusByPeriod(this.strCurrentPeriod);						
			
			dtCodes = drSalaryReader.GetWithholdAllTaxCodes();

			dtCodes.TableName = "Codes";

			// Repointing the existing view keeps its bindings, so consumers holding viewCodes see
			// the new codes.
			viewCodes.Table = dtCodes;
		}

		public DataView SetReportTranslations(string pNameSpace)
		{
			Globals.Translator.GetReportTranslations(this.dtTranslations, pNameSpace);

			return new DataView(this.dtTranslations);	
		}

		public void SetTaxCodes(string pCanton)
		{
			try
			{
				// Codes are filtered to values starting with the canton ID. A filter that fails to
				// parse is ignored, leaving the previous filter in place.
				viewCodes.RowFilter = "VALUE LIKE '" + pCanton + "%'";
			}
			catch(Exception)
			{
			}
		}

		public void SetTaxCodesEmpty()
		{
			// This empties the underlying code table, not just the view, until an import reloads
			// it.
			viewCodes.Table.Clear();
		}

		#endregion

		#region Properties

		public string ColumnStatusCantonID
		{
			get
			{
				return dsSalary.WithholdStatus.CantonIDColumn.ColumnName;
			}
		}

		public string ColumnStatusCantonName
		{
			get
			{
				return dsSalary.WithholdStatus.CantonNameColumn.ColumnName;
			}
		}
		
		public string ColumnStatusIssueDate
		{
			get
			{
				return dsSalary.WithholdStatus.IssueDateColumn.ColumnName;
			}
		}
		 
		public string ColumnStatusCommision1
		{
			get
			{
				return dsSalary.WithholdStatus.Commission1Column.ColumnName;
			}
		}
				
		public string ColumnStatusCommission2
		{
			get
			{
				return dsSalary.WithholdStatus.Commission2Column.ColumnName;
			}
		}

		public string ColumnStatusMaxValue1
		{
			get
			{
				return dsSalary.WithholdStatus.MaxValue1Column.ColumnName;
			}
		}

		public string ColumnStatusMaxValue2
		{
			get
			{
				return dsSalary.WithholdStatus.MaxValue2Column.ColumnName;
			}
		}
		
		public string ColumnStatusMinValue1
		{
			get
			{
				return dsSalary.WithholdStatus.MinValue1Column.ColumnName;
			}
		}
 
		public string ColumnStatusMinValue2
		{
			get
			{
				return dsSalary.WithholdStatus.MinValue2Column.ColumnName;
			}
		}		

		#endregion

		#region ISCSBusinessObject Members

		public DataView GetAllRecords()
		{
			return dtPeriods.DefaultView;
		}

		public void UpdateRecord(int pBindingPosition)
		{

			// Without write rights, all pending changes are discarded before the error is thrown.
			if(! Globals.Mandate.HasWriteRights)
			{
				dsSalary.RejectChanges();
				throw new CALLARELErrorException(Globals.Translator.TranslateMessage(this.GetType().ToString(),"NoRightsForOperation",Globals.Mandate.Language));
			}

			try
			{
				if(dsSalary.HasChanges())
				{
					// According to the reguleations, if a minimum is not set, it is defaulted to 0
					// likewise for the maximum. This will have been flaggen during edit, now we need to
					// soe to it that indeed these values are properly set
					foreach(SalaryDataset.WithholdStatusRow w in dsSalary.WithholdStatus)
					{
						if(!w.IsCommission1Null())
						{
							if(w.IsMinValue1Null()) w.MinValue1 = 0;
							if(w.IsMaxValue1Null()) w.MaxValue1 = 0;
						}
						if(!w.IsCommission2Null())
						{
							if(w.IsMinValue2Null()) w.MinValue2 = 0;
							if(w.IsMaxValue2Null()) w.MaxValue2 = 0;
						}
					}
				}

				// The whole status table is saved, whether or not the defaulting above found
				// changes.
				dsSalary.TAWithholdStatus.Update(this.dsSalary.WithholdStatus);
			}
			catch(Exception exp)
			{
				throw new CALLARELErrorException(Globals.Translator.TranslateMessage(this.GetType().ToString(),"TableNotUpdated",Globals.Mandate.Language),exp);
			}			
		}

		
		public bool HasChanges()
		{
			return dsSalary.HasChanges();
		}

		public ArrayList ValidateRecord(int pBindingPosition)
		{
			return new ArrayList();
		}

		public void LoadRecord(int pBindingPosition)
		{
			// Column 2 of the period table's rows, in table order rather than view order, gives
			// the period key.
			strCurrentPeriod = this.dtPeriods.Rows[pBindingPosition][2].ToString();

			this.dsSalary.FillWithholdStatusByPeriod(strCurrentPeriod);

			foreach(SalaryDataset.WithholdStatusRow w in dsSalary.WithholdStatus)
			{
				if(!w.IsCommission1Null())
				{
					if(w.IsMinValue1Null()) w.MinValue1 = 0;
					if(w.IsMaxValue1Null()) w.MaxValue1 = 0;
				}
				if(!w.IsCommission2Null())
				{
					if(w.IsMinValue2Null()) w.MinValue2 = 0;
					if(w.IsMaxValue2Null()) w.MaxValue2 = 0;
				}
			}

			// If defaulting null limits created changes, they are saved at once. Without write
			// rights, loading such a period therefore throws from UpdateRecord.
			if(dsSalary.HasChanges()) this.UpdateRecord(0);			
		}

		public void ActivateRecord(int pBindingPostion)
		{
		}

		public void AddNew()
		{
		}

		public void CopyRecord(int pBindingPosition)
		{
		}

		public void DeleteRecord(int pBindingPosition)
		{
		}

		public void DiscardChanges()
		{
		}
		#endregion
	}
}
