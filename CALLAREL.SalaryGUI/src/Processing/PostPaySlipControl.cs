/*
 * Runs the pay slip posting screen: it builds the posting logic for the month chosen in the shell
 * toolbar, shows the employees in a data browser with every row selected and locked, and collects
 * a booking date, booking text and the reports to print. PreparePrinting is the single path for
 * printing and booking: it validates the inputs, builds the accounting records through
 * CheckCreationJob when the lSlipsAreToCreate flag is set, posts them when booking, and then
 * prints each chosen report. Changes to the date or booking text set that flag again, so records
 * are rebuilt before the next print or booking.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;

using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.SalaryLogic.Processing;
using CALLAREL.Constants;
using System.Collections;
using SysaVel.Reporting.Components;
using CALLAREL.Library.Messages;

namespace CALLAREL.SalaryGUI.Processing
{
    public partial class PostPaySlipControl : CALLARELDataDetailControl
    {
        /// <summary>
        /// Created only when the external database must be synchronized, so it stays null
        /// otherwise.
        /// </summary>
        private EmployeesLogic boEmployeesLogic;
        /// <summary>
        /// Holds the selected month, booking date, booking text and voucher number, and builds and
        /// posts the accounting records and report data.
        /// </summary>
        PostPaySlipLogic boPostingLogic;
        /// <summary>
        /// Set only once PreparePrinting reaches the booking step; the report parameter handlers
        /// read it to decide whether the booking date is marked as provisional.
        /// </summary>
        private bool lPostPaySlips;
        /// <summary>
        /// True while the accounting records no longer match the chosen date or booking text and
        /// must be built again before printing or booking.
        /// </summary>
        bool lSlipsAreToCreate;
        BindingButtonsHelper oBindingButtons;

        /// <summary>
        /// The shell hosting this control; its toolbar month and print menu items are read and
        /// switched here.
        /// </summary>
        private ShellWindowSalary oShellWindow;
        /// <summary>
        /// Formats the employee grid and saves, restores and resets its layout under this control's
        /// type name.
        /// </summary>
        private EmployeesDataBrowserHelper dbHelper;

        #region ' Control Specific Code'
        public PostPaySlipControl() : base()
        {
            // Clears the shell's accept button so pressing Enter on this screen does not trigger
            // another screen's default button.
            oShellWindow = Globals.ShellWindow as ShellWindowSalary;
            oShellWindow.AcceptButton = null;


            this.boPostingLogic = new PostPaySlipLogic();
            // The month must be handed to the logic before GetAllRecords and the data browser
            // setup below, which work on that month.
            this.boPostingLogic.ShellWindowSetMonth((TranslatedItem)oShellWindow.ToolStripCmbMonth.SelectedItem);

            if (
                Globals.ApplicationType == General.ApplicationType.StandardNHibernate
                && Globals.Mandate.SychronizeExternalDB == true
                )
            {


                boEmployeesLogic = new EmployeesLogic();
                // A non-empty result lists employees added by the synchronization, and it is
                // appended to a translated warning.
                string ss = boEmployeesLogic.CheckAndSynchronize("0");

                if (ss != string.Empty)
                {
                    CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "B1EmployeesAdded", Globals.Mandate.Language) + "\n" + ss, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }



            // Runs after the synchronization warning, so that message can appear before the
            // controls exist.
            InitializeComponent();

            this.lSlipsAreToCreate = true;
            this.oBindingSource = new BindingSource();
            this.oBindingSource.DataSource = this.boPostingLogic.GetAllRecords();
            // Binds the data browser to the posting logic; ctrDataBrowser is used from here on.
            base.SetDataBrowser(this.boPostingLogic);


            this.dbHelper = new EmployeesDataBrowserHelper(this.ctrDataBrowser.dgridDataGridView, this.boPostingLogic.GetEmployeesDataBrowserLogic());
            this.dbHelper.SetDataBrowserForEmployees(true, false, boPostingLogic.SelectedEmployees);
           
            // Every employee starts selected; the Load handler selects them again and then blocks
            // any change.
            this.ctrDataBrowser.dgridDataGridView.SelectAllRows();

            // The toolbar month index is zero-based, so index 2 gives March of the mandate start
            // year, and the calendar is limited to 1 to 31 March.
            this.dateCalendar.MinDate = new DateTime(Globals.Mandate.StartDate.Year, oShellWindow.ToolStripCmbMonth.SelectedIndex + 1, 1);
            this.dateCalendar.MaxDate = new DateTime(Globals.Mandate.StartDate.Year, oShellWindow.ToolStripCmbMonth.SelectedIndex + 1, DateTime.DaysInMonth(Globals.Mandate.StartDate.Year, oShellWindow.ToolStripCmbMonth.SelectedIndex + 1));
            // The proposed date comes from the logic; if it falls on the last day of the month,
            // the check below moves it to the 25th.
            this.dateCalendar.SelectedDay = boPostingLogic.GetPrintValuta();

            //Booking date can never be the last day of the month
            if (this.dateCalendar.SelectedDay.Day == DateTime.DaysInMonth(dateCalendar.SelectedDay.Year, dateCalendar.SelectedDay.Month))
            {
                // For example, a proposed 30 April becomes 25 April; 25 is a valid day in every
                // month.
                dateCalendar.SelectedDay = new DateTime(dateCalendar.SelectedDay.Year, dateCalendar.SelectedDay.Month, 25);
            }
            // Set directly because the day-change handler is only attached further down and does
            // not run for these assignments.
            this.boPostingLogic.BookingDate = dateCalendar.SelectedDay;

            // Keeps the user from leaving the month the records were built for.
            this.dateCalendar.AllowMonthPopup = false;


            this.dateCalendar.CalendarInfo.BeforeActiveDayChanged += new BeforeActiveDayChangedEventHandler(CalendarInfo_BeforeActiveDayChanged);

            this.oBindingButtons = new BindingButtonsHelper(this.ctrDataBrowser.dgridDataGridView);

            this.tbxVoucher.Text = this.boPostingLogic.VoucherNumber;
            // The default text is the translated word for salary followed by the month name of the
            // booking date in the mandate language, e.g. the salary word plus "March".
            this.boPostingLogic.BookingText = SalaryConstants.SalaryTranslated[Globals.Mandate.Language] + " " + General.Months[this.dateCalendar.SelectedDay.Month][Globals.Mandate.Language];
            this.tbxBookingtext.Text = this.boPostingLogic.BookingText;
            // Attached after the default text is assigned, so filling the box does not mark the
            // records as needing to be rebuilt.
            this.tbxBookingtext.TextChanged += new EventHandler(tbxBookingtext_TextChanged);

            this.cbxFinancialAccounting.Checked = true;
            this.cbxPersonalInformation.Checked = true;
            this.cbxSalarySummary.Checked = true;
            // All four reports start ticked; the Load handler then sets the wage types box from
            // whether modified wage types exist.
            this.cbxWageTypes.Checked = true;

            this.cbxFinancialAccounting.CheckedChanged += new EventHandler(cbxPrinting_CheckedChanged);
            this.cbxPersonalInformation.CheckedChanged += new EventHandler(cbxPrinting_CheckedChanged);
            this.cbxSalarySummary.CheckedChanged += new EventHandler(cbxPrinting_CheckedChanged);
            // Subscribed after the boxes are ticked, so these first assignments don't change the
            // book button or the print menu.
            this.cbxWageTypes.CheckedChanged += new EventHandler(cbxPrinting_CheckedChanged);

            this.Load += new EventHandler(PostPaySlipControl_Load);


            //When user has no writing rights, don't allow him to book pay slip records
            if (!Globals.Mandate.HasWriteRights)
            {
                this.btnBook.Enabled = false;
            }

            //Checking for inactive employees with a retire date.
            string sShared = string.Empty;
            string sEmployees = string.Empty;
            // A non-empty result is a ready-made message about inactive employees who have a
            // retire date, shown as information only.
            sShared = this.boPostingLogic.CheckForInactivEmployeesWithRetireDate();
            if (sShared != String.Empty)
            {
                CALLARELMessageBox.Show(sShared, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
            }

            //Disable unused print methods
            oShellWindow.ToolStripFilePrintPdf.Enabled = false;
            oShellWindow.ToolStripFilePrintExcel.Enabled = false;


            // Adds a grid context menu entry, with a translated label, that resets the employee
            // grid to its default layout.
            ToolStripMenuItem cmsRestoreDefaultLayout = new ToolStripMenuItem();
            cmsRestoreDefaultLayout.Name = "RestoreDefaultLayout";
            cmsRestoreDefaultLayout.Text = Globals.Translator.TranslateMessage("General", cmsRestoreDefaultLayout.Name, Globals.Mandate.Language);
            cmsRestoreDefaultLayout.Click += new EventHandler(cmsRestoreDefaultLayout_Click);
            base.ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            base.ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(cmsRestoreDefaultLayout);
            // Loads the grid layout saved under this type name; Dispose saves it again under the
            // same key.
            dbHelper.RestoreDisplayLayout(this.GetType().ToString());
        }

        /// <summary>
        /// Left empty so the base Load handler does nothing for this control;
        /// PostPaySlipControl_Load is used instead.
        /// </summary>
        protected override void CALLARELDataDetailControl_Load(object sender, EventArgs e)
        {
        }

        public override void SetFocusOnFirstControl()
        {
            tbxVoucher.Focus();
        }

        /// <summary>
        /// Builds the accounting records only when the flag says the inputs changed since the last
        /// build. The flag is cleared only after DoAccountingCreationJob returns, so a throwing run
        /// is retried next time; PreparePrinting resets the wait cursor in that case.
        /// </summary>
        void CheckCreationJob()
        {
            if (lSlipsAreToCreate)
            {
                Globals.ShellWindow.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                this.boPostingLogic.DoAccountingCreationJob(lSlipsAreToCreate);
                Globals.ShellWindow.Cursor = System.Windows.Forms.Cursors.Default;
                lSlipsAreToCreate = false;
            }
        }
        /// <summary>
        /// Returns true only when the booking text is not empty, no date check returned -1 and at
        /// least one grid row is selected; fields that fail are colored to show the problem.
        /// </summary>
        bool CheckValues()
        {
            bool allOk = true;

            //Booking text
            if (tbxBookingtext.Text == string.Empty)
            {
                tbxBookingtext.BackColor = colorWrong;
                allOk = false;
            }
            else
            {
                tbxBookingtext.BackColor = colorOk;
            }


            //Checking dates
            ArrayList alChecks = new ArrayList(boPostingLogic.CheckBeforeToCreate(this.dateCalendar.SelectedDay));
            // Every failing entry shows its own message. The calendar color follows each entry in
            // turn, so it ends at the last entry's state, while allOk stays false once any entry
            // failed.
            foreach (CheckBeforeCreateResultType t in alChecks)
            {
                if (t.Result == -1)
                {
                    CALLARELMessageBox.Show(t.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);                   
                    this.dateCalendar.Appearance.BackColor = colorWrong;
                    allOk = false;
                }
                else
                {
                    this.dateCalendar.Appearance.BackColor = colorOk;
                }

            }

            //Checking if someone is selected
            allOk = allOk && ((ctrDataBrowser.dgridDataGridView.Selected.Rows.Count > 0) ? true : false);

            return allOk;
        }

        #endregion

        #region ' Control Events'



        /// <summary>
        /// Selects all rows again and then cancels every selection change, so the selection is
        /// always the whole employee list.
        /// </summary>
        void PostPaySlipControl_Load(object sender, EventArgs e)
        {
            this.ctrDataBrowser.dgridDataGridView.SelectAllRows();
            this.ctrDataBrowser.dgridDataGridView.BeforeSelectChange += new BeforeSelectChangeEventHandler(dgridDataGridView_BeforeSelectChange);

            // When this changes the box's value, cbxPrinting_CheckedChanged runs and updates the
            // book button and print menu.
            this.cbxWageTypes.Checked = this.boPostingLogic.PrintHasModifiedWageTypes();
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        }


        void dgridDataGridView_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Fires before the day changes; the new day is handed to the logic and the records are
        /// marked for rebuilding.
        /// </summary>
        void CalendarInfo_BeforeActiveDayChanged(object sender, BeforeActiveDayChangedEventArgs e)
        {
            lSlipsAreToCreate = true;
            boPostingLogic.BookingDate = e.Day.Date;
        }

        /// <summary>
        /// Each edit marks the records for rebuilding so the new text is used in them.
        /// </summary>
        void tbxBookingtext_TextChanged(object sender, EventArgs e)
        {
            this.lSlipsAreToCreate = true;
            this.boPostingLogic.BookingText = tbxBookingtext.Text;
        }

        /// <summary>
        /// Enables the book button and the print and preview menu items only while at least one
        /// report box is ticked; without write rights the book button stays disabled whatever is
        /// ticked.
        /// </summary>
        void cbxPrinting_CheckedChanged(object sender, EventArgs e)
        {

            //When user has no writing rights, don't allow him to book pay slip records
            if (!Globals.Mandate.HasWriteRights)
            {
                this.btnBook.Enabled = false;
                return;
            }

            bool someTicked = cbxFinancialAccounting.Checked;
            someTicked = someTicked || cbxSalarySummary.Checked;
            someTicked = someTicked || cbxWageTypes.Checked;
            someTicked = someTicked || cbxPersonalInformation.Checked;

            this.btnBook.Enabled = someTicked;
            this.oShellWindow.ToolStripFilePrint.Enabled = someTicked;
            this.oShellWindow.ToolStripFilePrintPreview.Enabled = someTicked;

            // PDF and Excel output stay off on this screen whatever is ticked.
            this.oShellWindow.ToolStripFilePrintPdf.Enabled = false;
            this.oShellWindow.ToolStripFilePrintExcel.Enabled = false;
        }

        private void btnBook_Click(object sender, EventArgs e)
        {
            //When user has no writing rights, warn him that he has not access to this method
            if (!Globals.Mandate.HasWriteRights)
            {
                CALLARELMessageBox.TranslateAndShow(GetType().ToString(), "NoRightsForOperation", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Booking runs through the printing path with the printer dialog shown and pForBooking
            // set; a false result leaves the user on this screen.
            if (!this.PreparePrinting(false, true, false, false, true))
                return;

            //If records have been booked, direct user to book employees
            if (this.boPostingLogic.HasCreatedEmployees)
            {
                // The control is disposed before the shell opens the next screen, which saves the
                // grid layout first.
                this.Dispose();
                oShellWindow.PostPaySlip();
            }
            else
            //else switch back to processing modul and the variable input
            {
                // The shell moves on only after the booking call has succeeded.
                oShellWindow.MenuSetProcessingItems(false);
                this.Dispose();
                oShellWindow.VariableData();
            }
            return;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer keeps this button hidden, as it does the Print and Preview buttons
            // below.
            Dispose();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PreparePrinting(false, true, false, false);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            this.PreparePrinting(true, false, false, false);
        }

        /// <summary>
        /// Overrides the base print entry point by delegating with pForBooking false, so printing
        /// from here never posts records; the result is dropped.
        /// </summary>
        public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
        {
            PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel, false);
        }
        /// <summary>
        /// Returns false when validation, record creation, booking, or a cancelled print dialog
        /// during booking stops the run; otherwise returns true after printing every ticked report
        /// that has data.
        /// </summary>
        public bool PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel, bool pForBooking)
        {

            // Reset first so a print-only run marks the booking date as provisional.
            this.lPostPaySlips = false;

            //Check if employees are selected and a period is chosen
            if (!CheckValues())
                return false;

            //Creating accounting records
            try
            {
                CheckCreationJob();
            }
            catch (CALLARELWrongFinancialAccounts e)
            {
                Globals.ShellWindow.Cursor = System.Windows.Forms.Cursors.Default;
                // The wrong financial accounts and cost centres from the exception are shown in a
                // preview report instead of the normal reports.
                new WrongAccountsReport(e.WrongAccounts, e.WrongCostCentres).PreparePrinting(true, false, false, false);
                return false;
            }

            if (this.cbxFinancialAccounting.Checked == false
                   && this.cbxPersonalInformation.Checked == false
                && this.cbxSalarySummary.Checked == false
                && this.cbxWageTypes.Checked == false
            )
            { return false; }


            try
            {
                
                //Set up the preview window, the same for all the print methods
                base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

                //Remove default file report
                this.oReportManager.Reports.Remove(this.oFileReportSlot);


                //Create records if it was the book button
                if (pForBooking)
                {
                    // Set before the reports are built so their parameter handlers print the
                    // booking date without the provisional mark.
                    this.lPostPaySlips = true;

                    //Creation in own data
                    try
                    {
                        Globals.ShellWindow.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        // Passes the flag as CheckCreationJob left it, which is false after a
                        // successful build.
                        this.boPostingLogic.Update(this.lSlipsAreToCreate);
                        this.ctrDataBrowser.dgridDataGridView.Selected.Rows.Clear();
                    }
                    catch (CALLARELErrorException SCSex)
                    {
                        CALLARELMessageBox.Show(SCSex.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                    catch (Exception Ex)
                    {
                        String errMessage;
                        if (Globals.ApplicationType == General.ApplicationType.StandardNHibernate
                                    || Ex.GetType() == typeof(CALLAREL.Library.Potpourri.SCSVOException)) //If SCSVOException exception occurs do the same
                        {
                            // Under NHibernate, or for an SCSVOException, the innermost
                            // exception's message is shown, since the outer ones wrap it.
                            Exception innerException = Ex;

                            while (innerException.InnerException != null)
                                innerException = innerException.InnerException;
                            errMessage = innerException.Message;
                        }
                        else
                        {
                            errMessage = Ex.Message;
                        }

                        CALLARELMessageBox.Show(errMessage, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);


                        return false;
                    }

                }



                //What to print
                if (this.cbxSalarySummary.Checked)
                {
                    if (this.boPostingLogic.PrintHasSummaryToPrint())
                    {

                        // Runs only when the logic reports summary data; otherwise the ticked box
                        // prints nothing.
                        this.ResetReportManager();
                        // --	Prepare PrintReport
                        FileReportSlot rsSalarySum = new FileReportSlot();
                        // --	Set the Report Slot
                        rsSalarySum.ReportName = "PostingSalarySummary";
                        rsSalarySum.FilePath = Globals.RootPath + "/Reports/Salary/PostingSalarySummary_1011100.rst";
                        // --	Add the report to the Reports collection
                        oReportManager.Reports.Add(rsSalarySum);

                        oReportManager.DataSources.Add("SalarySummary", this.boPostingLogic.PrintGetSummary());

                        this.oReportManager.GetReportParameter += new GetReportParameterEventHandler(oReportManager_GetReportParameterSalarySummary);

                        this.PrintReport(this.boPostingLogic.SetReportTranslations("CALLAREL.Reports.PostPaySlip.SalarySummary"));
                    }
                }
                if (this.cbxFinancialAccounting.Checked)
                {
                    if (this.boPostingLogic.PrintHasAccountingToPrint())
                    {
                        this.ResetReportManager();
                        // --	Prepare PrintReport
                        FileReportSlot rsPosting = new FileReportSlot();
                        // --	Set the Report Slot
                        rsPosting.ReportName = "PostingAccounting";
                        rsPosting.FilePath = Globals.RootPath + "/Reports/Salary/PostingAccounting.rst";
                        // --	Add the report to the Reports collection
                        oReportManager.Reports.Add(rsPosting);
                        // --	Prerequisites to print
                        rsPosting.GetReportParameter += new GetReportParameterEventHandler(RepAccounting_GetParameter);
                        
                        this.oReportManager.DataSources.Add("AccountingByEmp", this.boPostingLogic.PrintGetFinancialAccountingByEmployee());
                        this.oReportManager.DataSources.Add("AccountingToSend", this.boPostingLogic.PrintGetEntriesToSend());
                        this.oReportManager.DataSources.Add("CodeList", this.boPostingLogic.PrintGetCostCenters());

                        this.PrintReport(this.boPostingLogic.SetReportTranslations("CALLAREL.Reports.PostPaySlip.Accounting"));
                    }
                }

                // MustPrintInfo forces the personal information report even when its box is
                // unticked.
                if (this.boPostingLogic.MustPrintInfo ||
                    (this.cbxPersonalInformation.Checked == true && this.boPostingLogic.PrintHasPersonalToPrint()))
                {

                    this.ResetReportManager();
                    // --	Prepare PrintReport
                    FileReportSlot rsPosting = new FileReportSlot();
                    // --	Set the Report Slot
                    rsPosting.ReportName = "Personal Information";
                    rsPosting.FilePath = Globals.RootPath + "/Reports/Salary/PostingPersonalInfo_01503.rst";

                    this.oReportManager.DataSources.Add("Events", this.boPostingLogic.PrintGetNextMonthEvents());
                    this.oReportManager.DataSources.Add("ChildrenAlertsExpiring", this.boPostingLogic.PrintGetChildrenAlertsExpiring());
                    this.oReportManager.DataSources.Add("Birthdays", this.boPostingLogic.PrintGetNextMonthBirthdays());
                    this.oReportManager.DataSources.Add("AHVCodeChanges", this.boPostingLogic.PrintGetCodeChanges());

                    // --	Add the report to the Reports collection
                    this.oReportManager.Reports.Add(rsPosting);
                    // --	Prerequisites to print
                    this.oReportManager.GetReportParameter += new GetReportParameterEventHandler(oReportManager_GetReportParameterPersInfo);
                    
                    this.PrintReport(this.boPostingLogic.SetReportTranslations("CALLAREL.Reports.PostPaySlip.PersonalInfo"));
                }

                if (this.cbxWageTypes.Checked == true && this.boPostingLogic.PrintHasWageTypes())
                {
                    this.ResetReportManager();
                    // --	Prepare PrintReport
                    FileReportSlot rsWageTypes = new FileReportSlot();
                    // --	Set the Report Slot
                    rsWageTypes.ReportName = "WageTypes";
                    rsWageTypes.FilePath = Globals.RootPath + "/Reports/Salary/WageTypesContributionOnly.rst";
                    this.oReportManager.GetReportParameter += new GetReportParameterEventHandler(oFileReportSlot_GetReportParameterContributionOnly);
                    this.oReportManager.DataSources.Add("WageTypes", this.boPostingLogic.PrintWageTypes());

                    // --	Add the report to the Reports collection
                    this.oReportManager.Reports.Add(rsWageTypes);
                    this.PrintReport(this.boPostingLogic.SetReportTranslations("CALLAREL.Reports.ReportWageTypes"));
                }

            }
            catch (Exception Ex)
            {
                // A cancelled print dialog shows up as an exception with this message. During
                // booking it returns false so btnBook_Click does not leave the screen; for plain
                // printing it falls through and returns true.
                if (String.Compare(Ex.Message, "ReportPrintDialogCancel") == 0)
                {
                    if (pForBooking)
                    {
                        return false;
                    }
                }
                else
                {
                    // Any other failure is rethrown wrapped with the original as the inner
                    // exception.
                    throw new Exception("Report error", Ex);
                }
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns inside the
                // booking step.
                Globals.ShellWindow.Cursor = System.Windows.Forms.Cursors.Default;
            }

            return true;
        }

        /// <summary>
        /// Gives the summary report its date text; before booking it ends with the translated
        /// provisional word in parentheses.
        /// </summary>
        void oReportManager_GetReportParameterSalarySummary(object sender, GetReportParameterEventArgs e)
        {
            if (lPostPaySlips)
                e.Parameters.Add("BookingDateText", dateCalendar.SelectedDay.ToShortDateString());
            else
                e.Parameters.Add("BookingDateText", dateCalendar.SelectedDay.ToShortDateString() + " (" + Globals.Translator.TranslateSingleControl(this.GetType().ToString(), "provisional", Globals.Mandate.Language) + ")");
            
        }

        void oReportManager_GetReportParameterPersInfo(object sender, GetReportParameterEventArgs e)
        {
            if (lPostPaySlips)
                e.Parameters.Add("BookingDateText", dateCalendar.SelectedDay.ToShortDateString());
            else
                e.Parameters.Add("BookingDateText", dateCalendar.SelectedDay.ToShortDateString() + " (" + Globals.Translator.TranslateSingleControl(this.GetType().ToString(), "provisional", Globals.Mandate.Language) + ")");
            
        }



        /// <summary>
        /// Besides the date text, passes the raw booking date and a fixed print type of "0" to the
        /// accounting report.
        /// </summary>
        private void RepAccounting_GetParameter(object sender, GetReportParameterEventArgs e)
        {
            if (lPostPaySlips)
                e.Parameters.Add("BookingDateText", dateCalendar.SelectedDay.ToShortDateString());
            else
                e.Parameters.Add("BookingDateText", dateCalendar.SelectedDay.ToShortDateString() + " (" + Globals.Translator.TranslateSingleControl(this.GetType().ToString(), "provisional", Globals.Mandate.Language) + ")");
            
            e.Parameters.Add("BookingDate", dateCalendar.SelectedDay);
            e.Parameters.Add("PrintType", "0");
        }

        /// <summary>
        /// Passes the eight wage type bases held by the posting logic to the wage types report, one
        /// parameter each.
        /// </summary>
        void oFileReportSlot_GetReportParameterContributionOnly(object sender, GetReportParameterEventArgs e)
        {
            //Fill all with basis
            e.Parameters.Add("AHV", boPostingLogic.PrintWageTypeBases.AHVBase);
            e.Parameters.Add("BVG", boPostingLogic.PrintWageTypeBases.BVGBase);
            e.Parameters.Add("GrossWage", boPostingLogic.PrintWageTypeBases.GrossWagBase);
            e.Parameters.Add("KTG", boPostingLogic.PrintWageTypeBases.KTGBase);
            e.Parameters.Add("UVG", boPostingLogic.PrintWageTypeBases.UVGBase);
            e.Parameters.Add("UVGZ", boPostingLogic.PrintWageTypeBases.UVGZBase);
            e.Parameters.Add("Wage13", boPostingLogic.PrintWageTypeBases.Wage13Base);
            e.Parameters.Add("WithHold", boPostingLogic.PrintWageTypeBases.WithHoldBase);
        }



        #endregion

        #region " Context Menu "

        /// <summary>
        /// Resets the grid layout stored under this control's type name, the same key used for
        /// saving and restoring the layout.
        /// </summary>
        private void cmsRestoreDefaultLayout_Click(object sender, EventArgs e)
        {
            this.dbHelper.RestoreDefaultLayout(this.GetType().ToString());
        }

        #endregion

    }
}
