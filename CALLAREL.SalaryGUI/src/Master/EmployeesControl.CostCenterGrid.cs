/*
 * Sets up the employee's cost-center distribution grid and a pop-up browser listing the available
 * cost centers. Init_dgridCostCenter first syncs cost centres for some application types, then
 * binds the browser to the cost-center code list and the grid to the employee's distribution.
 * After that, wiring its events makes every other method here run. A cost center is added at 100
 * percent by double-clicking or dragging a browser row; the Insert key or a click on the grid's
 * add row opens the browser. For the Salary application with write rights, the browser can also
 * add, rename and delete code-list entries, and each of these goes through the logic object.
 */
using System;
using System.ComponentModel;
using System.Data ;
using System.Windows.Forms ;

using Infragistics.Win ;
using Infragistics.Win.UltraWinGrid ;
using Infragistics.Win.UltraWinTabControl;

using CALLAREL.Constants;
using CALLAREL.Library ;
using CALLAREL.Library.Messages ;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Potpourri;

using CALLAREL.SalaryLogic.Master;

using CALLAREL.SalaryGUI.Processing;


using CALLAREL.SalaryLogicB1;

namespace CALLAREL.SalaryGUI.Master
{
	public partial class EmployeesControl : CALLARELDataDetailControl
	{
        /// <summary>
        /// Syncs first, so the code list loaded into the browser below already holds the synced
        /// cost centres. A wrong-accounts exception does not stop the setup, but any other sync
        /// failure does, before either grid is bound.
        /// </summary>
        private void Init_dgridCostCenter()
        {
            // Nur bei Standalone SYNCH wegen den Buchungen
            try
            {
                // For Bugfix 11366, 26.02.2009
                if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.Leonardo
                    && Globals.Mandate.MandateID.Trim() != "0999".Trim())
                {
                    // Leonardo syncs through the B1 helper, except for the mandate whose trimmed
                    // ID is 0999; Leo3 uses SCSVOHelper instead.
                    CALLAREL.SalaryLogicB1.B1Helper.SyncCostCentres();
                }
                // Nur im Leo3 Modus müssen die Kostenstellen vom SAP synchronisiert werden (sonst geht die Buchungslogik nicht!!!)
                if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.Leo3)
                    CALLAREL.Library.Potpourri.SCSVOHelper.SyncCostCentre();
            }
            catch (CALLAREL.Library.Potpourri.CALLARELWrongFinancialAccounts e)
            {
                // Keeps the wrong accounts and cost centres in a report field, and setup goes on
                // with the grids.
                reportWrongAccounts = new CALLAREL.SalaryGUI.Processing.WrongAccountsReport(e.WrongAccounts, e.WrongCostCentres);
            }
            catch (Exception ex)
            {
                // Wraps the failure under the key "ErrorInSynchCostCentr" and rethrows it, so
                // nothing below runs.
                throw new Exception("ErrorInSynchCostCentr", ex);
            }


            // The browser hides every column except the description, and picking a row reads its
            // code ID from a hidden column.
            oCostCenterAddBrowser = new CALLARELAddBrowser();
            oCostCenterAddBrowser.DataGrid.DataSource = boEmployeesLogic.CodeListGetCostCenterList();
            oCostCenterAddBrowser.HideAllColumns();
            oCostCenterAddBrowser.ShowSingleColumn(boEmployeesLogic.ColumnCostCenterDescription);

