using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Messages;
using CALLAREL.Library;
using CALLAREL.Data;
using CALLAREL.Data.Salary;
using CALLAREL.Data.Salary.SalaryDatasetTableAdapters;

namespace CALLAREL.SalaryLogic.Processing
{
    public class PrintPaySlipLogic : ProcessingLogic
    {


        #region Constants

        #region Datasources
        /// <summary>
        ///  Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string Field1Column { get { return dsSalary.Texts.Field1Column.ColumnName; } }
        /// <summary>
        /// Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string Field2Column { get { return dsSalary.Texts.Field2Column.ColumnName; } }
        /// <summary>
        /// Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string Field3Column { get { return dsSalary.Texts.Field3Column.ColumnName; } }
        /// <summary>
        /// Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string Field4Column { get { return dsSalary.Texts.Field4Column.ColumnName; } }
        /// <summary>
        /// Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string Field5Column { get { return dsSalary.Texts.Field5Column.ColumnName; } }
        /// <summary>
        /// Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string Field6Column { get { return dsSalary.Texts.Field6Column.ColumnName; } }
        /// <summary>
        /// Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string Field7Column { get { return dsSalary.Texts.Field7Column.ColumnName; } }
        /// <summary>
        /// Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string Field8Column { get { return dsSalary.Texts.Field8Column.ColumnName; } }
        /// <summary>
        /// Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string Field9Column { get { return dsSalary.Texts.Field9Column.ColumnName; } }
        /// <summary>
        /// Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string Field10Column { get { return dsSalary.Texts.Field10Column.ColumnName; } }
        /// <summary>
        /// Datasource <see cref="SalaryDataset.TextsDataTable"/> of loginformation used print
        /// </summary>
        public string FieldTextColumn { get { return dsSalary.Texts.FieldTextColumn.ColumnName; } }
        private const string _PrintAccount = "AccountToPrint";
        #endregion
        private bool lDoNotCheckHasChanges = false;
        #endregion

        #region Member Variables
        #endregion

        #region Properties
        /// <summary>
        /// Returns BindingSource for Texts
        /// </summary>
        public DataView Texts { get { return dvTexts; } }
        DataView dvTexts;
        #endregion

        #region Constructors
        /// <summary>
        /// Loads this period's texts and payslip templates, guarantees at least one text row, and
        /// adds the in-memory Printed and AccountToPrint columns that exist only for display and
        /// printing.
        /// </summary>
        public PrintPaySlipLogic() : base(true)
        {
            // Datasources
            dsSalary.TATexts.Fill(dsSalary.Texts, dsSalary.Period);
            // Make Datasource
            dvTexts = new DataView(dsSalary.Texts);
            // Only PaySlip texts are shown; other text types in the same table stay hidden but are
            // still filled.
            dvTexts.RowFilter = dsSalary.Texts.TextTypeColumn.ColumnName + " = 'PaySlip'";
            // Newest posting date first, so dvTexts[0] is the version that HasChanges and
            // SaveTextDataSource edit and save.
            dvTexts.Sort = dsSalary.Texts.PostingDateColumn.ColumnName + " DESC";
            //
            dsSalary.FillReportTemplates("PaySlip");
            // Without at least one row, dvTexts[0] in HasChanges and SaveTextDataSource would
            // fail; the new row is dated at the mandate end date, so the first save updates it
            // instead of copying it.
            if (dvTexts.Count == 0)
            {
                SalaryDataset.TextsRow tr = dsSalary.Texts.NewTextsRow();
                tr.TextType = "PaySlip";
                tr.Period = dsSalary.Period;
                tr.PostingDate = Globals.Mandate.EndDate;
                dsSalary.Texts.AddTextsRow(tr);
            }
            // Datasources
            // AllAccounts
            dsSalary.Employees.Columns.Add(_PRINTEDCOLUMN, typeof(Boolean));
            // True indicates status created (check)
            //
            foreach (SalaryDataset.EmployeesRow r in dsSalary.Employees.Rows)
            {
                // The Printed flag mirrors the stored created list; it is not a database column,
                // so AcceptChanges below keeps it from counting as a pending change.
                if (listCreatedEmployees.Contains(r.EmployeeID))
                {
                    r[_PRINTEDCOLUMN] = true;
                }
                else
                {
                    r[_PRINTEDCOLUMN] = false;
                }
            }
            // Don't store changes
            dsSalary.Employees.AcceptChanges();
            //
            // Alle bankrekeningen van medewerkers samenstellen
            dsSalary.FillEmployeeAllBancs();
            // Extra kolom t.b.v. print t.p.v. berekenen tijdens print
            dsSalary.EmployeesBancs.Columns.Add(_PrintAccount, typeof(string));
            //// Potential errors when printing
            // Mutation with last suffix used to set potential errors in datagrid to print
            dsSalary.TAEmployeesMutations.Fill(dsSalary.EmployeesMutations, Globals.Mandate.Period);
            // Highest suffix first, so the first row per employee in the default view is the
            // latest mutation.
            dsSalary.EmployeesMutations.DefaultView.Sort = dsSalary.EmployeesMutations.SuffixColumn.ColumnName + " DESC";
        }
        #endregion

