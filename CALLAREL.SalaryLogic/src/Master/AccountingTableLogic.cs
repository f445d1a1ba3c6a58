/*
 * Lets the user view and reassign the financial accounts posted by wage types, one period at a
 * time. dtAccounts lists the accounts in use, with an added display column and a new-account
 * column. dtWageTypes holds the wage types with debit, credit and original-account columns, and is
 * exposed through dvWageTypes sorted by wage type number. A typical cycle runs LoadRecord, then
 * LoadAccount to filter, then SetNewAccount to rewrite, then UpdateRecord to save and reload the
 * account list. When it is built for a new mandate, the data comes from the template mandate and
 * the new mandate's dataset.
 */
using System;
using System.Collections;
using System.Data;
using CALLAREL.Library.Mandate.Logic;
using static CALLAREL.Library.Globals;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using CALLAREL.Data.Salary;
using CALLAREL.Data.Potpurri;
using CALLAREL.SalaryLogicB1;

namespace CALLAREL.SalaryLogic.Master
{
	/// <summary>
	/// Summary description for AccountingTableLogic.
	/// </summary>
	public class AccountingTableLogic : ISCSBusinessObject
	{		
		
		// Logic classes
		private MandateControlLogic
			boMandateLogic;

		// Data object providing access to the system
		private	SalaryDataReader			
			drSalary;

		private SalaryDataset 
			dsSalary;
		//------------------------------------
		// Constant definitions
		//------------------------------------	
		private string
			AccountColumn = "Account";		
		//------------------------------------
		// Datatables used in databinding
		//------------------------------------	
		private DataTable
			dtPeriods;
		private DataTable 
			dtAccounts = new DataTable();
		
		private DataTable 
			dtWageTypes = new DataTable();


		private string
			NewAccountColum = "NewAccount",
			ActualPeriod;
		
		private DataView
			dvWageTypes;
		#region Constructor
		/// <summary>
		/// Used while a new mandate is being set up, so that LoadDataForNewMandate can reach the
		/// template row and the new mandate's dataset.
		/// </summary>
		public AccountingTableLogic(MandateControlLogic pMandateLogic)
		{
			boMandateLogic = pMandateLogic;
			InitDataSources();
		}

		/// <summary>
		/// In the Financial application, sources load only when a shell window exists. Otherwise
		/// InitDataSources must be called before any member that touches dsSalary or drSalary.
		/// </summary>
		public AccountingTableLogic()
		{
			if(Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.Financial)
			{
				if(Globals.ShellWindow != null)
				{
					InitDataSources();
				}
			}
			else
				InitDataSources();
		}
		#endregion


		public void InitDataSources()
		{
			dsSalary = new SalaryDataset(
				Globals.Mandate.SalaryConnectionString,
				Globals.Mandate.Period,
				Globals.Mandate.Language,
				Globals.Mandate.User.UserID);
			
			drSalary = new SalaryDataReader(
				Globals.Mandate.SalaryConnectionString,
				Globals.Mandate.Period,
				Globals.Mandate.Language);
					
			dtPeriods = drSalary.GetActualPeriod();

			// ActualPeriod is kept for IsActualPeriod, and it picks the wage types shown first.
			ActualPeriod = drSalary.GetCurrentWorkingPeriod();			
			
			dtAccounts = new DataTable();
			dtWageTypes = dsSalary.TAWageTypes.GetDataForFinanAccount(ActualPeriod);
			// Later reloads use Clear and Merge on this same table rather than replacing it, so
			// this view and its sort stay bound to the live data.
			dvWageTypes = new DataView(dtWageTypes);
			dvWageTypes.Sort = this.WageTypeNumberColumn;										
		}

		#region Properties
		
		public string AccountColumnName
		{
			get
			{
				return AccountColumn;
			}
		}

		public string[] ColumnsToShow
		{
			get
			{
				return new string[2] {"StartDate",
										 "EndDate"};
				
			}
		}
		
		public string DescriptionColumn
		{
			get
			{
				return dsSalary.WageTypes.DescriptionColumn.ColumnName;
			}
		}

		public string DisplayValueColumn
		{
			get
			{
				return CALLAREL.SalaryLogicB1.B1Helper.DisplayValueColumnName;
			}
		}

		public string CreditColumn
		{
			get
			{
				return dsSalary.WageTypes.CreditColumn.ColumnName;
			}
		}
		
		public string DebitColumn
		{
			get
			{
				return dsSalary.WageTypes.DebitColumn.ColumnName;
			}
		}

		

		public string OriginalCreditColumn
		{
			get
			{
				return "OrigCredit";
			}
		}
		
		public string OriginalDebitColumn
		{
			get
			{
				return "OrigDebit";
			}
		}

		public string NewAccountColumName
		{
			get
			{
				return NewAccountColum;
			}
		}
		