            // bei der Leo3Version kann der Benutzer nur zum Kostenträger kommen, den das SAP kennt
            if (Globals.ApplicationType == General.ApplicationType.Salary && Globals.Mandate.HasWriteRights)
            {
                // Only the Salary application with write rights can edit the code list; in every
                // other case the browser is a read-only pick list.
                oCostCenterAddBrowser.SetEditable();
                // Leaving edit mode or showing or hiding the browser resets any pending template
                // add row.
                oCostCenterAddBrowser.DataGrid.AfterExitEditMode += new EventHandler(AddCostCenter_AfterExitEditMode);
                oCostCenterAddBrowser.VisibleChanged += new EventHandler(AddCostCenter_VisibleChanged);

                // The context menu gives Add, Modify and Delete on the code list.
                CALLARELContextMenuStrip CALLARELContextMenuStrip1 = new CALLARELContextMenuStrip();
                CALLARELContextMenuStrip1.Items.Add(CALLARELContextMenuStrip1.cmsItemAdd);
                CALLARELContextMenuStrip1.Items.Add(CALLARELContextMenuStrip1.cmsItemModify);
                CALLARELContextMenuStrip1.Items.Add(CALLARELContextMenuStrip1.cmsItemDelete);
                oCostCenterAddBrowser.DataGrid.ContextMenuStrip = CALLARELContextMenuStrip1;
                CALLARELContextMenuStrip1.cmsItemAdd.Click += new EventHandler(AddCostCentercmsItemAdd_Click);
                CALLARELContextMenuStrip1.cmsItemModify.Click += new EventHandler(AddCostCentercmsItemModify_Click);
                CALLARELContextMenuStrip1.cmsItemDelete.Click += new EventHandler(AddCostCentercmsItemDelete_Click);
            }
            
            // These handlers are attached in every mode: deletes and new rows are cancelled in the
            // grid and done through the logic object instead.
            oCostCenterAddBrowser.DataGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(AddCostCenter_BeforeRowsDeleted);
            oCostCenterAddBrowser.DataGrid.BeforeRowUpdate += new CancelableRowEventHandler(AddCostCenter_BeforeRowUpdate);
            oCostCenterAddBrowser.DataGrid.DoubleClickCell += new DoubleClickCellEventHandler(AddCostCenter_DoubleClickCell);
            oCostCenterAddBrowser.DataGrid.KeyDown += new KeyEventHandler(AddCostCenter_KeyDown);
            oCostCenterAddBrowser.DataGrid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(AddCostCenter_BeforeCellUpdate);
            oCostCenterAddBrowser.DataGrid.AfterCellUpdate += new CellEventHandler(AddCostCenter_AfterCellUpdate);

			this.dgridCostCenter.SetHeadersForDetailPane();
			this.dgridCostCenter.InitializeAppearances();
			// The distribution grid shows the employee's cost centers; a new row cannot be typed
			// into it, because selecting the add row opens the browser.
			this.dgridCostCenter.DataSource = this.boEmployeesLogic.CostCenterGetDistribution() ;

			this.dgridCostCenter.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns ;

			//***Fixed grid settings
			this.dgridCostCenter.DisplayLayout.Override.AllowAddNew       = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom      ;
			// Columns can be neither moved nor resized, but rows may be deleted directly from the
			// distribution.
			this.dgridCostCenter.DisplayLayout.Override.AllowColMoving    = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed         ;
			this.dgridCostCenter.DisplayLayout.Override.AllowColSizing    = Infragistics.Win.UltraWinGrid.AllowColSizing.None               ;
			this.dgridCostCenter.DisplayLayout.Override.AllowDelete       = Infragistics.Win.DefaultableBoolean.True                       ;
			this.dgridCostCenter.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False                      ;
			this.dgridCostCenter.DisplayLayout.Override.ActiveRowAppearance = null ;
			this.dgridCostCenter.DisplayLayout.TabNavigation              = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell                  ;

			// Hides every column and then shows just two: the description and the percentage.
			foreach (UltraGridColumn col_this in this.dgridCostCenter.DisplayLayout.Bands[0].Columns)
			{
				col_this.Hidden = true ;
			}

			UltraGridColumn col_empl       ;
			