        /// <summary>
        /// Create PaySlip-documents for selected employees
        /// </summary>
        public void CreateWages()
        {
            // Cleared before creation so the reload below holds only the rows of this run.
            dsSalary.Creation.Clear();

            // This call clears the calculation source, so the Creation data is loaded afterwards
            // from a reader over the returned table.
            this.CreateForSelectedEmployees(true);
            //
            dsSalary.Creation.BeginLoadData();
            // Cloned table because clear is done in the function above
            dsSalary.Creation.Load(boCreation.GetCalculation().Table.CreateDataReader());
            dsSalary.Creation.EndLoadData();
            //
            dsSalary.FillEmployeeAllBancs();
            //
            foreach (SalaryDataset.EmployeesBancsRow r in dsSalary.EmployeesBancs)
            {
                // When both accounts are filled, the postal account wins because it is assigned
                // last; when both are empty, AccountToPrint stays null.
                if (r.IBAN.Trim() != String.Empty)
                {
                    r[_PrintAccount] = CalculationHelper.SetIBANforPaper(r.IBAN);
                }
                // niet IBAN maar postbancaire rekening
                if (r.PostalAccount.Trim() != String.Empty)
                {
                    r[_PrintAccount] = CalculationHelper.SetPostAccountForPaper(r.PostalAccount);
                }
            }
            //
        }

        /// <summary>
        /// Set the Printed property per row in the bindingsource for employees
        /// </summary>
        // Saved per employee because of the dataview
        public void SetCheckCreatedEmployees()
        {
            // Users without write rights keep the stored created list and month untouched, and the
            // Printed flags are not refreshed either.
            if (!Globals.Mandate.HasWriteRights)
            {
                return;
            }
            // Saved first so the stored list matches listCreatedEmployees before the flags are
            // rebuilt from it.
            SaveCreatedEmployees();
            SaveCreationMonth();
            foreach (SalaryDataset.EmployeesRow r in dsSalary.Employees.Rows)
            {
                if (listCreatedEmployees.Contains(r.EmployeeID))
                {
                    r[_PRINTEDCOLUMN] = true;
                }
                else
                {
                    r[_PRINTEDCOLUMN] = false;
                }
            }
            // Don't store changes
            dsSalary.Employees.AcceptChanges();
        }

        /// <summary>
        /// Overridden from base object <see cref="ProcessingLogic.ClearCreatedEmployees"/>
        /// </summary>
        public override void ClearCreatedEmployees()
        {
            foreach (SalaryDataset.EmployeesRow r in dsSalary.Employees)
            {
                // Flags are reset before the base class clears the list; unlike the other paths,
                // no AcceptChanges follows, so these edits stay as pending changes.
                r[ColumnNamePrinted] = false;
            }
            base.ClearCreatedEmployees();
        }

        /// <summary>
        /// Overridden from base to remove first already printed employee
        /// </summary>
        /// <param name="pDate"></param>
        /// <returns></returns>
        public override CheckBeforeCreateResultType[] CheckBeforeToCreate(DateTime pDate)
        {
            // The selection is narrowed only for the base check, so employees already printed are
            // not checked again, and it is restored afterwards, so the caller still sees the full
            // selection. An ID with no row in the current period throws.
            System.Collections.ArrayList listSelect = (System.Collections.ArrayList)listSelectedEmployees.Clone();
            listSelectedEmployees.Clear();
            foreach (int k in listSelect)
            {
                if ((bool)dsSalary.Employees.FindByEmployeeIDPeriod(k, strPeriod)[ColumnNamePrinted] == false)
                {
                    listSelectedEmployees.Add(k);
                }
            }
            CheckBeforeCreateResultType[] tempCheck =base.CheckBeforeToCreate(pDate);
            listSelectedEmployees = listSelect;
            return tempCheck;
        }

