/*
 * Sets up and handles two detail grids of the employee editor: a children grid edited inline, and
 * a bank grid whose rows are read-only and edited in an EmployeesBancDetail popup. Each Init
 * method binds its grid to data from boEmployeesLogic, hides every column, then shows and
 * configures a fixed set and wires the event handlers. Copy and paste go through buffers kept by
 * boEmployeesLogic: BeforePerformCopy fills the buffer from the selected rows, and
 * BeforePerformPaste asks the logic to paste and raises the apply-button event when changes exist.
 * For bank rows, Return, double-click, Insert or selecting the add row all go through
 * dgridBancs_KeyDown, which opens the popup and then refills the display-only account column.
 * Entering any of the listed grids makes the shell window's Delete tool act on the grid, and
 * leaving it restores the default delete handler.
 */
using System;
using System.Data;
using System.ComponentModel;

using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;

using CALLAREL.Library;
using CALLAREL.Library.Controls;
using static CALLAREL.Library.Globals;
using CALLAREL.Library.Potpourri;

using CALLAREL.SalaryLogic;
using CALLAREL.SalaryLogic.Master;

using CALLAREL.Constants;

namespace CALLAREL.SalaryGUI.Master
{
    public partial class EmployeesControl : CALLAREL.Library.Controls.CALLARELDataDetailControl
    {
#region dataGrid Event-Handling

        private void DataGrid_Enter(object sender, System.EventArgs e)
        {
            // Subscribes the grid delete handler and unsubscribes the default one; Leave reverses
            // this. Removal works with a new delegate instance because delegates compare equal by
            // target and method.
            oShellWindow.ToolStripEditDelete.Click += new System.EventHandler(DataGridToolStripEditDelete_Click);
            oShellWindow.ToolStripEditDelete.Click -= new System.EventHandler(DefaultToolStripEditDelete_Click);
            // Each grid that has rows gets its first row activated, so Delete and Return have a
            // row to act on; the children grid's row is only activated, not selected.
            if (sender == this.dgridBancs && dgridBancs.Rows.Count > 0)
            {
                dgridBancs.Rows[0].Selected = true;
                dgridBancs.Rows[0].Activate();
            }
            if (sender == this.dgridChildren && dgridChildren.Rows.Count > 0)
            {
                dgridChildren.Rows[0].Activate();
            }
            if (sender == this.dgridEvents && dgridEvents.Rows.Count > 0)
            {
                dgridEvents.Rows[0].Selected = true;
                dgridEvents.Rows[0].Activate();
            }
            if (sender == this.dgridAccounts && dgridAccounts.Rows.Count > 0)
            {
                dgridAccounts.Rows[0].Selected = true;
                dgridAccounts.Rows[0].Activate();
            }
            if (sender == this.dgridCostCenter && dgridCostCenter.Rows.Count > 0)
            {
                dgridCostCenter.Rows[0].Selected = true;
                dgridCostCenter.Rows[0].Activate();
            }
        }

        private void DataGrid_Leave(object sender, System.EventArgs e)
        {
            // Reverses the swap made in DataGrid_Enter, so the shell's Delete tool goes back to
            // its default handler once focus leaves the grid.
            oShellWindow.ToolStripEditDelete.Click -= new System.EventHandler(DataGridToolStripEditDelete_Click);
            oShellWindow.ToolStripEditDelete.Click += new System.EventHandler(DefaultToolStripEditDelete_Click);
        }  
          
#endregion

#region Children-DataGrid

