/*
 * Shows a pay slip screen where the user picks employees in a grid, sets a value date and a set of
 * free texts, and then prints, exports, mails or redesigns the pay slips. Construction may
 * synchronise employees from an external database, binds the text boxes to a text data source from
 * PrintPaySlipLogic, hooks the shell's month box and preselects grid rows. Each grid selection
 * change rebuilds the logic's SelectedEmployees list, enables or disables the output commands and
 * sets lSlipsAreToCreate. Printing, designing and mailing share one sequence: CheckValues, save
 * preferences, texts and value date, CreateWages when flagged, then build an inline report slot
 * from the stored template or PaySlip.rst and hand it to the base class. Report parameters are
 * read from the screen controls by GetReportParameter while the report is rendered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.SalaryLogic;
using CALLAREL.SalaryLogic.Processing;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.Images;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.DOM;


namespace CALLAREL.SalaryGUI.Processing
{
	/// <summary>
	/// Builds on CALLARELDataDetailControl and calls into it for the binding source,
	/// SetDataBrowser, SaveUserPreferences, PreparePrinting, PrintReport and MailReport; this class
	/// adds the selection rules, the text and value date fields and the pay slip template handling.
	/// </summary>
	public class PrintPaySlipControl : CALLARELDataDetailControl
	{
        /// <summary>
        /// Assigned only on the external synchronisation path in the constructor, so it stays null
        /// in every other application mode.
        /// </summary>
        private EmployeesLogic boEmployeesLogic;
        /// <summary>
        /// Central state shared by every handler: the selected employee ids, the creation date, the
        /// SelectionOrDateChanged flag and the column names used to read grid cells and data rows.
        /// </summary>
        private PrintPaySlipLogic boPrintLogic;
        /// <summary>
        /// True at construction, after any selection change and after removing employees; cleared
        /// once CreateWages has run; a month change copies SelectionOrDateChanged into it.
        /// </summary>
        private Boolean lSlipsAreToCreate;
        private BindingButtonsHelper oBindingButtons;
        /// <summary>
        /// Holds the shell as ShellWindowSalary; the month box and processing menu items reached
        /// through it belong to the shell and outlive this control.
        /// </summary>
        private ShellWindowSalary oShellwindow;
        /// <summary>
        /// Separate from the base binding source, so the eight text boxes follow their own record;
        /// output code always puts it back on position 0.
        /// </summary>
        private BindingSource oTextBindingSource;
        /// <summary>
        /// A new dialog is built on every mail click and receives this control.
        /// </summary>
        private PrintPaySlipEmailDetail oEmailDetail;
        /// <summary>
        /// Configures the employee grid and saves and restores its layout under this control's type
        /// name.
        /// </summary>
        private EmployeesDataBrowserHelper dbHelper;
        private CALLARELButton btnPrint;
        private CALLARELButton btnClose;
        private Panel pnlLineBottom;
        private CALLARELLabelNormal lblHeader;
        private CALLARELTextBox tbxTitle;
        private CALLARELLabel lblValuta;
        private CALLARELDatePicker dpickValuta;
        private CALLARELTextBox tbxPlace;
        private CALLARELLabel lblPlace;
        private CALLARELTextBox tbxTextContent;
        private CALLARELLabelTitle lblText;
        private CALLARELTextBox tbxDescription;
        private CALLARELTextBox tbxResult;
        private CALLARELTextBox tbxOperator;
        private CALLARELTextBox tbxBase;
        private CALLARELTextBox tbxQuantity;
        private CALLARELLabelTitle lblDescription;
        private CALLARELLabelTitle lblQuantity;
        private CALLARELLabelTitle lblBase;
        private CALLARELLabelTitle lblOperator;
        private CALLARELLabelTitle lblResult;
        private Panel pnlLineMiddle;
        private CALLARELLabelNormal lblInformation;
        private CALLARELLabel lblTitle;
        private CALLARELCheckBox cbxDetails;
        private CALLARELButton btnDesignTemplate;
        private CALLARELButton btnMail;

        /// <summary>
        /// Setup order matters: external sync runs before the grid data is loaded so newly added
        /// employees appear, and bindings are created before the month is set.
        /// </summary>
        public PrintPaySlipControl()
		{
            ((Form)Globals.ShellWindow).AcceptButton = null;
            // Later steps use this field without checking it, so the shell must be a
            // ShellWindowSalary for this control to work.
            oShellwindow = Globals.ShellWindow as ShellWindowSalary;

            // Property name shared by all eight text bindings below.
            const string cProTextBoxValueProperty = "Text";

            // Check if External Db synchronisation is needed
            if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.OfflineB1 && Globals.Mandate.SychronizeExternalDB)
            {
                // Passed "0" as its only argument; the returned text is shown to the user as is.
                boEmployeesLogic = new EmployeesLogic();
                // A non-empty result lists employees added by synchronisation; the user is only
                // warned, loading continues.
                string lSyncInfo = boEmployeesLogic.CheckAndSynchronize("0");
                if (lSyncInfo != string.Empty)
                {
                    CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(base.GetType().ToString(), "B1EmployeesAdded", Globals.Mandate.Language) + "\n" + lSyncInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

			// Must run before the bindings and grid setup below, since it creates every text box,
			// the date picker and the buttons they use.
			InitializeComponent();
            // Starting true means the first print, preview or mail always calls CreateWages.
            lSlipsAreToCreate = true;
            boPrintLogic = new PrintPaySlipLogic();

            // Filled before SetDataBrowser is called, so the grid set up from the logic has its
            // records ready.
            base.oBindingSource = new BindingSource();
            base.oBindingSource.DataSource = this.boPrintLogic.GetAllRecords();
            oTextBindingSource = new BindingSource();
            // The text data source comes from the logic and is written back through
            // SaveTextDataSource before each output.
            oTextBindingSource.DataSource = this.boPrintLogic.GetTextDataSource();

            // Each box is bound to a column whose name the logic supplies, Field1Column for the
            // title through Field7Column for the result and FieldTextColumn for the free text;
            // with the default WinForms update mode an edit reaches the source on validation or on
            // EndEdit.
            tbxTitle.DataBindings.Add(cProTextBoxValueProperty, oTextBindingSource, boPrintLogic.Field1Column);
            tbxPlace.DataBindings.Add(cProTextBoxValueProperty, oTextBindingSource, boPrintLogic.Field2Column);
            tbxDescription.DataBindings.Add(cProTextBoxValueProperty, oTextBindingSource, boPrintLogic.Field3Column);
            tbxQuantity.DataBindings.Add(cProTextBoxValueProperty, oTextBindingSource, boPrintLogic.Field4Column);
            tbxBase.DataBindings.Add(cProTextBoxValueProperty, oTextBindingSource, boPrintLogic.Field5Column);
            tbxOperator.DataBindings.Add(cProTextBoxValueProperty, oTextBindingSource, boPrintLogic.Field6Column);
            tbxResult.DataBindings.Add(cProTextBoxValueProperty, oTextBindingSource, boPrintLogic.Field7Column);
            tbxTextContent.DataBindings.Add(cProTextBoxValueProperty, oTextBindingSource, boPrintLogic.FieldTextColumn);

            // ToolStrip
            if (Globals.Mandate.HasWriteRights) oShellwindow.ToolStripCmbMonth.Enabled = true;
            else oShellwindow.ToolStripCmbMonth.Enabled = false;
            // ToolStrip
            boPrintLogic.ShellWindowSetMonth((TranslatedItem) oShellwindow.ToolStripCmbMonth.SelectedItem);
            // Attached here and detached in Dispose; the handler is also detached and reattached
            // around its own index reset for a rejected month.
            oShellwindow.ToolStripCmbMonth.SelectedIndexChanged += ToolStripCmbMonth_SelectedIndexChanged;

            // Dates
            dpickValuta.MinDate = Globals.Mandate.StartDate;
            // The value date assigned on the next line and all later ones must lie within the
            // mandate's start and end dates.
            dpickValuta.MaxDate = Globals.Mandate.EndDate;
            // This stored value can be moved again by the Load handler when it lies in another
            // month than the creation date.
            dpickValuta.Value = boPrintLogic.GetPrintValuta();

            // DataGrid
            base.SetDataBrowser(boPrintLogic);
            // Needs the grid created by SetDataBrowser on the line before; the helper is given the
            // logic's employee data browser logic.
            dbHelper = new EmployeesDataBrowserHelper(base.ctrDataBrowser.dgridDataGridView, boPrintLogic.GetEmployeesDataBrowserLogic());
            // The logic's SelectedEmployees list is handed to the helper as well, the same list
            // CheckDataGridSelection rebuilds.
            dbHelper.SetDataBrowserForEmployees(true, false, boPrintLogic.SelectedEmployees);

            // From here on every selection change runs CheckDataGridSelection; the Load handler
            // runs it once more so the list matches the preselection made below.
            ctrDataBrowser.dgridDataGridView.AfterSelectChange += this.dgridDataGridView_AfterSelectChange;

            // Context Menu Datagrid
            ToolStripMenuItem lmifRestoreDefaultLayout = new ToolStripMenuItem();
            // The item name doubles as the translation key under the "General" section.
            lmifRestoreDefaultLayout.Name = "RestoreDefaultLayout";
            lmifRestoreDefaultLayout.Text = Globals.Translator.TranslateMessage("General", lmifRestoreDefaultLayout.Name, Globals.Mandate.Language);
            lmifRestoreDefaultLayout.Click += new EventHandler(this.cmsRestoreDefaultLayout_Click);
            // A separator divides this entry from the grid's existing context menu items.
            ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(new ToolStripSeparator());
            ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(lmifRestoreDefaultLayout);

            // Restore Datagrid Layout
            dbHelper.RestoreDisplayLayout(base.GetType().ToString());

            // Add CheckBox for columns "Printed"
            UltraCheckEditor oCheckBox = new UltraCheckEditor();
            // The editor shows the Check_datagrids image centred in the cell when the value is
            // checked.
            oCheckBox.Style = Infragistics.Win.EditCheckStyle.CheckBox;
            oCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            oCheckBox.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            oCheckBox.CheckedAppearance.Image = Images.Properties.Resources.Check_datagrids;

            // The Printed column is forced visible, first and shown as a check box after the saved
            // layout is restored, since a restored layout could hide or move it.
            UltraGridColumn oColumn = ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].Columns[boPrintLogic.ColumnNamePrinted];
            // Narrow width of 30 fits the check box alone.
            oColumn.Width = 30;
            ((UltraGridColumn)oColumn).Header.VisiblePosition = 0;
            oColumn.Hidden = false;
            // The column style and the editor control together make the Printed cells render
            // through the check editor built above.
            oColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            oColumn.EditorControl = oCheckBox;

            // Rows already marked as printed are preselected; the Printed cell is cast to bool, so
            // a null value in that column throws here.
            foreach (UltraGridRow oRow in ctrDataBrowser.dgridDataGridView.Rows)
            {
                if (((bool)(oRow.Cells[boPrintLogic.ColumnNamePrinted].Value)))
                {
                    // Each row already printed starts selected, so by default a new run targets
                    // the employees handled before.
                    oRow.Selected = true;
                }
            }
            // if nothing is selected, all rows will be selected from the begining 
            if (ctrDataBrowser.dgridDataGridView.Selected.Rows.Count == 0)
            {
                // in addition, in another execution mode, datagrids contain an artificial "all employees" record:
                // in this case, all employees are selected but the "all employees" record is unselected afterwards

                // select all rows
                ctrDataBrowser.dgridDataGridView.SelectAllRows();
                // unselect "all employees" record if present
                foreach (UltraGridRow oRow in ctrDataBrowser.dgridDataGridView.Rows)
                {
                    // Rows whose employee number starts with "_" are the artificial "all
                    // employees" record and must never be part of the selection sent to printing
                    // or mailing.
                    if (oRow.Cells[boPrintLogic.ColumnNameEmployeeNumber].Value.ToString().Trim().StartsWith("_"))
                        oRow.Selected = false;
                }
            }

            // Context Menu Datagrid
            ToolStripMenuItem lToolsStripMenuRemove = new ToolStripMenuItem();
            // This name is the translation key, looked up with TranslateSingleControl under this
            // control's type name.
            lToolsStripMenuRemove.Name = "cmsRemoveFromElaboration";
            lToolsStripMenuRemove.Text = Globals.Translator.TranslateSingleControl(base.GetType().ToString(), lToolsStripMenuRemove.Name, Globals.Mandate.Language);
            lToolsStripMenuRemove.Click += new EventHandler(this.cmsRemoveFromElaboration_Click);
            ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(lToolsStripMenuRemove);
            // Read-only users can neither remove employees from elaboration nor open the template
            // designer; CheckDataGridSelection disables the design button again on every selection
            // change.
            if (!Globals.Mandate.HasWriteRights)
            {
                lToolsStripMenuRemove.Enabled = false;
                btnDesignTemplate.Enabled = false;
            }

            // The designer hides this button together with btnPrint and btnClose; only the mail
            // button is made visible here, so printing is reached through the shell's print
            // commands and PreparePrinting.
            btnMail.Visible = true;

            // Spezial Inits
            oBindingButtons = new BindingButtonsHelper(ctrDataBrowser.dgridDataGridView);
            // The Load handler attached last finishes the setup once the control is loaded.
            this.Load += new EventHandler(this.PrintPaySlipControl_Load);
        }

        /// <summary>
        /// Focus starts on the value date picker, the first input on this screen.
        /// </summary>
        public override void SetFocusOnFirstControl()
        {
            dpickValuta.Focus();
        }

        /// <summary>
        /// Saves the grid layout and detaches from the shell's month box, which outlives this
        /// control; a left-over handler would keep validating months for a disposed screen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Uses the same type name key as RestoreDisplayLayout in the constructor, so the next
            // opening restores this layout.
            dbHelper.SaveDisplayLayout(base.GetType().ToString());
            oShellwindow.ToolStripCmbMonth.SelectedIndexChanged -= ToolStripCmbMonth_SelectedIndexChanged;

            // The base disposal runs after the layout is saved, while the grid still exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer hides this button; disposing calls the Dispose override below, which saves
        /// the layout and detaches the month handler.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Dispose();
            this.Dispose();
        }

        /// <summary>
        /// Runs the logic's pre-creation checks for the creation date: -1 aborts with an error, 1
        /// lets the user cancel or continue; any other result is ignored.
        /// </summary>
        private Boolean CheckValues()
        {
            // The month box is reset to the ok colour first so an earlier failure colour does not
            // survive a passing check.
            oShellwindow.ToolStripCmbMonth.BackColor = colorOk;

            // The checks are for the logic's creation date; the loop stops at the first -1 or at a
            // cancelled 1. For results 0, 1 and -1 in that order: 0 is skipped, 1 with OK clears
            // SelectionOrDateChanged and goes on, and -1 shows the error and returns false.
            foreach (CheckBeforeCreateResultType oItem in boPrintLogic.CheckBeforeToCreate(boPrintLogic.dateCreationDate))
            {

                if (oItem.Result == -1)
                {
                    CALLARELMessageBox.Show(oItem.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    oShellwindow.ToolStripCmbMonth.BackColor = colorWrong;
                    // Leaves the month box in the failure colour until the next check resets it.
                    return false;
                }
                if (oItem.Result == 1)
                {
                    if (DialogResult.Cancel == CALLARELMessageBox.Show(oItem.Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        oShellwindow.ToolStripCmbMonth.BackColor = colorWrong;
                        return false;
                    }
                    else boPrintLogic.SelectionOrDateChanged = false;
                }

            }

            // Even when all checks pass, printing only proceeds with at least one selected
            // employee.
            return boPrintLogic.SelectedEmployees.Count > 0;
        }

        /// <summary>
        /// Removes selected employees from elaboration
        /// </summary>
        private void cmsRemoveFromElaboration_Click(object sender, EventArgs e)
        {
            // Employees are removed from the created slips and lSlipsAreToCreate is set so the
            // next output rebuilds them.
            foreach (UltraGridRow oDataRow in ctrDataBrowser.dgridDataGridView.Selected.Rows)
            {
                // The employee id cell is unboxed to int, so that column must hold int values.
                boPrintLogic.RemoveFromElaboration((int) oDataRow.Cells[boPrintLogic.ColumnNameEmployeeId].Value);
            }
            lSlipsAreToCreate = true;
            // Menu processing items follow whether created employees remain after the removal.
            oShellwindow.MenuSetProcessingItems(boPrintLogic.HasCreatedEmployees);
        }

        /// <summary>
        /// Makes sure that the correct rows are selected when the form is loaded.
        /// </summary>
        private void PrintPaySlipControl_Load(object sender, EventArgs e)
        {
            // Syncs the selection list and button states with the rows preselected in the
            // constructor.
            CheckDataGridSelection();

            // When the stored value date lies in another month than the creation date, it is moved
            // to the 25th of the creation month so slips carry a date inside the processed month.
            if (((DateTime)dpickValuta.Value).Month != boPrintLogic.dateCreationDate.Month)
            {
                // Only the month is compared, so a value date in the same month of another year is
                // kept; when moved, the year is taken from the creation date too.
                dpickValuta.Value = new DateTime(boPrintLogic.dateCreationDate.Year, boPrintLogic.dateCreationDate.Month, 25);
            }

            // Puts back the default cursor on the shell.
            Globals.ShellWindow.Cursor = Cursors.Default;
            lblInformation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        }

        /// <summary>
        /// Säubert die Datagridview, so dass neue Abrechnungen erstellt werden können.
        /// </summary>
        private void ToolStripCmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The loop only repeats for result 1 after the user confirms clearing created slips;
            // the month is then validated again, so every other path must end in return.
            while (true)
            {
                // Each pass validates whatever month the shell box now shows against the logic's
                // state.
                switch (boPrintLogic.ShellWindowValidatingMonth((TranslatedItem) oShellwindow.ToolStripCmbMonth.SelectedItem))
                {
                    case -1:
                        CALLARELMessageBox.TranslateAndShow(base.GetType().ToString(), "MonthNotAllowed", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // returning from outside doesn't work, since an event is invoked when owner sets new value 
                        oShellwindow.ToolStripCmbMonth.SelectedIndexChanged -= ToolStripCmbMonth_SelectedIndexChanged;
                        // SelectedIndex is zero-based while Month is 1 to 12, so March (3) maps
                        // back to index 2.
                        oShellwindow.ToolStripCmbMonth.SelectedIndex = boPrintLogic.dateCreationDate.Month - 1;
                        oShellwindow.ToolStripCmbMonth.SelectedIndexChanged += ToolStripCmbMonth_SelectedIndexChanged;
                        return;
                    // Result 0 means the month is accepted without clearing anything.
                    case 0:
                        // The logic's month is updated before the next line derives the value date
                        // from dateCreationDate.
                        boPrintLogic.ShellWindowSetMonth((TranslatedItem)oShellwindow.ToolStripCmbMonth.SelectedItem);
                        // The value date defaults to five days before the creation date; for a
                        // creation date of the 30th this gives the 25th.
                        dpickValuta.Value = boPrintLogic.dateCreationDate.AddDays(-5);
                        // Slips only need rebuilding if the selection or date changed since the
                        // last creation.
                        lSlipsAreToCreate = boPrintLogic.SelectionOrDateChanged;
                        return;
                    case 1:
                        if (CALLARELMessageBox.TranslateAndShow(base.GetType().ToString(), "EmptyCreatedWages", Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            // Clears the created slips and switches off the processing menu items;
                            // break leaves only the switch, so the while loop validates the month
                            // again.
                            boPrintLogic.ClearCreatedEmployees();
                            oShellwindow.MenuSetProcessingItems(false);
                            break;
                        }
                        else
                        {
                            // Here the handler stays attached, so resetting the index raises the
                            // event once more; the month then equals dateCreationDate and is
                            // expected to validate without a prompt.
                            oShellwindow.ToolStripCmbMonth.SelectedIndex = boPrintLogic.dateCreationDate.Month - 1;
                            // Leaving here keeps the earlier month and its created slips.
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Restore Datagrid Layout
        /// </summary>
        private void cmsRestoreDefaultLayout_Click(object sender, EventArgs e)
        {
            // After resetting the layout the Printed column and the default selection are set up
            // again exactly as at construction.
            dbHelper.RestoreDefaultLayout(base.GetType().ToString());

            // restore CheckBox for columns "Printed"
            UltraCheckEditor oCheckBox = new UltraCheckEditor();
            // Builds a fresh editor with the same settings used in the constructor.
            oCheckBox.Style = Infragistics.Win.EditCheckStyle.CheckBox;
            oCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            oCheckBox.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            oCheckBox.CheckedAppearance.Image = Images.Properties.Resources.Check_datagrids;

            // The reset layout may hide or move the Printed column, so width, position, visibility
            // and editor are set again.
            UltraGridColumn oColumn = ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].Columns[boPrintLogic.ColumnNamePrinted];
            oColumn.Width = 30;
            ((UltraGridColumn)oColumn).Header.VisiblePosition = 0;
            oColumn.Hidden = false;
            oColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            oColumn.EditorControl = oCheckBox;

            // Preselection is rebuilt from the Printed flags after the layout reset, as at
            // construction.
            foreach (UltraGridRow oRow in ctrDataBrowser.dgridDataGridView.Rows)
            {
                if (((bool)(oRow.Cells[boPrintLogic.ColumnNamePrinted].Value)))
                {
                    oRow.Selected = true;
                }
            }
            // if nothing is selected, all rows will be selected from the begining 
            if (ctrDataBrowser.dgridDataGridView.Selected.Rows.Count == 0)
            {
                // in addition, in another execution mode, datagrids contain an artificial "all employees" record:
                // in this case, all employees are selected but the "all employees" record is unselected afterwards

                // select all rows
                ctrDataBrowser.dgridDataGridView.SelectAllRows();
                // unselect "all employees" record if present
                foreach (UltraGridRow oRow in ctrDataBrowser.dgridDataGridView.Rows)
                {
                    // The same "_" prefix test as in the constructor keeps the artificial record
                    // out of the selection.
                    if (oRow.Cells[boPrintLogic.ColumnNameEmployeeNumber].Value.ToString().Trim().StartsWith("_"))
                        oRow.Selected = false;
                }
            }
        }

        private void dgridDataGridView_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Every selection change, by user or code, goes through the same rebuild.
            CheckDataGridSelection();
        }

        private void CheckDataGridSelection()
        {
            // Fetches the same shell again with an as-cast; its print, preview, PDF and Excel
            // entries are switched below.
            ShellWindowSalary oShell = Globals.ShellWindow as ShellWindowSalary;

            // Any selection change forces CreateWages on the next print or mail, because the
            // created slips no longer match the selected employees.
            lSlipsAreToCreate = true;
            // The selection list is rebuilt from scratch on every change, so it always mirrors the
            // grid's selected rows, holding employee ids, not row indexes.
            boPrintLogic.SelectedEmployees.Clear();
            // Values are taken from the employee id column of each selected row; mailing later
            // matches data rows against this list with Contains.
            for (int i = 0; i < ctrDataBrowser.dgridDataGridView.Selected.Rows.Count; i++)
            {
                UltraGridRow lRow = ctrDataBrowser.dgridDataGridView.Selected.Rows[i];
                boPrintLogic.SelectedEmployees.Add(lRow.Cells[boPrintLogic.ColumnNameEmployeeId].Value);
            }
            // With nothing selected every output channel is disabled, which matches CheckValues
            // returning false on an empty selection.
            if (boPrintLogic.SelectedEmployees.Count <= 0)
            {
                // The shell's print, preview, PDF and Excel commands and the local buttons are
                // switched as one group.
                oShell.ToolStripFilePrint.Enabled = false;
                oShell.ToolStripFilePrintPreview.Enabled = false;
                oShell.ToolStripFilePrintPdf.Enabled = false;
                oShell.ToolStripFilePrintExcel.Enabled = false;
                btnPrint.Enabled = false;
                btnMail.Enabled = false;
                btnDesignTemplate.Enabled = false;
            }
            else
            {
                // The same group is enabled once at least one employee is selected.
                oShell.ToolStripFilePrint.Enabled = true;
                oShell.ToolStripFilePrintPreview.Enabled = true;
                oShell.ToolStripFilePrintPdf.Enabled = true;
                oShell.ToolStripFilePrintExcel.Enabled = true;
                btnPrint.Enabled = true;
                btnMail.Enabled = true;
                btnDesignTemplate.Enabled = true;
            }

            // Write rights are checked after the enable block so the design button stays disabled
            // for read-only users even when employees are selected.
            if (!Globals.Mandate.HasWriteRights)
            {
                // Applied again here because the block above re-enables the design button.
                btnDesignTemplate.Enabled = false;
            }

            // Set last so the logic knows a change happened; CheckValues clears it only after the
            // user confirms a result-1 warning.
            boPrintLogic.SelectionOrDateChanged = true;
        }

        /// <summary>
        /// Prints with the printer dialog only: no preview, no PDF and no Excel.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.PreparePrinting(false, true, false, false);
        }

        /// <summary>
        /// The dialog gets this control, and PreparePaySlipMail takes a subject and message as
        /// parameters.
        /// </summary>
        private void btnMail_Click(object sender, EventArgs e)
        {
            oEmailDetail = new PrintPaySlipEmailDetail(this);
            oEmailDetail.ShowDialogForm();
        }

        /// <summary>
        /// Entry point shared with the shell's print commands; every output channel here goes
        /// through the pay slip path with design mode off.
        /// </summary>
        public override void PreparePrinting(Boolean pPrintPreview, Boolean pShowPrinterDialog, Boolean pPrintPdf, Boolean pPrintExcel)
        {
            this.PreparePaySlipPrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel, false);
        }

        /// <summary>
        /// The last parameter switches from printing to the template designer; the other four are
        /// passed on to base PreparePrinting.
        /// </summary>
        private void PreparePaySlipPrinting(Boolean pPrintPreview, Boolean pShowPrinterDialog, Boolean pPrintPdf, Boolean pPrintExcel, Boolean lDesignTemplate)
        {

            // Checks run before anything is saved, so a rejected run leaves stored texts and value
            // date untouched.
            if (!CheckValues()) return;

            // Saved only after the checks pass, together with the texts and value date below.
            base.SaveUserPreferences();

            // EndEdit pushes pending text box edits into the text data source before it is saved;
            // without it the last edited field could be lost.
            oTextBindingSource.EndEdit();
            // The logic writes the text data source back so the next opening shows the same texts.
            boPrintLogic.SaveTextDataSource();
            // The text binding stays on the first row, the one the text boxes are bound to.
            oTextBindingSource.Position = 0;

            // Stored value date is later read back by GetPrintValuta in the constructor.
            boPrintLogic.SavePrintValuta((DateTime)dpickValuta.Value);

            // The wait cursor is put back to default on every exit path: success, design cancel
            // and exceptions.
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;

            // create Payslip pdfs for all employees of selected display mode: individual, tag or all
            if (lSlipsAreToCreate)
            {
                // Creation runs only when the flag says the slips are out of date, so repeated
                // outputs with unchanged selection reuse them.
                boPrintLogic.CreateWages();
                lSlipsAreToCreate = false;
            }

            // Zeitpunkt der Erstellung der Abrechnung merken (fuer Pruefung beim Wechsel)
            boPrintLogic.SetCheckCreatedEmployees();
            // Statusleiste anpassen (Preview-, Print-, Exit-Button -> 'Sesam oeffne dich')
            oShellwindow.MenuSetProcessingItems(boPrintLogic.HasCreatedEmployees);

            try
            {
                // Base preparation runs first; the lines after it then replace its file report
                // slot with the pay slip slot.
                base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

                // unregister extracting report slot that contains resource references
                oReportManager.Reports.Remove(this.oFileReportSlot);
                // prepare layouter masters and scripts to create pay slips for defined output channels (print, email)
                // resource strings must be released first in order to be recreated with actual data
                this.ResetReportManager();

                // create new report slot that contains all actual references
                InlineReportSlot lPaySlip = new InlineReportSlot();
                // Only the first sorted grid column is passed on: a grid sorted descending by one
                // column and then by a second column gives PrintEmployees that first column's key
                // and true; an unsorted grid passes an empty key and false.
                string lReportSlot = String.Empty;
                // create datagrid for pay slips sorted according to users sorting in datagrid
                if (ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                    oReportManager.DataSources.Add("Employees", boPrintLogic.PrintEmployees(ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns[0].Key, ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns[0].SortIndicator == SortIndicator.Descending));
                else oReportManager.DataSources.Add("Employees", boPrintLogic.PrintEmployees(String.Empty, false));

                // In design mode the user chooses between editing the stored template (No) or
                // starting from the file template (Yes, which leaves the slot empty); Cancel stops
                // without designing.
                if (lDesignTemplate)
                {
                    // A custom message form offers two choices; only the two middle buttons stay
                    // visible.
                    MessageForm lfrmMsg = new MessageForm();
                    lfrmMsg.SetParentWindow(Globals.ShellWindow);
                    lfrmMsg.SetMessageText(Globals.Translator.TranslateMessage(base.GetType().ToString(), "ResetDesignTemplate", Globals.Mandate.Language));
                    lfrmMsg.SetTitle(Globals.ShellWindow.Text);
                    lfrmMsg.SetIcon(MessageBoxIcon.Question);
                    lfrmMsg.ButtonCenter.Hide();
                    lfrmMsg.ButtonLeft.Hide();
                    lfrmMsg.ButtonRight.Hide();

                    lfrmMsg.ButtonMiddleLeft.Text = Globals.Translator.TranslateSingleControl(this.GetType().ToString(), "editToolStripMenuItem", Globals.Mandate.Language);
                    // Button tags carry the dialog result read back through lfrmMsg.Value.
                    lfrmMsg.ButtonMiddleLeft.Tag = DialogResult.No;
                    lfrmMsg.ButtonMiddleRight.Text = Globals.Translator.TranslateSingleControl(this.GetType().ToString(), "btnReset", Globals.Mandate.Language);
                    lfrmMsg.ButtonMiddleRight.Tag = DialogResult.Yes;
                    lfrmMsg.SetButtonToFocus(lfrmMsg.ButtonMiddleLeft);
                    // Closing the dialog with Escape counts as the edit choice, since the cancel
                    // button is the edit button.
                    lfrmMsg.CancelButton = lfrmMsg.ButtonMiddleLeft;
                    lfrmMsg.ShowDialog();

                    // Reads the chosen result from the dialog's Value.
                    switch ((DialogResult)lfrmMsg.Value)
                    {
                        // Yes leaves the slot empty, so the file template is loaded below.
                        case DialogResult.Yes: break;
                        case DialogResult.No: lReportSlot = boPrintLogic.GetReportSlot(); break;
                        // Return inside the try skips the cursor reset at the end, hence the reset
                        // here.
                        case DialogResult.Cancel:
                            Globals.ShellWindow.Cursor = Cursors.Default;
                            return;
                    }
                }
                else lReportSlot = boPrintLogic.GetReportSlot();

                // An empty stored slot falls back to the PaySlip.rst file under the application
                // root.
                if (lReportSlot == string.Empty)
                {
                    // The template path is built by appending "/Reports/Salary/PaySlip.rst" to the
                    // application root path.
                    FileInfo lFileInfo = new FileInfo(Globals.RootPath + "/Reports/Salary/PaySlip.rst");
                    // The StreamReader from OpenText is not closed here, so the file handle stays
                    // open until it is finalized.
                    lReportSlot = lFileInfo.OpenText().ReadToEnd();
                }

                // The template is passed to the report slot as a string through DocumentStream.
                lPaySlip.DocumentStream = lReportSlot;
                lPaySlip.ReportName = "PaySlip";

                // The slot is registered under the report name "PaySlip".
                oReportManager.Reports.Add(lPaySlip);

                // Attached before designing or printing, so parameters come from the controls at
                // render time.
                lPaySlip.GetReportParameter += this.GetReportParameter;

                // The designer needs every report element type registered; each is added only if
                // absent because registration is global and repeated runs must not register twice.
                if (lDesignTemplate)
                {
                    // Check for Reporting component types
                    if (!ReportControl.ControlTypes.Contains(typeof(SysaVel.Reporting.DOM.TextBox)))
                        ReportControl.RegisterControlType(typeof(SysaVel.Reporting.DOM.TextBox));

                    if (!ReportControl.ControlTypes.Contains(typeof(AdvancedText)))
                        ReportControl.RegisterControlType(typeof(AdvancedText));

                    if (!ReportControl.ControlTypes.Contains(typeof(RichText)))
                        ReportControl.RegisterControlType(typeof(RichText));

                    if (!ReportControl.ControlTypes.Contains(typeof(Picture)))
                        ReportControl.RegisterControlType(typeof(Picture));

                    if (!ReportControl.ControlTypes.Contains(typeof(Shape)))
                        ReportControl.RegisterControlType(typeof(Shape));

                    if (!ReportControl.ControlTypes.Contains(typeof(BarCode)))
                        ReportControl.RegisterControlType(typeof(BarCode));

                    if (!ReportControl.ControlTypes.Contains(typeof(ChartControl)))
                        ReportControl.RegisterControlType(typeof(ChartControl));

                    if (!ReportControl.ControlTypes.Contains(typeof(Widget)))
                        ReportControl.RegisterControlType(typeof(Widget));

                    if (!ReportControl.ControlTypes.Contains(typeof(PageHeader)))
                        ReportControl.RegisterControlType(typeof(PageHeader));

                    if (!ReportControl.ControlTypes.Contains(typeof(DataBand)))
                        ReportControl.RegisterControlType(typeof(DataBand));

                    if (!ReportControl.ControlTypes.Contains(typeof(BandContainer)))
                        ReportControl.RegisterControlType(typeof(BandContainer));

                    if (!ReportControl.ControlTypes.Contains(typeof(GroupBand)))
                        ReportControl.RegisterControlType(typeof(GroupBand));

                    if (!ReportControl.ControlTypes.Contains(typeof(Header)))
                        ReportControl.RegisterControlType(typeof(Header));

                    if (!ReportControl.ControlTypes.Contains(typeof(Detail)))
                        ReportControl.RegisterControlType(typeof(Detail));

                    if (!ReportControl.ControlTypes.Contains(typeof(SideBySide)))
                        ReportControl.RegisterControlType(typeof(SideBySide));

                    if (!ReportControl.ControlTypes.Contains(typeof(Footer)))
                        ReportControl.RegisterControlType(typeof(Footer));

                    if (!ReportControl.ControlTypes.Contains(typeof(PageFooter)))
                        ReportControl.RegisterControlType(typeof(PageFooter));

                    if (!ReportControl.ControlTypes.Contains(typeof(PageOverlay)))
                        ReportControl.RegisterControlType(typeof(PageOverlay));

                    if (!ReportControl.ControlTypes.Contains(typeof(CrossBand)))
                        ReportControl.RegisterControlType(typeof(CrossBand));

                    if (!ReportControl.ControlTypes.Contains(typeof(SysaVel.Reporting.DOM.Olap.PivotTable)))
                        ReportControl.RegisterControlType(typeof(SysaVel.Reporting.DOM.Olap.PivotTable));

                    if (!ReportControl.ControlTypes.Contains(typeof(Content)))
                        ReportControl.RegisterControlType(typeof(Content));

                    if (!ReportControl.ControlTypes.Contains(typeof(GroupHeader)))
                        ReportControl.RegisterControlType(typeof(GroupHeader));

                    if (!ReportControl.ControlTypes.Contains(typeof(GroupFooter)))
                        ReportControl.RegisterControlType(typeof(GroupFooter));

                    // Opens the designer on the slot; its DocumentStream is read back once the
                    // call returns.
                    lPaySlip.DesignTemplate();
                    // The template edited in the designer is written back so later prints and
                    // mails use it.
                    boPrintLogic.UpdateReportSlot(lPaySlip.DocumentStream);
                }
                else
                {
                    // Translations are set for the "CALLAREL.Reports.PaySlip" key before the
                    // report is printed.
                    base.PrintReport(boPrintLogic.SetReportTranslations("CALLAREL.Reports.PaySlip"));
                }

                // Normal path ends by restoring the default cursor.
                Globals.ShellWindow.Cursor = Cursors.Default;
            }
            catch (Exception lexpPrint)
            {
                // The cursor is reset before the exception is examined, so a failure never leaves
                // the wait cursor.
                Globals.ShellWindow.Cursor = Cursors.Default;
                // A cancelled print dialog surfaces as an exception with this message and is
                // swallowed; every other failure is rethrown wrapped as "Report error".
                if (lexpPrint.Message != "ReportPrintDialogCancel")
                    throw new Exception("Report error", lexpPrint);
            }

        }

        /// <summary>
        /// Supplies the report parameters from the current screen values at render time, so they
        /// reflect the fields when printing starts.
        /// </summary>
        private void GetReportParameter(object sender, GetReportParameterEventArgs e)
        {
            //Create parameters
            e.Parameters.Add("PrintDetails", cbxDetails.Checked);
            // Parameter names here must match those referenced by the template, whether stored or
            // from PaySlip.rst.
            e.Parameters.Add("Title", tbxTitle.Text);
            e.Parameters.Add("Text", tbxTextContent.Text);
            e.Parameters.Add("Place", tbxPlace.Text);
            // Formatted with "/" in the pattern, which .NET replaces with the current culture's
            // date separator.
            e.Parameters.Add("Valuta", ((DateTime)dpickValuta.Value).ToString("dd/MM/yyyy"));
            // The five column captions from the text fields go to the report as plain strings.
            e.Parameters.Add("Description", tbxDescription.Text);
            e.Parameters.Add("Quantity", tbxQuantity.Text);
            e.Parameters.Add("Base", tbxBase.Text);
            e.Parameters.Add("Operator", tbxOperator.Text);
            e.Parameters.Add("Result", tbxResult.Text);
            // Month name and year come from the value date and use the current culture, so the
            // month name follows the user's language settings.
            e.Parameters.Add("ValutaMonth", ((DateTime)this.dpickValuta.Value).ToString("MMMM"));
            // Only the year part of the value date, four digits.
            e.Parameters.Add("ValutaYear", ((DateTime)this.dpickValuta.Value).ToString("yyyy"));
        }

        /// <summary>
        /// Design mode with all four output switches off; the designer replaces printing.
        /// </summary>
        private void btnDesignTemplate_Click(object sender, EventArgs e)
        {
            this.PreparePaySlipPrinting(false, false, false, false, true);
        }

        /// <summary>
        /// Mails one PDF per selected employee, following the same preparation steps as printing.
        /// </summary>
        public void PreparePaySlipMail(String pSubject, String pMessage)
        {
            // Translated under this control's type name with the key "msgPaySlip", then trimmed;
            // for example a translation like "Pay slip" is replaced by "Payslip.Pdf", while a
            // single word is kept as is.
            string lAttachment = Globals.Translator.TranslateMessage(base.GetType().ToString(), "msgPaySlip", Globals.Mandate.Language).Trim();
            // A translated attachment name containing a space is replaced by a fixed name, so the
            // attachment file name never contains spaces.
            if (lAttachment.Contains(" ")) lAttachment = "Payslip.Pdf";

            // Runs before anything is saved, as in printing.
            if (!CheckValues()) return;

            base.SaveUserPreferences();

            // Same save sequence as printing: pending edits, text data source, position 0, then
            // value date.
            oTextBindingSource.EndEdit();
            boPrintLogic.SaveTextDataSource();
            oTextBindingSource.Position = 0;

            boPrintLogic.SavePrintValuta((DateTime)dpickValuta.Value);

            Globals.ShellWindow.Cursor = Cursors.WaitCursor;

            // create Payslip pdfs for all employees of selected display mode: individual, tag or all
            if (lSlipsAreToCreate)
            {
                boPrintLogic.CreateWages();
                lSlipsAreToCreate = false;
            }

            // Zeitpunkt der Erstellung der Abrechnung merken (fuer Pruefung beim Wechsel)
            boPrintLogic.SetCheckCreatedEmployees();
            // Statusleiste anpassen (Preview-, Print-, Exit-Button -> 'Sesam oeffne dich')
            oShellwindow.MenuSetProcessingItems(boPrintLogic.HasCreatedEmployees);

            try
            {
                // All four switches off, because mailing produces its output through MailReport
                // below.
                base.PreparePrinting(false, false, false, false);

                // unregister extracting report slot that contains resource references
                oReportManager.Reports.Remove(this.oFileReportSlot);
                // prepare layouter masters and scripts to create pay slips for defined output channels (print, email)
                // resource strings must be released first in order to be recreated with actual data
                this.ResetReportManager();

                // create new report slot that contains all actual references
                InlineReportSlot lPaySlip = new InlineReportSlot();
                String lReportSlot = string.Empty;
                // create datagrid for pay slips sorted according to users sorting in datagrid
                if (ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                    oReportManager.DataSources.Add("Employees", boPrintLogic.PrintEmployees(ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns[0].Key, ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns[0].SortIndicator == SortIndicator.Descending));
                else oReportManager.DataSources.Add("Employees", boPrintLogic.PrintEmployees(String.Empty, false));

                // Mailing always uses the stored template or the file fallback, without the design
                // prompt.
                lReportSlot = boPrintLogic.GetReportSlot();

                if (lReportSlot == string.Empty)
                {
                    FileInfo lFileInfo = new FileInfo(Globals.RootPath + "/Reports/Salary/PaySlip.rst");
                    lReportSlot = lFileInfo.OpenText().ReadToEnd();
                }

                lPaySlip.DocumentStream = lReportSlot;
                lPaySlip.ReportName = "PaySlip";

                oReportManager.Reports.Add(lPaySlip);
                // Attached so each mailed PDF gets the same screen parameters as a printed slip.
                lPaySlip.GetReportParameter += this.GetReportParameter;

                // The data source holds all employees of the display mode; only those in the
                // current selection are mailed.
                foreach (DataRowView drEmployee in (DataView)oReportManager.DataSources["Employees"])
                {
                    // email if selected
                    if (boPrintLogic.SelectedEmployees.Contains(drEmployee[boPrintLogic.ColumnNameEmployeeId]))
                    {
                        // produce Pdf bytes and store in file named "NNNNNNN" as employee number
                        // employee's email address is used as primary recipient
                        if (drEmployee.Row.IsNull(boPrintLogic.ColumnNameEmployeeEmail))
                        {
                            // A missing email address passes an empty recipient string; the
                            // employee number is cast to string, so that column must hold strings.
                            base.MailReport(boPrintLogic.SetReportTranslations("CALLAREL.Reports.PaySlip"), drEmployee, "Employees", String.Empty, pSubject, pMessage, (string)drEmployee[boPrintLogic.ColumnNameEmployeeNumber], lAttachment);
                        }
                        else
                        {
                            // Email address and employee number are both cast to string, so those
                            // columns must be string typed.
                            base.MailReport(boPrintLogic.SetReportTranslations("CALLAREL.Reports.PaySlip"), drEmployee, "Employees", (string)drEmployee[boPrintLogic.ColumnNameEmployeeEmail], pSubject, pMessage, (string)drEmployee[boPrintLogic.ColumnNameEmployeeNumber], lAttachment);
                        }
                    }
                }

                // Cursor is reset only after the loop over all selected employees.
                Globals.ShellWindow.Cursor = Cursors.Default;
            }
            catch (Exception lexpMail)
            {
                Globals.ShellWindow.Cursor = Cursors.Default;
                // Handled the same way as in printing: only the cancel message is swallowed,
                // everything else is rethrown as "Report error".
                if (lexpMail.Message != "ReportPrintDialogCancel")
                    throw new Exception("Report error", lexpMail);
            }

        }

        /// <summary>
        /// Sets up the layout; the date picker does not allow null, so the casts of its Value to
        /// DateTime never meet null, and its 1753 to 9998 range is replaced by the mandate dates in
        /// the constructor. Print, close and mail buttons start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPaySlipControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.btnPrint = new CALLARELButton();
            this.btnClose = new CALLARELButton();
            this.pnlLineBottom = new Panel();
            this.lblHeader = new CALLARELLabelNormal();
            this.lblTitle = new CALLARELLabel();
            this.tbxTitle = new CALLARELTextBox();
            this.lblValuta = new CALLARELLabel();
            this.dpickValuta = new CALLARELDatePicker();
            this.tbxPlace = new CALLARELTextBox();
            this.lblPlace = new CALLARELLabel();
            this.tbxTextContent = new CALLARELTextBox();
            this.lblText = new CALLARELLabelTitle();
            this.tbxDescription = new CALLARELTextBox();
            this.tbxResult = new CALLARELTextBox();
            this.tbxOperator = new CALLARELTextBox();
            this.tbxBase = new CALLARELTextBox();
            this.tbxQuantity = new CALLARELTextBox();
            this.lblDescription = new CALLARELLabelTitle();
            this.lblQuantity = new CALLARELLabelTitle();
            this.lblBase = new CALLARELLabelTitle();
            this.lblOperator = new CALLARELLabelTitle();
            this.lblResult = new CALLARELLabelTitle();
            this.pnlLineMiddle = new Panel();
            this.lblInformation = new CALLARELLabelNormal();
            this.cbxDetails = new CALLARELCheckBox();
            this.btnDesignTemplate = new CALLARELButton();
            this.btnMail = new CALLARELButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickValuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTextContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxQuantity)).BeginInit();
            this.SuspendLayout();
            // btnPrint
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(104, 398);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 22);
            this.btnPrint.TabIndex = 24;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // btnClose
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(345, 398);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 22);
            this.btnClose.TabIndex = 25;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // pnlLineBottom
            this.pnlLineBottom.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlLineBottom.Location = new System.Drawing.Point(15, 390);
            this.pnlLineBottom.Name = "pnlLineBottom";
            this.pnlLineBottom.Size = new System.Drawing.Size(569, 3);
            this.pnlLineBottom.TabIndex = 22;
            // lblHeader
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(14, 15);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(385, 25);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Print Pay Slips";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblTitle
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Image")));
            this.lblTitle.Location = new System.Drawing.Point(15, 220);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(120, 14);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbxTitle
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance1.TextHAlignAsString = "Left";
            this.tbxTitle.Appearance = appearance1;
            this.tbxTitle.AutoSize = false;
            this.tbxTitle.BackColor = System.Drawing.Color.White;
            this.tbxTitle.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxTitle.Location = new System.Drawing.Point(135, 219);
            this.tbxTitle.Margin = new Padding(0, 1, 0, 0);
            this.tbxTitle.Name = "tbxTitle";
            this.tbxTitle.PrefToSave = "";
            this.tbxTitle.ScrollBars = ScrollBars.None;
            this.tbxTitle.Size = new System.Drawing.Size(155, 14);
            this.tbxTitle.TabIndex = 7;
            this.tbxTitle.TextAlign = HorizontalAlignment.Left;
            this.tbxTitle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // lblValuta
            this.lblValuta.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblValuta.ForeColor = System.Drawing.Color.DimGray;
            this.lblValuta.Image = ((System.Drawing.Image)(resources.GetObject("lblValuta.Image")));
            this.lblValuta.Location = new System.Drawing.Point(15, 195);
            this.lblValuta.Name = "lblValuta";
            this.lblValuta.Size = new System.Drawing.Size(120, 14);
            this.lblValuta.TabIndex = 3;
            this.lblValuta.Text = "Valuta";
            this.lblValuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // dpickValuta
            this.dpickValuta.AllowNull = false;
            appearance2.FontData.Name = "Tahoma";
            appearance2.FontData.SizeInPoints = 8.25F;
            this.dpickValuta.Appearance = appearance2;
            this.dpickValuta.AutoSize = false;
            this.dpickValuta.BackColor = System.Drawing.SystemColors.Window;
            this.dpickValuta.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickValuta.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickValuta.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dpickValuta.DateButtonAreaVisible = false;
            this.dpickValuta.DateSelectionType = Infragistics.Win.UltraWinSchedule.DateSelectionType.Single;
            this.dpickValuta.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.ShortDescription;
            this.dpickValuta.Location = new System.Drawing.Point(135, 194);
            this.dpickValuta.MaxDate = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dpickValuta.MinDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dpickValuta.MonthPopupAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dpickValuta.MonthScrollButtonAppearance = appearance4;
            this.dpickValuta.Name = "dpickValuta";
            this.dpickValuta.NonAutoSizeHeight = 0;
            this.dpickValuta.OverrideFontSettings = false;
            this.dpickValuta.PrefToSave = "";
            this.dpickValuta.Size = new System.Drawing.Size(155, 14);
            this.dpickValuta.TabIndex = 4;
            this.dpickValuta.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dpickValuta.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // tbxPlace
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance5.TextHAlignAsString = "Left";
            this.tbxPlace.Appearance = appearance5;
            this.tbxPlace.AutoSize = false;
            this.tbxPlace.BackColor = System.Drawing.Color.White;
            this.tbxPlace.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPlace.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxPlace.Location = new System.Drawing.Point(425, 219);
            this.tbxPlace.Margin = new Padding(0, 1, 0, 0);
            this.tbxPlace.Name = "tbxPlace";
            this.tbxPlace.PrefToSave = "";
            this.tbxPlace.ScrollBars = ScrollBars.None;
            this.tbxPlace.Size = new System.Drawing.Size(155, 14);
            this.tbxPlace.TabIndex = 9;
            this.tbxPlace.TextAlign = HorizontalAlignment.Left;
            this.tbxPlace.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // lblPlace
            this.lblPlace.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPlace.ForeColor = System.Drawing.Color.DimGray;
            this.lblPlace.Image = ((System.Drawing.Image)(resources.GetObject("lblPlace.Image")));
            this.lblPlace.Location = new System.Drawing.Point(305, 220);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(120, 14);
            this.lblPlace.TabIndex = 8;
            this.lblPlace.Text = "Place";
            this.lblPlace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbxTextContent
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance6.TextHAlignAsString = "Left";
            this.tbxTextContent.Appearance = appearance6;
            this.tbxTextContent.AutoSize = false;
            this.tbxTextContent.BackColor = System.Drawing.Color.White;
            this.tbxTextContent.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxTextContent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxTextContent.Location = new System.Drawing.Point(18, 250);
            this.tbxTextContent.Margin = new Padding(0, 1, 0, 0);
            this.tbxTextContent.MaxLength = 0;
            this.tbxTextContent.Multiline = true;
            this.tbxTextContent.Name = "tbxTextContent";
            this.tbxTextContent.PrefToSave = "";
            this.tbxTextContent.ScrollBars = ScrollBars.None;
            this.tbxTextContent.Size = new System.Drawing.Size(564, 85);
            this.tbxTextContent.TabIndex = 11;
            this.tbxTextContent.TextAlign = HorizontalAlignment.Left;
            this.tbxTextContent.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // lblText
            this.lblText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblText.ForeColor = System.Drawing.Color.DimGray;
            this.lblText.Location = new System.Drawing.Point(15, 235);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(120, 14);
            this.lblText.TabIndex = 10;
            this.lblText.Text = "Text";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tbxDescription
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance7.TextHAlignAsString = "Left";
            this.tbxDescription.Appearance = appearance7;
            this.tbxDescription.AutoSize = false;
            this.tbxDescription.BackColor = System.Drawing.Color.White;
            this.tbxDescription.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxDescription.Location = new System.Drawing.Point(18, 365);
            this.tbxDescription.Margin = new Padding(0, 1, 0, 0);
            this.tbxDescription.Name = "tbxDescription";
            this.tbxDescription.PrefToSave = "";
            this.tbxDescription.ScrollBars = ScrollBars.None;
            this.tbxDescription.Size = new System.Drawing.Size(110, 14);
            this.tbxDescription.TabIndex = 13;
            this.tbxDescription.TextAlign = HorizontalAlignment.Left;
            this.tbxDescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // tbxResult
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance8.TextHAlignAsString = "Left";
            this.tbxResult.Appearance = appearance8;
            this.tbxResult.AutoSize = false;
            this.tbxResult.BackColor = System.Drawing.Color.White;
            this.tbxResult.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxResult.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxResult.Location = new System.Drawing.Point(470, 365);
            this.tbxResult.Margin = new Padding(0, 1, 0, 0);
            this.tbxResult.Name = "tbxResult";
            this.tbxResult.PrefToSave = "";
            this.tbxResult.ScrollBars = ScrollBars.None;
            this.tbxResult.Size = new System.Drawing.Size(110, 14);
            this.tbxResult.TabIndex = 21;
            this.tbxResult.TextAlign = HorizontalAlignment.Left;
            this.tbxResult.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // tbxOperator
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance9.TextHAlignAsString = "Left";
            this.tbxOperator.Appearance = appearance9;
            this.tbxOperator.AutoSize = false;
            this.tbxOperator.BackColor = System.Drawing.Color.White;
            this.tbxOperator.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxOperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxOperator.Location = new System.Drawing.Point(357, 365);
            this.tbxOperator.Margin = new Padding(0, 1, 0, 0);
            this.tbxOperator.Name = "tbxOperator";
            this.tbxOperator.PrefToSave = "";
            this.tbxOperator.ScrollBars = ScrollBars.None;
            this.tbxOperator.Size = new System.Drawing.Size(110, 14);
            this.tbxOperator.TabIndex = 19;
            this.tbxOperator.TextAlign = HorizontalAlignment.Left;
            this.tbxOperator.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // tbxBase
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance10.TextHAlignAsString = "Left";
            this.tbxBase.Appearance = appearance10;
            this.tbxBase.AutoSize = false;
            this.tbxBase.BackColor = System.Drawing.Color.White;
            this.tbxBase.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBase.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBase.Location = new System.Drawing.Point(244, 365);
            this.tbxBase.Margin = new Padding(0, 1, 0, 0);
            this.tbxBase.Name = "tbxBase";
            this.tbxBase.PrefToSave = "";
            this.tbxBase.ScrollBars = ScrollBars.None;
            this.tbxBase.Size = new System.Drawing.Size(110, 14);
            this.tbxBase.TabIndex = 17;
            this.tbxBase.TextAlign = HorizontalAlignment.Left;
            this.tbxBase.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // tbxQuantity
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance11.TextHAlignAsString = "Left";
            this.tbxQuantity.Appearance = appearance11;
            this.tbxQuantity.AutoSize = false;
            this.tbxQuantity.BackColor = System.Drawing.Color.White;
            this.tbxQuantity.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxQuantity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxQuantity.Location = new System.Drawing.Point(131, 365);
            this.tbxQuantity.Margin = new Padding(0, 1, 0, 0);
            this.tbxQuantity.Name = "tbxQuantity";
            this.tbxQuantity.PrefToSave = "";
            this.tbxQuantity.ScrollBars = ScrollBars.None;
            this.tbxQuantity.Size = new System.Drawing.Size(110, 14);
            this.tbxQuantity.TabIndex = 15;
            this.tbxQuantity.TextAlign = HorizontalAlignment.Left;
            this.tbxQuantity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // lblDescription
            this.lblDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblDescription.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescription.Location = new System.Drawing.Point(15, 350);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(113, 14);
            this.lblDescription.TabIndex = 12;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblQuantity
            this.lblQuantity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblQuantity.ForeColor = System.Drawing.Color.DimGray;
            this.lblQuantity.Location = new System.Drawing.Point(128, 350);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(113, 14);
            this.lblQuantity.TabIndex = 14;
            this.lblQuantity.Text = "Quantity";
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblBase
            this.lblBase.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblBase.ForeColor = System.Drawing.Color.DimGray;
            this.lblBase.Location = new System.Drawing.Point(241, 350);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new System.Drawing.Size(113, 14);
            this.lblBase.TabIndex = 16;
            this.lblBase.Text = "Base";
            this.lblBase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblOperator
            this.lblOperator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblOperator.ForeColor = System.Drawing.Color.DimGray;
            this.lblOperator.Location = new System.Drawing.Point(354, 350);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(113, 14);
            this.lblOperator.TabIndex = 18;
            this.lblOperator.Text = "Operator";
            this.lblOperator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // lblResult
            this.lblResult.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblResult.ForeColor = System.Drawing.Color.DimGray;
            this.lblResult.Location = new System.Drawing.Point(467, 350);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(113, 14);
            this.lblResult.TabIndex = 20;
            this.lblResult.Text = "Result";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // pnlLineMiddle
            this.pnlLineMiddle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlLineMiddle.Location = new System.Drawing.Point(15, 180);
            this.pnlLineMiddle.Name = "pnlLineMiddle";
            this.pnlLineMiddle.Size = new System.Drawing.Size(569, 3);
            this.pnlLineMiddle.TabIndex = 2;
            // lblInformation
            this.lblInformation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformation.ForeColor = System.Drawing.Color.DimGray;
            this.lblInformation.Location = new System.Drawing.Point(15, 45);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(549, 132);
            this.lblInformation.TabIndex = 1;
            // cbxDetails
            appearance12.ForeColor = System.Drawing.Color.DimGray;
            this.cbxDetails.Appearance = appearance12;
            this.cbxDetails.ForeColor = System.Drawing.Color.DimGray;
            this.cbxDetails.Location = new System.Drawing.Point(308, 193);
            this.cbxDetails.Margin = new Padding(1, 0, 1, 0);
            this.cbxDetails.Name = "cbxDetails";
            this.cbxDetails.PrefToSave = "Checked";
            this.cbxDetails.Size = new System.Drawing.Size(272, 15);
            this.cbxDetails.TabIndex = 5;
            this.cbxDetails.Text = "Print Details";
            this.cbxDetails.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxDetails.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // btnDesignTemplate
            this.btnDesignTemplate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDesignTemplate.BackgroundImage")));
            this.btnDesignTemplate.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnDesignTemplate.FlatStyle = FlatStyle.Flat;
            this.btnDesignTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDesignTemplate.Location = new System.Drawing.Point(504, 398);
            this.btnDesignTemplate.Name = "btnDesignTemplate";
            this.btnDesignTemplate.Size = new System.Drawing.Size(80, 22);
            this.btnDesignTemplate.TabIndex = 23;
            this.btnDesignTemplate.Text = "Design";
            this.btnDesignTemplate.UseVisualStyleBackColor = true;
            this.btnDesignTemplate.Click += new EventHandler(this.btnDesignTemplate_Click);
            // btnMail
            this.btnMail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMail.BackgroundImage")));
            this.btnMail.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnMail.FlatStyle = FlatStyle.Flat;
            this.btnMail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMail.Location = new System.Drawing.Point(18, 398);
            this.btnMail.Name = "btnMail";
            this.btnMail.Size = new System.Drawing.Size(80, 22);
            this.btnMail.TabIndex = 26;
            this.btnMail.Text = "Mail";
            this.btnMail.UseVisualStyleBackColor = true;
            this.btnMail.Visible = false;
            this.btnMail.Click += new EventHandler(this.btnMail_Click);
            // PrintPaySlipControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnMail);
            this.Controls.Add(this.btnDesignTemplate);
            this.Controls.Add(this.cbxDetails);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.pnlLineMiddle);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.lblBase);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.tbxQuantity);
            this.Controls.Add(this.tbxBase);
            this.Controls.Add(this.tbxOperator);
            this.Controls.Add(this.tbxResult);
            this.Controls.Add(this.tbxDescription);
            this.Controls.Add(this.tbxTextContent);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.tbxPlace);
            this.Controls.Add(this.lblPlace);
            this.Controls.Add(this.lblValuta);
            this.Controls.Add(this.dpickValuta);
            this.Controls.Add(this.tbxTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlLineBottom);
            this.Name = "PrintPaySlipControl";
            ((System.ComponentModel.ISupportInitialize)(this.tbxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickValuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPlace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTextContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxQuantity)).EndInit();
            this.ResumeLayout(false);
        }

	}
}