		public string WageTypeNumberColumn
		{
			get
			{
				return dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;
			}
		}
		
		/// <summary>
		/// The Debit column's maximum length is returned as the account length limit.
		/// </summary>
		public int AccountMaxLength
		{
			get
			{
				return dsSalary.WageTypes.DebitColumn.MaxLength;
			}
		}

		#endregion

		#region ISCSBusinessObject Members

		public void DiscardChanges()
		{
			
			// Loading mode suspends notifications, index upkeep and constraints while both tables
			// roll back to their last accepted state.
			dtAccounts.BeginLoadData();
			dtWageTypes.BeginLoadData();
			
			dtAccounts.RejectChanges();
			dtWageTypes.RejectChanges();

			dtAccounts.EndLoadData();
			dtWageTypes.EndLoadData();
		}

		public DataView GetAccountsInUse()
		{
			return new DataView(dtAccounts);
		}

		public DataView GetAllRecords()
		{			
			return new DataView(dtPeriods);
		}

		public bool HasChanges()
		{
			return dsSalary.HasChanges();
		}

		/// <summary>
		/// Outside the Financial application, this switches to the template mandate's database.
		/// Nothing happens when there is no mandate logic or no template row.
		/// </summary>
		public void LoadDataForNewMandate()
		{
			if(Globals.ApplicationType != CALLAREL.Constants.General.ApplicationType.Financial)
			{
				CALLAREL.Data.Mandate.MandatesDataSet.MandatesRow
					stdRow = this.boMandateLogic == null ? null : this.boMandateLogic.GetTemplateRow();

				if(stdRow != null)
				{	
					drSalary = new SalaryDataReader(Globals.Mandate.DatabaseConnectionString + ";Database=" + stdRow.DBName,
						String.Empty,stdRow.Language);

					drSalary.Period = drSalary.GetCurrentWorkingPeriod();

					// From here on, saves and wage-type queries use the new mandate's dataset,
					// while the reader still points at the template database.
					this.dsSalary =	this.boMandateLogic.newMandate;	

					LoadAccountsInUse();
				
					dtWageTypes.Clear();
					this.dtWageTypes.Merge(this.dsSalary.TAWageTypes.GetDataForFinanAccount(dsSalary.Period));
				}
			}
			else
			{
				LoadAccountsInUse();
			}
		}


		public void LoadRecord(int pBindingPosition)
		{			
			// Column 2 of the sorted period view holds the period key. That key is pushed into
			// both the reader and the dataset, so accounts and wage types come from the same
			// period.
			string strPeriod = (string)dtPeriods.DefaultView[pBindingPosition][2];
				drSalary.Period = strPeriod;
				dsSalary.Period = strPeriod;

			this.LoadAccountsInUse();
				
			dtWageTypes.Clear();
			dtWageTypes.Merge(dsSalary.TAWageTypes.GetDataForFinanAccount(strPeriod));			
		}

		public bool IsActualPeriod(int pBindingPosition)
		{
			// The row's Period column is compared with the working period read in InitDataSources.
			if(this.ActualPeriod == this.dtPeriods.DefaultView[pBindingPosition][this.dsSalary.Contributions.PeriodColumn.ColumnName].ToString())
				return true;
			else
				return false;
		}

		public DataView LoadWagetTypesByAccount(string pAccount)
		{
			return this.drSalary.GetWageTypesByAccount(pAccount).DefaultView;
		}

		/// <summary>
		/// Only rows that are not Unchanged get saved. pBindingPosition is not used.
		/// </summary>
		public void UpdateRecord(int pBindingPosition)
		{
			try
			{
				for(int i=0; i<dtWageTypes.Rows.Count; i++)
				{
					if(dtWageTypes.Rows[i].RowState != DataRowState.Unchanged)
					{
						dtWageTypes.Rows[i][DebitColumn] = dtWageTypes.Rows[i][DebitColumn].ToString().Trim();
						dtWageTypes.Rows[i][CreditColumn] = dtWageTypes.Rows[i][CreditColumn].ToString().Trim();
						// The Orig columns are refreshed to the saved, trimmed accounts so that
						// LoadAccount filters by the account now stored. For example, a debit
						// edited from "6000" to "6100 " is saved as "6100" and then matches the
						// filter "6100".
						dtWageTypes.Rows[i][OriginalDebitColumn] = dtWageTypes.Rows[i][DebitColumn];
						dtWageTypes.Rows[i][OriginalCreditColumn] = dtWageTypes.Rows[i][CreditColumn];
						dsSalary.TAWageTypes.Update(dtWageTypes.Rows[i]);
					}
				}				
				// update Account list
				LoadAccountsInUse();
			}
			catch(Exception)
			{
				// Any failure rolls back every pending change in the dataset before rethrowing.
				dsSalary.RejectChanges();
				throw;
			}
		}

