namespace CALLAREL.SalaryLogic.Processing
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Windows.Forms;
	using CALLAREL.Constants;
	using CALLAREL.Data.Salary;
	using CALLAREL.Data.Salary.SalaryDatasetTableAdapters;
	using CALLAREL.Library;
	using CALLAREL.Library.Messages;
	using CALLAREL.Library.Potpourri;
	using CALLAREL.SalaryLogic.Master;
	using static CALLAREL.Constants.General;
	using CALLAREL.SalaryLogicB1;

	public class PostPaySlipLogic : ProcessingLogic
	{
		#region Variables
		private string strVoucherNumber;
		private string strDescription;
		private int iCurrentCostCenterPersonalID;
		private DataView viewCreation;
		private DataView viewAccountDistribution;
		private DataView viewCostCenter;
		private DataView viewEmployeesWageTypes;
		private SalaryDataset.EntriesToSendDataTable dtEntriesToSend;
		private string strCurrentCreditAccount;
		private string strCurrentDebitAccount;
		private decimal dTotalCredit;
		private decimal dTotalDebit;
		private decimal dBalanceByEmployee;
		private int iCurrentEmployee;
		private SalaryDataset.EmployeesMutationsDataTable dtMutations;
		private WageTypeBases oWTCumulBases;
		private DateTime dateBookingDate;
		private SalaryDataset.CreationRow rowCurrentCreation;
		private WageTypeBases oWageBases;
		private int iAHVduty;
		private int iAHVpensionMen;
		private int iAHVpensionWomen;
		private bool lMustPrintInfo;
		private const string _AgeColumn = "Age";
		private DataTable dtPrintSummary;
		private SalaryDataset.ReportTranslationsDataTable dtTranslations;
		// dtPrintSummary columns
		private const string _PRINTAMOUNT = "Amount";
		private const string _PRINTCUMULATE = "Cumulate";
		private const string _PRINTTYPE = "PrintType";
		#endregion
		public bool MustPrintInfo
		{
			get{ return lMustPrintInfo; }
		}

		#region Properties
		public DateTime BookingDate 
		{
			get{ return dateBookingDate; }
			set{ dateBookingDate = value; }
		}
		public string BookingText 
		{
			get{ return strDescription; }
			set{ strDescription = value; }
		}
		public string VoucherNumber 
		{
			get{ return strVoucherNumber; }
			set{ strVoucherNumber = value; }
		}
		public string ColumnEmployeeId 
		{
			get{ return dsSalary.Employees.EmployeeIDColumn.ColumnName; }
		}
		#endregion

		#region Constructor
		public PostPaySlipLogic(SalaryDataset pDataset) : base(false)
		{
			// The dataset is passed because it's a shell window thing:
			// each window has it's own data, even if its the same figures!
			dsSalary = pDataset;
			// initialize storage tables
			dtEntriesToSend = new SalaryDataset.EntriesToSendDataTable();
		}

		public PostPaySlipLogic() : base(true)
		{
			// do initial updates
			iCurrentCostCenterPersonalID = drSalaryReader.GetCurrentPersonalCostCenterID();

			// set Data Views used
			viewAccountDistribution = new DataView(dsSalary.EmployeesAccountDistribution);
			viewCostCenter = new DataView(dsSalary.EmployeesCostCentreDistribution);
			viewEmployeesWageTypes = new DataView(dsSalary.EmployeesWageTypes);
			viewEmployeesWageTypes.Sort = dsSalary.EmployeesWageTypes.EmployeeIDColumn.ColumnName + "," + dsSalary.EmployeesWageTypes.WageTypeIDColumn.ColumnName;

			// initialize storage tables
			dtEntriesToSend = new SalaryDataset.EntriesToSendDataTable();

			dtMutations = new SalaryDataset.EmployeesMutationsDataTable();

			// Init_Table to store calculations per employee for printing
			Init_PrintTables();

			// booking text & voucher number
			strVoucherNumber = string.Empty;

			// must print info
			lMustPrintInfo = false;

			// for calc AHV limits
			dsSalary.FillContributionsTableByPeriod(Globals.Mandate.Period);
			Contributions contrib = new Contributions(dsSalary.Contributions, Globals.Mandate.Period);
			iAHVduty = contrib.AHVDutyAge;
			iAHVpensionWomen = (int)contrib.AHVPensionAgeWoman;
			iAHVpensionMen = (int)contrib.AHVPensionAgeMan;
			contrib = null;

			// define columns		
			dtMutations.Columns.Add(dsSalary.Employees.EmployeeNumberColumn.ColumnName, dsSalary.Employees.EmployeeNumberColumn.DataType);
			dtMutations.Columns.Add(dsSalary.Employees.FirstNameColumn.ColumnName, dsSalary.Employees.FirstNameColumn.DataType);
			dtMutations.Columns.Add(dsSalary.Employees.LastNameColumn.ColumnName, dsSalary.Employees.LastNameColumn.DataType);
			dtMutations.Columns.Add(_AgeColumn, typeof(Int32));

			dsSalary.FillCodeList();

			// get wagetype bases for summary
			oWageBases = new WageTypeBases(dsSalary.CodeList, dsSalary.Period);

			// fill employees property
			FillOnlyCreatedEmployees();
		}
		#endregion

		#region ShellWindows Functions
		public override void ShellWindowSetMonth(TranslatedItem pMonthToSet) 
		{
			// set date
			dateToCreate = new DateTime(Globals.Mandate.EndDate.Year, int.Parse(pMonthToSet.Key), 1);
			DateTime dateFirst = GetFirstAvailableDate(listCreatedEmployees);
			if (dateFirst > dateToCreate) 
			{
				// no creation is available for the selected date if the first available date is later then the "requested date"
				// In such cases, change the current date to the first available date
				dateToCreate = dateFirst;
			}
			viewEmployees.RowFilter = string.Empty;
		}
		#endregion

		#region Update
		public void Update(bool pCreate)
		{
			// changed on 22-03-2004 
			//	- don't save setup any more if the update to the host fails
			// changed on 01-04-2004
			//	- disable all changes if the update to the host fails

			// do accounting job (empty tables and rebuilt them of necessary)
			DoAccountingCreationJob(pCreate);

			// Exact decimal equality is required: any difference, even one cent, stops the posting
			// and shows both totals.
			if (dTotalCredit == dTotalDebit)
			{
				// save all that follows in the target date
				// due to transaction handling, can be changed to multiple line

				#region Text
				if (dateCreationDate != Globals.Mandate.EndDate) 
				{
					// transfer PaySlip-Text to new period (in Accounting mode only)
					dsSalary.FillText("PaySlip");
					SalaryDataset.TextsRow textPayOutOld = dsSalary.Texts.FindByPostingDatePeriodTextType(Globals.Mandate.EndDate, dsSalary.Period, "PaySlip");
					if (textPayOutOld != null)
					{
						try
						{
							dsSalary.Texts.BeginLoadData();
							SalaryDataset.TextsRow textPayOutNew = dsSalary.Texts.FindByPostingDatePeriodTextType(dateBookingDate, dsSalary.Period, "PaySlip");
							// If a text already exists at the target date, the old text's values
							// overwrite it and the old row is deleted, so only one text remains
							// per date.
							if (textPayOutNew!=null)
							{
								// If the PaySlip Text already exists in the target period, copy the text and save changes
								foreach (DataColumn dc in dsSalary.Texts.Columns)
									textPayOutNew[dc] = textPayOutOld[dc];
								textPayOutNew.PostingDate = dateBookingDate;
								textPayOutNew.EndEdit();
								textPayOutOld.Delete();
							}
							else
							{
								// Change the text date and save changes
								textPayOutOld.PostingDate = dateBookingDate;
							}
							dsSalary.Texts.EndLoadData();
							// save text
							dsSalary.TATexts.Update(dsSalary.Texts);
						}
						catch
						{
							// just avoid exceptions
						}
					}
				}
				#endregion

				// do posting
				dsSalary.PostingSetTransaction();

				try
				{
					// 1.1 import mutations to achieve code-combinations in the period table
					dsSalary.PostingUpdate(dtMutations);

					// Final posting to host (important: after PostingUpdate!)
					if (Globals.ApplicationType == ApplicationType.B1AddOn)
					{
						try
						{
							B1Helper.UpdateB1(dateBookingDate, strDescription, dtEntriesToSend, dsSalary.EntriesFinancialAccounting);
						}
						catch (Exception updateEx)
						{
							// Host failures are wrapped in a distinct exception type so the
							// handler below re-throws them unchanged instead of turning them into
							// a database error.
							throw new UnauthorizedAccessException("Update B1 failed", updateEx);
						}
					}
					if (Globals.ApplicationType == ApplicationType.SCSVO)
					{
						try
						{
							 Library.Potpourri.SCSVOHelper.Update(dateBookingDate, strDescription, dtEntriesToSend, dsSalary.EntriesFinancialAccounting);
						}
						catch (Exception updateEx)
						{
							throw new CALLAREL.Library.Potpourri.SCSVOException("Update SCSVO failed", updateEx);
						}
					}

					// finish posting
					dsSalary.PostingCommit();
				}
					#region Catch Update-Exceptions
				catch (Exception exUpdate)
				{
					// rollback transaction
					dsSalary.PostingRollback();

					// re-throw exception, re-throw host exception
					if (exUpdate.GetType().Equals(typeof(SCSVOException)))
					{
						throw exUpdate;
					}
					else if (exUpdate.GetType().Equals(typeof(UnauthorizedAccessException))) // exUpdate is equal to B1Exception on host failure
					{
						throw exUpdate;
					}
					// wrap/re-throw exception
					else
					{
						string strError;

						// A concurrency exception gets its own message; every other failure is
						// reported as a database error. Both messages add the note that nothing
						// was posted.
						if (exUpdate.GetType().Equals(typeof(System.Data.DBConcurrencyException)))
						{
							// record was changed by another user
							strError = Globals.Translator.TranslateMessage(GetType().ToString(), "DbConcurrency", Globals.Mandate.Language);
						}
						else
						{
							strError = Globals.Translator.TranslateMessage(GetType().ToString(), "DatabaseError", Globals.Mandate.Language);
						}

						// add info that nothing was posted
						strError += "\n" + Globals.Translator.TranslateMessage(GetType().ToString(), "DidNotPost", Globals.Mandate.Language);

						// fire exception to outer world
						throw new CALLAREL.Library.Potpourri.CALLARELErrorException(strError, exUpdate);
					}
				}
				#endregion

				#region Set booked list
				// set created list so the printing functions know about
				try
				{
					listCreatedEmployees.Clear();
					SaveCreatedEmployees();
					dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable, "WageTypes.Print");
					if (dsSalary.WorkingTable.Count>0)
					{
						// Resets the stored print flag that PrintHasModifiedWageTypes reads back
						// with Boolean.Parse.
						dsSalary.WorkingTable[0].Value = false.ToString();
						dsSalary.TAWorkingTable.Update(dsSalary.WorkingTable[0]);
					}
				}
				catch
				{
					// just avoid exceptions
				}
				#endregion
			}
			else
			{
                throw new CALLAREL.Library.Potpourri.CALLARELErrorException(Globals.Translator.TranslateMessage(GetType().ToString(), "BalanceDifference", Globals.Mandate.Language) +
					"\n" +
					Globals.Translator.TranslateMessage(GetType().ToString(), "Debit", Globals.Mandate.Language) + " " + dTotalDebit.ToString("#,##0.00") +
					"\n" +
					Globals.Translator.TranslateMessage(GetType().ToString(), "Credit", Globals.Mandate.Language) + " " + dTotalCredit.ToString("#,##0.00") +
					"\n" +
					Globals.Translator.TranslateMessage(GetType().ToString(), "DidNotPost", Globals.Mandate.Language), null);
			}
		}
		#endregion

		#region Main routines
		public void DoAccountingCreationJob(bool pCreate)
		{
			if (pCreate) 
			{
				// 1. Create DataView
				CreateForSelectedEmployees(false);

				// 2. Split into Finance and Cost Accounts
				CreatePosting();
			}
		}
		#endregion

		#region Create posting functions

		public SalaryDataset.EntriesToSendDataTable EntriesToSend
		{
			get{ return dtEntriesToSend; }
		}

		/// <summary>
		/// Collapses the financial entries into one row per account and cost centre combination,
		/// then inserts a summary row per account that has cost centres.
		/// </summary>
		public void PrepareEntriesToSend() 
		{
			// function introduced on 18-04-2004
			dtEntriesToSend.Clear();

			// if no entries exist all further processings (including collapsing and sorting) are unnecessary
			if (dsSalary.EntriesFinancialAccounting.Count == 0) 
			{
				return;
			}


			DataView viewFinancial = new DataView(dsSalary.EntriesFinancialAccounting);
			// The sort groups rows by account and cost centre, so collapsed rows are created in
			// this order.
			viewFinancial.Sort = dsSalary.EntriesFinancialAccounting.DebitColumn.ColumnName + "," +
				dsSalary.EntriesFinancialAccounting.CostCentreDebitColumn.ColumnName + "," +
				dsSalary.EntriesFinancialAccounting.CostCentreCreditColumn.ColumnName + "," +
				dsSalary.EntriesFinancialAccounting.CreditColumn.ColumnName;

			// temporary Variables
			string strCreditCost;
			string strDebitCost;

			// loop table and create entries (split splits)
			for (int i = 0;i<viewFinancial.Count; i++) 
			{
				SalaryDataset.EntriesFinancialAccountingRow rowFinancial = viewFinancial[i].Row as SalaryDataset.EntriesFinancialAccountingRow;

				// skip entries with 0 value and null values
				if (rowFinancial.Amount == 0) 
				{
					continue;
				}

				if (rowFinancial.IsCostCentreDebitNull())
				{
					strDebitCost = string.Empty;
				}
				else
				{
					strDebitCost = rowFinancial.CostCentreDebit.ToString();
				}
				if (rowFinancial.IsCostCentreCreditNull())
				{
					strCreditCost = string.Empty;
				}
				else
				{
					strCreditCost = rowFinancial.CostCentreCredit.ToString();
				}
				// geändert auf 26.04.2004 (abacus)
				// pro Kont + Kostenstelle zusammenfassen!
				// begonnen auf 18-04-2004
				// rows und amounts

				// credits and debits are put into seperate rows
				// if the value is positive only the technically specified credit account appears
				// if the value is negative only the technically specified debit account appears

				SalaryDataset.EntriesToSendRow rowToSend;

				if (rowFinancial.Credit.Trim() != string.Empty) 
				{
					// amount is added to or added as new record
					rowToSend = dtEntriesToSend.FindByCreditDebitCostCenterCreditCostCenterDebit(rowFinancial.Credit, string.Empty, strCreditCost, string.Empty);

					if (rowToSend == null) 
					{
						// if combination does not already exist create new record with first entry
						rowToSend = dtEntriesToSend.NewEntriesToSendRow();
						rowToSend.BookingText = rowFinancial.WageTypeNumber; 
						rowToSend.Credit = rowFinancial.Credit;
						rowToSend.Debit = string.Empty;
						rowToSend.CostCenterCredit = strCreditCost;
						rowToSend.CostCenterDebit = string.Empty;
						rowToSend.Amount = rowFinancial.Amount;
						dtEntriesToSend.AddEntriesToSendRow(rowToSend);
					}
					else
					{
						// if existing add to text and amount
						if (!rowToSend.BookingText.Contains(rowFinancial.WageTypeNumber))
						{
							rowToSend.BookingText = rowToSend.BookingText + " + "  + rowFinancial.WageTypeNumber;
						}
						rowToSend.Amount = rowToSend.Amount + rowFinancial.Amount;
					}
				}
					
				//
				// debit
				//
				if (rowFinancial.Debit.Trim() != string.Empty) 
				{
					// amount is added to or added as new record
					rowToSend = dtEntriesToSend.FindByCreditDebitCostCenterCreditCostCenterDebit(string.Empty, rowFinancial.Debit, string.Empty, strDebitCost);

					if (rowToSend == null) 
					{
						// if combination does not already exist create new record with first entry
						rowToSend = dtEntriesToSend.NewEntriesToSendRow();
						rowToSend.BookingText = rowFinancial.WageTypeNumber;
						rowToSend.Credit = string.Empty;
						rowToSend.Debit = rowFinancial.Debit;
						rowToSend.CostCenterCredit = string.Empty;
						rowToSend.CostCenterDebit = strDebitCost;
						rowToSend.Amount = rowFinancial.Amount;
						dtEntriesToSend.AddEntriesToSendRow(rowToSend);
					}
					else
					{
						// if existing add to text and amount
						if (!rowToSend.BookingText.Contains(rowFinancial.WageTypeNumber))
						{
							rowToSend.BookingText = rowToSend.BookingText + " + "  + rowFinancial.WageTypeNumber;
						}
						rowToSend.Amount = rowToSend.Amount + rowFinancial.Amount;
					}
				}
			}

			// add CostCenter Entry as Sum

			// temporary variables
			decimal dSum;
			SalaryDataset.EntriesToSendRow costCentersEntriesToSend = null;
			int iPositionToInsert = 0;
			string strFinancialKey = string.Empty;
			dSum = 0;

			// Second pass over the collapsed rows. dSum is the running balance (debit adds, credit
			// subtracts) and is never reset between accounts.
			dtEntriesToSend.BeginLoadData();
			for (int i = 0; i < dtEntriesToSend.Count; i++) 
			{
				// new financial key
				if (strFinancialKey != dtEntriesToSend[i].Credit+dtEntriesToSend[i].Debit)
				{
					strFinancialKey = dtEntriesToSend[i].Credit+dtEntriesToSend[i].Debit;
					if (costCentersEntriesToSend != null)
					{
						// save processed record and insert cost center summary row
						costCentersEntriesToSend.Balance = dSum;
						// The pending summary row goes in at the position of the first cost centre
						// row of the account just finished. i++ keeps the loop index on the same
						// row it was processing before the insert.
						dtEntriesToSend.Rows.InsertAt(costCentersEntriesToSend, iPositionToInsert);
						i++;
						costCentersEntriesToSend = null;
					}
				}

				// row marked -> new row
				if (costCentersEntriesToSend == null && (dtEntriesToSend[i].CostCenterDebit + dtEntriesToSend[i].CostCenterCredit).Trim() != string.Empty)
				{
					iPositionToInsert = i;

					costCentersEntriesToSend = dtEntriesToSend.NewEntriesToSendRow();
					costCentersEntriesToSend.BookingText = dtEntriesToSend[i].BookingText;
					costCentersEntriesToSend.Credit = dtEntriesToSend[i].Credit;
					costCentersEntriesToSend.Debit = dtEntriesToSend[i].Debit;
					costCentersEntriesToSend.CostCenterCredit = string.Empty;
					costCentersEntriesToSend.CostCenterDebit = string.Empty;
					costCentersEntriesToSend.Amount = 0;
					costCentersEntriesToSend.LineVirtualyAdded = true;
				}
				
				// add to sum
				if (costCentersEntriesToSend != null)
				{
					// add line to sum
					costCentersEntriesToSend.Amount = costCentersEntriesToSend.Amount + dtEntriesToSend[i].Amount;
				}

				// add or substract amounts to balance
				if (dtEntriesToSend[i].Debit.Trim() != string.Empty)
				{
					dSum = dSum + dtEntriesToSend[i].Amount;
				}
				if (dtEntriesToSend[i].Credit.Trim() != string.Empty)
				{
					dSum = dSum - dtEntriesToSend[i].Amount;
				}

				// Rows with a cost centre get no balance of their own; the balance is carried by
				// their summary row instead.
				if ((dtEntriesToSend[i].CostCenterDebit + dtEntriesToSend[i].CostCenterCredit).Trim() == string.Empty)
				{
					// set balance
					dtEntriesToSend[i].Balance = dSum;
				}
			}
			// The last account has no following key change, so its pending summary row is inserted
			// here.
			if (costCentersEntriesToSend != null)
			{
				costCentersEntriesToSend.Balance = dSum;
				dtEntriesToSend.Rows.InsertAt(costCentersEntriesToSend, iPositionToInsert);
			}
		
			// B1+SCSVO: Check Top-Level-Code-Combinations
			if(Globals.ApplicationType == ApplicationType.B1AddOn)
			{
				B1Helper.CheckEntries(dtEntriesToSend);
			}
			if(Globals.ApplicationType == ApplicationType.SCSVO)
			{
				Library.Potpourri.SCSVOHelper.CheckEntries(dtEntriesToSend);
			}
		}
		
		// overridden. Not completely. but will lead the log to the create list
		protected override void CreateForSelectedEmployees(bool pSetCreatedList)
		{
			// list of objects to calc = list of objects created
			listSelectedEmployees = listCreatedEmployees;
			dtMutations.Clear();
			dsSalary.EntriesFinancialAccounting.Clear();
			// create all

			base.CreateForSelectedEmployees(pSetCreatedList);
		}

		/// <summary>
		/// Queries all Mutations Table and transform it into the 2 tables viewFinancialAccounting
		/// and viewCostAccounting
		/// </summary>
		private void CreatePosting()
		{
			// reset variables
			this.dTotalCredit = 0;
			this.dTotalDebit = 0;
			// Int32.MinValue cannot be a real employee id, so the first entry always starts a new
			// balance.
			iCurrentEmployee = Int32.MinValue;
			dBalanceByEmployee = 0;

			// update wagetypes filtered
			dsSalary.TAEmployeesWageTypes.FillByPeriod(dsSalary.EmployeesWageTypes, Globals.Mandate.Period);

			// loop all employees in the local data table
			string strErrorMessage = string.Empty;

			foreach (Int32 iEmployeeNumber in listSelectedEmployees)
			{
				try
				{
					// get Calculation values and set row filter
					viewCreation = boCreation.GetCalculation();
					viewCreation.Sort = dsSalary.Creation.WageTypeNumberColumn.ColumnName;
					// The filter is rebuilt per employee on the calculation view, which is sorted
					// by wage type number.
					viewCreation.RowFilter = dsSalary.Creation.EmployeeIdColumn.ColumnName + " = " + iEmployeeNumber.ToString();

					viewAccountDistribution.Table = dsSalary.TAAccountsDistribution.GetDataByEmployeeIdPeriod(iEmployeeNumber, Globals.Mandate.Period); 
					viewCostCenter.Table = dsSalary.TACostCenterDistribution.GetDataByEmployeeIdPeriod(iEmployeeNumber, Globals.Mandate.Period);

					foreach (DataRowView positionCreation in viewCreation) 
					{
						// Row could be null if no accounting credits AND debits are defined and the value is 0
						// nevertheless it have to be also written to the WageTypes table
						rowCurrentCreation = positionCreation.Row as SalaryDataset.CreationRow;
						// Rows with no accounts, or with a zero result, create no financial
						// entries but are still copied into Entries.
						if ((rowCurrentCreation.IsCreditNull() || rowCurrentCreation.Credit.Trim() == string.Empty) 
							&& (rowCurrentCreation.IsDebitNull() || rowCurrentCreation.Debit.Trim() == string.Empty)
							|| rowCurrentCreation.Result == 0)
						{
							InsertInEntries();
						}
						else
						{
							bool bRoundToCents = true;

							// read wagetype from db for read of rounding information
							SalaryDataset.WageTypesRow wageRow = dsSalary.WageTypes.FindByWageTypeIDPeriod(((int) positionCreation[dsSalary.Creation.WageTypeIDColumn.ColumnName]), dsSalary.Period);
							if (wageRow == null)
							{
								CALLARELMessageBox.ShowDebug("090124a / Row could not be read for rounding");
							}
							else
							{
								bRoundToCents = wageRow.Round;
							}

							viewAccountDistribution.RowFilter = dsSalary.EmployeesAccountDistribution.WageTypeIDColumn.ColumnName + " = " + positionCreation[dsSalary.Creation.WageTypeIDColumn.ColumnName];
							if (viewAccountDistribution.Count > 0)
							{
								// Start with the full result; each rounded share is subtracted so
								// the remainder can go to the last account.
								decimal dInRest = rowCurrentCreation.Result;
								decimal dResult;
								string strPercentage = dsSalary.EmployeesAccountDistribution.PercentageColumn.ColumnName;
								int i;
								// Every share except the last is rounded on its own, and the last
								// account takes whatever is left, so the split always adds up to
								// the result. For example, 100.01 split 33.33/33.33/33.34 gives
								// 33.33, 33.33 and a rest of 33.35.
								for (i = 0; i < viewAccountDistribution.Count - 1; i++)
								{
									if (bRoundToCents)
									{
										// Used when the wage type's Round flag is set. If the wage
										// type row could not be read, the flag stays true.
										dResult = CalculationHelper.RoundToSwissCents((rowCurrentCreation.Result * (decimal)viewAccountDistribution[i][strPercentage]) / 100);
									}
									else
									{
										// Without the Round flag, each share is rounded to two
										// decimals with halves away from zero, e.g. 10.005 becomes
										// 10.01.
										dResult = decimal.Round((rowCurrentCreation.Result * (decimal)viewAccountDistribution[i][strPercentage]) / 100, 2, MidpointRounding.AwayFromZero);
									}
									dInRest = (dInRest - dResult);
									// save to entries
									ReadAccountsFromDistribution(i);
									CheckForCostCenterAndInsert(dResult, bRoundToCents);
								}
								// set Accounts to the last in viewAccountDistribution 
								ReadAccountsFromDistribution(i);
								// Passing false makes the cost centre split round to plain cents
								// instead of using the wage type's own rounding.
								CheckForCostCenterAndInsert(dInRest, false);
							}
							else 
							{
								// read Accounts from Wage Type
								ReadAccountsFromWageType();
								CheckForCostCenterAndInsert(rowCurrentCreation.Result, bRoundToCents);
							}
							// save to entries
							InsertInEntries();
						}
					}

					// do mutations if neccsessary

					dsSalary.FillEmployeeDetails(iEmployeeNumber);
					try
					{
						SalaryDataset.EmployeesRow employeeRow = dsSalary.Employees.FindByEmployeeIDPeriod(iEmployeeNumber, Globals.Mandate.Period);
						//check if employee is retired in process month
                        if (employeeRow.IsRetireDateNull() == false)
						{
							DateTime retireDate = employeeRow.RetireDate;
							// retire date may be null, thus try/catch necessary for conversion operation
							if (retireDate<= dateToCreate || CalculationHelper.CheckIfDatesSameMonth(retireDate, dateToCreate))
							{
								// if employeemutaionsrow was not saved, save it:
								dtMutations.ImportRow(dsSalary.EmployeesMutations[0]);
								// set todate to exit date;
								SalaryDataset.EmployeesMutationsRow mutation = (SalaryDataset.EmployeesMutationsRow)dtMutations.FindByEmployeeIDSuffixPeriod(iEmployeeNumber, dsSalary.EmployeesMutations[0].Suffix, dsSalary.EmployeesMutations[0].Period);
								if (mutation.IsToDateNull()) 
								{
									mutation.ToDate = retireDate;
								}
								employeeRow.CurrentlyPayed = false;
								mutation.UserID = Globals.Mandate.User.UserID;
								mutation.MutationDate = DateTime.Today;
								continue;
							}
						}
						// Calculate Age: take year difference 
						int iAge = dateToCreate.Year - (employeeRow.Birthday).Year;
						SalaryDataset.EmployeesMutationsRow rowNew = null;
						// Reaching the duty age with code 0 creates a copy of the current mutation
						// with codes 1 and 1.
						if (iAge == iAHVduty && dsSalary.EmployeesMutations[0].AHVCode == "0") 
						{
							// AHV-Duty
							// Create new Mutations - Row in local data table
							rowNew = dtMutations.NewEmployeesMutationsRow();
							// copy last row
							rowNew.ItemArray = dsSalary.EmployeesMutations[0].ItemArray;
							rowNew.Suffix++;
							rowNew.AHVCode = "1";
							rowNew.ALVCode = "1";
						}
						// A pension check that matches replaces any duty row built above. It
						// requires code 1 and a birthday month no later than the creation month.
						if (employeeRow.Sex.ToUpper() == "M" && iAge == iAHVpensionMen || employeeRow.Sex.ToUpper() == "F" && iAge == iAHVpensionWomen)
						{
							if (dsSalary.EmployeesMutations[0].AHVCode == "1") 
							{
								if (employeeRow.Birthday.Month <= dateToCreate.Month) 
								{
									// AHV-Pension 
									// Create new Mutations - Row in local data table
									rowNew = dtMutations.NewEmployeesMutationsRow();
									// copy last row
									rowNew.ItemArray = dsSalary.EmployeesMutations[0].ItemArray;
									rowNew.AHVCode = "2";
									rowNew.ALVCode = "0";
								}
							}
						}
						// if the new row is filled with changes
						if (rowNew != null) 
						{
							// Set Date-Fields
							DateTime newDateFrom = dateToCreate.AddMonths(1);
							newDateFrom = new DateTime(newDateFrom.Year, newDateFrom.Month, 1);
							// If Mutation is before calculation date => change in previous month
							rowNew.Suffix++;
							rowNew.FromDate = newDateFrom;
							// Initialize rest of datarow -> to get Mutation-Text
							rowNew.ChangeReason = "CodeChanges";
							// Set Age into helper column
							rowNew[_AgeColumn] = iAge;
							
							// copy personal info for selection
							rowNew[dsSalary.Employees.EmployeeNumberColumn.ColumnName] = employeeRow.EmployeeNumber;
							rowNew[dsSalary.Employees.FirstNameColumn.ColumnName] = employeeRow.FirstName;
							rowNew[dsSalary.Employees.LastNameColumn.ColumnName] = employeeRow.LastName;
							// Set Mutation-User and Mutation-Date
							rowNew.UserID = Globals.Mandate.User.UserID;
							rowNew.MutationDate = DateTime.Today;

							dtMutations.AddEmployeesMutationsRow(rowNew);
							// AcceptChanges marks the row unchanged. PostingUpdate receives the
							// whole table, not only its pending changes.
							rowNew.AcceptChanges();
							lMustPrintInfo = true;
						}
					}
					catch 
					{
						// just skip code changes
					}
				}
				catch
				{
					// create error list
					SalaryDataset.EmployeesRow drEmpl = dsSalary.Employees.FindByEmployeeIDPeriod(iEmployeeNumber, Globals.Mandate.Period);
					strErrorMessage = strErrorMessage + "\n" + drEmpl.EmployeeNumber + ", " + drEmpl.LastName + " " + drEmpl.FirstName;
				}
			}

			// show error message
			if (strErrorMessage!= string.Empty)
			{
				strErrorMessage = Globals.Translator.TranslateMessage(this.GetType().ToString(), "PostingCreationFailed", Globals.Mandate.Language) + strErrorMessage;
				CALLARELMessageBox.Show(strErrorMessage , MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Only an index error in the summary is ignored; any other exception leaves
			// CreatePosting.
			try{PrintPrepareSummary();}catch(IndexOutOfRangeException){}
			
			try
			{
				// call for Booking Lines
				PrepareEntriesToSend();
			}
			#region Catch & Re-Throw
			catch (CALLAREL.Library.Potpourri.CALLARELWrongFinancialAccounts ex)
			{
				throw ex;
			}
			catch
			{
				CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "PostingCreationFailed", Globals.Mandate.Language
					, MessageBoxButtons.OK, MessageBoxIcon.Error);
				throw;
			}
			#endregion Catch & Re-Throw
		}
		#endregion


		#region create financial accounting

		// function validates accounts, splits (if necessary) and calls write function like
		// InsertAmountInFinancialAccounting
		private void ReadAccountsFromDistribution(int pPosition) 
		{
			// void read values in corresponding variables for later use 
			SalaryDataset.EmployeesAccountDistributionRow rowTemp = (SalaryDataset.EmployeesAccountDistributionRow) viewAccountDistribution[pPosition].Row;
			// The null checks read the wage type row, but the account numbers come from the
			// distribution row, so a side without an account on the wage type stays empty.
			if (rowCurrentCreation.IsCreditNull()) 
			{
				strCurrentCreditAccount = string.Empty;
			}
			else
			{
				strCurrentCreditAccount = rowTemp.CreditAccount;
			}
			if (rowCurrentCreation.IsDebitNull()) 
			{
				strCurrentDebitAccount = string.Empty;
			}
			else
			{
				strCurrentDebitAccount = rowTemp.DebitAccount;
			}
		}

		// function validates accounts, splits (if necessary) and calls write function like
		// InsertAmountInFinancialAccounting
		private void ReadAccountsFromWageType() 
		{
			if (rowCurrentCreation.IsCreditNull()) 
			{
				strCurrentCreditAccount = string.Empty;
			}
			else
			{
				strCurrentCreditAccount = rowCurrentCreation.Credit;
			}
			if (rowCurrentCreation.IsDebitNull()) 
			{
				strCurrentDebitAccount = string.Empty;
			}
			else
			{
				strCurrentDebitAccount = rowCurrentCreation.Debit;
			}
		}
		
		// this function builds a new row, adds the rows information, includes related wagetype
		// information, and distinguishes negative and positive values
		private void InsertAmountInFinancialAccounting(string pCostCenter, decimal pAmount) 
		{
			// round
			pAmount = decimal.Round(pAmount, 2, MidpointRounding.AwayFromZero);
			// new row
			SalaryDataset.EntriesFinancialAccountingRow rowEntry = dsSalary.EntriesFinancialAccounting.NewEntriesFinancialAccountingRow();

			rowEntry.VoucherNumber = strVoucherNumber;
			// note that the valuta is the creation date, while the bookingdate
			// will be set later by the client, since it is not part of the
			// main creation dataset
			rowEntry.Valuta = dateToCreate;
			rowEntry.Period = Globals.Mandate.Period;

			rowEntry.WageTypeId = rowCurrentCreation.WageTypeID;
			rowEntry.WageTypeNumber = rowCurrentCreation.WageTypeNumber;
			rowEntry.WageTypeDescription = rowCurrentCreation.Description;
			
			// add employee Info
			rowEntry.EmployeeId = rowCurrentCreation.EmployeeId;
			rowEntry.EmployeeNumber = dsSalary.Employees.FindByEmployeeIDPeriod(rowCurrentCreation.EmployeeId, rowCurrentCreation.Period).EmployeeNumber;

			if (pCostCenter != string.Empty)
			{
                // The cost centre goes on the side the amount ends up on after the sign swap
                // below. For a cost-debit wage type, a negative amount moves it to the credit
                // side, and the reverse holds for a non-cost-debit wage type.
                if ((rowCurrentCreation.CostDebit && pAmount >= 0) || (!rowCurrentCreation.CostDebit && pAmount < 0))
				{
					// int.Parse throws if the cost centre key is not numeric. Inside
					// CreatePosting, that employee then lands in the error list.
					rowEntry.CostCentreDebit = int.Parse(pCostCenter);
				}
				else
				{
					rowEntry.CostCentreCredit = int.Parse(pCostCenter);
				}
			}

			rowEntry.Description = strDescription;

			// if amount is negative, save credit := debit and debit := credit and set positive balance
			if (pAmount <0) 
			{
				rowEntry.Credit = strCurrentDebitAccount;
				rowEntry.Debit = strCurrentCreditAccount;
				rowEntry.Amount = decimal.Negate(pAmount);
			}
			else 
			{
				rowEntry.Credit = strCurrentCreditAccount;
				rowEntry.Debit = strCurrentDebitAccount;
				rowEntry.Amount = pAmount;
			}

			// calculate balance by employee:
			if (iCurrentEmployee != rowEntry.EmployeeId) 
			{
				iCurrentEmployee = rowEntry.EmployeeId;
				dBalanceByEmployee = 0;
			}
			if(rowEntry.Credit.Trim()!=string.Empty)
				dBalanceByEmployee = dBalanceByEmployee - rowEntry.Amount;
			if(rowEntry.Debit.Trim()!=string.Empty)
				dBalanceByEmployee = dBalanceByEmployee + rowEntry.Amount;
			// The balance is debit minus credit so far for this employee. A complete employee
			// posting with both accounts on each entry ends at zero.
			rowEntry.Balance = dBalanceByEmployee;

			// add mandate info
			rowEntry.MutationDate = DateTime.Today;
			rowEntry.UserID = Globals.Mandate.User.UserID;

			dsSalary.EntriesFinancialAccounting.AddEntriesFinancialAccountingRow(rowEntry);
			// The totals use the signed amount and the current credit and debit accounts, not the
			// swapped row columns. Update posts only when both totals are equal, so every amount
			// must reach both sides.
			if(strCurrentCreditAccount.Trim()!=string.Empty)
				dTotalCredit = dTotalCredit + pAmount;
			if(strCurrentDebitAccount.Trim()!=string.Empty)
				dTotalDebit = dTotalDebit + pAmount;
		}

		private void CheckForCostCenterAndInsert(decimal pAmount, bool pIsRounded) 
		{
			// if calced wagetype has no cost center: don't 
			// split or check for personal calc
			// FillDetails may return null (code changes etc)x
			if (rowCurrentCreation.IsCostCenterNull()) 
			{
				InsertAmountInFinancialAccounting(string.Empty, pAmount);
				return;
			}

			// cost center distribution is only effective if creation-wt has 
			// personal cost center set
			// other cost center wage types are just inserted
			if (rowCurrentCreation.CostCenter == iCurrentCostCenterPersonalID) 
			{
				// split results by cost centers of employee
				if (viewCostCenter.Count > 0) 
				{
					decimal dInRest = pAmount;
					decimal dResult;
					string strPercentage = dsSalary.EmployeesCostCentreDistribution.PercentageColumn.ColumnName;
					string strCostCenter = dsSalary.EmployeesCostCentreDistribution.CodeIdColumn.ColumnName;

					int i;
					// Same remainder rule as the account split: every cost centre but the last
					// gets its rounded share, and the last gets pAmount minus those shares. For
					// example, 50.00 split 30/70 gives 15.00 and then a rest of 35.00.
					for (i = 0; i < viewCostCenter.Count - 1; i++) 
					{
						if (pIsRounded)
						{
							dResult = CalculationHelper.RoundToSwissCents((pAmount * (decimal)viewCostCenter[i][strPercentage]) / 100);
						}
						else
						{
							dResult = decimal.Round((pAmount * (decimal)viewCostCenter[i][strPercentage]) / 100, 2, MidpointRounding.AwayFromZero);
						}
						dInRest = (dInRest - dResult);
						InsertAmountInFinancialAccounting(viewCostCenter[i][strCostCenter].ToString(), dResult);
					}

					// set the rest to the last cost center
					InsertAmountInFinancialAccounting(viewCostCenter[i][strCostCenter].ToString(), dInRest);
				} 
				else
				{
					// cc-distribution table has no rows filtered by employeeID
					InsertAmountInFinancialAccounting(string.Empty, pAmount);
				}
			} 
			else
			{
				// wt has other cost center: no split required
				InsertAmountInFinancialAccounting(rowCurrentCreation.CostCenter.ToString(), pAmount);
			}
		}


		// copies results to the entries-table and marks rows as printed on calc reports
		public void InsertInEntries() 
		{
			// select wagetypes when single job is selected

			string c = dsSalary.EmployeesWageTypes.QuantityColumn.ColumnName;

			// If pro-rata, WageTypes are manipulated before creation & calculation
			// The ProRata-setting must be changed to "true", since all manipulations were done already in the summary table
			// Alternative: In CreateForOneEmployee an extra wagetype is applied - before creation!
			// Alternative2: In different summary - based on a new column in the overtimespots - table
			// Note: In the second alternative, most of the code in the first part of CreateForOneEmployee() could be changed/deleted!
			if ((!this.rowCurrentCreation.IsProRataNull() && this.rowCurrentCreation.ProRata) 
				|| (!this.rowCurrentCreation.IsResetWTNull() && this.rowCurrentCreation.ResetWT))
			{
				// select wagetype in employeeswagetype table

				// find employee/wagetype

				object[] objFind = new object[] {rowCurrentCreation.EmployeeId, rowCurrentCreation.WageTypeID};
				int iRow = viewEmployeesWageTypes.Find(objFind);
				if (iRow >= 0) 
				{
					if (!this.rowCurrentCreation.IsProRataNull() && this.rowCurrentCreation.ProRata) 
					{
						viewEmployeesWageTypes[iRow][c] = 1m;
					}
					if (!this.rowCurrentCreation.IsResetWTNull() && this.rowCurrentCreation.ResetWT) 
					{
						viewEmployeesWageTypes[iRow][c] = 0m;
					}
				}
			}

			// load row from employeeswagetype-view
			// reset value in employeeswagetypes
			// will be saved on post

			object[] objSelect = new Object[] {rowCurrentCreation.EmployeeId, rowCurrentCreation.WageTypeID};
			// The view is sorted by employee and wage type, so Find takes the key in that order. A
			// missing pair returns -1 and is skipped.
			Int32 intRowToUpdate = viewEmployeesWageTypes.Find(objSelect);
			if (intRowToUpdate >= 0)
			{
				viewEmployeesWageTypes[intRowToUpdate][dsSalary.EmployeesWageTypes.ToPrintColumn.ColumnName] = false;
			}
			
			// Change bookingdate
			rowCurrentCreation.BookingDate = dateBookingDate;
			
			// ImportRows
			dsSalary.Entries.ImportRow(rowCurrentCreation);
		}
		#endregion

		#region -> Reports
		public bool PrintHasAccountingToPrint()
		{
			return (PrintGetFinancialAccountingByEmployee().Count > 0);
		}

		public bool PrintHasSummaryToPrint()
		{
			return (PrintGetSummary().Count > 0);
		}

		public bool PrintHasPersonalToPrint()
		{
			return (PrintGetNextMonthEvents().Count > 0
				|| PrintGetChildrenAlertsExpiring().Count > 0
				|| PrintGetNextMonthBirthdays().Count > 0);
		}

		public bool PrintHasWageTypes()
		{
			return (PrintWageTypes().Count > 0);
		}

		public DataView PrintGetCostCenters()
		{
			return dsSalary.GetCostCenters();
		}

		public WageTypeBases PrintWageTypeBases
		{
			get
			{
				if (oWTCumulBases == null)
				{
					oWTCumulBases = new WageTypeBases(dsSalary.CodeList, Globals.Mandate.Period);
				}
				return oWTCumulBases;
			}
		}
        
		private void Init_PrintTables()
		{
			dtPrintSummary = new DataTable();

			dtPrintSummary.Columns.Add(new DataColumn(dsSalary.Creation.WageTypeNumberColumn.ColumnName, dsSalary.Creation.WageTypeNumberColumn.DataType));
			dtPrintSummary.Columns.Add(new DataColumn(dsSalary.Creation.DescriptionColumn.ColumnName, dsSalary.Creation.DescriptionColumn.DataType));
			dtPrintSummary.Columns.Add(new DataColumn(_PRINTAMOUNT, dsSalary.Creation.ResultColumn.DataType));
			dtPrintSummary.Columns.Add(new DataColumn(_PRINTCUMULATE, dsSalary.Creation.ResultColumn.DataType));
			dtPrintSummary.Columns.Add(new DataColumn(_PRINTTYPE, typeof(Int32)));
		}

		/// <summary>
		/// Builds the summary report: the wage type totals (type 0, 2 or 3), the base totals (type
		/// 1), and the contribution lines from the two temporary tables.
		/// </summary>
		private void PrintPrepareSummary()
		{
			dtPrintSummary.Clear();

			DataView viewCrea = boCreation.GetCalculation();
			viewCrea.Sort = dsSalary.Creation.WageTypeNumberColumn.ColumnName;

			dsSalary.TAEmployeesMutations.Fill(dsSalary.EmployeesMutations, dsSalary.Period);

			// get contributions for IV part -> call Init_Table

			DataView viewContrib = new DataView(dsSalary.Contributions);
			DataTable dtTempContribKTG = dtPrintSummary.Clone();
			DataTable dtTempContribBV = dtPrintSummary.Clone();
			DataRow newRow = null;

			// One pair of rows per contribution type: the KTG copy (type 2) adds results and the
			// BV copy (type 3) adds bases. Both start at zero.
			viewContrib.RowFilter = dsSalary.Contributions.ContributionTypeColumn.ColumnName + " LIKE 'KTG%' OR "
				+ dsSalary.Contributions.ContributionTypeColumn.ColumnName + " LIKE 'BVG%' OR "
				+ dsSalary.Contributions.ContributionTypeColumn.ColumnName + " LIKE 'UVGZ%'";
			dtTempContribKTG.DefaultView.Sort = dsSalary.Creation.WageTypeNumberColumn.ColumnName;
			dtTempContribBV.DefaultView.Sort = dsSalary.Creation.WageTypeNumberColumn.ColumnName;

			foreach (DataRowView intRow in viewContrib) 
			{
				// KTG
				newRow = dtTempContribKTG.NewRow();
				newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = intRow[dsSalary.Contributions.ContributionTypeColumn.ColumnName];
				newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = string.Empty;
				newRow[_PRINTAMOUNT] = 0;
				newRow[_PRINTTYPE] = 2;
				newRow[_PRINTCUMULATE] = 0;
				dtTempContribKTG.Rows.Add(newRow);
				// BV
				newRow = dtTempContribBV.NewRow();
				newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = intRow[dsSalary.Contributions.ContributionTypeColumn.ColumnName];
				newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = string.Empty;
				newRow[_PRINTAMOUNT] = 0;
				newRow[_PRINTTYPE] = 3;
				newRow[_PRINTCUMULATE] = 0;
				dtTempContribBV.Rows.Add(newRow);
			}

			// select rows from viewCrea that are either no auxilary wagetype (so they must appear) or are manually set to print
			viewCrea.RowFilter = dsSalary.Creation.ClassificationColumn.ColumnName + " <> '09' and "
				+ dsSalary.Creation.ResultColumn.ColumnName + " <> 0 "
				+ "and (" + dsSalary.Creation.AuxiliaryWTColumn.ColumnName + " = false "
				+ "or " + dsSalary.Creation.PrintOnReportsColumn.ColumnName + " = true) "
				+ "OR " + dsSalary.Creation.ClassificationColumn.ColumnName + " IN ('63','64','65','71','73','75','76','77','78')"; // payed by the employee himself

			// Fill dtPrintSummary
			// ------------------------------------------
			int iCurrentWageTypeID = -1;
			string strCurrentWageNumber = string.Empty;
			string strCurrentWageDescription = string.Empty;
			int iCurrentPrintType = -1;
			decimal dTotalFillCurrent = 0;

			// Rows are grouped by consecutive wage type id. The view is sorted by wage type
			// number, so one number per id is assumed.
			foreach (DataRowView pos11 in viewCrea) 
			{
				if ((int) pos11[dsSalary.Creation.WageTypeIDColumn.ColumnName] != iCurrentWageTypeID) 
				{
					// build table if needed
					if (iCurrentPrintType != -1) 
					{
						newRow = dtPrintSummary.NewRow();
						newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
						newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
						newRow[_PRINTAMOUNT] = dTotalFillCurrent;
						newRow[_PRINTTYPE] = iCurrentPrintType;
						newRow[_PRINTCUMULATE] = 0;
						dtPrintSummary.Rows.Add(newRow);
					}
					// default print type is 0
					iCurrentPrintType = -10;
					// reset vars
					dTotalFillCurrent = 0;
					// set new wagetype
					iCurrentWageTypeID = (int) pos11[dsSalary.Creation.WageTypeIDColumn.ColumnName];
					strCurrentWageNumber = pos11[dsSalary.Creation.WageTypeNumberColumn.ColumnName].ToString();
					// set default value for bold type
					if ((int) pos11[dsSalary.Creation.WageTypeIDColumn.ColumnName] == oWageBases.AHVBase 
						|| (int) pos11[dsSalary.Creation.WageTypeIDColumn.ColumnName] == oWageBases.BVGBase 
						|| (int) pos11[dsSalary.Creation.WageTypeIDColumn.ColumnName] == oWageBases.KTGBase 
						|| (int) pos11[dsSalary.Creation.WageTypeIDColumn.ColumnName] == oWageBases.UVGBase
						|| (int) pos11[dsSalary.Creation.WageTypeIDColumn.ColumnName] == oWageBases.UVGZBase
						|| (int) pos11[dsSalary.Creation.WageTypeIDColumn.ColumnName] == oWageBases.Wage13Base
						|| (int) pos11[dsSalary.Creation.WageTypeIDColumn.ColumnName] == oWageBases.WithHoldBase) 
					{
						iCurrentPrintType = -1;
					}
					// special abacus change
					string strInsCat = pos11[dsSalary.Creation.InsuranceCategoryColumn.ColumnName].ToString().Trim();
					if (strInsCat == "AHVEE" || strInsCat == "ALV1EE" || strInsCat == "ALV2EE" || strInsCat == "NBUV")
					{
						strCurrentWageDescription = pos11[dsSalary.Creation.DescriptionColumn.ColumnName].ToString();
						iCurrentPrintType = 2;
					}
						
					// set default value for normal type -1 (do not print)
					if (strInsCat == "KTG" || strInsCat == "BVG" || strInsCat == "UVGZ1" || strInsCat == "UVGZ2")
					{
						iCurrentPrintType = -1;
					}
					// set print type extra for other's
					strInsCat = pos11[dsSalary.Creation.ClassificationColumn.ColumnName].ToString().Trim();
					if (strInsCat == "63" || strInsCat == "64" || strInsCat == "65" || strInsCat == "71" || strInsCat == "73" 
						|| strInsCat == "75" || strInsCat == "76" || strInsCat == "77" || strInsCat == "78")
					{
						strCurrentWageDescription = pos11[dsSalary.Creation.DescriptionColumn.ColumnName].ToString();
						iCurrentPrintType = 3;
					}

					// set default value for normal wagetype if not set yet
					if (iCurrentPrintType == -10)
					{
						strCurrentWageDescription = pos11[dsSalary.Creation.DescriptionColumn.ColumnName].ToString();
						iCurrentPrintType = 0;
					}
				}
				// add results to total
				dTotalFillCurrent = dTotalFillCurrent + (decimal) pos11[dsSalary.Creation.ResultColumn.ColumnName];
			}

			// commit last row
			if (iCurrentPrintType != -1) 
			{
				newRow = dtPrintSummary.NewRow();
				newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
				newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
				newRow[_PRINTAMOUNT] = dTotalFillCurrent;
				newRow[_PRINTTYPE] = iCurrentPrintType;
				newRow[_PRINTCUMULATE] = 0;
				dtPrintSummary.Rows.Add(newRow);
			}

			// GRW
			// ------------------------------------------
			Int32 iBaseWageID = -1;
			// init: take base gat for korrektion
			viewCreation.RowFilter = dsSalary.WageTypes.ClassificationColumn.ColumnName + " = '40'";
			if (viewCrea.Count > 0)
			{
				iBaseWageID = (Int32) viewCrea[0][dsSalary.WageTypes.WageTypeIDColumn.ColumnName];
			}

			viewCreation.RowFilter = dsSalary.Creation.WageTypeIDColumn.ColumnName + " IN ("  
				+ iBaseWageID + " , "
				+ oWageBases.AHVBase  + " , "
				+ oWageBases.BVGBase  + " , "
				+ oWageBases.KTGBase  + " , "
				+ oWageBases.UVGBase  + " , "
				+ oWageBases.UVGZBase + " , "
				+ oWageBases.Wage13Base + " , "
				+ oWageBases.WithHoldBase + ")";
			dTotalFillCurrent = 0;
			iCurrentWageTypeID = -1;

			foreach (DataRowView pos12 in viewCreation) 
			{
				// A group is written when the next id begins. The Cumulate value is always 0 in
				// this method.
				if ((int) pos12[dsSalary.Creation.WageTypeIDColumn.ColumnName] != iCurrentWageTypeID) 
				{
					decimal cumulate = 0;
					if (iCurrentWageTypeID == iBaseWageID) 
					{
						strCurrentWageDescription = "GRW";
						// build table
						newRow = dtPrintSummary.NewRow();
						newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
						newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
						newRow[_PRINTAMOUNT] = dTotalFillCurrent;
						newRow[_PRINTTYPE] = 1;
						newRow[_PRINTCUMULATE] = cumulate;
						dtPrintSummary.Rows.Add(newRow);
					}
					if (iCurrentWageTypeID == oWageBases.AHVBase) 
					{
						strCurrentWageDescription = "AHV";
						// build table
						newRow = dtPrintSummary.NewRow();
						newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
						newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
						newRow[_PRINTAMOUNT] = dTotalFillCurrent;
						newRow[_PRINTTYPE] = 1;
						newRow[_PRINTCUMULATE] = cumulate;
						dtPrintSummary.Rows.Add(newRow);
					}
					if (iCurrentWageTypeID == oWageBases.BVGBase) 
					{
						strCurrentWageDescription = "BVG";
						// build table
						newRow = dtPrintSummary.NewRow();
						newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
						newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
						newRow[_PRINTAMOUNT] = dTotalFillCurrent;
						newRow[_PRINTTYPE] = 1;
						newRow[_PRINTCUMULATE] = cumulate;
						dtPrintSummary.Rows.Add(newRow);
					}
					if (iCurrentWageTypeID == oWageBases.KTGBase) 
					{
						strCurrentWageDescription = "KTG";
						// build table
						newRow = dtPrintSummary.NewRow();
						newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
						newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
						newRow[_PRINTAMOUNT] = dTotalFillCurrent;
						newRow[_PRINTTYPE] = 1;
						newRow[_PRINTCUMULATE] = cumulate;
						dtPrintSummary.Rows.Add(newRow);
					}
					if (iCurrentWageTypeID == oWageBases.UVGBase) 
					{
						strCurrentWageDescription = "UVG";
						// build table
						newRow = dtPrintSummary.NewRow();
						newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
						newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
						newRow[_PRINTAMOUNT] = dTotalFillCurrent;
						newRow[_PRINTTYPE] = 1;
						newRow[_PRINTCUMULATE] = cumulate;
						dtPrintSummary.Rows.Add(newRow);
					}
					if (iCurrentWageTypeID == oWageBases.UVGZBase) 
					{
						strCurrentWageDescription = "UVGZ";
						// build table
						newRow = dtPrintSummary.NewRow();
						newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
						newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
						newRow[_PRINTAMOUNT] = dTotalFillCurrent;
						newRow[_PRINTTYPE] = 1;
						newRow[_PRINTCUMULATE] = cumulate;
						dtPrintSummary.Rows.Add(newRow);
					}
					if (iCurrentWageTypeID == oWageBases.Wage13Base) 
					{
						strCurrentWageDescription = "M13";
						// build table
						newRow = dtPrintSummary.NewRow();
						newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
						newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
						newRow[_PRINTAMOUNT] = dTotalFillCurrent;
						newRow[_PRINTTYPE] = 1;
						newRow[_PRINTCUMULATE] = cumulate;
						dtPrintSummary.Rows.Add(newRow);
					}
					if (iCurrentWageTypeID == oWageBases.WithHoldBase) 
					{
						strCurrentWageDescription = "QST";
						// build table
						newRow = dtPrintSummary.NewRow();
						newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
						newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
						newRow[_PRINTAMOUNT] = dTotalFillCurrent;
						newRow[_PRINTTYPE] = 1;
						newRow[_PRINTCUMULATE] = cumulate;
						dtPrintSummary.Rows.Add(newRow);
					}

					// init vars and set new type
					dTotalFillCurrent = 0;
					iCurrentWageTypeID = (int) pos12[dsSalary.Creation.WageTypeIDColumn.ColumnName];
					strCurrentWageNumber = pos12[dsSalary.Creation.WageTypeNumberColumn.ColumnName].ToString();
				}
				dTotalFillCurrent = dTotalFillCurrent + (decimal) pos12[dsSalary.Creation.ResultColumn.ColumnName];
			}

			// commit last row
			decimal temp_cumul = 0;
			if (iCurrentWageTypeID == oWageBases.AHVBase) 
			{
				strCurrentWageDescription = "AHV";
				// build table
				newRow = dtPrintSummary.NewRow();
				newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
				newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
				newRow[_PRINTAMOUNT] = dTotalFillCurrent;
				newRow[_PRINTTYPE] = 1;
				newRow[_PRINTCUMULATE] = temp_cumul;
				dtPrintSummary.Rows.Add(newRow);
			}
			if (iCurrentWageTypeID == oWageBases.BVGBase) 
			{
				strCurrentWageDescription = "BVG";
				// build table
				newRow = dtPrintSummary.NewRow();
				newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
				newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
				newRow[_PRINTAMOUNT] = dTotalFillCurrent;
				newRow[_PRINTTYPE] = 1;
				newRow[_PRINTCUMULATE] = temp_cumul;
				dtPrintSummary.Rows.Add(newRow);
			}
			if (iCurrentWageTypeID == oWageBases.KTGBase) 
			{
				strCurrentWageDescription = "KTG";
				// build table
				newRow = dtPrintSummary.NewRow();
				newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
				newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
				newRow[_PRINTAMOUNT] = dTotalFillCurrent;
				newRow[_PRINTTYPE] = 1;
				newRow[_PRINTCUMULATE] = temp_cumul;
				dtPrintSummary.Rows.Add(newRow);
			}
			if (iCurrentWageTypeID == oWageBases.UVGBase) 
			{
				strCurrentWageDescription = "UVG";
				// build table
				newRow = dtPrintSummary.NewRow();
				newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
				newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
				newRow[_PRINTAMOUNT] = dTotalFillCurrent;
				newRow[_PRINTTYPE] = 1;
				newRow[_PRINTCUMULATE] = temp_cumul;
				dtPrintSummary.Rows.Add(newRow);
			}
			if (iCurrentWageTypeID == oWageBases.UVGZBase) 
			{
				strCurrentWageDescription = "UVGZ";
				// build table
				newRow = dtPrintSummary.NewRow();
				newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
				newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
				newRow[_PRINTAMOUNT] = dTotalFillCurrent;
				newRow[_PRINTTYPE] = 1;
				newRow[_PRINTCUMULATE] = temp_cumul;
				dtPrintSummary.Rows.Add(newRow);
			}
			if (iCurrentWageTypeID == oWageBases.Wage13Base) 
			{
				strCurrentWageDescription = "M13";
				// build table
				newRow = dtPrintSummary.NewRow();
				newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
				newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
				newRow[_PRINTAMOUNT] = dTotalFillCurrent;
				newRow[_PRINTTYPE] = 1;
				newRow[_PRINTCUMULATE] = temp_cumul;
				dtPrintSummary.Rows.Add(newRow);
			}
			if (iCurrentWageTypeID == oWageBases.WithHoldBase) 
			{
				strCurrentWageDescription = "QST";
				// build table
				newRow = dtPrintSummary.NewRow();
				newRow[dsSalary.Creation.WageTypeNumberColumn.ColumnName] = strCurrentWageNumber;
				newRow[dsSalary.Creation.DescriptionColumn.ColumnName] = strCurrentWageDescription;
				newRow[_PRINTAMOUNT] = dTotalFillCurrent;
				newRow[_PRINTTYPE] = 1;
				newRow[_PRINTCUMULATE] = temp_cumul;
				dtPrintSummary.Rows.Add(newRow);
			}

			// get data for IV-part

			// prepare data table
			string strLanguage = Globals.Mandate.Language;
			string strOrg = string.Empty;

			viewCrea.RowFilter = dsSalary.Creation.InsuranceCategoryColumn.ColumnName + " = 'KTG' OR " 
				+ "(" + dsSalary.Creation.QuantityColumn.ColumnName + " <> 0 AND " + dsSalary.Creation.InsuranceCategoryColumn.ColumnName + " = 'BVG') OR " 
				+ dsSalary.Creation.InsuranceCategoryColumn.ColumnName + " = 'UVGZ1' OR "
				+ dsSalary.Creation.InsuranceCategoryColumn.ColumnName + " = 'UVGZ2'";
			int iFindTmpKTG = -1;
			int iFindTmpBV = -1;

			// Each row's mutation gives the code suffix used to find the matching contribution
			// row, e.g. "KTG" plus the KTG code.
			foreach (DataRowView pos13 in viewCreation) 
			{
				SalaryDataset.EmployeesMutationsRow mutations = dsSalary.EmployeesMutations.FindByEmployeeIDSuffixPeriod((int) pos13[dsSalary.Creation.EmployeeIdColumn.ColumnName], (int) pos13[dsSalary.Creation.SuffixColumn.ColumnName], dsSalary.Period);
				string strInsuranceCategory = pos13[dsSalary.Creation.InsuranceCategoryColumn.ColumnName].ToString().Trim();
				if (strInsuranceCategory == "KTG") 
				{
					iFindTmpKTG = dtTempContribKTG.DefaultView.Find("KTG" + mutations.KTGCode);
					iFindTmpBV = dtTempContribBV.DefaultView.Find("KTG" + mutations.KTGCode);
				}
				if (strInsuranceCategory == "BVG") 
				{
					iFindTmpKTG = dtTempContribKTG.DefaultView.Find("BVG" + mutations.BVGCode);
					iFindTmpBV = dtTempContribBV.DefaultView.Find("BVG" + mutations.BVGCode);
				}
				if (strInsuranceCategory == "UVGZ1") 
				{
					iFindTmpKTG = dtTempContribKTG.DefaultView.Find("UVGZ" + mutations.UVGZCode1);
					iFindTmpBV = dtTempContribBV.DefaultView.Find("UVGZ" + mutations.UVGZCode1);
				}
				if (strInsuranceCategory == "UVGZ2") 
				{
					iFindTmpKTG = dtTempContribKTG.DefaultView.Find("UVGZ" + mutations.UVGZCode2);
					iFindTmpBV = dtTempContribBV.DefaultView.Find("UVGZ" + mutations.UVGZCode2);
				}
				// skip if print is not required
				if ((bool) pos13[dsSalary.Creation.PrintOnReportsColumn.ColumnName] == false) 
				{
					iFindTmpKTG = -1;
				}
				if (iFindTmpKTG >=0)
				{
					dtTempContribKTG.DefaultView[iFindTmpKTG][_PRINTAMOUNT] = (decimal) dtTempContribKTG.DefaultView[iFindTmpKTG][_PRINTAMOUNT] + (decimal) pos13[dsSalary.Creation.ResultColumn.ColumnName];
				}
				if (iFindTmpBV >=0)
				{
					dtTempContribBV.DefaultView[iFindTmpBV][_PRINTAMOUNT] = (decimal) dtTempContribBV.DefaultView[iFindTmpBV][_PRINTAMOUNT] + (decimal) pos13[dsSalary.Creation.BaseColumn.ColumnName];
				}
			}

			// prepare text outputs

			// clean data tables: remove rows with zero amounts and add descriptions
			for (int i = 0; i < dtTempContribBV.Rows.Count; ) 
			{
				string strTemp = string.Empty;
				if (dtTempContribBV.Rows[i][_PRINTAMOUNT].Equals(decimal.Zero)) 
				{
					dtTempContribBV.Rows.RemoveAt(i);
				}
				else 
				{
					Object WageTypeNumber = dtTempContribBV.Rows[i][dsSalary.Creation.WageTypeNumberColumn.ColumnName].ToString().Trim();
					if (WageTypeNumber.ToString().StartsWith("KTG") == true) 
					{
						if (strLanguage == "DE") 
						{
							// note that SalaryConstats.Salary... has no DE translation,
							// so the English translation of salarydatasetTa
							// will be used!
							strOrg = SalaryConstants.KTGTranslated[strLanguage] + " " + SalaryConstants.SalaryTranslated[strLanguage];
						}
						else 
						{
							strOrg = SalaryConstants.SalaryTranslated[strLanguage] + " " + SalaryConstants.KTGTranslated[strLanguage];
						}
						// Substring(3) cuts off "KTG" and leaves the code, which is appended to
						// the description.
						strTemp = WageTypeNumber.ToString().Substring(3);
						dtTempContribBV.Rows[i][_PRINTCUMULATE] = 0;
					}
					if (WageTypeNumber.ToString().StartsWith("BVG") == true) 
					{
						// BVG rows are removed from the base table. The following row moves to
						// index i and is processed next.
						dtTempContribBV.Rows.RemoveAt(i);
						continue;
					}
					if (WageTypeNumber.ToString().StartsWith("UVGZ") == true) 
					{
						if (strLanguage == "DE") 
						{
							strOrg = SalaryConstants.UVGZTranslated[strLanguage] + " " + SalaryConstants.SalaryTranslated[strLanguage];
						}
						else 
						{
							strOrg = SalaryConstants.SalaryTranslated[strLanguage] + " " + SalaryConstants.UVGZTranslated[strLanguage];
						}
						strTemp = WageTypeNumber.ToString().Substring(4);
						dtTempContribBV.Rows[i][_PRINTCUMULATE] = 0;
						dtTempContribBV.Rows[i][_PRINTCUMULATE] = 0;
					}
					dtTempContribBV.Rows[i][dsSalary.Creation.DescriptionColumn.ColumnName] = strOrg + " " + strTemp;
					i++;
				}
			}

			TranslatedItem tItem = null;
			ArrayList tContribArray = SalaryConstants.getInsuranceCategories();

			for (int i = 0; i < dtTempContribKTG.Rows.Count; ) 
			{
				string strTemp = string.Empty;
				if (dtTempContribKTG.Rows[i][_PRINTAMOUNT].Equals(decimal.Zero)) 
				{
					dtTempContribKTG.Rows.RemoveAt(i);
				}
				else 
				{
					Object WageTypeNumber = dtTempContribKTG.Rows[i][dsSalary.Creation.WageTypeNumberColumn.ColumnName].ToString().Trim();
					if (WageTypeNumber.ToString().StartsWith("KTG")) 
					{
						// The last category whose key has the matching prefix provides the
						// translated name.
						foreach (TranslatedItem t in tContribArray) 
						{
							if (t.Key.StartsWith("KTG"))
								tItem = t;
						}
						strTemp = WageTypeNumber.ToString().Substring(3);
						dtTempContribKTG.Rows[i][_PRINTCUMULATE] = 0;
					}
					if (WageTypeNumber.ToString().StartsWith("BVG")) 
					{
						foreach (TranslatedItem t in tContribArray) 
						{
							if (t.Key.StartsWith("BVG"))
								tItem = t;
						}
						strTemp = WageTypeNumber.ToString().Substring(3);
						dtTempContribKTG.Rows[i][_PRINTCUMULATE] = 0;
					}
					if (WageTypeNumber.ToString().StartsWith("UVGZ")) 
					{
						foreach (TranslatedItem t in tContribArray) 
						{
							if (t.Key.StartsWith("UVGZ"))
								tItem = t;
						}
						strTemp = WageTypeNumber.ToString().Substring(4);
						dtTempContribKTG.Rows[i][_PRINTCUMULATE] = 0;
						dtTempContribKTG.Rows[i][_PRINTCUMULATE] = 0;
					}
					dtTempContribKTG.Rows[i][dsSalary.Creation.DescriptionColumn.ColumnName] = tItem[strLanguage] + " " + strTemp;
					i++;
				}
			}
			// Merge appends the contribution rows to the summary; the report sorts by wage type
			// number.
			dtPrintSummary.Merge(dtTempContribKTG);
			dtPrintSummary.Merge(dtTempContribBV);
		}

		public DataView PrintGetSummary()
		{
			return new DataView(this.dtPrintSummary)
			{
				Sort = dsSalary.Creation.WageTypeNumberColumn.ColumnName 
			};
		}

		public DataView PrintGetFinancialAccountingByEmployee()
		{
			return new DataView(dsSalary.EntriesFinancialAccounting)
			{
				Sort = dsSalary.EntriesFinancialAccounting.EmployeeNumberColumn.ColumnName + "," + dsSalary.EntriesFinancialAccounting.WageTypeNumberColumn.ColumnName 
			};
		}

		public DataView PrintGetEntriesToSend()
		{
			return dtEntriesToSend.DefaultView;
		}

		public  DataView PrintGetNextMonthEvents() 
		{
            DataView result = new DataView(this.drSalaryReader.GetNextMonthEvents(this.dateToCreate));
			result.Sort = dsSalary.Employees.EmployeeNumberColumn.ColumnName + "," + 
				dsSalary.EmployeesEvents.FromDateColumn.ColumnName + "," +
				dsSalary.EmployeesEvents.ToDateColumn.ColumnName;
			return result;
		}

		public  DataView PrintGetChildrenAlertsExpiring() 
		{
			return new DataView(this.drSalaryReader.GetNextMonthChildrenAlerts(this.dateToCreate)) 
			{
				Sort = dsSalary.EmployeesChildren.ExpiryColumn.ColumnName + "," + dsSalary.Employees.EmployeeNumberColumn.ColumnName 
			};
		}

		public  DataView PrintGetChildrenAlertsAdvice() 
		{
			// Looks one month ahead of the creation date, while PrintGetChildrenAlertsExpiring
			// looks at the creation date itself.
			return new DataView(this.drSalaryReader.GetNextMonthChildrenAlerts(dateToCreate.AddMonths(1))) 
			{
				Sort = dsSalary.EmployeesChildren.ExpiryColumn.ColumnName + "," + dsSalary.Employees.EmployeeNumberColumn.ColumnName 
			};
		}

		public DataView PrintGetCodeChanges()
		{
			return new DataView(this.dtMutations) 
			{
				Sort = dsSalary.Employees.EmployeeNumberColumn.ColumnName,
				RowFilter = dsSalary.EmployeesMutations.ToDateColumn.ColumnName + " IS NULL"
			};
		}

		public  DataView PrintGetNextMonthBirthdays() 
		{
			return new DataView(drSalaryReader.GetNextMonthBirthdays(this.dateToCreate)) 
			{
				Sort = dsSalary.Employees.EmployeeNumberColumn.ColumnName 
			};
		}

		public DataView SetReportTranslations(string pNameSpace)
		{ 
			if(this.dtTranslations == null)
			{
				this.dtTranslations = new SalaryDataset.ReportTranslationsDataTable();
			}
			Globals.Translator.GetReportTranslations(dtTranslations, pNameSpace);
			return this.dtTranslations.DefaultView;
		}

		#endregion

		#region report informations



		/// <summary>
		/// Indicates whether modified wage types should be printed
		/// </summary>
		/// <returns>True is modified wage types should be printed</returns>
		public bool PrintHasModifiedWageTypes()
		{
			// modified wage types should be printed if it is indicated in the workingtable
			dsSalary.TAWorkingTable.FillByDescription(dsSalary.WorkingTable, "WageTypes.Print");
			if(dsSalary.WorkingTable.Count == 0)
			{
				return false;
			}
			else
			{
				// Boolean.Parse throws if the stored value is not "True" or "False".
				return Boolean.Parse(dsSalary.WorkingTable[0].Value);
			}
		}

		/// <summary>
		/// Contains all wagetype informations
		/// </summary>
		/// <returns>Returns a dataview containing all wage type informations</returns>
		public DataView PrintWageTypes()
		{
			return dsSalary.WageTypes.DefaultView;
		}
		#endregion report informations
	}
}