        /// <summary>
        /// Overridden from base object <see cref="ProcessingLogic.HasChanges"/>
        /// </summary>
        /// <returns></returns>
        public override bool HasChanges()
        {
            // Breaks in this function because then not the documenttext is changed but other property
            // variables are present in the documenttext
            (dvTexts[0].Row as SalaryDataset.TextsRow).EndEdit();
            // Once report translations have been loaded, change checking is switched off for the
            // rest of this object's life; the text row is still committed above.
            if (lDoNotCheckHasChanges) return false;
            return dsSalary.HasChanges();
        }

        /// <summary>
        /// Overridden from base object <see cref="ProcessingLogic.UpdateRecord"/>
        /// </summary>
        /// <param name="pBindingPosition"></param>
        public override void UpdateRecord(int pBindingPosition)
        {
            // Save current text
            SaveTextDataSource();
        }

        /// <summary>
        /// Remove employee from list of created employees
        /// </summary>
        /// <param name="pEmployeeId"></param>
        public void RemoveFromElaboration(int pEmployeeId)
        {
            // Removing an ID that is not in the list does nothing, but the list is still saved and
            // the selection is marked as changed.
            listCreatedEmployees.Remove(pEmployeeId);
            lSelectionOrDateChanged = true;
            SaveCreatedEmployees();
            foreach (SalaryDataset.EmployeesRow r in dsSalary.Employees.Rows)
            {
                if (r.EmployeeID == pEmployeeId)
                {
                    r[_PRINTEDCOLUMN] = false;
                }
            }
            // Don't store changes
            dsSalary.Employees.AcceptChanges();
            //
            SetCheckCreatedEmployees();
        }

        /// <summary>
        /// Load the report translations for the given namespace
        /// </summary>
        /// <param name="pNameSpace"></param>
        public DataView SetReportTranslations(string pNameSpace)
        {
            // AcceptChanges right after filling keeps the loaded translations from counting as
            // unsaved changes.
            Globals.Translator.GetReportTranslations(dsSalary.ReportTranslations, pNameSpace);
            // Don't store changes
            dsSalary.ReportTranslations.AcceptChanges();
            //
            lDoNotCheckHasChanges = true;
            return new DataView(dsSalary.ReportTranslations);
        }

        /// <summary>
        /// Sorted dataview for employees tableadapter
        /// </summary>
        /// <param name="pSort"> columnname used to sort </param>
        /// <param name="pDescending"> sort descending </param>
        /// <returns></returns>
        public DataView PrintEmployees(string pSort, bool pDescending)
        {
            // Zorgen dat mutation table gevuld is en laatste status is
            dsSalary.TAEmployeesMutations.FillByLastSuffix(dsSalary.EmployeesMutations, dsSalary.Period);
            //
            // Build EmployeesView
            DataView dvE = new DataView(dsSalary.Employees);
            // Starts from the default employee sort, so an empty pSort keeps it.
            dvE.Sort = viewEmployees.Sort;
            if (pSort != string.Empty)
            {
                try
                {
                    // An unknown column name makes setting Sort throw; the catch falls back to the
                    // default sort instead of failing the print.
                    dvE.Sort = pSort;
                    if (pDescending)
                    {
                        // Appended after a valid sort is set, so for a multi-column pSort only the
                        // last column is sorted descending.
                        dvE.Sort += " DESC";
                    }
                }
                catch
                {
                    dvE.Sort = viewEmployees.Sort;
                }
            }
            return dvE;
        }

        public string ColumnNamePrinted { get { return _PRINTEDCOLUMN; } }
        public string ColumnNameEmployeeId { get { return dsSalary.Employees.EmployeeIDColumn.ColumnName; } }
        public string ColumnNameEmployeeNumber { get { return dsSalary.Employees.EmployeeNumberColumn.ColumnName; } }
        public string ColumnNameEmployeeEmail { get { return dsSalary.Employees.EmailColumn.ColumnName; } }
        private const string _PRINTEDCOLUMN = "Printed";