			// The description is read-only, and clicking it selects the whole row.
			col_empl = this.dgridCostCenter.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnCostCenterDescription] ;
			col_empl.Hidden                        = false ;
			col_empl.Header.VisiblePosition        = 0     ;
			col_empl.CellActivation  = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			col_empl.CellClickAction = CellClickAction.RowSelect;

			// The percentage is the only editable cell, shown with four decimals, e.g. 33.3333.
			col_empl = this.dgridCostCenter.DisplayLayout.Bands[0].Columns[this.boEmployeesLogic.ColumnCostCenterPercentage] ;
			col_empl.Hidden                        = false ;
			col_empl.Header.VisiblePosition        = 1     ;
			col_empl.CellActivation  = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
			col_empl.CellClickAction = CellClickAction.EditAndSelectText;
			col_empl.TabStop = true ;
			col_empl.Format = "0.0000";

			this.dgridCostCenter.PerformLayout() ;

            // Stops the grid's add row from being selected and opens the browser instead.
            dgridCostCenter.BeforeSelectChange += new BeforeSelectChangeEventHandler(dgridCostCenter_BeforeSelectChange);

            //Einfügetaste
            dgridCostCenter.KeyDown += new KeyEventHandler(dgridCostCenter_KeyDown);


            //Drag/Drop
            dgridCostCenter.AllowDrop = true;
            // Drops come from the browser grid as a SelectedRowsCollection.
            dgridCostCenter.DragEnter += new DragEventHandler(dgridCostCenter_DragEnter);
            dgridCostCenter.DragDrop += new DragEventHandler(dgridCostCenter_DragDrop);

            //Enter/Leave
            dgridCostCenter.Enter += new EventHandler(DataGrid_Enter);
            dgridCostCenter.Leave += new EventHandler(DataGrid_Leave);


            // Paste und Copy Operations
            dgridCostCenter.BeforePerformPaste += new System.ComponentModel.CancelEventHandler(dgridCostCenter_BeforePerformPaste);
            dgridCostCenter.BeforePerformCopy += new System.ComponentModel.CancelEventHandler(dgridCostCenter_BeforePerformCopy);


        }

        /// <summary>
        /// Insert opens the browser; SuppressKeyPress and Handled keep the grid from acting on the
        /// key.
        /// </summary>
        private void dgridCostCenter_KeyDown(object sender, KeyEventArgs e)
        {
            // Dialog aufklappen
            if (e.KeyCode == Keys.Insert)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                oCostCenterAddBrowser.Show();
                return;
            }
        }


        /// <summary>
        /// The logic object pastes from its own copy buffer, and the apply step runs only if it
        /// reports changes afterwards.
        /// </summary>
        private void dgridCostCenter_BeforePerformPaste(object sender, System.ComponentModel.CancelEventArgs e)
        {
            boEmployeesLogic.CostCenterPaste();
            if (boEmployeesLogic.HasChanges())
                this.ApplyButtonEvent(dgridCostCenter, null);
        }
        /// <summary>
        /// Fills the logic object's copy buffer with the bound objects of the selected rows; with
        /// nothing selected, the earlier buffer is left as it was.
        /// </summary>
        private void dgridCostCenter_BeforePerformCopy(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dgridCostCenter.Selected.Rows.Count <= 0)
                return;
            
            boEmployeesLogic.CostCenterCopyClear();
            foreach (UltraGridRow oRow in dgridCostCenter.Selected.Rows)
            {
                boEmployeesLogic.CostCenterCopyAddRow(oRow.ListObject);
            }
        }

        /// <summary>
        /// Adds only the first dragged row's cost center, at 100 percent, then applies and hides
        /// the browser. If the read or the add throws, the error is dropped, and the apply and hide
        /// steps are skipped.
        /// </summary>
        private void dgridCostCenter_DragDrop(object sender, DragEventArgs e)
        {
          SelectedRowsCollection CollectionOfRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
          try
          {
            boEmployeesLogic.CostCenterAdd((int)CollectionOfRows[0].Cells[boEmployeesLogic.ColumnCostCenterCodeId].Value, 100);
            ApplyButtonEvent(dgridCostCenter, null);
            oCostCenterAddBrowser.Hide();
          }
          catch (Exception ex)
          {}
        }

        /// <summary>
        /// Accepts the drag only when the first dragged row yields an int code ID; null data or
        /// another type fails inside the try and sets Effect to None.
        /// </summary>
        private void dgridCostCenter_DragEnter(object sender, DragEventArgs e)
        {
          SelectedRowsCollection CollectionOfRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
          try
          {
            int temp = (int)CollectionOfRows[0].Cells[boEmployeesLogic.ColumnCostCenterCodeId].Value;
            e.Effect = DragDropEffects.All;
          }
          catch (Exception ex)
          {
            e.Effect = DragDropEffects.None;
          }
        }


        /// <summary>
        /// Both cell and row selections are checked, since clicking the add row can select either;
        /// the change is cancelled and the active row cleared before the browser opens.
        /// </summary>
        private void dgridCostCenter_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            if (e.NewSelections.Cells.Count > 0)
            {
                if (e.NewSelections.Cells[0].Row.IsAddRow)
                {
                    e.Cancel = true;
                    dgridCostCenter.ActiveRow = null;
                    oCostCenterAddBrowser.Show();
                }
            }
            if (e.NewSelections.Rows.Count > 0)
            {
                if (e.NewSelections.Rows[0].IsAddRow)
                {
                    e.Cancel = true;
                    dgridCostCenter.ActiveRow = null;
                    oCostCenterAddBrowser.Show();
                }
            }
        }

        /// <summary>
        /// Showing or hiding the browser ends any pending add, then has the logic object call
        /// CostCenterRemoveBugRows on its code list.
        /// </summary>
        private void AddCostCenter_VisibleChanged(object sender, EventArgs e)
        {
            this.AddCostCenter_AfterExitEditMode(sender, e);
            boEmployeesLogic.CostCenterRemoveBugRows();
        }
        
        /// <summary>
        /// Does nothing when adding is already off; otherwise it drops the half-typed template row,
        /// turns adding off and rebinds, so the row disappears.
        /// </summary>
        private void AddCostCenter_AfterExitEditMode(object sender, EventArgs e)
        {
            if (oCostCenterAddBrowser.DataGrid.DisplayLayout.Override.AllowAddNew != AllowAddNew.No)
            {
                oCostCenterAddBrowser.DataGrid.Rows.TemplateAddRow.CancelUpdate();
                oCostCenterAddBrowser.DataGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                oCostCenterAddBrowser.DataGrid.DataBind();
                oCostCenterAddBrowser.Refresh();
            }
        }

        /// <summary>
        /// Same effect as a drop: the clicked row's cost center is added at 100 percent, then the
        /// change is applied and the browser hidden.
        /// </summary>
        private void AddCostCenter_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            try
            {
                boEmployeesLogic.CostCenterAdd((int)e.Cell.Row.Cells[boEmployeesLogic.ColumnCostCenterCodeId].Value, 100);
                ApplyButtonEvent(dgridCostCenter, null);
                oCostCenterAddBrowser.Hide();
            }
            catch (Exception ex)
            {}
        }

        /// <summary>
        /// When no add is pending and nothing is selected, the active row is selected so
        /// DeleteSelectedRows has a target; the delete itself is done by
        /// AddCostCenter_BeforeRowsDeleted.
        /// </summary>
        private void AddCostCentercmsItemDelete_Click(object sender, EventArgs e)
        {
            if (oCostCenterAddBrowser.DataGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.No
                && oCostCenterAddBrowser.DataGrid.Selected.Rows.Count == 0
                && oCostCenterAddBrowser.DataGrid.ActiveRow != null)
            {
                oCostCenterAddBrowser.DataGrid.ActiveRow.Selected = true;
            }
            oCostCenterAddBrowser.DataGrid.DeleteSelectedRows();
        }

        /// <summary>
        /// Turns on the template row with an empty prompt and opens its description for typing;
        /// Enter commits it through AddCostCenter_BeforeRowUpdate.
        /// </summary>
        private void AddCostCentercmsItemAdd_Click(object sender, EventArgs e)
        {
            oCostCenterAddBrowser.DataGrid.ClearSelection();
            oCostCenterAddBrowser.DataGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            oCostCenterAddBrowser.DataGrid.DisplayLayout.Override.TemplateAddRowPrompt = string.Empty;
            oCostCenterAddBrowser.DataGrid.Rows.TemplateAddRow.Activation = Activation.AllowEdit ;
            oCostCenterAddBrowser.DataGrid.Rows.TemplateAddRow.Cells[boEmployeesLogic.ColumnCostCenterDescription].Activate();
            oCostCenterAddBrowser.DataGrid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Edits the active row's description, falling back to the first row when none is active.
        /// </summary>
        private void AddCostCentercmsItemModify_Click(object sender, EventArgs e)
        {
            //Auf Mouse Location aktivieren wäre schön...aber wird von Infragistics nicht unterstützt...
            if (oCostCenterAddBrowser.DataGrid.ActiveRow == null)
                oCostCenterAddBrowser.DataGrid.Rows[0].Activate();
            oCostCenterAddBrowser.DataGrid.ActiveRow.Cells[boEmployeesLogic.ColumnCostCenterDescription].Activate();
            oCostCenterAddBrowser.DataGrid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Enter commits only a non-blank cell in edit mode; Escape discards the template row and
        /// turns adding off again.
        /// </summary>
        private void AddCostCenter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter
                && oCostCenterAddBrowser.DataGrid.ActiveCell != null
                && oCostCenterAddBrowser.DataGrid.ActiveCell.IsInEditMode
                && oCostCenterAddBrowser.DataGrid.ActiveCell.Value.ToString().Trim() != string.Empty)
            {
                oCostCenterAddBrowser.DataGrid.PerformAction(UltraGridAction.CommitRow);
            }
            if (e.KeyCode == Keys.Escape)
            {
                oCostCenterAddBrowser.DataGrid.Rows.TemplateAddRow.CancelUpdate();
                oCostCenterAddBrowser.DataGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            }
        }

        /// <summary>
        /// After a description change, saves the code list through the logic object, pushes the
        /// grid's pending edits and refreshes the distribution, so that the renamed descriptions
        /// appear there.
        /// </summary>
        private void AddCostCenter_AfterCellUpdate(object sender, CellEventArgs e)
        {
            oShellWindow.Cursor = Cursors.WaitCursor;

            oCostCenterAddBrowser.Cursor = Cursors.WaitCursor;
            boEmployeesLogic.CodeListUpdateCostCenter();
            oCostCenterAddBrowser.DataGrid.UpdateData();

            oCostCenterAddBrowser.DataGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;

            dgridCostCenter.Refresh();
            oCostCenterAddBrowser.Cursor = Cursors.Default;
            oShellWindow.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rejects empty or whitespace-only names, e.g. "  ", so no blank description reaches the
        /// logic object.
        /// </summary>
        private void AddCostCenter_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if(e.NewValue.ToString().Trim() == string.Empty)
                e.Cancel = true;
        }

        /// <summary>
        /// The grid's own delete is always cancelled; the logic object deletes only the first
        /// selected row's code ID, and a non-empty result is appended to the translated
        /// "CannotDeleteCostCenter" text and shown.
        /// </summary>
        private void AddCostCenter_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.Cancel = true;
			string sErrorConNr = boEmployeesLogic.CodeListDeleteCostCenter((int)e.Rows[0].Cells[boEmployeesLogic.ColumnCostCenterCodeId].Value);
			if (sErrorConNr != string.Empty)
			{
				sErrorConNr = Globals.Translator.TranslateMessage(this.GetType().ToString(), "CannotDeleteCostCenter", Globals.Mandate.Language) + sErrorConNr;
				CALLARELMessageBox.Show(sErrorConNr, MessageBoxButtons.OK, MessageBoxIcon.Error, oCostCenterAddBrowser);
			}
			dgridCostCenter.Refresh();
		}

        /// <summary>
        /// A new template row is never committed by the grid; the logic object creates the entry
        /// from the typed description, and any exception is ignored.
        /// </summary>
        private void AddCostCenter_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            if (e.Row.IsAddRow)
            {
                e.Cancel = true;
                try
                {
                    boEmployeesLogic.CodeListAddNewCostCenter(e.Row.Cells[boEmployeesLogic.ColumnCostCenterDescription].Value.ToString());
                }
                catch
                {
                }
            }
        }
    }
}
