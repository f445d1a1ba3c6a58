/*
 * Drives the payment order screen of the salary shell. The user picks employees in the inherited
 * data browser, a value date, a payment reason, a payment wage type and one bank from a grid.
 * PreparePrinting then turns that choice into wages, a bank distribution, a transfer file for the
 * bank's type, a bank order report and a cash list report. All data and processing go through one
 * PaymentOrderLogic instance, which holds the selected employee ids, the chosen wage type and a
 * stale flag that the selection handler sets. The constructor must run before Load, which applies
 * the defaults and resets the wait cursor the constructor set. Dispose removes the handler this
 * control put on the shell's delete command, and Init_ShellWindow adds it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Data;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic.Processing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using SysaVel.Reporting.Components;

namespace CALLAREL.SalaryGUI.Processing
{
    /// <summary>
    /// Relies on inherited members it does not declare, such as oBindingSource, ctrDataBrowser,
    /// oReportManager, oFileReportSlot, colorOk and colorWrong. The base PreparePrinting is
    /// expected to set up oReportManager and oFileReportSlot before this class replaces the report
    /// slots.
    /// </summary>
    public class PaymentOrderControl : CALLARELDataDetailControl
    {
        /// <summary>
        /// This one logic object is shared by every handler and carries state between calls, such
        /// as SelectedEmployees, PaymentWageType and SelectionOrDateChanged. It is assigned only in
        /// the constructor.
        /// </summary>
        private PaymentOrderLogic boOrderLogic;
        /// <summary>
        /// True while wages have to be created again before the next print. The constructor and
        /// CheckDataGridSelection set it, and PreparePrinting clears it right after CreateWages.
        /// </summary>
        private bool lSlipsAreToCreate;
        /// <summary>
        /// The shell window cast with "as", and the constructor dereferences it at once. This
        /// control can therefore only be built while the global shell is a ShellWindowSalary.
        /// </summary>
        private ShellWindowSalary oShellWindow;
        /// <summary>
        /// Created in Init_ShellWindow for the employee grid and released in Dispose through
        /// UnsetBindingButtons.
        /// </summary>
        private BindingButtonsHelper oBindingButtons;
        /// <summary>
        /// The dialog edits a bank DataRow. Callers pass either a fresh row from GetBancsRowEmpty
        /// or the DataRow behind the active grid row.
        /// </summary>
        private PaymentOrderBancDetail oBancDetail;
        /// <summary>
        /// Wraps the employee browser grid. It restores and saves the grid layout under this type's
        /// full name, which is the same key in the constructor, in Dispose and in the
        /// restore-default menu entry.
        /// </summary>
        private EmployeesDataBrowserHelper dbHelper;
        /// <summary>
        /// The context menu of the bank grid, built in Init_ContextMenu with only an Add and a
        /// Delete entry.
        /// </summary>
        private CALLARELContextMenuStrip cmsDatagrids;
        private System.ComponentModel.IContainer components;
        private CALLARELLabel lblPaymentWT;
        private CALLARELTextBox tbxPaymentReason;
        private CALLARELLabel lblPaymentReason;
        private CALLARELLabel lblValuta;
        private CALLARELDatePicker dpickValuta;
        private CALLARELLabelNormal lblHeader;
        private System.Windows.Forms.Panel pnlLineBottom;
        /// <summary>
        /// Two-digit masked box for the EZAG sequence. The designer marks its Text as a preference
        /// to save, and PreparePrinting advances it after each EZAG file.
        /// </summary>
        private CALLARELMaskedTextBox tbxEzagSequence;
        private CALLARELLabel lblSDASequence;
        /// <summary>
        /// Read-only target path of the transfer file. Load may fill it with a default, the save
        /// dialog may change it, and the report parameters read it as "Path".
        /// </summary>
        private CALLARELTextBox tbxFile;
        private CALLARELLabel lblFile;
        private CALLARELLabelTitle callarelLabelTitle1;
        /// <summary>
        /// Its value member is the wage type id column, and ValueChanged pushes the selected id
        /// into boOrderLogic.PaymentWageType.
        /// </summary>
        private CALLARELCombobox cmbPaymentWT;
        /// <summary>
        /// Reconfigured on every call of lblSDAOpenFile_LinkClicked, so the extension and filter
        /// match the bank chosen at that moment.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog fileDialogSave;
        private System.Windows.Forms.Panel panel1;
        private CALLARELLabelNormal lblInformation;
        /// <summary>
        /// Lists the banks from boOrderLogic.GetBancs(). Its active row decides the payment type,
        /// the report heading and the accounts used in the EZAG report.
        /// </summary>
        private CALLARELDataGrid_Infragistics dgridBancs;
        /// <summary>
        /// Runs PreparePrinting as a print preview, through btnWrite_Click.
        /// </summary>
        private CALLARELButton btnWrite;
        
        #region  form operations

        /// <summary>
        /// The order of steps matters. The controls exist only after InitializeComponent, and the
        /// wage type handler is attached only after its data source is set. The wait cursor set
        /// here is reset in PaymentOrderControl_Load.
        /// </summary>
        public PaymentOrderControl()
        {
            oShellWindow = Globals.ShellWindow as ShellWindowSalary;
            oShellWindow.Cursor = Cursors.WaitCursor;
            // With no accept button on the shell, Enter pressed in this control does not click a
            // shell default button, so the bank grid's KeyDown handler receives Enter and can open
            // the detail dialog.
            oShellWindow.AcceptButton = null;
            boOrderLogic = new PaymentOrderLogic();
            InitializeComponent();
            // No wages exist yet for this instance, so the first print creates them.
            this.lSlipsAreToCreate = true;
            
            this.oBindingSource = new BindingSource();
            // The binding source is filled with all records of the logic, and the browser is then
            // bound to the same logic through SetDataBrowser.
            this.oBindingSource.DataSource = this.boOrderLogic.GetAllRecords();
            // The value date starts from the date the logic returns for printing, not from today's
            // date.
            this.dpickValuta.Value = this.boOrderLogic.GetPrintValuta();

            // The logic works on the month currently chosen in the shell toolbar, which also names
            // the default payment reason.
            this.boOrderLogic.ShellWindowSetMonth(oShellWindow.ToolStripCmbMonth.SelectedItem as TranslatedItem);
            
            // The translated word for salary comes from the mandate's language. The month text
            // comes from the shell's month combo, so a month shown as "March" ends the reason with
            // " March".
            this.tbxPaymentReason.Text = SalaryConstants.SalaryTranslated[Globals.Mandate.Language] + " " + this.oShellWindow.ToolStripCmbMonth.Text;

            this.SetDataBrowser(this.boOrderLogic);
            this.dbHelper = new EmployeesDataBrowserHelper(this.ctrDataBrowser.dgridDataGridView, this.boOrderLogic.GetEmployeesDataBrowserLogic());
            // The helper receives the logic's own SelectedEmployees list, which is the same list
            // that CheckDataGridSelection clears and refills.
            this.dbHelper.SetDataBrowserForEmployees(true, false, this.boOrderLogic.SelectedEmployees);
            // Every selection change in the employee browser rebuilds the selected ids and updates
            // the print commands.
            this.ctrDataBrowser.dgridDataGridView.AfterSelectChange += new AfterSelectChangeEventHandler(dgridDataGridView_AfterSelectChange);

            this.cmbPaymentWT.ValueMember = this.boOrderLogic.ColumnWageTypeId;
            this.cmbPaymentWT.DisplayMember = "DisplayValue";
            this.cmbPaymentWT.DataSource = this.boOrderLogic.GetWageTypesForCombo();
            this.cmbPaymentWT.ValueChanged += new EventHandler(cmbPaymentWT_ValueChanged);
            // The combo's Value is what is stored as the preference, so a saved wage type comes
            // back as a value. Load only falls back to its default while Value is null.
            this.cmbPaymentWT.PrefToSave = "Value";

            this.dgridBancs.Show();
            // Binds the bank list and attaches the grid handlers. The handlers refer to
            // oBancDetail, which is created on the next line, before any user input can reach
            // them.
            this.Init_dgridBancs_1011123();
            // The dialog uses the same logic instance, so a bank saved or edited there lands in
            // the table this grid shows.
            this.oBancDetail = new PaymentOrderBancDetail(boOrderLogic);
            this.Init_ContextMenu();
            this.Init_ShellWindow();
            
            // Setup that needs the controls laid out and the saved preferences applied runs in
            // this Load handler. The overridden CALLARELDataDetailControl_Load stays empty.
            this.Load += new EventHandler(PaymentOrderControl_Load);
            this.tbxFile.Validating += new CancelEventHandler(tbxFile_Validating);
            this.tbxFile.BackColor = colorOk;
            // The box is disabled, so the user can change the path only through the save dialog in
            // PreparePrinting.
            this.tbxFile.Enabled = false;

            ToolStripMenuItem csRestoreDefaultLayout = new ToolStripMenuItem();
            csRestoreDefaultLayout.Name = "RestoreDefaultLayout";
            // The entry text is translated under the "General" section, with the entry's name as
            // the key.
            csRestoreDefaultLayout.Text = Globals.Translator.TranslateMessage("General", csRestoreDefaultLayout.Name, Globals.Mandate.Language);
            csRestoreDefaultLayout.Click += new EventHandler(this.cmsRestoreDefaultLayout_Click);
            this.ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(new ToolStripSeparator());
            this.ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(csRestoreDefaultLayout);
            
            // The saved employee browser layout is applied last, after the context menu entry that
            // can restore the default layout.
            this.dbHelper.RestoreDisplayLayout(this.GetType().ToString());
        }

        /// <summary>
        /// Left empty, so this control does none of the base load work. PaymentOrderControl_Load
        /// does the setup instead.
        /// </summary>
        protected override void CALLARELDataDetailControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Preselects the last used bank, selects all employees, and fills defaults for the wage
        /// type, the EZAG sequence and the file path. These defaults apply only where saved
        /// preferences left the fields empty.
        /// </summary>
        private void PaymentOrderControl_Load(object sender, EventArgs e)
        {
            // Any selection the grid made while binding is cleared, so only the last used bank
            // ends up selected.
            this.dgridBancs.ClearSelection();
            if (this.dgridBancs.Rows.Count > 0)
            {
                // GetLastSelectedBanc is used as a row index, so it has to lie inside the bank
                // rows.
                this.dgridBancs.Rows[this.boOrderLogic.GetLastSelectedBanc()].Selected = true;
                // Activating the row runs dgridBancs_1011123_BeforeRowActivate, which enables or
                // disables the sequence box for that bank's type.
                this.dgridBancs.Selected.Rows[0].Activate();
            }
            // All employees start out selected. CheckDataGridSelection then copies them into the
            // logic and enables the print commands if there is at least one.
            this.ctrDataBrowser.dgridDataGridView.SelectAllRows();
            this.CheckDataGridSelection();
            if (this.cmbPaymentWT.Value == null)
                this.cmbPaymentWT.SelectedIndex = this.cmbPaymentWT.FindString("651");
            if (tbxEzagSequence.Text == string.Empty)
                tbxEzagSequence.Text = "10";
            if (tbxFile.Text == string.Empty)
            {
                // The default target is "Transfer.id" in the user's personal folder, with a
                // separator added only when the folder path lacks one.
                tbxFile.Text = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                // For example, a personal folder "D:\Docs" gets the separator and becomes
                // "D:\Docs\Transfer.id". A path already ending in "\" only gets the file name
                // appended.
                if (!tbxFile.Text.EndsWith("\\")) tbxFile.Text += "\\";
                tbxFile.Text += "Transfer.id";
            }
            oShellWindow.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Marks each invalid input in the wrong colour and reports whether printing may go ahead.
        /// An empty employee selection also fails, but nothing is highlighted for it. The sequence
        /// is only checked while an EZAG bank has enabled it.
        /// </summary>
        private bool CheckValues()
        {
            bool lSettingsOk = true;
            if (this.boOrderLogic.SelectedEmployees.Count <= 0) lSettingsOk = false;
            if (this.tbxPaymentReason.Text.Trim() == string.Empty)
            {
                this.tbxPaymentReason.BackColor = colorWrong;
                lSettingsOk = false;
            }
            else
                this.tbxPaymentReason.BackColor = colorOk;

            // The normal colour is set first, so an error mark from an earlier check is cleared
            // once the value is valid.
            this.cmbPaymentWT.Appearance.BackColor = colorOk;
            if (this.cmbPaymentWT.Value == null)
            {
                this.cmbPaymentWT.Appearance.BackColor = colorWrong;
                lSettingsOk = false;
            }

            // The whole bank grid is repainted, and it turns to the error colour only when no bank
            // row is active.
            this.dgridBancs.SetRowsBackColor(colorOk);
            if (this.dgridBancs.ActiveRow == null)
            {
                this.dgridBancs.SetRowsBackColor(colorWrong);
                lSettingsOk = false;
            }
            if (tbxEzagSequence.Enabled)
            {
                tbxEzagSequence.BackColor = colorOk;
                if (tbxEzagSequence.Text.Trim() == string.Empty)
                {
                    tbxEzagSequence.BackColor = colorWrong;
                    lSettingsOk = false;
                }
            }
            // The file path is not validated here. Its box is only returned to the normal colour,
            // and the save dialog supplies the path later.
            tbxFile.BackColor = colorOk;
            return lSettingsOk;
        }

        public override void SetFocusOnFirstControl()
        {
            // The value date picker counts as the first input of this screen.
            this.dpickValuta.Focus();
        }

        /// <summary>
        /// The shell window outlives this control, so its delete handler must be detached here.
        /// Otherwise a later delete click would reach a disposed control. The grid layout is saved
        /// before disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Saved under the same key that the constructor passed to RestoreDisplayLayout, so the
            // next opening gets this layout back.
            this.dbHelper.SaveDisplayLayout(this.GetType().ToString());
            // Removing a new delegate for the same method on the same instance takes off the one
            // added in Init_ShellWindow.
            this.oShellWindow.ToolStripEditDelete.Click -= new EventHandler(ToolStripEditDelete_Click);
            this.oBindingButtons.UnsetBindingButtons();
            if (disposing && (components != null)) {components.Dispose();}
            base.Dispose(disposing);
        }
        #endregion

        #region Init commands for shell window and context menu

        /// <summary>
        /// Connects the shell's delete command to this control. Its Enabled state is switched on
        /// and off as the bank grid gains and loses focus.
        /// </summary>
        private void Init_ShellWindow()
        {
            this.oShellWindow.ToolStripEditDelete.Click += new EventHandler(ToolStripEditDelete_Click);
            this.oBindingButtons = new BindingButtonsHelper(this.ctrDataBrowser.dgridDataGridView);
            oShellWindow.AcceptButton = null;
        }

        private void ToolStripEditDelete_Click(object sender, EventArgs e)
        {
            // The shell delete command and the context menu's Delete entry both end here.
            this.DeleteBanc();
        }

        #endregion

        #region dgridBancs operation

        private void tbxFile_Validating(object sender, CancelEventArgs e)
        {
            // Only leading and trailing whitespace is removed. The empty checks and the extension
            // swap later work on this trimmed text.
            this.tbxFile.Text = this.tbxFile.Text.Trim();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        private void dgridDataGridView_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Fires after every selection change in the employee browser, including the
            // SelectAllRows call in Load.
            CheckDataGridSelection();
        }

        /// <summary>
        /// Rebuilds the selected employee ids from scratch on every selection change. It enables
        /// the print commands only when at least one employee is selected, and marks wages and
        /// distribution as stale.
        /// </summary>
        private void CheckDataGridSelection()
        {
            this.lSlipsAreToCreate = true;
            // The list is cleared first, so employees that were deselected drop out instead of
            // piling up.
            this.boOrderLogic.SelectedEmployees.Clear();
            for (int i = 0; i < this.ctrDataBrowser.dgridDataGridView.Selected.Rows.Count; i++)
            {
                UltraGridRow row = this.ctrDataBrowser.dgridDataGridView.Selected.Rows[i];
                // The raw cell value of the employee id column is stored, in the order the rows
                // appear in the selection.
                this.boOrderLogic.SelectedEmployees.Add(row.Cells[this.boOrderLogic.ColumnEmployeeId].Value);
            }
            // The print, preview, PDF and Excel commands follow the selection count. With no
            // employee selected, the shell cannot start PreparePrinting through them.
            if (this.boOrderLogic.SelectedEmployees.Count > 0)
            {
                this.oShellWindow.ToolStripFilePrint.Enabled = true;
                this.oShellWindow.ToolStripFilePrintPreview.Enabled = true;
                this.oShellWindow.ToolStripFilePrintPdf.Enabled = true;
                this.oShellWindow.ToolStripFilePrintExcel.Enabled = true;
            }
            else
            {
                this.oShellWindow.ToolStripFilePrint.Enabled = false;
                this.oShellWindow.ToolStripFilePrintPreview.Enabled = false;
                this.oShellWindow.ToolStripFilePrintPdf.Enabled = false;
                this.oShellWindow.ToolStripFilePrintExcel.Enabled = false;
            }
            // Tells the logic that the selection changed, along with the wage flag set at the
            // start of this method.
            this.boOrderLogic.SelectionOrDateChanged = true;
        }

        /// <summary>
        /// While the control loads, the combo still has no value, and the null reference is
        /// ignored. A value that is not an int puts the combo back on its first entry.
        /// </summary>
        private void cmbPaymentWT_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Unboxing requires the value to be exactly an int. Any other type, for example a
                // long or a string id, goes to the InvalidCastException branch.
                this.boOrderLogic.PaymentWageType = (int)this.cmbPaymentWT.Value;
            }
            catch (NullReferenceException) { /* Beim Laden des Controls*/ }
            catch (InvalidCastException)
            {
                // Falls back to the first entry of the sorted list instead of keeping an unusable
                // value.
                this.cmbPaymentWT.SelectedIndex = 0;
            }
        }

        private void Init_ContextMenu()
        {
            this.cmsDatagrids = new CALLARELContextMenuStrip();
            this.cmsDatagrids.Name = "cmsDatagrids";
            // Menu texts are translated under this type's full name, the same parent key the
            // message boxes use.
            this.cmsDatagrids.TranslationParentName = this.GetType().ToString();
            this.cmsDatagrids.Items.Add(this.cmsDatagrids.cmsItemAdd);
            this.cmsDatagrids.Items.Add(this.cmsDatagrids.cmsItemDelete);
            this.dgridBancs.ContextMenuStrip = this.cmsDatagrids;
            this.cmsDatagrids.cmsItemAdd.Click += new EventHandler(this.cmsItemAdd_Click);
            // Delete shares the handler of the shell's delete command, so both run DeleteBanc on
            // the active bank.
            this.cmsDatagrids.cmsItemDelete.Click += new EventHandler(ToolStripEditDelete_Click);
        }

        private void cmsItemAdd_Click(object sender, EventArgs e)
        {
            // Unlike a click on the add row, this path does not activate the new bank afterwards
            // and shows no reload prompt.
            this.oBancDetail.ShowDialog(this.boOrderLogic.GetBancsRowEmpty());
        }

        #endregion

        #region dgridBancs interface

        /// <summary>
        /// The bank grid allows a single selected row and a fixed add row on top. Address, postal
        /// code and city are hidden but still read for the bank order report. The masks enforce the
        /// IBAN grouping and the postal account pattern.
        /// </summary>
        private void Init_dgridBancs_1011123()
        {
            // Appearance and header settings come before the data source is bound. The column
            // settings below need the columns that binding creates.
            dgridBancs.InitializeAppearances();
            dgridBancs.SetHeadersForDetailPane();

            this.dgridBancs.DataSource = this.boOrderLogic.GetBancs();

            this.dgridBancs.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            BandsCollection myBands = this.dgridBancs.DisplayLayout.Bands;
            // The period column is hidden as well. The address, postal code and city columns stay
            // in the data for GetReportParameter_BancOrder.
            myBands[0].Columns[this.boOrderLogic.ColumnPeriod].Hidden = true;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsAddress].Hidden = true;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalCode].Hidden = true;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsCity].Hidden = true;
            // Visible order is name, IBAN, postal account, then tax postal account, at positions 0
            // to 3.
            myBands[0].Columns[this.boOrderLogic.ColumnBancsName].Header.VisiblePosition = 0;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsName].Width = 120;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsName].CellClickAction = CellClickAction.RowSelect;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsIban].Header.VisiblePosition = 1;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsIban].Width = 230;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsIban].MinWidth = 30;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsIban].CellClickAction = CellClickAction.RowSelect;
            // A blank prompt character together with IncludeBoth keeps the mask literals, such as
            // spaces and dashes, in the stored value.
            myBands[0].Columns[this.boOrderLogic.ColumnBancsIban].PromptChar = ' ';
            myBands[0].Columns[this.boOrderLogic.ColumnBancsIban].DefaultCellValue = string.Empty;
            // The IBAN mask has a first group of four, seven further groups of four, and a final
            // group of two, separated by spaces.
            myBands[0].Columns[this.boOrderLogic.ColumnBancsIban].MaskInput = ">AA## aaaa aaaa aaaa aaaa aaaa aaaa aaaa aa";
            myBands[0].Columns[this.boOrderLogic.ColumnBancsIban].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsIban].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalAccount].Header.VisiblePosition = 2;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalAccount].Width = 90;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalAccount].MinWidth = 80;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalAccount].CellClickAction = CellClickAction.RowSelect;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalAccount].PromptChar = ' ';
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalAccount].DefaultCellValue = string.Empty;
            // The postal account masks split the number into parts of two, six and one digits,
            // joined by dashes.
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalAccount].MaskInput = "##-999999-#";
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalAccount].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalAccount].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalTaxAccount].Header.VisiblePosition = 3;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalTaxAccount].Width = 90;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalTaxAccount].MinWidth = 80;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalTaxAccount].CellClickAction = CellClickAction.RowSelect;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalTaxAccount].PromptChar = ' ';
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalTaxAccount].DefaultCellValue = string.Empty;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalTaxAccount].MaskInput = "##-999999-#";
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalTaxAccount].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            myBands[0].Columns[this.boOrderLogic.ColumnBancsPostalTaxAccount].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;

            // These overrides replace the designer settings for the bank grid. Rows can be
            // deleted, filtering is off, header clicks select instead of sorting, and the add row
            // is fixed on top.
            this.dgridBancs.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.dgridBancs.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.dgridBancs.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.dgridBancs.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            this.dgridBancs.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.dgridBancs.DisplayLayout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            this.dgridBancs.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            this.dgridBancs.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.dgridBancs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.dgridBancs.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
            // The designer's prompt text is replaced by a translation under this type's name and
            // the key "AddBancMessageRow".
            this.dgridBancs.DisplayLayout.Override.TemplateAddRowPrompt = Globals.Translator.TranslateMessage(this.GetType().ToString(), "AddBancMessageRow", Globals.Mandate.Language);
            this.dgridBancs.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(dgridBancs_1011123_Error);
            this.dgridBancs.DoubleClickCell += new DoubleClickCellEventHandler(dgridBancs_1011123_DoubleClickCell);
            this.dgridBancs.BeforeRowActivate += new RowEventHandler(dgridBancs_1011123_BeforeRowActivate);
            this.dgridBancs.BeforeSelectChange += new BeforeSelectChangeEventHandler(dgridBancs_1011123_BeforeSelectChange);
            this.dgridBancs.Enter += new EventHandler(dgridBancs_1011123_Enter);
            this.dgridBancs.Leave += new EventHandler(dgridBancs_1011123_Leave);
            this.dgridBancs.KeyDown += new KeyEventHandler(dgridBancs_1011123_KeyDown);
            // Applies the new layout at once, before Load selects the last used bank.
            this.dgridBancs.PerformLayout();
        }

        /// <summary>
        /// Clicking the add row never selects it. The bank detail dialog opens instead. A saved new
        /// bank becomes the active row, and the user is asked to reload because other parts of the
        /// screen were built from the old bank list. If the dialog was cancelled, the first bank is
        /// selected again.
        /// </summary>
        private void dgridBancs_1011123_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            // Only the first new selection is checked, which fits the single-row selection mode
            // set on this grid.
            if (e.NewSelections.Rows[0].IsAddRow)
            {
                e.Cancel = true;
                DataRow oRow = this.boOrderLogic.GetBancsRowEmpty();
                this.oBancDetail.ShowDialog(oRow);
                // The dialog leaves the row Detached when it is cancelled. Any other state means
                // the row was added to the bank table.
                if (oRow.RowState != DataRowState.Detached)
                {
                    // The new row is found through its position in the bank table, which matches
                    // the grid's list index.
                    this.dgridBancs.Rows.GetRowWithListIndex(oRow.Table.Rows.IndexOf(oRow)).Activate();
                    this.dgridBancs.ActiveRow.Selected = true;
                    CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "PleaseReloadThisProgramFunction", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.oShellWindow.VariableData();
                }
                else
                {
                    // Cancelling the change can leave no row selected. The first bank is then
                    // selected, and the selected row is activated again so the sequence box
                    // follows its type.
                    if (this.dgridBancs.Selected.Rows.Count <= 0) this.dgridBancs.Rows[0].Selected = true;
                    this.dgridBancs.Selected.Rows[0].Activate();
                }
            }
        }

        /// <summary>
        /// Only EZAG banks use the sequence box. For other banks it is disabled and reset to the
        /// normal colour, so a stale error mark does not remain.
        /// </summary>
        private void dgridBancs_1011123_BeforeRowActivate(object sender, RowEventArgs e)
        {
            if (!e.Row.IsAddRow)
            {
                // The bank type is looked up by the row's Index in the grid, and only for real
                // bank rows, never for the add row.
                if (this.boOrderLogic.GetBancType(e.Row.Index) == PaymentOrderLogic.ePaymentType.EZAG)
                {
                    this.tbxEzagSequence.Enabled = true;
                }
                else
                {
                    this.tbxEzagSequence.BackColor = colorOk;
                    // Setting the colour before disabling stops an earlier error mark from showing
                    // on the disabled box.
                    this.tbxEzagSequence.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Every key is swallowed. Back and Delete remove the bank, and Enter opens the detail
        /// dialog, for a new bank on the add row or otherwise for the active bank. Errors are
        /// reported only as a debug message.
        /// </summary>
        private void dgridBancs_1011123_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting both flags keeps the grid from acting on the key on its own, so only the
            // cases below do anything.
            e.SuppressKeyPress = true;
            e.Handled = true;
            try
            {
                switch(e.KeyCode)
                {
                    case Keys.Back:
                    case Keys.Delete:
                        this.DeleteBanc();
                        break;
                    case Keys.Enter:
                        // When no row is active, the null access here ends in the catch block and
                        // produces only the debug message.
                        if (this.dgridBancs.ActiveRow.IsAddRow)
                            this.oBancDetail.ShowDialog(this.boOrderLogic.GetBancsRowEmpty());
                        else
                            this.oBancDetail.ShowDialog((this.dgridBancs.ActiveRow.ListObject as DataRowView).Row);
                        break;
                }
            }
            catch(Exception ex)
            {
                // The debug text joins a fixed marker, the exception message and the stack trace,
                // one per line.
                CALLARELMessageBox.ShowDebug("090226a" + "\n" + ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The shell's delete command applies to this grid only while it has focus.
        /// </summary>
        private void dgridBancs_1011123_Leave(object sender, EventArgs e)
        {
            // Disabled again as soon as focus leaves the grid, so the shell's delete command
            // cannot remove a bank from elsewhere on the screen.
            oShellWindow.ToolStripEditDelete.Enabled = false;
        }

        private void dgridBancs_1011123_Enter(object sender, EventArgs e)
        {
            // Focus in the bank grid makes the shell's delete command available.
            oShellWindow.ToolStripEditDelete.Enabled = true;
        }

        private void dgridBancs_1011123_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Double-clicking a real bank opens it for editing. The add row is left to
            // BeforeSelectChange, which opens the dialog for a new bank.
            if (!this.dgridBancs.ActiveRow.IsAddRow)
                this.oBancDetail.ShowDialog((this.dgridBancs.ActiveRow.ListObject as DataRowView).Row);
        }

        /// <summary>
        /// Grid data errors are cancelled so the grid shows no dialog of its own, and they are
        /// reported as debug output only.
        /// </summary>
        private void dgridBancs_1011123_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            // Cancelling stops the grid from showing its own error message for the failed data
            // operation.
            e.Cancel = true;
            CALLARELMessageBox.ShowDebug("ROM 090414a" + "\n" + e.ErrorText);
        }

        /// <summary>
        /// Deletes the active bank and writes the change back through the logic at once. Any
        /// failure is ignored, so nothing happens when there is no active row.
        /// </summary>
        private void DeleteBanc()
        {
            try
            {
                // A selected row is required before the active row is read, and in single
                // selection mode the two are normally the same bank.
                if (this.dgridBancs.Selected.Rows.Count > 0)
                {
                    DataRowView oRowView = (this.dgridBancs.ActiveRow.ListObject as DataRowView);
                    this.boOrderLogic.DeleteBancsRow(oRowView.Row);
                    // The deletion is written through the logic right after the row is removed,
                    // not when printing.
                    this.boOrderLogic.Update();
                }
            }
            catch { /* ok */ }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Asks for the transfer file path, using the extension that matches the bank type. It
        /// returns false if the user cancels. It is called directly and does not depend on its
        /// event arguments, which may be null.
        /// </summary>
        private bool lblSDAOpenFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bool flagOk = true;
            string newXMLFile = "";
            string FileName = "Transfer.id";

            this.fileDialogSave.Title = Globals.ShellWindow.Text;
            this.fileDialogSave.CheckFileExists = false;
            this.fileDialogSave.OverwritePrompt = true;
            // OverwritePrompt asks before an existing file is replaced. CheckPathExists makes the
            // dialog reject folders that do not exist.
            this.fileDialogSave.CheckPathExists = true;

            // Expects one selected bank row. PreparePrinting only calls this after CheckValues has
            // confirmed there is an active bank row.
            int iChoosenBanc = this.dgridBancs.Selected.Rows[0].ListIndex;

            // XML banks get an .xml target. Every other bank type that reaches this method gets an
            // .id target.
            if (this.boOrderLogic.GetBancType(iChoosenBanc) == PaymentOrderLogic.ePaymentType.XML)
            {
                this.fileDialogSave.DefaultExt = ".xml";
                this.fileDialogSave.Filter = "xml | *.xml";
                if (this.tbxFile.Text.Trim() != string.Empty)
                {
                    // The extension is swapped in the current path so switching banks keeps the
                    // folder and name. For example, "...\Transfer.id" becomes "...\Transfer.xml".
                    // Only exactly ".ID" or ".id" is replaced, and this happens wherever it occurs
                    // in the path.
                    newXMLFile = this.tbxFile.Text.Replace(".ID", ".xml");
                    newXMLFile = newXMLFile.Replace(".id", ".xml");
                    FileName = "Transfer.xml";
                }
            }
            else
            {
                this.fileDialogSave.DefaultExt = ".id";
                this.fileDialogSave.Filter = "id | *.id";
                if (this.tbxFile.Text.Trim() != string.Empty)
                {
                    // The reverse swap for non-XML banks: "...\Transfer.xml" becomes
                    // "...\Transfer.id", and again only ".XML" or ".xml" are replaced.
                    newXMLFile = this.tbxFile.Text.Replace(".XML", ".id");
                    newXMLFile = newXMLFile.Replace(".xml", ".id");
                    FileName = "Transfer.id";
                }
            }

            // The dialog starts in the personal folder, but a prefilled full path in FileName can
            // point elsewhere.
            this.fileDialogSave.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // If the dialog rejects the prefilled name, it is shown a second time, starting from
            // the personal folder with the default file name.
            try
            {
                if (this.tbxFile.Text.Trim() != string.Empty)
                {
                    // The prefilled name is the current path with its extension swapped, not the
                    // fixed default name.
                    this.fileDialogSave.FileName = newXMLFile;
                }
                if (this.fileDialogSave.ShowDialog() == DialogResult.OK)
                {
                    this.tbxFile.Text = this.fileDialogSave.FileName;
                }
                else
                {
                    flagOk = false;
                }
            }
            catch 
            {
                // The fallback name is built the same way as the default in Load: the personal
                // folder, a separator if it lacks one, then the default file name for the type.
                this.fileDialogSave.FileName = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                if (!this.fileDialogSave.FileName.EndsWith("\\")) this.fileDialogSave.FileName += "\\";
                this.fileDialogSave.FileName += FileName;

                if (this.fileDialogSave.ShowDialog() == DialogResult.OK)
                {
                    this.tbxFile.Text = this.fileDialogSave.FileName;
                }
                else
                {
                    flagOk = false;
                }
            }
            // True only when the user confirmed a path, in the first dialog or in the second one.
            return flagOk;
        }

        /// <summary>
        /// Validates the input, asks for a target path for bank payments, creates wages when the
        /// selection changed, and then produces the reports and file for the chosen bank type,
        /// ending with the cash list.
        /// </summary>
        public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
        {
            // Invalid input stops here without a message. The colour marks set by CheckValues are
            // the only feedback.
            if(!this.CheckValues())
            {
                return;
            }

            // Only bank payments write a file, so only they need write rights and a target path.
            // Cash payouts skip the file dialog entirely. Without write rights a message is shown
            // and nothing is created, written or printed.
            if (this.boOrderLogic.GetBancType(this.dgridBancs.ActiveRow.ListIndex) != PaymentOrderLogic.ePaymentType.CASH)
            {
                if (!Globals.Mandate.HasWriteRights)
                {
                    CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NoRightsForOperation", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                else
                {
                    // If the user cancels the save dialog, nothing is created or printed.
                    if (!this.lblSDAOpenFile_LinkClicked(this.oShellWindow, null)) return;
                }
            }
            
            // The wait cursor is set only after the file dialog, so the dialog itself is shown
            // with the normal cursor.
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;
            // The selected bank's list index is remembered, so the next opening preselects it in
            // PaymentOrderControl_Load.
            int iChoosenBanc = this.dgridBancs.Selected.Rows[0].ListIndex;
            
            boOrderLogic.SaveSelectedBanc(iChoosenBanc);

            // Wages are created once per employee selection. CheckDataGridSelection sets the flag
            // again, so changing the selection rebuilds them, while printing twice with the same
            // selection reuses them.
            if (this.lSlipsAreToCreate)
            {
                this.boOrderLogic.CreateWages();
                this.lSlipsAreToCreate = false;
            }

            FileReportSlot oFileSlot = null;
            try
            {
                // The base class prepares the report manager, and the slot it added is taken out
                // again on the next line.
                base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);
                // The report slot prepared by the base class is removed, so only the slots added
                // below are printed.
                this.oReportManager.Reports.Remove(this.oFileReportSlot);
                // Every bank type prints its bank order and writes its file only when the
                // distribution holds bank payments. It then returns early unless there is also a
                // cash list, which falls through to the cash list report after the switch. A CASH
                // bank always reaches the cash list.
                switch (this.boOrderLogic.GetBancType(iChoosenBanc))
                {
                    case PaymentOrderLogic.ePaymentType.XML:
                        // Distributes the net wages of the selected employees to the chosen bank.
                        // false separates the bank payments from the cash payouts, and CASH below
                        // passes true.
                        this.boOrderLogic.ProcessBancsDistribution(false);
                        // The manager is reset before each report, so every report starts with its
                        // own data sources. PreparePrintBancOrder adds "Employees" and
                        // "BancPayment" again each time.
                        this.ResetReportManager();
                        oFileSlot = new FileReportSlot();
                        oFileSlot.FilePath = Globals.RootPath + "/Reports/Salary/BancOrder.rst";
                        oFileSlot.ReportName = "BancOrder";
                        this.PreparePrintBancOrder(oFileSlot, false);
                        this.oReportManager.Reports.Add(oFileSlot);

                        if (this.boOrderLogic.BancsDistributionHasBancs())
                        {
                            string ErrorOut = string.Empty;
                            // An empty result means the XML file was written. Any other text lists
                            // the employees that caused the failure and stops the run, so no cash
                            // list is printed either.
                            ErrorOut = this.boOrderLogic.CreateXmlFile(tbxFile.Text, iChoosenBanc, this.tbxPaymentReason.Text, (DateTime)this.dpickValuta.Value);
                            if (ErrorOut == string.Empty)
                                this.PrintReport(this.boOrderLogic.SetReportTranslations("CALLAREL.Report.PaymentOrder"));
                            else
                            {
                                CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "NoEmployeeAddress", Globals.Mandate.Language) + ErrorOut, 
                                                                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                        }
                        else
                            CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NoBancPayment", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (!this.boOrderLogic.BancsDistributionHasCashList()) return;
                        break;
                    case PaymentOrderLogic.ePaymentType.LSV:
                        this.boOrderLogic.ProcessBancsDistribution(false);
                        this.ResetReportManager();
                        oFileSlot = new FileReportSlot();
                        oFileSlot.FilePath = Globals.RootPath + "/Reports/Salary/BancOrder.rst";
                        oFileSlot.ReportName = "BancOrder";
                        this.PreparePrintBancOrder(oFileSlot, false);
                        this.oReportManager.Reports.Add(oFileSlot);
                        if (this.boOrderLogic.BancsDistributionHasBancs())
                        {
                            // Unlike the XML branch, the DTA file call returns nothing that is
                            // checked here, so the report is printed right after it.
                            boOrderLogic.CreateDTAFile(tbxFile.Text, iChoosenBanc, tbxPaymentReason.Text, (DateTime)dpickValuta.Value);
                            this.PrintReport(this.boOrderLogic.SetReportTranslations("CALLAREL.Report.PaymentOrder"));
                        }
                        else
                            CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NoBancPayment", Globals.Mandate.Language, 
                                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if (!this.boOrderLogic.BancsDistributionHasCashList()) return;
                        break;
                    case PaymentOrderLogic.ePaymentType.EZAG:
                        this.boOrderLogic.ProcessBancsDistribution(false);
                        this.ResetReportManager();
                        oFileSlot = new FileReportSlot();
                        oFileSlot.FilePath = Globals.RootPath + "/Reports/Salary/BancOrder.rst";
                        // EZAG uses the same report file as the other banks but a different report
                        // name, and it adds its own parameters through GetReportParameter_Ezag.
                        oFileSlot.ReportName = "Ezag";
                        this.PreparePrintBancOrder(oFileSlot, false);
                        oFileSlot.GetReportParameter += new GetReportParameterEventHandler(GetReportParameter_Ezag);
                        this.oReportManager.Reports.Add(oFileSlot);

                        if (this.boOrderLogic.BancsDistributionHasBancs())
                        {
                            // The EZAG file is written with the sequence currently shown. The
                            // report parameters read the same box, so the file and the printout
                            // carry the same number before it is advanced below.
                            this.boOrderLogic.CreateEzagFile(tbxFile.Text, iChoosenBanc, this.tbxPaymentReason.Text, this.tbxEzagSequence.Text, (DateTime)this.dpickValuta.Value);
                            this.PrintReport(this.boOrderLogic.SetReportTranslations("CALLAREL.Report.PaymentOrder"));
                            // The sequence stays between 01 and 99 and skips 00 when it wraps, so
                            // 10 becomes 11 and 99 becomes 01. It only moves on after the file and
                            // report have been produced. If the text were empty, Int32.Parse would
                            // throw, but CheckValues rejects an empty sequence while the box is
                            // enabled, and this branch only runs for EZAG banks, which enable it.
                            int iSeq = Int32.Parse(this.tbxEzagSequence.Text);
                            // Worked example: 99 + 1 = 100, 100 % 100 = 0, and 0 is raised to 1,
                            // which "00" formatting shows as "01".
                            iSeq = (iSeq + 1) % 100;
                            if (iSeq == 0) iSeq++;
                            this.tbxEzagSequence.Text = iSeq.ToString("00");
                        }
                        else
                            CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NoBancPayment", Globals.Mandate.Language, 
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            
                        if (!this.boOrderLogic.BancsDistributionHasCashList()) return;
                        break;
                    case PaymentOrderLogic.ePaymentType.CASH:
                        try
                        {
                            // A failure while distributing for a cash-only payout is ignored, and
                            // the cash list is still printed from whatever the logic holds.
                            this.boOrderLogic.ProcessBancsDistribution(true);
                        }
                        catch
                        {
                        }
                        break;
                }
                // Every path that reaches this point prints the cash list: a CASH bank, or a bank
                // type whose distribution also holds cash payouts.
                this.ResetReportManager();
                oFileSlot = new FileReportSlot();
                oFileSlot.FilePath = Globals.RootPath + "/Reports/Salary/BancOrderCashList_01502.rst";
                oFileSlot.ReportName = "CashList";
                this.PreparePrintBancOrder(oFileSlot, true);
                // The cash list data is registered under "CashList" in addition to the employee
                // and bank sources that PreparePrintBancOrder added.
                this.oReportManager.DataSources.Add("CashList", this.boOrderLogic.GetCashList());
                this.oReportManager.Reports.Add(oFileSlot);
                this.PrintReport(this.boOrderLogic.SetReportTranslations("CALLAREL.Reports.PaymentOrderCashList"));
            }
            catch(DataException de)
            {
                // The message of a DataException is used as a translation key, so the logic
                // reports data problems by key rather than as display text.
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), de.Message, Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch(Exception e)
            {
                // Cancelling the print dialog arrives as an exception with this message and is
                // treated as a normal end. Any other error is wrapped and rethrown.
                if (e.Message != "ReportPrintDialogCancel") throw new Exception("Report error", e);
            }
            finally
            {
                // Preferences and the cursor are restored on every path, including the early
                // returns inside the try block.
                this.SaveUserPreferences();
                // This control sets the cursor through Globals.ShellWindow here, the same window
                // it holds in oShellWindow.
                Globals.ShellWindow.Cursor = Cursors.Default;

            }
        }

        /// <summary>
        /// Registers the data sources shared by the bank order and cash list reports. The employee
        /// list follows the first sorted column of the employee browser, or no sort order when
        /// nothing is sorted.
        /// </summary>
        private void PreparePrintBancOrder(FileReportSlot pReport, bool pCashList)
        {
            if (pCashList)
            {
                // For the cash list, the logic prepares its cash data and the report reads the
                // cash parameters. Otherwise the bank distribution is prepared and the bank order
                // parameters are used.
                this.boOrderLogic.PrintSetCashList();
                pReport.GetReportParameter += new GetReportParameterEventHandler(this.GetReportParameter_CashList);
            }
            else
            {
                this.boOrderLogic.PrintSetBancsDistribution();
                pReport.GetReportParameter += new GetReportParameterEventHandler(this.GetReportParameter_BancOrder);
            }
            // Only the first sorted column counts, for example ascending by name. Any further sort
            // columns of the browser are ignored.
            if (this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns.Count > 0)
            {
                this.oReportManager.DataSources.Add("Employees",
                    this.boOrderLogic.PrintEmployees(
                        this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns[0].Key,
                        this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns[0].SortIndicator == SortIndicator.Ascending));
            }
            else
            {
                this.oReportManager.DataSources.Add("Employees", this.boOrderLogic.PrintEmployees(string.Empty, false));
            }
            // The active bank row itself is handed to the report, so it must not change while
            // printing.
            this.oReportManager.DataSources.Add("BancPayment", this.dgridBancs.ActiveRow.ListObject);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Writes through a print preview, with no printer dialog, no PDF and no Excel output.
            this.PreparePrinting(true, false, false, false);
        }

        private void GetReportParameter_Ezag(object sender, GetReportParameterEventArgs e)
        {
            // The flag tells the shared bank order report to use its EZAG variant.
            e.Parameters.Add("Ezag", true);
            // The EZAG report shows both postal accounts of the active bank, the sequence before
            // it is advanced, and the output path.
            e.Parameters.Add("EzagDebitAccount", this.dgridBancs.ActiveRow.Cells[this.boOrderLogic.ColumnBancsPostalAccount].Value.ToString());
            e.Parameters.Add("EzagTaxAccount", this.dgridBancs.ActiveRow.Cells[this.boOrderLogic.ColumnBancsPostalTaxAccount].Value.ToString());
            e.Parameters.Add("EzagSequence", this.tbxEzagSequence.Text);
            e.Parameters.Add("Path", this.tbxFile.Text);
        }

        private void GetReportParameter_CashList(object sender, GetReportParameterEventArgs e)
        {
            // The wage type is passed as the combo's display text, not its id.
            e.Parameters.Add("PaymentWageType", this.cmbPaymentWT.Text);
            // The cash list prints the total rounded to Swiss cents as well as the unrounded
            // amount, so the report can show both values.
            e.Parameters.Add("TotalAmount", CalculationHelper.RoundToSwissCents(this.boOrderLogic.CashListTotalAmount));
            // Unlike the bank order total, the cash total is passed both rounded and unrounded.
            e.Parameters.Add("TotalAmount2", this.boOrderLogic.CashListTotalAmount);
            e.Parameters.Add("PaymentReason", this.tbxPaymentReason.Text);
            e.Parameters.Add("Valuta", this.dpickValuta.Value);
        }

        private void GetReportParameter_BancOrder(object sender, GetReportParameterEventArgs e)
        {
            // The bank order total is rounded to two decimals, so 1234.565 becomes 1234.56 under
            // the default banker's rounding.
            e.Parameters.Add("TotalAmount", decimal.Round(this.boOrderLogic.BancsTotalAmount, 2));
            e.Parameters.Add("PaymentReason", this.tbxPaymentReason.Text);
            e.Parameters.Add("Valuta", this.dpickValuta.Value);

            // The output path printed on the bank order is the one confirmed in the save dialog.
            e.Parameters.Add("Path", this.tbxFile.Text);
            // The bank columns hidden in the grid are still read here for the report heading.
            // Missing values simply leave those parameters out.
            try
            {
                e.Parameters.Add("PayBancName", this.dgridBancs.ActiveRow.Cells[this.boOrderLogic.ColumnBancsName].Value);
                e.Parameters.Add("PayBancAddress", this.dgridBancs.ActiveRow.Cells[this.boOrderLogic.ColumnBancsAddress].Value);
                e.Parameters.Add("PayBancPostalCode", this.dgridBancs.ActiveRow.Cells[this.boOrderLogic.ColumnBancsPostalCode].Value);
                e.Parameters.Add("PayBancCity", this.dgridBancs.ActiveRow.Cells[this.boOrderLogic.ColumnBancsCity].Value);
                e.Parameters.Add("PayBancIban", this.dgridBancs.ActiveRow.Cells[this.boOrderLogic.ColumnBancsIban].Value);
            }
            catch {}
        }

        private void cmsRestoreDefaultLayout_Click(object sender, EventArgs e)
        {
            // Uses the same layout key as the save and restore calls, so the default replaces the
            // saved layout for this screen.
            this.dbHelper.RestoreDefaultLayout(this.GetType().ToString());
        }
        #endregion

        #region Designer generated 

        /// <summary>
        /// Designer layout. Init_dgridBancs_1011123 later overrides several bank grid settings made
        /// here, such as deletion, add row, filtering and header clicks. tbxFile is read-only here
        /// and is also disabled by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentOrderControl));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            this.lblPaymentWT = new CALLARELLabel();
            this.tbxPaymentReason = new CALLARELTextBox();
            this.lblPaymentReason = new CALLARELLabel();
            this.lblValuta = new CALLARELLabel();
            this.dpickValuta = new CALLARELDatePicker();
            this.lblHeader = new CALLARELLabelNormal();
            this.pnlLineBottom = new System.Windows.Forms.Panel();
            this.tbxEzagSequence = new CALLARELMaskedTextBox();
            this.lblSDASequence = new CALLARELLabel();
            this.tbxFile = new CALLARELTextBox();
            this.lblFile = new CALLARELLabel();
            this.callarelLabelTitle1 = new CALLARELLabelTitle();
            this.cmbPaymentWT = new CALLARELCombobox();
            this.fileDialogSave = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblInformation = new CALLARELLabelNormal();
            this.dgridBancs = new CALLARELDataGrid_Infragistics();
            this.btnWrite = new CALLARELButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPaymentReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickValuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentWT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridBancs)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPaymentWT
            // 
            this.lblPaymentWT.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPaymentWT.ForeColor = System.Drawing.Color.DimGray;
            this.lblPaymentWT.Image = ((System.Drawing.Image)(resources.GetObject("lblPaymentWT.Image")));
            this.lblPaymentWT.Location = new System.Drawing.Point(15, 172);
            this.lblPaymentWT.Name = "lblPaymentWT";
            this.lblPaymentWT.Size = new System.Drawing.Size(120, 14);
            this.lblPaymentWT.TabIndex = 5;
            this.lblPaymentWT.Text = "Payment Wage Type";
            this.lblPaymentWT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxPaymentReason
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Top";
            this.tbxPaymentReason.Appearance = appearance2;
            this.tbxPaymentReason.AutoSize = false;
            this.tbxPaymentReason.BackColor = System.Drawing.Color.White;
            this.tbxPaymentReason.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbxPaymentReason.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxPaymentReason.Location = new System.Drawing.Point(135, 156);
            this.tbxPaymentReason.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxPaymentReason.Name = "tbxPaymentReason";
            this.tbxPaymentReason.PrefToSave = "";
            this.tbxPaymentReason.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxPaymentReason.Size = new System.Drawing.Size(155, 14);
            this.tbxPaymentReason.TabIndex = 4;
            this.tbxPaymentReason.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxPaymentReason.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPaymentReason
            // 
            this.lblPaymentReason.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPaymentReason.ForeColor = System.Drawing.Color.DimGray;
            this.lblPaymentReason.Image = ((System.Drawing.Image)(resources.GetObject("lblPaymentReason.Image")));
            this.lblPaymentReason.Location = new System.Drawing.Point(15, 157);
            this.lblPaymentReason.Name = "lblPaymentReason";
            this.lblPaymentReason.Size = new System.Drawing.Size(120, 14);
            this.lblPaymentReason.TabIndex = 3;
            this.lblPaymentReason.Text = "Payment reason";
            this.lblPaymentReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValuta
            // 
            this.lblValuta.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblValuta.ForeColor = System.Drawing.Color.DimGray;
            this.lblValuta.Image = ((System.Drawing.Image)(resources.GetObject("lblValuta.Image")));
            this.lblValuta.Location = new System.Drawing.Point(15, 142);
            this.lblValuta.Name = "lblValuta";
            this.lblValuta.Size = new System.Drawing.Size(120, 14);
            this.lblValuta.TabIndex = 1;
            this.lblValuta.Text = "Valuta";
            this.lblValuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpickValuta
            // 
            this.dpickValuta.AllowNull = false;
            appearance3.FontData.Name = "Tahoma";
            appearance3.FontData.SizeInPoints = 8.25F;
            this.dpickValuta.Appearance = appearance3;
            this.dpickValuta.AutoSize = false;
            this.dpickValuta.BackColor = System.Drawing.SystemColors.Window;
            this.dpickValuta.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dpickValuta.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dpickValuta.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickValuta.DateButtonAreaVisible = false;
            this.dpickValuta.DateSelectionType = Infragistics.Win.UltraWinSchedule.DateSelectionType.Day;
            this.dpickValuta.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.ThreeLetters;
            this.dpickValuta.Location = new System.Drawing.Point(135, 141);
            this.dpickValuta.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dpickValuta.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dpickValuta.MonthPopupAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dpickValuta.MonthScrollButtonAppearance = appearance5;
            this.dpickValuta.Name = "dpickValuta";
            this.dpickValuta.NonAutoSizeHeight = 0;
            this.dpickValuta.OverrideFontSettings = false;
            this.dpickValuta.PrefToSave = "";
            this.dpickValuta.Size = new System.Drawing.Size(155, 14);
            this.dpickValuta.TabIndex = 2;
            this.dpickValuta.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dpickValuta.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(14, 15);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(385, 25);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Payment Order";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLineBottom
            // 
            this.pnlLineBottom.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlLineBottom.Location = new System.Drawing.Point(15, 390);
            this.pnlLineBottom.Name = "pnlLineBottom";
            this.pnlLineBottom.Size = new System.Drawing.Size(567, 3);
            this.pnlLineBottom.TabIndex = 25;
            // 
            // tbxEzagSequence
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxEzagSequence.Appearance = appearance9;
            this.tbxEzagSequence.AutoSize = false;
            this.tbxEzagSequence.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbxEzagSequence.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.tbxEzagSequence.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.tbxEzagSequence.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.tbxEzagSequence.InputMask = "##";
            this.tbxEzagSequence.Location = new System.Drawing.Point(135, 206);
            this.tbxEzagSequence.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxEzagSequence.Name = "tbxEzagSequence";
            this.tbxEzagSequence.PrefToSave = "Text";
            this.tbxEzagSequence.Size = new System.Drawing.Size(30, 14);
            this.tbxEzagSequence.TabIndex = 10;
            this.tbxEzagSequence.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbxEzagSequence.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblSDASequence
            // 
            this.lblSDASequence.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSDASequence.ForeColor = System.Drawing.Color.DimGray;
            this.lblSDASequence.Image = ((System.Drawing.Image)(resources.GetObject("lblSDASequence.Image")));
            this.lblSDASequence.Location = new System.Drawing.Point(15, 207);
            this.lblSDASequence.Name = "lblSDASequence";
            this.lblSDASequence.Size = new System.Drawing.Size(120, 14);
            this.lblSDASequence.TabIndex = 9;
            this.lblSDASequence.Text = "Sequence";
            this.lblSDASequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxFile
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance6.TextHAlignAsString = "Left";
            appearance6.TextVAlignAsString = "Top";
            this.tbxFile.Appearance = appearance6;
            this.tbxFile.AutoSize = false;
            this.tbxFile.BackColor = System.Drawing.Color.White;
            this.tbxFile.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbxFile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxFile.Location = new System.Drawing.Point(135, 221);
            this.tbxFile.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxFile.Name = "tbxFile";
            this.tbxFile.PrefToSave = "Text";
            this.tbxFile.ReadOnly = true;
            this.tbxFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxFile.Size = new System.Drawing.Size(428, 14);
            this.tbxFile.TabIndex = 12;
            this.tbxFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblFile
            // 
            this.lblFile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFile.ForeColor = System.Drawing.Color.DimGray;
            this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
            this.lblFile.Location = new System.Drawing.Point(15, 222);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(120, 14);
            this.lblFile.TabIndex = 11;
            this.lblFile.Text = "File";
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // callarelLabelTitle1
            // 
            this.callarelLabelTitle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.callarelLabelTitle1.ForeColor = System.Drawing.Color.DimGray;
            this.callarelLabelTitle1.Location = new System.Drawing.Point(15, 247);
            this.callarelLabelTitle1.Name = "callarelLabelTitle1";
            this.callarelLabelTitle1.Size = new System.Drawing.Size(120, 14);
            this.callarelLabelTitle1.TabIndex = 23;
            this.callarelLabelTitle1.Text = "Financial institutes";
            this.callarelLabelTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPaymentWT
            // 
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbPaymentWT.Appearance = appearance8;
            this.cmbPaymentWT.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbPaymentWT.AutoSize = false;
            this.cmbPaymentWT.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbPaymentWT.Location = new System.Drawing.Point(135, 171);
            this.cmbPaymentWT.Name = "cmbPaymentWT";
            this.cmbPaymentWT.PrefToSave = "";
            this.cmbPaymentWT.SelectedValue = null;
            this.cmbPaymentWT.Size = new System.Drawing.Size(155, 14);
            this.cmbPaymentWT.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbPaymentWT.TabIndex = 6;
            this.cmbPaymentWT.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbPaymentWT.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Location = new System.Drawing.Point(15, 127);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(567, 3);
            this.panel1.TabIndex = 26;
            // 
            // lblInformation
            // 
            this.lblInformation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformation.ForeColor = System.Drawing.Color.DimGray;
            this.lblInformation.Location = new System.Drawing.Point(15, 45);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(567, 79);
            this.lblInformation.TabIndex = 27;
            // 
            // dgridBancs
            // 
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridBancs.DisplayLayout.Appearance = appearance7;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand6.Header.Appearance = appearance10;
            this.dgridBancs.DisplayLayout.BandsSerializer.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridBand[] {
            ultraGridBand1,
            ultraGridBand2,
            ultraGridBand3,
            ultraGridBand4,
            ultraGridBand5,
            ultraGridBand6});
            this.dgridBancs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dgridBancs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridBancs.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridBancs.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridBancs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.dgridBancs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridBancs.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.dgridBancs.DisplayLayout.MaxBandDepth = 5;
            this.dgridBancs.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridBancs.DisplayLayout.MaxRowScrollRegions = 1;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridBancs.DisplayLayout.Override.ActiveCellAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Highlight;
            appearance15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridBancs.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.dgridBancs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgridBancs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridBancs.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridBancs.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.BasedOnDataType;
            this.dgridBancs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridBancs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridBancs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.dgridBancs.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridBancs.DisplayLayout.Override.CellAppearance = appearance17;
            this.dgridBancs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridBancs.DisplayLayout.Override.CellPadding = 0;
            this.dgridBancs.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridBancs.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            this.dgridBancs.DisplayLayout.Override.FilterClearButtonAppearance = appearance18;
            this.dgridBancs.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.FilterUIProvider;
            this.dgridBancs.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            this.dgridBancs.DisplayLayout.Override.FilterRowSelectorAppearance = appearance19;
            this.dgridBancs.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            this.dgridBancs.DisplayLayout.Override.FixedHeaderAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridBancs.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance22.TextHAlignAsString = "Left";
            this.dgridBancs.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.dgridBancs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridBancs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridBancs.DisplayLayout.Override.MinRowHeight = 16;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.dgridBancs.DisplayLayout.Override.RowAppearance = appearance23;
            this.dgridBancs.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRowsButKeepGroupsWithMatches;
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridBancs.DisplayLayout.Override.RowSelectorAppearance = appearance24;
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridBancs.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance25;
            this.dgridBancs.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.WindowsXPCommand;
            this.dgridBancs.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.dgridBancs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridBancs.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridBancs.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridBancs.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridBancs.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridBancs.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.dgridBancs.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
            this.dgridBancs.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridBancs.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridBancs.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook1.Appearance = appearance29;
            this.dgridBancs.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgridBancs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridBancs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridBancs.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridBancs.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridBancs.HeadersHeigth = 0;
            this.dgridBancs.Location = new System.Drawing.Point(18, 264);
            this.dgridBancs.Name = "dgridBancs";
            this.dgridBancs.Size = new System.Drawing.Size(564, 120);
            this.dgridBancs.TabIndex = 28;
            this.dgridBancs.Text = "callarelDataGrid_Infragistics1";
            this.dgridBancs.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnWrite
            // 
            this.btnWrite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWrite.BackgroundImage")));
            this.btnWrite.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWrite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWrite.Location = new System.Drawing.Point(504, 398);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(80, 22);
            this.btnWrite.TabIndex = 261;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // PaymentOrderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbPaymentWT);
            this.Controls.Add(this.callarelLabelTitle1);
            this.Controls.Add(this.tbxFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.tbxEzagSequence);
            this.Controls.Add(this.lblSDASequence);
            this.Controls.Add(this.pnlLineBottom);
            this.Controls.Add(this.lblPaymentWT);
            this.Controls.Add(this.tbxPaymentReason);
            this.Controls.Add(this.lblPaymentReason);
            this.Controls.Add(this.lblValuta);
            this.Controls.Add(this.dpickValuta);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.dgridBancs);
            this.Name = "PaymentOrderControl";
            ((System.ComponentModel.ISupportInitialize)(this.tbxPaymentReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickValuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentWT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridBancs)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
