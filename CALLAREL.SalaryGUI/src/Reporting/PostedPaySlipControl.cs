/*
 * Prints reports on posted pay periods for the employees selected in the inherited browser grid.
 * The constructor binds the logic object to both grids and hooks the handlers, and Load fills in
 * the default options. Element_CheckedChanged and the two select-change handlers keep the enabled
 * controls and the selection modes of both grids in line with the chosen mode: only results,
 * bookings or wage sheet. PreparePrinting takes a date range from the selected posted rows, fills
 * the logic for that mode, and adds report slots and data sources to the report manager. The
 * parameter handlers read the selected rows again when a report asks for them, so the selection
 * must not change during printing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;

using CALLAREL.SalaryLogic.Reporting;

using SysaVel.Reporting.Components;

namespace CALLAREL.SalaryGUI.Reporting
{
	/// <summary>
	/// The browser ctrDataBrowser, oBindingSource, oReportManager, oFileReportSlot and the printing
	/// helpers used below are inherited from the base detail control.
	/// </summary>
	public class PostedPaySlipControl : Library.Controls.CALLARELDataDetailControl
	{
		/// <summary>
		/// Shared by every handler. It holds the selected employee set, the posted periods shown in
		/// dgridPosted, the column names, and the data filled for the report being printed.
		/// </summary>
		private PostedPaySlipLogic boPostedLogic;
		/// <summary>
		/// Wraps the employee browser grid and is released in Dispose through UnsetBindingButtons.
		/// </summary>
		private BindingButtonsHelper oBindingButtons;
		/// <summary>
		/// Sets up the employee browser and saves or restores its layout under this type's full
		/// name.
		/// </summary>
		private EmployeesDataBrowserHelper dbHelper;
		private IContainer components;
		private CALLARELButton btnPrint;
		private CALLARELButton btnClose;
		private Panel panel1;
		private CALLARELButton btnPreview;
		/// <summary>
		/// Holds one row per posted period. Its selection supplies the Valuta and booking dates for
		/// every report.
		/// </summary>
		private Library.Controls.CALLARELDataGrid_Infragistics dgridPosted;
		private Library.Controls.CALLARELLabelTitle lblPostedSlips;
		/// <summary>
		/// One of the three mode buttons, with rbtnOnlyResults and rbtnBookings. Each of them is
		/// tested with its own if in PreparePrinting and Element_CheckedChanged.
		/// </summary>
		private CALLARELRadioButton rbtnWageSheet;
		private CALLARELLabelTitle lblIndividualText;
		private CALLARELTextBox tbxText;
		private CALLARELRadioButton rbtnOnlyResults;
		/// <summary>
		/// Sent to the pay slip report as the PrintDetails parameter.
		/// </summary>
		private CALLARELCheckBox cbxDetails;
		private Panel pnlSummary;
		private CALLARELLabelTitle lblSummary;
		private CALLARELRadioButton rbtnSummaryOnly;
		private CALLARELRadioButton rbtnSummaryAndDetails;
		private Panel pnlPrintFormat;
		private CALLARELLabelTitle lblPrintFormat;
		private CALLARELRadioButton rbtnWageTypesAll;
		private CALLARELRadioButton rbtnWageTypesOnLists;
		/// <summary>
		/// Each box in bookings mode starts its own print job. If none is checked, PreparePrinting
		/// returns at once.
		/// </summary>
		private CALLARELCheckBox cbxFinancialAccounting, cbxPersonalInformation, cbxSalarySummary;
		private CALLARELRadioButton rbtnBookings;

		public PostedPaySlipControl()
		{
			// The wait cursor stays until the end of Load, which sets it back to the default.
			this.Cursor = Cursors.WaitCursor;

			InitializeComponent();

			((Form)Globals.ShellWindow).AcceptButton = btnPrint;

			boPostedLogic = new PostedPaySlipLogic();

			// The inherited binding source gets all records, while dgridPosted binds to
			// PostedPaySlip further down.
			oBindingSource = new BindingSource();
			oBindingSource.DataSource = boPostedLogic.GetAllRecords();

			// Links the inherited browser to the logic before dbHelper is built on its grid.
			this.SetDataBrowser(boPostedLogic);

			// The employee browser starts with all rows selected, so reports cover everyone until
			// the user narrows the selection.
			dbHelper = new EmployeesDataBrowserHelper(this.ctrDataBrowser.dgridDataGridView, boPostedLogic.GetEmployeesDataBrowserLogic());
			dbHelper.SetDataBrowserForEmployees(true, false, new System.Collections.ArrayList());
			ctrDataBrowser.dgridDataGridView.SelectAllRows();
			// Created only after the browser is set up and all its rows are selected.
			oBindingButtons = new BindingButtonsHelper(this.ctrDataBrowser.dgridDataGridView);

			// Appearances are set before the data source, so the column changes below apply to the
			// bound band.
			this.dgridPosted.InitializeAppearances();

			this.dgridPosted.DataSource = boPostedLogic.PostedPaySlip;
			// Valuta is hidden but still read from the cells to build the printed date range.
			this.dgridPosted.DisplayLayout.Bands[0].Columns[boPostedLogic.ColumnNameValuta].Hidden = true;
			// Turns off the row filtering that the designer enabled, so the selection always
			// covers the real rows.
			this.dgridPosted.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
			// Extended at first. Element_CheckedChanged later sets Single for the only-results and
			// bookings modes.
			this.dgridPosted.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
			this.dgridPosted.DisableAllDatePickers();
			this.dgridPosted.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			this.dgridPosted.PerformLayout();
			// Overrides the designer's AllowDelete of True, so posted periods cannot be removed
			// from this grid.
			this.dgridPosted.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			// Removes the designer's highlight for the active row, so only the selection shows
			// which periods are printed.
			this.dgridPosted.DisplayLayout.Override.ActiveRowAppearance = null;

			this.dgridPosted.BeforeSelectChange += new Infragistics.Win.UltraWinGrid.BeforeSelectChangeEventHandler(dgridPosted_BeforeSelectChange); 
			dgridPosted.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(dgridPosted_AfterSelectChange);
			// From here on, every change to the browser selection updates the logic's employee set
			// and reselects periods.
			this.ctrDataBrowser.dgridDataGridView.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgridDataGridView_AfterSelectChange);
			this.ctrDataBrowser.dgridDataGridView.SelectAllRows();
			// The rows were selected before the handler was added: the logic gets the employees selected at the start.
			boPostedLogic.SetSelectedEmployees(GetSelectedRows(boPostedLogic.ColumnNameEmployeeId));

			// Summary changes affect only whether tbxText is read-only. The three mode buttons all
			// rebuild the layout.
			rbtnSummaryAndDetails.CheckedChanged += new EventHandler(rbtnSummaryAndDetails_CheckedChanged);
			rbtnWageSheet.CheckedChanged += new EventHandler(rbtnWageSheet_CheckedChanged);
			rbtnOnlyResults.CheckedChanged += new EventHandler(rbtnOnlyResults_CheckedChanged);
			rbtnBookings.CheckedChanged += new EventHandler(rbtnBookings_CheckedChanged);

			// Adds a restore-layout entry, with a separator before it, to the browser's context
			// menu. Its text is the "General" translation of the item name in the mandate
			// language.
			ToolStripMenuItem restoreToolStripMenuItem = new ToolStripMenuItem();
			restoreToolStripMenuItem.Name = "RestoreDefaultLayout";
			restoreToolStripMenuItem.Text = Globals.Translator.TranslateMessage("General", restoreToolStripMenuItem.Name, Globals.Mandate.Language);
			restoreToolStripMenuItem.Click += new System.EventHandler(this.cmsRestoreDefaultLayout_Click);
			this.ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(new System.Windows.Forms.ToolStripSeparator());
			this.ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(restoreToolStripMenuItem);

			// The saved grid layout is keyed by this type's full name. SaveDisplayLayout in
			// Dispose uses the same key.
			dbHelper.RestoreDisplayLayout(this.GetType().ToString());

			((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrint.Enabled = false;
			((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrintPreview.Enabled = false;
			((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrintPdf.Enabled = false;
			((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrintExcel.Enabled = false;
		}

		/// <summary>
		/// Runs after the constructor. Defaults are set only where no option in a group is checked.
		/// </summary>
		protected override void CALLARELDataDetailControl_Load(object sender, EventArgs e)
		{
 			 // With no posted periods, the selection handler is run once so that the buttons and
 			 // options start disabled.
 			 if(dgridPosted.Rows.Count == 0)
				this.dgridPosted_AfterSelectChange(sender, new AfterSelectChangeEventArgs((Type)null));
			else
			{
				// With no saved mode choice, the screen starts in only-results mode.
				if(!rbtnBookings.Checked && !rbtnOnlyResults.Checked && !rbtnWageSheet.Checked) 
					rbtnOnlyResults.Checked = true;

				// Called directly because a button that is already checked raises no
				// CheckedChanged. Without this call, both grids would keep the selection modes set
				// in the constructor.
				Element_CheckedChanged();
			}
			
			// Summary only is the default, and the individual text is read-only until the wage
			// sheet with summary and details is chosen.
			if(!rbtnSummaryAndDetails.Checked && !rbtnSummaryOnly.Checked)
			{	
				rbtnSummaryOnly.Checked = true;
				// The summary-and-details choice is the only one that makes the text editable.
				tbxText.ReadOnly = true;
			}

			// If neither wage-type option is checked, all wage types becomes the default.
			if(!rbtnWageTypesAll.Checked && !rbtnWageTypesOnLists.Checked)
				rbtnWageTypesAll.Checked = true;

			// Ends the wait cursor that the constructor set.
			this.Cursor = Cursors.Default;
		}
		#region EventHandlerMethods

		/// <summary>
		/// Runs after every selection change in the employee browser.
		/// </summary>
		private void dgridDataGridView_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			// Keeps the logic's employee set in step with the browser selection before the posted
			// grid is reselected.
			boPostedLogic.SetSelectedEmployees(GetSelectedRows(boPostedLogic.ColumnNameEmployeeId));
			// With no posted periods nothing can be selected, so the print tools in the shell are
			// switched off directly.
			if(dgridPosted.Rows.Count > 0)
			{
				// Only-results mode keeps a single row selected, and the other modes select every
				// period.
				if(rbtnOnlyResults.Checked)
					dgridPosted.Rows[0].Selected = true;
				else
					dgridPosted.SelectAllRows();
			}
			else
			{
				((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrint.Enabled = false;
				((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrintPreview.Enabled = false;
				((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrintPdf.Enabled = false;
				((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrintExcel.Enabled = false;
			}
		}

		/// <summary>
		/// Also called from Load with an empty event argument when the grid has no rows. In that
		/// case Selected.Rows.Count is 0 and every control below is disabled.
		/// </summary>
		private void dgridPosted_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			// Every print action and option depends on at least one period being selected.
			// Mode-specific options also need their own mode to be checked.
			Boolean enabled = this.dgridPosted.Selected.Rows.Count > 0;

			// The preview and print buttons and the four shell print tools share the same enabled
			// state.
			this.btnPreview.Enabled = enabled; 
			this.btnPrint.Enabled = enabled;
			((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrint.Enabled = enabled;
			((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrintPreview.Enabled = enabled;
			((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrintPdf.Enabled = enabled;
			((ShellWindowSalary)Globals.ShellWindow).ToolStripFilePrintExcel.Enabled = enabled;

			rbtnOnlyResults.Enabled = enabled;
			// The details box is enabled only when a period is selected and the only-results mode
			// is checked.
			cbxDetails.Enabled = enabled && rbtnOnlyResults.Checked;

			rbtnWageSheet.Enabled = enabled;
			// The summary and wage-type options belong to the wage-sheet mode only.
			rbtnSummaryAndDetails.Enabled = enabled && rbtnWageSheet.Checked;
			rbtnSummaryOnly.Enabled = enabled && rbtnWageSheet.Checked;
			rbtnWageTypesAll.Enabled = enabled && rbtnWageSheet.Checked;
			rbtnWageTypesOnLists.Enabled = enabled && rbtnWageSheet.Checked;
			// The text box is enabled whenever a period is selected. Whether it can be edited is
			// set through ReadOnly elsewhere.
			tbxText.Enabled = enabled;

			rbtnWageSheet.Enabled = enabled; 
            // The three booking report boxes need both a selected period and the bookings mode.
            cbxFinancialAccounting.Enabled = enabled && rbtnBookings.Checked;
            cbxPersonalInformation.Enabled = enabled && rbtnBookings.Checked;
            cbxSalarySummary.Enabled = enabled && rbtnBookings.Checked;
		}

        /// <summary>
        /// Runs before the posted grid changes its selection.
        /// </summary>
        private void dgridPosted_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            // A Ctrl-click selection change is cancelled, so Ctrl cannot add rows to or remove
            // rows from the current selection.
            if(ModifierKeys == Keys.Control)
                e.Cancel = true;
        }

		/// <summary>
		/// Runs when the summary-and-details option is checked or unchecked.
		/// </summary>
		private void rbtnSummaryAndDetails_CheckedChanged(object sender, EventArgs e)
		{
			// The individual text is editable only for the wage sheet with summary and details,
			// and it is passed to that report as IndividualText.
			tbxText.ReadOnly = !rbtnWageSheet.Checked || !rbtnSummaryAndDetails.Checked;
		}

		/// <summary>
		/// Runs whenever this button is checked or unchecked, so the layout is rebuilt from the
		/// final state of all three mode buttons.
		/// </summary>
		private void rbtnWageSheet_CheckedChanged(object sender, EventArgs e)
		{
			Element_CheckedChanged();
		}

		private void rbtnOnlyResults_CheckedChanged(object sender, EventArgs e)
		{
			Element_CheckedChanged();
		}

		private void rbtnBookings_CheckedChanged(object sender, EventArgs e)
		{
			Element_CheckedChanged();
		}

		/// <summary>
		/// Changed the layout of the paze wen checkbox was changed
		/// </summary>
		private void Element_CheckedChanged()
		{
			// Enabling here does not check whether a posted row is selected.
			// dgridPosted_AfterSelectChange adds that condition on the next selection change.
			this.cbxDetails.Enabled = rbtnOnlyResults.Checked;

			cbxPersonalInformation.Enabled = rbtnBookings.Checked;
			cbxFinancialAccounting.Enabled = rbtnBookings.Checked;
			cbxSalarySummary.Enabled = rbtnBookings.Checked;

			// Both wage-sheet panels follow the wage-sheet mode only.
			pnlPrintFormat.Enabled = rbtnWageSheet.Checked;
			pnlSummary.Enabled = rbtnWageSheet.Checked;
			tbxText.ReadOnly = !rbtnWageSheet.Checked || !rbtnSummaryAndDetails.Checked;

			// Bookings mode sets the browser selection to None, so Extended is restored here first
			// on every mode change.
			ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.SelectTypeRow = SelectType.Extended; 

            // The three mode ifs are separate. They rely on only one mode being checked at a time.
            if(rbtnOnlyResults.Checked)
			{
				if(dgridPosted.Rows.Count > 0)
				{
					// The selection is cleared first, so the selected last row ends up as the only
					// selected row.
					dgridPosted.ClearSelection();
					// Only-results mode selects the last posted row, which then becomes the active
					// row.
					dgridPosted.Rows[dgridPosted.Rows.Count -1].Selected = true;
					// Selected.Rows[0] is the row just selected, which also becomes the active
					// row.
					dgridPosted.Selected.Rows[0].Activate();
				}

				// Single is set after the row is selected, so the user can then pick only one
				// period in this mode.
				dgridPosted.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
			}
			if(rbtnBookings.Checked)
			{
				// Bookings mode prints for all employees, so every row is selected and further
				// selection in the browser is turned off.
				ctrDataBrowser.dgridDataGridView.SelectAllRows();
				ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.SelectTypeRow = SelectType.None;
				
				// Same as only-results mode: the last posted period becomes the single selected
				// and active row.
				if(dgridPosted.Rows.Count > 0)
				{
					dgridPosted.ClearSelection();
					dgridPosted.Rows[dgridPosted.Rows.Count -1].Selected = true;
            
					dgridPosted.Selected.Rows[0].Activate();
				}
				// The upper date in bookings mode comes from Selected.Rows[0], so one period at a
				// time is enough.
				dgridPosted.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
			}
			// The wage sheet covers a range, so multiple selection is allowed and every period is
			// selected.
			if(rbtnWageSheet.Checked)
			{
				// Extended must be set before SelectAllRows, because Single mode cannot hold every
				// row.
				dgridPosted.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
				dgridPosted.SelectAllRows();
			}
		}

		/// <summary>
		/// Closing disposes the control directly, so Dispose saves the browser layout.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Dispose(true);
		}

		/// <summary>
		/// Saves the layout and releases the binding buttons before the components and the base are
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Closing calls Dispose, so the layout is saved and the binding buttons are released
			// before the components are disposed.
			dbHelper.SaveDisplayLayout(this.GetType().ToString());
			oBindingButtons.UnsetBindingButtons();

			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Resets the browser layout under the same key that Dispose saves and the constructor
		/// restores.
		/// </summary>
		private void cmsRestoreDefaultLayout_Click(object sender, EventArgs e)
		{
			this.dbHelper.RestoreDefaultLayout(this.GetType().ToString());
		}

		/// <summary>
		/// Prints with the printer dialog shown and no preview.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			PreparePrinting(false, true, false, false);
		}

		/// <summary>
		/// Opens a preview with no printer dialog.
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			PreparePrinting(true, false, false, false);
		}
		#endregion
		#region EventHandlerReport

		/// <summary>
		/// The four output flags are passed unchanged to base.PreparePrinting before the mode
		/// reports are added.
		/// </summary>
		public override void PreparePrinting(Boolean pPrintPreview, Boolean pShowPrinterDialog, Boolean pPrintPdf, Boolean pPrintExcel)
		{
			// Bookings mode with no report box checked returns without printing and shows no
			// message.
			if(rbtnBookings.Checked && !cbxFinancialAccounting.Checked && !cbxPersonalInformation.Checked && !cbxSalarySummary.Checked)
				return;

			// No period is selected, so there is no date range and nothing to print.
			if(dgridPosted.Selected.Rows.Count == 0)
				return;

			// Both early returns above happen before this line, so they need no cursor reset. The
			// paths below set it back.
			Globals.ShellWindow.Cursor = Cursors.WaitCursor;
            // The selected rows may come back in either order, so the earlier of the first and
            // last selected Valuta becomes fromDate and the later becomes toDate. For example, if
            // the first is 31.03 and the last is 31.01, the range is 31.01 to 31.03. Rows in
            // between are not compared.
            DateTime fromDate = (DateTime)dgridPosted.Selected.Rows[0].Cells[boPostedLogic.ColumnNameValuta].Value;
            DateTime toDate;
			// Example: with selected Valuta values 28.02, 31.03 and 31.01 in that order, only
			// 28.02 and 31.01 are compared, which gives 31.01 to 28.02.
			if (fromDate > (DateTime)dgridPosted.Selected.Rows[dgridPosted.Selected.Rows.Count - 1].Cells[boPostedLogic.ColumnNameValuta].Value)
			{
                fromDate = (DateTime)dgridPosted.Selected.Rows[dgridPosted.Selected.Rows.Count - 1].Cells[boPostedLogic.ColumnNameValuta].Value;
                toDate = (DateTime)dgridPosted.Selected.Rows[0].Cells[boPostedLogic.ColumnNameValuta].Value;
			}
            else
                toDate = (DateTime)dgridPosted.Selected.Rows[dgridPosted.Selected.Rows.Count - 1].Cells[boPostedLogic.ColumnNameValuta].Value;

			try
			{
				base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

				// The slot set up by the base call is removed and the manager is reset before the
				// report for the chosen mode is added.
				oReportManager.Reports.Remove(oFileReportSlot);
				this.ResetReportManager();

				// fromDate is the Valuta of the single selected period, and the upper date is its
				// booking date.
				if(this.rbtnOnlyResults.Checked)
				{
					// In this mode the posted grid allows only single selection, so the first and
					// last selected rows are the same row.
					boPostedLogic.FillOnlyResults(fromDate, (DateTime)dgridPosted.Selected.Rows[dgridPosted.Selected.Rows.Count - 1].Cells[boPostedLogic.ColumnNameBookingDate].Value);

					InlineReportSlot repSlot = new InlineReportSlot();
					
					// An empty string from the logic means no stored layout, and the file is read
					// instead.
					String content = this.boPostedLogic.GetReportSlot();
					// If the logic returns no stored layout, the default pay slip file under the
					// root path is read.
					if(content == String.Empty) 
					{
						System.IO.FileInfo repFile = new System.IO.FileInfo(Globals.RootPath + "/Reports/Salary/PaySlip.rst");
						content = repFile.OpenText().ReadToEnd();
					}
					// The slot takes the layout text itself rather than a path.
					repSlot.DocumentStream = content;
					repSlot.ReportName = "PostedPaySlips";

					oReportManager.Reports.Add(repSlot);
					// The handler is attached after the slot is added. It reads dgridPosted when
					// the report asks for parameters.
					repSlot.GetReportParameter += new GetReportParameterEventHandler(GetReportParameter);

					// Employees follow the first sorted column of the browser grid and its
					// direction. Without a sort, they are ordered by EmployeeNumber ascending.
					if(this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns.Count > 0)
						oReportManager.DataSources.Add("Employees", boPostedLogic.PrintEmployees(this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns[0].Key, this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].SortedColumns[0].SortIndicator == SortIndicator.Descending));
					else
						oReportManager.DataSources.Add("Employees", boPostedLogic.PrintEmployees("EmployeeNumber", false));

					// The pay slip translations are passed with the print call, after all data
					// sources are added.
					this.PrintReport(boPostedLogic.SetReportTranslations("CALLAREL.Reports.PaySlip"));

					Globals.ShellWindow.Cursor = Cursors.Default;
				}

				if(this.rbtnWageSheet.Checked)
				{
					// This message has only an OK button and is shown every time the wage sheet is
					// printed, so printing always goes on after it.
					CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "WageSheetObsolent", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					// A false result shows a message, but the wage sheet is still printed with
					// whatever was filled.
					if(!boPostedLogic.FillWageSheet(fromDate, toDate, rbtnWageTypesOnLists.Checked, rbtnSummaryAndDetails.Checked))
						CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "Max12BookingsToPrint", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					FileReportSlot repSlot = new FileReportSlot();
					repSlot.ReportName = "WageSheet";
					// Unlike the pay slip, this mode always uses the layout file under the root
					// path.
					repSlot.FilePath = Globals.RootPath + "/Reports/Salary/PostedSlipsWageSheet.rst";
					oReportManager.Reports.Add(repSlot);

					oReportManager.DataSources.Add("WageSheet", boPostedLogic.PrintGetWageSheet(String.Empty, false));
					oReportManager.DataSources.Add("EmployeesMutations", boPostedLogic.PrintGetEmployeesMutations());
					// The month count is added as a data source next to the wage sheet and
					// mutation data.
					oReportManager.DataSources.Add("TotalPrintedMonths", boPostedLogic.TotalPrintedMonths);

					// The loop runs until TrucatePrintedMonth returns an empty list. Each index i
					// adds a header source and a detail source with the suffix i, such as
					// "PrintedMonthsHeader0" and "PrintedMonthsDetail0". The report layout must
					// expect these names.
					for(int i = 0;boPostedLogic.TrucatePrintedMonth(i).Count > 0;i++)
					{
						// TrucatePrintedMonth(i) is called three times per index: once in the
						// condition and once for each source. Example: if indexes 0 and 1 return
						// rows and index 2 is empty, the sources added are Header0, Detail0,
						// Header1 and Detail1.
						oReportManager.DataSources.Add("PrintedMonthsHeader" + i, boPostedLogic.TrucatePrintedMonth(i));
						oReportManager.DataSources.Add("PrintedMonthsDetail" + i, boPostedLogic.TrucatePrintedMonth(i));
					}
					// Supplies the FromDate, ToDate, detail and text parameters from the current
					// grid state.
					repSlot.GetReportParameter += new GetReportParameterEventHandler(rWageSheet_GetReportParameter);
					this.PrintReport(boPostedLogic.SetReportTranslations("CALLAREL.Reports.WageSheet"));
				}

				if(this.rbtnBookings.Checked)
				{
					// The upper date is taken from the first selected row's booking date. The
					// posted grid is single-select in bookings mode.
					boPostedLogic.FillBookings(fromDate, (DateTime)dgridPosted.Selected.Rows[0].Cells[boPostedLogic.ColumnNameBookingDate].Value);

					// If the logic has no summary data, this report is skipped without a message.
					if(cbxSalarySummary.Checked && boPostedLogic.PrintBookingsHasSummary())
					{
						// The manager is reset before each bookings report, so salary summary,
						// accounting and personal information each print as their own job with
						// only their own data sources.
						this.ResetReportManager();

						FileReportSlot repSlotPostingLog = new FileReportSlot();
						repSlotPostingLog.ReportName = "PostingSalarySummary";
						repSlotPostingLog.FilePath   =  Globals.RootPath + "/Reports/Salary/PostingSalarySummary_1011100.rst";
						oReportManager.Reports.Add(repSlotPostingLog); 

						oReportManager.DataSources.Add("SalarySummary", boPostedLogic.PrintBookingsSalarySummary());
						// This handler is attached to the manager, not to the slot as the
						// accounting report does.
						oReportManager.GetReportParameter +=new GetReportParameterEventHandler(oReportManager_GetReportParameterSalarySummary);
						this.PrintReport(boPostedLogic.SetReportTranslations("CALLAREL.Reports.PostPaySlip.SalarySummary")); 
					}
                    
					if(cbxFinancialAccounting.Checked)
					{
						// Accounting is the only bookings report that shows a message when it has
						// no data.
						if(boPostedLogic.PrintBookingsHasAccounting())
						{
							this.ResetReportManager();

							FileReportSlot repSlotFinancialAccounting2 = new FileReportSlot();
							repSlotFinancialAccounting2.ReportName   = "PostingAccounting";
                            repSlotFinancialAccounting2.FilePath = Globals.RootPath + "/Reports/Salary/PostingAccounting.rst"; 

							oReportManager.Reports.Add(repSlotFinancialAccounting2); 
							repSlotFinancialAccounting2.GetReportParameter +=new GetReportParameterEventHandler(RepAccounting_GetParameter);

							// Three sources: accounting per employee, the general accounting and
							// the cost-center list.
							oReportManager.DataSources.Add("AccountingByEmp",boPostedLogic.PrintBookingsFinancialAccountingByEmployee());
                            oReportManager.DataSources.Add("AccountingToSend", boPostedLogic.PrintBookingsFinancialAccountingGeneral());
							oReportManager.DataSources.Add("CodeList", boPostedLogic.PrintBookingsGetCostCenters());
							this.PrintReport(boPostedLogic.SetReportTranslations("CALLAREL.Reports.PostPaySlip.Accounting"));
						}
						else //Display error msg
						{
							// Shown only when accounting was requested and the logic has no
							// accounting data.
							CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NoBookingsToPrint", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
					// If the logic has no personal data, this report is skipped without a message.
					if(cbxPersonalInformation.Checked && boPostedLogic.PrintBookingsHasPersonal())
					{
						this.ResetReportManager();

						FileReportSlot repSlotPersonalInfo = new FileReportSlot();
						repSlotPersonalInfo.ReportName   = "Personal Information";
                        repSlotPersonalInfo.FilePath = Globals.RootPath + "/Reports/Salary/PostingPersonalInfo_01503.rst"; 

						oReportManager.DataSources.Add("Events", boPostedLogic.PrintBookingsNextMonthEvents());
						oReportManager.DataSources.Add("ChildrenAlertsExpiring", boPostedLogic.PrintBookingsChildrenAlertsExpiring());
						oReportManager.DataSources.Add("ChildrenAlertsAdvice", boPostedLogic.PrintBookingsChildrenAlertsAdvice());
						oReportManager.DataSources.Add("Birthdays", boPostedLogic.PrintBookingsNextMonthBirthdays());
						// Only the code-change source depends on the period, through fromDate.
						oReportManager.DataSources.Add("AHVCodeChanges", boPostedLogic.PrintBookingsCodeChanges(fromDate));

						// The slot is added after its sources. The report is built only when
						// PrintReport is called.
						oReportManager.Reports.Add(repSlotPersonalInfo); 
						oReportManager.GetReportParameter +=new GetReportParameterEventHandler(oReportManager_GetReportParameterPersInfo);
						this.PrintReport(boPostedLogic.SetReportTranslations("CALLAREL.Reports.PostPaySlip.PersonalInfo")); 
					}
				}

				// Choices are saved only after every selected report has been prepared without an
				// exception.
				this.SaveUserPreferences();
			}
            catch(CALLARELWrongFinancialAccounts ex)
            {
                // The specific accounts exception is caught before the general one and is not
                // rethrown, so the user preferences are not saved.
                Globals.ShellWindow.Cursor = Cursors.Default;

                // A preview of the wrong accounts and cost centres is shown instead of the
                // requested reports.
                Processing.WrongAccountsReport report = new CALLAREL.SalaryGUI.Processing.WrongAccountsReport(ex.WrongAccounts, ex.WrongCostCentres);
                report.PreparePrinting(true, false, false, false);

                Globals.ShellWindow.Cursor = Cursors.Default;
                Globals.ShellWindow.Cursor = Cursors.Default;
            }
			catch(Exception ex)
			{
				Globals.ShellWindow.Cursor = Cursors.Default;
				Globals.ShellWindow.Cursor = Cursors.Default;
				// Cancelling the print dialog arrives as an exception with this message and is
				// dropped. Any other error is wrapped and rethrown.
				if(ex.Message != "ReportPrintDialogCancel")
					throw new Exception("Report error", ex);
			}

			// Reached after a successful print, after the wrong-accounts preview, and after a
			// cancelled print dialog.
			Globals.ShellWindow.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Example: with grid rows 0 to 4 and rows 1 to 3 selected, FromDate is the booking date of
		/// row 1 and ToDate that of row 3. With all rows selected, the mandate start and end dates
		/// are used.
		/// </summary>
		private void rWageSheet_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// FromDate comes from the first selected row in grid order. If that is grid row 0, the
			// mandate start date is used instead of the booking date. If no row is selected, no
			// FromDate parameter is added.
			for(int i = 0;i < this.dgridPosted.Rows.Count;i++)
				if(this.dgridPosted.Rows[i].Selected)
				{
					if(i == 0)
					{
						e.Parameters.Add("FromDate", Globals.Mandate.StartDate.ToString("dd/MM/yyyy"));
						break;
					}
					else
					{
						e.Parameters.Add("FromDate", ((DateTime)this.dgridPosted.Rows[i].Cells[boPostedLogic.ColumnNameBookingDate].Value).ToString("dd/MM/yyyy"));
						break;
					}
				}

			// This scans from the bottom, so i == 1 means the last grid row. If that row is
			// selected, the mandate end date is used as ToDate.
			for(int i = 1;i <= this.dgridPosted.Rows.Count;i++)
			{
				// Example: with 5 rows, i = 1 gives index 4 and i = 5 gives index 0.
				int index = this.dgridPosted.Rows.Count - i;
				
				if(this.dgridPosted.Rows[index].Selected)
				{
					if(i == 1)
					{
						e.Parameters.Add("ToDate", Globals.Mandate.EndDate.ToString("dd/MM/yyyy"));
						break;
					}
					else
					{
						e.Parameters.Add("ToDate", ((DateTime)this.dgridPosted.Rows[index].Cells[boPostedLogic.ColumnNameBookingDate].Value).ToString("dd/MM/yyyy"));
						break;
					}
				}
			}

			// True only when the summary-and-details option is checked.
			e.Parameters.Add("PrintEmployeeDetails", rbtnSummaryAndDetails.Checked);
			// Sent even when the box is read-only. In that case it holds the saved or empty text.
			e.Parameters.Add("IndividualText", tbxText.Text);
		}

		/// <summary>
		/// Parameters for the pay slip. They are read when the report asks, so they use the logic
		/// values and the selection at that time.
		/// </summary>
		private void GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// The current state of the details box, not only the state it had when printing
			// started.
			e.Parameters.Add("PrintDetails", cbxDetails.Checked);
			e.Parameters.Add("Title", boPostedLogic.PrintTitle);
			e.Parameters.Add("Text", boPostedLogic.PrintText);
			e.Parameters.Add("Place", boPostedLogic.PrintPlace);
			// All of these date values come from the booking date of the first selected row.
			e.Parameters.Add("Valuta", ((DateTime)dgridPosted.Selected.Rows[0].Cells[boPostedLogic.ColumnNameBookingDate].Value).ToString("dd/MM/yyyy"));
			e.Parameters.Add("Description", boPostedLogic.PrintDescription);
			e.Parameters.Add("Quantity", boPostedLogic.PrintQuantity);
			e.Parameters.Add("Base", boPostedLogic.PrintBase);
			e.Parameters.Add("Operator", boPostedLogic.PrintOperator);
			e.Parameters.Add("Result", boPostedLogic.PrintResult);
			// "MMMM" gives the month name in the current culture of the thread.
			e.Parameters.Add("ValutaMonth", ((DateTime)dgridPosted.Selected.Rows[0].Cells[boPostedLogic.ColumnNameBookingDate].Value).ToString("MMMM"));
			e.Parameters.Add("ValutaYear",  ((DateTime)dgridPosted.Selected.Rows[0].Cells[boPostedLogic.ColumnNameBookingDate].Value).ToString("yyyy"));
		}

		/// <summary>
		/// The salary summary gets only the booking date of the first selected period, as
		/// dd/MM/yyyy.
		/// </summary>
		private void oReportManager_GetReportParameterSalarySummary(object sender, GetReportParameterEventArgs e)
		{
			e.Parameters.Add("BookingDateText", ((DateTime)dgridPosted.Selected.Rows[0].Cells[boPostedLogic.ColumnNameBookingDate].Value).ToString("dd/MM/yyyy") );
		}
		
		/// <summary>
		/// Same value as the salary summary, for the personal information report.
		/// </summary>
		private void oReportManager_GetReportParameterPersInfo(object sender, GetReportParameterEventArgs e)
		{
			e.Parameters.Add("BookingDateText", ((DateTime)dgridPosted.Selected.Rows[0].Cells[boPostedLogic.ColumnNameBookingDate].Value).ToString("dd/MM/yyyy") );
		}

		/// <summary>
		/// The accounting report gets the booking date both as text and as a DateTime.
		/// </summary>
		private void RepAccounting_GetParameter(object sender, GetReportParameterEventArgs e)
		{
            e.Parameters.Add("BookingDateText", ((DateTime)dgridPosted.Selected.Rows[0].Cells[boPostedLogic.ColumnNameBookingDate].Value).ToString("dd/MM/yyyy") );
            // The DateTime itself is passed here, so the layout can use it for date logic.
            e.Parameters.Add("BookingDate", (DateTime)dgridPosted.Selected.Rows[0].Cells[boPostedLogic.ColumnNameBookingDate].Value);
            // PrintType is passed to the layout as the string "0".
            e.Parameters.Add("PrintType", "0");
		}
		#endregion

		#region Code generated by Visual Studio Designer
		/// <summary>
		/// Builds all the controls. The constructor later overrides AllowDelete, AllowRowFiltering,
		/// SelectTypeRow and ActiveRowAppearance on dgridPosted. The print, preview and close
		/// buttons are created hidden.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand14 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand16 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance groupByAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance groupByPromptAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance activeCellAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance activeRowAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance cardAreaAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance filterClearButtonAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance filterRowAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance fixedHeaderAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance summaryAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			btnPrint = new CALLAREL.Library.Controls.CALLARELButton();
			btnClose = new CALLAREL.Library.Controls.CALLARELButton();
			panel1 = new System.Windows.Forms.Panel();
			btnPreview = new CALLAREL.Library.Controls.CALLARELButton();
			dgridPosted = new Library.Controls.CALLARELDataGrid_Infragistics();
			lblPostedSlips = new Library.Controls.CALLARELLabelTitle();
			rbtnWageSheet = new CALLARELRadioButton();
			lblIndividualText = new CALLARELLabelTitle();
			tbxText = new CALLARELTextBox();
			rbtnOnlyResults = new CALLARELRadioButton();
			cbxDetails = new CALLARELCheckBox();
			pnlSummary = new System.Windows.Forms.Panel();
			lblSummary = new CALLARELLabelTitle();
			rbtnSummaryOnly = new CALLARELRadioButton();
			rbtnSummaryAndDetails = new CALLARELRadioButton();
			pnlPrintFormat = new System.Windows.Forms.Panel();
			lblPrintFormat = new CALLARELLabelTitle();
			rbtnWageTypesAll = new CALLARELRadioButton();
			rbtnWageTypesOnLists = new CALLARELRadioButton();
			cbxFinancialAccounting = new CALLARELCheckBox();
			cbxPersonalInformation = new CALLARELCheckBox();
			cbxSalarySummary = new CALLARELCheckBox();
			rbtnBookings = new CALLARELRadioButton();
			((System.ComponentModel.ISupportInitialize)(this.dgridPosted)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxText)).BeginInit();
			this.pnlSummary.SuspendLayout();
			this.pnlPrintFormat.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnPrint
			// 
			this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrint.Location = new System.Drawing.Point(98, 398);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(80, 22);
			this.btnPrint.TabIndex = 13;
			this.btnPrint.Text = "Print";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Visible = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnClose
			// 
			this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(502, 398);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 22);
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Visible = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panel1.Location = new System.Drawing.Point(12, 389);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(570, 3);
			this.panel1.TabIndex = 11;
			// 
			// btnPreview
			// 
			this.btnPreview.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPreview.Location = new System.Drawing.Point(12, 398);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(80, 22);
			this.btnPreview.TabIndex = 12;
			this.btnPreview.Text = "Preview";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Visible = false;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// dgridPosted
			// 
			appearance4.BackColor = System.Drawing.SystemColors.Control;
			appearance4.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.dgridPosted.DisplayLayout.Appearance = appearance4;
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			appearance6.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand2.Header.Appearance = appearance6;
			appearance8.BackColor = System.Drawing.SystemColors.Control;
			appearance8.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand3.Header.Appearance = appearance8;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand4.Header.Appearance = appearance10;
			appearance12.BackColor = System.Drawing.SystemColors.Control;
			appearance12.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand5.Header.Appearance = appearance12;
			appearance14.BackColor = System.Drawing.SystemColors.Control;
			appearance14.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand6.Header.Appearance = appearance14;
			appearance16.BackColor = System.Drawing.SystemColors.Control;
			appearance16.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand7.Header.Appearance = appearance16;
			appearance18.BackColor = System.Drawing.SystemColors.Control;
			appearance18.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand8.Header.Appearance = appearance18;
			appearance20.BackColor = System.Drawing.SystemColors.Control;
			appearance20.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand9.Header.Appearance = appearance20;
			appearance22.BackColor = System.Drawing.SystemColors.Control;
			appearance22.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand10.Header.Appearance = appearance22;
			appearance24.BackColor = System.Drawing.SystemColors.Control;
			appearance24.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand11.Header.Appearance = appearance24;
			appearance26.BackColor = System.Drawing.SystemColors.Control;
			appearance26.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand12.Header.Appearance = appearance26;
			appearance28.BackColor = System.Drawing.SystemColors.Control;
			appearance28.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand13.Header.Appearance = appearance28;
			appearance30.BackColor = System.Drawing.SystemColors.Control;
			appearance30.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand14.Header.Appearance = appearance30;
			appearance32.BackColor = System.Drawing.SystemColors.Control;
			appearance32.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand15.Header.Appearance = appearance32;
			appearance34.BackColor = System.Drawing.SystemColors.Control;
			appearance34.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			ultraGridBand16.Header.Appearance = appearance34;
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand14);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
			this.dgridPosted.DisplayLayout.BandsSerializer.Add(ultraGridBand16);
			this.dgridPosted.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgridPosted.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.dgridPosted.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
			groupByAppearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
			groupByAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
			groupByAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			groupByAppearance.BorderColor = System.Drawing.SystemColors.Window;
			this.dgridPosted.DisplayLayout.GroupByBox.Appearance = groupByAppearance;
			appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgridPosted.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
			this.dgridPosted.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			groupByPromptAppearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
			groupByPromptAppearance.BackColor2 = System.Drawing.SystemColors.Control;
			groupByPromptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			groupByPromptAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgridPosted.DisplayLayout.GroupByBox.PromptAppearance = groupByPromptAppearance;
			this.dgridPosted.DisplayLayout.MaxBandDepth = 1;
			this.dgridPosted.DisplayLayout.MaxColScrollRegions = 1;
			this.dgridPosted.DisplayLayout.MaxRowScrollRegions = 1;
			activeCellAppearance.BackColor = System.Drawing.SystemColors.Window;
			activeCellAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgridPosted.DisplayLayout.Override.ActiveCellAppearance = activeCellAppearance;
			activeRowAppearance.BackColor = System.Drawing.SystemColors.Highlight;
			activeRowAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgridPosted.DisplayLayout.Override.ActiveRowAppearance = activeRowAppearance;
			this.dgridPosted.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dgridPosted.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.dgridPosted.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.dgridPosted.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.dgridPosted.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.dgridPosted.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgridPosted.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			cardAreaAppearance.BackColor = System.Drawing.SystemColors.Window;
			this.dgridPosted.DisplayLayout.Override.CardAreaAppearance = cardAreaAppearance;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgridPosted.DisplayLayout.Override.CellAppearance = appearance9;
			this.dgridPosted.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dgridPosted.DisplayLayout.Override.CellPadding = 0;
			this.dgridPosted.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.dgridPosted.DisplayLayout.Override.DefaultRowHeight = 16;
			filterClearButtonAppearance.BackColor = System.Drawing.SystemColors.Control;
			this.dgridPosted.DisplayLayout.Override.FilterClearButtonAppearance = filterClearButtonAppearance;
			this.dgridPosted.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
			this.dgridPosted.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
			filterRowAppearance.BackColor = System.Drawing.SystemColors.Control;
			this.dgridPosted.DisplayLayout.Override.FilterRowSelectorAppearance = filterRowAppearance;
			this.dgridPosted.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
			fixedHeaderAppearance.BackColor = System.Drawing.SystemColors.Control;
			this.dgridPosted.DisplayLayout.Override.FixedHeaderAppearance = fixedHeaderAppearance;
			summaryAppearance.BackColor = System.Drawing.SystemColors.Control;
			summaryAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
			summaryAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            summaryAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            summaryAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridPosted.DisplayLayout.Override.GroupByRowAppearance = summaryAppearance;
			appearance11.BackColor = System.Drawing.SystemColors.Control;
			appearance11.TextHAlignAsString = "Left";
			this.dgridPosted.DisplayLayout.Override.HeaderAppearance = appearance11;
			this.dgridPosted.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.dgridPosted.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.dgridPosted.DisplayLayout.Override.MinRowHeight = 16;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			appearance7.BorderColor = System.Drawing.Color.Silver;
			this.dgridPosted.DisplayLayout.Override.RowAppearance = appearance7;
			this.dgridPosted.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.AppearancesOnly;
			appearance3.BackColor = System.Drawing.SystemColors.Control;
			this.dgridPosted.DisplayLayout.Override.RowSelectorAppearance = appearance3;
			appearance1.BackColor = System.Drawing.SystemColors.Control;
			this.dgridPosted.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance1;
			this.dgridPosted.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.RowIndicatorArea;
			this.dgridPosted.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
			this.dgridPosted.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.dgridPosted.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.dgridPosted.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgridPosted.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgridPosted.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgridPosted.DisplayLayout.Override.TemplateAddRowAppearance = appearance5;
			this.dgridPosted.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
			this.dgridPosted.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.dgridPosted.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.dgridPosted.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			appearance15.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			scrollBarLook1.Appearance = appearance15;
			this.dgridPosted.DisplayLayout.ScrollBarLook = scrollBarLook1;
			this.dgridPosted.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.dgridPosted.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dgridPosted.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dgridPosted.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dgridPosted.HeadersHeigth = 0;
			this.dgridPosted.Location = new System.Drawing.Point(12, 28);
			this.dgridPosted.Name = "dgridPosted";
			this.dgridPosted.Size = new System.Drawing.Size(277, 261);
			this.dgridPosted.TabIndex = 1;
			this.dgridPosted.Text = "callarelDataGrid_Infragistics1";
			this.dgridPosted.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblPostedSlips
			// 
			this.lblPostedSlips.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblPostedSlips.ForeColor = System.Drawing.Color.DimGray;
			this.lblPostedSlips.Location = new System.Drawing.Point(9, 11);
			this.lblPostedSlips.Name = "lblPostedSlips";
			this.lblPostedSlips.Size = new System.Drawing.Size(573, 14);
			this.lblPostedSlips.TabIndex = 0;
			this.lblPostedSlips.Text = "Print posted pay slips";
			this.lblPostedSlips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rbtnWageSheet
			// 
			this.rbtnWageSheet.AutoSize = true;
			this.rbtnWageSheet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnWageSheet.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnWageSheet.Location = new System.Drawing.Point(305, 165);
			this.rbtnWageSheet.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnWageSheet.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnWageSheet.Name = "rbtnWageSheet";
			this.rbtnWageSheet.PrefToSave = "Checked";
			this.rbtnWageSheet.Size = new System.Drawing.Size(82, 17);
			this.rbtnWageSheet.TabIndex = 8;
			this.rbtnWageSheet.TabStop = true;
			this.rbtnWageSheet.Text = "Wage sheet";
			this.rbtnWageSheet.UseVisualStyleBackColor = true;
			// 
			// lblIndividualText
			// 
			this.lblIndividualText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblIndividualText.ForeColor = System.Drawing.Color.DimGray;
			this.lblIndividualText.Location = new System.Drawing.Point(9, 296);
			this.lblIndividualText.Name = "lblIndividualText";
			this.lblIndividualText.Size = new System.Drawing.Size(120, 14);
			this.lblIndividualText.TabIndex = 11;
			this.lblIndividualText.Text = "Individual text";
			this.lblIndividualText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxText
			// 
			appearance17.BackColor = System.Drawing.Color.White;
			appearance17.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
			appearance17.TextHAlignAsString = "Left";
			this.tbxText.Appearance = appearance17;
			this.tbxText.AutoSize = false;
			this.tbxText.BackColor = System.Drawing.Color.White;
			this.tbxText.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxText.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxText.Location = new System.Drawing.Point(12, 311);
			this.tbxText.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxText.Multiline = true;
			this.tbxText.Name = "tbxText";
			this.tbxText.PrefToSave = "Text";
			this.tbxText.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxText.Size = new System.Drawing.Size(570, 65);
			this.tbxText.TabIndex = 12;
			this.tbxText.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxText.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// rbtnOnlyResults
			// 
			this.rbtnOnlyResults.AutoSize = true;
			this.rbtnOnlyResults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnOnlyResults.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnOnlyResults.Location = new System.Drawing.Point(305, 28);
			this.rbtnOnlyResults.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnOnlyResults.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnOnlyResults.Name = "rbtnOnlyResults";
			this.rbtnOnlyResults.PrefToSave = "Checked";
			this.rbtnOnlyResults.Size = new System.Drawing.Size(78, 17);
			this.rbtnOnlyResults.TabIndex = 2;
			this.rbtnOnlyResults.TabStop = true;
			this.rbtnOnlyResults.Text = "Only results";
			this.rbtnOnlyResults.UseVisualStyleBackColor = true;
			// 
			// cbxDetails
			// 
			appearance13.ForeColor = System.Drawing.Color.DimGray;
			this.cbxDetails.Appearance = appearance13;
			this.cbxDetails.ForeColor = System.Drawing.Color.DimGray;
			this.cbxDetails.Location = new System.Drawing.Point(336, 45);
			this.cbxDetails.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxDetails.Name = "cbxDetails";
			this.cbxDetails.PrefToSave = "Checked";
			this.cbxDetails.Size = new System.Drawing.Size(243, 15);
			this.cbxDetails.TabIndex = 3;
			this.cbxDetails.Text = "Details";
			this.cbxDetails.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxDetails.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// pnlSummary
			// 
			this.pnlSummary.Controls.Add(this.lblSummary);
			this.pnlSummary.Controls.Add(this.rbtnSummaryOnly);
			this.pnlSummary.Controls.Add(this.rbtnSummaryAndDetails);
			this.pnlSummary.Location = new System.Drawing.Point(333, 185);
			this.pnlSummary.Name = "pnlSummary";
			this.pnlSummary.Size = new System.Drawing.Size(249, 50);
			this.pnlSummary.TabIndex = 9;
			// 
			// lblSummary
			// 
			this.lblSummary.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblSummary.ForeColor = System.Drawing.Color.DimGray;
			this.lblSummary.Location = new System.Drawing.Point(0, 0);
			this.lblSummary.Name = "lblSummary";
			this.lblSummary.Size = new System.Drawing.Size(246, 14);
			this.lblSummary.TabIndex = 0;
			this.lblSummary.Text = "Summary";
			this.lblSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rbtnSummaryOnly
			// 
			this.rbtnSummaryOnly.AutoSize = true;
			this.rbtnSummaryOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnSummaryOnly.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnSummaryOnly.Location = new System.Drawing.Point(3, 14);
			this.rbtnSummaryOnly.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnSummaryOnly.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnSummaryOnly.Name = "rbtnSummaryOnly";
			this.rbtnSummaryOnly.PrefToSave = "Checked";
			this.rbtnSummaryOnly.Size = new System.Drawing.Size(89, 17);
			this.rbtnSummaryOnly.TabIndex = 1;
			this.rbtnSummaryOnly.TabStop = true;
			this.rbtnSummaryOnly.Text = "Summary only";
			this.rbtnSummaryOnly.UseVisualStyleBackColor = true;
			// 
			// rbtnSummaryAndDetails
			// 
			this.rbtnSummaryAndDetails.AutoSize = true;
			this.rbtnSummaryAndDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnSummaryAndDetails.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnSummaryAndDetails.Location = new System.Drawing.Point(3, 29);
			this.rbtnSummaryAndDetails.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnSummaryAndDetails.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnSummaryAndDetails.Name = "rbtnSummaryAndDetails";
			this.rbtnSummaryAndDetails.PrefToSave = "Checked";
			this.rbtnSummaryAndDetails.Size = new System.Drawing.Size(169, 17);
			this.rbtnSummaryAndDetails.TabIndex = 2;
			this.rbtnSummaryAndDetails.TabStop = true;
			this.rbtnSummaryAndDetails.Text = "Summary and employee details";
			this.rbtnSummaryAndDetails.UseVisualStyleBackColor = true;
			// 
			// pnlPrintFormat
			// 
			this.pnlPrintFormat.Controls.Add(this.lblPrintFormat);
			this.pnlPrintFormat.Controls.Add(this.rbtnWageTypesAll);
			this.pnlPrintFormat.Controls.Add(this.rbtnWageTypesOnLists);
			this.pnlPrintFormat.Location = new System.Drawing.Point(333, 241);
			this.pnlPrintFormat.Name = "pnlPrintFormat";
			this.pnlPrintFormat.Size = new System.Drawing.Size(249, 50);
			this.pnlPrintFormat.TabIndex = 10;
			// 
			// lblPrintFormat
			// 
			this.lblPrintFormat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblPrintFormat.ForeColor = System.Drawing.Color.DimGray;
			this.lblPrintFormat.Location = new System.Drawing.Point(0, 0);
			this.lblPrintFormat.Name = "lblPrintFormat";
			this.lblPrintFormat.Size = new System.Drawing.Size(246, 14);
			this.lblPrintFormat.TabIndex = 0;
			this.lblPrintFormat.Text = "Print format";
			this.lblPrintFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rbtnWageTypesAll
			// 
			this.rbtnWageTypesAll.AutoSize = true;
			this.rbtnWageTypesAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnWageTypesAll.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnWageTypesAll.Location = new System.Drawing.Point(3, 14);
			this.rbtnWageTypesAll.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnWageTypesAll.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnWageTypesAll.Name = "rbtnWageTypesAll";
			this.rbtnWageTypesAll.PrefToSave = "Checked";
			this.rbtnWageTypesAll.Size = new System.Drawing.Size(92, 17);
			this.rbtnWageTypesAll.TabIndex = 1;
			this.rbtnWageTypesAll.TabStop = true;
			this.rbtnWageTypesAll.Text = "All wage types";
			this.rbtnWageTypesAll.UseVisualStyleBackColor = true;
			// 
			// rbtnWageTypesOnLists
			// 
			this.rbtnWageTypesOnLists.AutoSize = true;
			this.rbtnWageTypesOnLists.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnWageTypesOnLists.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnWageTypesOnLists.Location = new System.Drawing.Point(3, 31);
			this.rbtnWageTypesOnLists.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnWageTypesOnLists.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnWageTypesOnLists.Name = "rbtnWageTypesOnLists";
			this.rbtnWageTypesOnLists.PrefToSave = "Checked";
			this.rbtnWageTypesOnLists.Size = new System.Drawing.Size(172, 17);
			this.rbtnWageTypesOnLists.TabIndex = 2;
			this.rbtnWageTypesOnLists.TabStop = true;
			this.rbtnWageTypesOnLists.Text = "Only wage types printed on lists";
			this.rbtnWageTypesOnLists.UseVisualStyleBackColor = true;
			// 
			// cbxFinancialAccounting
			// 
			appearance23.ForeColor = System.Drawing.Color.DimGray;
			this.cbxFinancialAccounting.Appearance = appearance23;
			this.cbxFinancialAccounting.ForeColor = System.Drawing.Color.DimGray;
			this.cbxFinancialAccounting.Location = new System.Drawing.Point(336, 132);
			this.cbxFinancialAccounting.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxFinancialAccounting.Name = "cbxFinancialAccounting";
			this.cbxFinancialAccounting.PrefToSave = "Checked";
			this.cbxFinancialAccounting.Size = new System.Drawing.Size(243, 15);
			this.cbxFinancialAccounting.TabIndex = 7;
			this.cbxFinancialAccounting.Text = "Financial Accounting";
			this.cbxFinancialAccounting.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxFinancialAccounting.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cbxPersonalInformation
			// 
			appearance19.ForeColor = System.Drawing.Color.DimGray;
			this.cbxPersonalInformation.Appearance = appearance19;
			this.cbxPersonalInformation.ForeColor = System.Drawing.Color.DimGray;
			this.cbxPersonalInformation.Location = new System.Drawing.Point(336, 117);
			this.cbxPersonalInformation.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxPersonalInformation.Name = "cbxPersonalInformation";
			this.cbxPersonalInformation.PrefToSave = "Checked";
			this.cbxPersonalInformation.Size = new System.Drawing.Size(243, 15);
			this.cbxPersonalInformation.TabIndex = 6;
			this.cbxPersonalInformation.Text = "Personal Information";
			this.cbxPersonalInformation.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxPersonalInformation.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cbxSalarySummary
			// 
			appearance21.ForeColor = System.Drawing.Color.DimGray;
			this.cbxSalarySummary.Appearance = appearance21;
			this.cbxSalarySummary.ForeColor = System.Drawing.Color.DimGray;
			this.cbxSalarySummary.Location = new System.Drawing.Point(336, 102);
			this.cbxSalarySummary.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxSalarySummary.Name = "cbxSalarySummary";
			this.cbxSalarySummary.PrefToSave = "Checked";
			this.cbxSalarySummary.Size = new System.Drawing.Size(243, 15);
			this.cbxSalarySummary.TabIndex = 5;
			this.cbxSalarySummary.Text = "Salary Summary";
			this.cbxSalarySummary.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxSalarySummary.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// rbtnBookings
			// 
			this.rbtnBookings.AutoSize = true;
			this.rbtnBookings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnBookings.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnBookings.Location = new System.Drawing.Point(305, 85);
			this.rbtnBookings.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnBookings.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnBookings.Name = "rbtnBookings";
			this.rbtnBookings.PrefToSave = "Checked";
			this.rbtnBookings.Size = new System.Drawing.Size(68, 17);
			this.rbtnBookings.TabIndex = 4;
			this.rbtnBookings.TabStop = true;
			this.rbtnBookings.Text = "Bookings";
			this.rbtnBookings.UseVisualStyleBackColor = true;
			// 
			// PostedPaySlipControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.rbtnBookings);
			this.Controls.Add(this.cbxFinancialAccounting);
			this.Controls.Add(this.cbxPersonalInformation);
			this.Controls.Add(this.cbxSalarySummary);
			this.Controls.Add(this.pnlPrintFormat);
			this.Controls.Add(this.pnlSummary);
			this.Controls.Add(this.cbxDetails);
			this.Controls.Add(this.rbtnOnlyResults);
			this.Controls.Add(this.tbxText);
			this.Controls.Add(this.lblIndividualText);
			this.Controls.Add(this.rbtnWageSheet);
			this.Controls.Add(this.lblPostedSlips);
			this.Controls.Add(this.dgridPosted);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnClose);
			this.Name = "PostedPaySlipControl";
			((System.ComponentModel.ISupportInitialize)(this.dgridPosted)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxText)).EndInit();
			this.pnlSummary.ResumeLayout(false);
			this.pnlSummary.PerformLayout();
			this.pnlPrintFormat.ResumeLayout(false);
			this.pnlPrintFormat.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Code generated by Visual Studio Designer
	}
}
