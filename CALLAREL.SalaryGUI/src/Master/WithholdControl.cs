/*
 * Shows the installed withholding tax definitions as status rows, one per canton, and lets the
 * user edit, import, delete and print them. The constructor creates a WithholdLogic, hands it to
 * the data browser and sets up the status grid, which binds the grid and six number boxes to the
 * same Status list. Activating a row moves oBindingStatus to that row and reloads the canton's tax
 * codes. Apply saves the row at that position, and LoadRecord refreshes the screen after an import
 * or delete. Printing checks the selected row's ToPrint code, then builds a report whose
 * parameters are read from the selection when the report asks for them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;

using CALLAREL.SalaryLogic.Master;

using SysaVel.Reporting.Components;


namespace CALLAREL.SalaryGUI.Master
{
	/// <summary>
	/// Screen for the withholding tax definitions. It lists the installed definitions per canton,
	/// edits the two commission tiers of the selected canton, and imports, deletes and prints
	/// definitions.
	/// </summary>
	public class WithholdControl : CALLARELDataDetailControl
	{
		/// <summary>
		/// Logic object behind the screen. Its Status list backs both the status grid and
		/// oBindingStatus. Its TaxCodes list, which the ToPrint drop-down shows, holds the codes of
		/// whichever canton was last passed to SetTaxCodes.
		/// </summary>
		private WithholdLogic boWithhold;
		/// <summary>
		/// Index of the current Status row. It is set from the active row's ListIndex on activation
		/// and from the selected row in LoadRecord, and it is -1 after a failed activation. It is
		/// read only to position oBindingStatus.
		/// </summary>
		private int iCurrentStatusRow;
		/// <summary>
		/// A second binding source over Status, separate from oBindingSource, which feeds the data
		/// browser. It lets the commission boxes follow the status grid's row on their own.
		/// </summary>
		private BindingSource oBindingStatus;

		/// <summary>
		/// Shell window cast to ShellWindowSalary. It is used for the shared Edit/Delete menu item
		/// and for the wait cursor in UpdateRecord.
		/// </summary>
		ShellWindowSalary oShellWindow;

		/// <summary>
		/// Context menu for the status grid. It holds one Delete item that calls the same handler
		/// as the shell's Edit/Delete item.
		/// </summary>
		private CALLARELContextMenuStrip cmsStatus;

		/// <summary>
		/// Order matters here. InitializeComponent creates the controls, and the logic object must
		/// exist before Init_Databrowser and Init_dgridStatus bind to it.
		/// SetApplyButtonEnabledEvent runs last, once the text boxes have their bindings.
		/// </summary>
		public WithholdControl()
		{
			InitializeComponent();
			
			// The download link follows the mandate language: the Italian page for "IT", otherwise
			// the German page.
			if (Globals.Mandate.Language == "IT")
				lblLink.Text = "http://www.payroll-vendor.example/withholdtax_it";
			else
				lblLink.Text = "http://www.payroll-vendor.example/withholdtax_de";

			this.boWithhold = new WithholdLogic();
			this.oBindingSource = new BindingSource();
			// The data browser source is filled here, before Init_Databrowser runs. The status
			// grid is bound to boWithhold.Status instead.
			this.oBindingSource.DataSource = this.boWithhold.GetAllRecords();
			this.Init_Databrowser();
			this.Init_dgridStatus();

			// This will be used in btnUpdate_Click
			FileDialogOpen.Multiselect = false;
			// With CheckFileExists set, the dialog refuses names of missing files, so the import
			// is only given a path that existed when it was chosen.
			FileDialogOpen.CheckFileExists = true;
			FileDialogOpen.Title = Globals.ShellWindow.Text;
			FileDialogOpen.DefaultExt = ".txt";
			FileDialogOpen.Filter = "txt | *.txt";
			FileDialogOpen.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
			FileDialogOpen.FileName = string.Empty;

			// Init edit and eliminate menu item
			this.oShellWindow = Globals.ShellWindow as ShellWindowSalary;
			this.oShellWindow.ToolStripEditDelete.Enabled = true;
			// The shell's Edit/Delete menu item is shared across screens. The handler is removed
			// again in Dispose.
			this.oShellWindow.ToolStripEditDelete.Click += new EventHandler(this.EditDelete_Click);

			// Is called when fields or list are changed. Sets enableflag of save button
			this.SetApplyButtonEnabledEvent(this.Controls, this.btnApply);
		}


		/// <summary>
		/// Turns the status grid into a single-select list bound to Status and adds the unbound
		/// ToPrint drop-down column. It also hooks the grid events and binds the six commission
		/// boxes through oBindingStatus. It must run after boWithhold is created.
		/// </summary>
		private void Init_dgridStatus()
		{
			this.dgridStatus.SetHeadersForDetailPane();
			this.dgridStatus.InitializeAppearances();

			// The grid is bound to the same Status object as oBindingStatus below, so both work on
			// the same rows.
			this.dgridStatus.DataSource = this.boWithhold.Status;
			this.dgridStatus.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			this.dgridStatus.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dgridStatus.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dgridStatus.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.dgridStatus.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			// Row deletion itself is done by DeleteWithholdStatus, which is reached from the key
			// handler and from both Delete menu items.
			this.dgridStatus.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.dgridStatus.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.dgridStatus.DisplayLayout.Override.ActiveRowAppearance = null;
			this.dgridStatus.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			// This replaces the designer's NextControl setting, so Tab leaves the grid only from
			// the last cell. Tab is also the only key that dgridStatus_KeyDown lets through.
			this.dgridStatus.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;

			// hide the columns
			foreach (string strColName in this.boWithhold.GetStatusToHide())
			{
				// Hides the Status columns named by the logic layer. Each name must exist in band
				// 0, or the indexer throws.
				this.dgridStatus.DisplayLayout.Bands[0].Columns[strColName].Hidden = true;
			}

			// ToPrint is an extra unbound column. Its drop-down only accepts values from the
			// canton's tax codes, and it is the only cell in the grid that allows editing.
			Infragistics.Win.UltraWinGrid.UltraGridColumn oGridCol = this.dgridStatus.DisplayLayout.Bands[0].Columns.Add("ToPrint");
			// The drop-down is built in code and is not added to Controls. Its rows are whatever
			// TaxCodes holds when the list is shown.
			Infragistics.Win.UltraWinGrid.UltraDropDown oDrodDown = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			oDrodDown.DataSource = this.boWithhold.TaxCodes;
			// The "Value" column of TaxCodes is used both to display and to store, so a ToPrint
			// cell shows the tax code itself. LoadRecord reads the same first column through
			// TaxCodes[0][0].
			oDrodDown.ValueMember = "Value";
			oDrodDown.DisplayMember = oDrodDown.ValueMember;
			CALLARELComboEditable.SetDropDownSingleColumn(oDrodDown.DisplayLayout, oDrodDown.ValueMember);
			oGridCol.ValueList = oDrodDown;
			// The width is copied from the column as it is at this point and is not updated if the
			// column is resized later.
			oDrodDown.Width = oGridCol.Width;
			oGridCol.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			oGridCol.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
			oGridCol.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;

			// This runs after ToPrint is added, so the added column is part of the layout being
			// translated.
			this.dgridStatus.TranslateColumns();
			this.dgridStatus.DisableAllDatePickers();			
			this.dgridStatus.PerformLayout();

			this.dgridStatus.KeyDown += new KeyEventHandler(this.dgridStatus_KeyDown);
			this.dgridStatus.Leave += new EventHandler(this.dgridStatus_Leave);
			this.dgridStatus.AfterRowActivate += new EventHandler(this.dgridStatus_AfterRowActivate);

			

			// Databinding
			this.oBindingStatus = new BindingSource();
			// The Position of this source decides which Status row the six boxes show and which
			// row UpdateRecord saves.
			this.oBindingStatus.DataSource = this.boWithhold.Status;

			// Databinding of textboxes
			this.tbxCommission1.DataBindings.Add(new Binding("Text", this.oBindingStatus, this.boWithhold.ColumnStatusCommision1, true));
			this.tbxMinValue1.DataBindings.Add(new Binding("Text", this.oBindingStatus, this.boWithhold.ColumnStatusMinValue1, true));
			this.tbxMaxValue1.DataBindings.Add(new Binding("Text", this.oBindingStatus, this.boWithhold.ColumnStatusMaxValue1, true));

			this.tbxCommission2.DataBindings.Add(new Binding("Text", this.oBindingStatus, this.boWithhold.ColumnStatusCommission2, true));
			this.tbxMinValue2.DataBindings.Add(new Binding("Text", this.oBindingStatus, this.boWithhold.ColumnStatusMinValue2, true));
			this.tbxMaxValue2.DataBindings.Add(new Binding("Text", this.oBindingStatus, this.boWithhold.ColumnStatusMaxValue2, true));

			// Only tbxMaxValue1 drives tier 2. A change to tbxMaxValue2 has no such follow-up.
			this.tbxMaxValue1.TextChanged += new EventHandler(this.tbxMaxValue_TextChanged);

			// Apply and Cancel are wired here. InitializeComponent wires only Update, Print,
			// Preview and the link.
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			
			this.cmsStatus = new CALLARELContextMenuStrip();
			this.cmsStatus.Name = "cmsStatus";
			// The translation parent is this control's type name, the same key the Translator
			// calls in this class use, so the Delete item is translated in this screen's context.
			this.cmsStatus.TranslationParentName = this.GetType().ToString();
			this.cmsStatus.Items.Add(this.cmsStatus.cmsItemDelete);
			this.cmsStatus.cmsItemDelete.Click += new EventHandler(this.EditDelete_Click);
			this.dgridStatus.ContextMenuStrip = this.cmsStatus;
		}


		/// <summary>
		/// Runs whenever a row becomes active, whether by mouse, keyboard or the Activate call in
		/// DeleteWithholdStatus. The tax codes are reloaded before the binding position moves.
		/// Moving the position changes tbxMaxValue1, which triggers the tier 2 handler.
		/// </summary>
		private void dgridStatus_AfterRowActivate(object sender, EventArgs e)
		{
			try
			{
				this.iCurrentStatusRow = this.dgridStatus.ActiveRow.ListIndex;
				// Reloads the tax codes for the canton of the newly active row, which the ToPrint
				// drop-down is bound to.
				this.boWithhold.SetTaxCodes(this.dgridStatus.ActiveRow.Cells[this.boWithhold.ColumnStatusCantonID].Value.ToString());
				// The grid and oBindingStatus are both bound to Status, so the row's list index,
				// which does not change when the grid is sorted, is used as the binding position.
				// This keeps the commission text boxes on the same canton as the grid.
				this.oBindingStatus.Position = this.iCurrentStatusRow;

				// The title is rebuilt each time from the translated base text plus the row's
				// canton name, so earlier names never pile up.
				this.lblCommissionTitle.Text = Globals.Translator.TranslateSingleControl(this.GetType().ToString(), this.lblCommissionTitle.Name, Globals.Mandate.Language) + " " + this.dgridStatus.ActiveRow.Cells[this.boWithhold.ColumnStatusCantonName].Value;
			}
			catch (Exception)
			{
				// -1 marks that no valid row is active, for example when the active row is null.
				this.iCurrentStatusRow = -1;
			}
		}


		/// <summary>
		/// Leaving the grid selects a row again if the selection was lost. Printing and the report
		/// parameters read Selected.Rows[0] and need one. The returned flag is ignored here.
		/// </summary>
		private void dgridStatus_Leave(object sender, EventArgs e)
		{
			this.CheckSelected();
		}


		/// <summary>
		/// Tab returns before any suppression so that the grid's TabNavigation can still move focus
		/// out.
		/// </summary>
		private void dgridStatus_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				return;
			}
			else if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
			{
				e.SuppressKeyPress = true;
				this.DeleteWithholdStatus();
			}

			// Every key except Tab is suppressed, so grid cells cannot be typed into. Back and
			// Delete delete the selected definition instead of editing a cell.
			e.SuppressKeyPress = true;
		}


		/// <summary>
		/// One handler serves both the shell's Edit/Delete item and the context menu's Delete item.
		/// The sender is ignored.
		/// </summary>
		private void EditDelete_Click(object sender, EventArgs e)
		{
			this.DeleteWithholdStatus();
		}


		/// <summary>
		/// Deletes the definition of the canton in the first selected row through the logic layer,
		/// then LoadRecord refreshes buttons, tax codes and selection. A CALLARELErrorException is
		/// shown in a message box, and the re-selection below still runs. Other exceptions
		/// propagate.
		/// </summary>
		private void DeleteWithholdStatus()
		{
			// With no selected row there is nothing to delete.
			if (this.dgridStatus.Selected.Rows.Count <= 0)
			{
				return;
			}

			// The canton ID is read before the try, so only the delete and the reload are guarded.
			string stCantonID = this.dgridStatus.Selected.Rows[0].Cells[this.boWithhold.ColumnStatusCantonID].Value.ToString();
			try
			{
				this.boWithhold.DeleteWithholdDefinition(stCantonID);
				this.LoadRecord();
			}
			catch (CALLARELErrorException ex)
			{
				CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}

			// After a delete the first remaining row is activated and selected, so the edit fields
			// and title follow a canton that still exists.
			if (this.dgridStatus.Rows.Count > 0)
			{
				// Activate fires AfterRowActivate, which reloads that canton's tax codes and moves
				// oBindingStatus to the row.
				this.dgridStatus.Rows[0].Activate();
				this.dgridStatus.ActiveRow.Selected = true;
			}
		}


		/// <summary>
		/// Called when the grid loses focus and before printing. It may change the selection as a
		/// side effect. For example, with three rows, none selected and the active cell in row 2,
		/// row 2 becomes selected, and the result is true if its ToPrint cell holds a code.
		/// </summary>
		private bool CheckSelected()
		{
			if (this.dgridStatus.Rows.Count > 0 && this.dgridStatus.Selected.Rows.Count <= 0)
			{
				if (this.dgridStatus.ActiveCell != null)
					this.dgridStatus.ActiveCell.Row.Selected = true;
				else
					this.dgridStatus.Rows[0].Selected = true;
			}

			// Makes sure a row is selected whenever the grid has rows, preferring the row of the
			// active cell. Returns true only if the selected row has a ToPrint value, which is the
			// code the report is built for.
			return (this.dgridStatus.Selected.Rows.Count > 0 && this.dgridStatus.Selected.Rows[0].Cells["ToPrint"].Value != null);
		}


		/// <summary>
		/// Setting the three tier 2 boxes raises their own TextChanged events, which
		/// SetApplyButtonEnabledEvent also hooked to ApplyButtonEvent. Changing Max Value 1
		/// therefore touches all four Apply triggers at once.
		/// </summary>
		private void tbxMaxValue_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Tier 2 depends on the Max Value of tier 1. A zero maximum switches tier 2 off
				// and zeros all three of its fields. Any other value reopens tier 2 starting at
				// that maximum: a Max Value 1 of "5000" gives Min Value 2 = 5000, Max Value 2 =
				// 999999 and Commission 2 = 0. This runs on every text change of tbxMaxValue1,
				// including when the binding moves to another row.
				if (decimal.Parse(this.tbxMaxValue1.Text) == decimal.Zero)
				{
					this.tbxCommission2.Enabled = false;
					this.tbxMinValue2.Enabled = false;
					this.tbxMaxValue2.Enabled = false;

					this.tbxCommission2.Text = decimal.Zero.ToString();
					this.tbxMinValue2.Text = decimal.Zero.ToString();
					this.tbxMaxValue2.Text = decimal.Zero.ToString();
				}
				else
				{
					this.tbxCommission2.Enabled = true;
					this.tbxCommission2.Text = decimal.Zero.ToString();

					this.tbxMinValue2.Enabled = true;
					this.tbxMinValue2.Text = this.tbxMaxValue1.Text;

					this.tbxMaxValue2.Enabled = true;
					this.tbxMaxValue2.Text = "999999";
				}
			}
			catch
			{
				// Text that does not parse as a decimal, such as an empty box, only disables the
				// tier 2 fields and leaves their text unchanged.
				this.tbxCommission2.Enabled = false;
				this.tbxMinValue2.Enabled = false;
				this.tbxMaxValue2.Enabled = false;
			}
		}


		/// <summary>
		/// Gives boWithhold to the shared data browser, limited to ColumnsToShow, and makes it
		/// read-only: no row selection, no updates, no filter row and no new rows. Columns are
		/// resized to fill the width.
		/// </summary>
		private void Init_Databrowser()
		{
			// show the columns
			this.SetDataBrowser(this.boWithhold);
			this.ctrDataBrowser.ShowColumns(this.boWithhold.ColumnsToShow);
			
			// change some stuff
			this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ctrDataBrowser.dgridDataGridView.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

			// resize to new colwidth
			this.ctrDataBrowser.dgridDataGridView.PerformLayout();
			
			// overwrite this to get focus seen
			this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.SelectedRowAppearance = null;
		}



		/// <summary>
		/// Import flow: rights check, file dialog, wait cursor, import, result message, reload.
		/// Without write rights it returns before the dialog and before the reload. Errors other
		/// than CALLARELErrorException are shown with the translated "TableNotUpdated" text
		/// followed by the exception message.
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			if (!Globals.Mandate.HasWriteRights)
			{
				CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NoRightsForOperation", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			// Maybe sorted in another way
			this.oBindingSource.MoveFirst();

			// Click button forces to choose input file
			if (this.FileDialogOpen.ShowDialog() == DialogResult.OK)
			{
				// Hourglass
				Globals.ShellWindow.Cursor = Cursors.WaitCursor;
				// Lets the wait cursor be drawn before the import blocks the UI thread.
				Application.DoEvents();
			
				try
				{
					// The dialog has already checked that the file exists. The logic layer reads
					// the file and stores the definition.
					this.boWithhold.ImportDefinitionFromFile(this.FileDialogOpen.FileName);
					// Show success message
					CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DataSuccessfullyRestored", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				catch (CALLARELErrorException ex)
				{
					CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				catch (Exception ex)
				{
					// The translation parent here is the logic class's type name, not this
					// control's.
					string stMessage = Globals.Translator.TranslateMessage(this.boWithhold.GetType().ToString(), "TableNotUpdated", Globals.Mandate.Language);
					stMessage = stMessage + "\n" + ex.Message;
					new ErrorMessageBox(ex, stMessage).ShowDialog();
				}
			}

			// Reloads even when the dialog was cancelled or the import failed, so the grid always
			// reflects what is stored.
			this.LoadRecord();

			// reset cursor
			Globals.ShellWindow.Cursor = System.Windows.Forms.Cursors.Default;
		}


		private void btnClose_Click(object sender, EventArgs e)
		{
			// The control is only disposed if CheckCurrentForLeave allows leaving the current
			// record.
			if (this.CheckCurrentForLeave())
			{
				this.Dispose();
				base.Dispose();
			}
		}

		
		private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Opens the link text with the default handler. Any failure, such as no registered
				// browser, is ignored.
				Process.Start(lblLink.Text);
			}
			catch (Exception)
			{
			}
		}



		#region Printing

		/// <summary>
		/// Print with the printer dialog, and without preview, PDF or Excel. The flags follow
		/// PreparePrinting's order: preview, printer dialog, PDF, Excel.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			this.PreparePrinting(false, true, false, false);
		}


		/// <summary>
		/// Preview only. No printer dialog is shown.
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			this.PreparePrinting(true, false, false, false);
		}

		#endregion



		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Discards only uncommitted edits of the current Status row. Values already applied
			// are kept.
			this.oBindingStatus.CancelEdit();
		}
		
		
		private void btnApply_Click(object sender, EventArgs e)
		{
			// Ends the pending edit first so values typed into the text boxes reach the Status row
			// before it is saved.
			this.BindingEndEdit();
			this.UpdateRecord();
		}



		#region Overrided methods
		/// <summary>
		/// Set eventhandler for all controls, which could change the record
		/// </summary>
		public override void SetApplyButtonEnabledEvent(ControlCollection pControls, CALLARELButton pApplyButton)
		{
			// Only the six commission text boxes enable Apply. pControls is not used.
			this.btnApplyButtonReferenceForEvent = pApplyButton;			
			this.tbxCommission1.TextChanged += new EventHandler(this.ApplyButtonEvent);
			this.tbxCommission2.TextChanged += new EventHandler(this.ApplyButtonEvent);
			this.tbxMaxValue1.TextChanged += new EventHandler(this.ApplyButtonEvent);
			this.tbxMaxValue2.TextChanged += new EventHandler(this.ApplyButtonEvent);
			this.tbxMinValue1.TextChanged += new EventHandler(this.ApplyButtonEvent);
			this.tbxMinValue2.TextChanged += new EventHandler(this.ApplyButtonEvent);
		}

		/// <summary>
		/// Override LoadRecord method
		/// </summary>
		public override void LoadRecord()
		{
			// Refreshes the screen from Status. With no rows it disables the grid, the boxes and
			// Apply. With rows it presets every ToPrint cell, makes sure a row is selected, loads
			// that canton's tax codes and title, and leaves Apply disabled. It is called after an
			// import and after a delete.
			this.LoadingData = true;

			// check if print and preview button has to be enabled
			this.btnPrint.Enabled = (this.dgridStatus.Rows.Count > 0);
			// Preview is enabled exactly when Print is.
			this.btnPreview.Enabled = this.btnPrint.Enabled;

			if (this.dgridStatus.Rows.Count <= 0)
			{
				// Pickup Tax codes of canton, if no cantons yet inserted
				this.boWithhold.SetTaxCodesEmpty();

				this.dgridStatus.Enabled = false;
				this.tbxCommission1.Enabled = false;
				this.tbxMinValue1.Enabled = false;
				this.tbxMaxValue1.Enabled = false;

				this.tbxCommission2.Enabled = false;
				this.tbxMinValue2.Enabled = false;
				this.tbxMaxValue2.Enabled = false;

				this.btnApply.Enabled = false;
				return;
			}

			// Only the tier 1 boxes are enabled here. Tier 2 is left to tbxMaxValue_TextChanged,
			// which enables it only when Max Value 1 parses to a non-zero value.
			this.dgridStatus.Enabled = true;
			this.tbxCommission1.Enabled = true;
			this.tbxMaxValue1.Enabled = true;
			this.tbxMinValue1.Enabled = true;

			this.btnApply.Enabled = true;

			// Set taxcodes 
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow oRow in this.dgridStatus.Rows)
			{
				try
				{
					// SetTaxCodes is called for every row, so after the loop TaxCodes holds the
					// codes of the last row's canton.
					this.boWithhold.SetTaxCodes(oRow.Cells[this.boWithhold.ColumnStatusCantonID].Value.ToString());
					// Presets the unbound ToPrint cell with the first tax code of each canton. A
					// canton whose codes cannot be read is skipped and keeps an empty cell.
					// CheckSelected then returns false for it, and printing does nothing.
					oRow.Cells["ToPrint"].Value = this.boWithhold.TaxCodes[0][0];
				}
				catch (Exception)
				{
				}
			}

			// Forces update of values (first row is taken), otherwise error in Selected.Rows[0].Cells
			this.dgridStatus.UpdateData();

			if (this.dgridStatus.Selected.Rows.Count <= 0)
			{
				this.iCurrentStatusRow = 0;
				// With rows present but none selected, the first row becomes the current one, so
				// the fields and title always show a canton.
				this.dgridStatus.Rows[0].Selected = true;
			}
			else
			{
				this.iCurrentStatusRow = this.dgridStatus.Selected.Rows[0].Index;
			}
			
			// Pickup taxcodes
			this.boWithhold.SetTaxCodes(this.dgridStatus.Selected.Rows[0].Cells[this.boWithhold.ColumnStatusCantonID].Value.ToString());
			this.lblCommissionTitle.Text = Globals.Translator.TranslateSingleControl(this.GetType().ToString(), this.lblCommissionTitle.Name, Globals.Mandate.Language) + " " + this.dgridStatus.Selected.Rows[0].Cells[this.boWithhold.ColumnStatusCantonName].Value;

			this.LoadingData = false;

			// Apply is disabled last because filling the bound fields above fired TextChanged,
			// which enables it through ApplyButtonEvent.
			this.btnApply.Enabled = false;
		}
		
		
		/// <summary>
		/// Override. Make stuff for overrides
		/// </summary>
		public override void BindingEndEdit()
		{
			// Commits the current row's pending edits from the six boxes into Status.
			// btnApply_Click calls it before UpdateRecord.
			this.oBindingStatus.EndEdit();
		}

		/// <summary>
		/// Update current record
		/// </summary>
		public override void UpdateRecord()
		{
			this.oShellWindow.Cursor = Cursors.WaitCursor;
			
			try
			{
				// Saves the Status row at the current binding position, which is the canton shown
				// in the text boxes.
				this.boWithhold.UpdateRecord(this.oBindingStatus.Position);
				// The base update runs only if the logic layer's save did not throw.
				base.UpdateRecord();
			}
			catch (CALLARELErrorException ex)
			{
				CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			
			this.oShellWindow.Cursor = Cursors.Default;
		}
		

		/// <summary>
		/// Workhorse for printing
		/// </summary>
		public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
		{
			// Commits a pending ToPrint selection before it is checked and passed to the report.
			this.dgridStatus.UpdateData();
			// False when there are no rows or the selected row's ToPrint is empty. Nothing is
			// printed then, and no message is shown.
			if (this.CheckSelected() == false)
			{
				return;
			}
			try
			{
				// The base preparation runs first. The previous report slot is then removed, and a
				// fresh slot for this report is added below.
				base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

				// Create and init report
				this.oReportManager.Reports.Remove(this.oFileReportSlot);
				this.ResetReportManager();

				FileReportSlot oRepWithHold = new FileReportSlot();
				oRepWithHold.ReportName = "WithHoldMaster";
				oRepWithHold.FilePath = Globals.RootPath + "/Reports/Salary/WithHoldMaster.rst";
				// The parameter handler is attached to each new slot, so every print asks this
				// control for its parameters.
				oRepWithHold.GetReportParameter += new GetReportParameterEventHandler(this.oRepWithHold_GetReportParameter);
				
				// Add report
				this.oReportManager.Reports.Add(oRepWithHold);

				// Add datasource
				this.oReportManager.DataSources.Add("List", this.boWithhold.GetRecordToPrint(this.dgridStatus.Selected.Rows[0].Cells["ToPrint"].Value.ToString()));

				// Print report
				this.PrintReport(this.boWithhold.SetReportTranslations("CALLAREL.Reports.Withhold.Master"));
			}
			// catch all exceptions, because reports sometimes cause errors
			catch (Exception ex)
			{
				// A cancelled print dialog arrives as an exception with this message and is
				// ignored. Every other report error is rethrown wrapped.
				if (ex.Message != "ReportPrintDialogCancel")
					throw (new Exception("Report error ", ex));
			}
		}


		/// <summary>
		/// Supplies three parameters: CantonName, IssueDate and CodeId. CodeId matches the code
		/// used for the data source as long as the selection has not changed in between.
		/// </summary>
		private void oRepWithHold_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// Report parameters come from the selected row at the time the report asks for them,
			// not at the time the print was started.
			e.Parameters.Add("CantonName", this.dgridStatus.Selected.Rows[0].Cells[this.boWithhold.ColumnStatusCantonName].Value);
			e.Parameters.Add("IssueDate", this.dgridStatus.Selected.Rows[0].Cells[this.boWithhold.ColumnStatusIssueDate].Value);
			e.Parameters.Add("CodeId", this.dgridStatus.Selected.Rows[0].Cells["ToPrint"].Value);
		}
		#endregion


		#region Dispose / Designer
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Unhooking can fail if the shell window is already gone during shutdown. The
				// failure is ignored so disposal still completes.
				this.oShellWindow.ToolStripEditDelete.Click -= new EventHandler(this.EditDelete_Click);
			}
			catch
			{
			}

			// Designer components are released only on an explicit dispose, not from a finalizer
			// path.
			if( disposing && components != null )
				components.Dispose();
		
			// The base class is disposed last, after the shell menu handler has been removed.
			base.Dispose( disposing );
		}
		

		#region Component Designer generated code

		private CALLARELLabelNormal lblHeader;
		private CALLARELLabelNormal lblInfoUpdate1;
		private CALLARELLabelLink lblLink;
		private CALLARELLabelNormal lblInfoUpdate2;
		/// <summary>
		/// Configured in the constructor for single .txt files and opened from btnUpdate_Click.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog FileDialogOpen;
		private CALLARELButton btnUpdate;
		private System.Windows.Forms.Panel pnlLineMiddle;
		private CALLARELLabelNormal lblInfoPrint1;
		private CALLARELButton btnPrint;
		private CALLARELButton btnPreview;
		private CALLARELButton btnApply;
		private CALLARELButton btnCancel;
		private System.Windows.Forms.Panel pnlLineBottom;
		/// <summary>
		/// The commission boxes use format N4, and the min and max boxes use N2.
		/// </summary>
		private CALLAREL.Library.Controls.CALLARELNumberBox tbxCommission1;
		private CALLARELLabel lblCommission1;
		private CALLARELNumberBox tbxCommission2;
		private CALLARELLabel lblCommission2;
		private CALLARELNumberBox tbxMaxValue1;
		private CALLARELLabel lblMaxValue;
		private CALLAREL.Library.Controls.CALLARELLabelTitle lblCommissionTitle;
		private CALLARELNumberBox tbxMinValue1;
		private CALLARELLabel lblMinValue1;
		private CALLARELNumberBox tbxMinValue2;
		private CALLARELLabel lblMinValue2;
		private CALLARELNumberBox tbxMaxValue2;
		private CALLARELLabel lblMaxValue2;
		private CALLARELLabelNormal lblPercent1;
		private CALLARELLabelNormal lblPercent2;
		/// <summary>
		/// Status grid whose selected row drives the commission boxes, the title, delete and
		/// printing.
		/// </summary>
		private CALLARELDataGrid_Infragistics dgridStatus;		
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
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
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			this.lblHeader = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.lblInfoUpdate1 = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.lblLink = new CALLAREL.Library.Controls.CALLARELLabelLink();
			this.lblInfoUpdate2 = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.FileDialogOpen = new System.Windows.Forms.OpenFileDialog();
			this.pnlLineMiddle = new System.Windows.Forms.Panel();
			this.lblInfoPrint1 = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.btnPrint = new CALLAREL.Library.Controls.CALLARELButton();
			this.btnUpdate = new CALLAREL.Library.Controls.CALLARELButton();
			this.btnPreview = new CALLAREL.Library.Controls.CALLARELButton();
			this.btnApply = new CALLAREL.Library.Controls.CALLARELButton();
			this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
			this.pnlLineBottom = new System.Windows.Forms.Panel();
			this.tbxCommission1 = new CALLAREL.Library.Controls.CALLARELNumberBox();
			this.lblCommission1 = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxCommission2 = new CALLAREL.Library.Controls.CALLARELNumberBox();
			this.lblCommission2 = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxMaxValue1 = new CALLAREL.Library.Controls.CALLARELNumberBox();
			this.lblMaxValue = new CALLAREL.Library.Controls.CALLARELLabel();
			this.lblCommissionTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
			this.tbxMinValue1 = new CALLAREL.Library.Controls.CALLARELNumberBox();
			this.lblMinValue1 = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxMinValue2 = new CALLAREL.Library.Controls.CALLARELNumberBox();
			this.lblMinValue2 = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxMaxValue2 = new CALLAREL.Library.Controls.CALLARELNumberBox();
			this.lblMaxValue2 = new CALLAREL.Library.Controls.CALLARELLabel();
			this.lblPercent1 = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.lblPercent2 = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.dgridStatus = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
			((System.ComponentModel.ISupportInitialize)(this.dgridStatus)).BeginInit();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.lblHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblHeader.ForeColor = System.Drawing.Color.Black;
			this.lblHeader.Location = new System.Drawing.Point(14, 15);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(385, 25);
			this.lblHeader.TabIndex = 0;
			this.lblHeader.Text = "Withholding Tax codes";
			this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfoUpdate1
			// 
			this.lblInfoUpdate1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblInfoUpdate1.ForeColor = System.Drawing.Color.DimGray;
			this.lblInfoUpdate1.Location = new System.Drawing.Point(15, 45);
			this.lblInfoUpdate1.Name = "lblInfoUpdate1";
			this.lblInfoUpdate1.Size = new System.Drawing.Size(549, 15);
			this.lblInfoUpdate1.TabIndex = 1;
			this.lblInfoUpdate1.Text = "You can download withholding tax definition from the site";
			// 
			// lblLink
			// 
			this.lblLink.AutoSize = true;
			this.lblLink.Location = new System.Drawing.Point(15, 60);
			this.lblLink.Name = "lblLink";
			this.lblLink.Size = new System.Drawing.Size(215, 13);
			this.lblLink.TabIndex = 2;
			this.lblLink.TabStop = true;
			this.lblLink.Text = "http://www.payroll-vendor.example/withholdtax_de";
			this.lblLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLink_LinkClicked);
			// 
			// lblInfoUpdate2
			// 
			this.lblInfoUpdate2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblInfoUpdate2.ForeColor = System.Drawing.Color.DimGray;
			this.lblInfoUpdate2.Location = new System.Drawing.Point(15, 86);
			this.lblInfoUpdate2.Name = "lblInfoUpdate2";
			this.lblInfoUpdate2.Size = new System.Drawing.Size(549, 68);
			this.lblInfoUpdate2.TabIndex = 3;
			this.lblInfoUpdate2.Text = "After unzipping the file, click Update, select the file and click Ok to update yo" +
				"ur definition.";
			// 
			// pnlLineMiddle
			// 
			this.pnlLineMiddle.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pnlLineMiddle.Location = new System.Drawing.Point(18, 182);
			this.pnlLineMiddle.Name = "pnlLineMiddle";
			this.pnlLineMiddle.Size = new System.Drawing.Size(569, 3);
			this.pnlLineMiddle.TabIndex = 5;
			// 
			// lblInfoPrint1
			// 
			this.lblInfoPrint1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblInfoPrint1.ForeColor = System.Drawing.Color.DimGray;
			this.lblInfoPrint1.Location = new System.Drawing.Point(15, 191);
			this.lblInfoPrint1.Name = "lblInfoPrint1";
			this.lblInfoPrint1.Size = new System.Drawing.Size(549, 29);
			this.lblInfoPrint1.TabIndex = 6;
			this.lblInfoPrint1.Text = "Below are listed the currently installed tax definitions. Click print to analyze" +
				" the selected definition.";
			// 
			// btnPrint
			// 
			this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnPrint.Location = new System.Drawing.Point(104, 398);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(80, 22);
			this.btnPrint.TabIndex = 24;
			this.btnPrint.Text = "Print";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Visible = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnUpdate.Location = new System.Drawing.Point(18, 146);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(80, 22);
			this.btnUpdate.TabIndex = 4;
			this.btnUpdate.Text = "Update";
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPreview.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnPreview.Location = new System.Drawing.Point(18, 398);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(80, 22);
			this.btnPreview.TabIndex = 25;
			this.btnPreview.Text = "Preview";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Visible = false;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnApply.Location = new System.Drawing.Point(418, 395);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(80, 22);
			this.btnApply.TabIndex = 22;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.btnCancel.Location = new System.Drawing.Point(504, 395);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 22);
			this.btnCancel.TabIndex = 23;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pnlLineBottom
			// 
			this.pnlLineBottom.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pnlLineBottom.Location = new System.Drawing.Point(18, 389);
			this.pnlLineBottom.Name = "pnlLineBottom";
			this.pnlLineBottom.Size = new System.Drawing.Size(569, 3);
			this.pnlLineBottom.TabIndex = 21;
			// 
			// tbxCommission1
			// 
			this.tbxCommission1.BackColor = System.Drawing.Color.White;
			this.tbxCommission1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbxCommission1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxCommission1.format = "N4";
			this.tbxCommission1.Location = new System.Drawing.Point(135, 334);
			this.tbxCommission1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxCommission1.Name = "tbxCommission1";
			this.tbxCommission1.PrefToSave = "";
			this.tbxCommission1.Size = new System.Drawing.Size(75, 14);
			this.tbxCommission1.TabIndex = 10;
			this.tbxCommission1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblCommission1
			// 
			this.lblCommission1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblCommission1.ForeColor = System.Drawing.Color.DimGray;
			this.lblCommission1.Location = new System.Drawing.Point(15, 335);
			this.lblCommission1.Name = "lblCommission1";
			this.lblCommission1.Size = new System.Drawing.Size(125, 14);
			this.lblCommission1.TabIndex = 9;
			this.lblCommission1.Text = "Commission 1";
			this.lblCommission1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxCommission2
			// 
			this.tbxCommission2.BackColor = System.Drawing.Color.White;
			this.tbxCommission2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbxCommission2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxCommission2.format = "N4";
			this.tbxCommission2.Location = new System.Drawing.Point(425, 334);
			this.tbxCommission2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxCommission2.Name = "tbxCommission2";
			this.tbxCommission2.PrefToSave = "";
			this.tbxCommission2.Size = new System.Drawing.Size(75, 14);
			this.tbxCommission2.TabIndex = 16;
			this.tbxCommission2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblCommission2
			// 
			this.lblCommission2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblCommission2.ForeColor = System.Drawing.Color.DimGray;
			this.lblCommission2.Location = new System.Drawing.Point(305, 335);
			this.lblCommission2.Name = "lblCommission2";
			this.lblCommission2.Size = new System.Drawing.Size(125, 14);
			this.lblCommission2.TabIndex = 15;
			this.lblCommission2.Text = "Commission 2";
			this.lblCommission2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxMaxValue1
			// 
			this.tbxMaxValue1.BackColor = System.Drawing.Color.White;
			this.tbxMaxValue1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbxMaxValue1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxMaxValue1.format = "N2";
			this.tbxMaxValue1.Location = new System.Drawing.Point(135, 364);
			this.tbxMaxValue1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxMaxValue1.Name = "tbxMaxValue1";
			this.tbxMaxValue1.PrefToSave = "";
			this.tbxMaxValue1.Size = new System.Drawing.Size(75, 14);
			this.tbxMaxValue1.TabIndex = 14;
			this.tbxMaxValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMaxValue
			// 
			this.lblMaxValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblMaxValue.ForeColor = System.Drawing.Color.DimGray;
			this.lblMaxValue.Location = new System.Drawing.Point(15, 365);
			this.lblMaxValue.Name = "lblMaxValue";
			this.lblMaxValue.Size = new System.Drawing.Size(125, 14);
			this.lblMaxValue.TabIndex = 13;
			this.lblMaxValue.Text = "Max Value";
			this.lblMaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCommissionTitle
			// 
			this.lblCommissionTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblCommissionTitle.ForeColor = System.Drawing.Color.DimGray;
			this.lblCommissionTitle.Location = new System.Drawing.Point(15, 310);
			this.lblCommissionTitle.Name = "lblCommissionTitle";
			this.lblCommissionTitle.Size = new System.Drawing.Size(569, 14);
			this.lblCommissionTitle.TabIndex = 8;
			this.lblCommissionTitle.Text = "Commissions";
			this.lblCommissionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxMinValue1
			// 
			this.tbxMinValue1.BackColor = System.Drawing.Color.White;
			this.tbxMinValue1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbxMinValue1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxMinValue1.format = "N2";
			this.tbxMinValue1.Location = new System.Drawing.Point(135, 349);
			this.tbxMinValue1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxMinValue1.Name = "tbxMinValue1";
			this.tbxMinValue1.PrefToSave = "";
			this.tbxMinValue1.Size = new System.Drawing.Size(75, 14);
			this.tbxMinValue1.TabIndex = 12;
			this.tbxMinValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMinValue1
			// 
			this.lblMinValue1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblMinValue1.ForeColor = System.Drawing.Color.DimGray;
			this.lblMinValue1.Location = new System.Drawing.Point(15, 350);
			this.lblMinValue1.Name = "lblMinValue1";
			this.lblMinValue1.Size = new System.Drawing.Size(125, 14);
			this.lblMinValue1.TabIndex = 11;
			this.lblMinValue1.Text = "Min Value";
			this.lblMinValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxMinValue2
			// 
			this.tbxMinValue2.BackColor = System.Drawing.Color.White;
			this.tbxMinValue2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbxMinValue2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxMinValue2.format = "N2";
			this.tbxMinValue2.Location = new System.Drawing.Point(425, 349);
			this.tbxMinValue2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxMinValue2.Name = "tbxMinValue2";
			this.tbxMinValue2.PrefToSave = "";
			this.tbxMinValue2.Size = new System.Drawing.Size(75, 14);
			this.tbxMinValue2.TabIndex = 18;
			this.tbxMinValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMinValue2
			// 
			this.lblMinValue2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblMinValue2.ForeColor = System.Drawing.Color.DimGray;
			this.lblMinValue2.Location = new System.Drawing.Point(305, 350);
			this.lblMinValue2.Name = "lblMinValue2";
			this.lblMinValue2.Size = new System.Drawing.Size(125, 14);
			this.lblMinValue2.TabIndex = 17;
			this.lblMinValue2.Text = "Min Value";
			this.lblMinValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxMaxValue2
			// 
			this.tbxMaxValue2.BackColor = System.Drawing.Color.White;
			this.tbxMaxValue2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbxMaxValue2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxMaxValue2.format = "N2";
			this.tbxMaxValue2.Location = new System.Drawing.Point(425, 364);
			this.tbxMaxValue2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxMaxValue2.Name = "tbxMaxValue2";
			this.tbxMaxValue2.PrefToSave = "";
			this.tbxMaxValue2.Size = new System.Drawing.Size(75, 14);
			this.tbxMaxValue2.TabIndex = 20;
			this.tbxMaxValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblMaxValue2
			// 
			this.lblMaxValue2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblMaxValue2.ForeColor = System.Drawing.Color.DimGray;
			this.lblMaxValue2.Location = new System.Drawing.Point(305, 365);
			this.lblMaxValue2.Name = "lblMaxValue2";
			this.lblMaxValue2.Size = new System.Drawing.Size(125, 14);
			this.lblMaxValue2.TabIndex = 19;
			this.lblMaxValue2.Text = "Max Value";
			this.lblMaxValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPercent1
			// 
			this.lblPercent1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblPercent1.ForeColor = System.Drawing.Color.DimGray;
			this.lblPercent1.Location = new System.Drawing.Point(213, 334);
			this.lblPercent1.Name = "lblPercent1";
			this.lblPercent1.Size = new System.Drawing.Size(30, 14);
			this.lblPercent1.TabIndex = 26;
			this.lblPercent1.Text = "%";
			this.lblPercent1.UseMnemonic = false;
			// 
			// lblPercent2
			// 
			this.lblPercent2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblPercent2.ForeColor = System.Drawing.Color.DimGray;
			this.lblPercent2.Location = new System.Drawing.Point(501, 334);
			this.lblPercent2.Name = "lblPercent2";
			this.lblPercent2.Size = new System.Drawing.Size(30, 14);
			this.lblPercent2.TabIndex = 27;
			this.lblPercent2.Text = "%";
			this.lblPercent2.UseMnemonic = false;
			// 
			// dgridStatus
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Control;
			appearance1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.dgridStatus.DisplayLayout.Appearance = appearance1;
			appearance2.BackColor = System.Drawing.SystemColors.Control;
			appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			ultraGridBand3.Header.Appearance = appearance2;
			this.dgridStatus.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.dgridStatus.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.dgridStatus.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.dgridStatus.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgridStatus.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.dgridStatus.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.dgridStatus.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgridStatus.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.dgridStatus.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgridStatus.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this.dgridStatus.DisplayLayout.MaxBandDepth = 5;
			this.dgridStatus.DisplayLayout.MaxColScrollRegions = 1;
			this.dgridStatus.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgridStatus.DisplayLayout.Override.ActiveCellAppearance = appearance6;
			appearance7.BackColor = System.Drawing.SystemColors.Highlight;
			appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgridStatus.DisplayLayout.Override.ActiveRowAppearance = appearance7;
			this.dgridStatus.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dgridStatus.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dgridStatus.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.dgridStatus.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.dgridStatus.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.dgridStatus.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgridStatus.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			this.dgridStatus.DisplayLayout.Override.CardAreaAppearance = appearance8;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgridStatus.DisplayLayout.Override.CellAppearance = appearance9;
			this.dgridStatus.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dgridStatus.DisplayLayout.Override.CellPadding = 0;
			this.dgridStatus.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.dgridStatus.DisplayLayout.Override.DefaultRowHeight = 16;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			this.dgridStatus.DisplayLayout.Override.FilterClearButtonAppearance = appearance10;
			this.dgridStatus.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
			this.dgridStatus.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
			appearance11.BackColor = System.Drawing.SystemColors.Control;
			this.dgridStatus.DisplayLayout.Override.FilterRowSelectorAppearance = appearance11;
			this.dgridStatus.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance12.BackColor = System.Drawing.SystemColors.Control;
			this.dgridStatus.DisplayLayout.Override.FixedHeaderAppearance = appearance12;
			appearance13.BackColor = System.Drawing.SystemColors.Control;
			appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance13.BorderColor = System.Drawing.SystemColors.Window;
			this.dgridStatus.DisplayLayout.Override.GroupByRowAppearance = appearance13;
			appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			appearance14.TextHAlignAsString = "Left";
			this.dgridStatus.DisplayLayout.Override.HeaderAppearance = appearance14;
			this.dgridStatus.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.dgridStatus.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.dgridStatus.DisplayLayout.Override.MinRowHeight = 16;
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			appearance15.BorderColor = System.Drawing.Color.Silver;
			this.dgridStatus.DisplayLayout.Override.RowAppearance = appearance15;
			this.dgridStatus.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
			appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dgridStatus.DisplayLayout.Override.RowSelectorAppearance = appearance16;
			appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dgridStatus.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance17;
			this.dgridStatus.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.dgridStatus.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
			this.dgridStatus.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.dgridStatus.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.dgridStatus.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgridStatus.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgridStatus.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgridStatus.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
			this.dgridStatus.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.dgridStatus.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.dgridStatus.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			scrollBarLook1.Appearance = appearance19;
			this.dgridStatus.DisplayLayout.ScrollBarLook = scrollBarLook1;
			this.dgridStatus.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.dgridStatus.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dgridStatus.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dgridStatus.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dgridStatus.HeadersHeigth = 0;
			this.dgridStatus.Location = new System.Drawing.Point(18, 220);
			this.dgridStatus.Name = "dgridStatus";
			this.dgridStatus.Size = new System.Drawing.Size(566, 80);
			this.dgridStatus.TabIndex = 7;
			this.dgridStatus.Text = "callarelDataGrid_Infragistics1";
			this.dgridStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// WithholdControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.lblPercent2);
			this.Controls.Add(this.tbxMinValue2);
			this.Controls.Add(this.lblMinValue2);
			this.Controls.Add(this.tbxMaxValue2);
			this.Controls.Add(this.lblMaxValue2);
			this.Controls.Add(this.tbxMinValue1);
			this.Controls.Add(this.lblMinValue1);
			this.Controls.Add(this.lblCommissionTitle);
			this.Controls.Add(this.tbxMaxValue1);
			this.Controls.Add(this.lblMaxValue);
			this.Controls.Add(this.tbxCommission2);
			this.Controls.Add(this.lblCommission2);
			this.Controls.Add(this.tbxCommission1);
			this.Controls.Add(this.lblCommission1);
			this.Controls.Add(this.pnlLineBottom);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.lblInfoPrint1);
			this.Controls.Add(this.pnlLineMiddle);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.lblInfoUpdate2);
			this.Controls.Add(this.lblLink);
			this.Controls.Add(this.lblInfoUpdate1);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblPercent1);
			this.Controls.Add(this.dgridStatus);
			this.Name = "WithholdControl";
			((System.ComponentModel.ISupportInitialize)(this.dgridStatus)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
