/*
 * Builds the statistic report screen: the constructor binds the report logic's records to the data
 * browser, limits both date pickers to the mandate's start and end dates, and fills five wage-type
 * combos and five print-option combos. Each wage-type combo's ValueChanged handler copies the
 * chosen id into the logic object's WageType1 to WageType5, which oReport_GetReportParameter later
 * reads when the report asks for its parameters. PreparePrinting collects the selected employee
 * ids, validates the options with CheckValues, then loads the report file and the data sources
 * that StatisticReport returns for the chosen period and hands them to the base report manager.
 * Grid selection changes toggle the shell window's print menu items, and the grid layout is
 * restored in the constructor and saved in Dispose.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using SysaVel.Reporting.Components;
using CALLAREL.SalaryLogic.Reporting;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.Constants;
using Infragistics.Win.UltraWinGrid;

namespace CALLAREL.SalaryGUI.Reporting
{
	/// <summary>
	/// Summary description for StatisticReportControl.
	/// </summary>
	public partial class StatisticReportControl : CALLARELDataDetailControl
	{
		#region private Fields
		/// <summary>
		/// Report state shared by all handlers: the selected employees, the five wage-type ids and
		/// the query that builds the report data.
		/// </summary>
		StatisticReportLogic boStatisticReportLogic;
		/// <summary>
		/// The constructor uses this at once after the "as" cast, so the shell window must be a
		/// ShellWindowSalary for the control to be built.
		/// </summary>
		private ShellWindowSalary oShellWindow;
        /// <summary>
        /// Links the data browser grid to the employee browser logic; its layout is stored and
        /// restored under this type's full name.
        /// </summary>
        private EmployeesDataBrowserHelper dbHelper;
		#endregion

		#region Designer Fields
		#endregion

		#region Construktor
		public StatisticReportControl()
		{
			this.SaveLastUsedFunction = true;
			this.oShellWindow = Globals.ShellWindow as ShellWindowSalary;
			this.oShellWindow.Cursor = Cursors.WaitCursor;
			this.oShellWindow.AcceptButton = null;
			this.boStatisticReportLogic = new StatisticReportLogic();
			// InitializeComponent creates the pickers and combos, so it must run before any of the
			// setup below touches them.
			InitializeComponent();

			this.oBindingSource = new BindingSource();
			oBindingSource.DataSource = this.boStatisticReportLogic.GetAllRecords();

			//Set Monthview DateTimePicker
			this.dpickFrom.Value = Globals.Mandate.StartDate;
			// The from picker starts at the mandate start, and both pickers are clamped to the
			// mandate period, so the chosen range cannot leave it.
			this.dpickFrom.MinDate = Globals.Mandate.StartDate;
			this.dpickFrom.MaxDate = Globals.Mandate.EndDate;
			
			this.dpickTo.Value = Globals.Mandate.EndDate;
			this.dpickTo.MinDate = Globals.Mandate.StartDate;
			this.dpickTo.MaxDate = Globals.Mandate.EndDate;

			// With the id column as ValueMember, Value yields the wage-type id that the
			// ValueChanged handler casts to int; the "DisplayValue" text is what
			// oReport_GetReportParameter later cuts after its first space to get the description.
			this.cmbWageType1.ValueMember = this.boStatisticReportLogic.ColumnWageTypeId;
			this.cmbWageType1.DisplayMember = "DisplayValue";
			this.cmbWageType1.DataSource = this.boStatisticReportLogic.GetWageTypesForCombo();
			this.cmbWageType1.ValueChanged += new EventHandler(cmbWageType1_ValueChanged);

			this.cmbWageType2.ValueMember = this.boStatisticReportLogic.ColumnWageTypeId;
			this.cmbWageType2.DisplayMember = "DisplayValue";
			this.cmbWageType2.DataSource = this.boStatisticReportLogic.GetWageTypesForCombo();
			this.cmbWageType2.ValueChanged += new EventHandler(cmbWageType2_ValueChanged);

			this.cmbWageType3.ValueMember = this.boStatisticReportLogic.ColumnWageTypeId;
			this.cmbWageType3.DisplayMember = "DisplayValue";
			this.cmbWageType3.DataSource = this.boStatisticReportLogic.GetWageTypesForCombo();
			this.cmbWageType3.ValueChanged += new EventHandler(cmbWageType3_ValueChanged);

			//XPC 7209: Statisik: 5 Lohntypen
			this.cmbWageType4.ValueMember = this.boStatisticReportLogic.ColumnWageTypeId;
			this.cmbWageType4.DisplayMember = "DisplayValue";
			this.cmbWageType4.DataSource = this.boStatisticReportLogic.GetWageTypesForCombo();
			this.cmbWageType4.ValueChanged += new EventHandler(cmbWageType4_ValueChanged);

			this.cmbWageType5.ValueMember = this.boStatisticReportLogic.ColumnWageTypeId;
			this.cmbWageType5.DisplayMember = "DisplayValue";
			this.cmbWageType5.DataSource = this.boStatisticReportLogic.GetWageTypesForCombo();
			this.cmbWageType5.ValueChanged += new EventHandler(cmbWageType5_ValueChanged);
			
			//XPC 7209: Statisik: 5 Lohntypen
			this.cmbPrintOptions1.DataSource = SalaryConstants.getColumnsToPrint();
			this.cmbPrintOptions2.DataSource = SalaryConstants.getColumnsToPrint();
			this.cmbPrintOptions3.DataSource = SalaryConstants.getColumnsToPrint();
			this.cmbPrintOptions4.DataSource = SalaryConstants.getColumnsToPrint();
			this.cmbPrintOptions5.DataSource = SalaryConstants.getColumnsToPrint();

			// Marks the pickers and combos whose Value is kept as a user preference;
			// PreparePrinting persists them through base.SaveUserPreferences in its finally block.
			// Load only preselects combos that are still empty, so any value already set by then
			// is kept.
			SetControlsToStorePreferences();

			// The data browser is set up before its grid is handed to dbHelper below.
			base.SetDataBrowser(this.boStatisticReportLogic);

			this.dbHelper = new EmployeesDataBrowserHelper(this.ctrDataBrowser.dgridDataGridView,
				this.boStatisticReportLogic.GetEmployeesDataBrowserLogic());
			this.dbHelper.SetDataBrowserForEmployees(true, false, new ArrayList());
			
			ToolStripMenuItem cms = new ToolStripMenuItem();
			cms.Name = "RestoreDefaultLayout";
			// The item's text is translated from the "General" group, with the item name as key,
			// in the mandate language.
			cms.Text = Globals.Translator.TranslateMessage("General", cms.Name, Globals.Mandate.Language);
			cms.Click += new EventHandler(cmsRestoreDefaultLayout_Click);

			// A separator and the restore item are appended to the grid's context menu; clicking
			// the item resets the stored layout through dbHelper.
			this.ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(new ToolStripSeparator());
			this.ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(cms);

			//restore previous storedLayout
			this.dbHelper.RestoreDisplayLayout(this.GetType().ToString());
			
			//PreConditions
			this.ctrDataBrowser.dgridDataGridView.AfterSelectChange +=new AfterSelectChangeEventHandler(dgridDataGridView_AfterSelectChange);
			// Preselection and the first print-menu check wait for Load, when the combos already
			// hold their lists.
			this.Load +=new EventHandler(StatisticReportControl_Load);
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			// The layout is saved under the same key that the constructor restores from, and this
			// runs on every Dispose call, whether disposing is true or false.
			this.dbHelper.SaveDisplayLayout(this.GetType().ToString());
			//IMPORTANT LAST LINES CONTROL DISPOSE
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Controlling Methods
		/// <summary>
		/// Checks the selected employees and the report options
		/// </summary>
		private bool CheckValues()
		{
			// Returns false if no employee is selected, if wage type 1 is empty, or if any filled
			// wage type has no print option. An empty wage type is detected as DBNull.Value, an
			// empty print option as null.
			bool returnValue;

			returnValue = true;
			// A missing employee selection fails the check but colors no control.
			if (this.boStatisticReportLogic.SelectedEmployees.Count < 1)
				returnValue = false;

			// Every combo is reset to colorOk first, so only the errors of this call stay
			// highlighted.
			this.cmbWageType1.Appearance.BackColor = colorOk;
			this.cmbWageType2.Appearance.BackColor = colorOk;
			this.cmbWageType3.Appearance.BackColor = colorOk;
			this.cmbWageType4.Appearance.BackColor = colorOk;
			this.cmbWageType5.Appearance.BackColor = colorOk;
			this.cmbPrintOptions1.Appearance.BackColor = colorOk;
			this.cmbPrintOptions2.Appearance.BackColor = colorOk;
			this.cmbPrintOptions3.Appearance.BackColor = colorOk;
			this.cmbPrintOptions4.Appearance.BackColor = colorOk;
			this.cmbPrintOptions5.Appearance.BackColor = colorOk;
			//at least one wagetype must be filled
			if (this.cmbWageType1.Value == DBNull.Value)
			{
				// Only slot 1 is required; slots 2 to 5 may stay empty.
				this.cmbWageType1.Appearance.BackColor = colorWrong;
				returnValue = false;
			}

			//if any wagetype is filled one print option must be selected
			if (this.cmbWageType1.Value != DBNull.Value && this.cmbPrintOptions1.Value == null)
			{
				// Example: a wage type in slot 3 with no print option colors cmbPrintOptions3 and
				// fails; an empty slot 3 with no print option passes.
				this.cmbPrintOptions1.Appearance.BackColor = colorWrong;
				returnValue = false;
			}
			if (this.cmbWageType2.Value != DBNull.Value && this.cmbPrintOptions2.Value == null)
			{
				this.cmbPrintOptions2.Appearance.BackColor = colorWrong;
				returnValue = false;
			}
			if (this.cmbWageType3.Value != DBNull.Value && this.cmbPrintOptions3.Value == null)
			{
				this.cmbPrintOptions3.Appearance.BackColor = colorWrong;
				returnValue = false;
			}
			if (this.cmbWageType4.Value != DBNull.Value && this.cmbPrintOptions4.Value == null)
			{
				this.cmbPrintOptions4.Appearance.BackColor = colorWrong;
				returnValue = false;
			}
			if (this.cmbWageType5.Value != DBNull.Value && this.cmbPrintOptions5.Value == null)
			{
				this.cmbPrintOptions5.Appearance.BackColor = colorWrong;
				returnValue = false;
			}
			// No check returns early, so every wrong combo is colored in one pass.
			return returnValue;
		}
		#endregion

		private void SetControlsToStorePreferences()
		{
			// "Value" names the property that each control stores as its preference.
			this.dpickFrom.PrefToSave = "Value";
			this.dpickTo.PrefToSave = "Value";

			this.cmbWageType1.PrefToSave = "Value";
			this.cmbWageType2.PrefToSave = "Value";
			this.cmbWageType3.PrefToSave = "Value";
			this.cmbWageType4.PrefToSave = "Value";
			this.cmbWageType5.PrefToSave = "Value";
			this.cmbPrintOptions1.PrefToSave = "Value";
			this.cmbPrintOptions2.PrefToSave = "Value";
			this.cmbPrintOptions3.PrefToSave = "Value";
			this.cmbPrintOptions4.PrefToSave = "Value";
			this.cmbPrintOptions5.PrefToSave = "Value";
		}

		#region Misc
		/// <summary>
		/// Checks the selection in the datagrid.
		/// </summary>
		private void CheckDataGridSelection()
		{
			// Print, preview, PDF and Excel are enabled together only while at least one grid row
			// is selected.
			if (ctrDataBrowser.dgridDataGridView.Selected.Rows.Count == 0)
			{
				this.oShellWindow.ToolStripFilePrint.Enabled = false;
				this.oShellWindow.ToolStripFilePrintPreview.Enabled = false;

				this.oShellWindow.ToolStripFilePrintPdf.Enabled = false;
				this.oShellWindow.ToolStripFilePrintExcel.Enabled = false;
			}
			else
			{
				this.oShellWindow.ToolStripFilePrint.Enabled = true;
				this.oShellWindow.ToolStripFilePrintPreview.Enabled = true;

				this.oShellWindow.ToolStripFilePrintPdf.Enabled = true;
				this.oShellWindow.ToolStripFilePrintExcel.Enabled = true;
			}
		}
		#endregion

		public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
		{
			// The employee ids are read from the selected grid rows before validation, because
			// CheckValues counts them.
			this.boStatisticReportLogic.SelectedEmployees = this.GetSelectedRows(this.boStatisticReportLogic.ColumnEmployeeId);

			//Check values & controllings
			if (!this.CheckValues())
			{
				// Invalid input returns before the cursor change and outside the try, so the
				// finally block does not run and no preferences are saved.
				return;
			}
			Globals.ShellWindow.Cursor = Cursors.WaitCursor;
			FileReportSlot oFileReportSlot = null;
			try
			{
				//Initiates the reportmanager & setting standard params
				base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

				// bei altem Layout muss der Standardverlauf gelöscht 
				// werden, da da sonst der alte oFileReportslot benutzt wird.
				this.oReportManager.Reports.Remove(this.oFileReportSlot);
				// After the base slot is removed and the manager reset, only the new
				// StatisticReport slot below is printed.
				base.ResetReportManager();
				oFileReportSlot = new FileReportSlot();
				// The report definition is loaded from below Globals.RootPath.
				oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/StatisticReport.rst";
				oFileReportSlot.ReportName = "StatisticReport";

				//add data sources for subreport
				foreach (DictionaryEntry oEntry in this.boStatisticReportLogic.StatisticReport(
					DateTime.Parse(this.dpickFrom.Value.ToString()),
					DateTime.Parse(this.dpickTo.Value.ToString())))
				{
					// Each entry of the dictionary from StatisticReport becomes a data source
					// named by its key. The picker values are turned into DateTime by formatting
					// them to text and parsing that text back.
					this.oReportManager.DataSources.Add(oEntry.Key.ToString(), oEntry.Value);
				}

				//Prepares the report for creation
				this.oReportManager.Reports.Add(oFileReportSlot);

				//Callback for specifying the parameters
				oFileReportSlot.GetReportParameter += new GetReportParameterEventHandler(oReport_GetReportParameter);

				//creates the report
				base.PrintReport(this.boStatisticReportLogic.SetReportTranslations("CALLAREL.Reports.StatisticReport"));
			}
			catch (DataException oDataEx)
			{
				// The exception message is used as the translation key, and the method then
				// returns normally after the finally block.
				CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(),
					oDataEx.Message,
					Globals.Mandate.Language,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			catch (Exception oEx) 
			{ 
				// An exception with the message "ReportPrintDialogCancel" is swallowed, so
				// cancelling the print dialog ends quietly; any other is wrapped in "Report error"
				// and rethrown.
				if (oEx.Message != "ReportPrintDialogCancel")
					throw new Exception("Report error", oEx); 
			}
			finally
			{
				// Preferences are saved and the cursor restored on success, on a data error and on
				// a rethrown error alike.
				base.SaveUserPreferences();
				Globals.ShellWindow.Cursor = Cursors.Default;
			}
		}

		#region Events StatisticReportControl
		private void StatisticReportControl_Load(object sender, EventArgs e)
		{
			//preselect values
			//WageType 1 preselect
			if (this.cmbWageType1.Value == DBNull.Value)
			{
				// Runs only while the combo is still DBNull; the index of the first item whose
				// text FindString matches is assigned directly. Slots 4 and 5 get no preselected
				// wage type.
				this.cmbWageType1.SelectedIndex = this.cmbWageType1.FindString("1100");
			}
			//WageType 2 preselect
			if (this.cmbWageType2.Value == DBNull.Value)
			{
				this.cmbWageType2.SelectedIndex = this.cmbWageType2.FindString("1100");
			}
			//WageType 3 preselect
			if (this.cmbWageType3.Value == DBNull.Value)
			{
				this.cmbWageType3.SelectedIndex = this.cmbWageType3.FindString("1050");
			}
			//Print Options 1 preselect
			if (this.cmbPrintOptions1.Value == null)
			{
				// Print options 1 to 3 get defaults from SalaryConstants; options 4 and 5 stay
				// empty.
				this.cmbPrintOptions1.Value = SalaryConstants.wageTypeQuantity;
			}
			//Print Options 2 preselect
			if (this.cmbPrintOptions2.Value == null)
			{
				this.cmbPrintOptions2.Value = SalaryConstants.wageTypeResult;
			}
			//Print Options 3 preselect
			if (this.cmbPrintOptions3.Value == null)
			{
				this.cmbPrintOptions3.Value = SalaryConstants.wageTypeResult;
			}
			// Sets the print menu state for whatever rows are selected when the control loads.
			this.CheckDataGridSelection();
		}

		private void cmbWageType1_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Unboxing to int succeeds for an id; a DBNull value throws InvalidCastException
				// and a null value throws NullReferenceException, which is caught and ignored,
				// leaving WageType1 unchanged.
				this.boStatisticReportLogic.WageType1 = (int)this.cmbWageType1.Value;
			}
			catch (NullReferenceException)
			{
				//Nachher auf die erste Zeit setzen.
			}
			catch (InvalidCastException)
			{
				//eine leere Auswahl wurde erfasst.
				this.cmbWageType1.SelectedIndex = 0;
				// On an empty choice the combo moves to its first item and the slot is set to 0,
				// the value that oReport_GetReportParameter treats as empty.
				this.boStatisticReportLogic.WageType1 = 0;
			}
		}

		private void cmbWageType2_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Same handling as cmbWageType1_ValueChanged, for slot 2.
				this.boStatisticReportLogic.WageType2 = (int)this.cmbWageType2.Value;
			}
			catch (NullReferenceException)
			{
				//Nachher auf die erste Zeit setzen.
			}
			catch (InvalidCastException)
			{
				//eine leere Auswahl wurde erfasst.
				this.cmbWageType2.SelectedIndex = 0;
				this.boStatisticReportLogic.WageType2 = 0;
			}
		}

		private void cmbWageType3_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Same handling as cmbWageType1_ValueChanged, for slot 3.
				this.boStatisticReportLogic.WageType3 = (int)this.cmbWageType3.Value;
			}
			catch (NullReferenceException)
			{
				//Nachher auf die erste Zeit setzen.
			}
			catch (InvalidCastException)
			{
				//eine leere Auswahl wurde erfasst.
				this.cmbWageType3.SelectedIndex = 0;
				this.boStatisticReportLogic.WageType3 = 0;
			}
		}

		//XPC 7209: Statisik: 5 Lohntypen
		private void cmbWageType4_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Same handling as cmbWageType1_ValueChanged, for slot 4.
				this.boStatisticReportLogic.WageType4 = (int)this.cmbWageType4.Value;
			}
			catch (NullReferenceException)
			{
				//Nachher auf die erste Zeit setzen.
			}
			catch (InvalidCastException)
			{
				//eine leere Auswahl wurde erfasst.
				this.cmbWageType4.SelectedIndex = 0;
				this.boStatisticReportLogic.WageType4 = 0;
			}
		}

		//XPC 7209: Statisik: 5 Lohntypen
		private void cmbWageType5_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Same handling as cmbWageType1_ValueChanged, for slot 5.
				this.boStatisticReportLogic.WageType5 = (int)this.cmbWageType5.Value;
			}
			catch (NullReferenceException)
			{
				//Nachher auf die erste Zeit setzen.
			}
			catch (InvalidCastException)
			{
				//eine leere Auswahl wurde erfasst.
				this.cmbWageType5.SelectedIndex = 0;
				this.boStatisticReportLogic.WageType5 = 0;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			//Verhalten wenn in MainMenu Close-Button 123 gedrueckt wird!!!!
			this.Dispose();
			this.Dispose();
		}

		private void dgridDataGridView_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			// Re-evaluates the print menu items on every grid selection change.
			this.CheckDataGridSelection();
		}

		/// <summary>
		/// Button eine Vorschau des Journals 
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			// Preview only: no printer dialog, no PDF, no Excel.
			this.PreparePrinting(true, false, false, false);
		}

		/// <summary>
		/// Passing parameters to report
		/// </summary>
		private void oReport_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// The ids come from the logic object, kept in step by the ValueChanged handlers, while
			// descriptions and print options are read straight from the combos.
			int wageType1 = this.boStatisticReportLogic.WageType1;
			int wageType2 = this.boStatisticReportLogic.WageType2;
			int wageType3 = this.boStatisticReportLogic.WageType3;
			int wageType4 = this.boStatisticReportLogic.WageType4;
			int wageType5 = this.boStatisticReportLogic.WageType5;
			
			//Initialize "empty" values
			string wageType1Print = "0";
			// "0" is the print value for a slot without a print option, and the shift loop writes
			// it into every vacated slot.
			string wageType2Print = "0";
			string wageType3Print = "0";
			string wageType4Print = "0";
			string wageType5Print = "0";

			// Keeps the text after the first space: "12 Base" gives "Base". With no space, IndexOf
			// returns -1, the start becomes 0 and the whole text is kept.
			string wageType1Description = cmbWageType1.Text.Substring(cmbWageType1.Text.IndexOf(' ') + 1);
			string wageType2Description = cmbWageType2.Text.Substring(cmbWageType2.Text.IndexOf(' ') + 1);
			string wageType3Description = cmbWageType3.Text.Substring(cmbWageType3.Text.IndexOf(' ') + 1);
			string wageType4Description = cmbWageType4.Text.Substring(cmbWageType4.Text.IndexOf(' ') + 1);
			string wageType5Description = cmbWageType5.Text.Substring(cmbWageType5.Text.IndexOf(' ') + 1);

			// A null SelectedValue keeps the "0" default.
			if (cmbPrintOptions1.SelectedValue != null) wageType1Print = cmbPrintOptions1.SelectedValue.ToString();
			if (cmbPrintOptions2.SelectedValue != null) wageType2Print = cmbPrintOptions2.SelectedValue.ToString();
			if (cmbPrintOptions3.SelectedValue != null) wageType3Print = cmbPrintOptions3.SelectedValue.ToString();
			if (cmbPrintOptions4.SelectedValue != null) wageType4Print = cmbPrintOptions4.SelectedValue.ToString();
			if (cmbPrintOptions5.SelectedValue != null) wageType5Print = cmbPrintOptions5.SelectedValue.ToString();

			//shift the wagetypes to the end until the last one is filled
			while (wageType5 == 0 && (wageType1 != 0 || wageType2 != 0 || wageType3 != 0 || wageType4 != 0))
			{
				// The loop shifts all five slots one step toward slot 5 until slot 5 holds a wage
				// type (when any slot holds one), so the filled ones end up right-aligned in their
				// original order. Print option and description move with them, and each vacated slot gets 0, "0" and an
				// empty text. Example: types 1100 and 1050 in slots 1 and 2 need three passes and
				// end in slots 4 and 5, with slots 1 to 3 empty.
				wageType5 = wageType4;
				wageType5Print = wageType4Print;
				wageType5Description = wageType4Description;
				wageType4 = wageType3;
				wageType4Print = wageType3Print;
				wageType4Description = wageType3Description;
				wageType3 = wageType2;
				wageType3Print = wageType2Print;
				wageType3Description = wageType2Description;
				wageType2 = wageType1;
				wageType2Print = wageType1Print;
				wageType2Description = wageType1Description;
				// The loop stops once slot 5 is nonzero, which takes at most four passes; with all
				// five slots at 0 it never runs.
				wageType1 = 0;
				wageType1Print = "0";
				wageType1Description = string.Empty;
			}

			// Parameters are added after the shift, so their number is the shifted position, not
			// the number of the combo the value came from.
			e.Parameters.Add("WageType1Print", wageType1Print);
			e.Parameters.Add("WageType2Print", wageType2Print);
			e.Parameters.Add("WageType3Print", wageType3Print);
			e.Parameters.Add("WageType4Print", wageType4Print);
			e.Parameters.Add("WageType5Print", wageType5Print);

			e.Parameters.Add("WageType1Description", wageType1Description);
			e.Parameters.Add("WageType2Description", wageType2Description);
			e.Parameters.Add("WageType3Description", wageType3Description);
			e.Parameters.Add("WageType4Description", wageType4Description);
			e.Parameters.Add("WageType5Description", wageType5Description);

			// Both dates go out as text in dd/MM/yyyy form, where the slash becomes the current
			// culture's date separator.
			e.Parameters.Add("PeriodFrom", DateTime.Parse(this.dpickFrom.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("PeriodTo", DateTime.Parse(this.dpickTo.Value.ToString()).ToString("dd/MM/yyyy"));
		}

		/// <summary>
		/// Restores default Layout
		/// </summary>
		private void cmsRestoreDefaultLayout_Click(object sender, EventArgs e)
		{
			//clear layout from disc
			this.dbHelper.RestoreDefaultLayout(this.GetType().ToString());
		}
		#endregion
	}
}