        private void Init_dgridChildren()
        {
            dgridChildren.SetHeadersForDetailPane();
            dgridChildren.InitializeAppearances();

            // The grid is bound straight to the children DataTable, so inline edits change the
            // logic object's data.
            dgridChildren.DataSource = boEmployeesLogic.ChildrenGetDataTable();

            dgridChildren.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            // Extended selection lets the user select several rows, and
            // dgridChildren_BeforePerformCopy copies them all.
            dgridChildren.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            // The fixed add row on top is the TemplateAddRow that dgridChildren_BeforeRowInsert
            // prefills with default values.
            dgridChildren.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
            dgridChildren.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            dgridChildren.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            dgridChildren.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            dgridChildren.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            dgridChildren.DisplayLayout.Override.ActiveRowAppearance = null;
            // With NextCell, Tab moves from cell to cell inside the grid instead of leaving it.
            dgridChildren.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            // Every column is hidden first, so only the four columns set up below are shown; any
            // other column in the table stays hidden.
            foreach (UltraGridColumn oCol in dgridChildren.DisplayLayout.Bands[0].Columns)
            {
                oCol.Hidden = true;
            }

            // =============== name  =========
            UltraGridColumn name = dgridChildren.DisplayLayout.Bands[0].Columns[boEmployeesLogic.ColumnChildrenName];
            {
                name.Hidden = false;
                // VisiblePosition values 0 to 3 fix the order: name, birthday, expiry, notes.
                name.Header.VisiblePosition = 0;
                name.Width = 75;
                name.CellClickAction = CellClickAction.EditAndSelectText;
                name.CellActivation = Activation.AllowEdit;
            }
            // =============== birthday  =========
            UltraGridColumn birthday = dgridChildren.DisplayLayout.Bands[0].Columns[boEmployeesLogic.ColumnChildrenBirthday];
            {
                birthday.Hidden = false;
                birthday.Header.VisiblePosition = 1;
                birthday.Width = 80;
                // A blank prompt character makes an empty date mask show spaces instead of the
                // default placeholder characters.
                birthday.PromptChar = ' ';
                birthday.CellClickAction = CellClickAction.EditAndSelectText;
                birthday.CellActivation = Activation.AllowEdit;
                // Dates are typed into a masked cell; this style has no calendar drop-down.
                birthday.Style = ColumnStyle.DateWithoutDropDown;
            }
            // =============== expiry date =========
            UltraGridColumn expiry = dgridChildren.DisplayLayout.Bands[0].Columns[boEmployeesLogic.ColumnChildrenExpiry];
            {
                expiry.Hidden = false;
                expiry.Header.VisiblePosition = 2;
                expiry.PromptChar = ' ';
                expiry.Width = 80;
                expiry.CellClickAction = CellClickAction.EditAndSelectText;
                expiry.CellActivation = Activation.AllowEdit;
                expiry.Style = ColumnStyle.DateWithoutDropDown;
            }
            // =============== notes =========
            UltraGridColumn notes = dgridChildren.DisplayLayout.Bands[0].Columns[boEmployeesLogic.ColumnChildrenNotes];
            {
                notes.Hidden = false;
                notes.Header.VisiblePosition = 3;
                notes.Width = 75;
                notes.CellClickAction = CellClickAction.EditAndSelectText;
                notes.CellActivation = Activation.AllowEdit;
            }

            // Hooked before PerformLayout so that new rows already get their defaults from the
            // logic layer.
            dgridChildren.BeforeRowInsert += new BeforeRowInsertEventHandler(dgridChildren_BeforeRowInsert);
    
            dgridChildren.PerformLayout();
            dgridChildren.Enter += new EventHandler(DataGrid_Enter);
            dgridChildren.Leave += new EventHandler(DataGrid_Leave);
            this.dgridChildren.BeforePerformCopy += new System.ComponentModel.CancelEventHandler(this.dgridChildren_BeforePerformCopy);
            this.dgridChildren.BeforePerformPaste += new System.ComponentModel.CancelEventHandler(this.dgridChildren_BeforePerformPaste);
        }

        /// <summary>
        /// Lets the logic object paste its copy buffer; e.Cancel is never set here. The
        /// apply-button event is raised only if the paste produced changes.
        /// </summary>
        private void dgridChildren_BeforePerformPaste(object sender, CancelEventArgs e)
        {
            boEmployeesLogic.ChildrenPaste();
            if (boEmployeesLogic.HasChanges())
            {
                base.ApplyButtonEvent(dgridChildren, null);
            }
        }

        private void dgridChildren_BeforePerformCopy(object sender, CancelEventArgs e)
        {
            // With nothing selected the method returns early, so the previous copy buffer is kept
            // instead of being cleared.
            if (dgridChildren.Selected.Rows.Count <= 0)
            {
                return;

            }
            boEmployeesLogic.ChildrenCopyClear();
            foreach (UltraGridRow oRow in dgridChildren.Selected.Rows)
            {
                // ListObject is the bound row object. The logic layer receives one call per
                // selected row, after the buffer is cleared.
                boEmployeesLogic.ChildrenCopyAddRow(oRow.ListObject);
            }
        }

