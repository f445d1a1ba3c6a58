/*
 * Handles the employee editor's keyboard navigation, toolbar buttons, certificate tab and the
 * context menus of its detail grids. Tab or the keypad plus key moves focus between grids and tab
 * pages. On the certificate tab, each checkbox, canton combo and date or text box is bound to a
 * column of oBindingSource, and checking a box enables the inputs that depend on it. One context
 * menu strip is shared by five grids, so its handlers find the target grid from SourceControl or
 * from which grid has focus. SetTabCertificate is meant to run once, because WinForms rejects a
 * second binding to the same control property.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using CALLAREL.Constants;
using CALLAREL.Library.Controls;
using static CALLAREL.Library.Globals;
using CALLAREL.Library.Potpourri;

#endregion

namespace CALLAREL.SalaryGUI.Master
{
    #region EmployeesControl

    /// <summary>
    /// description of the employees control
    /// </summary>
    public partial class EmployeesControl : CALLARELDataDetailControl
    {
        #region TabOrder

        /// <summary>
        /// Runs when Tab (without Shift or Ctrl) or the numeric keypad plus key is pressed in the
        /// events grid. If the grid has no rows, focus jumps to the accounting tab. Setting
        /// IsInputKey marks the key as handled by the grid, so the form's own dialog-key Tab
        /// navigation does not move focus as well.
        /// </summary>
        private void TabOrder_dgridEvents_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keys.Add is the keypad plus key, which these handlers treat like a forward Tab.
            if ((e.KeyCode == Keys.Tab && !e.Shift && !e.Control) || (e.KeyCode == Keys.Add))
            {
                // With at least one row, Tab keeps its normal cell-to-cell behaviour inside the
                // grid.
                if (dgridEvents.Rows.Count <= 0)
                {
                    tabctrlEmployees.SelectedTab = tabPageAccounting;
                    e.IsInputKey = true;
                }
            }
        }

        /// <summary>
        /// Intercepts a grid action before it runs, but the test uses the children grid's active
        /// row. When a previous-cell action is requested while that row is the last one (with four
        /// rows, visible index 3), the duties tab is selected and the accounts grid gets focus.
        /// Cancelling the action stops the grid from also moving its own active cell.
        /// </summary>
        private void TabOrder_dgridEvents(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            if (e.UltraGridAction == UltraGridAction.PrevCell && dgridChildren.ActiveRow != null)
            {
                if (dgridChildren.ActiveRow.VisibleIndex == dgridChildren.Rows.Count - 1)
                {
                    tabctrlEmployees.SelectedTab = tabPageDuties;
                    dgridAccounts.Focus();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Moves Tab flow out of the children grid at its edges instead of letting the grid wrap or
        /// stay inside itself.
        /// </summary>
        private void TabOrder_dgridChildren(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            if (e.UltraGridAction == UltraGridAction.NextCell)
            {
                // A next-cell action from the Notes column of the template add row is the end of
                // the forward Tab order, so focus passes to the duties tab and the grid action is
                // cancelled.
                if (dgridChildren.ActiveRow.IsAddRow && dgridChildren.ActiveCell.Column.Key == boEmployeesLogic.ColumnChildrenNotes)
                {
                    tabctrlEmployees.SelectedTab = tabPageDuties;
                    e.Cancel = true;
                    return;
                }
            }
            else if (e.UltraGridAction == UltraGridAction.PrevCell && dgridChildren.ActiveRow != null)
            {
                // A previous-cell action on the last row (with three rows, visible index 2) also
                // switches to the duties tab and cancels the grid's own move.
                if (dgridChildren.ActiveRow.VisibleIndex == dgridChildren.Rows.Count - 1)
                {
                    tabctrlEmployees.SelectedTab = tabPageDuties;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Treats Tab or keypad plus in the withholding code combo as a jump to the entry date on
        /// the employer tab. SuppressKeyPress keeps the key from being processed by the combo
        /// itself.
        /// </summary>
        private void cmbWithHoldCode_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Tab && !e.Shift && !e.Control) || (e.KeyCode == Keys.Add))
            {
                e.SuppressKeyPress = true;
                tabctrlEmployees.SelectedTab = tabpageEmployer;
                // Processes pending messages so the newly selected tab page is shown before Focus
                // is called. A control on a page that is not yet visible cannot take focus.
                Application.DoEvents();
                tbxEntryDate.Focus();
                // Selecting the whole text lets typing replace the existing entry date.
                tbxEntryDate.SelectAll();
            }
        }

        /// <summary>
        /// With IsInputKey false, Tab and keypad plus are handled by the form as navigation keys
        /// rather than being consumed by the notes text box.
        /// </summary>
        private void TabOrder_tbxCertificateNotes(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.KeyCode == Keys.Tab && !e.Shift && !e.Control) || (e.KeyCode == Keys.Add))
            {
                e.IsInputKey = false;
            }
        }

        #endregion

        #region ToolStripButtons

        /// <summary>
        /// Enables the shell's edit, add and print buttons, but only Delete and AddNew get handlers
        /// here. Each call adds another Click subscription, so calling this twice would make one
        /// click run its handler twice.
        /// </summary>
        private void Init_ToolStripButtons()
        {
            oShellWindow.ToolStripEditDelete.Enabled = true;
            oShellWindow.ToolStripEditDelete.Click += DefaultToolStripEditDelete_Click;
            oShellWindow.ToolStripBindingAddNew.Enabled = true;
            oShellWindow.ToolStripBindingAddNew.Click += ToolStripBindingAddNew_Click;
            oShellWindow.ToolStripFilePrint.Enabled = true;
            oShellWindow.ToolStripFilePrintPreview.Enabled = true;
            oShellWindow.ToolStripFilePrintPdf.Enabled = true;
            oShellWindow.ToolStripFilePrintExcel.Enabled = true;
        }

        private void ToolStripBindingAddNew_Click(object sender, EventArgs e)
        {
            // Adding a new employee is left to the data browser, which owns the employee list.
            ctrDataBrowser.AddNewElement();
        }

        /// <summary>
        /// ShellWindow tool strip event
        /// </summary>
        private void DefaultToolStripEditDelete_Click(object sender, EventArgs e)
        {
            // The toolbar Delete always removes the employee record. Deleting rows inside a detail
            // grid goes through the context menu handler DataGridToolStripEditDelete_Click.
            DeleteEmployee();
        }

        #endregion

        #region DatasAndSetting

        //Datas
        private void SetTabCertificate()
        {
            //Employees_Certificate_Rental
            cbxCertificateRental.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesCertificateRental,
                                                        true));
            // The rental checkbox keeps its binding while hidden, so the column's value still
            // moves through the control.
            cbxCertificateRental.Hide();

            //Employees_Certificate_ChildrenCheque
            cbxChildrenCheque.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesChildrenCheques,
                                                        true));

            //Employees_Certificate_Expatriates
            cbxExpatriates.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesExpatriates,
                                                        true));

            //Employees_Certificate_Expense_Guidance52
            cbxExpenseGuidance52.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesExpenseGuidance52,
                                                        true));

            //Employees_Certificate_Expense_Regulation
            cbxExpenseRegulation.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesExpenseRegulation,
                                                        true));

            //Employees_Certificate_Expense_Regulation_Canton
            cmbExpenseRegulation.DataBindings.Add(new Binding(VALUE, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesExpenseRegulationCanton,
                                                        true));

            // Each canton combo gets its own list from Cantons.getCantons(false). The combo starts
            // disabled, and cbxExpenseRegulation_CheckedValueChanged enables it together with the
            // date box.
            cmbExpenseRegulation.DataSource = Cantons.getCantons(false);
            cmbExpenseRegulation.Enabled = false;

            //Employees_Certificate_Expense_Regulation_Date
            tbxExpenseRegulation.DataBindings.Add(new Binding(TEXT, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesExpenseRegulationDate,
                                                        true));

            // Disabled until the expense regulation checkbox is checked; its text is checked by
            // tabCertificate_tbxValidating.
            tbxExpenseRegulation.Enabled = false;

            //Employees_Certificate_Veichle_Regulation
            cbxVeichleRegulation.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesVeichleRegulation,
                                                        true));

            //Employees_Certificate_Veichle_Regulation_Canton
            cmbVeichleRegulation.DataBindings.Add(new Binding(VALUE, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesVeichleRegulationCanton,
                                                        true));

            cmbVeichleRegulation.DataSource = Cantons.getCantons(false);
            // Like the expense pair, the vehicle canton and date start disabled and follow
            // cbxVeichleRegulation.
            cmbVeichleRegulation.Enabled = false; 

            //Employees_Certificate_Veichle_Regulation_Date
            tbxVeichleRegulation.DataBindings.Add(new Binding(TEXT, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesVeichleRegulationDate,
                                                        true));

            tbxVeichleRegulation.Enabled = false;

            //Employees_Certificate_Veichle_Clarify
            cbxVeichleClarify.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesVeichleClarify,
                                                        true));

            //Employees_Certificate_Incomes_Aproved
            cbxIncomesApproved.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesIncomesApproved,
                                                        true));

            //Employees_Certificate_Incomes_Aproved_Canton
            cmbIncomesApproved.DataBindings.Add(new Binding(VALUE, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesIncomesApprovedCanton,
                                                        true));

            cmbIncomesApproved.DataSource = Cantons.getCantons(false);
            // The income approval canton and date start disabled and follow cbxIncomesApproved.
            cmbIncomesApproved.Enabled = false; 

            //Employees_Certificate_Incomes_Aproved_Date
            tbxIncomesApproved.DataBindings.Add(new Binding(TEXT, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesIncomesApprovedDate,
                                                        true));

            tbxIncomesApproved.Enabled = false;

            //Employees_Certificate_Relocation
            cbxRelocation.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesRelocation,
                                                        true));

            //Employees_Certificate_Relocation_Amount
            tbxRelocation.DataBindings.Add(new Binding(TEXT, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesRelocationAmount,
                                                        true));            

            // Enabled only while cbxRelocation is checked; this amount box has no validator in
            // this file.
            tbxRelocation.Enabled = false;

            //Employees_Certificate_Incomes_Other_Incomes
            cbxOtherIncomes.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesOtherIncomes,
                                                        true));

            //Employees_Certificate_Incomes_Other_Incomes_Interdiction
            cbxIncomesInterdiction.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesIncomesInterdiction,
                                                        true));

            //Employees_Certificate_Incomes_Other_Incomes_NotQuoted
            cbxIncomesNotQuotedOptions.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesIncomesNotQuoted,
                                                        true));

            //Employees_Certificate_Incomes_Other_Incomes_NotValuable
            cbxIncomesNotValuableOptions.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesIncomesNotValuable,
                                                        true));

            //Employees_Certificate_Incomes_Other_Incomes_Rights
            cbxIncomesRights.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesIncomesRights,
                                                        true));

            //Employees_Certificate_Incomes_ThirdParties
            cbxIncomesThirdParties.DataBindings.Add(new Binding(CHECKED, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesIncomesThirdParties,
                                                        true));

            //Employees_Certificate_Incomes_ThirdParties_Name
            tbxIncomesThirdParties.DataBindings.Add(new Binding(TEXT, oBindingSource,
                                                        boEmployeesLogic.ColumnEmployeesIncomesThirdPartiesName,
                                                        true));

            // Enabled only while cbxIncomesThirdParties is checked.
            tbxIncomesThirdParties.Enabled = false;

            //Events
            cbxExpenseRegulation.Click += cbxExpenseRegulation_Click;
            // Each of the three regulation checkboxes gets two handlers: Click fills an empty date
            // and canton, and CheckedValueChanged enables or disables the pair. Relocation, other
            // incomes and third parties use CheckedChanged only, with no prefill.
            cbxExpenseRegulation.CheckedValueChanged += cbxExpenseRegulation_CheckedValueChanged;
            cbxVeichleRegulation.CheckedValueChanged += cbxVeichleRegulation_CheckedValueChanged;
            cbxVeichleRegulation.Click += cbxVeichleRegulation_Click;
            cbxRelocation.CheckedChanged += cbxRelocation_CheckedChanged;
            cbxIncomesApproved.CheckedValueChanged += cbxIncomesApproved_CheckedValueChanged;
            cbxIncomesApproved.Click += cbxIncomesApproved_Click;
            cbxOtherIncomes.CheckedChanged += cbxOtherIncomes_CheckedChanged;
            cbxIncomesThirdParties.CheckedChanged += cbxIncomesThirdParties_CheckedChanged;

            // All three date boxes share one validator, which finds the bound column from the
            // sender's binding.
            tbxVeichleRegulation.Validating += tabCertificate_tbxValidating;
            tbxExpenseRegulation.Validating += tabCertificate_tbxValidating;
            tbxIncomesApproved.Validating += tabCertificate_tbxValidating;
        }

        /// <summary>
        /// Validates one certificate date box. An empty box sets its bound column to null. Other
        /// text is parsed with the de-CH culture and passed to
        /// CalculationHelper.DateTimeValidating. A rejected or unparsable date cancels validation,
        /// which keeps focus in the box.
        /// </summary>
        private void tabCertificate_tbxValidating(object sender, CancelEventArgs e)
        {
            CALLARELTextBox oTextbox = sender as CALLARELTextBox;

            // Accepts by default, so only the failing branches below hold focus.
            e.Cancel = false;
            try
            {
                // Only an exactly empty string counts as empty. Whitespace-only text goes to the
                // parse, fails and cancels.
                if (oTextbox.Text == String.Empty)
                {
                    // Uses the field name of the first binding. SetTabCertificate gives each of
                    // these boxes exactly one binding, so index 0 is its Text binding to the date
                    // column.
                    boEmployeesLogic.EmployeesSetValueNull(oTextbox.DataBindings[0].BindingMemberInfo.BindingField);
                    oTextbox.Text = String.Empty;
                }
                else
                {
                    // DateTime.Parse throws on text that is not a de-CH date. The exception is
                    // caught below and also cancels.
                    if (!CalculationHelper.DateTimeValidating(DateTime.Parse(oTextbox.Text, new CultureInfo("de-CH", true))))
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
                // Any exception, such as a parse failure or a sender that is not a
                // CALLARELTextBox, is treated as invalid input.
                e.Cancel = true;
            }
        }

        private void cbxRelocation_CheckedChanged(object sender, EventArgs e)
        {
            // The amount box can be edited only while relocation is checked. Unchecking disables
            // it but leaves its bound value unchanged.
            tbxRelocation.Enabled = cbxRelocation.Checked;
        }

        private void cbxIncomesThirdParties_CheckedChanged(object sender, EventArgs e)
        {
            tbxIncomesThirdParties.Enabled = cbxIncomesThirdParties.Checked;
        }

        private void cbxOtherIncomes_CheckedChanged(object sender, EventArgs e)
        {
            // The four sub-options of other incomes follow the parent checkbox's state.
            cbxIncomesInterdiction.Enabled = cbxOtherIncomes.Checked;
            cbxIncomesNotQuotedOptions.Enabled = cbxOtherIncomes.Checked;
            cbxIncomesNotValuableOptions.Enabled = cbxOtherIncomes.Checked;
            cbxIncomesRights.Enabled = cbxOtherIncomes.Checked;
        }

        //ExpenseRegulation
        private void cbxExpenseRegulation_Click(object sender, EventArgs e)
        {
            // Prefills only when the date box is empty, so a date already entered survives
            // unchecking and checking again. The checked state is not tested here, so a click that
            // clears the box also fills an empty date.
            if (tbxExpenseRegulation.Text.Trim() == String.Empty)
            {
                // Commits the checkbox's value to its binding before the date and canton are
                // written.
                cbxExpenseRegulation.UpdateData();
                // In a .NET custom format, "/" is replaced by the current culture's date
                // separator, so this text matches the culture of the running thread.
                tbxExpenseRegulation.Text = DateTime.Today.ToString("dd/MM/yyyy");
                // The canton defaults to the one returned by boEmployeesLogic.GetMandateCanton().
                cmbExpenseRegulation.SelectedValue = boEmployeesLogic.GetMandateCanton();
            }
        }

        private void cbxExpenseRegulation_CheckedValueChanged(object sender, EventArgs e)
        {
            if (cbxExpenseRegulation.Checked)
            {
                tbxExpenseRegulation.Enabled = true;
                cmbExpenseRegulation.Enabled = true;
            }
            else
            {
                tbxExpenseRegulation.Enabled = false;
                cmbExpenseRegulation.Enabled = false;
                // Of the three regulation checkboxes, only this one commits its value when it is
                // unchecked.
                cbxExpenseRegulation.UpdateData();
            }
        }

        //VeichleRegulation
        private void cbxVeichleRegulation_CheckedValueChanged(object sender, EventArgs e)
        {
            // Enables the vehicle date and canton only while the box is checked.
            if (cbxVeichleRegulation.Checked)
            {
                tbxVeichleRegulation.Enabled = true;
                cmbVeichleRegulation.Enabled = true;
            }
            else
            {
                tbxVeichleRegulation.Enabled = false;
                cmbVeichleRegulation.Enabled = false;
            }
        }

        private void cbxVeichleRegulation_Click(object sender, EventArgs e)
        {
            // Same prefill rule as the expense regulation: today's date and the mandate canton,
            // and only when the date box is empty.
            if (tbxVeichleRegulation.Text.Trim() == String.Empty)
            {
                cbxVeichleRegulation.UpdateData();
                tbxVeichleRegulation.Text = DateTime.Today.ToString("dd/MM/yyyy");
                cmbVeichleRegulation.SelectedValue = boEmployeesLogic.GetMandateCanton();
            }
        }

        //IncomesApproved
        private void cbxIncomesApproved_CheckedValueChanged(object sender, EventArgs e)
        {
            // Enables the approval date and canton only while the box is checked.
            if (cbxIncomesApproved.Checked)
            {
                tbxIncomesApproved.Enabled = true;
                cmbIncomesApproved.Enabled = true;
            }
            else
            {
                tbxIncomesApproved.Enabled = false;
                cmbIncomesApproved.Enabled = false;
            }
        }

        private void cbxIncomesApproved_Click(object sender, EventArgs e)
        {
            // Same empty-date prefill as the other regulation checkboxes.
            if (tbxIncomesApproved.Text.Trim() == String.Empty)
            {
                cbxIncomesApproved.UpdateData();
                tbxIncomesApproved.Text = DateTime.Today.ToString("dd/MM/yyyy");
                cmbIncomesApproved.SelectedValue = boEmployeesLogic.GetMandateCanton();
            }
        }

        #endregion

        #region ContextMenu

        /// <summary>
        /// Initialize context menu for datagrids
        /// </summary>
        private void Init_ContextMenu()
        {
            // One strip instance is built and shared by all five detail grids. Its Name and
            // TranslationParentName, the control's type name, let Translator find the item texts.
            cmsDatagrids = new CALLARELContextMenuStrip();
            cmsDatagrids.Name = "cmsDatagrids";
            cmsDatagrids.TranslationParentName = GetType().ToString();
            cmsDatagrids.Items.Add(cmsDatagrids.cmsItemAdd);
            cmsDatagrids.Items.Add(cmsDatagrids.cmsItemModify);
            cmsDatagrids.Items.Add(new ToolStripSeparator());
            cmsDatagrids.Items.Add(cmsDatagrids.cmsItemCopy);
            cmsDatagrids.Items.Add(cmsDatagrids.cmsItemPaste);
            cmsDatagrids.Items.Add(cmsDatagrids.cmsItemDelete);
            cmsDatagrids.Items.Add(new ToolStripSeparator());
            cmsDatagrids.Items.Add(cmsDatagrids.cmsItemSelectAll);

            // Item texts are translated into the mandate's language before the strip is attached.
            Translator.TranslateMenus(GetType().ToString(), cmsDatagrids.Items, Mandate.Language);

            // Because the grids share the strip, every handler below must work out which grid
            // opened it.
            dgridBancs.ContextMenuStrip = cmsDatagrids;
            dgridChildren.ContextMenuStrip = cmsDatagrids;
            dgridCostCenter.ContextMenuStrip = cmsDatagrids;
            dgridAccounts.ContextMenuStrip = cmsDatagrids;
            dgridEvents.ContextMenuStrip = cmsDatagrids;

            cmsDatagrids.Opening += cmsDatagrids_Opening;
            cmsDatagrids.cmsItemAdd.Click += cmsItemAdd_Click;
            cmsDatagrids.cmsItemModify.Click += cmsItemModify_Click;
            cmsDatagrids.cmsItemCopy.Click += cmsItemCopy_Click;
            cmsDatagrids.cmsItemPaste.Click += cmsItemPaste_Click;
            // Delete does not use SourceControl. It goes to DataGridToolStripEditDelete_Click,
            // which chooses the grid by focus, so the Focus calls in cmsDatagrids_Opening decide
            // its target.
            cmsDatagrids.cmsItemDelete.Click += DataGridToolStripEditDelete_Click;
            cmsDatagrids.cmsItemSelectAll.Click += cmsItemSelectAll_Click;
        }

        /// <summary>
        /// Modify replays an Enter key press into the grid's own KeyDown handler.
        /// SourceControl.Name is compared directly, with no parent walk, so the branches match only
        /// when the grid itself opened the menu.
        /// </summary>
        private void cmsItemModify_Click(object sender, EventArgs e)
        {
            if (cmsDatagrids.SourceControl.Name == dgridBancs.Name)
            {
                dgridBancs_KeyDown(dgridAccounts, new KeyEventArgs(Keys.Enter));
            }
            if (cmsDatagrids.SourceControl.Name == dgridEvents.Name)
            {
                dgridEvents_KeyDown(dgridEvents, new KeyEventArgs(Keys.Enter));
            }
        }

        private void cmsItemPaste_Click(object sender, EventArgs e)
        {
            // Paste from container control to focused sub-control
            oShellWindow.EditPaste_Click(sender, e);
        }

        /// <summary>
        /// Copy to the parent container control
        /// </summary>
        private void cmsItemCopy_Click(object sender, EventArgs e)
        {
            // Copy is delegated to the shell window, which works on the focused control.
            oShellWindow.EditCopy_Click(sender, e);
        }

        /// <summary>
        /// Select all is also handled by the shell for the focused control.
        /// </summary>
        private void cmsItemSelectAll_Click(object sender, EventArgs e)
        {
            // Select all from container control of focused sub-control
            oShellWindow.EditSelectAll_Click(sender, e);
        }

        /// <summary>
        /// Contextmenu strip add
        /// </summary>
        private void cmsItemAdd_Click(object sender, EventArgs e)
        {
            // SourceControl can be a child control inside a grid, so the loop climbs the Parent
            // chain to the first control whose exact type is CALLARELDataGrid_Infragistics. If it
            // reaches the top without one, nothing happens.
            Control oControl = cmsDatagrids.SourceControl;

            while (oControl.GetType() != typeof(CALLARELDataGrid_Infragistics))
            {
                oControl = oControl.Parent;

                if (oControl == null)
                {
                    return;
                }
            }

            // Children are added inline. The template add row is activated, the Name cell made
            // active and edit mode started, so the user can type immediately.
            if (oControl.Name == dgridChildren.Name)
            {
                dgridChildren.Rows.TemplateAddRow.Activate();
                dgridChildren.ActiveRow.Cells[boEmployeesLogic.ColumnChildrenName].Activate();
                dgridChildren.PerformAction(UltraGridAction.EnterEditMode);
            }

            if (oControl.Name == dgridEvents.Name)
            {
                // The events and bank grids reuse their Insert key handling. Cost centres and
                // accounts open their add browsers instead.
                dgridEvents_KeyDown(dgridEvents, new KeyEventArgs(Keys.Insert));
            }
            if (oControl.Name == dgridCostCenter.Name)
            {
                oCostCenterAddBrowser.Show();
            }
            if (oControl.Name == dgridAccounts.Name)
            {
                oAccountsAddBrowser.Show();
            }
            if (oControl.Name == dgridBancs.Name)
            {
                dgridBancs_KeyDown(dgridBancs, new KeyEventArgs(Keys.Insert));
            }
        }

        /// <summary>
        /// Contextmenu strip selecting event
        /// </summary>
        private void cmsDatagrids_Opening(object sender, CancelEventArgs e)
        {
            // Uses the same parent walk as cmsItemAdd_Click. Leaving edit mode first commits a
            // pending cell edit before any menu item acts.
            Control oControl = cmsDatagrids.SourceControl;

            while (oControl.GetType() != typeof(CALLARELDataGrid_Infragistics))
            {
                oControl = oControl.Parent;

                if (oControl == null)
                {
                    return;
                }

            }

            ((CALLARELDataGrid_Infragistics)oControl).PerformAction(UltraGridAction.ExitEditMode);
            // Items are reset to enabled on every opening because the strip is shared and an
            // earlier grid may have disabled them.
            try
            {
                cmsDatagrids.cmsItemCopy.Enabled = true;
                cmsDatagrids.cmsItemCut.Enabled = true;
                cmsDatagrids.cmsItemDelete.Enabled = true;
                cmsDatagrids.cmsItemModify.Enabled = true;
                // Modify is hidden for children, cost centres and accounts, and shown for events
                // and bank accounts, which have an Enter-key edit path.
                if (oControl.Name == dgridChildren.Name)
                {
                    cmsDatagrids.cmsItemModify.Visible = false;
                    dgridChildren.Focus();
                }
                if (oControl.Name == dgridEvents.Name)
                {
                    cmsDatagrids.cmsItemModify.Visible = true;
                    // Only the first selected row is checked. If three rows are selected and the
                    // first is editable, the items stay enabled whatever the others allow.
                    if (dgridEvents.Selected.Rows.Count > 0)
                    {
                        if (dgridEvents.Selected.Rows[0].ListObject != null)
                        {
                            if (!boEmployeesLogic.EventsCanEditRow((dgridEvents.Selected.Rows[0].ListObject as DataRowView).Row))
                            {
                                cmsDatagrids.cmsItemCopy.Enabled = false;
                                cmsDatagrids.cmsItemCut.Enabled = false;
                                cmsDatagrids.cmsItemDelete.Enabled = false;
                                cmsDatagrids.cmsItemModify.Enabled = false;
                            }
                        }
                    }
                    // Giving the grid focus makes DataGridToolStripEditDelete_Click, which tests
                    // Focused, delete from the grid that opened the menu.
                    dgridEvents.Focus();
                }
                if (oControl.Name == dgridCostCenter.Name)
                {
                    cmsDatagrids.cmsItemModify.Visible = false;
                    dgridCostCenter.Focus();
                }
                if (oControl.Name == dgridAccounts.Name)
                {
                    cmsDatagrids.cmsItemModify.Visible = false;
                    dgridAccounts.Focus();
                }
                if (oControl.Name == dgridBancs.Name)
                {
                    cmsDatagrids.cmsItemModify.Visible = true;
                    dgridBancs.Focus();
                }
            }
            catch
            {
                //some grid may not be contain any data
            }
        }

        /// <summary>
        /// Contextmenu strip opening event of employee list datagrid
        /// </summary>
        private void ContextMenuStripDataGrid_Opening(object sender, CancelEventArgs e)
        {
            // Copy, cut and delete are disabled when the active row of the employee list is the
            // filter row or is not selected. Otherwise, including when no row is active, they are
            // enabled.
            if (ctrDataBrowser.dgridDataGridView.ActiveRow != null)
            {
                if (ctrDataBrowser.dgridDataGridView.ActiveRow.IsFilterRow ||
                    !ctrDataBrowser.dgridDataGridView.ActiveRow.Selected)
                {
                    ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = false;
                    ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCut.Enabled = false;
                    ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = false;
                    return;
                }
            }

            ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = true;
            ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCut.Enabled = true;
            ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = true;
        }

        /// <summary>
        /// delete item menu event
        /// </summary>
        private void DataGridToolStripEditDelete_Click(object sender, EventArgs e)
        {
            // Chooses the grid by focus, in the order cost centre, accounts, events, bank,
            // children. Events use their own deletion routine and return early. If no listed grid
            // has focus, nothing is deleted.
            CALLARELDataGrid_Infragistics oDataGrid = null;
            if (dgridCostCenter.Focused)
            {
                oDataGrid = dgridCostCenter;
            }
            else if (dgridAccounts.Focused)
            {
                oDataGrid = dgridAccounts;
            }
            else if (dgridEvents.Focused)
            {
                dgridEvents_DeleteSelectedRows();
                return;
            }
            else if (dgridBancs.Focused)
            {
                oDataGrid = dgridBancs;
            }
            else if (dgridChildren.Focused)
            {
                oDataGrid = dgridChildren;
            }
            // Passing false to DeleteSelectedRows suppresses the grid's confirmation prompt.
            if (oDataGrid != null)
            {
                ((UltraGrid)oDataGrid).DeleteSelectedRows(false);
            }
        }

        #endregion

    }

    #endregion
}
