/*
 * A WinForms detail control lets the user select employees in a data browser grid, a valuta date
 * inside the mandate period and a payment wage type, then prints a development list report from
 * them. The constructor builds a DevelopmentLogic object that feeds the grid, the employee
 * selection helper and the wage type combo, and it hooks toolbar buttons on the global salary
 * shell window. Grid selection changes turn the shell's print buttons on or off, and combo changes
 * copy the chosen wage type id into the logic object. PreparePrinting checks the inputs, replaces
 * the design-time report slot with one bound to the logic's dataset and prints it.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using CALLAREL.Library;
using CALLAREL.Library.Messages;
using CALLAREL.SalaryLogic.Tools;
using SysaVel.Reporting.Components;

namespace CALLAREL.SalaryGUI.Tools
{
    public partial class DevelopmentControl : CALLAREL.Library.Controls.CALLARELDataDetailControl
    {
        #region member variables
        private DevelopmentLogic boDevelopmentLogic;
        private ShellWindowSalary oShellWindow;
        private BindingButtonsHelper oBindingButtons;
        #endregion member variables

        #region constructors
        public DevelopmentControl()
		{
            // The global shell window must be a ShellWindowSalary; otherwise the as-cast gives
            // null and the cursor assignment on the next line throws.
            oShellWindow = CALLAREL.Library.Globals.ShellWindow as ShellWindowSalary;
            // The wait cursor stays on until DevelopmentControl_Load puts back the default cursor.
            oShellWindow.Cursor = Cursors.WaitCursor;
            oShellWindow.AcceptButton = null;
            // The logic object is created first because the binding source, SetDataBrowser, the
            // employee helper and the combo all read from it.
            boDevelopmentLogic = new DevelopmentLogic();
			InitializeComponent();

            this.oBindingSource = new BindingSource();
			this.oBindingSource.DataSource = this.boDevelopmentLogic.GetAllRecords();

            //Mandate syncro
            dpickValuta.MinDate = CALLAREL.Library.Globals.Mandate.StartDate;
            dpickValuta.MaxDate = CALLAREL.Library.Globals.Mandate.EndDate;
            // The allowed dates are limited to the mandate period, and the initial value is its
            // start date, which always lies inside that range.
            dpickValuta.Value = CALLAREL.Library.Globals.Mandate.StartDate;
            // Link data source to data browser
            this.SetDataBrowser(boDevelopmentLogic);
            // Create helper class for employee selection
            new EmployeesDataBrowserHelper(this.ctrDataBrowser.dgridDataGridView, this.boDevelopmentLogic.GetEmployeesDataBrowserLogic());
            // Determine if print toolbar buttons have to be enabled
            ctrDataBrowser.dgridDataGridView.AfterSelectChange += new AfterSelectChangeEventHandler(dgridDataGridView_AfterSelectChange);
            // Payment combo
            this.cmbPaymentWT.ValueMember = boDevelopmentLogic.ColumnWageTypeId;
            // ValueMember and DisplayMember are set before DataSource, so the combo binds with the
            // wage type id as its value and DisplayValue as its text.
            this.cmbPaymentWT.DisplayMember = "DisplayValue";
            this.cmbPaymentWT.DataSource = boDevelopmentLogic.GetWageTypesForCombo();
            // From here on, each value change is copied into boDevelopmentLogic.PaymentWageType.
            this.cmbPaymentWT.ValueChanged += new System.EventHandler(cmbPaymentWT_ValueChanged);
            cmbPaymentWT.PrefToSave = "Value";
            Init_ShellWindow();

            this.Load += new System.EventHandler(DevelopmentControl_Load);
        }

        private void DevelopmentControl_Load(object sender, EventArgs e)
        {
            // When no value was set during construction, the combo falls back to the item that
            // FindString matches for "651".
            if (cmbPaymentWT.Value == null)
            {
                cmbPaymentWT.SelectedIndex = this.cmbPaymentWT.FindString("651");
            }
            oShellWindow.Cursor = Cursors.Default;
        
        }

        /// <summary>
        /// Both the combo value and at least one selected employee are required. The combo is reset
        /// to colorOk on every call, so an earlier colorWrong mark clears once a value is chosen.
        /// For example, with two employees selected and no wage type, the result is false and only
        /// the combo is marked. With no employees selected, the result is also false, but nothing
        /// is marked.
        /// </summary>
        private bool CheckValues()
        {
            bool bMandatoryOk = boDevelopmentLogic.SelectedEmployees.Count > 0;

            cmbPaymentWT.Appearance.BackColor = colorOk;
            if (cmbPaymentWT.Value == null)
            {
                cmbPaymentWT.Appearance.BackColor = colorWrong;
                bMandatoryOk = false;
            }
            return bMandatoryOk;
        }

        public override void SetFocusOnFirstControl()
        {
            this.dpickValuta.Focus();
        }
        #endregion constructors

        #region clean up
        /// <summary>
        /// The shell window outlives this control, so its Click handler must be removed here.
        /// Removing a new delegate works because delegates compare equal when they share the same
        /// target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Remove eventhandlers
            oShellWindow.ToolStripEditDelete.Click -= new EventHandler(ToolStripEditDelete_Click);
            // oBindingButtons is always set, because Init_ShellWindow runs in the constructor.
            oBindingButtons.UnsetBindingButtons();

            if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        #endregion clean up

        #region event handler
        private void Init_ShellWindow()
        {
            oShellWindow.ToolStripEditDelete.Click += new EventHandler(ToolStripEditDelete_Click);
            oBindingButtons = new BindingButtonsHelper(ctrDataBrowser.dgridDataGridView);

            oShellWindow.AcceptButton = null;
        }

        private void ToolStripEditDelete_Click(object sender, EventArgs e)
        {
            
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Dispose();
            this.Dispose();
        }

        #region datagrid event handler
        private void dgridDataGridView_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            CheckDataGridSelection();
        }

        private void CheckDataGridSelection()
        {
            // The print buttons are enabled only while at least one employee is selected, which
            // matches the employee check in CheckValues.
            if (boDevelopmentLogic.SelectedEmployees.Count > 0)
            {
                oShellWindow.ToolStripFilePrint.Enabled = true;
                oShellWindow.ToolStripFilePrintPreview.Enabled = true;
                oShellWindow.ToolStripFilePrintPdf.Enabled = true;
                oShellWindow.ToolStripFilePrintExcel.Enabled = true;
            }
            else
            {
                oShellWindow.ToolStripFilePrint.Enabled = false;
                oShellWindow.ToolStripFilePrintPreview.Enabled = false;
                oShellWindow.ToolStripFilePrintPdf.Enabled = false;
                oShellWindow.ToolStripFilePrintExcel.Enabled = false;
            }

        }
        #endregion datagrid event handler

        #region combo event handler
        void cmbPaymentWT_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // When the value is null, unboxing throws NullReferenceException, which is
                // ignored, so PaymentWageType keeps its last value. When the value is not an int,
                // the combo is reset to its first item.
                boDevelopmentLogic.PaymentWageType = (int)cmbPaymentWT.Value;
            }
            catch (NullReferenceException)
            { }
            catch (InvalidCastException)
            {
                cmbPaymentWT.SelectedIndex = 0;
            }
        }
        #endregion combo event handler

        #endregion event handler

        #region abstract and virtual function

        #region Report
        public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
        {
            // Invalid input stops printing without a message; only the combo colour shows what is
            // missing.
            if (! CheckValues()) 
            {
                return;
            }

            Library.Globals.ShellWindow.Cursor = Cursors.WaitCursor;

            FileReportSlot oReport = null;
            try
            {
                base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

                // remove existing reports (created under design view)
                oReportManager.Reports.Remove(oFileReportSlot);
                // The manager is reset before the new slot and data source are added, so only this
                // report is printed.
                ResetReportManager();
                
                // set rst source
                oReport = new FileReportSlot();
                // The report definition is loaded from the Reports/Salary folder under the
                // application root path.
                oReport.FilePath = Library.Globals.RootPath + "/Reports/Salary/Development.rst";
                oReport.ReportName = "DevelopmentList"; /// this is reportname in rst file

                // fill dataset
                oReportManager.DataSources.Add(oReport.ReportName, this.boDevelopmentLogic.DevelopmentList());
                // The dataset above is registered under the slot's ReportName, so that name has to
                // match the one used inside the rst file.
                oReportManager.Reports.Add(oReport);
                PrintReport(boDevelopmentLogic.SetReportTranslations("CALLAREL.Reports.DevelopmentList"));
            }
            catch (System.Data.DataException ex)
            {
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), ex.Message, Library.Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                // A "ReportPrintDialogCancel" message is treated as the user cancelling and is
                // swallowed. Any other error is rethrown, wrapped as "Report error".
                if (ex.Message != "ReportPrintDialogCancel")
                {
                    throw new System.Exception("Report error", ex);
                }
            }
            finally
            {
                // Preferences are saved and the cursor is restored after every attempt, whether it
                // succeeded, was cancelled or threw.
                base.SaveUserPreferences();
                CALLAREL.Library.Globals.ShellWindow.Cursor = Cursors.Default;
            }
        }
        #region GetReportParameter 

        private void GetReportParameter_DevelopmentList(object sender, GetReportParameterEventArgs e)
        {
            // The report gets the combo's displayed text, not the wage type id, together with the
            // chosen valuta date.
            e.Parameters.Add("PaymentWageType", cmbPaymentWT.Text);
            e.Parameters.Add("Valuta", dpickValuta.Value);
        }
        #endregion GetReportParameter 
        #endregion Report
        #endregion abstract and virtual function
    }
}