		/// <summary>
		/// The account list is rebuilt from the reader's current period. Clear and Merge keep
		/// existing views on dtAccounts bound, and the added columns are created only on the first
		/// call.
		/// </summary>
		private void LoadAccountsInUse()
		{					
			dtAccounts.Clear();
			dtAccounts.Merge(drSalary.GetFinancAccountsInUse());

			// Define an extra, calculated column that holds the description or name of each account
			if(!dtAccounts.Columns.Contains(this.DisplayValueColumn))
			{
				dtAccounts.Columns.Add(this.DisplayValueColumn,typeof(string));
				// The expression makes the display value equal to the account code.
				dtAccounts.Columns[this.DisplayValueColumn].Expression = this.AccountColumnName;
			}

			// Now we add another column useful for performing the application of
			// new accounts instead of the current one. This column also holds, initially,
			// the same account as in the main column Account
			if(!dtAccounts.Columns.Contains(this.NewAccountColumName))
			{
				dtAccounts.Columns.Add(this.NewAccountColumName,typeof(string));
			}

			//For Belgium it is better to use account names intead of numbers
			if(Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.Financial)  
			{
				// The Financial application shows account names except for mandate "0999". The
				// expression is removed and the column made writable so that it can be filled row
				// by row.
				if(Globals.Mandate.MandateID.Trim() != "0999")
				{
					dtAccounts.Columns[this.DisplayValueColumn].Expression = String.Empty;
					dtAccounts.Columns[this.DisplayValueColumn].ReadOnly = false;

					// get all fianancial accounts
					DataTable dtb1Accounts = B1Helper.GetB1FianancialAccounts();
					dtb1Accounts.DefaultView.Sort = B1Helper.AccountCodeColumnName;
					foreach(DataRow row in dtAccounts.Rows)
					{
						// When the account is not found, the display value falls back to the
						// account code itself.
						int foundIndex = dtb1Accounts.DefaultView.Find(row[this.AccountColumnName]);
						if(foundIndex >= 0)
						{
							row[B1Helper.DisplayValueColumnName] = dtb1Accounts.DefaultView[foundIndex][B1Helper.DisplayValueColumnName];
						}
						else
						{
							row[B1Helper.DisplayValueColumnName] = row[this.AccountColumn];
						}
					}
				}
			}
			
			// we have loaded the fresh accounts from logic;
			// therefore mark the table as "loaded fresh"
			dtAccounts.AcceptChanges();
		}

		public DataView GetWageTypes()
		{
			return dvWageTypes;
		}

		public void LoadAccount(string pAccount)
		{
			// LIKE without wildcards matches the whole value, so only wage types whose saved debit
			// or credit equals pAccount stay visible.
			dvWageTypes.RowFilter = OriginalDebitColumn + " LIKE '" + pAccount + "' OR " + OriginalCreditColumn + " LIKE '" + pAccount + "'";
		}

		/// <summary>
		/// Only rows visible under the current LoadAccount filter are changed. Comparing against
		/// the Original version keeps matching the pre-edit account on repeated calls. For example,
		/// a row with original debit "6000" and credit "2000" gets only its Debit set by
		/// SetNewAccount("6000","6100").
		/// </summary>
		public void SetNewAccount(string pOriginalAccount, string pNewAccount)
		{
			foreach(DataRowView row in dvWageTypes) 
			{
				if((((DataRow)(row.Row as SalaryDataset.WageTypesRow))[CreditColumn,DataRowVersion.Original]).ToString().Trim() == pOriginalAccount)
				{
					(row.Row as SalaryDataset.WageTypesRow).Credit = pNewAccount;
				}
				
				if((((DataRow)(row.Row as SalaryDataset.WageTypesRow))[DebitColumn,DataRowVersion.Original]).ToString().Trim() == pOriginalAccount)
				{
					(row.Row as SalaryDataset.WageTypesRow).Debit = pNewAccount;
				}				
			}

				
		}
		
		public DataView SetReportTranslations()
		{
			SalaryDataset.ReportTranslationsDataTable
				dtReportTranslations = new SalaryDataset.ReportTranslationsDataTable();
										
			Globals.Translator.GetReportTranslations(dtReportTranslations, "CALLAREL.Reports.AccountingTable");

			// The rows are accepted so that the freshly loaded translations are not counted as
			// pending changes.
			dtReportTranslations.AcceptChanges();

			return new DataView(dtReportTranslations);
		}


		#endregion

		#region ISCSBusinessObject Members


		public void AddNew()
		{
		}

		public void CopyRecord(int pBindingPosition)
		{
		}

		public void DeleteRecord(int pBindingPosition)
		{
		}

		public void ActivateRecord(int pBindingPostion)
		{
		}

		public ArrayList ValidateRecord(int pBindingPosition)
		{
			return new ArrayList();
		}

		#endregion
	}
}