        /// <summary>
        /// Store the PaySlip report file as template for the current period
        /// </summary>
        public void CreateNewPaySlipTemplate()
        {
            string strContents = string.Empty;
            SalaryDataset.ReportTemplatesRow rrReportTemplates;
            // Missing file means no template is stored; an existing row for this period is
            // overwritten, not versioned.
            if (System.IO.File.Exists(Globals.RootPath + @"/Reports/Salary/PaySlip.rst"))
            {
                // Geldigheid in de toekomst nog aanpassen (m.b.v. "mandaatparameters")
                FileInfo[] file = { new FileInfo(Globals.RootPath + @"/Reports/Salary/PaySlip.rst") };
                strContents = file[0].OpenText().ReadToEnd();
                rrReportTemplates = dsSalary.ReportTemplates.FindByNamePeriod("PaySlip", dsSalary.Period);
                if (rrReportTemplates == null)
                {
                    rrReportTemplates = dsSalary.ReportTemplates.NewReportTemplatesRow();
                }
                rrReportTemplates.Name = "PaySlip";
                rrReportTemplates.Period = dsSalary.Period;
                rrReportTemplates.MutationDate = DateTime.Today;
                rrReportTemplates.UserID = Globals.Mandate.User.UserID;
                rrReportTemplates.Report = strContents;
                // A newly created row is still detached and has to be added before the adapter can
                // insert it.
                if (rrReportTemplates.RowState == DataRowState.Detached)
                {
                    dsSalary.ReportTemplates.AddReportTemplatesRow(rrReportTemplates);
                }
                dsSalary.TAReportTemplates.Update(rrReportTemplates);
            }
        }

        public string GetReportSlot()
        {
            string strReport = string.Empty;
            // Looks up by the mandate period, while CreateNewPaySlipTemplate uses the dataset
            // period; both paths assume these are the same.
            SalaryDataset.ReportTemplatesRow rowReportTemplate = dsSalary.ReportTemplates.FindByNamePeriod("PaySlip", Globals.Mandate.Period);
            if (rowReportTemplate != null)
            {
                strReport = rowReportTemplate.Report;
            }
            return strReport;
        }

        /// <summary>
        /// Creates the period's template row on first save, otherwise replaces its report text and
        /// stamps today's date and the user.
        /// </summary>
        public void UpdateReportSlot(string pDocumentStream)
        {
            SalaryDataset.ReportTemplatesRow rowReportTemplate = dsSalary.ReportTemplates.FindByNamePeriod("PaySlip", Globals.Mandate.Period);
            if (rowReportTemplate == null)
            {
                rowReportTemplate = dsSalary.ReportTemplates.NewReportTemplatesRow();
                rowReportTemplate.Name = "PaySlip";
                rowReportTemplate.Period = Globals.Mandate.Period;
            }
            rowReportTemplate.Report = pDocumentStream;
            rowReportTemplate.MutationDate = DateTime.Today;
            rowReportTemplate.UserID = Globals.Mandate.User.UserID;
            if (rowReportTemplate.RowState == DataRowState.Detached)
            {
                dsSalary.ReportTemplates.AddReportTemplatesRow(rowReportTemplate);
            }
            dsSalary.TAReportTemplates.Update(rowReportTemplate);
        }

        public DataView GetTextDataSource()
        {
            return this.dvTexts;
        }

        /// <summary>
        /// Save posted record
        /// stored as new datarow when posting date is changed
        /// </summary>
        public void SaveTextDataSource()
        {
            // De rijen van dataview aren geen drieke maar alleen als het opgeslagen datatable managed is
            SalaryDataset.TextsRow trVersion1 = dvTexts[0].Row as SalaryDataset.TextsRow;
            // Commits pending edits from bound controls, so the date check and the copy below see
            // the edited values.
            trVersion1.EndEdit();
            //
            try
            {
                // wanneer nieuwe versie van dezelfde tekst gemaakt wordt moet er nieuwe datarow aangemaakt worden
                if (trVersion1.PostingDate != Globals.Mandate.EndDate)
                {
                    // Datarow per Texttype aanmaken
                    ((DataTable)dsSalary.Texts).BeginLoadData();
                    SalaryDataset.TextsRow trVersion2 = dsSalary.Texts.NewTextsRow();
                    foreach (DataColumn dc in ((DataTable)dsSalary.Texts).Columns)
                    {
                        // Copies every column, including the edited text, before the original is
                        // reverted.
                        trVersion2[dc] = trVersion1[dc];
                    }
                    trVersion2.PostingDate = Globals.Mandate.EndDate;
                    dsSalary.Texts.AddTextsRow(trVersion2);
                    ((DataTable)dsSalary.Texts).EndLoadData();

                    // Reverts the old row to its stored state, so only the new version is written.
                    trVersion1.RejectChanges();
                    dsSalary.TATexts.Update(trVersion2);
                }
                else
                {
                    dsSalary.TATexts.Update(trVersion1);
                }
            }
            catch
            {
                // On any save error the texts are reloaded from the database, so unsaved edits are
                // lost, and the error is passed on to the caller.
                dsSalary.TATexts.Fill(dsSalary.Texts, dsSalary.Period);
                throw;
            }
        }
    }
}
