/*
 * Sets up and guards the contribution grids of the contributions detail pane. Two init methods
 * bind Infragistics grids to tables from boContributionLogic, hide every column, then reveal and
 * format a fixed set, and hook the shared error, enter and leave handlers. A second set of
 * handlers serves DataGridView grids: they normalise code cells after editing, turn empty numeric
 * cells into zero, replace values that fail to convert, and after row validation ask
 * boContributionLogic.ValidateCodes for codes that cannot be removed. Deletion runs through the
 * shell window's delete button, whose click handler is attached only while a grid has focus and
 * removes the selected rows of whichever of the five grids is focused.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CALLAREL.Library;
using CALLAREL.Library.Controls;
using static CALLAREL.Library.Globals;
using CALLAREL.Library.Messages;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;

using CALLAREL.SalaryLogic.Master;

namespace CALLAREL.SalaryGUI.Master
{
	public partial class ContributionsControl : CALLARELDataDetailControl
	{
		#region Datagrid Init
		/// <summary>
		/// Configures dgridBVG on the table from GetBVGtable, showing only contribution type,
		/// description and value, in that order.
		/// </summary>
		private void Init_dgridBVG()
		{
			// Create grid for contributions category contrib. and BVG
			this.dgridBVG.SetHeadersForDetailPane();
			this.dgridBVG.InitializeAppearances();
			// The data source must be set before the layout is touched, because Bands[0] and its
			// columns come from the bound table; the column lookups below depend on it.
			this.dgridBVG.DataSource = boContributionLogic.GetBVGtable();
			this.dgridBVG.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;			
			this.dgridBVG.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
			this.dgridBVG.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
			this.dgridBVG.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
			this.dgridBVG.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
			this.dgridBVG.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
			this.dgridBVG.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
			this.dgridBVG.DisplayLayout.Override.ActiveRowAppearance = null;
			this.dgridBVG.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
			this.dgridBVG.DisplayLayout.TabNavigation = TabNavigation.NextCell;

			// Hiding every column first means any table column not unhidden below stays out of
			// view.
			foreach(UltraGridColumn col in this.dgridBVG.DisplayLayout.Bands[0].Columns) col.Hidden = true;
			
			UltraGridColumn gridColumn = this.dgridBVG.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnContributionType];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 0;
			gridColumn.Width = 60;
			gridColumn.MinWidth = 60;
			gridColumn.MaskClipMode = MaskMode.IncludeBoth;
			gridColumn.MaskDisplayMode = MaskMode.IncludeBoth;
			// This code column uses a different input mask from the ">AA" of
			// Init_dgridStandardInsurance; the space prompt char keeps unfilled positions blank.
			gridColumn.MaskInput = "#>A";
			gridColumn.PromptChar = ' ';

			gridColumn = this.dgridBVG.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnDescription];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 1;
			gridColumn.Width = 350;
			gridColumn.MinWidth = 100;
			
			gridColumn = this.dgridBVG.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnValue];	
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 2;
			gridColumn.Width = 75;
			gridColumn.MinWidth = 75;
			// Four decimals are always shown, e.g. 0.05 displays as 0.0500.
			gridColumn.Format = "0.0000";
			gridColumn.Header.Tag = "Operator";

			this.dgridBVG.TranslateColumns();
			// Handlers are attached with +=, so running this init twice would attach them twice
			// and each event would run them twice.
			this.dgridBVG.Error +=new ErrorEventHandler(dgridInfragistics_Error);
			this.dgridBVG.Enter += new EventHandler(DataGrid_Enter);
			this.dgridBVG.Leave += new EventHandler(DataGrid_Leave);
			this.dgridBVG.SetKeyboardArrows();					
			this.dgridBVG.PerformLayout();
		}

		/// <summary>
		/// Same setup as Init_dgridBVG for any grid and table passed in, but with six visible
		/// columns: type, description, min wage, max wage, value and second value.
		/// </summary>
		private void Init_dgridStandardInsurance(CALLARELDataGrid_Infragistics pDatagrid, DataTable pDatasource)
		{
			pDatagrid.SetHeadersForDetailPane();
			pDatagrid.InitializeAppearances();
			pDatagrid.DataSource = pDatasource;
			pDatagrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;			
			pDatagrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
			pDatagrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
			pDatagrid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
			pDatagrid.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
			pDatagrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
			pDatagrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
			pDatagrid.DisplayLayout.Override.ActiveRowAppearance = null;
			pDatagrid.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
			pDatagrid.DisplayLayout.TabNavigation = TabNavigation.NextCell;

			foreach(UltraGridColumn col in pDatagrid.DisplayLayout.Bands[0].Columns) col.Hidden = true;
			
			UltraGridColumn gridColumn = pDatagrid.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnContributionType];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 0;
			gridColumn.Width = 60;
			gridColumn.MinWidth = 60;
			gridColumn.MaskClipMode = MaskMode.IncludeBoth;
			gridColumn.MaskDisplayMode = MaskMode.IncludeBoth;
			gridColumn.MaskInput = ">AA";
			gridColumn.PromptChar = ' ';

			gridColumn = pDatagrid.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnDescription];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 1;
			gridColumn.Width = 175;
			gridColumn.MinWidth = 100;
			
			gridColumn = pDatagrid.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnMinWage];	
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 2;
			gridColumn.Width = 75;
			gridColumn.MinWidth = 75;
			// Wages show thousands grouping and two decimals, e.g. 12500 displays as 12,500.00
			// under an English culture.
			gridColumn.Format = "#,##0.00";
						  
			gridColumn = pDatagrid.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnMaxWage];	
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 3;
			gridColumn.Width = 75;
			gridColumn.MinWidth = 75;
			gridColumn.Format = "#,##0.00";

			gridColumn = pDatagrid.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnValue];	
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 4;
			gridColumn.Width = 75; 
			gridColumn.Format = "0.0000";
			gridColumn.Header.Tag = "Men";

			gridColumn = pDatagrid.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnValueSecond];	
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 5;
			gridColumn.Width = 50;  
			gridColumn.Format = "0.0000";
			gridColumn.Header.Tag = "Female";

			pDatagrid.TranslateColumns();
			pDatagrid.Error +=new ErrorEventHandler(dgridInfragistics_Error);
			pDatagrid.Enter += new EventHandler(DataGrid_Enter);
			pDatagrid.Leave += new EventHandler(DataGrid_Leave);
			pDatagrid.SetKeyboardArrows();					
			pDatagrid.PerformLayout();
		}		

		/// <summary>
		/// Handles errors raised by the Infragistics grids.
		/// </summary>
		private void dgridInfragistics_Error(object sender, ErrorEventArgs e)
		{	
			// prevents the datagrid from doing its own (unwanted) error handling.
			
			string errString = string.Empty;
			// Only a ConstraintException from the bound table, such as a duplicate value, leads to
			// the translated ValueIsAlreadyUsed message.
			if(e.DataErrorInfo != null
				&& e.DataErrorInfo.Exception != null
				&& e.DataErrorInfo.Exception.GetType().Equals(typeof(System.Data.ConstraintException)))
			{ 
				errString += Globals.Translator.TranslateMessage(GetType().ToString(), "ValueIsAlreadyUsed", Globals.Mandate.Language);
			}
			else
			{
				// Other errors with an active cell are absorbed silently: the cell is reset to an
				// empty string or 0 by column type, and the method returns before any message box
				// and before e.Cancel is set.
				CALLARELDataGrid_Infragistics dg = (CALLARELDataGrid_Infragistics)sender;
				if (dg.ActiveCell != null)
				{
					if (dg.ActiveCell.Column.DataType.Equals(typeof(string)))
					{
						dg.ActiveCell.Value = string.Empty;
						return;
					}
					else
					{
						dg.ActiveCell.Value = 0;
						return;
					}
				}
				else
				{
					// With no active cell, the grid's own error text is shown instead.
					errString = e.ErrorText;
				}
			}
			CALLARELMessageBox.Show(errString, MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Cancelling keeps the grid from showing its own dialog after ours.
			e.Cancel = true;
		}

		/// <summary>
		/// Normalises the contribution type code of a DataGridView cell once editing ends; other
		/// columns are left untouched.
		/// </summary>
		private void pDatagrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{		
			// Fix on ValidationError thrown by Datagrid when validating formated cell
			DataGridView dgrid = (DataGridView)sender;
			if(dgrid.Columns[e.ColumnIndex].Name == boContributionLogic.ColumnContributionType)
			{
				string valueString = dgrid[e.ColumnIndex,e.RowIndex].Value.ToString().ToUpper();
				// Short input is padded with '0', e.g. "a" becomes "A0"; longer input is kept here
				// and cut below, e.g. "abc" becomes "AB".
				valueString = valueString.PadRight(2, '0');

				// Both of the first two characters must be letters or digits; "-x" fails this
				// check and the edit is cancelled.
				if(Char.IsLetterOrDigit(valueString[0]) 
					&& Char.IsLetterOrDigit(valueString[1]))
				{
					dgrid[e.ColumnIndex,e.RowIndex].Value = valueString; 
					if(valueString.Length > 2)
					{
						dgrid[e.ColumnIndex,e.RowIndex].Value = valueString.Substring (0, 2); 
					}
				}
				else
				{
					// CancelEdit reverts the cell to its value from before the edit.
					dgrid.CancelEdit();
				}
			}			
		}

		/// <summary>
		/// After a row is validated, reruns the code check that dgrid_RowsRemoved performs.
		/// </summary>
		private void pDatagrid_RowValidated(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				CALLARELDatagrid_Net pDatagrid = (CALLARELDatagrid_Net)sender;
				// The ToString result is unused; if the row has no bound item this throws, the
				// empty catch swallows it, and the code check is skipped.
				pDatagrid.Rows[e.RowIndex].DataBoundItem.ToString();
                // Null event args are passed, which dgrid_RowsRemoved never reads.
                dgrid_RowsRemoved(sender, null); 

			}
			catch{}		
		}	

		/// <summary>
		/// Same normalisation as pDatagrid_CellEndEdit, but for the one-letter category code of the
		/// UVG grid.
		/// </summary>
		private void dgridUVG_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{		
			// Fix on ValidationError thrown by Datagrid when validating formated cell
			DataGridView dgrid = (DataGridView)sender;
			if(dgrid.Columns[e.ColumnIndex].Name == boContributionLogic.ColumnCategory)
			{
				string valueString = dgrid[e.ColumnIndex,e.RowIndex].Value.ToString().ToUpper();
				// Empty input becomes "A"; "b7" becomes "B7" and is then cut to "B"; a leading
				// digit cancels the edit.
				valueString = valueString.PadRight(1, 'A');

				if(Char.IsLetter(valueString[0]))
				{
					dgrid[e.ColumnIndex,e.RowIndex].Value = valueString; 
					if(valueString.Length > 1)
					{
						dgrid[e.ColumnIndex,e.RowIndex].Value = valueString.Substring (0, 1); 
					}
				}
				else
				{
					dgrid.CancelEdit();
				}
			}			
		}

		/// <summary>
		/// Checks the codes after rows are removed, and also after validation via
		/// pDatagrid_RowValidated.
		/// </summary>
		private void dgrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			try
			{
				// ValidateCodes gets the four section title texts and returns an empty string when
				// nothing is wrong; a non-empty result is shown below the translated
				// CannotDeleteCode heading. The message only reports and does not restore rows.
				// Any exception is swallowed.
				string errString = 
					boContributionLogic.ValidateCodes(
					lblAccidentInsuranceTitle.Text, 
					lblAddAccidentInsuranceTitle.Text, 
					lblKTGTitle.Text, 
					lblBenfitPlanTitle.Text);
				if(errString != string.Empty)
				{
					errString =  Globals.Translator.TranslateMessage(GetType().ToString(), "CannotDeleteCode", Globals.Mandate.Language) + "\n" + errString;
					CALLARELMessageBox.Show(errString, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch{}
		}
	

		/// <summary>
		/// When a non-string cell is left empty, it becomes decimal 0; a DBNull value also gives an
		/// empty ToString and is replaced.
		/// </summary>
		private void dgrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			CALLARELDatagrid_Net grid = sender as CALLARELDatagrid_Net;

			if(grid.Columns[e.ColumnIndex].ValueType != typeof(string)
				&& grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == string.Empty)
				grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0m;
		}


		/// <summary>
		/// DataGridView counterpart of dgridInfragistics_Error.
		/// </summary>
		private void dgrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// prevents the datagrid from doing its own (unwanted) error handling.
			
			string errString = string.Empty;
			if(e.Exception.GetType().Equals(typeof(System.Data.ConstraintException)))
			{ 
				errString += Globals.Translator.TranslateMessage(GetType().ToString(), "ValueIsAlreadyUsed", Globals.Mandate.Language);
			}
			else
			{
				// Non-constraint errors reset the cell to an empty string or 0 and return before
				// ThrowException is set or the grid is updated.
				if(((CALLARELDatagrid_Net)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].ValueType == typeof(string))
				{
					((CALLARELDatagrid_Net)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
					return;
				}
				else
				{
					((CALLARELDatagrid_Net)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
					return;
				}
			}
			CALLARELMessageBox.Show(errString, MessageBoxButtons.OK, MessageBoxIcon.Error);
			
			// Only the constraint path reaches here; it suppresses the exception and repaints the
			// grid.
			e.ThrowException = false;
			((DataGridView)sender).Update();
		}

		#endregion

		#region Events and Eventhandler

		#region ShellWindow-Toolbar

		/// <summary>
		/// Attached to the shell delete button only while a grid has focus. The first focused grid
		/// in this order wins; if none is focused, nothing is deleted.
		/// </summary>
		private void DataGridToolStripEditDelete_Click(object sender, EventArgs e)
		{
			if(this.dgridBVG.Focused)
			{
				this.dgridBVG.DeleteSelectedRows();			
			}
			else if(this.dgridFAK.Focused)
			{
				this.dgridFAK.DeleteSelectedRows();			
			}
			else if(this.dgridKTG.Focused)
			{
				this.dgridKTG.DeleteSelectedRows();			
			}
			else if(this.dgridUVG.Focused)
			{
				this.dgridUVG.DeleteSelectedRows();		
			}
			else if(this.dgridUVGZ.Focused)
			{
				this.dgridUVGZ.DeleteSelectedRows();		
			}
		}

		/// <summary>
		/// Enables shell delete and routes it to this pane. Each Enter adds one click subscription
		/// and the matching Leave removes it.
		/// </summary>
		private void DataGrid_Enter(object sender, EventArgs e)
		{
			oShellWindow.ToolStripEditDelete.Enabled = true;		
			oShellWindow.ToolStripEditDelete.Click +=new EventHandler(DataGridToolStripEditDelete_Click);
			
			CALLARELDataGrid_Infragistics dgrid = (CALLARELDataGrid_Infragistics)sender;
			if(dgrid.Rows.Count > 0)
			{
				dgrid.Rows[0].Activate();
				// The starting cell depends on the grid: insurance id for FAK, category for UVG,
				// and contribution type for every other grid.
				if(dgrid == dgridFAK)
				{
					dgrid.ActiveRow.Cells[boContributionLogic.ColumnInsuranceInsuranceId].Activate();
				}
				else if(dgrid == dgridUVG)
				{
					dgrid.ActiveRow.Cells[boContributionLogic.ColumnCategory].Activate();
				}
				else
				{
					dgrid.ActiveRow.Cells[boContributionLogic.ColumnContributionType].Activate();
				}
				dgrid.ActiveCell.Selected = true;
				// The first row's starting cell is selected and opened for editing, so typing
				// begins at once; an empty grid gets neither.
				dgrid.PerformAction(UltraGridAction.EnterEditMode);
			}
		}		

		/// <summary>
		/// Detaches the delete handler added in DataGrid_Enter but leaves the button enabled.
		/// </summary>
		private void DataGrid_Leave(object sender, EventArgs e)
		{
			oShellWindow.ToolStripEditDelete.Click -=new EventHandler(DataGridToolStripEditDelete_Click);			oShellWindow.ToolStripEditDelete.Enabled = true;		
		}
		#endregion

		#region oContextMenu Eventhandler

		/// <summary>
		/// Context-menu items click the matching shell toolbar items, so they run the same code as
		/// the toolbar.
		/// </summary>
		private void cmsItemSelectAll_Click(object sender, EventArgs e)
		{
			oShellWindow.tspmiEditSelectAll.PerformClick();
		}

		private void cmsItemPaste_Click(object sender, EventArgs e)
		{
			oShellWindow.ToolStripEditPaste.PerformClick();
		}

		private void cmsItemDelete_Click(object sender, EventArgs e)
		{
			oShellWindow.ToolStripEditDelete.PerformClick();
		}

		private void cmsItemCut_Click(object sender, EventArgs e)
		{
			oShellWindow.ToolStripEditCut.PerformClick();
		}

		private void cmsItemCopy_Click(object sender, EventArgs e)
		{
			oShellWindow.ToolStripEditCopy.PerformClick();
		}	

		/// <summary>
		/// Focusing the right-clicked control first lets the delete handlers' Focused checks find
		/// the grid the menu was opened on.
		/// </summary>
		private void oContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			((CALLARELContextMenuStrip)sender).SourceControl.Focus();
		}

		/// <summary>
		/// Same focused-grid deletion as DataGridToolStripEditDelete_Click, with any exception
		/// swallowed.
		/// </summary>
		private void ToolStripEditDelete_Click(object sender, EventArgs e)
		{			
			try
			{
				if(this.dgridBVG.Focused)
				{
					this.dgridBVG.DeleteSelectedRows();			
				}
				else if(this.dgridFAK.Focused)
				{
					this.dgridFAK.DeleteSelectedRows();			
				}
				else if(this.dgridKTG.Focused)
				{
					this.dgridKTG.DeleteSelectedRows();			
				}
				else if(this.dgridUVG.Focused)
				{
					this.dgridUVG.DeleteSelectedRows();			
				}
				else if(this.dgridUVGZ.Focused)
				{
					this.dgridUVGZ.DeleteSelectedRows();			
				}
			}
			catch{}
		}
		#endregion


		#endregion
	}
}
