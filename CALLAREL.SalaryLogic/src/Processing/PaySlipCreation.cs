/*
 * Builds payslip calculation rows, one per wage type, for one employee at a time in an in-memory
 * creation table, drawing on wage type master data, the employee's wage types, past entries and
 * contribution rates. CalculateForEmployee loads the employee into the shared dataset, seeds the
 * rows and walks them in wage type number order. For each row, classification handlers, the
 * insurance category, yearly limits and withholding rules set quantity, base and operator;
 * Evaluate combines them, and AddInCumulatives feeds the result into its cumulation targets. These
 * steps pass values through instance fields, so they only work inside that loop and in that order.
 * Rows accumulate until ClearCreation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALLAREL.Constants;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic.Master;

namespace CALLAREL.SalaryLogic.Processing
{
	/// <summary>
	/// For every employee build one record for every SalaryJournal
	/// (CALLAREL-all in SalaryJournal must be build, which are not null)
	/// </summary>
	public class PaySlipCreation
	{
		/// <summary>Results of CheckIfDatePossible (0: the date is possible).</summary>
		public enum eCheckIfDatePossibleResult
		{
			/// <summary>
			/// CheckIfDatePossible returns a plain int rather than this enum; its non-zero return
			/// values 1 to 4 use the same numbers as these members.
			/// </summary>
			WageStatusNotDismissed = 1,
			WageStatusDismissed = 2,
			NotCompleteDayMonth = 3,
			SecondInAMonth = 4
		}

		#region VARIABLES	
		/// <summary>
		/// Shared dataset that CalculateForEmployee fills with the current employee's details,
		/// mutations, entries and wage type cumulations; every per-row method reads the employee
		/// from it, mostly through EmployeesMutations[0].
		/// </summary>
		SalaryDataset dsSalary;
		/// <summary>
		/// Reader used for data outside the dataset: past registrations, wage type ID conversion
		/// between periods, previous-period mutations, entry sums between dates and withholding tax
		/// percents.
		/// </summary>
		SalaryDataReader drSalaryReader;
		/// <summary>
		/// View over dtCalculation, sorted by WageTypeNumber and filtered to the current employee
		/// during a calculation. Row positions in it drive the main loop and Evaluate, so any
		/// method that changes RowFilter must restore it before returning.
		/// </summary>
		DataView viewCalculation;
		/// <summary>
		/// Holds the rows of every employee calculated since the last ClearCreation; rows of one
		/// employee are told apart by EmployeeId.
		/// </summary>
		SalaryDataset.CreationDataTable dtCalculation;
		/// <summary>
		/// Contribution rates for the mandate period, built from dsSalary.Contributions, which the
		/// constructor fills first; CheckCategory looks them up by category code.
		/// </summary>
		Contributions oContribution;
		
		// variables for globals dates
		DateTime dateCreationFrom;
		/// <summary>
		/// Together with dateCreationFrom, spans 1 January to the last day of the payment month;
		/// both move back one year when the employee is calculated on the previous year's period.
		/// </summary>
		DateTime dateCreationTo;
		DateTime dateValuta;
		/// <summary>
		/// Window of the withholding tax month; SetWithholdingTax sets it on each classification 01
		/// row, and the withholding methods pass it to the reader's entry sums.
		/// </summary>
		DateTime dateWithholdTaxFrom;
		DateTime dateWithholdTaxTo;
		
		// variables for message box must inform
		bool lMustInformWithHoldError;
		/// <summary>
		/// Show-once flags for withholding messages; both are set back to true at the start of
		/// every calculation pass and cleared once their message has been shown or thrown.
		/// </summary>
		bool lMustInformNoWithHoldDefined;
		
		// helpVariables
		int iCurrentEmployeeId;
		/// <summary>
		/// Position in viewCalculation of the row being evaluated; Evaluate reads the sign and
		/// round columns at this position, so it must match CurrentRow.
		/// </summary>
		int iCurrentViewPosition;
		/// <summary>
		/// strCurrentPeriod is fixed from the mandate at construction; strCalculationPeriod is
		/// chosen per employee and keeps its value between calls.
		/// </summary>
		string strCurrentPeriod;
		string strCalculationPeriod;
		/// <summary>
		/// Suffix of the employee's first mutation row; new calculation rows get it, and the S
		/// classifications filter entries by it.
		/// </summary>
		int iCurrentSuffix;
		/// <summary>
		/// Written only by CheckInsuranceMinMax for a 05 row with AHVCode 2, and read by
		/// CheckClassInsurance for classifications 63 and 64; nothing resets them between rows,
		/// passes or employees.
		/// </summary>
		decimal PensionerFreeAmount;               // free amount for PensionerBase (FARA)
		decimal PensionerBase;                     // base for PensionerFreeAmount (FARA)
		/// <summary>
		/// GetMinMax fills MinMaxCurrentBase and MinMaxCurrent with sums of earlier entries; the
		/// ToWrite values are written into the row's MinMax after Evaluate. The main loop zeroes
		/// all four before each row.
		/// </summary>
		decimal MinMaxCurrentBase;                 // variables for MinMax
		decimal MinMaxCurrent;
		decimal MinMaxToWriteBase;
		decimal MinMaxToWrite;
		
		// helpVariables for EmployeesWageTypes and CALLARELAll
		SalaryDataset.CreationRow CurrentRow;
		/// <summary>
		/// Working values of the row being evaluated; the check methods adjust them, Evaluate
		/// combines them, the loop writes them back to CurrentRow, and AddInCumulatives adds them
		/// into target rows.
		/// </summary>
		decimal CurrentQuantity;
		decimal CurrentBase;
		decimal CurrentOperator;
		decimal CurrentResult;
		
		/// <summary>
		/// Wage type IDs resolved in the constructor; each stays 0 when its lookup finds no row,
		/// and IdTypePay &lt;= 0 prevents the second pass.
		/// </summary>
		int IdTypeBrut;
		int IdTypeNet;
		int IdTypePay;
		/// <summary>
		/// Sums of the results of the rows with those three IDs in the current pass; they decide
		/// whether and how a second pass runs.
		/// </summary>
		decimal AmountTypeBrut;
		decimal AmountTypeNet;
		decimal AmountTypePay;
        #endregion

		/// <summary>
		/// Pass mode of the calculation loop: 0 on the first pass, 1 when no further pass is
		/// needed, 2 for a second pass without the insurance, limit and 6x checks, and 3 for a
		/// second pass that always writes MinMax.
		/// </summary>
		int PaySlipNormalAkontoNuller;

		#region GLOBALS
		/// <summary>
		/// Sets the dates (dateCreationFrom, dateCreationTo)
		/// </summary>
		public PaySlipCreation(SalaryDataset pDs)
		{
			dsSalary = pDs;
			strCurrentPeriod = Globals.Mandate.Period;
			// Contributions must be filled for the period before the Contributions object is built
			// from that table further down.
			dsSalary.FillContributionsTableByPeriod(Globals.Mandate.Period);

			// The reader, the calculation table and the view are created once per instance and
			// shared by every employee calculated with it.
			drSalaryReader = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language);
			dtCalculation = new SalaryDataset.CreationDataTable();
			viewCalculation = new DataView();
			oContribution = new Contributions(dsSalary.Contributions, Globals.Mandate.Period);

			dateWithholdTaxFrom = DateTime.Parse("01." + dateCreationTo.Month.ToString() + "." + dateCreationTo.Year.ToString());
			dateWithholdTaxTo = dateCreationTo;


			#region GET ID TYPE BRUTTO. NETTO, PAY
			DataView viewIDs = new DataView();
			viewIDs.Table = dsSalary.WageTypes;
			// The loop below keeps the ID of the last wage type with classification '40'; with no
			// match IdTypeBrut stays 0, and the lookups chained on it then find nothing either.
			viewIDs.RowFilter = dsSalary.WageTypes.ClassificationColumn.ColumnName + " = '40'";

			foreach (DataRowView drvIDs in viewIDs)
			{
				IdTypeBrut = (int)drvIDs[ dsSalary.WageTypes.WageTypeIDColumn.ColumnName ];
			}

			viewIDs.Table = dsSalary.WageTypeCumulations;
			// The Cumulative column of a cumulation row holds the target wage type ID, so this
			// follows the cumulation of IdTypeBrut into wage type number '6100'.
			viewIDs.RowFilter = dsSalary.WageTypeCumulations.WageTypeIDColumn.ColumnName + " = " + IdTypeBrut.ToString() + " AND WageTypeNumber = '6100'";

			foreach (DataRowView drvIDs in viewIDs)
			{
				IdTypeNet = (int)drvIDs[ dsSalary.WageTypeCumulations.CumulativeColumn.ColumnName ];
			}

			// The next link in the chain: the cumulation of IdTypeNet into wage type number '6510'
			// gives IdTypePay.
			viewIDs.RowFilter = dsSalary.WageTypeCumulations.WageTypeIDColumn.ColumnName + " = " + IdTypeNet.ToString() + " AND WageTypeNumber = '6510'";

			foreach (DataRowView drvIDs in viewIDs)
			{
				IdTypePay = (int)drvIDs[ dsSalary.WageTypeCumulations.CumulativeColumn.ColumnName ];
			}
			#endregion
		}
		

		/// <summary>
		/// Clear creation.
		/// </summary>
		public void ClearCreation()
		{
			// The only place calculation rows are removed in bulk; without it rows of earlier
			// employees stay, and a repeated employee reuses its existing rows, found by wage type
			// number.
			dtCalculation.Clear();
		}

	
		/// <summary>
		/// Get the calculated CALLARELAll dataview
		/// </summary>
		/// <returns>Returns the calculated CALLARELAll view</returns>
		public DataView GetCalculation()
		{
			// Clearing the filter exposes the rows of every employee calculated since
			// ClearCreation, not only the last one; the next CalculateForEmployee sets the
			// employee filter again.
			viewCalculation.RowFilter = String.Empty;
			return viewCalculation;
		}

	
	
		/// <summary>
		/// Get the Calculation for the selected Employee
		/// </summary>
		/// <param name="pEmployeeId">EmployeeId</param>
		/// <param name="pCreationDate">Payment date</param>
		public void CalculateForEmployee(int pEmployeeId, DateTime pCreationDate)
		{
			// Starts in mode 0; the loop below runs at most two passes, since the second pass
			// always leaves through the break at the end.
			PaySlipNormalAkontoNuller = 0;
			do
			{
				#region SAY WHAT THINGS MUST BE SHOW

				// Every row added in this call is stamped with this valuta date by
				// AddRowInCalculation.
				dateValuta = pCreationDate;

				lMustInformWithHoldError = true;
				lMustInformNoWithHoldDefined = true;
				#endregion

				#region DELETE OLD CALCULATION FOR EMPLOAYEE IF TWO ROW

				// The totals must start at 0 in each pass, because the decision after the first
				// pass compares them.
				AmountTypeBrut = 0;
				AmountTypeNet = 0;
				AmountTypePay = 0;

				// On the second pass, the employee's rows from the first pass are deleted so they
				// are rebuilt from scratch; rows never accepted are removed outright by Delete.
				if( PaySlipNormalAkontoNuller != 0)
				{
					foreach(DataRow drCalc in dtCalculation.Select( "EmployeeId = " + iCurrentEmployeeId.ToString()) )
					{
						drCalc.Delete();
					}
				}
				#endregion

			

				#region GET DETAILS OF EMPLOYEE AND ADJUST DATES
				// Reloads the employee's details, so the mutation tables read below reflect this
				// employee and not the previous one.
				dsSalary.FillEmployeeDetails(pEmployeeId);

				// sometimes change job while changeperiod then there is one history to much //
				int i = dsSalary.EmployeesMutations.Count - 1;
				// strCalculationPeriod here still holds the value from the previous call (null on
				// the first call), so the trim only happens when that earlier employee used the
				// current period.
				if ( i > 0
					&& strCalculationPeriod == strCurrentPeriod 
					&& (dsSalary.EmployeesMutations[i].IsToDateNull() || dsSalary.EmployeesMutations[i].ToDate < Globals.Mandate.StartDate ) )
				{
                    dsSalary.EmployeesMutations[i].Delete();
					dsSalary.EmployeesMutations.AcceptChanges();
				}

				// Loads the employee's variable data, including the EmployeesWageTypes rows read
				// further down.
				dsSalary.FillVariableDataByEmployee(pEmployeeId);

				iCurrentEmployeeId = pEmployeeId;
				SalaryDataset.EmployeesRow drEmployees = dsSalary.Employees.FindByEmployeeIDPeriod(pEmployeeId,Globals.Mandate.Period);

				// check if retired
				if (drEmployees.IsRetireDateNull())
				{
					strCalculationPeriod = strCurrentPeriod;
				}
				else if (drEmployees.RetireDate > Globals.Mandate.StartDate)
				{
					strCalculationPeriod = strCurrentPeriod;
				}
				else
				{
					// Retired before the mandate start: the calculation uses the previous year, as
					// a string of the form YY0101YY1231 built from the last two digits of that
					// year.
					strCalculationPeriod = (Globals.Mandate.StartDate.Year - 1).ToString().Substring(2) + "0101" + (Globals.Mandate.StartDate.Year - 1).ToString().Substring(2) + "1231";
				}

				// EmployeesMutations[0] must exist here; its suffix is stamped on every new row of
				// this employee.
				iCurrentSuffix = dsSalary.EmployeesMutations[0].Suffix;
				// Entries are loaded for the chosen calculation period, which may be the previous
				// year.
				dsSalary.FillWageTypesCumulations();
				dsSalary.FillEntriesForEmployee( pEmployeeId, strCalculationPeriod );

				// convert wagetypes when changing year
				if(strCalculationPeriod != strCurrentPeriod)
				{
					// Previous-year entries refer to previous-year wage type IDs; this view sorted
					// on idOld maps each to its current-period ID.
					DataView dvWageTypeIdConverter = new DataView( drSalaryReader.GetWageTypeIdConvertionWithCurrentPeriod(strCalculationPeriod) );
					dvWageTypeIdConverter.Sort = "idOld";
					dsSalary.Entries.BeginLoadData();
					foreach( SalaryDataset.EntriesRow drEntriesRow in dsSalary.Entries)
					{
						// Entries with a mapping are moved to the current employee ID, wage type
						// and period, so later filters on current IDs find them.
						int foundid = dvWageTypeIdConverter.Find(drEntriesRow.WageTypeID);
						if (foundid >= 0)
						{
							drEntriesRow.WageTypeID = (int)dvWageTypeIdConverter[foundid]["idCurrent"];
							drEntriesRow.EmployeeID = iCurrentEmployeeId;
							drEntriesRow.Period = strCurrentPeriod;
						}
						else
						{
							// Entries without a current wage type are deleted; Delete only marks
							// loaded rows, so the foreach keeps going, and AcceptChanges below
							// removes them.
							drEntriesRow.Delete();
						}
					}
					dsSalary.Entries.EndLoadData();
					dsSalary.Entries.AcceptChanges();
					// Adds the employee's current-period entries on top of the converted
					// previous-year ones.
					dsSalary.Entries.Merge(dsSalary.TAEntries.GetDataByEmployeeIdPeriod(strCurrentPeriod, pEmployeeId));
					// Replaces the mutations with those of the previous period, relabelled with
					// the current employee ID and period so lookups by current period still find
					// them.
					DataTable dt = drSalaryReader.GetEmployeesMutationsForPeriod(drEmployees.EmployeeNumber,strCalculationPeriod);
                    foreach (DataRow row in dt.Rows)
                    {
						row[ dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName ] = iCurrentEmployeeId;
						row[ dsSalary.EmployeesMutations.PeriodColumn.ColumnName ] = strCurrentPeriod;
					}
					// Clearing before Merge leaves only the previous-period mutations in the
					// table.
					dsSalary.EmployeesMutations.Clear();
					dsSalary.EmployeesMutations.Merge(dt);
				}

				// The creation span runs from 1 January of the payment year to the last day of the
				// payment month; for example, any payment date in April gives 1 January to 30
				// April.
				dateCreationFrom = DateTime.Parse("01.01." + pCreationDate.Year.ToString());
				dateCreationTo = new DateTime( pCreationDate.Year, pCreationDate.Month, DateTime.DaysInMonth( pCreationDate.Year, pCreationDate.Month ) );

				// When the previous year is calculated, the span moves back one year, so
				// classification codes 3 and 4 and the limit proration refer to that year.
				if(strCurrentPeriod != strCalculationPeriod)
				{
					dateCreationTo = dateCreationTo.AddYears(-1);
					dateCreationFrom = dateCreationFrom.AddYears(-1);
				}
				#endregion
			
				#region GET DATA AND CALCULATE
				// The view is keyed on WageTypeNumber, which AddRowInCalculation uses with Find,
				// and filtered to this employee, so positions count only this employee's rows.
				viewCalculation.Table = dtCalculation;
				// Because rows are evaluated in WageTypeNumber order, a row that reads another
				// row's values sees them only if that row sorts earlier.
				viewCalculation.Sort = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;
				viewCalculation.RowFilter = dsSalary.Creation.EmployeeIdColumn.ColumnName + " = " + iCurrentEmployeeId.ToString();

				// get historical yearly figures //

				DataView viewWageType = new DataView();
				viewWageType.Table = dsSalary.WageTypes;
				// Every wage type with an insurance category gets a row with quantity 1, so
				// insurance rows are calculated even when the employee has no wage entry for them.
				viewWageType.RowFilter = dsSalary.WageTypes.InsuranceCategoryColumn.ColumnName + " is not null";
				foreach (DataRowView drvWageType in viewWageType)
				{
					int index = AddRowInCalculation( dsSalary.WageTypes.FindByWageTypeIDPeriod( (int)drvWageType[dsSalary.WageTypes.WageTypeIDColumn.ColumnName], strCurrentPeriod) );
					// Quantity 1 marks the row for evaluation; the main loop skips rows with
					// quantity 0.
					viewCalculation[index][dsSalary.Creation.QuantityColumn.ColumnName] = 1;
				}

				// get employee wages  //
				foreach (DataRow drEmployeeWage in dsSalary.EmployeesWageTypes)
				{
					// Adding an employee wage type that already has a row reuses that row and
					// overwrites its quantity and base.
					int index = AddRowInCalculation( dsSalary.WageTypes.FindByWageTypeIDPeriod( (int)drEmployeeWage[dsSalary.WageTypes.WageTypeIDColumn.ColumnName], strCurrentPeriod) );
					viewCalculation[index][dsSalary.Creation.QuantityColumn.ColumnName] = (decimal)drEmployeeWage[dsSalary.EmployeesWageTypes.QuantityColumn.ColumnName];
					viewCalculation[index][dsSalary.Creation.BaseColumn.ColumnName] = (decimal)drEmployeeWage[dsSalary.EmployeesWageTypes.BaseColumn.ColumnName];
				}

				// calculate //
				iCurrentViewPosition = 0;
				// The count is read on every iteration, because rows can be deleted inside the
				// loop and AddInCumulatives can add rows to the view.
				while(iCurrentViewPosition < viewCalculation.Count)
				{
					CurrentBase = 0;
					CurrentOperator = 0;
					CurrentResult = 0;
					MinMaxCurrent = 0;
					MinMaxCurrentBase = 0;
					MinMaxToWrite = 0;
					MinMaxToWriteBase = 0;

					// Evaluate reads the same row through iCurrentViewPosition, so CurrentRow and
					// the position have to point to the same row.
					CurrentRow = viewCalculation[iCurrentViewPosition].Row as SalaryDataset.CreationRow;
					// Quantity 0 means nothing to calculate; the row keeps its stored values and
					// is left out of the cumulations.
					if ( CurrentRow.Quantity == 0 )
					{
						iCurrentViewPosition ++;
						continue;
					}

					CurrentQuantity = CurrentRow.Quantity;
					
					// Null classification and category become empty strings, so the switches and
					// StartsWith checks below can run without null checks.
					if ( CurrentRow.IsClassificationNull() == true )
					{
						CurrentRow.Classification = string.Empty;
					}
				
					if ( CurrentRow.IsInsuranceCategoryNull() == true)
					{
						CurrentRow.InsuranceCategory = string.Empty;
					}

					// The order matters: code 1 replaces CurrentBase with a value from the base
					// wage type (or 0), code 2 may zero it, codes 3 and 4 add last-month and
					// previous-year figures, and the row's own Base is added last.
					CheckClassCode1();
					CheckClassCode2();
					CheckClassCode3();
					CheckClassCode4();
					// For example, a BB row whose base wage type row has Base 4000 and whose own
					// Base is 200 ends up with CurrentBase 4200.
					CurrentBase += CurrentRow.Base;
					// The row's own operator is taken first; CheckCategory may then replace it
					// with a contribution rate.
					CurrentOperator = CurrentRow.Operator;

					// Sets Min, Max and the operator from the contribution rates for the row's
					// insurance category, or zeroes them when no rate applies.
					CheckCategory();

					// skip if assurance free or not given //
					if ( CurrentRow.InsuranceCategory.StartsWith("BVG") 
						|| CurrentRow.InsuranceCategory.StartsWith("KTG") 
						|| CurrentRow.InsuranceCategory.StartsWith("UVGZ") 
						|| CurrentRow.InsuranceCategory.StartsWith("ALV2EE") )
					{
						// A deleted row leaves the view, so the same position now holds the next
						// row, which is why the position is not advanced before continue.
						if ( CurrentRow.Operator == 0 )
						{
							CurrentRow.Delete();
							continue;
						}
					}
							
					if ( CurrentRow.InsuranceCategory.StartsWith("BVG") )
					{
						// A BVG row is also dropped when it has no classification and neither a
						// base nor a stored result.
						if ( CurrentRow.Operator == 0 || (CurrentRow.Base == 0 && CurrentRow.Result == 0 && CurrentRow.Classification == string.Empty) )
						{
							CurrentRow.Delete();
							continue;
						}

					}

					// Mode 2 skips the withholding, limit and 6x handlers, so the row is evaluated
					// with the base and operator collected so far.
					if ( PaySlipNormalAkontoNuller != 2 )
					{
						CheckClassInsurance();
						CheckInsuranceMinMax();
						CheckClass6xMinMax();
					}
					// Evaluate works on the current values only; the row itself is updated from
					// them just below.
					CurrentResult = Evaluate();
					//if paying less than deducting LI then no ALV1 and FAK
					if (CurrentRow.Classification == "32" && dsSalary.EmployeesMutations[0].ALVCode == "2" || CurrentRow.Classification == "33" && dsSalary.EmployeesMutations[0].UVGCode == "2")
					{
						CurrentResult = 0;
					}

					// MinMaxToWrite is only set by CheckInsuranceMinMax, when earlier carried
					// amounts are added back under the limit.
					if ( MinMaxToWrite != 0 ) CurrentRow.MinMax = MinMaxToWrite;
					// This overwrites the value from the line above whenever MinMaxToWriteBase is
					// non-zero; in mode 3 it is always written, even as 0 minus CurrentBase.
					if ( MinMaxToWriteBase != 0 || PaySlipNormalAkontoNuller == 3) CurrentRow.MinMax = MinMaxToWriteBase - CurrentBase;
					// The row's stored values are replaced by the working values, so the stored
					// base and operator are the ones Evaluate actually used.
					CurrentRow.Quantity = CurrentQuantity;
					CurrentRow.Base = CurrentBase;
					CurrentRow.Operator = CurrentOperator;
					CurrentRow.Result = CurrentResult;
					// The result is added into every cumulation target; targets that sort after
					// this row are reached later in this same loop, with the added amounts.
					AddInCumulatives();
					// A row can match more than one ID; each total collects the results of its own
					// wage type.
					if (CurrentRow.WageTypeID == IdTypeBrut)
					{
						AmountTypeBrut += CurrentRow.Result;
					}
					if (CurrentRow.WageTypeID == IdTypeNet)
					{
						AmountTypeNet += CurrentRow.Result;
					}
					if (CurrentRow.WageTypeID == IdTypePay)
					{
						AmountTypePay += CurrentRow.Result;
					}
					iCurrentViewPosition ++;
				}
			   #endregion

				#region RECALCULATION WITH OTHER PARAMETER	
				// Stops after the second pass, and stops after the first pass when no pay wage
				// type was found.
				if( PaySlipNormalAkontoNuller != 0 || IdTypePay <= 0)
				{
					break;
				}
				// Mode 1 ends the do-while loop, so a non-zero gross total needs only one pass.
				PaySlipNormalAkontoNuller = 1;
				// With zero gross, equal net and pay totals start a mode 3 pass, while unequal
				// ones start a mode 2 pass.
				if ( AmountTypeBrut.Equals(0) )
				{
					if ( AmountTypeNet == AmountTypePay )
					{
						PaySlipNormalAkontoNuller = 3;
					}
					else
					{
						PaySlipNormalAkontoNuller = 2;
					}
				}
				#endregion

			} while(PaySlipNormalAkontoNuller != 1);
		}

		/// <summary>
		/// Check the possibility of the record of a date with regards to the real salaries.
		/// </summary>
		public int CheckIfDatePossible(DateTime pDate, int pEmployeeId)
		{
			/*   returns :
					0                ok
					1                date is before employment 
					2                previous period already closed
					3                previous period not yet closed but check first if current last registration is not anyway in previous period
					4                valutatag not in final period
			*/

			DateTime dtEntryDate = dsSalary.Employees.FindByEmployeeIDPeriod(pEmployeeId, dsSalary.Period).EntryDate;
			
			// entry date must be smaller
			if (pDate < new DateTime(dtEntryDate.Year, dtEntryDate.Month, 1))
			{
				// Compared with the first of the entry month, so any day of the entry month passes
				// this check.
				return 1;
			}

			// period already closed //
			DateTime dtLastDate = drSalaryReader.GetLastRegistrationDateForEmployee(pEmployeeId, pDate.AddDays(-1), true);
			// 2 when pDate is on or before the last registration date the reader returns with flag
			// true for the day before pDate.
			if (pDate.CompareTo(dtLastDate) <= 0)
			{
				return 2;
			}
			
			// period maybe already closed //
			dtLastDate = drSalaryReader.GetLastRegistrationDateForEmployee(pEmployeeId, pDate.AddDays(-1), false);
			// 3 when pDate is at least 45 days after the last registration read with flag false
			// and is not in the entry month; for example, 1 April against a last registration of 1
			// February gives 15 February, which is not before 1 February, so 3 is returned
			// (non-leap year).
			if (pDate.AddDays(-45).CompareTo(dtLastDate) >= 0 && dtEntryDate.Month != pDate.Month )
			{
				return 3;
			}

			// period maybe already closed //
			//   if in the next period registration new mutations no add in past
			//   but if in the period no registration go back to last period
			dtLastDate = drSalaryReader.GetLastRegistrationDateForEmployee(pEmployeeId, pDate.AddMonths(-1), false);
			// Only the month numbers are compared, not the years: 4 when the last registration
			// found from one month before pDate falls in pDate's month.
			if ( pDate.Month == dtLastDate.Month)
			{
				return 4;
			}

			// 0 when none of the four checks applies.
			return 0;
		}
		#endregion
	  
		#region PRIVATE METHODS
		/// <summary>
		/// Add one row in calculation
		/// </summary>
		/// <param name="pRow">Row</param>
		/// <returns>Row Position</returns>
		private int AddRowInCalculation(DataRow pRow)
		{
			// pRow is indexed by the view's sort column name (WageTypeNumber), so Find looks up
			// this employee's row with the same wage type number; with duplicates Find returns one
			// of them.
			int index = viewCalculation.Find(pRow[viewCalculation.Sort]);

			// -1 means this employee has no row for the wage type yet, so one is built from pRow.
			if (index == -1)
			{
				SalaryDataset.CreationRow newRowCalc = dtCalculation.NewCreationRow();
				// Only columns that exist in the creation table by the same name are copied; an
				// exception while copying a column is swallowed and that column keeps its default.
				foreach (DataColumn dc in pRow.Table.Columns)
				{
					try
					{
						if (newRowCalc.Table.Columns.Contains(dc.ColumnName))
						{
							newRowCalc[dc.ColumnName] = pRow[dc.ColumnName];
						}
					}
					catch (Exception)
					{ }
				}
				// These fields are set after the copy so that values from pRow cannot overwrite
				// them; EmployeeId must match the view filter for the new row to become visible.
				newRowCalc.EmployeeId = iCurrentEmployeeId;
				newRowCalc.Suffix = iCurrentSuffix;
				newRowCalc.Valuta = dateValuta;
				newRowCalc.Period = Globals.Mandate.Period;
				newRowCalc.UserID = Globals.Mandate.User.UserID;
				newRowCalc.MutationDate = DateTime.Today;
				dtCalculation.AddCreationRow(newRowCalc);
			}

			// Find runs again because adding a row shifts positions in the sorted view; the
			// returned index points to the new or existing row.
			return viewCalculation.Find(pRow[viewCalculation.Sort]);
		}

		/// <summary>
		/// Checks the classification Code1
		/// </summary>
		private void CheckClassCode1()
		{
			//-------------------------------------- class code = 1 ---------------------------------------------

			if ( CurrentRow.IsBaseWageTypeNull() )
			{
				// Without a base wage type, whatever the loop reset CurrentBase to is replaced by
				// 0, and only the row's own Base is added later.
				CurrentBase = 0;
			}
			else
			{
				// fill one create row with basewagetypes
				SalaryDataset.CreationRow drBase  =  dtCalculation.FindByEmployeeIdWageTypeID(iCurrentEmployeeId, CurrentRow.BaseWageType)  ;
				// When the base wage type has no calculation row for this employee, a zeroed row
				// that is never added to a table is used, so every case below reads 0.
				if ( drBase ==  null )
				{
					drBase = dsSalary.Creation.NewCreationRow();
					drBase.Quantity = 0;
					drBase.Base = 0;
					drBase.Operator = 0;
					drBase.Result = 0;
					drBase.WageTypeID = CurrentRow.BaseWageType;
				}
				#region CALCULATE BASE
				// filter variables //
				DataView view = new DataView(dsSalary.Entries);			
				// Entries are sorted by valuta date; only the C and S cases below use this view.
				view.Sort = dsSalary.Entries.ValutaColumn.ColumnName;
				string sClassMod = CurrentRow.Classification;
					
				// C sums all entries of the base wage type; S sums only entries with the current
				// suffix. Other classifications leave the view unfiltered and do not read it.
				if ( sClassMod.StartsWith("C") )
				{
					view.RowFilter = dsSalary.Entries.WageTypeIDColumn.ColumnName + " = " + drBase.WageTypeID.ToString();
				}
				else if ( sClassMod.StartsWith("S") )
				{
					view.RowFilter = dsSalary.Entries.WageTypeIDColumn.ColumnName + " = " + drBase.WageTypeID.ToString() + " and " + dsSalary.Entries.SuffixColumn.ColumnName + " = " + iCurrentSuffix.ToString();
				}
					
				// Sum accumulator for the C and S cases; it starts at 0, so with no matching
				// entries CurrentBase becomes 0.
				decimal tempDecimal = 0;

				// N cases replace the quantity, B cases the base, each with the chosen field of
				// the base wage type row; that row holds values computed earlier in this pass only
				// if it sorts before the current row.
				switch(sClassMod)
				{
					case "NN": // quantity //
						CurrentQuantity = drBase.Quantity;
						break;
					case "NB": // base //
					case "76": // base //
						CurrentQuantity = drBase.Base;
						break;
					case "NF": // factor //
						CurrentQuantity = drBase.Operator;
						break;
					case "NR": // result //
						CurrentQuantity = drBase.Result;
						break;
					// For example, BR with a base wage type row whose Result is 3500 sets
					// CurrentBase to 3500, before the row's own Base is added.
					case "BN": // quantity //
						CurrentBase = drBase.Quantity;
						break;
					case "BB": // base //
						CurrentBase = drBase.Base;
						break;
					case "BF": // factor //
						CurrentBase = drBase.Operator;
						break;
					case "BR": // result //
						CurrentBase = drBase.Result;
						break;
					// Entries rows are read by the Creation column names, so these cases rely on
					// both tables naming Quantity, Base, Operator and Result the same.
					case "CN": // sum of Quantity
					case "SN":
						foreach (DataRowView drv in view)
						{
							tempDecimal += (decimal)drv [dsSalary.Creation.QuantityColumn.ColumnName];
						}
						CurrentBase = tempDecimal;
						break;
					case "CB": // sum of Base
					case "SB":
						foreach (DataRowView drv in view)
						{
							tempDecimal += (decimal)drv [dsSalary.Creation.BaseColumn.ColumnName];
						}
						CurrentBase = tempDecimal;
						break;
					case "CF": // sum of Factor
					case "SF":
						foreach (DataRowView drv in view)
						{
							tempDecimal += (decimal)drv [dsSalary.Creation.OperatorColumn.ColumnName];
						}
						CurrentBase = tempDecimal;
						break;
					case "CR": // sum of result
					case "SR":
						foreach (DataRowView drv in view)
						{
							tempDecimal += (decimal)drv [dsSalary.Creation.ResultColumn.ColumnName];
						}
						CurrentBase = tempDecimal;
						break;
					case "77": // base for Holidays
					case "73":  // Auszahlung Gleitzeitguthaben -> Overzeit
					case "78":   // abzugeben Feiertage ->  themporay da viaggio 
						CurrentBase = drBase.Base;
						break;
					// Any other classification, including the empty string, takes the base wage
					// type's Result as the base.
					default:    // result //
						CurrentBase = drBase.Result;
						break;
				}
				#endregion
			}
		}
			
		/// <summary>
		/// Checks the classification Code2.
		/// </summary>
		private void CheckClassCode2()
		{
			//-------------------------------------- class code = 2 ---------------------------------------------
				
			// Salary paid to an X-35-Employee only subject to AHV and or ALV//
			switch(CurrentRow.Classification)
			{
				// Zeroing only the base keeps the row evaluated, but the result then comes out of
				// the quantity and operator alone.
				case "05":	// X-35 employees //
					if ( dsSalary.EmployeesMutations[0].AHVCode == "0" ) CurrentBase = 0;
					break;
				case "32":	// X-35 employees //
					if ( dsSalary.EmployeesMutations[0].ALVCode == "0" ) CurrentBase = 0;
					break;
				case "33":  // X-35 employees //
					// For 33, code 0 zeroes the base and any code other than 0 or 1 zeroes the
					// quantity, which the loop writes back to the row.
					if ( dsSalary.EmployeesMutations[0].UVGCode == "0" ) CurrentBase = 0;
					else if ( dsSalary.EmployeesMutations[0].UVGCode != "1" ) CurrentQuantity = 0;
					break;
			}
		}
			
		/// <summary>
		/// Checks the classification code3.
		/// </summary>
		private void CheckClassCode3()
		{
			//-------------------------------------- class code = 3 ---------------------------------------------
			string dummyClassCode3 = string.Empty;

			// calculate last year //
			string strEmployeeNumber = dsSalary.EmployeesMutations[0].EmployeesRowParent.EmployeeNumber;

			// check class code 3 //
			if ( CurrentRow.IsBaseWageTypeNull() == false )
			{
				// The wage type number of the base wage type, looked up in dsSalary.Period, is
				// used for the history query when one exists.
				SalaryDataset.WageTypesRow EmplWrRow = dsSalary.WageTypes.FindByWageTypeIDPeriod(CurrentRow.BaseWageType,dsSalary.Period);
				if( EmplWrRow != null ) dummyClassCode3 = EmplWrRow.WageTypeNumber;
			}

			// Without a base wage type number, the row's own wage type number is used.
			if ( dummyClassCode3 == string.Empty ) dummyClassCode3 =  CurrentRow.WageTypeNumber ;

				// Only the L classifications add a figure; all other classifications leave
				// CurrentBase unchanged.
				switch(CurrentRow.Classification)
				{
						// quantity last month //
					case "LN":
						// The chosen column of the employee's last registered entry for that wage
						// type number is added to the base built so far.
						CurrentBase += drSalaryReader.GetLastRegistered( dummyClassCode3, 
							strEmployeeNumber, 
							dsSalary.Entries.QuantityColumn.ColumnName );
						break;
						// base last month //
					case "LB":
						CurrentBase += drSalaryReader.GetLastRegistered( dummyClassCode3, 
							strEmployeeNumber, 
							dsSalary.Entries.BaseColumn.ColumnName );
						break;
						// factor last month //
					case "LF":
						CurrentBase += drSalaryReader.GetLastRegistered( dummyClassCode3, 
							strEmployeeNumber, 
							dsSalary.Entries.OperatorColumn.ColumnName );
						break;
						// result last month //
					case "LR":
						CurrentBase += drSalaryReader.GetLastRegistered( dummyClassCode3, 
							strEmployeeNumber, 
							dsSalary.Entries.ResultColumn.ColumnName );
						break;
				}
			}
		
		/// <summary>
		/// Checks the classification code4.
		/// </summary>
		private void CheckClassCode4()
		{
			//-------------------------------------- class code = 4 ---------------------------------------------
			string dummyClassCode4 = string.Empty;
				
			// calculate yearly result
			string strEmployeeNumber = dsSalary.EmployeesMutations[0].EmployeesRowParent.EmployeeNumber;

			// check class code 4 //
			if ( CurrentRow.IsBaseWageTypeNull() == false )
			{
				// Same choice of wage type number as in CheckClassCode3.
				SalaryDataset.WageTypesRow EmplWrRow = dsSalary.WageTypes.FindByWageTypeIDPeriod(CurrentRow.BaseWageType, dsSalary.Period);
				if( EmplWrRow != null ) dummyClassCode4 = EmplWrRow.WageTypeNumber;
			}

			// Without a base wage type number, the row's own wage type number is used.
			if ( dummyClassCode4 == string.Empty ) dummyClassCode4 =  CurrentRow.WageTypeNumber;

			switch( CurrentRow.Classification )
			{
				// quantity year//
				case "PN":
					// The year passed is the one before dateCreationFrom, so when the previous
					// year is being calculated, this reads the year before that.
					CurrentBase += drSalaryReader.GetLastRegisteredPreviousYear( dummyClassCode4, 
						strEmployeeNumber, 
						dsSalary.Entries.QuantityColumn.ColumnName,
						dateCreationFrom.Year - 1);
					break;
					// base year //
				case "PB":
					CurrentBase += drSalaryReader.GetLastRegisteredPreviousYear( dummyClassCode4, 
						strEmployeeNumber, 
						dsSalary.Entries.BaseColumn.ColumnName,
						dateCreationFrom.Year - 1);
					break;
					// factor year //
				case "PF":
					CurrentBase += drSalaryReader.GetLastRegisteredPreviousYear( dummyClassCode4, 
						strEmployeeNumber, 
						dsSalary.Entries.OperatorColumn.ColumnName,
						dateCreationFrom.Year - 1);
					break;
					// result  year //
				case "PR":
					CurrentBase += drSalaryReader.GetLastRegisteredPreviousYear( dummyClassCode4, 
						strEmployeeNumber, 
						dsSalary.Entries.ResultColumn.ColumnName,
						dateCreationFrom.Year - 1);
					break;
			}
		}

		/// <summary>
		/// Determines whether [is withhold tax activ].
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [is withhold tax activ]; otherwise, <c>false</c>.
		/// </returns>
		private bool IsWithholdTaxActiv()
		{
			// Active only when the category is not "0" and a non-blank code is set on the first
			// mutation.
			if ( (dsSalary.EmployeesMutations[0].WithHoldCat != "0") && (dsSalary.EmployeesMutations[0].WithHoldCode.Trim() != String.Empty) )
			{
				return true;
			}
			return false;
		}
			
		/// <summary>
		/// Sets the category.
		/// </summary>
		/// <param name="pCategory">The category.</param>
		/// <param name="pUseValueSecond">if set to <c>true</c> [use value second].</param>
		private void SetCategory(Contribution pCategory, bool pUseValueSecond)
		{
			// Without a contribution, Min, Max and the operator are all 0, which removes BVG, KTG,
			// UVGZ and ALV2EE rows in the main loop.
			if ( pCategory == null )
			{
				CurrentRow.Max = 0;
				CurrentRow.Min = 0;
				CurrentRow.Operator = 0;
				CurrentOperator = 0;
				return;
			}

			// Min and Max are stored on the row, where CheckInsuranceMinMax and CheckClass6xMinMax
			// read them.
			CurrentRow.Max = pCategory.Max;
			CurrentRow.Min = pCategory.Min;
			// The rate is negated so the contribution comes out as a deduction; for example, a
			// Value of 5.3 gives operator -5.3.
			if ( pUseValueSecond == true)
			{
				CurrentRow.Operator = decimal.Negate(pCategory.ValueSecond);
				CurrentOperator = decimal.Negate(pCategory.ValueSecond);
				return;
			}

			// Row and working operator are both set, because the main loop writes CurrentOperator
			// back to the row after Evaluate.
			CurrentRow.Operator = decimal.Negate(pCategory.Value);
			CurrentOperator = decimal.Negate(pCategory.Value);
		}		

		/// <summary>
		/// Checks the category.
		/// </summary>
		private void CheckCategory()
		{
			// check category //
			if ( CurrentRow.IsInsuranceCategoryNull() == true || CurrentRow.InsuranceCategory.Trim() == string.Empty)
			{
				return;
			}

			// Read before the try, so the catch below can name the employee in its message.
			SalaryDataset.EmployeesRow EmplRow = dsSalary.Employees.FindByEmployeeIDPeriod(iCurrentEmployeeId,strCurrentPeriod);
			

			try
			{
				Contribution contribution;
				// A missing mutation row makes the member access below throw, which the catch
				// turns into a message and zeroed rates.
				SalaryDataset.EmployeesMutationsRow actualRow = dsSalary.EmployeesMutations.FindByEmployeeIDSuffixPeriod(CurrentRow.EmployeeId, iCurrentSuffix, strCurrentPeriod);
				switch( CurrentRow.InsuranceCategory.Trim() )
				{
					// Unfallversicherung BUV / NBUV //
					case "BUV":
					case "NBUV":
						// The code is the category followed by the employee's UVG category.
						contribution = oContribution.GetByCode( CurrentRow.InsuranceCategory.Trim() + actualRow.UVGCat );
						SetCategory(contribution, false);
						break;
						// Berufliche Vorsorge BVG //
					case "BVG":
						// A BVG row without a code is left with its current Min, Max and operator;
						// SetCategory is not called.
						if (actualRow.IsBVGCodeNull() || actualRow.BVGCode.Trim() == string.Empty)
						{
							contribution = null;
						}
						else
						{
							// A BVG row without a classification gets operator 1, so it passes the
							// operator checks in the main loop without a contribution lookup.
							if (CurrentRow.Classification.Trim() == string.Empty)
							{
								CurrentRow.Operator = 1;
								CurrentOperator = 1;
							}
							else
							{
								contribution = oContribution.GetByCode("BVG" + actualRow.BVGCode);
								SetCategory(contribution, false);
							}
						}
						break;
						// Krankentaggeldversicherung KTG //
					case "KTG":
						if (actualRow.IsKTGCodeNull() || actualRow.KTGCode.Trim() == string.Empty)
						{
							contribution = null;
						}
						else
						{
							contribution = oContribution.GetByCode("KTG" + actualRow.KTGCode);
						}
						// For KTG and UVGZ, the second rate is used when the employee's Sex is
						// "F".
						SetCategory(contribution, EmplRow.Sex == "F");
						break;
						// Unfallversicherung Zusatz UVGZ //
					case "UVGZ1":
						if (actualRow.IsUVGZCode1Null() || actualRow.UVGZCode1.Trim() == string.Empty)
						{
							contribution = null;
						}
						else
						{
							contribution = oContribution.GetByCode("UVGZ" + actualRow.UVGZCode1);
						}
						SetCategory(contribution, EmplRow.Sex == "F");
						break;
					case "UVGZ2":
						if (actualRow.IsUVGZCode2Null() || actualRow.UVGZCode2.Trim() == string.Empty)
						{
							contribution = null;
						}
						else
						{
							contribution = oContribution.GetByCode("UVGZ" + actualRow.UVGZCode2);
						}
						SetCategory(contribution, EmplRow.Sex == "F");
						break;
						//Familienzulagen //
					case "FAK":
						// Family allowance rates are looked up by the working canton of the
						// mutation.
						contribution = oContribution.GetByCode("FAK" + actualRow.WorkingCanton);
						SetCategory(contribution, false);
						break;
						//Kompensationszulage ALV //
					case "ALVFREE":
						// Min and Max come from the ALV1EE rate, but the operator is forced to 1
						// so the base passes through unchanged.
						contribution = oContribution.GetByCode("ALV1EE");
						SetCategory(contribution, false);
						CurrentRow.Operator = 1;
                        CurrentOperator = 1;
						break;
					default:
						// Unlike the cases above, the category is looked up untrimmed.
						contribution = oContribution.GetByCode( CurrentRow.InsuranceCategory );
						SetCategory(contribution, false);
						break;
				}
			}
			catch(Exception)
			{
				// The OK/Cancel choice is not read; the calculation continues with the zeroed
				// rates below.
				CALLARELMessageBox.Show( EmplRow.EmployeeNumber + ", " + EmplRow.LastName + " " + EmplRow.FirstName +"\n" + 
					Globals.Translator.TranslateMessage(GetType().ToString(), "CategoryMustBeChecked", Globals.Mandate.Language).Trim() +
					"\n" + 
					Globals.Translator.TranslationConstants(CurrentRow.InsuranceCategory, SalaryConstants.getInsuranceCategories()) +
					" " + 
					CurrentRow.WageTypeNumber.Trim(),
					MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
				CurrentRow.Max = 0;
				CurrentRow.Min = 0;
				CurrentRow.Operator = 0;
				CurrentOperator = 0;
			}
		}
		
		/// <summary>
		/// Checks the class insurance.
		/// </summary>
		private void CheckClassInsurance()
		{
			//PensionerBase
			//PensionerFreeAmount

			string oldFilter = viewCalculation.RowFilter;
			
			// Several cases below narrow viewCalculation.RowFilter and restore it before
			// returning, since the main loop's position depends on it.
			switch(CurrentRow.Classification)
			{
				// calculate halfyearly tax withholding //
				case "01":		// Quellensteuern
					// Sets the withholding window and the tax percent as the operator.
					SetWithholdingTax();
					break;
                    // Chagnamento aliquota per dipendenti con aliquota annuale
                case "46":		// Quellensteuern

                    // Thrown only once per pass and only when the row has a base; nothing in this
                    // class catches it, so it leaves CalculateForEmployee.
                    if (!IsWithholdTaxActiv() && lMustInformNoWithHoldDefined && CurrentRow.Base != 0)
                    {
                        // must inform that some code have no tax withholding defined
                        lMustInformNoWithHoldDefined = false;
                        throw new CALLAREL.Library.Potpourri.CALLARELErrorException(null, null);
                    }							
					
					break;

				case "48":     // Rettifica alliquota per dipendenti cn aliquata annuale     
                    string oldFilterInit = viewCalculation.RowFilter;
                    // Looks for a classification 47 row of this employee; the filter is restored
                    // on both branches before anything else runs.
                    viewCalculation.RowFilter = dsSalary.Creation.EmployeeIdColumn.ColumnName + " = " + iCurrentEmployeeId.ToString() + " AND " + dsSalary.Creation.ClassificationColumn.ColumnName + " = '47'";
                    // A 47 row with a code not ending in "fix%" selects the adjustment for the
                    // current month only; otherwise the yearly adjustment is used.
                    if (viewCalculation.Count > 0 && !(dsSalary.EmployeesMutations[0].WithHoldCode.Trim().EndsWith("fix%")))
                    {
                        viewCalculation.RowFilter = oldFilterInit;
                        SetWithholdingAdjustmentOnlyActualMonth();
                    }
                    else
                    {
                        viewCalculation.RowFilter = oldFilterInit;
                        GetWithholdingAdjustment();
					}
					break;
				case "63":		// half yearly paid to K-Lumpsum Taxpayers //
					// Uses the free amount left by an earlier 05 row with AHVCode 2 in the loop;
					// otherwise the value left from before.
					CurrentBase = PensionerFreeAmount;
					break;
				case "64":		// half yearly paid to K-Taxpayers //
					CurrentBase = PensionerBase;
					break;
				case "71":		// Bruttoertrag //
					// Takes the base of this employee's first 05 row, or 0 when there is none.
					viewCalculation.RowFilter = dsSalary.Creation.ClassificationColumn.ColumnName + " = '05' and " + oldFilter;
					if ( viewCalculation.Count != 0 )
					{
						CurrentBase = (decimal)viewCalculation[0][dsSalary.Creation.BaseColumn.ColumnName];
					}
					else
					{
						CurrentBase = 0;
					}
					viewCalculation.RowFilter = oldFilter;
					break;
				case "73":
					// Classification 73 keeps its base only when AHVCode is "0".
					if ( dsSalary.EmployeesMutations[0].AHVCode != "0" )
					{
						CurrentBase = 0;
					}
					break;
				case "75":		// half yearly paid to B-TaxPayers //
					// Takes the base of this employee's first 33 row, or 0 when there is none.
					viewCalculation.RowFilter = dsSalary.Creation.ClassificationColumn.ColumnName + " = '33' and " + oldFilter;
					if ( viewCalculation.Count != 0 )
					{
						CurrentBase = (decimal)viewCalculation[0][dsSalary.Creation.BaseColumn.ColumnName];
					}
					else
					{
						CurrentBase = 0;
					}
					viewCalculation.RowFilter = oldFilter;
					break;
			}
		}
		
		/// <summary>
		/// Checks the insurance min max.
		/// </summary>
		private void CheckInsuranceMinMax()
		{
			#region CHECK
			// Continues only for 32, 33 and 34, and for 05 with AHVCode 2; a 33 row with UVGCode
			// "0" returns as well.
			if ( !(CurrentRow.Classification == "32"  
				|| CurrentRow.Classification == "33" 
				|| CurrentRow.Classification == "34" 
				|| (CurrentRow.Classification == "05" && dsSalary.EmployeesMutations[0].AHVCode == "2"))
				|| (CurrentRow.Classification == "33" && dsSalary.EmployeesMutations[0].UVGCode == "0") )
			{
				return;
			}
			#endregion

			// Notes //
			//Freibetrag		->  Operator (also PensionerBase)
			//LI				->  Min
			//FAK				->  BAsis
			//ALVFREE			->  Min
			//Verdienst > 12	->  Max

			#region GLOBALS
			if ( CurrentRow.IsMinNull() ) CurrentRow.Min = 0;
			if ( CurrentRow.IsMaxNull() ) CurrentRow.Max = 0;

			DateTime dtFromDate;
			DateTime dtToDate;

			int yearMonths = 0;
			int yearDaysMonth1 = 0;
			int yearDaysMonth2 = 0;
			int yearDaysExtra = 0;
			decimal decimalValue;
			decimalValue = 0;
			// Original CurrentBase is kept in decimalValue later; MinMaxToWriteBase starts at 0
			// for each row.
			MinMaxToWriteBase = 0;
			yearMonths = 0;
			yearDaysExtra = 0;

			// get all information //
			DataView viewSuffix = new DataView(dsSalary.EmployeesMutations);
			// Mutations are walked in ascending suffix order, which the adjacency checks between
			// neighbouring rows below depend on.
			viewSuffix.Sort = dsSalary.EmployeesMutations.SuffixColumn.ColumnName;
			#endregion

			switch(CurrentRow.Classification)
			{
					// X-35-Salary
				case "05":
					if ( dsSalary.EmployeesMutations[0].AHVCode == "2" )
					{
						// With AHVCode 2, all suffixes with that code from the entry date onward
						// take part in the limit period.
						viewSuffix.RowFilter = GetSuffixFilter(
							dsSalary.EmployeesMutations.AHVCodeColumn.ColumnName + " = '" + dsSalary.EmployeesMutations[0].AHVCode + "'",
							true, false);
					}
					else
					{
						// Otherwise only the first mutation's suffix is used.
						viewSuffix.RowFilter = dsSalary.EmployeesMutations.SuffixColumn.ColumnName + " = " +
							dsSalary.EmployeesMutations[0].Suffix.ToString();
					}
					break;
				case "33":
					// UVG codes 1 and 2 are pooled, so suffixes with either code share one yearly
					// limit.
					if ( dsSalary.EmployeesMutations[0].UVGCode == "1" || dsSalary.EmployeesMutations[0].UVGCode == "2" )
					{
					viewSuffix.RowFilter = GetSuffixFilter(
						dsSalary.EmployeesMutations.UVGCodeColumn.ColumnName +  " = '1' or " + 
						dsSalary.EmployeesMutations.UVGCodeColumn.ColumnName +  " = '2'", false, false);
					}
					else
					{
						viewSuffix.RowFilter = GetSuffixFilter(
							dsSalary.EmployeesMutations.UVGCodeColumn.ColumnName + " = '" + dsSalary.EmployeesMutations[0].UVGCode + "'",
							false, false);
					}
					break;
				case "34":
					switch (CurrentRow.InsuranceCategory.Trim())
					{
						case "UVGZ1":
							// A blank insurance code means no contribution; the operator is zeroed
							// and no limit is computed.
							if (dsSalary.EmployeesMutations[0].UVGZCode1.Trim() == string.Empty)
							{
								CurrentOperator = 0;
								CurrentRow.Operator = 0;
								return;
							}
							viewSuffix.RowFilter = GetSuffixFilter(
								dsSalary.EmployeesMutations.UVGZCode1Column.ColumnName + " = '" + dsSalary.EmployeesMutations[0].UVGZCode1 +
								"'", false, false);
							break;
						case "UVGZ2":
							if (dsSalary.EmployeesMutations[0].UVGZCode2.Trim() == string.Empty)
							{
								CurrentOperator = 0;
								CurrentRow.Operator = 0;
								return;
							}
							viewSuffix.RowFilter = GetSuffixFilter(
								dsSalary.EmployeesMutations.UVGZCode2Column.ColumnName + " = '" + dsSalary.EmployeesMutations[0].UVGZCode2 +
								"'", false, false);
							break;
						case "KTG":
							if (dsSalary.EmployeesMutations[0].KTGCode.Trim() == string.Empty)
							{
								CurrentOperator = 0;
								CurrentRow.Operator = 0;
								return;
							}
							viewSuffix.RowFilter = GetSuffixFilter(
								dsSalary.EmployeesMutations.KTGCodeColumn.ColumnName + " = '" + dsSalary.EmployeesMutations[0].KTGCode + "'",
								false, false);
							break;
						case "BVG":
							if (dsSalary.EmployeesMutations[0].BVGCode.Trim() == string.Empty)
							{
								CurrentOperator = 0;
								CurrentRow.Operator = 0;
								return;
							}
							viewSuffix.RowFilter = GetSuffixFilter(
								dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName + " = '" + dsSalary.EmployeesMutations[0].BVGCode + "'",
								false, false);
							break;
					}
					break;
				case "32":
					// Only the newest run of consecutive suffixes with the same ALV code counts
					// toward the limit.
					viewSuffix.RowFilter = GetSuffixFilter(
						dsSalary.EmployeesMutations.ALVCodeColumn.ColumnName + " = '" + dsSalary.EmployeesMutations[0].ALVCode + "'",
						false, true);
					break;
				// X-35-Salary take care of att 2 //
				case "76":
					viewSuffix.RowFilter = GetSuffixFilter(
						dsSalary.EmployeesMutations.ALVCodeColumn.ColumnName + " = '" + dsSalary.EmployeesMutations[0].ALVCode + "'",
						false, true);
					break;
			}
			// Fills MinMaxCurrentBase and MinMaxCurrent from the earlier entries of this wage type
			// within the chosen suffixes.
			GetMinMax(viewSuffix.RowFilter);

			
			// The months counted below start from 1 January of the creation year unless a mutation
			// starts later.
			dtFromDate = new DateTime(dateCreationFrom.Year, 1, 1);
			

			// loop with the suffix and compute 30 sum in exdi //
			for(int index = 0; index < viewSuffix.Count; index++)
			{
				// Each mutation adds whole months and extra days on a 30-day basis; the sums
				// prorate the yearly Max and Min further down.
				SalaryDataset.EmployeesMutationsRow drMut = (SalaryDataset.EmployeesMutationsRow)viewSuffix[index].Row;

				// first mutation starts later than the begin of the year
				if ( drMut.AHVCode == "2" && CurrentRow.Classification == "05" && index == 0 && drMut.FromDate > dtFromDate )
				{
					// For a 05 row with AHVCode 2, a first mutation starting after 1 January moves
					// the start to its FromDate.
					dtFromDate = drMut.FromDate;
				}


				// Mutations that ended before the creation span are skipped.
				if ( drMut.IsToDateNull() == false )
				{
					if ( drMut.ToDate < dateCreationFrom)
					{
						continue;
					}
				}

				// this work only if you suppone that e always start at the 1.of the month //
				// and in case the adding from X35 Salary attenz 1. e 2.//
				if ( !drMut.IsToDateNull() && drMut.ToDate.Equals(drMut.FromDate) )
				{
					// A mutation that starts and ends on the same day adds nothing.
					continue;
				}

				// this work only if you suppone that e always start at the 1.of the month //
				// and in case the adding from X35 Salary attenz = 1 e = 2//
				if ( drMut.IsToDateNull() == false && index != viewSuffix.Count - 1 && viewSuffix[index][dsSalary.EmployeesMutations.ToDateColumn.ColumnName].Equals(viewSuffix[index + 1][dsSalary.EmployeesMutations.FromDateColumn.ColumnName]) )
				{
					// A mutation whose ToDate equals the next one's FromDate is merged into the
					// next one, which then covers the span.
					continue;
				}

				// A mutation that continues the previous one keeps the start date already set,
				// except for a 05 row with AHVCode 2, where the entry date can move it.
				if (  index > 0 && viewSuffix[index][dsSalary.EmployeesMutations.FromDateColumn.ColumnName].Equals(viewSuffix[index-1][dsSalary.EmployeesMutations.ToDateColumn.ColumnName]) )
				{
					if ( drMut.AHVCode == "2" && CurrentRow.Classification == "05" && drMut.EmployeesRowParent.EntryDate > dateCreationFrom)
					{
						dtFromDate = drMut.EmployeesRowParent.EntryDate;
					}
				}
				else if ( drMut.FromDate > new DateTime(dateCreationFrom.Year, 1, 1) )
				{
					// A mutation starting after 1 January starts the count at its FromDate;
					// otherwise the count starts at 1 January.
					dtFromDate =  drMut.FromDate;
				}
				else
				{
					dtFromDate = new DateTime(dateCreationFrom.Year, 1, 1);
				}
					
				// An open mutation runs to the retirement date when it falls in the creation year
				// up to the payment month, otherwise to dateCreationTo.
				if ( drMut.IsToDateNull() == true )
				{
					if ( !drMut.EmployeesRowParent.IsRetireDateNull() && drMut.EmployeesRowParent.RetireDate.Year == dateCreationTo.Year && drMut.EmployeesRowParent.RetireDate.Month <= dateCreationTo.Month  )
					{
						dtToDate =  drMut.EmployeesRowParent.RetireDate;
					}
					else
					{
						dtToDate = dateCreationTo;
					}
				}
				else
				{
					// A closed last mutation ends at its ToDate.
					if ( index == viewSuffix.Count - 1)
					{
						dtToDate =  drMut.ToDate;
					}
					else
					{
						// Same merge into the next mutation as above.
						if ( viewSuffix[index][dsSalary.EmployeesMutations.ToDateColumn.ColumnName].Equals(viewSuffix[index + 1][dsSalary.EmployeesMutations.FromDateColumn.ColumnName]) )
						{
							continue;
						}
						dtToDate =  drMut.ToDate;
					}
				}


				// Month difference only; the first month is counted through yearDaysMonth1 below.
				yearMonths += dtToDate.Month - dtFromDate.Month;
				// A one-day span counts as a single day.
				if ( dtToDate == dtFromDate )
				{
					yearDaysMonth1 = 1;
					yearDaysMonth2 = 0;
				}
				else
				{
					// calculate the amount of month 30 days
					if ( DateTime.DaysInMonth( dtFromDate.Year, dtFromDate.Month ) == dtFromDate.Day )
					{
						yearDaysMonth1 = 1;
					}
					else
					{
						// A start on the 1st gives 30 days, so the start month counts as a full
						// month; a start on the last day of a month counts as 1 day.
						yearDaysMonth1 = 30 - dtFromDate.Day + 1;
					}

					if ( DateTime.DaysInMonth( dtToDate.Year, dtToDate.Month ) == dtToDate.Day )
					{
						yearDaysMonth2 = 0;
					}
					else
					{
						// An end before the month end subtracts the missing days. For example, 1
						// March to 15 June gives 3 months plus 30 - 15 = 15 days, which is 3.5
						// months.
						yearDaysMonth2 = dtToDate.Day - 30;
					}
				}

				// add in month day //
                yearDaysExtra += yearDaysMonth2 + yearDaysMonth1;
                // Extra days fold into a month only between mutations, not after the last one; a
                // single mutation from 1 March to 30 June keeps 3 months and 30 days.
                if (yearDaysExtra >= 30 && index != viewSuffix.Count - 1)
                {
                    yearMonths ++;
                    yearDaysExtra -= 30;
                }
			}

			// final adjust //
			if (CurrentRow.Classification == "05" && dsSalary.EmployeesMutations[0].AHVCode == "2")
			{
                // For AHVCode 2, the extra days are dropped and one month is added, which counts
                // the start month once.
                yearMonths++;
                yearDaysExtra = 0;
				// The free amount is yearly: the monthly AHVFreeAmount times 12, prorated below.
				CurrentRow.Min = oContribution.AHVFreeAmount * 12;
			}

			if ( CurrentRow.Max != 0 )
			{
				// Yearly Max prorated by months and days: a Max of 120000 over 3 months and 30
				// days gives 10000 × 3 + 10000 / 30 × 30 = 40000.
				decimalValue = CurrentRow.Max / 12;
				CurrentRow.Max = decimalValue * (decimal)yearMonths;
				if ( yearDaysExtra != 0 )
				{
					CurrentRow.Max = CurrentRow.Max + (decimalValue / 30) * (decimal)yearDaysExtra;
				}
			}
			if ( CurrentRow.Min != 0 )
			{
				decimalValue = CurrentRow.Min / 12;
				CurrentRow.Min = decimalValue * (decimal)yearMonths;
				if ( yearDaysExtra != 0 )
				{
					CurrentRow.Min = CurrentRow.Min + (decimalValue / 30) * (decimal)yearDaysExtra;
				}
			}
			// The prorated limits are rounded to Swiss cents before being compared with the bases.
			CurrentRow.Min = CalculationHelper.RoundToSwissCents (CurrentRow.Min);
			CurrentRow.Max = CalculationHelper.RoundToSwissCents(CurrentRow.Max);


			// decimalValue now keeps the base before capping; several branches below work from it.
			decimalValue = CurrentBase;
			// Caps this base so that it plus the earlier bases does not exceed Max. For example,
			// Max 40000, earlier bases 30000 and a base of 12000 give 10000, and MinMax is later
			// written as 12000 - 10000 = 2000.
			if (CurrentBase + MinMaxCurrentBase > CurrentRow.Max && CurrentRow.Max != 0)
			{
				CurrentBase = CurrentRow.Max - MinMaxCurrentBase;
			}
			// Below the limit, earlier carried MinMax amounts are added back into the base and
			// capped again; when they fit, MinMaxToWrite is set to their negation.
			if (CurrentBase + MinMaxCurrentBase < CurrentRow.Max && CurrentRow.Max != 0)
			{
				CurrentBase += MinMaxCurrent;
				if (CurrentBase + MinMaxCurrentBase > CurrentRow.Max)
				{
					CurrentBase = CurrentRow.Max - MinMaxCurrentBase;
				}
				else
				{
					// In this case the MinMax written after Evaluate is the original base minus
					// the new base, which gives the same value.
					MinMaxToWrite = 0 - MinMaxCurrent;
				}
			}

			// The main loop later writes the original base minus the final base as the row's
			// MinMax.
			MinMaxToWriteBase = decimalValue;

			// special for AHV 2
			if (CurrentRow.Classification == "05" && dsSalary.EmployeesMutations[0].AHVCode == "2")
			{
				// When everything so far fits under the free amount, the base becomes the negation
				// of the earlier bases and the free amount used is the earlier bases plus this
				// one.
				if (CurrentRow.Min - (MinMaxCurrent + MinMaxCurrentBase + CurrentBase) >= 0)
				{
					MinMaxToWriteBase = CurrentBase;
					CurrentBase =  decimal.Negate(MinMaxCurrentBase);
					PensionerFreeAmount = MinMaxToWriteBase + MinMaxCurrentBase;
				}
				else
				{
					// Otherwise the free amount is Min less the carried amounts, and the base
					// becomes the original base minus that free amount.
					MinMaxToWriteBase = CurrentBase;
					PensionerFreeAmount = CurrentRow.Min - MinMaxCurrent;
					CurrentBase = PensionerFreeAmount - MinMaxToWriteBase;
					CurrentBase = decimal.Negate(CurrentBase);
				}
				// CheckClassInsurance reads PensionerBase for classification 64 rows evaluated
				// later in the loop.
				PensionerBase = CurrentBase;
			}


			if ( CurrentRow.Min != 0 )
			{
				// For 32 and 34, Min is subtracted from the base; this replaces whatever the Max
				// capping above produced, starting again from the original base.
				if ( CurrentRow.Classification == "32" || CurrentRow.Classification == "34" )
				{
					// At or over Max, the base is Max minus Min minus the earlier bases.
					if (decimalValue + MinMaxCurrent + MinMaxCurrentBase >= CurrentRow.Max && CurrentRow.Max != 0)
					{
						CurrentBase = CurrentRow.Max - CurrentRow.Min - MinMaxCurrentBase;
						MinMaxToWriteBase = decimalValue;
					}
						// check Basis (first min avel, then diff)
					else if ( decimalValue + MinMaxCurrent <= CurrentRow.Min )
					{
						// Below Min including the earlier bases, the base is their negation;
						// otherwise only the part above Min counts.
						if (decimalValue + MinMaxCurrentBase + MinMaxCurrent < CurrentRow.Min)
						{
							CurrentBase = decimal.Negate(MinMaxCurrentBase);
						}
						else
						{
							CurrentBase = decimalValue + MinMaxCurrent - CurrentRow.Min;
						}
						MinMaxToWriteBase = decimalValue;
					}
					else
					{
						// Net effect: the base is the original base plus the carry minus Min, and
						// MinMaxToWriteBase ends equal to the original base. For example, Min
						// 10000 with no carry and a base of 12000 gives base 2000 and MinMax
						// 10000.
						MinMaxToWriteBase = CurrentRow.Min - MinMaxCurrent;
						CurrentBase = decimalValue - MinMaxToWriteBase;
						MinMaxToWriteBase += CurrentBase;
					}
				}
			}
		}
			
		/// <summary>
		/// Checks the class6x min max.
		/// </summary>
		private void CheckClass6xMinMax()
		{
			// Notes //
			// Lohsumme				-> class = 63		standard amount
			// Gesammelter Lohn		-> class = 64		their seconde amount

			// Anderer regelmässiger Bezug	-> class = 61
			// Aussenverdienst			-> class = 66

			// calculate 63 if sums of classes 61, 64 und 66 = 63 //
			
			// check if amount Min <= than just those //
			if (CurrentRow.Classification == "64")
			{
				// A 64 base at or below Min is zeroed.
				if (CurrentRow.IsMinNull() == false && CurrentRow.Min != 0)
				{
					if (CurrentBase <= CurrentRow.Min)
					{
						CurrentBase = 0;
					}
				}

				// A 64 base at or below Max is zeroed as well, so a set Max keeps only a base
				// above it.
				if (CurrentRow.IsMaxNull() == false && CurrentRow.Max != 0)
				{
					if (CurrentBase <= CurrentRow.Max)
					{
						CurrentBase = 0;
					}
				}
			}
			else if (CurrentRow.Classification == "61" || CurrentRow.Classification == "63" || CurrentRow.Classification == "66")
			{
				// A 61 base counts only when it is above Min and not above Max; otherwise it
				// becomes 0.
				if (CurrentRow.Classification == "61")
				{
					if (CurrentRow.IsMinNull() == false && CurrentRow.Min != 0)
					{
						if (CurrentBase <= CurrentRow.Min)
						{
							CurrentBase = 0;
						}
					}
					if (CurrentRow.IsMaxNull() == false && CurrentRow.Max != 0)
					{
						if (CurrentBase > CurrentRow.Max )
						{
							CurrentBase = 0;
						}
					}
				}
				else 
				{
					// A 63 or 66 base is clamped into Min..Max; for example, with Min 1000 and Max
					// 5000, a base of 800 becomes 1000 and a base of 7000 becomes 5000.
					if (CurrentRow.IsMinNull() == false && CurrentRow.Min != 0)
					{
						if (CurrentBase <= CurrentRow.Min)
						{
							CurrentBase = CurrentRow.Min;
						}
					}
					if (CurrentRow.IsMaxNull() == false && CurrentRow.Max != 0)
					{
						if (CurrentBase > CurrentRow.Max )
						{
							CurrentBase = CurrentRow.Max;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Adds the in cumulatives.
		/// </summary>
		private void AddInCumulatives()
        {

			// add in cumulations //
			DataView viewCumul = new DataView(dsSalary.WageTypeCumulations);
			// Each cumulation row of the current wage type names a target wage type in its
			// Cumulative column.
			viewCumul.RowFilter = dsSalary.WageTypeCumulations.WageTypeIDColumn.ColumnName + " = " + CurrentRow.WageTypeID.ToString();

			// A wage type can cumulate into several targets; each target gets its own addition.
			foreach (DataRowView drvCumul in viewCumul)
			{
				SalaryDataset.WageTypesRow drCumulWageType = dsSalary.WageTypes.FindByWageTypeIDPeriod(
					(int)drvCumul[dsSalary.WageTypeCumulations.CumulativeColumn.ColumnName],strCurrentPeriod);

				// Targets without a wage type in the current period are skipped.
				if ( drCumulWageType != null )
				{

					// not insert assittentz rc //
					if ( !drCumulWageType.IsClassificationNull() && dsSalary.EmployeesMutations[0].AHVCode != "2" && ( drCumulWageType.Classification == "63" 
						|| drCumulWageType.Classification == "64") 
						) 
					{
						// Skipped unless the employee's AHVCode is 2.
						continue;
					}
					// Creates the target row for this employee when it is missing, so cumulations
					// can add rows during the main loop.
					int index = AddRowInCalculation(drCumulWageType);
					SalaryDataset.CreationRow drRowCreation = (SalaryDataset.CreationRow)viewCalculation[index].Row;
					// Targets without a base wage type and with one of these classifications
					// collect a chosen working value; other targets collect the result below.
					if (drRowCreation.IsBaseWageTypeNull() && !drRowCreation.IsClassificationNull())
					{
						switch(drRowCreation.Classification)
						{
								// quantity //
							case "NN":
								try 
								{
									// N targets add into Quantity and zero Base; an overflowing
									// sum sets the field to 0 instead of failing.
									drRowCreation.Quantity = drRowCreation.Quantity + CurrentQuantity;
								}
								catch( System.OverflowException )
								{
									drRowCreation.Quantity = 0;
								}
								drRowCreation.Base = 0;
								continue;
								// base //
							case "NB":
							case "76":
								try 
								{
									// NB and 76 add the working base into the target's quantity.
									drRowCreation.Quantity = drRowCreation.Quantity + CurrentBase;
								}
								catch( System.OverflowException )
								{
									drRowCreation.Quantity = 0;
								}
								drRowCreation.Base = 0;
								continue;
								// factor //
							case "NF":
								try 
								{
									drRowCreation.Quantity = drRowCreation.Quantity + CurrentOperator;
								}
								catch( System.OverflowException )
								{
									drRowCreation.Quantity = 0;
								}
								drRowCreation.Base = 0;
								continue;
								// result //
							case "NR":
								try 
								{
									drRowCreation.Quantity = drRowCreation.Quantity + CurrentResult;
								}
								catch( System.OverflowException )
								{
									drRowCreation.Quantity = 0;
								}
								drRowCreation.Base = 0;
								continue;
								// quantity //
							case "BN":
								try
								{
									drRowCreation.Base = drRowCreation.Base + CurrentQuantity;
								}
								catch( System.OverflowException )
								{
									drRowCreation.Base = 0;
								}
								// B targets add into Base and get quantity 1, so the main loop
								// evaluates them.
								drRowCreation.Quantity = 1;
								continue;	
								// base //
							case "BB":
								try
								{
									drRowCreation.Base = drRowCreation.Base + CurrentBase;
								}
								catch( System.OverflowException )
								{
									drRowCreation.Base = 0;
								}
								drRowCreation.Quantity = 1;
								continue;
								// factor //
							case "BF":
								try
								{
									drRowCreation.Base = drRowCreation.Base + CurrentOperator;
								}
								catch( System.OverflowException )
								{
									drRowCreation.Base = 0;
								}
								drRowCreation.Quantity = 1;
								continue;
						}
					}
			
					// if create quantity not given then start with one //
					if ( drRowCreation.Quantity == 0 ) drRowCreation.Quantity = 1;

					// result //
					try
					{
						// Result targets collect results in Base; for example, two source rows
						// with results 3000 and 500 leave Base 3500 and Quantity 1.
						drRowCreation.Base = drRowCreation.Base + CurrentResult;
					}
					catch( System.OverflowException )
					{
						drRowCreation.Base = 0;
					}
				}
			}		
		}
		
		/// <summary>
		/// Evaluates the classification and the amount.
		/// </summary>
		/// <returns>Returns the result</returns>
		private decimal Evaluate()
		{
			decimal result;
			decimal sign;

			// SignNumber decides how the base combines with the quantity.
			string decimalBase = viewCalculation[iCurrentViewPosition][dsSalary.Creation.SignNumberColumn.ColumnName].ToString();
			// SignBase decides how the operator combines with the first result.
			string decimalOperator = viewCalculation[iCurrentViewPosition][dsSalary.Creation.SignBaseColumn.ColumnName].ToString();

			try
			{
				// "%" divides the base by 100 and then, having no case of its own, falls to the
				// default multiply.
				if ( decimalBase == "%" ) 
				{
					sign = CurrentBase / 100;
				}
				else
				{
					sign = CurrentBase;
				}

				// For example, quantity 2, base 50 and "*" give 100; an operator of -5.3 with "%"
				// then gives 100 × -0.053 = -5.3.
				switch(decimalBase)
				{
					case "+":
						result = CurrentQuantity + sign;
						break;
					case "-":
						result = CurrentQuantity - sign;
						break;
					case "*":
						result = CurrentQuantity * sign;
						break;
					case "/":
						// Dividing by a zero base multiplies by 0 instead, so the first result is
						// 0.
						if ( sign.Equals(0) )
						{
							result = CurrentQuantity * sign;
						}
						else
						{
							result = CurrentQuantity / sign;
						}
						break;	
					// Any other sign, including empty, multiplies.
					default:
						result = CurrentQuantity * sign;
						break;
				};

				// Same handling for the operator: "%" divides it by 100.
				if ( decimalOperator == "%" ) 
				{
					sign = CurrentOperator / 100;
				}
				else
				{
					sign = CurrentOperator;
				}
				
				switch(decimalOperator)
				{
					case "+":
						result = result + sign;
						break;
					case "-":
						result = result - sign;
						break;
					case "*":
						result = result * sign;
						break;
					case "/":
						// A zero operator multiplies instead of dividing, giving 0.
						if ( CurrentOperator.Equals(0) == false )
						{
							result = result / sign;
						}
						else
						{
							result = result * sign;
						}
						break;
					default:
						result = result * sign;
						break;
				};
			}
			catch(System.OverflowException)
			{
				// An overflowing decimal operation makes the result 0.
				result = 0;
			}

			// round //
			if ( viewCalculation[iCurrentViewPosition][dsSalary.Creation.RoundColumn.ColumnName] != System.DBNull.Value && (bool)viewCalculation[iCurrentViewPosition][dsSalary.Creation.RoundColumn.ColumnName] )
			{
				// Rows flagged Round get Swiss-cent rounding; the others keep up to 13 decimals,
				// rounding midpoints away from zero.
				result = CalculationHelper.RoundToSwissCents(result);
			}
			else
			{
				result = decimal.Round(result, 13, MidpointRounding.AwayFromZero);
			}

			return result;
		}
		
		/// <summary>
		/// Sets the withholding tax.
		/// </summary>
		private void SetWithholdingTax()
		{
			// The window runs from the first of the payment month to dateCreationTo.
			dateWithholdTaxFrom = DateTime.Parse("01." + dateCreationTo.Month.ToString() + "." + dateCreationTo.Year.ToString());
			dateWithholdTaxTo = dateCreationTo;
			// A first mutation that ends in another month of the same year starts the window on
			// the first of its ToDate's month.
			if(!dsSalary.EmployeesMutations[0].IsToDateNull())
			{
				if(dsSalary.EmployeesMutations[0].ToDate.Month != dateCreationTo.Month)
				{
					if(dsSalary.EmployeesMutations[0].ToDate.Year == dateCreationTo.Year)
					{
						dateWithholdTaxFrom = DateTime.Parse("01." + dsSalary.EmployeesMutations[0].ToDate.Month.ToString() + "." + dsSalary.EmployeesMutations[0].ToDate.Year.ToString());
					}
				}
			}
										
			// Without a code the operator is 0, so the row's result is 0.
			if ( dsSalary.EmployeesMutations[0].IsWithHoldCodeNull() ||
				dsSalary.EmployeesMutations[0].WithHoldCode.Trim() == string.Empty )
			{
				CurrentOperator = 0;
				return;
			}
			try
			{
				string oldFilter = viewCalculation.RowFilter;
				// Checks for a classification 47 row of this employee; the filter is restored on
				// both branches.
				viewCalculation.RowFilter = dsSalary.Creation.EmployeeIdColumn.ColumnName + " = " + iCurrentEmployeeId.ToString() + " AND " + dsSalary.Creation.ClassificationColumn.ColumnName + " = '47'";
				if (viewCalculation.Count > 0 && !(dsSalary.EmployeesMutations[0].WithHoldCode.Trim().EndsWith("fix%")))
				{
					viewCalculation.RowFilter = oldFilter;
					// With a 47 row and a code not ending in "fix%", the percent comes from the
					// current month's salary scaled to a full month.
					CurrentOperator = GetWithholdingRealPercentOnlyActualMonth();
				}
				else
				{
					viewCalculation.RowFilter = oldFilter;
					// Otherwise the reader returns the percent for the code and the current base.
					CurrentOperator = drSalaryReader.GetWithholdTaxPercent(dsSalary.EmployeesMutations[0].WithHoldCode, CurrentBase);
				}
			}
			catch
			{
				// Any failure in the lookups lands here; the message is shown once per pass, and
				// base and operator are zeroed.
				if ( lMustInformWithHoldError == true )
				{
					string strTranslatedMessage = Globals.Translator.TranslateMessage(GetType().ToString(),
						"CodeNoLongerAvailable", Globals.Mandate.Language);
					strTranslatedMessage += "\n" + dsSalary.EmployeesMutations[0].WithHoldCode.Trim() + ", " + Globals.Mandate.Currency + " " + CurrentBase.ToString("#0.00");
					CALLARELMessageBox.Show(strTranslatedMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					lMustInformWithHoldError = false;
				}
				CurrentBase = 0;
				CurrentOperator = 0;
			}
		}

		/// <summary>
		/// Gets the withholding real percent.
		/// </summary>
		/// <returns></returns>
		private decimal GetWithholdingRealPercentOnlyActualMonth()
		{
			// calculate with IO end and add quantity
			decimal finalResult = 0;
			string withholdCode = dsSalary.EmployeesMutations[0].WithHoldCode.Trim().Substring(0, 2);

			// Quantity 0 is treated as 1, so the division below never divides by zero.
			decimal quantityFactor = CurrentRow.Quantity;
			if (quantityFactor == 0)
			{
				quantityFactor = 1;
			}

			// Classification 45 entries already recorded in the withholding window are added to
			// the current base.
			decimal ioBase = drSalaryReader.GetEntriesAmountByEmpAndClassificationBetweenDates(iCurrentEmployeeId, "45", dateWithholdTaxFrom, dateWithholdTaxTo);

			// 1 for a full month; otherwise the worked fraction of the month.
			decimal BIOBase = GetWorkingDaysOnlyActualMonth();
			// For example, base 4000 plus 1000 of entries worked over half a month gives 10000.
			decimal BIOBaseAdj = (CurrentBase + ioBase) / BIOBase;
			finalResult = BIOBaseAdj;
			if (quantityFactor != 0 )
			{
				finalResult = finalResult / quantityFactor;
			}
			// The scaled amount, divided by the quantity and rounded to 2 decimals, is what the
			// reader's percent lookup receives.
			finalResult = decimal.Round(finalResult, 2);
			
			
			return drSalaryReader.GetWithholdTaxPercent(dsSalary.EmployeesMutations[0].WithHoldCode, finalResult);
		}

		/// <summary>
		/// Sets the withholding adjustment.
		/// </summary>
		private void SetWithholdingAdjustmentOnlyActualMonth()
		{
			// calculate with IO end and add quantity
			decimal finalResult = 0;
			// Only finalResult and the Q45 and Q46 sums end up on the row; the percents are
			// intermediate.
			decimal finalResultPercent = 0;
			decimal finalResultPercentWorkingDays = 0;
			decimal finalResultQ45 = 0;
			decimal finalResultQ46 = 0;

			string oldFilter = viewCalculation.RowFilter;
			string withholdCode = dsSalary.EmployeesMutations[0].WithHoldCode.Trim();
			// An empty code throws; nothing in this class catches it, so it leaves
			// CalculateForEmployee.
			if ( withholdCode == string.Empty)
			{
				//must inform that some code have no tax withholding defined
				lMustInformNoWithHoldDefined = false;
                throw new CALLAREL.Library.Potpourri.CALLARELErrorException(null, null);
			}

			// From here on only the first two characters of the code are kept, which requires at
			// least two characters.
			withholdCode = withholdCode.Substring(0, 2);

			// Quantity 0 is treated as 1.
			decimal quantityFactor = CurrentRow.Quantity;
			if (quantityFactor == 0)
			{
				quantityFactor = 1;
			}

			// Classification 45 entries in the withholding window form the taxable base.
			decimal ioBase = drSalaryReader.GetEntriesAmountByEmpAndClassificationBetweenDates(iCurrentEmployeeId, "45", dateWithholdTaxFrom, dateWithholdTaxTo);

            // sum yearly salary part 
			viewCalculation.RowFilter = dsSalary.Creation.EmployeeIdColumn.ColumnName + " = " + iCurrentEmployeeId.ToString() + " AND " + dsSalary.Creation.ClassificationColumn.ColumnName + " = '45'";
			// The loop assigns instead of adding, so the last classification 45 row in view order
			// supplies the value added below.
			foreach (DataRowView drvCumul in viewCalculation)
			{
				finalResultQ45 = (decimal)drvCumul[dsSalary.Creation.ResultColumn.ColumnName];
			}
			// The taxable base now holds both the recorded and the currently calculated
			// classification 45 amounts.
			ioBase += finalResultQ45;

            // sum yearly pension part
			finalResultQ46 = drSalaryReader.GetEntriesAmountByEmpAndClassificationBetweenDates(iCurrentEmployeeId, "46", dateWithholdTaxFrom, dateWithholdTaxTo);

            // add current pension part
			viewCalculation.RowFilter = dsSalary.Creation.EmployeeIdColumn.ColumnName + " = " + iCurrentEmployeeId.ToString() + " AND " + dsSalary.Creation.ClassificationColumn.ColumnName + " = '01'";
			// The first classification 01 row's result, negated, adds the tax calculated in this
			// pass to the tax already recorded.
			if (viewCalculation.Count > 0)
				finalResultQ46 += (decimal)viewCalculation[0][dsSalary.Creation.ResultColumn.ColumnName] * (decimal)(-1);

			// The filter is restored before any further view access.
			viewCalculation.RowFilter = oldFilter;

            // calculate BIO factor salary
			decimal BIOBase = GetWorkingDaysOnlyActualMonth();
			// The base scaled to a full month by the worked fraction, divided by the quantity and
			// rounded, selects the tax percent.
			decimal amountYearlySalary = (ioBase / BIOBase);
			finalResultPercentWorkingDays = amountYearlySalary;
			if (quantityFactor != 0 )
			{
				finalResultPercentWorkingDays = finalResultPercentWorkingDays / quantityFactor;
			}

			finalResultPercentWorkingDays = decimal.Round(finalResultPercentWorkingDays, 2);
			finalResultPercent = drSalaryReader.GetWithholdTaxPercent(dsSalary.EmployeesMutations[0].WithHoldCode, finalResultPercentWorkingDays);
			// The tax owed on the taxable base, as a negative amount, less the tax already
			// counted. For example, a base of 6000 at 10 percent gives -600, and with -550 already
			// counted the adjustment is -50.
			finalResult = ioBase * finalResultPercent / 100 * (decimal)(-1);
			finalResult -= finalResultQ46;

			// adjust values //
			CurrentRow.SignNumber = "*";
			// Both signs become "*", and quantity and operator become 1 or 0, so Evaluate returns
			// 1 × finalResult × 1, or 0 when the adjustment rounds to zero.
			CurrentRow.SignBase = "*";
			decimal BIOQuantity = 0;
			if (CurrentRow.Round == true)
			{
				if (CalculationHelper.RoundToSwissCents(finalResult) != 0)
				{
					BIOQuantity = 1;
				}
			}
			else
			{
				if (decimal.Round(finalResult, 2) != 0)
				{
					BIOQuantity = 1;
				}
			}

			// Row and working values are set together, because the main loop writes the working
			// values back after Evaluate.
			CurrentRow.Quantity = BIOQuantity;
			CurrentRow.Base = finalResult;
			CurrentRow.Operator = BIOQuantity;

			CurrentQuantity = BIOQuantity;
			CurrentBase = finalResult;
			CurrentOperator = BIOQuantity;
		}

		/// <summary>
		/// Returns 1 for a full payment month, otherwise the fraction of the month worked, using
		/// the newest mutation's start and the retirement date.
		/// </summary>
		private decimal GetWorkingDaysOnlyActualMonth()
		{
			decimal result = 0;

			#region CODE FOR WORKDAYS CORRECT
			// correct WorkDays for every Suffix "45". Clear data with drv-history.
			result = 1;

			// Sorted ascending by suffix, so the last row in the view is the highest suffix.
			DataView viewSuffixCorrect = new DataView(dsSalary.EmployeesMutations);
			viewSuffixCorrect.Sort = dsSalary.EmployeesMutations.SuffixColumn.ColumnName;

			// The end is dateCreationTo, moved back to the retirement date when that comes
			// earlier.
			DateTime toDate = dateCreationTo;
			if ( !dsSalary.EmployeesMutations[0].EmployeesRowParent.IsRetireDateNull() )
			{
				if ( toDate >= dsSalary.EmployeesMutations[0].EmployeesRowParent.RetireDate )
				{
					toDate = dsSalary.EmployeesMutations[0].EmployeesRowParent.RetireDate;
				}
			}
			// Needs at least one mutation row.
			DateTime fromDate = ((SalaryDataset.EmployeesMutationsRow)viewSuffixCorrect[viewSuffixCorrect.Count - 1].Row).FromDate;
            // A start outside the end's month is moved to the first of that month.
            if (fromDate.Month != toDate.Month || fromDate.Year != toDate.Year)
            {
                fromDate = DateTime.Parse("01." + toDate.Month.ToString() + "." + toDate.Year.ToString());
            }

			// A start on the 1st that runs to dateCreationTo counts as a full month, giving 1.
			if (fromDate.Day != 1 || toDate != dateCreationTo)
			{
				// For example, the 11th to the 30th of a 30-day month gives (30 - 10) / 30, about
				// 0.667.
				result = ((decimal)(toDate.Day) - (decimal)(fromDate.Day - 1)) / (decimal)DateTime.DaysInMonth(toDate.Year, toDate.Month);
			}
			#endregion
			return result;
		}

		/// <summary>
		/// Gets the withholding adjustment.
		/// </summary>
		private void GetWithholdingAdjustment()
		{
			decimal finalResult = 0;
			decimal finalResultPercent = 0;
			decimal finalResultPercentWorkingDays = 0;
			decimal finalResultPercentWorkingPeriodActualMonth = 0;
			decimal finalResultQ45 = 0;
			string oldFilter = viewCalculation.RowFilter;
			// The full code is kept for the length test; later only its first two characters are
			// used to match mutations and yearly sums.
			string withholdCode = dsSalary.EmployeesMutations[0].WithHoldCode.Trim();

			// A code of two characters or fewer, or a row without a base wage type, zeroes the
			// row, so it evaluates to 0.
			if ((withholdCode.Length > 2) && (CurrentRow.IsBaseWageTypeNull() == false))
			{
				withholdCode = withholdCode.Substring(0, 2);
			}
			else
			{
				#region SET ALL TO ZERO IF IS NO "BASEWAGETYPE" IN WAGETYPE ROW
				CurrentRow.Quantity = 0;
				CurrentRow.Base = 0;
				CurrentRow.Operator = 0;

				CurrentQuantity = 0;
				CurrentBase = 0;
				CurrentOperator = 0;
				#endregion

				return;
			}

			#region Q45 - SUM ALL AMOUNTS FROM THIS YEAR AND ADD TO Q45
			// Quantity 0 is treated as 1.
			decimal quantityFactor = CurrentRow.Quantity;
			if (quantityFactor == 0)
			{
				quantityFactor = 1;
			}
			// The yearly classification 45 amount recorded for this code prefix.
			decimal finalResultYearly = drSalaryReader.GetWithholdYearlyByClassification(iCurrentEmployeeId, "45",withholdCode );
	
			// The loop assigns, so the last classification 45 calculation row in view order is
			// added to the yearly amount.
			viewCalculation.RowFilter = dsSalary.Creation.EmployeeIdColumn.ColumnName + " = " + iCurrentEmployeeId.ToString() + " AND " + dsSalary.Creation.ClassificationColumn.ColumnName + " = '45'";
			foreach (DataRowView drvCumul in viewCalculation)
			{
				finalResultQ45 = (decimal)drvCumul[dsSalary.Creation.ResultColumn.ColumnName];
			}

			finalResultYearly += finalResultQ45;
			#endregion
			
			#region CALCULATE
			// Tax already recorded this year on the base wage type; it is subtracted from the
			// total at the end.
			decimal finalResultMinus = drSalaryReader.GetWithholdYearlyByWageID ( iCurrentEmployeeId, 
				CurrentRow.BaseWageType, 
				withholdCode );

			// correct basewagetype to base and not result //
			viewCalculation.RowFilter = dsSalary.Creation.EmployeeIdColumn.ColumnName + " = " + iCurrentEmployeeId.ToString() + " AND " + dsSalary.Creation.WageTypeIDColumn.ColumnName + " = " + CurrentRow.BaseWageType.ToString();
			// The base, not the result, of the base wage type's calculation row in this pass
			// counts as tax already taken.
			if (viewCalculation.Count > 0) finalResultMinus += (decimal)viewCalculation[0][dsSalary.Creation.BaseColumn.ColumnName];


			// calculate from employyee mutation the working days//
			viewCalculation.RowFilter = oldFilter;
			// Mutations in ascending suffix order; both loops below compare a mutation's ToDate
			// with the next one's FromDate.
			DataView viewSuffix = new DataView(dsSalary.EmployeesMutations);
			viewSuffix.Sort = dsSalary.EmployeesMutations.SuffixColumn.ColumnName;

			DateTime toDate = dateCreationTo;
            // Starts from the newest mutation, or dateCreationFrom when that mutation starts in
            // another year; the loop sets it again for every matching mutation.
            DateTime fromDate = ((SalaryDataset.EmployeesMutationsRow)viewSuffix[viewSuffix.Count - 1].Row).FromDate;
            if (fromDate.Year != dateCreationFrom.Year)
            {
                fromDate = dateCreationFrom;
            }

            #region CODE FOR WORKDAYS BULLETS

            // ioBase is only used on the non-TI path.
            decimal ioBase = 0;
            decimal finalResultWorkingMonthsTotal = 0;
			decimal finalResultPercentWorkingPeriodActualMonthRelatedSuffixes = 0;

            #region GET WORKING PERIOD

			// The first loop counts the months worked under codes with the same two-character
			// prefix; the total is the divisor for the yearly average in the second loop.
			for (int i = 0; i < viewSuffix.Count; i++)
			{
                SalaryDataset.EmployeesMutationsRow drEmployees = (SalaryDataset.EmployeesMutationsRow)viewSuffix[i].Row;
				
				// Mutations under another code prefix are left out.
				if (!drEmployees.WithHoldCode.StartsWith(withholdCode))
				{
					continue;
				}

				// Mutations that started and ended before the mandate start are left out.
				if (!(drEmployees.FromDate < Globals.Mandate.StartDate && !drEmployees.IsToDateNull() && drEmployees.ToDate < Globals.Mandate.StartDate))
				{
					// from date calculate from period out //
					fromDate = drEmployees.FromDate;
					if (fromDate < Globals.Mandate.StartDate)
					{
						// Months before the mandate start are not counted.
						fromDate = Globals.Mandate.StartDate;
					}

					// todate //
					toDate = dateCreationTo;
					// A mutation ending on the day the next one starts ends one day earlier, so
					// the shared day is not counted twice.
					if ( drEmployees.IsToDateNull() == false && drEmployees.ToDate <= dateCreationTo )
					{
						if ( i < (viewSuffix.Count - 1) && drEmployees.ToDate == (DateTime)viewSuffix[i + 1][dsSalary.EmployeesMutations.FromDateColumn.ColumnName])
						{
							toDate = drEmployees.ToDate.AddDays(-1);
						}
						else
						{
							toDate =  drEmployees.ToDate;
						}
					}
					else if ( (!dsSalary.EmployeesMutations[0].EmployeesRowParent.IsRetireDateNull()) && dsSalary.EmployeesMutations[0].IsToDateNull() )
					{
						// An open first mutation with a retirement date ends at that date.
						toDate = dsSalary.EmployeesMutations[0].EmployeesRowParent.RetireDate;
					}
					if (toDate > dateCreationTo)
					{
						toDate = dateCreationTo;
					}

					// A span ending before the mandate start is left out.
					if ( toDate < Globals.Mandate.StartDate )
					{
						continue;
					}

					// working months of the period //
					if (toDate.Month == fromDate.Month)
					{
						// A span within one month adds the fraction of days worked to the total.
						finalResultPercentWorkingPeriodActualMonth = (((decimal)(toDate.Day) - (decimal)(fromDate.Day - 1)) / (decimal)DateTime.DaysInMonth(toDate.Year, toDate.Month));
						finalResultWorkingMonthsTotal += finalResultPercentWorkingPeriodActualMonth;
					}
					else
					{
						// A span over several months counts whole months from the start month to
						// the end month, less the missing part of a first month not starting on
						// the 1st.
						if (fromDate.Day != 1)
						{
							finalResultPercentWorkingPeriodActualMonth += (((decimal)DateTime.DaysInMonth(fromDate.Year, fromDate.Month) - (decimal)(fromDate.Day - 1)) / (decimal)DateTime.DaysInMonth(fromDate.Year, fromDate.Month));
							finalResultPercentWorkingPeriodActualMonth -= 1;
						}

						// Ending before dateCreationTo subtracts the missing part of the last
						// month.
						if (toDate != dateCreationTo)
						{
							finalResultPercentWorkingPeriodActualMonth += ((decimal)toDate.Day / (decimal)DateTime.DaysInMonth(toDate.Year, toDate.Month));
							finalResultPercentWorkingPeriodActualMonth -= 1;
						}

						// For example, the 16th of a 31-day January to 30 June, when
						// dateCreationTo is 30 June, gives 16/31 - 1 + 6, about 5.52 months.
						finalResultPercentWorkingPeriodActualMonth += ((decimal)toDate.Month - (decimal)(fromDate.Month - 1));
						// Assigned, not added, while the same-month branch adds.
						finalResultWorkingMonthsTotal = finalResultPercentWorkingPeriodActualMonth;
					}
				}
			}
			#endregion

			// The view is unfiltered here, so its count equals the table's count used by the next
			// loop.
			viewSuffix.RowFilter = string.Empty;

            #region GET SUFFIXES AND CALCULATE

			// The second loop works out the tax for each matching mutation and subtracts it from
			// finalResult.
			for (int i = 0; i < dsSalary.EmployeesMutations.Count; i++)
			{
                // The dates are clamped as in the first loop.
                SalaryDataset.EmployeesMutationsRow drEmployees = (SalaryDataset.EmployeesMutationsRow)viewSuffix[i].Row;
				
				if (!drEmployees.WithHoldCode.StartsWith(withholdCode))
				{
					continue;
				}

				if (!(drEmployees.FromDate < Globals.Mandate.StartDate && !drEmployees.IsToDateNull() && drEmployees.ToDate < Globals.Mandate.StartDate))
				{
					// from date calculate from period out //
					fromDate = drEmployees.FromDate;
					if (fromDate < Globals.Mandate.StartDate)
					{
						fromDate = Globals.Mandate.StartDate;
					}

					// todate //
					toDate = dateCreationTo;
					if ( drEmployees.IsToDateNull() == false && drEmployees.ToDate <= dateCreationTo )
					{
						if ( i < (viewSuffix.Count - 1) )
						{
							if ( drEmployees.ToDate == (DateTime)viewSuffix[i + 1][dsSalary.EmployeesMutations.FromDateColumn.ColumnName])
							{
								toDate = drEmployees.ToDate.AddDays(-1);
							}
							else
							{
								toDate =  drEmployees.ToDate;
							}
						}
						else
						{
							toDate =  drEmployees.ToDate;
						}
					}
					else if ( (!dsSalary.EmployeesMutations[0].EmployeesRowParent.IsRetireDateNull()) && dsSalary.EmployeesMutations[0].IsToDateNull() )
					{
						toDate = dsSalary.EmployeesMutations[0].EmployeesRowParent.RetireDate;
					}
					if (toDate > dateCreationTo)
					{
						toDate = dateCreationTo;
					}

					// =>Januar
					if ( toDate < Globals.Mandate.StartDate )
					{
						continue;
					}

					// check quantity
					quantityFactor = 1;
					// The current suffix uses the row's quantity; other suffixes use the latest
					// non-zero quantity among this wage type's entries for that suffix, or 1 when
					// there is none.
					if (drEmployees.Suffix == dsSalary.EmployeesMutations[0].Suffix)
					{
						quantityFactor = CurrentRow.Quantity;
					}
					else
					{
						DataView viewFactor = new DataView(dsSalary.Entries);
						viewFactor.RowFilter = dsSalary.Entries.WageTypeIDColumn.ColumnName + " = " + CurrentRow.WageTypeID.ToString()
							+ " AND " + dsSalary.Entries.SuffixColumn.ColumnName + " = " + drEmployees.Suffix.ToString()
							+ " AND " + dsSalary.Entries.QuantityColumn.ColumnName + " <> 0";
						// Sorted by valuta date descending, so the first row is the latest entry.
						viewFactor.Sort = dsSalary.Entries.ValutaColumn.ColumnName + " DESC";
						if (viewFactor.Count > 0)
						{
							quantityFactor = (decimal)viewFactor[0][dsSalary.Entries.QuantityColumn.ColumnName];
						}
					}

                    #region IO

                    // For TI codes, the tax base is the yearly average per worked month times the
                    // months of this mutation; for other codes it is the classification 45 amount
                    // actually recorded in the span.
                    if (withholdCode== "TI")
                    {
                        // calculate BIO days //
                        decimal finalResultPercentWorkingPeriodSuffix;

                        // The months of this mutation are counted the same way as in the first
                        // loop.
                        if (toDate.Month == fromDate.Month)
                        {
                            finalResultPercentWorkingPeriodSuffix = (((decimal)(toDate.Day) - (decimal)(fromDate.Day - 1)) / (decimal)DateTime.DaysInMonth(toDate.Year, toDate.Month));
                        }
                        else
                        {
                            finalResultPercentWorkingPeriodSuffix = 0;

                            if (fromDate.Day != 1)
                            {
                                finalResultPercentWorkingPeriodSuffix += (((decimal)DateTime.DaysInMonth(fromDate.Year, fromDate.Month) - (decimal)(fromDate.Day - 1)) / (decimal)DateTime.DaysInMonth(fromDate.Year, fromDate.Month));
                                finalResultPercentWorkingPeriodSuffix -= 1;
                            }

                            if (toDate != dateCreationTo)
                            {
                                finalResultPercentWorkingPeriodSuffix += ((decimal)toDate.Day / (decimal)DateTime.DaysInMonth(toDate.Year, toDate.Month));
                                finalResultPercentWorkingPeriodSuffix -= 1;
                            }

                            finalResultPercentWorkingPeriodSuffix += ((decimal)toDate.Month - (decimal)(fromDate.Month - 1));
                        }

                        // For example, a yearly amount of 60000 over 6 worked months gives 10000
                        // per month, which selects the percent.
                        decimal finalResultAmtYearlyPeriodMonths = finalResultYearly / finalResultWorkingMonthsTotal;
                        finalResultPercentWorkingDays = finalResultAmtYearlyPeriodMonths;

                        // Quantity 0 is not divided by.
                        if (quantityFactor != 0)
                        {
                            finalResultPercentWorkingDays /= quantityFactor;
                        }

                        // For example, 10000 times 6 months gives a tax base of 60000; at 8
                        // percent that is 4800 subtracted from finalResult.
                        finalResultAmtYearlyPeriodMonths = decimal.Round(finalResultAmtYearlyPeriodMonths, 2);
                        finalResultPercentWorkingDays = decimal.Round(finalResultPercentWorkingDays, 2);

                        finalResultPercentWorkingPeriodActualMonthRelatedSuffixes = finalResultAmtYearlyPeriodMonths * finalResultPercentWorkingPeriodSuffix;

                    }
                    else
                    {
                        // calculate IO days //
                        fromDate = new DateTime(fromDate.Year, fromDate.Month, 1);
                        // The span starts on the first of fromDate's month, and the classification
                        // 45 amount calculated in this pass is included.
                        ioBase = finalResultQ45 + drSalaryReader.GetEntriesAmountByEmpAndClassificationBetweenDates(iCurrentEmployeeId, "45", fromDate, toDate);

                        // The percent is still selected from the yearly average per worked month.
                        finalResultPercentWorkingDays = finalResultYearly / finalResultWorkingMonthsTotal;

                        if (quantityFactor != 0)
                        {
                            finalResultPercentWorkingDays /= quantityFactor;
                        }

                        finalResultPercentWorkingDays = decimal.Round(finalResultPercentWorkingDays, 2);
                        
                        // The tax base on this path is the recorded amount itself.
                        finalResultPercentWorkingPeriodActualMonthRelatedSuffixes = ioBase;
                    }
                    #endregion
					// calculate percent //
					finalResultPercent = drSalaryReader.GetWithholdTaxPercent(drEmployees.WithHoldCode, finalResultPercentWorkingDays);
	
					// special for a fix value entered //
					if ( drEmployees.WithHoldCode.Trim().EndsWith("fix%") )
					{
						// A "fix%" code replaces the looked-up percent with the ratio of recorded
						// 46 to 45 amounts.
						decimal finalResult45 = 0;
						decimal finalResult46 = 0;

						// The current suffix takes both amounts from this pass's calculation rows
						// (results of 45, bases of 46); other suffixes take them from recorded
						// entries in the span.
						if ( drEmployees.Suffix == dsSalary.EmployeesMutations[0].Suffix )
						{
							DataView viewCalc = new DataView(dtCalculation);
							viewCalc.RowFilter = dtCalculation.EmployeeIdColumn.ColumnName + " = " + iCurrentEmployeeId.ToString() + " AND " + dtCalculation.ClassificationColumn.ColumnName + " = '45'";
							foreach (DataRowView drvCumul in viewCalc)
							{
								finalResult45 += (decimal)drvCumul[dtCalculation.ResultColumn.ColumnName];
							}

							viewCalc.RowFilter = dtCalculation.EmployeeIdColumn.ColumnName + " = " + iCurrentEmployeeId.ToString() + " AND " + dtCalculation.ClassificationColumn.ColumnName + " = '46'";
							foreach (DataRowView drvCumul in viewCalc)
							{
								finalResult46 += (decimal)drvCumul[dtCalculation.BaseColumn.ColumnName];
							}
						}
						else
						{
							finalResult45 = drSalaryReader.GetEntriesAmountByEmpAndClassificationBetweenDates(iCurrentEmployeeId, "45", fromDate, toDate);
							finalResult46 = drSalaryReader.GetEntriesAmountByEmpAndClassificationBetweenDates(iCurrentEmployeeId, "46", fromDate, toDate);
						}

						// The ratio is made positive; for example, 46 amounts of -500 on 45
						// amounts of 10000 give 5 percent.
						if (finalResult45 > 0)
						{
							finalResultPercent = finalResult46 / (finalResult45 / 100);
							if (finalResultPercent < 0)
							{
								finalResultPercent = decimal.Negate(finalResultPercent);
							}
						}
						else
						{
							// Without a positive 45 amount, the percent is 0.
							finalResultPercent = 0;
						}
					}

					// final calculation //
					finalResultPercentWorkingPeriodActualMonthRelatedSuffixes = finalResultPercentWorkingPeriodActualMonthRelatedSuffixes * finalResultPercent / 100;
					// Each mutation's tax is rounded like the row before it is subtracted, so the
					// total is the sum of rounded parts.
					if (CurrentRow.Round == true)
					{
						finalResult -= CalculationHelper.RoundToSwissCents(finalResultPercentWorkingPeriodActualMonthRelatedSuffixes);
					}
					else
					{
						finalResult -= decimal.Round(finalResultPercentWorkingPeriodActualMonthRelatedSuffixes, 2);
					}
				}
			}
			#endregion
			#endregion
			#endregion
			// Subtracting the tax already recorded leaves the difference still due; for example,
			// -4800 owed less -4000 recorded gives -800.
			finalResult -= finalResultMinus;
			// adjust values //////
			CurrentRow.SignNumber = "*";
			CurrentRow.SignBase = "*";
			// As in the monthly adjustment: quantity and operator become 1, or 0 when the amount
			// rounds to zero, so Evaluate yields exactly the base.
			decimal BIOQuantity = 0;
			if (CurrentRow.Round == true)
			{
				if (CalculationHelper.RoundToSwissCents(finalResult) != 0)
				{
					BIOQuantity = 1;
				}
			}
			else
			{
				if (decimal.Round(finalResult, 2) != 0)
				{
					BIOQuantity = 1;
				}
			}

			// Row and working values are set together, because the main loop writes the working
			// values back after Evaluate.
			CurrentRow.Quantity = BIOQuantity;
			CurrentRow.Base = finalResult;
			CurrentRow.Operator = BIOQuantity;

			CurrentQuantity = BIOQuantity;
			CurrentBase = finalResult;
			CurrentOperator = BIOQuantity;
		}

		/// <summary>
		/// Gets the suffix filter.
		/// </summary>
		/// <param name="pRowFilter">The row filter.</param>
		/// <param name="pFromLastEntry">if set to <c>true</c> [from last entry].</param>
		/// <param name="pOnlyConsecutiveSuffixes">if set to <c>true</c> [only consecutive suffixes].</param>
		/// <returns></returns>
		private string GetSuffixFilter(string pRowFilter, bool pFromLastEntry, bool pOnlyConsecutiveSuffixes)
		{
			// Any exception, such as no mutation matching the filter, returns an empty string.
			try
			{
				string strDateFilter = String.Empty;
				string strFilter = string.Empty;

				// When set, only mutations starting on or after the entry date are kept, written
				// as a #date# literal of a DataView filter.
				if (pFromLastEntry == true)
				{
					if ( pRowFilter != String.Empty )
					{
						strDateFilter += " AND ";
					}
					DateTime dtEntryDate = dsSalary.EmployeesMutations[0].EmployeesRowParent.EntryDate;
					strDateFilter += dsSalary.EmployeesMutations.FromDateColumn.ColumnName + " >= #" + dtEntryDate.ToString("MM/dd/yyyy") + "#";
				}


				DataView viewSuffix = new DataView(dsSalary.EmployeesMutations);
				// Newest suffix first, so the consecutive-suffix check walks downward from the
				// highest one.
				viewSuffix.Sort = dsSalary.EmployeesMutations.SuffixColumn.ColumnName + " DESC";
				viewSuffix.RowFilter = pRowFilter + strDateFilter;

				// Starting one above the highest suffix makes the first row always pass the
				// consecutive check.
				int previousSuffix = 1 + (int)viewSuffix[0][dsSalary.EmployeesMutations.SuffixColumn.ColumnName];
				foreach (DataRowView drvSuff in viewSuffix)
				{
					if (pOnlyConsecutiveSuffixes == true)
					{
						// Stops at the first gap; for example, suffixes 5, 4 and 2 give "Suffix =
						// 5 OR Suffix = 4".
						if (previousSuffix - 1 != (int)drvSuff[dsSalary.EmployeesMutations.SuffixColumn.ColumnName])
						{
							break;
						}
						previousSuffix--;
					}

					if (strFilter != string.Empty)
					{
						strFilter += " OR ";
					}

					// The result is a list of suffix equalities joined by OR, which GetMinMax
					// wraps in parentheses.
					strFilter += dsSalary.EmployeesMutations.SuffixColumn.ColumnName + " = " + drvSuff[dsSalary.EmployeesMutations.SuffixColumn.ColumnName].ToString();
				}
				return strFilter;
			}
			catch (Exception)
			{
				return String.Empty;
			}
		}

		/// <summary>
		/// Gets the min max for this employee.
		/// </summary>
		/// <param name="pSuffixFilter">The suffix filter.</param>
		private void GetMinMax(string pSuffixFilter)
		{
			// calculate //
			DataView viewMinMax = new DataView(dsSalary.Entries);
			// Sorted by valuta date; the sums below do not depend on the order.
			viewMinMax.Sort = dsSalary.Entries.ValutaColumn.ColumnName;
			// Only entries of the current wage type within the given suffixes take part.
			viewMinMax.RowFilter = "(" + pSuffixFilter + ") and " +
				dsSalary.Entries.WageTypeIDColumn.ColumnName + " = " + CurrentRow.WageTypeID.ToString();

			// Both sums start at 0 for each row.
			MinMaxCurrent = 0;
			MinMaxCurrentBase = 0;

			foreach (DataRowView drvMinMax in viewMinMax)
			{
				// calculate MinMaxCurrent //
				if (drvMinMax[dsSalary.Entries.BaseColumn.ColumnName].ToString() != string.Empty)
				{
					// Empty (DBNull) values are skipped by their empty string form, so only
					// recorded amounts are summed.
					MinMaxCurrentBase += (decimal)drvMinMax[dsSalary.Entries.BaseColumn.ColumnName];
				}
				if (drvMinMax[dsSalary.Entries.MinMaxColumn.ColumnName].ToString() != string.Empty)
				{
					// MinMaxCurrent collects the MinMax amounts recorded on earlier entries.
					MinMaxCurrent += (decimal)drvMinMax[dsSalary.Entries.MinMaxColumn.ColumnName];
				}
			}
        }

        #region OLD METHODS (NOT USED ANYMORE)

        /// <summary>
        /// Gets the working months.
        /// </summary>
        /// <param name="pDateFrom">The date from.</param>
        /// <param name="pDateTo">The date to.</param>
        /// <returns></returns>
        private decimal GetWorkingMonths(DateTime pDateFrom, DateTime pDateTo)
        {
            // Counts days on a 30-day month basis between two dates.
            TimeSpan days;
            decimal calculationDecimal = 0;

            // Within one month, the actual days count, and a whole month counts as 30.
            if (pDateTo.Month == pDateFrom.Month)
            {
                days = pDateTo.Subtract(pDateFrom);
                calculationDecimal = days.Days + 1;
                if (calculationDecimal >= DateTime.DaysInMonth(pDateFrom.Year, pDateFrom.Month))
                {
                    calculationDecimal = 30;
                }
            }
            else
            {
                // A first month not starting on the 1st counts its remaining days; otherwise it
                // counts 30.
                if (pDateFrom.Day != 1)
                {
                    calculationDecimal = DateTime.DaysInMonth(pDateFrom.Year, pDateFrom.Month) - pDateFrom.Day + 1;
                }
                else
                {
                    calculationDecimal = 30;
                }

                // A last month not ending on its last day counts its days up to the end date;
                // otherwise it counts 30.
                if (pDateTo.Day != DateTime.DaysInMonth(pDateTo.Year, pDateTo.Month))
                {
                    calculationDecimal += pDateTo.Day;
                }
                else
                {
                    calculationDecimal += 30;
                }

                // Months in between count 30 each; for example, the 16th of a 31-day January to 31
                // March gives 16 + 30 + 30 = 76.
                calculationDecimal += ((pDateTo.Month - pDateFrom.Month - 1) * 30);
            }
            return calculationDecimal;
        } 

        #endregion

        #region ONLY LAST TAX
		/// <summary>
		/// Calculates for an employee.
		/// </summary>
		/// <param name="pEmployeeId">The Employee ID.</param>
		/// <param name="pCreationDate">The creation date.</param>
		public void CalculateForEmployeeOnlyWithholdLastYearTI(int pEmployeeId, DateTime pCreationDate)
		{
			// Runs the same two-pass calculation as CalculateForEmployee, but with the employee's
			// wage types cut down as below.
			PaySlipNormalAkontoNuller = 0;
			do
			{
				#region SAY WHAT THINGS MUST BE SHOW

				dateValuta = pCreationDate;

				lMustInformWithHoldError = true;
				lMustInformNoWithHoldDefined = true;
				#endregion

				#region DELETE OLD CALCULATION FOR EMPLOAYEE IF TWO ROW

				AmountTypeBrut = 0;
				AmountTypeNet = 0;
				AmountTypePay = 0;

				// The second pass deletes this employee's rows, as in CalculateForEmployee.
				if (PaySlipNormalAkontoNuller != 0)
				{
					foreach (DataRow drCalc in dtCalculation.Select("EmployeeId = " + iCurrentEmployeeId.ToString()))
					{
						drCalc.Delete();
					}
				}
				#endregion



				#region GET DETAILS OF EMPLOYEE AND ADJUST DATES
				// Employee loading, period choice and previous-year conversion repeat
				// CalculateForEmployee step for step.
				dsSalary.FillEmployeeDetails(pEmployeeId);

				// sometimes change job while changeperiod then there is one history to much //
				int i = dsSalary.EmployeesMutations.Count - 1;
				if (i > 0
					&& strCalculationPeriod == strCurrentPeriod
					&& (dsSalary.EmployeesMutations[i].IsToDateNull() || dsSalary.EmployeesMutations[i].ToDate < Globals.Mandate.StartDate))
				{
					dsSalary.EmployeesMutations[i].Delete();
					dsSalary.EmployeesMutations.AcceptChanges();
				}

				dsSalary.FillVariableDataByEmployee(pEmployeeId);

				iCurrentEmployeeId = pEmployeeId;
				SalaryDataset.EmployeesRow drEmployees = dsSalary.Employees.FindByEmployeeIDPeriod(pEmployeeId, Globals.Mandate.Period);

				// check if retired
				if (drEmployees.IsRetireDateNull())
				{
					strCalculationPeriod = strCurrentPeriod;
				}
				else if (drEmployees.RetireDate > Globals.Mandate.StartDate)
				{
					strCalculationPeriod = strCurrentPeriod;
				}
				else
				{
					// Previous-year period string of the form YY0101YY1231.
					strCalculationPeriod = (Globals.Mandate.StartDate.Year - 1).ToString().Substring(2)
						+ "0101"
						+ (Globals.Mandate.StartDate.Year - 1).ToString().Substring(2) + "1231";
				}

				iCurrentSuffix = dsSalary.EmployeesMutations[0].Suffix;
				dsSalary.FillWageTypesCumulations();
				dsSalary.FillEntriesForEmployee(pEmployeeId, strCalculationPeriod);

				// convert wagetypes when changing year
				if (strCalculationPeriod != strCurrentPeriod)
				{
					// Previous-year entries are moved to current wage type IDs, and entries
					// without a mapping are deleted.
					DataView dvWageTypeIdConverter = new DataView(drSalaryReader.GetWageTypeIdConvertionWithCurrentPeriod(strCalculationPeriod));
					dvWageTypeIdConverter.Sort = "idOld";
					dsSalary.Entries.BeginLoadData();
					foreach (SalaryDataset.EntriesRow drEntriesRow in dsSalary.Entries)
					{
						int foundid = dvWageTypeIdConverter.Find(drEntriesRow.WageTypeID);
						if (foundid >= 0)
						{
							drEntriesRow.WageTypeID = (int)dvWageTypeIdConverter[foundid]["idCurrent"];
							drEntriesRow.EmployeeID = iCurrentEmployeeId;
							drEntriesRow.Period = strCurrentPeriod;
						}
						else
						{
							drEntriesRow.Delete();
						}
					}
					dsSalary.Entries.EndLoadData();
					dsSalary.Entries.AcceptChanges();
					dsSalary.Entries.Merge(dsSalary.TAEntries.GetDataByEmployeeIdPeriod(strCurrentPeriod, pEmployeeId));
					DataTable dt = drSalaryReader.GetEmployeesMutationsForPeriod(drEmployees.EmployeeNumber, strCalculationPeriod);
					foreach (DataRow row in dt.Rows)
					{
						row[dsSalary.EmployeesMutations.EmployeeIDColumn.ColumnName] = iCurrentEmployeeId;
						row[dsSalary.EmployeesMutations.PeriodColumn.ColumnName] = strCurrentPeriod;
					}
					dsSalary.EmployeesMutations.Clear();
					dsSalary.EmployeesMutations.Merge(dt);
				}

				// Same creation span, moved back a year for a previous-year calculation.
				dateCreationFrom = DateTime.Parse("01.01." + pCreationDate.Year.ToString());
				dateCreationTo = new DateTime(pCreationDate.Year, pCreationDate.Month, DateTime.DaysInMonth(pCreationDate.Year, pCreationDate.Month));

				if (strCurrentPeriod != strCalculationPeriod)
				{
					dateCreationTo = dateCreationTo.AddYears(-1);
					dateCreationFrom = dateCreationFrom.AddYears(-1);
				}
				#endregion

				#region GET DATA AND CALCULATE
				// Same view setup as in CalculateForEmployee.
				viewCalculation.Table = dtCalculation;
				viewCalculation.Sort = dsSalary.WageTypes.WageTypeNumberColumn.ColumnName;
				viewCalculation.RowFilter = dsSalary.Creation.EmployeeIdColumn.ColumnName + " = " + iCurrentEmployeeId.ToString();

				// get historical yearly figures //

				DataView viewWageType = new DataView();
				viewWageType.Table = dsSalary.WageTypes;
				viewWageType.RowFilter = dsSalary.WageTypes.InsuranceCategoryColumn.ColumnName + " is not null";
				// Insurance-category wage types get rows with quantity 1, as in the normal
				// calculation.
				foreach (DataRowView drvWageType in viewWageType)
				{
					int index = AddRowInCalculation(dsSalary.WageTypes.FindByWageTypeIDPeriod((int)drvWageType[dsSalary.WageTypes.WageTypeIDColumn.ColumnName], strCurrentPeriod));
					viewCalculation[index][dsSalary.Creation.QuantityColumn.ColumnName] = 1;
				}

				// get employee wages  //
				foreach (DataRow drEmployeeWage in dsSalary.EmployeesWageTypes)
				{
					// The quantity from the employee's wage type is set first, then overwritten
					// for the kept rows.
					int index = AddRowInCalculation(dsSalary.WageTypes.FindByWageTypeIDPeriod((int)drEmployeeWage[dsSalary.WageTypes.WageTypeIDColumn.ColumnName], strCurrentPeriod));
					viewCalculation[index][dsSalary.Creation.QuantityColumn.ColumnName] = (decimal)drEmployeeWage[dsSalary.EmployeesWageTypes.QuantityColumn.ColumnName];
					// Employee wage rows get no base of their own here.
					viewCalculation[index][dsSalary.Creation.BaseColumn.ColumnName] = 0;
					// The wage type number is tested with String.Contains against the comma-joined
					// list; matching rows keep quantity 1, and all others are deleted from the
					// calculation.
					if ("0040,2970,5310".Contains(viewCalculation[index][dsSalary.Creation.WageTypeNumberColumn.ColumnName].ToString().Trim()))
					{
						viewCalculation[index][dsSalary.Creation.BaseColumn.ColumnName] = 0;
						viewCalculation[index][dsSalary.Creation.QuantityColumn.ColumnName] = 1;
					}
					else
						viewCalculation[index].Delete(); 
				}

				// calculate //
				iCurrentViewPosition = 0;
				// Same evaluation loop as CalculateForEmployee, over the reduced set of rows.
				while (iCurrentViewPosition < viewCalculation.Count)
				{
					CurrentBase = 0;
					CurrentOperator = 0;
					CurrentResult = 0;
					MinMaxCurrent = 0;
					MinMaxCurrentBase = 0;
					MinMaxToWrite = 0;
					MinMaxToWriteBase = 0;

					// CurrentRow and the position must match for Evaluate.
					CurrentRow = viewCalculation[iCurrentViewPosition].Row as SalaryDataset.CreationRow;
					if (CurrentRow.Quantity == 0)
					{
						iCurrentViewPosition++;
						continue;
					}

					CurrentQuantity = CurrentRow.Quantity;

					if (CurrentRow.IsClassificationNull() == true)
					{
						CurrentRow.Classification = string.Empty;
					}

					if (CurrentRow.IsInsuranceCategoryNull() == true)
					{
						CurrentRow.InsuranceCategory = string.Empty;
					}

					CheckClassCode1();
					CheckClassCode2();
					CheckClassCode3();
					CheckClassCode4();
					CurrentBase += CurrentRow.Base;
					CurrentOperator = CurrentRow.Operator;

					CheckCategory();

					// skip if assurance free or not given //
					if (CurrentRow.InsuranceCategory.StartsWith("BVG")
						|| CurrentRow.InsuranceCategory.StartsWith("KTG")
						|| CurrentRow.InsuranceCategory.StartsWith("UVGZ")
						|| CurrentRow.InsuranceCategory.StartsWith("ALV2EE"))
					{
						if (CurrentRow.Operator == 0)
						{
							// A deleted row leaves the view, so the position is not advanced.
							CurrentRow.Delete();
							continue;
						}
					}

					if (CurrentRow.InsuranceCategory.StartsWith("BVG"))
					{
						if (CurrentRow.Operator == 0 || (CurrentRow.Base == 0 && CurrentRow.Result == 0 && CurrentRow.Classification == string.Empty))
						{
							CurrentRow.Delete();
							continue;
						}

					}

					// Mode 2 skips the withholding, limit and 6x handlers, as in the normal
					// calculation.
					if (PaySlipNormalAkontoNuller != 2)
					{
						CheckClassInsurance();
						CheckInsuranceMinMax();
						CheckClass6xMinMax();
					}
					// The result is written back and cumulated as in the normal calculation.
					CurrentResult = Evaluate();
					//if paying less than deducting LI then no ALV1 and FAK
					if (CurrentRow.Classification == "32" && dsSalary.EmployeesMutations[0].ALVCode == "2" || CurrentRow.Classification == "33" && dsSalary.EmployeesMutations[0].UVGCode == "2")
					{
						CurrentResult = 0;
					}

					if (MinMaxToWrite != 0) CurrentRow.MinMax = MinMaxToWrite;
					if (MinMaxToWriteBase != 0 || PaySlipNormalAkontoNuller == 3) CurrentRow.MinMax = MinMaxToWriteBase - CurrentBase;
					CurrentRow.Quantity = CurrentQuantity;
					CurrentRow.Base = CurrentBase;
					CurrentRow.Operator = CurrentOperator;
					CurrentRow.Result = CurrentResult;
					// Cumulation can add rows that sort later and are evaluated in this same loop.
					AddInCumulatives();
					if (CurrentRow.WageTypeID == IdTypeBrut)
					{
						AmountTypeBrut += CurrentRow.Result;
					}
					if (CurrentRow.WageTypeID == IdTypeNet)
					{
						AmountTypeNet += CurrentRow.Result;
					}
					if (CurrentRow.WageTypeID == IdTypePay)
					{
						AmountTypePay += CurrentRow.Result;
					}
					iCurrentViewPosition++;
				}
				#endregion

				#region RECALCULATION WITH OTHER PARAMETER	
				// The same pass decision as CalculateForEmployee: at most a second pass, and only
				// when a pay wage type was found.
				if (PaySlipNormalAkontoNuller != 0 || IdTypePay <= 0)
				{
					break;
				}
				PaySlipNormalAkontoNuller = 1;
				if (AmountTypeBrut.Equals(0))
				{
					if (AmountTypeNet == AmountTypePay)
					{
						PaySlipNormalAkontoNuller = 3;
					}
					else
					{
						PaySlipNormalAkontoNuller = 2;
					}
				}
				#endregion

			} while (PaySlipNormalAkontoNuller != 1);
		}
        #endregion
        #endregion
    }
}
