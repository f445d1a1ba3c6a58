/*
 * Sets up two detail grids on the employee control: one lists wage types with a credit account, a
 * debit account and a percentage, and the other lists dated events with notes. Each Init method
 * binds its grid to data from boEmployeesLogic, hides every column, shows a fixed few in order,
 * and then attaches the handlers below. Wage types reach the accounts grid through
 * boEmployeesLogic.AccountsAdd, called from the add browser, from drag-and-drop or after a row
 * update. Events are added and edited only through the modal oEventsPopup. Copy and paste on both
 * grids go through the logic object's copy buffer, and changes are signalled by calling
 * ApplyButtonEvent with the grid as sender.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CALLAREL.Constants;
using CALLAREL.Library.Controls;

using CALLAREL.SalaryLogic.Master;
using CALLAREL.Library;
using CALLAREL.SalaryGUI;
using CALLAREL.SalaryLogicB1;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;


namespace CALLAREL.SalaryGUI.Master
{
	public partial class EmployeesControl : CALLARELDataDetailControl
	{
		#region Init Control

		#region Accounts

		/// <summary>
		/// Binds and configures the accounts grid, then creates oAccountsAddBrowser as its last
		/// step; the Insert key, drop, double-click and add-row handlers all rely on that browser.
		/// </summary>
		private void Init_dgridAccounts()
		{
			this.dgridAccounts.SetHeadersForDetailPane();
			this.dgridAccounts.InitializeAppearances();

			// The source is bound before any column is touched, because Bands[0].Columns is built
			// from the bound source and would not yet hold the columns looked up below.
			this.dgridAccounts.DataSource = this.boEmployeesLogic.AccountsGetDistribution();

			this.dgridAccounts.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			this.dgridAccounts.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
			this.dgridAccounts.DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinGroup;
			this.dgridAccounts.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
			this.dgridAccounts.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
			this.dgridAccounts.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
			this.dgridAccounts.DisplayLayout.Override.ActiveRowAppearance = null;

			// Enable TAB-Taste
			this.dgridAccounts.DisplayLayout.TabNavigation = TabNavigation.NextControl; 

			// setup columns
			foreach(UltraGridColumn c in this.dgridAccounts.DisplayLayout.Bands[0].Columns) c.Hidden = true;
			// Every column was hidden just above, so only the five set up here are visible, at
			// VisiblePosition 0 to 4. Wage type number and description are read-only and select
			// the whole row on click, while credit, debit and percentage are editable cells and
			// tab stops.
			UltraGridColumn c1;

            c1 = this.dgridAccounts.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnAccountsWTNumber];
			c1.Hidden = false;
			c1.Header.VisiblePosition = 0;
			c1.Width = 40;
			c1.CellClickAction = CellClickAction.RowSelect;
			c1.CellActivation = Activation.NoEdit;

            c1 = this.dgridAccounts.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnAccountsWTDescritpion];
			c1.Hidden = false;
			c1.Header.VisiblePosition = 1;
			c1.Width = 150;
			c1.CellClickAction = CellClickAction.RowSelect;
			c1.CellActivation = Activation.NoEdit;

            c1 = this.dgridAccounts.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnAccountsCredit];
			c1.Hidden = false;
			c1.Header.VisiblePosition = 2;
			c1.Width = 80;
			c1.CellClickAction = CellClickAction.CellSelect;
			c1.CellActivation = Activation.AllowEdit;
			c1.TabStop = true;

            c1 = this.dgridAccounts.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnAccountsDebit];
			c1.Hidden = false;
			c1.Header.VisiblePosition = 3;
			c1.Width = 80;
			c1.CellClickAction = CellClickAction.CellSelect;
			c1.CellActivation = Activation.AllowEdit;
			c1.TabStop = true;

            c1 = this.dgridAccounts.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnAccountsPercentage];
			c1.Hidden = false;
			c1.Header.VisiblePosition = 4;
			c1.Width = 80;
			c1.CellClickAction = CellClickAction.CellSelect;
			c1.CellActivation = Activation.AllowEdit;
			c1.TabStop = true;
			// Shows four decimals, so a stored 12.5 appears as 12.5000.
			c1.Format = "0.0000";
			            
            
			// The account drop-down is attached only for the SAP_B1 type when the mandate ID is
			// not "0999", or for the KOB type; in all other cases credit and debit stay plain
			// editable cells.
			if ((Globals.ApplicationType == General.ApplicationType.SAP_B1 && Globals.Mandate.MandateID.Trim() != "0999".Trim()) ||  // B1
					Globals.ApplicationType == General.ApplicationType.KOB)	// KOB
			{
				// A single UltraDropDown serves as the value list for both the credit and the
				// debit column, so both offer the same accounts; its width is set to each column's
				// width as it is attached.
				UltraDropDown ddlDefinition = new UltraDropDown();

				if(Globals.ApplicationType == General.ApplicationType.SAP_B1)
				{
					// The cell stores the account code from ValueMember and shows the
					// DisplayMember text.
					ddlDefinition.DisplayMember = B1Helper.DisplayValueColumnName;
					ddlDefinition.ValueMember = B1Helper.AccountCodeColumnName;
					ddlDefinition.DataSource = B1Helper.GetB1FianancialAccounts();
					
				}
				if(Globals.ApplicationType == General.ApplicationType.KOB)
				{
					ddlDefinition.DisplayMember = Library.Potpourri.SCSVOHelper.DisplayValueColumname;
					ddlDefinition.ValueMember = Library.Potpourri.SCSVOHelper.AccNumberColumname;
					ddlDefinition.DataSource = Library.Potpourri.SCSVOHelper.GetFinancialAccounts(Globals.Mandate.SCSVO_FIDataPath, Globals.Mandate.ExternalDBName);
				}
				
				CALLARELComboEditable.SetDropDownSingleColumn(ddlDefinition.DisplayLayout, B1Helper.DisplayValueColumnName);
				ddlDefinition.Width = 0;
				// Sorts the drop-down list ascending by its display column.
				ddlDefinition.DisplayLayout.Bands[0].Columns[ddlDefinition.DisplayMember].SortIndicator = SortIndicator.Ascending;

				c1 = this.dgridAccounts.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnAccountsCredit];
				c1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
				ddlDefinition.Width = c1.Width;
				c1.ValueList = ddlDefinition;
				c1.CellActivation = Activation.AllowEdit;

				c1 = this.dgridAccounts.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnAccountsDebit];
				c1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
				ddlDefinition.Width = c1.Width;
				c1.ValueList = ddlDefinition;

                // Registered only in this branch, because the handler casts the cell's ValueList
                // to UltraDropDown, which exists only when the drop-down was attached.
                this.dgridAccounts.BeforeCellListDropDown += new CancelableCellEventHandler(this.dgridAccounts_BeforeCellListDropDown);
			}

            this.dgridAccounts.AfterRowUpdate += new RowEventHandler(this.dgridAccounts_AfterRowUpdate);

            this.dgridAccounts.BeforeSelectChange += new BeforeSelectChangeEventHandler(this.dgridAccounts_BeforeSelectChange);
            this.dgridAccounts.KeyDown += new KeyEventHandler(this.dgridAccounts_KeyDown);

            // Drag'n'drop of wage types
            this.dgridAccounts.AllowDrop = true;
            this.dgridAccounts.DragEnter += new DragEventHandler(this.dgridAccounts_DragEnter);
            this.dgridAccounts.DragDrop += new DragEventHandler(this.dgridAccounts_DragDrop);

            this.dgridAccounts.Enter += new System.EventHandler(this.DataGrid_Enter);
            this.dgridAccounts.Leave += new System.EventHandler(this.DataGrid_Leave);

            this.dgridAccounts.BeforePerformAction += new BeforeUltraGridPerformActionEventHandler(this.dgridAccounts_BeforePerformAction);
            this.dgridAccounts.AfterPerformAction += new AfterUltraGridPerformActionEventHandler(dgridAccounts_AfterPerformAction);
            dgridAccounts.BeforePerformCopy += new System.ComponentModel.CancelEventHandler(dgridAccounts_BeforePerformCopy);
            dgridAccounts.BeforePerformPaste += new System.ComponentModel.CancelEventHandler(dgridAccounts_BeforePerformPaste);

            this.dgridAccounts.PerformLayout();

			// Setup AddBrowser for Wage types
			this.Init_AddBrowserForAccounts();
		}

        #region Event Handling

        /// <summary>
        /// Once a row is committed, its wage type id goes to AccountsAdd. If the cell value cannot
        /// be unboxed to int, the exception is caught and nothing is added.
        /// </summary>
        private void dgridAccounts_AfterRowUpdate(object sender, RowEventArgs e)
        {
            try
            {
                this.boEmployeesLogic.AccountsAdd((int)e.Row.Cells[this.boEmployeesLogic.ColumnAccountsWTId].Value);
            }
            catch (Exception) { }
        }
        

		/// <summary>
		/// After a row is appended, if the active row is still the add-row template, the active row
		/// is cleared and focus moves to the cost center grid, so the user is not left in the
		/// template row.
		/// </summary>
		private void dgridAccounts_AfterPerformAction( object sender, AfterUltraGridPerformActionEventArgs e )
		{
			if((e.UltraGridAction == UltraGridAction.AppendRow)  
				&& this.dgridAccounts.ActiveRow.IsAddRow )
			{
				this.dgridAccounts.ActiveRow = null;
				this.dgridCostCenter.Focus();
			}
		}


		/// <summary>
		/// The paste reads rows from the copy buffer that BeforePerformCopy filled, and the apply
		/// button is signalled only if the paste produced changes in the logic object.
		/// </summary>
		private void dgridAccounts_BeforePerformPaste(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.boEmployeesLogic.AccountsPaste();
			if(this.boEmployeesLogic.HasChanges())
				this.ApplyButtonEvent(this.dgridAccounts, null);
		}


		/// <summary>
		/// Fill CopyClipboard
		/// </summary>
		private void dgridAccounts_BeforePerformCopy(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// When nothing is selected, the method returns before the buffer is cleared, so a
			// later paste still uses the rows copied earlier.
			if(this.dgridAccounts.Selected.Rows.Count == 0)
				return;

			this.boEmployeesLogic.AccountsCopyClear();
			foreach(UltraGridRow row in this.dgridAccounts.Selected.Rows)
				boEmployeesLogic.AccountsCopyAddRow(row.ListObject);
		}


		/// <summary>
		///	Switch focus form datagrid accounts to datagrid cost center distribution
		///	Case: Back-Tab
		/// </summary>
		private void dgridAccounts_BeforePerformAction( object sender, BeforeUltraGridPerformActionEventArgs e )
		{
			// On Shift+Tab the grid's own action is cancelled. With no rows, focus moves to the
			// cost center grid; otherwise the cell named by ColumnCostCenterPercentage in the
			// active row is activated and put into edit mode.
			if( e.UltraGridAction == UltraGridAction.PrevCellByTab )
			{	
				if( this.dgridAccounts.Rows.Count == 0 )
				{
					e.Cancel = true;
					this.dgridCostCenter.Focus();
				}
				else
				{
					e.Cancel = true;
					this.dgridAccounts.ActiveRow.Cells[this.boEmployeesLogic.ColumnCostCenterPercentage].Activate();
					this.dgridAccounts.PerformAction(UltraGridAction.EnterEditMode);
				}
			}
		}


		/// <summary>
		/// Drop a new wage type for account distribution
		/// </summary>
		private void dgridAccounts_DragDrop(object sender, DragEventArgs e)
		{
            // The drag data is read as a SelectedRowsCollection and only its first row is used. If
            // the data is missing or lacks the wage type id cell, the access inside the try throws
            // and the drop is ignored.
            SelectedRowsCollection rows = (SelectedRowsCollection)(e.Data.GetData(typeof(SelectedRowsCollection)));
			try
			{
                this.boEmployeesLogic.AccountsAdd((int)rows[0].Cells[this.boEmployeesLogic.ColumnAccountsWTId].Value);
				// The browser is hidden and the change is signalled only after AccountsAdd
				// succeeds; if it throws, the browser stays open.
				this.oAccountsAddBrowser.Hide();
				this.ApplyButtonEvent(this.dgridAccounts, null);
			}
            catch (Exception) {}
		}


		/// <summary>
		/// Drag - Wage type
		/// </summary>
		private void dgridAccounts_DragEnter(object sender, DragEventArgs e)
		{
            SelectedRowsCollection rows = (SelectedRowsCollection)(e.Data.GetData(typeof(SelectedRowsCollection)));
			try
			{
                // The id is read only to test the drag data; when the read succeeds the drop is
                // allowed, and when it fails the cursor shows that no drop is possible.
                int iWTId = (int)rows[0].Cells[this.boEmployeesLogic.ColumnAccountsWTId].Value;
				e.Effect = DragDropEffects.All;
			}
            catch (Exception) { e.Effect = DragDropEffects.None; }
		}

    
        private void dgridAccounts_KeyDown(object sender, KeyEventArgs e)
        {
            // Insert opens the wage type browser instead of letting the grid add a row itself.
            if (e.KeyCode == Keys.Insert)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                this.oAccountsAddBrowser.Show();
            }
        }


        private void dgridAccounts_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            // Clicking the template may select either a cell or a row, so both cases are checked.
            // Either way the selection is cancelled, the active row is cleared and the browser
            // opens, so the template row is never edited directly.
            if (e.NewSelections.Cells.Count > 0 && e.NewSelections.Cells[0].Row.IsAddRow)
            {
                e.Cancel = true;
                this.dgridAccounts.ActiveRow = null;

                this.oAccountsAddBrowser.Show();
            }

            if (e.NewSelections.Rows.Count > 0 && e.NewSelections.Rows[0].IsAddRow)
            {
                e.Cancel = true;
                this.dgridAccounts.ActiveRow = null;

                this.oAccountsAddBrowser.Show();
            }
        }


		private void dgridAccounts_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
		{
			(
				(e.Cell.Column.ValueList as UltraDropDown)
					.DisplayLayout.Bands[0].Columns[B1Helper.DisplayValueColumnName] as UltraGridColumn
				).MinWidth = e.Cell.Width;
		}


        #endregion


        #region AddBrowser


        /// <summary>
        /// Add browser for wage types and account assignment
        /// </summary>
        private void Init_AddBrowserForAccounts()
        {
			// The browser's grid lists the wage types from AccountsGetWageTypesForAddBrowser and
			// shows only the columns in AccountsWageTypesColumnsToShow; a double-click on it adds
			// the row's wage type.
			this.oAccountsAddBrowser = new CALLAREL.Library.Controls.CALLARELAddBrowser();
			this.oAccountsAddBrowser.DataGrid.DataSource = this.boEmployeesLogic.AccountsGetWageTypesForAddBrowser();
			this.oAccountsAddBrowser.ShowColumns(this.boEmployeesLogic.AccountsWageTypesColumnsToShow);
			this.oAccountsAddBrowser.DataGrid.DoubleClickCell += new DoubleClickCellEventHandler(AccountsAddBrowser_DoubleClickCell);
		}


        /// <summary>
        /// Doubleclick on wage type in add browser
        /// </summary>
		private void AccountsAddBrowser_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			try
			{
				// Adds the wage type, signals the change, then hides the browser; if the id cannot
				// be read, the exception is caught and the browser stays open.
				this.boEmployeesLogic.AccountsAdd((int)e.Cell.Row.Cells[this.boEmployeesLogic.ColumnAccountsWTId].Value);
				this.ApplyButtonEvent(this.dgridAccounts, null);
				this.oAccountsAddBrowser.Hide();
			}
            catch (Exception) {}
		}


        #endregion


		#endregion


		#region Events

		private void Init_dgridEvents()
		{
			this.dgridEvents.SetHeadersForDetailPane();
			this.dgridEvents.InitializeAppearances();

			this.dgridEvents.DataSource = this.boEmployeesLogic.EventsGetDataView();

			// The popup receives the same boEmployeesLogic, so what it saves is applied to the
			// data behind this grid.
			this.oEventsPopup = new EmployeesEventsForm(this.boEmployeesLogic);

			this.dgridEvents.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			this.dgridEvents.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
			this.dgridEvents.DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinGroup;
			this.dgridEvents.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
			this.dgridEvents.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
			this.dgridEvents.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
			this.dgridEvents.DisplayLayout.Override.ActiveRowAppearance = null;

			// Disable TAB-Taste
			this.dgridEvents.DisplayLayout.TabNavigation = TabNavigation.NextControl; 

			// setupcolumns
			foreach(UltraGridColumn c in this.dgridEvents.DisplayLayout.Bands[0].Columns) c.Hidden = true;
			// The three visible columns are read-only and select whole rows, so events are changed
			// only through the popup.
			UltraGridColumn c1;


            c1 = this.dgridEvents.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnEventsFromDate];
			c1.Hidden = false;
			c1.Header.VisiblePosition = 0;
			c1.Width = 40;
			c1.CellClickAction = CellClickAction.RowSelect;
			c1.CellActivation = Activation.NoEdit;

            c1 = this.dgridEvents.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnEventsToDate];
			c1.Hidden = false;
			c1.Header.VisiblePosition = 1;
			c1.Width = 40;
			c1.CellClickAction = CellClickAction.RowSelect;
			c1.CellActivation = Activation.NoEdit;

            c1 = this.dgridEvents.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnEventsNotes];
			c1.Hidden = false;
			c1.Header.VisiblePosition = 2;
			c1.Width = 200;
			c1.CellClickAction = CellClickAction.RowSelect;
			c1.CellActivation = Activation.NoEdit;

			// Event-Handling
			this.dgridEvents.DoubleClickCell +=new DoubleClickCellEventHandler(this.dgridEvents_DoubleClickCell);
			this.dgridEvents.BeforeSelectChange += new BeforeSelectChangeEventHandler(this.dgridEvents_BeforeSelectChange);
			this.dgridEvents.KeyDown += new KeyEventHandler(dgridEvents_KeyDown);

			this.dgridEvents.Enter += new System.EventHandler(this.DataGrid_Enter);
			this.dgridEvents.Leave += new System.EventHandler(this.DataGrid_Leave);

			this.dgridEvents.BeforePerformCopy +=new System.ComponentModel.CancelEventHandler(dgridEvents_BeforePerformCopy);
			this.dgridEvents.BeforePerformPaste +=new System.ComponentModel.CancelEventHandler(dgridEvents_BeforePerformPaste);
			
			this.dgridEvents.PerformLayout();

		}

        #region

        private void dgridEvents_DeleteSelectedRows()
		{
			// Add row is always the last and if selected, there are no other rows selected
            foreach (UltraGridRow row in this.dgridEvents.Selected.Rows)
			{
                // The add-row template and any row that EventsCanEditRow rejects are skipped, so
                // those rows remain in the grid.
                if (!row.IsAddRow)
                    if (boEmployeesLogic.EventsCanEditRow((row.ListObject as DataRowView).Row))
					    (row.ListObject as DataRowView).Delete();
			}
		}


		private void dgridEvents_DoubleClickCell(object sender , DoubleClickCellEventArgs e)
		{
			// A double-click is handled as a Return key press, which edits the selected row or, on
			// the template, opens the popup for a new event.
			this.dgridEvents_KeyDown(sender, new KeyEventArgs(Keys.Return));
		}


		/// <summary>
		/// Paste CopyClipboard
		/// </summary>
		private void dgridEvents_BeforePerformPaste(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.boEmployeesLogic.EventsPaste();
			if (this.boEmployeesLogic.HasChanges())
				this.ApplyButtonEvent(this.dgridEvents, null);
		}


		/// <summary>
		/// Fill CopyClipboard
		/// </summary>
		private void dgridEvents_BeforePerformCopy(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (this.dgridEvents.Selected.Rows.Count == 0)
				return;

            this.boEmployeesLogic.EventsCopyClear();
			foreach (UltraGridRow row in this.dgridEvents.Selected.Rows)
                this.boEmployeesLogic.EventsCopyAddRow(row.ListObject);
		}


		private void dgridEvents_KeyDown(object sender, KeyEventArgs e)
		{
			// On Return with no selection the method returns early and ActiveRow is not cleared.
			// Any other key, including Return and Insert once handled, ends with ActiveRow set to
			// null.
			switch (e.KeyCode)
			{
				case Keys.Return:
                    if (this.dgridEvents.Selected.Rows.Count == 0)
						return;

                    // The template row jumps to the Insert case, so it opens the popup for a new
                    // event.
                    if (this.dgridEvents.Selected.Rows[0].IsAddRow)
                        goto case Keys.Insert;

                    // Rows rejected by EventsCanEditRow open no popup, but the key press is still
                    // consumed below.
                    if (this.dgridEvents.Selected.Rows.Count > 0 && boEmployeesLogic.EventsCanEditRow((this.dgridEvents.Selected.Rows[0].ListObject as DataRowView).Row))
					{
                        this.oEventsPopup.ShowDialog((this.dgridEvents.Selected.Rows[0].ListObject as DataRowView).Row);
						// ApplyButtonEvent is called only when the dialog was confirmed, so a
						// cancelled dialog signals no change.
						if (this.oEventsPopup.OkClicked)
							this.ApplyButtonEvent(this.dgridEvents, null);
					}
					e.Handled = true;
					e.SuppressKeyPress = true;
					break;
				case Keys.Insert:
					// The popup is filled with the empty row from EventsGetRowEmpty; the change is
					// signalled only if OK is clicked.
					this.oEventsPopup.ShowDialog(this.boEmployeesLogic.EventsGetRowEmpty());
					if(this.oEventsPopup.OkClicked)
						this.ApplyButtonEvent(this.dgridEvents, null);
					e.Handled = true;
					e.SuppressKeyPress = true;
					break;
			}
            this.dgridEvents.ActiveRow = null;
		}


        private void dgridEvents_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            // Selecting the template row is cancelled and routed through the Insert path, which
            // opens the popup for a new event.
            if (e.NewSelections.Rows.Count > 0 && e.NewSelections.Rows[0].IsAddRow)
            {
                e.Cancel = true;
                this.dgridEvents_KeyDown(sender, new KeyEventArgs(Keys.Insert));
            }
        }


        #endregion



		#endregion

		#endregion
	}
}
