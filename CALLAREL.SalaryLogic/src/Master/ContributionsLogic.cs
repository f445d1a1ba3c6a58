/*
 * Loads one salary period's contribution and insurance rows and splits them by type-code prefix
 * into five editable working tables. One table pairs the BUV and NBUV rows per letter category,
 * three hold BVG, UVGZ and KTG codes with the prefix stripped, and one holds FAK insurances with
 * the matching contribution value added. UpdateRecord writes the working rows back into the
 * dataset with the prefix restored, saves, and accepts changes everywhere. GetAllRecords must run
 * before LoadRecord or IsActualPeriod, since both index the view it creates. LoadRecord must run
 * before UpdateRecord, which needs the helper objects it builds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using CALLAREL.Data.Salary;
using CALLAREL.Library;
using CALLAREL.Constants;
using CALLAREL.Library.Potpourri;
using CALLAREL.Data.Potpurri;

namespace CALLAREL.SalaryLogic.Master
{
	/// <summary>
	/// Each record is a row of the period table, so binding positions select a period and not a
	/// single contribution.
	/// </summary>
	public class ContributionsLogic : ISCSBusinessObject
	{
		/// <summary>
		/// Holds the Contributions, Insurances, WageTypes and CodeList tables. LoadRecord switches
		/// its Period to the selected period and refills it.
		/// </summary>
		private CALLAREL.Data.Salary.SalaryDataset dsSalary;
		/// <summary>
		/// Period rows are read once, at construction; the list is not refreshed later.
		/// </summary>
		private DataTable dtPeriods;
		/// <summary>
		/// Created by GetAllRecords. LoadRecord and IsActualPeriod index it by binding position, so
		/// calling them first throws a NullReferenceException.
		/// </summary>
		private DataView dvAllRecords;

		/// <summary>
		/// These three helpers are rebuilt on every LoadRecord and stay null until then.
		/// UpdateRecord calls oWageTypeBases.Update() first, so it needs a prior load.
		/// </summary>
		private Contributions oContributions;
		private Insurances oInsurances;
		private WageTypeBases oWageTypeBases;

		/// <summary>
		/// Working table with one row per letter category, joining the BUVx and NBUVx contributions
		/// into the extra columns BUV, NBUV and Category.
		/// </summary>
		private CALLAREL.Data.Salary.SalaryDataset.ContributionsDataTable dtBuvAndNbuv;
		/// <summary>
		/// Working copies of UVGZ, KTG and BVG contributions whose ContributionType holds only the
		/// part after the prefix, e.g. "KTG2" is held as "2".
		/// </summary>
		private CALLAREL.Data.Salary.SalaryDataset.ContributionsDataTable dtUvgz;
		private CALLAREL.Data.Salary.SalaryDataset.ContributionsDataTable dtKtg;
		private CALLAREL.Data.Salary.SalaryDataset.ContributionsDataTable dtBvg;
		/// <summary>
		/// FAK insurance rows, with an extra Value column copied from the contribution of the same
		/// type.
		/// </summary>
		private CALLAREL.Data.Salary.SalaryDataset.InsurancesDataTable dtFak;

		/// <summary>
		/// Compared as a string with a period row's period column in IsActualPeriod.
		/// </summary>
		private string ActualPeriod; // The current working period
		private SwissZip oSwissZip;

		public ContributionsLogic()
		{
			dsSalary = new CALLAREL.Data.Salary.SalaryDataset(Globals.Mandate.SalaryConnectionString,
				Globals.Mandate.Period, Globals.Mandate.Language, Globals.Mandate.User.UserID);

			SalaryDataReader oSDR = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, Globals.Mandate.Period, Globals.Mandate.Language);
			
			dtPeriods = oSDR.GetActualPeriod();
			
			ActualPeriod = oSDR.GetCurrentWorkingPeriod();

			#region Structures for the Combination BUV, NBUV
			dtBuvAndNbuv = new SalaryDataset.ContributionsDataTable();
			// The typed contribution columns stay in place; the combined row adds a BUV value, an
			// NBUV value and the category letter.
			dtBuvAndNbuv.Columns.Add(ColumnBUV, dsSalary.Contributions.ValueColumn.DataType);
			dtBuvAndNbuv.Columns.Add(ColumnNBUV, dsSalary.Contributions.ValueColumn.DataType);
			dtBuvAndNbuv.Columns.Add(ColumnCategory, dsSalary.Contributions.ContributionTypeColumn.DataType);
			// The combined rows never set ContributionType, so the typed table's own key
			// constraints are dropped. Category becomes the only uniqueness rule, and a second row
			// with the same letter throws a ConstraintException.
			dtBuvAndNbuv.Constraints.Clear();
			dtBuvAndNbuv.Constraints.Add(new UniqueConstraint(dtBuvAndNbuv.Columns[ColumnCategory]));	// Statt As PrimaryKEy Konstrukt, geht nicht vertritt einspaltigen Schlüssel
			
			// Defaults let a newly added grid row pass the (decimal) casts in UpdateRecord without
			// DBNull. They also stamp it with the mandate's period and user.
			dtBuvAndNbuv.Columns[ColumnBUV].DefaultValue = 0M;
			dtBuvAndNbuv.Columns[ColumnNBUV].DefaultValue = 0M;
			dtBuvAndNbuv.Columns[ColumnMinWage].DefaultValue = 0M;
			dtBuvAndNbuv.Columns[ColumnMaxWage].DefaultValue = 0M;
			dtBuvAndNbuv.Columns[dsSalary.Contributions.PeriodColumn.ColumnName].DefaultValue = Globals.Mandate.Period;
			dtBuvAndNbuv.Columns[dsSalary.Contributions.UserIDColumn.ColumnName].DefaultValue = Globals.Mandate.User.UserID;
			#endregion

			#region Structure for UVGZ
			dtUvgz = new CALLAREL.Data.Salary.SalaryDataset.ContributionsDataTable();
			// Blank and zero defaults keep new rows from carrying DBNull into the typed property
			// reads (Description, MaxWage, MinWage, Value) in UpdateContributionTableStandard.
			// Typed properties throw on DBNull.
			dtUvgz.Columns[ColumnContributionType].DefaultValue = string.Empty;
			dtUvgz.Columns[dsSalary.Contributions.PeriodColumn.ColumnName].DefaultValue = Globals.Mandate.Period;
			dtUvgz.Columns[ColumnDescription].DefaultValue = string.Empty;
			dtUvgz.Columns[ColumnMinWage].DefaultValue = 0M;
			dtUvgz.Columns[ColumnMaxWage].DefaultValue = 0M;
			dtUvgz.Columns[ColumnValue].DefaultValue = 0M;
			dtUvgz.Columns[ColumnValueSecond].DefaultValue = 0M;
			dtUvgz.Columns[dsSalary.Contributions.MutationDateColumn.ColumnName].DefaultValue = DateTime.Today;
			dtUvgz.Columns[dsSalary.Contributions.UserIDColumn.ColumnName].DefaultValue = Globals.Mandate.User.UserID;
			#endregion

			#region Structure for KTG
			dtKtg = new CALLAREL.Data.Salary.SalaryDataset.ContributionsDataTable();
			dtKtg.Columns[ColumnContributionType].DefaultValue = string.Empty;
			dtKtg.Columns[dsSalary.Contributions.PeriodColumn.ColumnName].DefaultValue = Globals.Mandate.Period;
			dtKtg.Columns[ColumnDescription].DefaultValue = string.Empty;
			dtKtg.Columns[ColumnMinWage].DefaultValue = 0M;
			dtKtg.Columns[ColumnMaxWage].DefaultValue = 0M;
			dtKtg.Columns[ColumnValue].DefaultValue = 0M;
			dtKtg.Columns[ColumnValueSecond].DefaultValue = 0M;
			dtKtg.Columns[dsSalary.Contributions.MutationDateColumn.ColumnName].DefaultValue = DateTime.Today;
			dtKtg.Columns[dsSalary.Contributions.UserIDColumn.ColumnName].DefaultValue = Globals.Mandate.User.UserID;
			#endregion

			#region Structure for BVG
			dtBvg = new CALLAREL.Data.Salary.SalaryDataset.ContributionsDataTable();
			dtBvg.Columns[ColumnContributionType].DefaultValue = string.Empty;
			dtBvg.Columns[dsSalary.Contributions.PeriodColumn.ColumnName].DefaultValue = Globals.Mandate.Period;
			dtBvg.Columns[ColumnDescription].DefaultValue = string.Empty;
			dtBvg.Columns[ColumnMinWage].DefaultValue = 0M;
			dtBvg.Columns[ColumnMaxWage].DefaultValue = 0M;
			dtBvg.Columns[ColumnValue].DefaultValue = 0M;
			dtBvg.Columns[ColumnValueSecond].DefaultValue = 0M;
			dtBvg.Columns[dsSalary.Contributions.MutationDateColumn.ColumnName].DefaultValue = DateTime.Today;
			dtBvg.Columns[dsSalary.Contributions.UserIDColumn.ColumnName].DefaultValue = Globals.Mandate.User.UserID;
			#endregion

			#region Structure for FAK
			dtFak = new CALLAREL.Data.Salary.SalaryDataset.InsurancesDataTable();
			// Every string column of the insurance schema defaults to empty, so the ToString()
			// reads in UpdateRecord yield "" for new FAK rows.
			foreach(DataColumn dc in dtFak.Columns)
			{
				if(dc.DataType == typeof(string))
				{
					dc.DefaultValue = string.Empty;
				}
			}
			// Value is not part of the insurance schema. It takes the type of the contribution
			// Value column so that contribution values copy over unchanged.
			dtFak.Columns.Add(ColumnValue, dsSalary.Contributions.ValueColumn.DataType);
			dtFak.Columns[ColumnValue].DefaultValue = 0M;
			dtFak.Columns[dsSalary.Insurances.PeriodColumn.ColumnName].DefaultValue = Globals.Mandate.Period;
			dtFak.Columns[dsSalary.Insurances.MutationDateColumn.ColumnName].DefaultValue = DateTime.Today;
			dtFak.Columns[dsSalary.Insurances.UserIDColumn.ColumnName].DefaultValue = Globals.Mandate.User.UserID;
			#endregion

			oSwissZip = new SwissZip(Globals.RootPath);
		}

		#region Column names
		
		/// <summary>
		/// Period-table columns shown in the period list.
		/// </summary>
		public string[] ColumnsToShow
		{
			get
			{
				return new string[] {"StartDate","EndDate"};
			}
		}
		
		public string ColumnContributionType
		{
			get { return dsSalary.Contributions.ContributionTypeColumn.ColumnName; }
		}

		public string ColumnDescription
		{
			get { return dsSalary.Contributions.DescriptionColumn.ColumnName; }
		}

		public string ColumnMinWage
		{
			get { return dsSalary.Contributions.MinWageColumn.ColumnName; }
		}

		public string ColumnMaxWage
		{
			get { return dsSalary.Contributions.MaxWageColumn.ColumnName; }
		}

		public string ColumnValue
		{
			get { return dsSalary.Contributions.ValueColumn.ColumnName; }
		}

		public string ColumnValueSecond
		{
			get { return dsSalary.Contributions.ValueSecondColumn.ColumnName; }
		}

		/// <summary>
		/// Category, BUV and NBUV exist only in dtBuvAndNbuv; the other Column properties map to
		/// typed dataset column names.
		/// </summary>
		public string ColumnCategory
		{
			get { return "Category"; }
		}

		public string ColumnBUV
		{
			get { return "BUV"; }
		}

		public string ColumnNBUV
		{
			get { return "NBUV"; }
		}

		#region FAK Column

		public string ColumnInsuranceInsuranceType
		{
			get { return dsSalary.Insurances.InsuranceTypeColumn.ColumnName; }
		}

		public string ColumnInsuranceCustomerId
		{
			get { return dsSalary.Insurances.CustomerIDColumn.ColumnName; }
		}

		public string ColumnInsuranceInsuranceId
		{
			get { return dsSalary.Insurances.InsuranceIDColumn.ColumnName; }
		}

		public string ColumnInsuranceName
		{
			get { return dsSalary.Insurances.CompanyNameColumn.ColumnName; }
		}
		#endregion

		#endregion

		#region Business Logic Classes: Contribution, Insurance, WageTypeBases
		/// <summary>
		/// Null until LoadRecord has run; each load replaces the instance.
		/// </summary>
		public Contributions Contributions
		{
			get { return oContributions; }
		}

		public Insurances Insurances
		{
			get { return oInsurances; }
		}

		public WageTypeBases WageTypeBases
		{
			get { return oWageTypeBases; }
		}
		#endregion

		#region Wage Type Bases
		/// <summary>
		/// Column names for binding a combo box to the WageTypes table returned by GetWageTypes.
		/// </summary>
		public string WageTypeIDColumn
		{
			get { return dsSalary.WageTypes.WageTypeIDColumn.ColumnName; }
		}

		public string DisplayValue
		{
			get { return dsSalary.WageTypes.DisplayValueColumn.ColumnName; }
		}
		#endregion

		#region FAK

        public bool FAKCheckColumnCanton(object pValue)
        {
            return true;
        }

		#endregion

		#region I N T E R F A C E
		/// <summary>
		/// Discard the changes made to the data (not committed)
		/// </summary>
		public void DiscardChanges()
		{
			// BeginLoadData suspends notifications, index upkeep and constraint checks while rows
			// are reverted. EndLoadData turns them back on and re-checks constraints.
			dtBuvAndNbuv.BeginLoadData();
			dtFak.BeginLoadData();
			dtKtg.BeginLoadData();
			dtUvgz.BeginLoadData();
			dtBvg.BeginLoadData();

			// The working tables are not members of dsSalary, so rejecting the dataset does not
			// touch them; each one is rejected on its own.
			dsSalary.RejectChanges();
			dtBuvAndNbuv.RejectChanges();
			dtFak.RejectChanges();
			dtKtg.RejectChanges();
			dtUvgz.RejectChanges();
			dtBvg.RejectChanges();

			dtBuvAndNbuv.EndLoadData();
			dtFak.EndLoadData();
			dtKtg.EndLoadData();
			dtUvgz.EndLoadData();
			dtBvg.EndLoadData();
		}

		public DataView GetAllRecords()
		{
			// Builds a new view on each call and stores it, so later binding positions refer to
			// this latest view.
			dvAllRecords = new DataView(dtPeriods);
			return dvAllRecords;
		}

		/// <summary>
		/// The getters hand out the live working tables, so grid edits land directly in the rows
		/// that UpdateRecord and the Validate methods read.
		/// </summary>
		public DataTable GetUVGZtable()
		{
			return dtUvgz;
		}

		public DataTable GetKTGtable()
		{
			return dtKtg;
		}

		public DataTable GetUVGtable()
		{
			// Returns the combined BUV/NBUV table.
			return dtBuvAndNbuv;
		}

		public DataTable GetFAKtable()
		{
			return dtFak;
		}

		public DataTable GetBVGtable()
		{
			return dtBvg;
		}

		public DataTable GetWageTypes()
		{
			return dsSalary.WageTypes;
		}

		public bool HasChanges()
		{
			// The working tables sit outside dsSalary and need their own checks. GetChanges
			// returns null when a table has no added, modified or deleted rows.
			return dsSalary.HasChanges() || dtBuvAndNbuv.GetChanges() != null ||
				dtBvg.GetChanges() != null || dtKtg.GetChanges() != null ||
				dtUvgz.GetChanges() != null || dtFak.GetChanges() != null;
		}

		public void LoadRecord(int pBindingPosition)
		{
			// Column index 2 of the period view holds the period string; the cast throws if that
			// cell is not a string.
			string period = (string)dvAllRecords[pBindingPosition][2];

			// Period is set before filling, so the fills, the placeholder wage type and the
			// CanDelete checks all use the selected period.
			dsSalary.Period = period;
			dsSalary.FillContributionsTableByPeriod(period);
			oContributions = new Contributions(dsSalary.Contributions, period);
			
			dsSalary.FillInsuranceTableByPeriod(period);
			oInsurances = new Insurances(dsSalary.Insurances, period);

			// Code list entries of type "WTB" feed the WageTypeBases helper for this period.
			dsSalary.FillCodeListByType("WTB");
			oWageTypeBases = new WageTypeBases(dsSalary.CodeList, period);

			char inc;
			
			// Rows of a previously loaded period are cleared before the new period's rows are
			// copied in.
			dtBuvAndNbuv.Clear();
			dtFak.Clear();
			dtBvg.Clear();
			dtUvgz.Clear();
			dtKtg.Clear();

			#region Load WageTypes
			dsSalary.FillWageTypes();

			// Adds a placeholder wage type with ID -1 and the localized "none" text, so a combo
			// can show no selection. AcceptChanges keeps this row from counting as a pending
			// change in HasChanges.
			SalaryDataset.WageTypesRow wtr = dsSalary.WageTypes.NewWageTypesRow();
			wtr.WageTypeID = -1;
			wtr.WageTypeNumber = string.Empty;
			wtr.Description = General.ComboFirstChoiceNone[Globals.Mandate.Language];
			wtr.Period = dsSalary.Period;
			wtr.MutationDate = DateTime.Today;
			wtr.UserID = "000";
			dsSalary.WageTypes.AddWageTypesRow(wtr);
			dsSalary.WageTypes.AcceptChanges();
			#endregion
			
			#region Prepare UVG, NUVG virtual table
			// Every combined-table column accepts DBNull, because the rows built below set only
			// period, description, category, MaxWage, BUV and NBUV.
			foreach (DataColumn dc in dtBuvAndNbuv.Columns)
			{
				dc.AllowDBNull = true;
			}
			#endregion

			// Each letter from 'A' to 'Z' is tried. A category row is built only when both BUVx
			// and NBUVx exist for the period. Example: BUVA (Value 1.2) and NBUVA (Value 2.5) give
			// Category "A", BUV 1.2, NBUV 2.5.
			for (inc = 'A'; inc <= 'Z'; inc++)
			{
				CALLAREL.Data.Salary.SalaryDataset.ContributionsRow oBuv = dsSalary.Contributions.FindByPeriodContributionType(period, "BUV" + inc.ToString());
				CALLAREL.Data.Salary.SalaryDataset.ContributionsRow oNbuv = dsSalary.Contributions.FindByPeriodContributionType(period, "NBUV" + inc.ToString());
                if (oBuv != null && oNbuv != null)
                {
                    DataRow drUV = dtBuvAndNbuv.NewRow();
                    drUV[dsSalary.Contributions.PeriodColumn.ColumnName] = period;
                    // Description comes from the NBUV row. MaxWage is assigned twice below, so it
                    // ends up holding the NBUV row's value.
                    drUV[dsSalary.Contributions.DescriptionColumn.ColumnName] = oNbuv.Description;
                    drUV[ColumnCategory] = inc.ToString();
                    if (oBuv != null)
                    {
                        drUV[dsSalary.Contributions.MaxWageColumn.ColumnName] = oBuv.MaxWage;
                        drUV[ColumnBUV] = oBuv.Value;
                    }
                    else
                    {
                        drUV[dsSalary.Contributions.MaxWageColumn.ColumnName] = 0M;
                        drUV[ColumnBUV] = 0M;
                    }
                    if (oNbuv != null)
                    {
                        drUV[dsSalary.Contributions.MaxWageColumn.ColumnName] = oNbuv.MaxWage;
                        drUV[ColumnNBUV] = oNbuv.Value;
                    }
                    else
                    {
                        drUV[ColumnNBUV] = 0M;
                    }
                    dtBuvAndNbuv.Rows.Add(drUV);
                }
			}
			// Marks the loaded rows Unchanged, so only later user edits reach UpdateRecord.
			dtBuvAndNbuv.AcceptChanges();

			#region BVG
			// LIKE 'BVG%' matches every type that starts with BVG. All columns are copied, then
			// the prefix is removed, e.g. "BVG3" becomes "3". Replace removes every occurrence of
			// the text, not only the leading one.
			foreach (SalaryDataset.ContributionsRow row in dsSalary.Contributions.Select(dsSalary.Contributions.ContributionTypeColumn.ColumnName + " Like 'BVG%'"))
			{
				CALLAREL.Data.Salary.SalaryDataset.ContributionsRow newBvgRow = dtBvg.NewContributionsRow();

				foreach (DataColumn dc in dtBvg.Columns)
				{
					newBvgRow[dc.ColumnName] = row[dc.ColumnName];
				}
				newBvgRow.ContributionType = row.ContributionType.Replace("BVG", string.Empty);
				dtBvg.AddContributionsRow(newBvgRow);
			}
			dtBvg.AcceptChanges();
			#endregion

			#region UVGZ
			// Same copy as BVG, for types starting with UVGZ; "UVGZ1" becomes "1".
			foreach (SalaryDataset.ContributionsRow row in dsSalary.Contributions.Select(dsSalary.Contributions.ContributionTypeColumn.ColumnName + " Like 'UVGZ%'"))
			{
				CALLAREL.Data.Salary.SalaryDataset.ContributionsRow newUvgzRow = dtUvgz.NewContributionsRow();

				foreach (DataColumn dc in dtUvgz.Columns)
				{
					newUvgzRow[dc.ColumnName] = row[dc.ColumnName];
				}
				newUvgzRow.ContributionType = row.ContributionType.Replace("UVGZ", string.Empty);
				dtUvgz.AddContributionsRow(newUvgzRow);
			}
			dtUvgz.AcceptChanges();
			#endregion

			#region KTG
			// Same copy for types starting with KTG.
			foreach (SalaryDataset.ContributionsRow row in dsSalary.Contributions.Select(dsSalary.Contributions.ContributionTypeColumn.ColumnName + " Like 'KTG%'"))
			{
				CALLAREL.Data.Salary.SalaryDataset.ContributionsRow newKtgRow = dtKtg.NewContributionsRow();

				foreach (DataColumn dc in dtKtg.Columns)
				{
					newKtgRow[dc.ColumnName] = row[dc.ColumnName];
				}
				newKtgRow.ContributionType = row.ContributionType.Replace("KTG", string.Empty);
				dtKtg.AddContributionsRow(newKtgRow);
			}
			dtKtg.AcceptChanges();
			#endregion

			#region FAK
			// Each FAK insurance row is copied, and its Value is taken from the contribution whose
			// type equals the full "FAK..." insurance type. The lookup happens before the prefix
			// is stripped, and Value is 0 when no contribution matches.
			foreach (SalaryDataset.InsurancesRow insuranceRow in dsSalary.Insurances.Select(dsSalary.Insurances.InsuranceTypeColumn.ColumnName + " Like 'FAK%'"))
			{
				CALLAREL.Data.Salary.SalaryDataset.InsurancesRow newInsuranceRow = dtFak.NewInsurancesRow();
				// The loop runs over the source table's columns, because dtFak has the extra Value
				// column that the source row lacks.
				foreach (DataColumn dc in dsSalary.Insurances.Columns)
				{
					newInsuranceRow[dc.ColumnName] = insuranceRow[dc.ColumnName];
				}

				CALLAREL.Data.Salary.SalaryDataset.ContributionsRow contributionsRow = dsSalary.Contributions.FindByPeriodContributionType(period, newInsuranceRow.InsuranceType);
				if (contributionsRow == null)
				{
					newInsuranceRow[ColumnValue] = 0.0M;
				}
				else
				{
					newInsuranceRow[ColumnValue] = contributionsRow.Value;
				}
				// Removes the prefix and trims, e.g. "FAK 7" becomes "7".
				newInsuranceRow.InsuranceType = insuranceRow.InsuranceType.Replace("FAK", string.Empty).Trim();
				dtFak.AddInsurancesRow(newInsuranceRow);
			}
			dtFak.AcceptChanges();
			#endregion

			// Accepting all tables leaves the freshly loaded state with no pending changes, so
			// HasChanges is false right after a load.
			dsSalary.Insurances.AcceptChanges();
			dsSalary.Contributions.AcceptChanges();
			dtBuvAndNbuv.AcceptChanges();
			dtBvg.AcceptChanges();
			dtFak.AcceptChanges();
			dtKtg.AcceptChanges();
			dtUvgz.AcceptChanges();
		}

		public bool IsActualPeriod(int pBindingPosition)
		{
			// The record is the working period when its period text equals the period reported by
			// GetCurrentWorkingPeriod at construction.
			if (dvAllRecords[pBindingPosition][dsSalary.Contributions.PeriodColumn.ColumnName].ToString() == ActualPeriod)
			{
				return true;
			}
			return false;
		}

		public DataView SetReportTranslations()
		{
			// Fills the report translation table for the contributions report and accepts it, so
			// the fill does not appear in HasChanges.
			Globals.Translator.GetReportTranslations(dsSalary.ReportTranslations, "CALLAREL.Reports.Contributions");
			dsSalary.ReportTranslations.AcceptChanges();
			return new DataView(dsSalary.ReportTranslations);
		}

		/// <summary>
		/// Update typed Datatable des zugrunde liegenden Typs. Damit kann BUV, UVGZ... verarbeitet werden
		/// </summary>
		/// <param name="pInsuranceCode">BUV, UVGZ...</param>
		/// <param name="pContrDataTable">Typed contributions table of the type code</param>
		private void UpdateContributionTableStandard(string pInsuranceCode, SalaryDataset.ContributionsDataTable pContrDataTable)
		{
			CALLAREL.Data.Salary.SalaryDataset.ContributionsRow row;

			// Deleted working rows delete the dataset row found by prefix plus original code.
			// Modified rows look up the dataset row by the original code, so a renamed code
			// updates the same row. Added rows get a new dataset row; unchanged rows are skipped.
			// Example: a KTG code changed from "1" to "2" finds "KTG1" and rewrites it as "KTG2".
			foreach (SalaryDataset.ContributionsRow dr in pContrDataTable)
			{
				if (dr.RowState == DataRowState.Deleted)
				{
					// A deleted row has no current version, so the code is read from
					// DataRowVersion.Original. The lookup uses the mandate's period, not
					// dsSalary.Period.
					row = dsSalary.Contributions.FindByPeriodContributionType(
						Globals.Mandate.Period,
						pInsuranceCode + dr[ColumnContributionType, DataRowVersion.Original].ToString());
					if (row != null)
					{
						row.Delete();
					}
				}
				else
				{
                    // EndEdit commits a pending grid edit first; a row still in edit does not yet
                    // report Modified.
                    dr.EndEdit();
					if (dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Added)
					{
						if (dr.RowState == DataRowState.Modified)
						{
							row = dsSalary.Contributions.FindByPeriodContributionType(
								Globals.Mandate.Period,
								pInsuranceCode + dr[ColumnContributionType, DataRowVersion.Original].ToString());
						}
						else
						{
							row = dsSalary.Contributions.NewContributionsRow();
							dsSalary.Contributions.AddContributionsRow(row);
						}
						
						row.ContributionType = pInsuranceCode + dr.ContributionType;
						row.Period = Globals.Mandate.Period;
						row.Description = dr.Description;
						row.MaxWage = dr.MaxWage;
						row.MinWage = dr.MinWage;
						row.Value = dr.Value;

						// The working row's ValueSecond may be DBNull; it is stored as 0 in that
						// case.
						if (dr.IsValueSecondNull())
							row.ValueSecond = 0;
						else
							row.ValueSecond = dr.ValueSecond;
						
						row.MutationDate = DateTime.Today;
						row.UserID = Globals.Mandate.User.UserID;
							
						row.EndEdit();
					}
				}
			}

		}

		public void UpdateRecord(int pBindingPosition)
		{
			// Wage type bases are saved before the try block, so a failure there is not wrapped
			// and happens before any contribution has been written.
			oWageTypeBases.Update();
			try
			{
				CALLAREL.Data.Salary.SalaryDataset.ContributionsRow 	BuvDR;
				CALLAREL.Data.Salary.SalaryDataset.ContributionsRow 	NBuvDR;

				// Load mode suspends constraint checks and notifications during the many lookups
				// and additions below. EndLoadData later re-checks the result.
				dsSalary.Contributions.BeginLoadData();

				//
				// Update typed dataset dsSalary with all tables which offer an update mechanism - prior to
				// Functionality for possible deleting in DBs
				//			
				dsSalary.UpdateContributionsTables();			

				#region BUV/NBUV
				// A deleted category removes both BUVx and NBUVx. A modified one finds both by the
				// original letter, and an added one, or one not found, gets new rows. Example:
				// renaming category A to B rewrites BUVA as BUVB and NBUVA as NBUVB with the
				// edited values.
				foreach (DataRow dr in dtBuvAndNbuv)
				{
					if (dr.RowState == DataRowState.Deleted)
					{
						BuvDR = dsSalary.Contributions.FindByPeriodContributionType(Globals.Mandate.Period, "BUV" + dr[ColumnCategory, DataRowVersion.Original].ToString());
						if (BuvDR != null)
						{
							BuvDR.Delete();
						}
						NBuvDR = dsSalary.Contributions.FindByPeriodContributionType(Globals.Mandate.Period, "NBUV" + dr[ColumnCategory, DataRowVersion.Original].ToString());
						if (NBuvDR != null)
						{
							NBuvDR.Delete();
						}
					}
					else
					{
                        // end edit
                        dr.EndEdit();

						if (dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Added)
						{
							if (dr.RowState == DataRowState.Modified)
							{
								BuvDR = dsSalary.Contributions.FindByPeriodContributionType(Globals.Mandate.Period, "BUV" + dr[ColumnCategory, DataRowVersion.Original].ToString());
							}
							else
							{
								BuvDR = null;
							}
							if (BuvDR == null)
							{
								BuvDR = dsSalary.Contributions.NewContributionsRow();
								dsSalary.Contributions.AddContributionsRow(BuvDR);
							}

							BuvDR.ContributionType = "BUV" + dr[ColumnCategory].ToString();
							BuvDR.Period = Globals.Mandate.Period;
							BuvDR.Description = dr[ColumnDescription].ToString().Trim();
							// The single MaxWage column is written to both BUV and NBUV rows, and
							// MinWage is forced to 0. The (decimal) casts throw on DBNull, which
							// the 0M defaults avoid for new rows.
							BuvDR.MaxWage = (decimal)dr[ColumnMaxWage];
							BuvDR.MinWage = 0.0M;
							BuvDR.Value = (decimal)dr[ColumnBUV];
							BuvDR.MutationDate = DateTime.Today;
							BuvDR.UserID = Globals.Mandate.User.UserID;
							

							if (dr.RowState == DataRowState.Modified)
							{
								NBuvDR = dsSalary.Contributions.FindByPeriodContributionType(Globals.Mandate.Period, "NBUV" + dr[ColumnCategory, DataRowVersion.Original].ToString());
							}
							else
							{
								NBuvDR = null;
							}

							if (NBuvDR == null)
							{
								NBuvDR = dsSalary.Contributions.NewContributionsRow();
								dsSalary.Contributions.AddContributionsRow(NBuvDR);
							}

							NBuvDR.ContributionType = "NBUV" + dr[ColumnCategory].ToString();
							NBuvDR.Period = Globals.Mandate.Period;
							NBuvDR.Description = dr[ColumnDescription].ToString().Trim();
							NBuvDR.MaxWage = (decimal)dr[ColumnMaxWage];
							NBuvDR.MinWage = 0.0M;
							NBuvDR.Value = (decimal)dr[ColumnNBUV];
							NBuvDR.MutationDate = DateTime.Today;
							NBuvDR.UserID = Globals.Mandate.User.UserID;
							NBuvDR.EndEdit();
						}
					}
				}
				#endregion

				#region BVG
				UpdateContributionTableStandard("BVG", dtBvg);
				#endregion

				#region UVGZ
				UpdateContributionTableStandard("UVGZ", dtUvgz);
				#endregion

				#region KTG
				UpdateContributionTableStandard("KTG", dtKtg);
				#endregion
	
				// Each FAK row writes an Insurances row and a Contributions row of the same
				// "FAK..." type. The contribution carries the working row's Value.
				CALLAREL.Data.Salary.SalaryDataset.InsurancesRow oIR;
				dsSalary.Insurances.BeginLoadData();
				foreach (SalaryDataset.InsurancesRow dr in dtFak)
				{
					if (dr.RowState == DataRowState.Deleted)
					{
						// The original type is used here, since a deleted row has no current
						// values.
						oIR = dsSalary.Insurances.FindByInsuranceTypePeriod("FAK" + dr[ColumnInsuranceInsuranceType, DataRowVersion.Original].ToString(), Globals.Mandate.Period);
						if (oIR != null)
						{
							oIR.Delete();
						}
						BuvDR = dsSalary.Contributions.FindByPeriodContributionType(Globals.Mandate.Period, "FAK" + dr[ColumnInsuranceInsuranceType, DataRowVersion.Original].ToString());
						if (BuvDR != null)
						{
							BuvDR.Delete();
						}
					}
					else
					{
                        dr.EndEdit();
						if (dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Added)
						{
							if (dr.RowState == DataRowState.Modified)
							{
								oIR = dsSalary.Insurances.FindByInsuranceTypePeriod("FAK" + dr[ColumnInsuranceInsuranceType, DataRowVersion.Original].ToString(), Globals.Mandate.Period);
								BuvDR = dsSalary.Contributions.FindByPeriodContributionType(Globals.Mandate.Period, "FAK" + dr[ColumnInsuranceInsuranceType, DataRowVersion.Original].ToString());
							}
							else
							{
								oIR = null;
								BuvDR = null;
							}
							if (oIR == null)
							{
								oIR = dsSalary.Insurances.NewInsurancesRow();
								dsSalary.Insurances.AddInsurancesRow(oIR);
							}
							// The prefix is restored on save, and the address and contract fields
							// are stored empty.
							oIR.InsuranceType = "FAK" + dr[ColumnInsuranceInsuranceType].ToString();
							oIR.Period = Globals.Mandate.Period;
							oIR.InsuranceID = dr[ColumnInsuranceInsuranceId].ToString();
							oIR.CustomerID = dr[ColumnInsuranceCustomerId].ToString();
							oIR.CompanyName = dr[ColumnInsuranceName].ToString();
							oIR.MutationDate = DateTime.Today;
							oIR.UserID = Globals.Mandate.User.UserID;
							oIR.AddressLine1 = string.Empty;
							oIR.AddressLine2 = string.Empty;
							oIR.City = string.Empty;
							oIR.ContractID = string.Empty;
							oIR.PostalCode = string.Empty;	

							// A new contribution gets zero and blank fields before it is added.
							// Its type and Value are set right after.
							if (BuvDR == null)
							{
								BuvDR = dsSalary.Contributions.NewContributionsRow();
								BuvDR = dsSalary.Contributions.NewContributionsRow();
								BuvDR.Description = string.Empty;
								BuvDR.MaxWage = 0.0M;
								BuvDR.MinWage = 0.0M;
								BuvDR.MutationDate = DateTime.Today;
								BuvDR.Period = Globals.Mandate.Period;
								BuvDR.UserID = Globals.Mandate.User.UserID;
								BuvDR.Value = 0.0M;
								BuvDR.ValueSecond = 0.0M;
								dsSalary.Contributions.AddContributionsRow(BuvDR);
							}
							BuvDR.ContributionType = oIR.InsuranceType;
							BuvDR.Value = (decimal)dr[ColumnValue];
							
							BuvDR.EndEdit();
							oIR.EndEdit();
						}
					}
				}

				// Ending load mode re-checks constraints, so duplicate keys created above throw
				// here. The catch below wraps that exception.
				dsSalary.Contributions.EndLoadData();
				dsSalary.Insurances.EndLoadData();

				// The second save writes the rows added, changed or deleted above.
				dsSalary.UpdateContributionsTables();			
			}
			catch(Exception exc)
			{
				// On any failure, the dataset's pending changes are rejected. The working tables
				// keep the user's edits, and the error is rethrown with a translated
				// database-error prefix and the original as inner exception.
				dsSalary.RejectChanges();
				throw new CALLARELErrorException(Globals.Translator.TranslateMessage("General", "DatabaseError", Globals.Mandate.Language) + "\n" + exc.Message, exc);
			}
			
			// After a successful save, accepting every table makes HasChanges false and turns
			// deleted working rows into removed rows.
			dsSalary.AcceptChanges();
			dtBuvAndNbuv.AcceptChanges();
			dtBvg.AcceptChanges();
			dtKtg.AcceptChanges();
			dtUvgz.AcceptChanges();
			dtFak.AcceptChanges();

			#region Update the working canton of the models
			// The first FAK row's stripped type is passed on as the models' working canton. Errors
			// from this call are swallowed, because the save is already complete at this point.
			if (dtFak.Rows.Count > 0)
			{
				try
				{
					dsSalary.UpdateModelsWorkingCanton(dtFak.Rows[0][ColumnInsuranceInsuranceType].ToString().Trim());
				}
				catch {}
			}
			#endregion
		}

		/// <summary>
		/// Etwas seltsame Logik bei den Validierungen im Contributions Dialog. Es können einzelne Tabs unvollständig sein. Solange die FAK
		/// vollständig ist (Hatchmark) kann der Dialog verlassen werden. 
		/// </summary>
		/// <returns></returns>
		public bool ValidateFAK()
		{
			// Returns true only when at least one FAK row is left and none has a blank type. No
			// rows, or two rows with one blank, both give false.
			int hit = 0;
			foreach (DataRow row in dtFak.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					++hit;
					if (row[ColumnInsuranceInsuranceType].ToString().Trim() == string.Empty)
					{
						return false;
					}
				}
			}

			return hit > 0;
		}

		/// <summary>
		/// Etwas seltsame Logik bei den Validierungen im Contributions Dialog. Es können einzelne Tabs unvollständig sein.
		/// Solange die UVG vollständig ist kann der Dialog verlassen werden
		/// </summary>
		public bool ValidateUVG()
		{
			// Same rule for categories: at least one remaining row, and every Category non-blank.
			int hit = 0;
			foreach (DataRow row in dtBuvAndNbuv.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					++hit;
					if (row[ColumnCategory].ToString().Trim() == string.Empty)
					{
						return false;
					}
				}
			}

			return hit > 0;
		}

		public bool ValidateUVGZ()
		{
			// An empty table passes; only a remaining row with a blank code fails.
			foreach (DataRow row in dtUvgz.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row[ColumnContributionType].ToString().Trim() == string.Empty)
				{
					return false;
				}
			}
			return true;
		}

		public bool ValidateKTG()
		{
			foreach (DataRow row in dtKtg.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row[ColumnContributionType].ToString().Trim() == string.Empty)
				{
					return false;
				}
			}
			return true;
		}

		public bool ValidateBVG()
		{
			foreach (DataRow row in dtBvg.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row[ColumnContributionType].ToString().Trim() == string.Empty)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Typecodes wie UVG, UVGZ, KTG, BVG können nur gelöscht werden, wenn sie nicht im System referenziert sind
		/// </summary>
		/// <param name="pUVGName">UVG</param>
		/// <param name="pUVGZName">UVGZ</param>
		/// <param name="pKTGName">KTG</param>
		/// <param name="pBVGName">BVG</param>
		/// <returns></returns>
		public string ValidateCodes(string pUVGName, string pUVGZName, string pKTGName, string pBVGName)
		{
			// Returns the display names and codes whose removal or renaming was undone, e.g.
			// "\nUVG: A, B". An empty string means nothing was blocked.
			string msg = string.Empty;

			bool didExist;

			foreach (DataRow row in dtBuvAndNbuv.Rows)
			{
				// A row counts as removed when it is deleted, or when its code differs from the
				// original. Added rows have no original version, so they never count and their
				// original is never read.
				didExist = row.RowState == DataRowState.Deleted;
				
				if (row.HasVersion(DataRowVersion.Original) && row.HasVersion(DataRowVersion.Current))
				{
					// Original and current values are compared by value.
					didExist = didExist || !row["Category", DataRowVersion.Original].Equals(row["Category", DataRowVersion.Current]);
				}
				
				// When the original code is still referenced, RejectChanges restores the row. The
				// code read next is then the restored original.
				if (didExist && !CanDeleteUVGCode(row["Category", DataRowVersion.Original].ToString().Trim()))
				{
					// The section header is added once per table, before its first blocked code.
					if (!msg.Contains(pUVGName))
					{
						msg += "\n" + pUVGName + ": ";
					}

					row.RejectChanges();
					msg += row["Category"].ToString().Trim() + ", ";
				}
			}
			// Drops the trailing ", " after each table's list so the next header starts cleanly.
			if (msg.EndsWith(", "))
			{
				msg = msg.Substring(0, msg.Length - 2);
			}

			foreach (DataRow row in dtUvgz.Rows)
			{
				didExist = row.RowState == DataRowState.Deleted;

				if (row.HasVersion(DataRowVersion.Original) && row.HasVersion(DataRowVersion.Current))
				{
					// Example: a UVGZ code renamed from "1" to "4" while "1" is still referenced
					// is put back to "1", and " 1" is appended under the UVGZ header.
					didExist = didExist || !row[ColumnContributionType, DataRowVersion.Original].Equals(row[ColumnContributionType, DataRowVersion.Current]);
				}
				if (didExist && !CanDeleteUVGZCode(row[ColumnContributionType, DataRowVersion.Original].ToString().Trim()))
				{
					if (!msg.Contains(pUVGZName))
					{
						msg += "\n" + pUVGZName + ": ";
					}

					row.RejectChanges();
					msg += row[ColumnContributionType].ToString().Trim() + ", ";
				}
			}
			if (msg.EndsWith(", "))
			{
				msg = msg.Substring(0, msg.Length - 2);
			}

			foreach (DataRow row in dtKtg.Rows)
			{
				didExist = row.RowState == DataRowState.Deleted;

				if (row.HasVersion(DataRowVersion.Original) && row.HasVersion(DataRowVersion.Current))
				{
					didExist = didExist || !row[ColumnContributionType, DataRowVersion.Original].Equals(row[ColumnContributionType, DataRowVersion.Current]);
				}
				if (didExist && !CanDeleteKTGCode(row[ColumnContributionType, DataRowVersion.Original].ToString().Trim()))
				{
					if (!msg.Contains(pKTGName))
					{
						msg += "\n" + pKTGName + ": ";
					}

					row.RejectChanges();
					msg += row[ColumnContributionType].ToString().Trim() + ", ";
				}
			}
			if (msg.EndsWith(", "))
			{
				msg = msg.Substring(0, msg.Length - 2);
			}
			foreach (DataRow row in dtBvg.Rows)
			{
				didExist = row.RowState == DataRowState.Deleted;

				if (row.HasVersion(DataRowVersion.Original) && row.HasVersion(DataRowVersion.Current))
				{
					didExist = didExist || !row[ColumnContributionType, DataRowVersion.Original].Equals(row[ColumnContributionType, DataRowVersion.Current]);
				}

				if (didExist && !CanDeleteBVGCode(row[ColumnContributionType, DataRowVersion.Original].ToString().Trim()))
				{
					if (!msg.Contains(pBVGName))
					{
						msg += "\n" + pBVGName + ": ";
					}

					row.RejectChanges();
					msg += row[ColumnContributionType].ToString().Trim() + ", ";
				}
			}
			if (msg.EndsWith(", "))
			{
				msg = msg.Substring(0, msg.Length - 2);
			}

			return msg;
		}

		public ArrayList ValidateRecord(int pBindingPosition)
		{
			// Record-level validation returns a new, empty list; the tab checks are done by the
			// Validate methods above.
			ArrayList returnList = new ArrayList();
			
			return returnList;
		}

		private bool Check_00_Code(DataTable pInsuranceTable)
		{
			// The default row-state filter shows only current, non-deleted rows. The result is
			// true when any of them has Value and ValueSecond both 0, as a new row with the 0M
			// defaults does. DBNull does not match "= 0".
			DataView dv = new DataView(pInsuranceTable);
			dv.RowFilter = dsSalary.Contributions.ValueColumn.ColumnName + " = 0 AND " + dsSalary.Contributions.ValueSecondColumn.ColumnName + " = 0";
			return (dv.Count > 0);
		}

		public bool Check00UVGZ()
		{
			return Check_00_Code(dtUvgz);
		}

		public bool Check00BVG()
		{
			return Check_00_Code(dtBvg);
		}

		public bool Check00KTG()
		{
			return Check_00_Code(dtKtg);
		}

		public bool CanDeleteKTGCode(string pCode)
		{
			// Each check opens a new reader for the loaded period. It asks whether the code is
			// used in the named EmployeesMutations column.
			SalaryDataReader odr = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, dsSalary.Period, Globals.Mandate.Language);
			return odr.CanDeleteContributionsCode(dsSalary.Period, pCode, dsSalary.EmployeesMutations.KTGCodeColumn.ColumnName);
		}

		public bool CanDeleteBVGCode(string pCode)
		{
			SalaryDataReader odr = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, dsSalary.Period, Globals.Mandate.Language);
			return odr.CanDeleteContributionsCode(dsSalary.Period, pCode, dsSalary.EmployeesMutations.BVGCodeColumn.ColumnName);
		}

		public bool CanDeleteUVGZCode(string pCode)
		{
			bool deletePossible;

			SalaryDataReader odr = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, dsSalary.Period, Globals.Mandate.Language);

			// UVGZ codes are checked against both UVGZ code columns. The second is queried only
			// when the first allows deletion.
			deletePossible = odr.CanDeleteContributionsCode(dsSalary.Period, pCode, dsSalary.EmployeesMutations.UVGZCode1Column.ColumnName);
			if (deletePossible)
			{
				deletePossible = odr.CanDeleteContributionsCode(dsSalary.Period, pCode, dsSalary.EmployeesMutations.UVGZCode2Column.ColumnName);
			}
			return deletePossible;
		}

		public bool CanDeleteUVGCode(string pCode)
		{
			SalaryDataReader odr = new SalaryDataReader(Globals.Mandate.SalaryConnectionString, dsSalary.Period, Globals.Mandate.Language);
			return odr.CanDeleteContributionsCode(dsSalary.Period, pCode, dsSalary.EmployeesMutations.UVGCatColumn.ColumnName);
		}

		public string GetCityFromZip(string pZipCode)
		{
			// Delegates the lookup to the SwissZip instance built from the root path in the
			// constructor.
			return oSwissZip.GetCityByZip(pZipCode);
		}

		/// <summary>
		/// Empty interface implementations; calling them changes no data.
		/// </summary>
		public void ActivateRecord(int pBindingPostion)
		{
		}

		#region NotUsed
		public void AddNew()
		{
		}
		
		public void CopyRecord(int pBindingPosition)
		{
		}

		public void DeleteRecord(int pBindingPosition)
		{
		}

		public DataRow GetRecord(string pID)
		{
			// Returns a detached row of a new table with no columns, not a row looked up by pID.
			return new DataTable().NewRow();
		}
		#endregion

		#endregion
	}
}
