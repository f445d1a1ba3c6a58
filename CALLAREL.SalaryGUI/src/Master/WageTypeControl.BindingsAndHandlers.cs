/*
 * Binds the wage type detail controls to the shared binding source and keeps the cumulatives tree,
 * the dependencies tree and the duty checkboxes in step with the wage type logic object. Every
 * change to cumulatives, whether from drag and drop, a double-click in the add browser, a duty
 * checkbox or the remove menu, goes through the logic object at the binding source's current
 * position. Each such change is followed by SetCumulativeTree, SetDependenciesTree and
 * SetDutiesCheckboxes, in that order. The Load handler depends on SetBindingsControls having
 * already created the print checkbox bindings. Toolbar handlers wired in Init_ShellWindow are
 * released in CleanUpToolStripButtons.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALLAREL.Constants;
using static CALLAREL.Constants.General;
using CALLAREL.Library.Messages;
using CALLAREL.Library;
using static CALLAREL.Library.Globals;
using CALLAREL.Library.Controls;
using Infragistics.Win.UltraWinGrid;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic;
using CALLAREL.SalaryGUI.Processing;
using Infragistics.Win;
using CALLAREL.SalaryLogicB1;

namespace CALLAREL.SalaryGUI.Master
{
	/// <summary>
	/// Data detail control of the Wage Type.
	/// </summary>
	public partial class WageTypeControl : CALLARELDataDetailControl
	{
		#region Cumulatives data editing
		/// <summary>
		/// Removes the selected cumulative from the current wage type, but only for a node that has
		/// a parent whose Tag is null and that is not coloured AntiqueWhite. An AntiqueWhite node
		/// gets the "CannotDeleteCumulativeIsBase" error message instead.
		/// </summary>
		private void removeCumulTreeNode()
		{
            // With nothing selected there is nothing to remove, and the casts below would fail.
            if (trvCumulatives.SelectedNode == null)
            {
                return;
            }
            if (trvCumulatives.SelectedNode.Parent != null && trvCumulatives.SelectedNode.Parent.Tag == null && trvCumulatives.SelectedNode.BackColor != Color.AntiqueWhite)
            {
                // The node's Tag is cast to int and passed as the cumulative's identifier, so
                // every removable node must carry an int Tag.
                boWageTypeLogic.RemoveCumulative(oBindingSource.Position, (int)trvCumulatives.SelectedNode.Tag);
                // The rebuild clears the tree's nodes, which can leave no selection; the later
                // check tests SelectedNode for null again for that reason.
                SetCumulativeTree();
                SetDependenciesTree();
                SetDutiesCheckboxes();
            }
            // The first condition excludes AntiqueWhite nodes, so this test only fires for the
            // case the removal skipped.
            if (trvCumulatives.SelectedNode != null && trvCumulatives.SelectedNode.BackColor == Color.AntiqueWhite)
            {
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "CannotDeleteCumulativeIsBase",
                     Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}
		#endregion

		#region Bindings
		/// <summary>
		/// Binds every editable control to a column of the current wage type row. Debit, credit and
		/// cost centre are bound in one of four ways, depending on the mandate and the application
		/// type.
		/// </summary>
		private void SetBindingsControls()
		{
			//Setting bindings of the various controls
            tbxWageTypeNumber.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.WageTypeNumberColumn, true);
            // The trailing true enables formatting, which lets the Boolean column convert to and
            // from CheckState.
            cbxAuxiliaryWageType.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.AuxiliayWTColumn, true);
            tbxDescription.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.DescriptionColumn, true);
            tbxExplanationNote.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.ExplanationNoteColumn, true);
            // With financial accounting on, the account combos bind to their plain Text.
            if (Mandate.WithFianacialAccounting)
            {
                cmbDebit.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.DebitColumn);
                cmbCredit.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.CreditColumn);
                cmbCostCentre.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.CostCenterColumn);
            }
            else if (Globals.ApplicationType == General.ApplicationType.CALLAREL_SMART && Mandate.MandateID.Trim() != "0999".Trim())
            {
                // A CALLARELWrongFinancialAccounts failure during the cost centre sync does not
                // stop the binding. It only prints a report of the offending accounts and cost
                // centres, and setup continues.
                try
                {
                    B1Helper.SyncCostCentres();
                }
                catch (CALLARELWrongFinancialAccounts ex)
                {
                    new WrongAccountsReport(ex.WrongAccounts,ex.WrongCostCentres).PreparePrinting(true, false, false, false);
                }
                // The plain text boxes are hidden because the combos carry the debit and credit
                // values in this mode.
                tbxDebitNoFA.Visible = false;
                tbxCreditNoFA.Visible = false;
                cmbDebit.DisplayMember = B1Helper.DisplayValueColumnName;
                cmbDebit.ValueMember = B1Helper.AccountCodeColumnName;
                cmbDebit.DataSource = B1Helper.GetB1FianancialAccounts();
                cmbDebit.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.DebitColumn);
                cmbCredit.DisplayMember = cmbDebit.DisplayMember;
                cmbCredit.ValueMember = B1Helper.AccountCodeColumnName;
                // Both combos share one account list object, so the account list is fetched only
                // once.
                cmbCredit.DataSource = cmbDebit.DataSource;
                cmbCredit.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.CreditColumn);
            }
            else if (Globals.ApplicationType == General.ApplicationType.CALLAREL_CH)
            {
                try
                {
                    // Same pattern as the SMART branch, using the SCSVO helper, the mandate's data
                    // path and the external database name.
                    SCSVOHelper.SyncCostCentre();
                }
                catch (CALLARELWrongFinancialAccounts ex)
                {
                    new WrongAccountsReport(ex.WrongAccounts,ex.WrongCostCentres).PreparePrinting(true, false, false, false);
                }
                tbxDebitNoFA.Visible = false;
                tbxCreditNoFA.Visible = false;
                cmbDebit.DisplayMember = SCSVOHelper.DisplayValueColumname;
                cmbDebit.ValueMember = SCSVOHelper.AccNumberColumname;
                cmbDebit.DataSource = SCSVOHelper.GetFinancialAccounts(Mandate.SCSVO_FIDataPath,Mandate.ExternalDBName);
                // Only the debit list gets an explicit ascending sort by value.
                cmbDebit.SortStyle = ValueListSortStyle.AscendingByValue;
                cmbDebit.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.DebitColumn);
                cmbCredit.DisplayMember = cmbDebit.DisplayMember;
                cmbCredit.ValueMember = SCSVOHelper.AccNumberColumname;
                cmbCredit.DataSource = cmbDebit.DataSource;
                cmbCredit.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.CreditColumn);
            }
            else
            {
                // No external account source is available here, so debit and credit are free text
                // boxes.
                tbxDebitNoFA.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.DebitColumn, true);
                tbxCreditNoFA.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.CreditColumn, true);
            }
            // The cost centre's Value binding is added in every branch. Its list of codes and
            // descriptions is attached just below.
            cmbCostCentre.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.CostCenterColumn);

			cmbCostCentre.DisplayMember = boWageTypeLogic.CodeDescriptionColumn;
            cmbCostCentre.ValueMember   = boWageTypeLogic.CodeIDColumn;
			cmbCostCentre.DataSource    = boWageTypeLogic.GetCostCentres();
            
            cbxCostDebit.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.CostDebitColumn, true);
			cmbInsuranceCategory.DataSource = SalaryConstants.getInsuranceCategories(); 
			cmbInsuranceCategory.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.InsuranceCategoryColumn);
			cmbClassification.DataSource    = SalaryConstants.getClassification(); 
			cmbClassification.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.ClassificationColumn);  
			tbxWageCertificate.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.WageCertificateColumn, true);
            
            cmbBase.ValueMember     = boWageTypeLogic.WageTypeIDColumn;
            cmbBase.DisplayMember   = "DisplayValue";
            cmbBase.DataSource = boWageTypeLogic.GetWageTypesWithDesc();  
            cmbBase.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.BaseColumn); 
            
            cmbSignBase.DataSource = SalaryConstants.getCalculationSigns();
            cmbSignBase.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.SignBaseColumn);
			cmbSignNumber.DataSource = SalaryConstants.getCalculationSigns();  
			cmbSignNumber.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.SignNumberColumn);

			// OnPropertyChanged pushes each keystroke into the row. "N4" shows the operator with
			// four decimals: 1.5 appears as 1.5000, and 1234.5 as 1,234.5000 under an English
			// culture.
			tbxOperator.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.OperatorColumn, true, DataSourceUpdateMode.OnPropertyChanged, null, "N4");
			// Minimum and maximum use "N2", so 1234.5 is displayed as 1,234.50 under an English
			// culture.
			tbxMinimum.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.MinColumn, true, DataSourceUpdateMode.OnPropertyChanged, null, "N2");
			tbxMaximum.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.MaxColumn, true, DataSourceUpdateMode.OnPropertyChanged, null, "N2");
			tbxEmptyLines.DataBindings.Add("Text", oBindingSource, boWageTypeLogic.EmptyLinesColumn, true);
			cbxRound.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.RoundColumn, true);
			cbxResetWageType.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.ResetWTColumn, true);
			cbxProRata.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.ProRataColumn, true);

			cbxPrintOnReports.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.PrintOnReportsColumn, true);  
			cbxPrintWageTypeNumber.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.PrintWTColumn, true);
			cbxPrintDescription.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.PrintDescriptionColumn, true);
			cbxPrintNumber.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.PrintNumberColumn, true);
			cbxPrintSignNumber.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.PrintSignNumberColumn, true);
			cbxPrintBase.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.PrintBaseColumn, true);
			cbxPrintSignBase.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.PrintSignBaseColumn, true);
			cbxPrintOperator.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.PrintOperatorColumn, true);
			cbxPrintResult.DataBindings.Add("CheckState", oBindingSource, boWageTypeLogic.PrintResultColumn, true);


            cmbStatisticCategory.DataSource = SalaryConstants.getStatistcsWageTypeCategory();
			cmbStatisticCategory.DataBindings.Add("Value", oBindingSource, boWageTypeLogic.StatisticCategoryColumn, true);   
			
			// Run after every binding exists, so it applies to the four combos once they are
			// bound.
			cmbClassification.SelectEmptyValue();
			cmbInsuranceCategory.SelectEmptyValue();
			cmbStatisticCategory.SelectEmptyValue();
            cmbBase.SelectEmptyValue();
		}

		#endregion

        /// <summary>
        /// Rebuilds the cumulatives tree from scratch for the wage type at the current binding
        /// position. A single root is labelled with the number and description currently shown in
        /// the text boxes. Its cumulatives and bases are added beneath it.
        /// </summary>
        private void SetCumulativeTree()
        {
            trvCumulatives.Nodes.Clear();
            TreeNode oTreeNode = new TreeNode();
            oTreeNode.Text = tbxWageTypeNumber.Text + " " + tbxDescription.Text;
            trvCumulatives.Nodes.Add(oTreeNode);
            AddCumulativeNodes(oTreeNode, boWageTypeLogic.GetWageTypeID(oBindingSource.Position));
            AddBases(oTreeNode, boWageTypeLogic.GetWageTypeID(oBindingSource.Position));
            // Sorting leaves the single root as the only top-level node, so Nodes[0] below is
            // always that root.
            trvCumulatives.Sort();
            trvCumulatives.Nodes[0].Expand();
            // Tree changes are held in the logic object rather than the bound row, so Apply is
            // enabled here whenever that object reports pending changes. It is never disabled
            // here.
            if (boWageTypeLogic.HasChanges())
            {
                btnApply.Enabled = true;
            }
        }

        /// <summary>
        /// Super-ordinate manager of all dependent data
        /// (The node Text (display) contains both WageTypeNumber and Description
        /// The TreeView.Tag contains the wage type number which is used after selection 
        /// to select the corresponding WageType and to position the binding source to this row.
        /// </summary>
        private void SetDependenciesTree()
        {
            // The root built here is only handed to AddDependencies; nothing in this method adds
            // it to trvDependencies itself.
            trvDependencies.Nodes.Clear();
            TreeNode oTreeNode = new TreeNode();
            oTreeNode.Text = tbxWageTypeNumber.Text + " " + tbxDescription.Text;
            AddDependencies(oTreeNode, boWageTypeLogic.GetWageTypeID(oBindingSource.Position));
            trvDependencies.Sort();
        }

        /// <summary>
        /// Set the duty checkboxes of the right panel to checked or unchecked
        /// depending on the cumulative/cumulatedFrom table contents.
        /// </summary>
        private void SetDutiesCheckboxes()
        {
            //The events are removed to avoid execution of SetCumulativeTree() and SetDependenciesTree()
            //when the checkboxes' states are set to false/true 
            cbxOldAgeInsurance.CheckStateChanged -= new EventHandler(cbxAnyDuties_CheckStateChanged);
            // Every duty checkbox is detached in the same way as the first, before any checkbox is
            // set below.
            cbxAccidentInsurance.CheckStateChanged -= new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbx13Wage.CheckStateChanged -= new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxWitholdTaxes.CheckStateChanged -= new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxGrossWage.CheckStateChanged -= new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxUVGZ.CheckStateChanged -= new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxKTG.CheckStateChanged -= new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxBVG.CheckStateChanged -= new EventHandler(cbxAnyDuties_CheckStateChanged);

            // Each box is set from the logic object's current cumulatives. Because of this, after
            // a failed AddCumulative in cbxAnyDuties the box springs back to the real state.
            cbxOldAgeInsurance.Checked = boWageTypeLogic.HasOldAgeCumul();
            cbxAccidentInsurance.Checked = boWageTypeLogic.HasUVGCumul();
            cbx13Wage.Checked = boWageTypeLogic.Has13WageCumul();
            cbxWitholdTaxes.Checked = boWageTypeLogic.HasWithHoldCumul();
            cbxGrossWage.Checked = boWageTypeLogic.HasGrossWageCumul();
            cbxUVGZ.Checked = boWageTypeLogic.HasUVGZCumul();
            cbxKTG.Checked = boWageTypeLogic.HasKTGCumul();
            cbxBVG.Checked = boWageTypeLogic.HasBVGCumul();
            
            // Handlers are reattached only after all eight states are set, so the user's next
            // click is handled again.
            cbxOldAgeInsurance.CheckStateChanged += new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxAccidentInsurance.CheckStateChanged += new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbx13Wage.CheckStateChanged += new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxWitholdTaxes.CheckStateChanged += new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxGrossWage.CheckStateChanged += new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxUVGZ.CheckStateChanged += new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxKTG.CheckStateChanged += new EventHandler(cbxAnyDuties_CheckStateChanged);
            cbxBVG.CheckStateChanged += new EventHandler(cbxAnyDuties_CheckStateChanged);
        }

        /// <summary>
        /// Accepts grid rows dragged from the add browser. Each selected row is added as a
        /// cumulative using its ID, number and description cells. The three views are refreshed
        /// once, after all rows are added.
        /// </summary>
        private void trvCumulatives_DragDrop(object sender,DragEventArgs e)
        {
            UltraGridRow oUGRow;
            // The drag data is expected to be a SelectedRowsCollection. The casts on the cells
            // expect an int ID and string number and description.
            foreach(UltraGridRow oUGRow_loopVariable in (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection)))
            {
                oUGRow = oUGRow_loopVariable;
                boWageTypeLogic.AddCumulative(oBindingSource.Position,
                    (int)oUGRow.Cells[boWageTypeLogic.WageTypeIDColumn].Value,
                        (string)oUGRow.Cells[boWageTypeLogic.WageTypeNumberColumn].Value,
                            (string)oUGRow.Cells[boWageTypeLogic.DescriptionColumn].Value);
            }
            SetCumulativeTree();
            SetDependenciesTree();
            SetDutiesCheckboxes();
        }

        /// <summary>
        /// Any drop effect is allowed regardless of the data type; DragDrop does the casting.
        /// </summary>
        private void trvCumulatives_DragOver(object sender,DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Sets read-only mode for past periods, re-enables a few controls, and wires the toolbar,
        /// print checkbox and key handlers. It must run after SetBindingsControls, because it reads
        /// DataBindings[0] of each print checkbox.
        /// </summary>
        private void WageTypeControl_Load(object sender, System.EventArgs e)
        {
            if (!Mandate.ActualPeriod)
            {
                // Outside the actual period the control is made read-only.
                Globals.ShellWindow.SetAllSubcontrolReadOnly(this.Controls);
            }
            // temporarly activate needed intermediate controls.
            tbxWageCertificate.Enabled = true;
            // These enables run in every period, so the listed controls stay usable even when the
            // rest is read-only.
            tabPage1.Enabled = true;
            cmbStatisticCategory.Enabled = true;
            pnlPrintingOptions.Enabled = true;
            // Each child is re-enabled individually, because enabling the panel does not undo a
            // child's own Enabled = false.
            foreach (Control oCtl in pnlPrintingOptions.Controls)
            {
                oCtl.Enabled = true;
            }
            // Necessary to activate CALLARELDataDetailControl-Toolbar buttons. 
            btnClose.Click += new EventHandler(btnClose_Click);
            btnApply.Click +=new EventHandler(btnApply_Click);
            btnCancel.Click +=new EventHandler(btnCancel_Click);
            // The same method handles both BindingComplete and CheckStateChanged. Delegate
            // contravariance lets an EventArgs parameter accept BindingCompleteEventArgs. The
            // preview field is therefore refreshed when the row loads and when the user clicks.
            cbxPrintWageTypeNumber.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(this.cbxPrintWageTypeNumber_BindingComplete);
            cbxPrintDescription.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(this.cbxPrintDescription_BindingComplete);
            cbxPrintNumber.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(this.cbxPrintNumber_BindingComplete);
            cbxPrintSignNumber.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(this.cbxPrintSignNumber_BindingComplete);
            cbxPrintBase.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(this.cbxPrintBase_BindingComplete);
            cbxPrintSignBase.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(this.cbxPrintSignBase_BindingComplete);
            cbxPrintOperator.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(this.cbxPrintOperator_BindingComplete);
            cbxPrintResult.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(this.cbxPrintResult_BindingComplete);

            // The second subscription covers user clicks, which may not produce a BindingComplete.
            this.cbxPrintWageTypeNumber.CheckStateChanged += new EventHandler(cbxPrintWageTypeNumber_BindingComplete);
            this.cbxPrintDescription.CheckStateChanged += new EventHandler(cbxPrintDescription_BindingComplete);
            this.cbxPrintNumber.CheckStateChanged += new EventHandler(cbxPrintNumber_BindingComplete);
            this.cbxPrintSignNumber.CheckStateChanged += new EventHandler(cbxPrintSignNumber_BindingComplete);
            this.cbxPrintBase.CheckStateChanged += new EventHandler(cbxPrintBase_BindingComplete);
            this.cbxPrintSignBase.CheckStateChanged += new EventHandler(cbxPrintSignBase_BindingComplete);
            this.cbxPrintOperator.CheckStateChanged += new EventHandler(cbxPrintOperator_BindingComplete);
            this.cbxPrintResult.CheckStateChanged += new EventHandler(cbxPrintResult_BindingComplete);

            // Setting deletion button for all except Cumulative (first node), which has tag == null
			trvCumulatives.KeyUp += new KeyEventHandler(trvCumulatives_KeyUp);
            // Colours only; behaviour is the same for both application types.
            if (Globals.ApplicationType == General.ApplicationType.CALLAREL_SMART)
            {
                //set back colors as  in  the move/nova gui
                trvCumulatives.BackColor = tabPage2.BackColor;
                trvDependencies.BackColor = tabPage3.BackColor;
            }
		}

		#region Number
        /// <summary>
        /// Keeps the focus in the number box while the logic object refuses the new number, and
        /// reports the error. The dialog's result is not used.
        /// </summary>
        private void tbxWageTypeNumber_Validating(object sender,CancelEventArgs e)
        {
            if (boWageTypeLogic.CheckNumberChange(tbxWageTypeNumber.Text))
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "CannotChangeNumber",
                    Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Mirrors the description into the print preview field while printing of the description
        /// is switched on.
        /// </summary>
        private void tbxDescription_TextChanged(object sender,EventArgs e)
        {
            // set Description(because the set function of the PrintDescription binding only works, if
            // the bindingsource is in edit mode (putEditMode).
            if (cbxPrintDescription.Checked)
            {
                tbxPrintWageTypeDescription.Text = tbxDescription.Text;
            }
        }
        /// <summary>
        /// Mirrors the number into the print preview field while printing of the number is switched
        /// on.
        /// </summary>
        private void tbxWageTypeNumber_TextChanged(object sender,EventArgs e)
        {
            // set wagetypenumber(because the set function of the number number binding only works, if
            // the bindingsource is in edit mode (putEditMode).
            if (this.cbxPrintWageTypeNumber.Checked)
            {
                tbxPrintWageType.Text = tbxWageTypeNumber.Text;
            }
        }

        #endregion

        #region Toolbar
        /// <summary>
        /// Enables print and preview, disables PDF and Excel export, and attaches the add-new
        /// handler to the shared shell toolbar. Each call subscribes once more, so
        /// CleanUpToolStripButtons must run before any repeat call, or AddNewElement fires more
        /// than once per click.
        /// </summary>
        private void Init_ShellWindow()
        {
            oShellWindow.ToolStripFilePrint.Enabled = true;
            oShellWindow.ToolStripFilePrintPreview.Enabled = true;
            oShellWindow.ToolStripFilePrintPdf.Enabled = false;
            oShellWindow.ToolStripFilePrintExcel.Enabled = false;
            // Toolbar
            oShellWindow.ToolStripBindingAddNew.Enabled = true;
            oShellWindow.ToolStripBindingAddNew.Click += new EventHandler(ToolStripBindingAddNew_Click);
        }
        /// <summary>
        /// Delegates to the data browser, which creates the new wage type row.
        /// </summary>
        private void ToolStripBindingAddNew_Click(object sender, System.EventArgs e)
        {
            this.ctrDataBrowser.AddNewElement();
        }
        private void addToolStripMenuItem_Click(object sender,EventArgs e)
        {
            showAddBrowser();
        }
        private void ToolStripAddButton_Click(object sender,EventArgs e)
        {
            showAddBrowser();
        }
        /// <summary>
        /// The context menu entry and the toolbar button share this single path to the add browser.
        /// </summary>
        private void showAddBrowser()
        {
            oAddBrowser.Show();
        }
        /// <summary>
        /// A double-clicked browser row is added as a cumulative of the current wage type,
        /// following the same steps as a drag and drop.
        /// </summary>
        private void AddBrowser_DataGrid_DoubleClickRow(object sender,DoubleClickRowEventArgs e)
        {
            // The filter row holds no wage type values, so its cells must not be cast.
            if (e.Row.GetType() == typeof(UltraGridFilterRow))
            {
                return;
            }
            boWageTypeLogic.AddCumulative(oBindingSource.Position,
                (int)e.Row.Cells[boWageTypeLogic.WageTypeIDColumn].Value,
                    (string)e.Row.Cells[boWageTypeLogic.WageTypeNumberColumn].Value,
                        (string)e.Row.Cells[boWageTypeLogic.DescriptionColumn].Value);
            SetCumulativeTree();
            SetDependenciesTree();
            SetDutiesCheckboxes();
        }
        // Lifetime of toolstrip buttons is equal to lifetime of this controle
        // Therefore it's necessary to reset them!
        private void CleanUpToolStripButtons()
        {
            // The unsubscribe works with a fresh delegate, because delegates for the same method
            // and target compare equal.
            oShellWindow.DisableAllButtons();
            oShellWindow.ToolStripBindingAddNew.Click -= new EventHandler(ToolStripBindingAddNew_Click);
        }
        #endregion

        #region ContextMenu
        private void removeToolStripMenuItem_Click(object sender,EventArgs e)
        {
            // The context menu and the key handler both route to the same removal checks.
            removeCumulTreeNode();
        }

        #endregion

        #region Button Events

            /// <summary>
            /// Edits still held by the controls are ended before the record is updated.
            /// </summary>
            private void btnApply_Click(object sender, System.EventArgs e)
            {
                BindingEndEdit();
                UpdateRecord();
            }

            /// <summary>
            /// Discards the logic object's pending changes and rebuilds all three views from the
            /// restored data. ResetBindings(false) then refreshes the bound controls' values
            /// without re-reading the schema.
            /// </summary>
            private void btnCancel_Click(object sender, System.EventArgs e)
            {
                boWageTypeLogic.DiscardChanges();
                ResetRequiredControls(this.Controls);
                SetCumulativeTree();
                SetDependenciesTree();
                SetDutiesCheckboxes();
                oBindingSource.ResetBindings(false);
                this.ShowTextPanel = true;
                // Fields stay editable only while the wage type has no entries.
                ActivateFields(!boWageTypeLogic.HasEntries());
            }

            /// <summary>
            /// Leaving is allowed only when CheckCurrentForLeave agrees. Outside SMART the control
            /// is disposed; in SMART the shell window is hidden.
            /// </summary>
            private void btnClose_Click(object sender, System.EventArgs e)
            { 
                if (this.CheckCurrentForLeave())
                {
                    // In the CALLAREL_SMART application the shell window is hidden and not
                    // disposed.
                    if (Globals.ApplicationType != General.ApplicationType.CALLAREL_SMART)
                    {
                        this.Dispose(true);
                    }
                    else
                    {
                        Globals.ShellWindow.Hide();
                    }
                }  
            }
            
        #endregion   

        #region CheckBoxes
        /// <summary>
        /// Single event handler for all the duty checkboxes. 
        /// The wage type of the selected detail item has to get or has not to get a certain duty,
        /// so it's added to/removed from the projected wage types and cumulated wage types lists. 
        /// </summary>
        private void cbxAnyDuties_CheckStateChanged(object sender,EventArgs e)
        {
            SalaryDuties tmpDuties = 0;
            //Determines the sender of the event and specifies the corresponding duty
            if (sender == cbx13Wage)
            {
                tmpDuties = SalaryDuties.Thirteenth;
            }
            if (sender == cbxAccidentInsurance)
            {
                tmpDuties = SalaryDuties.UVG;
            }

            if (sender == cbxUVGZ)
            {
                tmpDuties = SalaryDuties.UVGZ;
            }
            if (sender == cbxGrossWage)
            {
                tmpDuties = SalaryDuties.GrossWage;
            }
            if (sender == cbxKTG)
            {
                tmpDuties = SalaryDuties.KTG;
            }
            if (sender == cbxOldAgeInsurance)
            {
                tmpDuties = SalaryDuties.AHV;
            }
            if (sender == cbxBVG)
            {
                tmpDuties = SalaryDuties.BVG;
            }
            if (sender == cbxWitholdTaxes)
            {
                tmpDuties = SalaryDuties.WithholdTaxes;
            }
            //if the current wage type has to get the corresponding duty AddCumulative()is called
            if ((sender as CALLARELCheckBox).Checked)
            {
                // AddCumulative returns false when the duty cannot be added. The error is shown,
                // and the later SetDutiesCheckboxes call unchecks the box again.
                if (!boWageTypeLogic.AddCumulative(oBindingSource.Position, tmpDuties))
                {
                    CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "CannotActivateDesieredCheckbox",
                        Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                //if the wage type we're working with has not to get this duty anymore we call removeCumulative()
                boWageTypeLogic.RemoveCumulative(oBindingSource.Position, tmpDuties);
            }
            //Refreshing both cumulatives and dependencies tree
            SetCumulativeTree();
            // SetDutiesCheckboxes runs last, so it reads the cumulatives as the add or remove left
            // them.
            SetDependenciesTree();
            SetDutiesCheckboxes();
        }
        /// <summary>
        /// A checked box shows the fixed text "999" in the preview field; an unchecked box empties
        /// it.
        /// </summary>
        private void cbxPrintBase_BindingComplete(object sender,EventArgs e)
        {
            if (cbxPrintBase.Checked)
            {
                tbxPrintBase.Text = "999";
            }
            else
            {
                tbxPrintBase.Text = "";
            }
        }
        /// <summary>
        /// Unlike the other preview fields, this one shows the real description rather than a fixed
        /// text.
        /// </summary>
        private void cbxPrintDescription_BindingComplete(object sender,EventArgs e)
        {
            if (cbxPrintDescription.Checked)
            {
                tbxPrintWageTypeDescription.Text = tbxDescription.Text;
            }
            else
            {
                tbxPrintWageTypeDescription.Text = "";
            }
        }
        /// <summary>
        /// Same pattern as the base preview: "999" when checked, empty otherwise.
        /// </summary>
        private void cbxPrintNumber_BindingComplete(object sender,EventArgs e)
        {
            if (cbxPrintNumber.Checked)
            {
                tbxPrintNumber.Text = "999";
            }
            else
            {
                tbxPrintNumber.Text = "";
            }
        }
        #endregion
	}
}
