/*
 * Edits wage type records through a BindingSource filled from WageTypeLogic, with a data browser
 * grid on the left and a detail panel holding the fields, a cumulation tree and a dependency tree.
 * Loading a record rebuilds both trees and the duty checkboxes. In the current period it also
 * locks the calculation fields when the wage type already has entries, unless the user unlocked
 * them through btnActivateFields. Saving validates first, which may empty created wages after
 * confirmation, then writes through the logic object at the saved binding position and reloads the
 * base combobox and trees. Printing shows WageTypePrintOption and picks one of three report files,
 * each with its own data sources and translations.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;

using System.Windows.Forms;

using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Messages;
using CALLAREL.Constants;

using CALLAREL.SalaryLogic.Master;

using SysaVel.Reporting;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.DOM;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace CALLAREL.SalaryGUI.Master
{
	/// <summary>
	/// UserControl for WageType processing
	/// </summary>
	public partial class WageTypeControl : CALLARELDataDetailControl
	{
		/// <summary>
		/// Logic object behind the whole control: the binding source, browser grid, add browser,
		/// base combobox and reports all take their data from it, and record loads and saves pass
		/// it the binding position.
		/// </summary>
		private WageTypeLogic boWageTypeLogic;

		/// <summary>
		/// Picker grid listing wage type number, description and explanation note, built once in
		/// the constructor. A double-click on a row is routed to
		/// AddBrowser_DataGrid_DoubleClickRow.
		/// </summary>
		private Library.Controls.CALLARELAddBrowser oAddBrowser;

		/// <summary>
		/// The global shell window taken with an as cast, so it is null when the shell window is
		/// not a ShellWindowSalary.
		/// </summary>
		private ShellWindowSalary oShellWindow;

		/// <summary>
		/// Context menu of the cumulation tree with only Add and Delete items. ActivateFields
		/// enables or disables the menu as a whole.
		/// </summary>
		private CALLAREL.Library.Controls.CALLARELContextMenuStrip cmsCumulatives;

		/// <summary>
		/// Unlock flag combined by OR into every ActivateFields call, so once it is true the fields
		/// stay enabled whatever argument is passed. It is set false in the constructor and true
		/// only after the user confirms in btnActivateFields_Click.
		/// </summary>
		private bool lActivateFields;

		/// <summary>
		/// Print option dialog kept for the control's lifetime and shown again on each print.
		/// PreparePrinting reads ChosenOption from it after it closes.
		/// </summary>
		private WageTypePrintOption oPrintOption;

        #region Designer

        private System.ComponentModel.IContainer components;
        private CALLAREL.Library.Controls.CALLARELLabel lblWageTypeNumber;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxWageTypeNumber;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxExplanationNote;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxDescription;
        private CALLAREL.Library.Controls.CALLARELLabel lblDescription;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxAuxiliaryWageType;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblExplanation1;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbDebit;
        private CALLAREL.Library.Controls.CALLARELLabel lblCredit;
        private CALLAREL.Library.Controls.CALLARELLabel lblDebit;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbInsuranceCategory;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbCostCentre;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbCredit;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbBase;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbClassification;
        private CALLAREL.Library.Controls.CALLARELLabel lblCostCentre;
        private CALLAREL.Library.Controls.CALLARELLabel lblWageTypeBase;
        private CALLAREL.Library.Controls.CALLARELLabel lblClassification;
        private CALLAREL.Library.Controls.CALLARELLabel lblInsuranceCategory;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblCalculation;
        private CALLAREL.Library.Controls.CALLARELLabel lblOperator;
        private CALLAREL.Library.Controls.CALLARELLabel lblSignBase;
        private CALLAREL.Library.Controls.CALLARELLabel lblSignNumber;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbSignNumber;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbSignBase;
        private CALLAREL.Library.Controls.CALLARELLabel lblMaximum;
        private CALLAREL.Library.Controls.CALLARELLabel lblMinimum;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxPrintWageTypeNumber;
        private CALLAREL.Library.Controls.CALLARELTabContainer tabControl;
        private CALLAREL.Library.Controls.CALLARELTabPage tabPage1;
        private CALLAREL.Library.Controls.CALLARELTabPage tabPage2;
        private CALLAREL.Library.Controls.CALLARELTabPage tabPage3;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxPrintDescription;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxPrintSignNumber;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxPrintNumber;
        private System.Windows.Forms.Panel pnlPrintingOptions;
        private CALLAREL.Library.Controls.CALLARELButton btnClose;
        private CALLAREL.Library.Controls.CALLARELButton btnCancel;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxPrintResult;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxPrintOperator;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxPrintSignBase;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxPrintBase;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxPrintSignNumber;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxPrintNumber;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxPrintWageTypeDescription;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxPrintWageType;
        private CALLAREL.Library.Controls.CALLARELLabel lblPrintingSample;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxPrintBase;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxPrintOperator;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxPrintSignBase;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxPrintResult;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxRound;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxProRata;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxResetWageType;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxWageCertificate;
        private CALLAREL.Library.Controls.CALLARELLabel lblWageCertificate;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxCreditNoFA;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxDebitNoFA;
        private System.Windows.Forms.Label lblWarning;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblPrintResult;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblPrintOperator;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblPrintBase;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblPrintNumber;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblPrintDescription;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblPrintWT;
        private CALLAREL.Library.Controls.CALLARELNumberBox tbxEmptyLines;
        private CALLAREL.Library.Controls.CALLARELLabel lblEmptyLines;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxPrintOnReports;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblPrintingOptions;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblEquals;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxOldAgeInsurance;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxWitholdTaxes;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxAccidentInsurance;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbx13Wage;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxGrossWage;
        private System.Windows.Forms.TreeView trvCumulatives;
        private System.Windows.Forms.TreeView trvDependencies;
        private CALLAREL.Library.Controls.CALLARELNumberBox tbxOperator;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxCostDebit;
        private CALLAREL.Library.Controls.CALLARELNumberBox tbxMaximum;
        private CALLAREL.Library.Controls.CALLARELNumberBox tbxMinimum;
        private CALLAREL.Library.Controls.CALLARELButton btnPreview;
        private CALLAREL.Library.Controls.CALLARELButton btnPrint;
        private CALLAREL.Library.Controls.CALLARELButton btnApply;
        private CALLAREL.Library.Controls.CALLARELLabel lblStatisticsCategory;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbStatisticCategory;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxBVG;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxKTG;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxUVGZ;
        private CALLAREL.Library.Controls.CALLARELButton btnActivateFields;
        private CALLAREL.Library.Controls.CALLARELLabel lblExplanation2;

        #endregion

        /// <summary>
        /// Order matters here: the binding source must hold data before SetBindingsControls and
        /// SetDataBrowser use it, and oTextPanel must exist before the add browser copies its
        /// Header as window title.
        /// </summary>
        public WageTypeControl()
        {
            InitializeComponent();
            lActivateFields = false;
            boWageTypeLogic = new WageTypeLogic();
            oShellWindow = Globals.ShellWindow as ShellWindowSalary;
            oBindingSource = new BindingSource();

            #region BindingSource

            // Every wage type record is loaded into the binding source. Its Position is the index
            // that LoadRecord and UpdateRecord hand to the logic object.
            oBindingSource.DataSource = boWageTypeLogic.GetAllRecords();

            #endregion

            SetBindingsControls();
            SetDataBrowser(boWageTypeLogic);

            #region DataBrowser

            // Sets up the browser grid columns for wage types through a helper built on the logic
            // object's browser logic.
            EmployeesDataBrowserHelper eDataBrowser = new EmployeesDataBrowserHelper(this.ctrDataBrowser.dgridDataGridView, this.boWageTypeLogic.GetEmployeesDataBrowserLogic());
            eDataBrowser.SetDataBroserForWageTypes(false, true);

            this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemAdd.Enabled = true; // in order to overwrite the settings in DataDetailControl
            this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = true; // in order to overwrite the settings in DataDetailControl
            this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = true; // in order to overwrite the settings in DataDetailControl

            // The Opening handler narrows the three items enabled above each time the menu opens,
            // depending on the period and the active row.
            this.ctrDataBrowser.ContextMenuStripDataGrid.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripDataGrid_Opening);
            this.Load += new System.EventHandler(this.WageTypeControl_Load);
            #endregion

            Init_ShellWindow();
            // Placeholder shown in the right-hand panel. Its translation is looked up under this
            // control's full type name.
            oTextPanel = new CALLARELTextPanelControl("Wage Types",
                "Please select form the left a wage tpye for edit. \n\nTo create a new wage type, click on tool strip button or right click on the data browser to see the context menu.");
            oTextPanel.TranslationName = this.GetType().FullName;
            Globals.ShellWindow.PanelManager.RighPanel.Controls.Add(oTextPanel);

            #region ContextMenu TreeView cmsCumulatives

            cmsCumulatives = new CALLARELContextMenuStrip();

            cmsCumulatives.Name = "cmsCumulatives";
            // Item texts are translated under this control's type name, like the other translated
            // messages in this control.
            cmsCumulatives.TranslationParentName = this.GetType().ToString();

            cmsCumulatives.Items.Add(cmsCumulatives.cmsItemAdd);
            cmsCumulatives.Items.Add(cmsCumulatives.cmsItemDelete);

            cmsCumulatives.cmsItemAdd.Click += new System.EventHandler(this.cmsItemAdd_Click);
            cmsCumulatives.cmsItemDelete.Click += new System.EventHandler(this.cmsItemDelete_Click);

            // The menu is attached to the cumulation tree only. The dependency tree gets no menu
            // here.
            this.trvCumulatives.ContextMenuStrip = cmsCumulatives;

            #endregion

            oPrintOption = new WageTypePrintOption();

            #region AddBrowser

            // Only these three columns are passed to ShowColumns for the add browser.
            string[] aColumns = { boWageTypeLogic.WageTypeNumberColumn, boWageTypeLogic.DescriptionColumn, boWageTypeLogic.ExplanationNoteColumn };

            oAddBrowser = new Library.Controls.CALLARELAddBrowser();
            oAddBrowser.DataGrid.DataSource = boWageTypeLogic.GetWageTypesForAddBrowser();
            oAddBrowser.ShowColumns(aColumns);
            oAddBrowser.Text = oTextPanel.Header;
            oAddBrowser.DataGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(AddBrowser_DataGrid_DoubleClickRow);
            #endregion

            // Handlers for the number and description boxes are wired in code. Validating can
            // cancel leaving the number box.
            tbxWageTypeNumber.Validating += new System.ComponentModel.CancelEventHandler(this.tbxWageTypeNumber_Validating);
            tbxWageTypeNumber.TextChanged += new System.EventHandler(this.tbxWageTypeNumber_TextChanged);
            tbxDescription.TextChanged += new System.EventHandler(this.tbxDescription_TextChanged);

            // Set Accounts enabled / disabled
            if (Globals.ApplicationType == General.ApplicationType.Swiss_Salary_System_Transfer ||
            Globals.ApplicationType == General.ApplicationType.Swiss_Salary_System_PAYMIS)
            {
                // Debit and credit accounts can be chosen only under the two application types
                // tested above. Under any other application type both comboboxes stay disabled.
                cmbCredit.Enabled = true;
                cmbDebit.Enabled = true;
            }
            else
            {
                cmbCredit.Enabled = false;
                cmbDebit.Enabled = false;
            }
            // Called last, once every control above is set up, with the full Controls collection
            // and btnApply.
            SetApplyButtonEnabledEvent(Controls, btnApply);
        }

        /// <summary>
        /// Recomputes the browser menu items on every opening. Outside the current period all four
        /// edit items are disabled and the handler returns at once. On a filter row copy, cut and
        /// delete are disabled while Add keeps whatever state it had. Otherwise copy, cut and
        /// delete are enabled again, and Add is not touched.
        /// </summary>
        private void ContextMenuStripDataGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Globals.Mandate.ActualPeriod)
            {
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = false;
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCut.Enabled = false;
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = false;
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemAdd.Enabled = false;
                return; //in history states label keep important
            }

            // The grid's filter row holds filter criteria rather than a record, so copying,
            // cutting or deleting it is blocked.
            if (this.ctrDataBrowser.dgridDataGridView.ActiveRow != null && (this.ctrDataBrowser.dgridDataGridView.ActiveRow != null && this.ctrDataBrowser.dgridDataGridView.ActiveRow.IsFilterRow))
            {
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = false;
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCut.Enabled = false;
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = false;
                return;
            }

            this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = true;
            this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCut.Enabled = true;
            this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = true;
        }

        /// <summary>
        /// Refreshes everything plain data binding does not cover for the current record: both
        /// trees, the duty checkboxes, the lock state, the print sample and the account check.
        /// </summary>
        public override void LoadRecord()
        {
            SetCumulativeTree();
            SetDependenciesTree();
            SetDutiesCheckboxes();

            // Only in the current period: a wage type with entries gets ActivateFields(false) and
            // one without entries gets ActivateFields(true). In other periods the enabled states
            // are left as they were.
            if (Globals.Mandate.ActualPeriod)
            {
                if (boWageTypeLogic.HasEntries())
                {
                    ActivateFields(false);
                }
                else
                {
                    ActivateFields(true);
                }
            }
            // The print sample boxes copy the number and description only while their print
            // checkbox is ticked. Otherwise they are blanked.
            if (cbxPrintWageTypeNumber.Checked)
                tbxPrintWageType.Text = tbxWageTypeNumber.Text;
            else
                tbxPrintWageType.Text = string.Empty;

            if (cbxPrintDescription.Checked)
                tbxPrintWageTypeDescription.Text = tbxDescription.Text;
            else
                tbxPrintWageTypeDescription.Text = string.Empty;

            #region *** check if main accounts exist

            // Besides the application type test, one specific mandate ID is excluded from the
            // account check.
            if (Globals.ApplicationType == General.ApplicationType.Swiss_Salary_System_Transfer &&        // accounts are checked only for Swiss_Salary_System_Transfer, not for Swiss_Salary_System_PAYMIS
                Globals.Mandate.MandateID.Trim() != "0999".Trim())
            {
                String strMesgFin = String.Empty;

                // A null SelectedItem means the bound debit account is not among the combobox
                // items. Its displayed text goes into the message before the value is cleared.
                if (cmbDebit.SelectedItem == null )
                {
                    strMesgFin = Globals.Translator.TranslateMessage("CALLAREL.General", "AccountNotFound", Globals.Mandate.Language);
                    strMesgFin += " (" + cmbDebit.Text + ")";

                    cmbDebit.Value = string.Empty;
                }

                // The same check for credit. The message is started here only if debit was found.
                if (cmbCredit.SelectedItem == null )
                    {
                    if (strMesgFin == string.Empty)
                    {
                        strMesgFin = Globals.Translator.TranslateMessage("CALLAREL.General", "AccountNotFound", Globals.Mandate.Language);
                        strMesgFin += " (" + cmbCredit.Text + ")";
                    }
                    else
                    {
                        // When debit is also missing, credit is added inside the same parentheses:
                        // the closing bracket is cut off and put back after the credit text.
                        // Example: "Account not found (1000)" becomes "Account not found (1000,
                        // 2000)".
                        strMesgFin = strMesgFin.Substring(0, strMesgFin.Length - 1);
                        strMesgFin += ", " + cmbCredit.Text + ")";
                    }
                    cmbCredit.Value = string.Empty;
                }

                // A single message covers both accounts. It is shown only when at least one of
                // them was missing.
                if (strMesgFin != string.Empty)
                    CALLARELMessageBox.Show(strMesgFin, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            #endregion         
        }

        /// <summary>
        /// After the base copy, searches the grid for the row whose number equals
        /// CopyGetLastCopiedNumber, selects and activates it, then loads it into the logic object
        /// and refreshes the form. If no row matches, nothing more happens. Any exception while
        /// selecting or loading ends the method quietly.
        /// </summary>
        public override void CopyElement( int pBindingPosition)
        {
            base.CopyElement(pBindingPosition);

            string oldItemNumber = boWageTypeLogic.CopyGetLastCopiedNumber; //get last copeid item

            foreach (UltraGridRow r in this.ctrDataBrowser.dgridDataGridView.Rows)
            {      
                // The match is an exact comparison of string forms, so padding or other formatting
                // differences mean no match.
                if (r.Cells[boWageTypeLogic.WageTypeNumberColumn].Value.ToString()  == oldItemNumber)  //get the copied item in the gird
                {
                    try
                    {
                        this.ctrDataBrowser.dgridDataGridView.ClearSelection();
                        r.Activate();
                        r.Selected = true;
                        // Uses oBindingSource.Position as it stands after the row has been
                        // activated.
                        boWageTypeLogic.LoadRecord(oBindingSource.Position);
                        LoadRecord();
                        return;
                    }

                    catch
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Enables or disables the calculation fields together, using pActivate OR lActivateFields.
        /// Example: with entries, LoadRecord calls ActivateFields(false). With the flag false, the
        /// combos, duty checkboxes and tree menu are disabled and btnActivateFields is enabled.
        /// After the user confirms the unlock, the flag is true: the same call enables everything
        /// and disables the button.
        /// </summary>
        public void ActivateFields(bool pActivate)
        {
            bool activate = pActivate || lActivateFields;

            this.cmbClassification.Enabled = activate;
            this.cmbSignBase.Enabled = activate;
            this.cmbSignNumber.Enabled = activate;
            this.cmbBase.Enabled = activate;
          
            #region #32839: disable tbxMaximum, tbxMinimum and tbxOperator if insurance category is set

            this.cmbInsuranceCategory.Enabled = activate;
            // Maximum, minimum and operator follow the flag only when no insurance category is
            // selected, meaning a null or empty value. With a category chosen they are disabled
            // even when activate is true.
            if(this.cmbInsuranceCategory.SelectedValue == null || this.cmbInsuranceCategory.SelectedValue.ToString() == string.Empty)
            {
                this.tbxMaximum.Enabled = activate;
                this.tbxMinimum.Enabled = activate;

                this.tbxOperator.Enabled = activate;
            }
            else
            {
                this.tbxMaximum.Enabled = false;
                this.tbxMinimum.Enabled = false;
                this.tbxOperator.Enabled = false;      
            }
            #endregion

            // While locked, the cumulation tree's Add and Delete menu cannot be used.
            this.trvCumulatives.ContextMenuStrip.Enabled = activate;

            this.cbx13Wage.Enabled = activate;
            this.cbxAccidentInsurance.Enabled = activate;
            this.cbxBVG.Enabled = activate;
            this.cbxUVGZ.Enabled = activate;
            this.cbxGrossWage.Enabled = activate;
            this.cbxKTG.Enabled = activate;
            this.cbxOldAgeInsurance.Enabled = activate;
            this.cbxWitholdTaxes.Enabled = activate;
            
            // The statistic category stays editable in every lock state.
            this.cmbStatisticCategory.Enabled = true;

            // The unlock button is offered only while the fields are locked.
            btnActivateFields.Enabled = !activate;
        }

        public override void AddNewElement()
        {
            // A new record starts unlocked, with all eight duty checkboxes cleared after the base
            // has added the element.
            base.AddNewElement();
            ActivateFields(true);

            this.cbxOldAgeInsurance.Checked = false;
            this.cbxAccidentInsurance.Checked = false;
            this.cbx13Wage.Checked = false;
            this.cbxWitholdTaxes.Checked = false;
            this.cbxGrossWage.Checked = false;

            this.cbxBVG.Checked = false;
            this.cbxKTG.Checked = false;
            this.cbxUVGZ.Checked = false;

            //The cumulative has to be clear
            this.trvCumulatives.Nodes.Clear();
            TreeNode node = new TreeNode();
            node.Text = "";
            // The cumulation tree is left with one blank root node rather than empty.
            this.trvCumulatives.Nodes.Add(node);

            // The dependency tree is emptied for the new record.
            this.trvDependencies.Nodes.Clear();
            node = new TreeNode();
            node.Text = string.Empty;
        }

        /// <summary>
        /// activate the tedit boxes for insurance category, classification and operators
        /// </summary>
        private void btnActivateFields_Click(object sender, EventArgs e)
        {
            // Unlocking is ignored outside the current period. Inside it, the user must confirm a
            // translated warning before the flag is set and the fields are enabled.
            if (!Globals.Mandate.ActualPeriod)
            {
                return;
            }

            if (CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "ActivateFields", Globals.Mandate.Language,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                this.lActivateFields = true;
                this.ActivateFields(true);
            }
        }

        #region Print
        /// <summary>
        /// Print opens the print dialog and Preview opens the preview. Neither exports to PDF or
        /// Excel.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PreparePrinting(false, true, false, false);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            PreparePrinting(true, false, false, false);
        }

        /// <summary>
        /// Shows the option dialog, lets the base set up oReportManager and oFileReportSlot, then
        /// adds the data sources and report file for the chosen option and prints. Differences
        /// prints PrintDifferences data, Classic prints the bound records with cost centre codes,
        /// and any other option prints the contribution-only layout. The finally block resets the
        /// cursor on every path.
        /// </summary>
        public override void PreparePrinting(bool pPrintPreview, bool pShwoPrintDialog, bool pPrintPdf, bool pPrintExcel)
        {
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;

            // Modal call, shown after the wait cursor is set. ChosenOption is read only after the
            // dialog closes.
            oPrintOption.ShowDialog(oShellWindow);

            try
            {
                base.PreparePrinting(pPrintPreview, pShwoPrintDialog, pPrintPdf, pPrintExcel);

                if (oPrintOption.ChosenOption == WageTypePrintOption.PrintOption.Differences)
                {
                    // The differences report gets its rows from PrintDifferences rather than from
                    // the binding source, and uses translations built with true.
                    oReportManager.DataSources.Add("WageTypes", boWageTypeLogic.PrintDifferences());
                    oFileReportSlot.ReportName = "Wage Types Differences";
                    oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/DifferencesWageTypes.rst";

                    PrintReport(boWageTypeLogic.SetReportTranslations(true));
                }
                else
                {
                    // The classic and contribution layouts share the bound records under the name
                    // WageTypes and the cost centre combobox source under the name CodeList.
                    oReportManager.DataSources.Add("WageTypes", this.oBindingSource);
                    oReportManager.DataSources.Add("CodeList", cmbCostCentre.DataSource);
                    oFileReportSlot.ReportName = "Wage Types";
                    oFileReportSlot.StyleSheet = null;

                    if (oPrintOption.ChosenOption == WageTypePrintOption.PrintOption.Classic)
                    {
                        oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/WageTypes_1011120.rst";
                        // The classic layout gets translated column captions as report parameters
                        // and translations built with true.
                        oFileReportSlot.GetReportParameter += new SysaVel.Reporting.Components.GetReportParameterEventHandler(oFileReportSlot_GetReportParameterClassic);
                        PrintReport(boWageTypeLogic.SetReportTranslations(true));
                    }
                    else
                    {
                        oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/WageTypesContributionOnly.rst";
                        // The contribution layout gets the base figures as report parameters and
                        // translations built with false.
                        oFileReportSlot.GetReportParameter += new SysaVel.Reporting.Components.GetReportParameterEventHandler(oFileReportSlot_GetReportParameterContributionOnly);
                        PrintReport(boWageTypeLogic.SetReportTranslations(false)); 
                    }
                }
                return;
            }
            catch (SqlException exc)
            {
                // A SQL error whose message contains "collation" is reported with the mandate ID
                // and name. Other SQL errors end the method without a message.
                if (exc.Message.ToLower().Contains("collation"))
                {
                    CALLARELMessageBox.Show(Globals.Translator.TranslateMessage("General", "NotCompatibleCollation", Globals.Mandate.Language) + Globals.Mandate.MandateID.Trim() + " " + Globals.Mandate.Name.Trim()
                        , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return;
            }
            catch (Exception exc)
            {
                // An exception with exactly this message ends quietly. Any other exception is
                // rethrown, wrapped with the report name and keeping the original as inner
                // exception.
                if (exc.Message != "ReportPrintDialogCancel")
                    throw new Exception("Report error wage types", exc);
                return;
            }
            finally
            {
                Globals.ShellWindow.Cursor = Cursors.Default;
            }
        }
        #endregion

        public override void SetFocusOnFirstControl()
        {
            tbxWageTypeNumber.Focus();
        }

        public override void BindingEndEdit()
        {
            // Commits pending edits of the bound controls to the current row. ValidateRecord calls
            // this first so it checks the values as typed.
            oBindingSource.EndEdit();
        }

        /// <summary>
        /// In past periods the record is accepted at once and base validation is skipped. In the
        /// current period, if created wages exist and the logic object says they must be deleted,
        /// the user must confirm. Cancel rejects the record. OK empties the created wages and
        /// switches off the processing menu items before ValidateControl runs.
        /// </summary>
        public override bool ValidateRecord()
        {
            BindingEndEdit();

            if (!Globals.Mandate.ActualPeriod)
            {
                return true;
            }

            if (boWageTypeLogic.CheckCreatedWages() && boWageTypeLogic.MustDeleteCreatedWages())
            {
                if (DialogResult.Cancel == CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "EmptyCreatedWages", Globals.Mandate.Language,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                {
                    return false;
                }
                else
                {
                    boWageTypeLogic.EmptyCreatedWages();
                    oShellWindow.MenuSetProcessingItems(false);
                }
            }
            return base.ValidateControl();
        }

        /// <summary>
        /// The save steps run only when ValidateRecord passes. The lock state refresh and the
        /// cursor reset run either way.
        /// </summary>
        public override void UpdateRecord()
        {
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;

            if (ValidateRecord())
            {
                // The position is handed to the logic object and set back afterwards, so the same
                // record stays current after the save.
                int oldPosition = oBindingSource.Position;

                boWageTypeLogic.UpdateRecord(oldPosition);
                oBindingSource.Position = oldPosition;

                // The base combobox is reloaded from GetWageTypesWithDesc after the save, and the
                // selected value from before the reload is set on it again.
                object oldSelectedValue = cmbBase.SelectedValue;
                this.cmbBase.DataSource = boWageTypeLogic.GetWageTypesWithDesc();        
                cmbBase.SelectedValue = oldSelectedValue;
                SetCumulativeTree();
                SetDependenciesTree();
                base.UpdateRecord();

                oBindingSource.CancelEdit();
            }

            //#38848: Fields are only editable if no entries available for wagetype
            ActivateFields(!boWageTypeLogic.HasEntries());

            Globals.ShellWindow.Cursor = Cursors.Default;
        }   

        /// <summary>
        /// For each wage type that uses pWageTypeID as its base, adds a highlighted child stating
        /// where it is used, tagged with that wage type's ID. The child then receives that wage
        /// type's cumulations. The ID column must hold an int for the cast.
        /// </summary>
        private void AddBases(TreeNode pNode, int pWageTypeID)
        {
            DataRow[] dtrBases = boWageTypeLogic.GetBases(pWageTypeID);

            TreeNode child;
            // Both message parts are translated once, outside the loop. A child reads msg1, the
            // trimmed number and msg2, e.g. "<msg1> 120 <msg2>".
            string msg1 = Globals.Translator.TranslateMessage(this.GetType().ToString(), "InWageType", Globals.Mandate.Language);
            string msg2 = Globals.Translator.TranslateMessage(this.GetType().ToString(), "asBaseUsed", Globals.Mandate.Language);
            foreach (DataRow dtrBase in dtrBases)
            {
                child = new TreeNode();
                child.Text = msg1 + " " + dtrBase[boWageTypeLogic.WageTypeNumberColumn].ToString().Trim() + " " + msg2;
                child.Tag = dtrBase[boWageTypeLogic.WageTypeIDColumn];
                child.BackColor = Color.AntiqueWhite;
                pNode.Nodes.Add(child);

                AddCumulativeNodes(child, (int)dtrBase[boWageTypeLogic.WageTypeIDColumn]);
            }
        }

        /// <summary>
        /// Adds the cumulation rows of pWageTypeID as children, then recurses into every child of
        /// pNode, including ones present before the call, using its Tag as the ID. Recursion stops
        /// only at nodes for which GetCumulationsByID returns no rows. Every child's tag must
        /// therefore be an int.
        /// </summary>
        private void AddCumulativeNodes(TreeNode pNode, int pWageTypeID)
        {
            TreeNode childNode;

            List<DataRow> rows = boWageTypeLogic.GetCumulationsByID(pWageTypeID);

            foreach (DataRow r in rows)
            {
                childNode = new TreeNode();
                childNode.Text = r[boWageTypeLogic.WageTypeNumberColumn].ToString() + " " + r[boWageTypeLogic.DescriptionColumn].ToString();
                // The tag must hold an int, because the second loop casts it back to one.
                childNode.Tag = r[boWageTypeLogic.CumulativeColumns];
                pNode.Nodes.Add(childNode);
            }

            foreach (TreeNode n in pNode.Nodes)
            {
                AddCumulativeNodes(n, (int)n.Tag);
            }
        }

        /// <summary>
        /// Replaces pNode with one new node per dependent wage type, each holding a clone of pNode
        /// as child, so the tree reads from the dependent down to the original. Example: node 100
        /// with dependents 200 and 300 becomes 200 over 100 and 300 over 100. With no dependents,
        /// pNode stays where it is.
        /// </summary>
        private void AddDependencies(TreeNode pNode, int pWageTypeID)
        {
            List<DataRow> rows = boWageTypeLogic.GetDependenciesByID(pWageTypeID);

            if (rows.Count == 0)
            {
                return;
            }

            TreeNode partent;
            // The parent is saved before Remove, which sets pNode.Parent to null. A root-level
            // pNode sends the new nodes to the tree root.
            if (pNode.Parent != null)
            {
                partent = pNode.Parent;
            }
            else
            {
                partent = null;
            }

            // pNode is detached once, before the loop. Each clone carries its subtree into one of
            // the new nodes.
            pNode.Remove();

            foreach (DataRow r in rows)
            {
                TreeNode t = new TreeNode();
                // Errors while setting text, tag or clone are ignored, and the node is still added
                // with whatever was set.
                try
                {
                    // The ?. checks only for null references. A DBNull value gives empty text.
                    t.Text = r[boWageTypeLogic.WageTypeNumberColumn]?.ToString() + " " + r[boWageTypeLogic.DescriptionColumn]?.ToString();
                    t.Tag = r[boWageTypeLogic.WageTypeIDColumn];
                    t.Nodes.Add((TreeNode)pNode.Clone());
                }
                catch { }

                if (partent != null)
                {
                    partent.Nodes.Add(t);
                }
                else
                {
                    this.trvDependencies.Nodes.Add(t);
                }

            }
        }

        private void cmsItemAdd_Click(object sender, System.EventArgs e)
        {
            showAddBrowser();
        }

        private void cmsItemDelete_Click(object sender, System.EventArgs e)
        {
            removeCumulTreeNode();
        }

        /// <summary>
        /// Supplies a translated caption for each sample column of the classic layout, looked up
        /// under the same key as the parameter name.
        /// </summary>
        void oFileReportSlot_GetReportParameterClassic(object sender, SysaVel.Reporting.Components.GetReportParameterEventArgs e)
        {
            // Translate the parameter
            e.Parameters.Add("PrintWT", Globals.Translator.GetReportFieldTranslation("PrintWT"));
            e.Parameters.Add("PrintDesc", Globals.Translator.GetReportFieldTranslation("PrintDesc"));
            e.Parameters.Add("PrintNr", Globals.Translator.GetReportFieldTranslation("PrintNr"));
            e.Parameters.Add("PrintSignNr", Globals.Translator.GetReportFieldTranslation("PrintSignNr"));
            e.Parameters.Add("PrintBase", Globals.Translator.GetReportFieldTranslation("PrintBase"));
            e.Parameters.Add("PrintSignBase", Globals.Translator.GetReportFieldTranslation("PrintSignBase"));
            e.Parameters.Add("PrintOperator", Globals.Translator.GetReportFieldTranslation("PrintOperator"));
            e.Parameters.Add("PrintResult", Globals.Translator.GetReportFieldTranslation("PrintResult"));

        }


        void oFileReportSlot_GetReportParameterContributionOnly(object sender, SysaVel.Reporting.Components.GetReportParameterEventArgs e)
        {
            // Passes the base values held in WageTypeBases to the contribution-only layout, one
            // parameter per contribution type.
            e.Parameters.Add("AHV", boWageTypeLogic.WageTypeBases.AHVBase);
            e.Parameters.Add("BVG", boWageTypeLogic.WageTypeBases.BVGBase);
            e.Parameters.Add("GrossWage", boWageTypeLogic.WageTypeBases.GrossWagBase);
            e.Parameters.Add("KTG", boWageTypeLogic.WageTypeBases.KTGBase);
            e.Parameters.Add("UVG", boWageTypeLogic.WageTypeBases.UVGBase);
            e.Parameters.Add("UVGZ", boWageTypeLogic.WageTypeBases.UVGZBase);
            e.Parameters.Add("Wage13", boWageTypeLogic.WageTypeBases.Wage13Base);
            e.Parameters.Add("WithHold", boWageTypeLogic.WageTypeBases.WithHoldBase);
        }
    }
}