        private void dgridChildren_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            // Gets a row of defaults from the logic layer and copies it cell by cell into the add
            // row by column key. Every grid column key must exist in that row, or the indexer
            // throws.
            DataRow newRow = boEmployeesLogic.ChildrenGetRowEmpty();
            foreach (UltraGridCell oCell in dgridChildren.Rows.TemplateAddRow.Cells)
            {
                oCell.Value = newRow[oCell.Column.Key];
            }
        }  

#endregion
        
#region Bancs

        private void Init_Bancs()
        {
            // One popup is created per Init and reused for every bank row; it shares the same
            // logic object, so its edits reach the same data.
            oBancPopup = new EmployeesBancDetail(boEmployeesLogic);

            dgridBancs.SetHeadersForDetailPane();
            dgridBancs.InitializeAppearances();

            dgridBancs.DataSource = boEmployeesLogic.BancsGetDataView();

            // ResizeAllColumns scales all columns to fill the grid, so the widths 90, 180, 75 and
            // 50 act as proportions rather than pixel sizes.
            dgridBancs.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            dgridBancs.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
            dgridBancs.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            dgridBancs.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            dgridBancs.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            dgridBancs.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            dgridBancs.DisplayLayout.Override.ActiveRowAppearance = null;
            // Tab leaves the grid after the last cell, because no cell here can be edited.
            dgridBancs.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;

            foreach (UltraGridColumn oCol in dgridBancs.DisplayLayout.Bands[0].Columns)
            {
                oCol.Hidden = true;
            }

            // =============== name  =========
            UltraGridColumn name = dgridBancs.DisplayLayout.Bands[0].Columns[boEmployeesLogic.ColumnBancsName];
            {
                name.Hidden = false;
                name.Header.VisiblePosition = 0;
                name.Width = 90;
                // RowSelect with NoEdit makes every bank cell read-only; the only way to change a
                // bank row is the popup opened from dgridBancs_KeyDown.
                name.CellClickAction = CellClickAction.RowSelect;
                name.CellActivation = Activation.NoEdit;
            }
            // =============== accountNo  =========
            UltraGridColumn columnAccount = dgridBancs.DisplayLayout.Bands[0].Columns.Add();
            {
                columnAccount.Hidden = false;
                columnAccount.Key = boEmployeesLogic.ColumnBancsAccountNumber;
                columnAccount.Header.VisiblePosition = 1;
                columnAccount.Width = 180;
                columnAccount.CellClickAction = CellClickAction.RowSelect;
                columnAccount.CellActivation = Activation.NoEdit;
            }

            // =============== methode  =========
            UltraGridColumn methode = dgridBancs.DisplayLayout.Bands[0].Columns[boEmployeesLogic.ColumnBancsMethod];
            {
                methode.Hidden = false;
                methode.Header.VisiblePosition = 2;
                methode.Width = 75;
                methode.CellClickAction = CellClickAction.RowSelect;
                methode.CellActivation = Activation.NoEdit;
                methode.Style = ColumnStyle.DropDownList;
                // The drop-down maps the stored "Key" value to text from the column named by
                // Mandate.Language, so the method is shown in the mandate's language.
                UltraDropDown oCombo = new Infragistics.Win.UltraWinGrid.UltraDropDown();
                {
                    oCombo.DisplayMember = Mandate.Language;
                    oCombo.ValueMember = "Key";
                    oCombo.DataSource = SalaryConstants.getRepartitionMethods();
                    CALLARELComboEditable.SetDropDownSingleColumn(oCombo.DisplayLayout, Mandate.Language);

                    // The drop-down width matches the column, so the list lines up with the cell.
                    oCombo.Width = methode.Width;
                }
                methode.ValueList = oCombo;
            }

            // =============== amount  =========
            UltraGridColumn columnAmount = dgridBancs.DisplayLayout.Bands[0].Columns[boEmployeesLogic.ColumnBancsAmount];
            {
                columnAmount.Hidden = false;
                columnAmount.Header.VisiblePosition = 3;
                columnAmount.CellClickAction = CellClickAction.RowSelect;
                columnAmount.CellActivation = Activation.NoEdit;
                // Shows amounts with group separators and two decimals, e.g. 1234.5 as 1,234.50;
                // the separators depend on the current culture.
                columnAmount.Format = "#,##0.00";
                columnAmount.Width = 50;
            }

            dgridBancs.DoubleClickCell +=new DoubleClickCellEventHandler(dgridBancs_DoubleClickCell);
            dgridBancs.BeforeSelectChange += new BeforeSelectChangeEventHandler(dgridBancs_BeforeSelectChange);
            dgridBancs.KeyDown += new System.Windows.Forms.KeyEventHandler(dgridBancs_KeyDown);
            dgridBancs.Enter += new EventHandler(DataGrid_Enter);
            dgridBancs.Leave += new EventHandler(DataGrid_Leave);
            this.dgridBancs.BeforePerformCopy += new System.ComponentModel.CancelEventHandler(this.dgridBancs_BeforePerformCopy);
            this.dgridBancs.BeforePerformPaste += new System.ComponentModel.CancelEventHandler(this.dgridBancs_BeforePerformPaste);
            dgridBancs.PerformLayout();
        }  

        /// <summary>
        /// After the logic layer pastes bank rows, all rows get their account text rebuilt, because
        /// pasted rows have no formatted account text yet.
        /// </summary>
        private void dgridBancs_BeforePerformPaste(object sender, CancelEventArgs e)
        {
            boEmployeesLogic.BancsPaste();
            dgridBancs_SetAccountColumn();
            if (boEmployeesLogic.HasChanges())
            {
                base.ApplyButtonEvent(dgridEvents, null);
            }

        }

        private void dgridBancs_BeforePerformCopy(object sender, CancelEventArgs e)
        {
            // With no row selected the method returns early and the bank copy buffer keeps its
            // previous content.
            if (dgridBancs.Selected.Rows.Count <= 0)
            {
                return;

            }
            boEmployeesLogic.BancsCopyClear();
            foreach (UltraGridRow oRow in dgridBancs.Selected.Rows)
            {
                boEmployeesLogic.BancsCopyAddRow(oRow.ListObject);
            }
        }

        private void dgridBancs_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Return:
                    // Return needs a selected row. If that row is the add row, control jumps to
                    // the Insert case, so creating a bank row always goes through the empty-row
                    // popup.
                    if (this.dgridBancs.Selected.Rows.Count <= 0)
                    {
                        return;
                    }
                    if (this.dgridBancs.Selected.Rows[0].IsAddRow)
                    {
                        goto case System.Windows.Forms.Keys.Insert;
                    }
                    try
                    {
                        // Opens the popup on the DataRow behind the selected DataRowView, then
                        // rebuilds that row's account text. It clears the selection and the active
                        // row and marks the key handled, so the grid does not process Return
                        // itself.
                        oBancPopup.ShowDialog(((DataRowView)this.dgridBancs.Selected.Rows[0].ListObject).Row);
                        dgridBancs_SetAccountColumn(dgridBancs.Selected.Rows[0]);
                        this.dgridBancs.ClearSelection();
                        this.dgridBancs.ActiveRow = null;
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    catch
                    {
                    }
                    // Any exception, for example a ListObject that is not a DataRowView, is
                    // swallowed; the key then stays unhandled and the selection is left as it was.
                    break;

                case System.Windows.Forms.Keys.Insert:
                    // Opens the popup with an empty row from the logic layer. The account text is
                    // then rebuilt for all rows, because the dialog may have added a row.
                    oBancPopup.ShowDialog(boEmployeesLogic.BancsGetRowEmpty());
                    dgridBancs_SetAccountColumn();
                    this.dgridBancs.ActiveRow = null;
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
            }
            // Runs after every key, including keys that match neither case, and raises the
            // apply-button event whenever the logic object reports changes.
            if (boEmployeesLogic.HasChanges())
            {
                base.ApplyButtonEvent(dgridBancs, null);
            }
        }

        private void dgridBancs_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            // Selecting the add row is cancelled and replaced by a simulated Insert key, so the
            // add row never stays selected and new banks are entered in the popup.
            if (e.NewSelections.Rows.Count > 0 && e.NewSelections.Rows[0].IsAddRow)
            {
                e.Cancel = true;
                this.dgridBancs_KeyDown(this.dgridBancs, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Insert));
            }
        }

        private void dgridBancs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // A double-click on any cell acts like Return: it edits the selected row, or creates a
            // bank row when the add row is selected.
            this.dgridBancs_KeyDown(this.dgridBancs, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
        }

        private void dgridBancs_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == boEmployeesLogic.ColumnBancsMethod)
            {
                // For the rest method the amount is set to zero and locked, so it cannot be
                // edited.
                if (e.Cell.Value.Equals(SalaryConstants.methodRest))
                {
                    e.Cell.Row.Cells[boEmployeesLogic.ColumnBancsAmount].Value = decimal.Zero;
                    e.Cell.Row.Cells[boEmployeesLogic.ColumnBancsAmount].Activation = Activation.NoEdit;
                }
                else if (e.Cell.Value.Equals(SalaryConstants.methodPercent))
                {
                    e.Cell.Row.Cells[boEmployeesLogic.ColumnBancsAmount].Value = decimal.Zero;
                    e.Cell.Row.Cells[boEmployeesLogic.ColumnBancsAmount].Activation = Activation.AllowEdit;
                    // For the percent method the amount becomes the share still free, where -1
                    // from the logic means nothing is allocated yet. E.g. 30 already allocated
                    // gives 100 - 30 = 70; -1 gives 100.
                    decimal amount = boEmployeesLogic.BancsCurrentAmountRepartition();
                    if (amount == -1)
                    {
                        e.Cell.Row.Cells[boEmployeesLogic.ColumnBancsAmount].Value = 100m;
                    }
                    else
                    {
                        e.Cell.Row.Cells[boEmployeesLogic.ColumnBancsAmount].Value = 100 - amount;
                    }
                }
                else
                {
                    // For any other method the amount cell is unlocked and keeps its current
                    // value.
                    e.Cell.Row.Cells[boEmployeesLogic.ColumnBancsAmount].Activation = Activation.AllowEdit;
                }
            }
        }

        /// <summary>
        /// posts account number or iban number to the account number column
        /// </summary>
        private void dgridBancs_SetAccountColumn()
        {
            // Rebuilds the account text for every row in dgridBancs.Rows, one row at a time.
            foreach (UltraGridRow iRow in dgridBancs.Rows)
            {
                this.dgridBancs_SetAccountColumn(iRow);
            }
        }

        /// <summary>
        /// posts account number or iban number to the account number column
        /// </summary>
        private void dgridBancs_SetAccountColumn(UltraGridRow pRow)
        {
            try
            {
                // The postal account takes priority over the IBAN, and each is trimmed before
                // CalculationHelper formats it for print. If both are blank, the account text is
                // cleared.
                if (pRow.Cells[boEmployeesLogic.ColumnBancsPostaAccount].Value.ToString().Trim() != string.Empty)
                {
                    pRow.Cells[boEmployeesLogic.ColumnBancsAccountNumber].Value = CalculationHelper.SetPostAccountForPaper(pRow.Cells[boEmployeesLogic.ColumnBancsPostaAccount].Value.ToString().Trim());
                }
                else if (pRow.Cells[boEmployeesLogic.ColumnBancsIBAN].Value.ToString().Trim() != string.Empty)
                {
                    pRow.Cells[boEmployeesLogic.ColumnBancsAccountNumber].Value = CalculationHelper.SetIBANforPaper(pRow.Cells[boEmployeesLogic.ColumnBancsIBAN].Value.ToString().Trim());
                }
                else
                {
                    pRow.Cells[boEmployeesLogic.ColumnBancsAccountNumber].Value = string.Empty;
                }
            }
            catch
            {
                // no message
            }
            // Commits pending cell changes to the data source. Because this runs once per row, the
            // all-rows overload commits once for every row.
            this.dgridBancs.UpdateData();
        }  
        
#endregion
    }
}
