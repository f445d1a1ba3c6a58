/*
 * Lets the user pick employees in a grid and a period inside the mandate, then prints each checked
 * yearly salary report. The constructor builds the logic object, binds the data browser, restores
 * the grid layout and fills in defaults. Selection changes switch the shell's print commands on or
 * off. PreparePrinting checks the dates and pushes the selected employee IDs into the logic. For
 * each checked report it resets the report manager, adds one report slot with its data sources and
 * a parameter handler that reads the current controls, then prints. Preferences and contact
 * details are written back only after a full run, and disposal saves the grid layout.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using CALLAREL.Library;
using SysaVel.Reporting.Components;
using CALLAREL.SalaryLogic.Reporting;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Messages;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace CALLAREL.SalaryGUI.Reporting
{
	/// <summary>
	/// ctrDataBrowser, oBindingSource, oReportManager, ResetReportManager, PrintReport,
	/// GetSelectedRows and SaveUserPreferences are used below without being declared in this class,
	/// so they come from the base class chain.
	/// </summary>
	public class YearlyReportControl : CALLARELDataDetailControl
	{
		/// <summary>
		/// Built on the data browser grid in the constructor and released by UnsetBindingButtons in
		/// Dispose, so it must not be null when Dispose runs.
		/// </summary>
		private BindingButtonsHelper oBindingButtons;
		/// <summary>
		/// Saves and restores the grid layout under this control's full type name, used as the key
		/// in the constructor, the context menu handler and Dispose.
		/// </summary>
		private EmployeesDataBrowserHelper dbHelper;
		private System.ComponentModel.IContainer components;
		private CALLARELButton btnPrint;
		private CALLARELButton btnClose;
		private CALLARELLabelTitle lblReportOptions;
		private CALLARELLabel lblFrom;
		private CALLARELLabel lblTo;
		private CALLARELLabelTitle lblReports;
		private CALLARELCheckBox cbxWithHoldingTaxAccount;
		private CALLARELCheckBox cbxWithHoldTaxCertificate;
		/// <summary>
		/// Supplies all report data, the stored control number, phone and responsible person, and
		/// the selected employee IDs that the print path and the Brirelio branch both read.
		/// </summary>
		private YearlyReportingLogic boYearlyRepoLogic;
		private CALLARELTextBox tbxControlNumber;
		private CALLARELLabel lblControlNumber;
		private CALLARELLabel lblDatePlace;
		private CALLARELCheckBox cbxSalaryCertificate;
		private CALLARELTextBox tbxRespPerson;
		private CALLARELLabel lblRespPerson;
		private CALLARELTextBox tbxPhone;
		private CALLARELLabel lblPhone;
		private System.Windows.Forms.Panel panel1;
		private CALLARELCheckBox cbxOldAge;
		private CALLARELCheckBox cbxAccidentInsurance;
		private CALLARELDatePicker dpickTo;
		private CALLARELDatePicker dpickFrom;
		private CALLARELButton btnPreview;
		private CALLARELCheckBox cbxUVGZ;
		private CALLARELCheckBox cbxKTG;
		private CALLARELCheckBox cbxBVG;
		private CALLARELCheckBox cbxWageSheet;
		/// <summary>
		/// Only this button has a designer PrefToSave of "Checked"; its state reaches the
		/// withholding account report as the ByCanton parameter.
		/// </summary>
		private CALLARELRadioButton rbtnByCanton;
		private CALLARELRadioButton rbtnByCity;
		/// <summary>
		/// Feeds both certificate paths: FillXml in the Brirelio branch and the DatePlace parameter
		/// of the classic certificate. Its PrefToSave stays empty, so the constructor's date of
		/// today is what the user sees on open.
		/// </summary>
		private CALLARELDatePicker dpickCertificateDate;
		private CALLARELCheckBox cbxStaffSharesTaxCertificate;
		private CALLARELRadioButton rbtnOldVersion;
		private CALLARELRadioButton rbtnNewVersion;

		/// <summary>
		/// Builds the screen with every employee row selected, the period bounded by the mandate's
		/// start and end dates, and the last saved contact details. Closing saves the grid layout
		/// again.
		/// </summary>
		public YearlyReportControl()
		{
			// Must run first, because every later statement reads or writes a designer-created
			// control.
			InitializeComponent();

			// Enter in the shell window triggers the print button while this control is shown.
			Globals.ShellWindow.AcceptButton = btnPrint;
			// Marks which control properties are saved as user preferences. SaveUserPreferences in
			// PreparePrinting writes them back after each run.
			this.SetControlsToStorePreferences();

			// Created before the binding source and the data browser, which both take their data
			// or logic from it.
			boYearlyRepoLogic = new CALLAREL.SalaryLogic.Reporting.YearlyReportingLogic();

			// oBindingSource is not declared here; it is filled with every record the logic
			// returns before the data browser is set.
			oBindingSource = new BindingSource();
			oBindingSource.DataSource = boYearlyRepoLogic.GetAllRecords();
			// The data browser is bound before the employee helper is built on its grid, since the
			// helper takes the grid from ctrDataBrowser.
			this.SetDataBrowser(boYearlyRepoLogic as ISCSBusinessObject);

			dbHelper = new EmployeesDataBrowserHelper(ctrDataBrowser.dgridDataGridView, boYearlyRepoLogic.GetEmployeesDataBrowserLogic());
			dbHelper.SetDataBrowserForEmployees(true, false, new System.Collections.ArrayList());
			// Takes the same grid as dbHelper. Dispose later calls UnsetBindingButtons on it.
			oBindingButtons = new BindingButtonsHelper(ctrDataBrowser.dgridDataGridView);
			// All employees start selected, so a plain print covers the whole staff until the user
			// narrows the selection.
			ctrDataBrowser.dgridDataGridView.SelectAllRows();

			// The designer range is 1753 to 9998, so the mandate start can be assigned before the
			// mandate bounds are set. With a mandate from 1 January to 31 December, From and To
			// start on those two days, covering the whole year.
			dpickFrom.Value = Globals.Mandate.StartDate;
			// Both pickers share the mandate's range, so neither date can leave the mandate
			// period. The order of From and To is only checked at print time.
			dpickFrom.MinDate = Globals.Mandate.StartDate;
			dpickFrom.MaxDate = Globals.Mandate.EndDate;

			dpickTo.Value = Globals.Mandate.EndDate;
			dpickTo.MinDate = Globals.Mandate.StartDate;
			dpickTo.MaxDate = Globals.Mandate.EndDate;

			// Filled on every open, even when the language hides the box; the current text is
			// written back at the end of a complete print run.
			tbxControlNumber.Text = boYearlyRepoLogic.WithHoldControlNumber;
			
			// Set to today on every open. It is not restored or stored, unlike From and To.
			dpickCertificateDate.Value = DateTime.Today;
			// Loaded from the logic here and written back from the text box after a complete run,
			// so an edit survives only if printing finishes.
			tbxPhone.Text = boYearlyRepoLogic.Phone;
			tbxRespPerson.Text = boYearlyRepoLogic.ResponsablePerson;
			// An empty stored responsible person falls back to the current user's full name, so
			// certificates never go out with a blank signer field.
			if (tbxRespPerson.Text == String.Empty)
			{
				tbxRespPerson.Text = Globals.Mandate.User.FullName;
			}

			// The Brirelio certificate is the default on every open. Both radio buttons have
			// AutoCheck off, so their states are set here and in the click handlers.
			rbtnNewVersion.Checked = true;
			rbtnOldVersion.Checked = false;

			// Only KTG and UVGZ take their enabled state from the logic. BVG keeps its designer
			// state, which is not changed in this class.
			cbxKTG.Enabled = boYearlyRepoLogic.AllowKTG;
			cbxUVGZ.Enabled = boYearlyRepoLogic.AllowUVGZ;
						
			if(!cbxBVG.Enabled)
			{
				cbxBVG.Checked = false;
			}

			// PreparePrinting tests only Checked, not Enabled, so a disabled box must also be
			// unchecked or its report would still print.
			if(!cbxKTG.Enabled)
			{
				cbxKTG.Checked = false;
			}

			if(!cbxUVGZ.Enabled)
			{
				cbxUVGZ.Checked = false;
			}

			// Adds a menu entry that resets the grid columns. The current layout is restored just
			// after, under the same type-name key used when saving.
			ToolStripMenuItem tsMI = new ToolStripMenuItem();
			// The item name doubles as the translation key under the General section.
			tsMI.Name = "RestoreDefaultLayout";
			tsMI.Text = Globals.Translator.TranslateMessage("General", tsMI.Name, Globals.Mandate.Language);
			tsMI.Click += new System.EventHandler(this.cmsRestoreDefaultLayout_Click);
			ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(new ToolStripSeparator());
			ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(tsMI);

			// Runs after the menu is built and before the selection handler is attached, using the
			// type-name key that Dispose saves under.
			dbHelper.RestoreDisplayLayout(this.GetType().ToString());

			// Subscribed last, so the restore and select-all steps above do not raise it during
			// construction.
			ctrDataBrowser.dgridDataGridView.AfterSelectChange +=new AfterSelectChangeEventHandler(dgridDataGridView_AfterSelectChange);
		}

		/// <summary>
		/// Print, preview, PDF and Excel in the shell toolbar are enabled only while at least one
		/// employee row is selected. Printing with none selected is never started from the toolbar.
		/// </summary>
		private void dgridDataGridView_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			// The cast assumes the shell window is a ShellWindowSalary; any other shell type
			// throws InvalidCastException here.
			ShellWindowSalary sws = (ShellWindowSalary)Globals.ShellWindow;
			// Example: after the user clears the selection, Rows.Count is 0 and all four toolbar
			// commands are disabled until at least one row is selected again.
			if(ctrDataBrowser.dgridDataGridView.Selected.Rows.Count == 0)
			{
				sws.ToolStripFilePrint.Enabled = false;
				sws.ToolStripFilePrintPreview.Enabled = false;
				sws.ToolStripFilePrintPdf.Enabled = false;
				sws.ToolStripFilePrintExcel.Enabled = false;
			}
			else
			{
				sws.ToolStripFilePrint.Enabled = true;
				sws.ToolStripFilePrintPreview.Enabled = true;
				sws.ToolStripFilePrintPdf.Enabled = true;
				sws.ToolStripFilePrintExcel.Enabled = true;
			}
		}

		/// <summary>
		/// Each control's PrefToSave names the property that is stored. An empty value means the
		/// control is not stored.
		/// </summary>
		private void SetControlsToStorePreferences()
		{
			// The two period pickers store their Value, and the check boxes and version buttons
			// store Checked. The wage sheet and by-canton settings are set in the designer
			// instead.
			dpickFrom.PrefToSave = "Value";
			dpickTo.PrefToSave = "Value";

			cbxOldAge.PrefToSave = "Checked";
			cbxAccidentInsurance.PrefToSave = "Checked";
			cbxWithHoldingTaxAccount.PrefToSave = "Checked";
			cbxWithHoldTaxCertificate.PrefToSave = "Checked";
			cbxSalaryCertificate.PrefToSave = "Checked";
			cbxBVG.PrefToSave = "Checked";
			cbxKTG.PrefToSave = "Checked";
			cbxUVGZ.PrefToSave = "Checked";
			cbxStaffSharesTaxCertificate.PrefToSave = "Checked";
			// The staff-shares certificate stays hidden, so it prints only when a restored
			// preference has it checked.
			cbxStaffSharesTaxCertificate.Hide();
			
			rbtnNewVersion.PrefToSave = "Checked";
			rbtnOldVersion.PrefToSave = "Checked";

			// The withholding tax certificate and its control number appear only for the Italian
			// language. In other languages they stay hidden but keep any restored checked state.
			if(Globals.Mandate.Language != "IT")
			{
				cbxWithHoldTaxCertificate.Hide();
				tbxControlNumber.Hide();
				lblControlNumber.Hide();
			}
		}

		/// <summary>
		/// Calls Dispose directly, so closing through this button also saves the grid layout in the
		/// override below.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Dispose(true);
		}

		/// <summary>
		/// The grid layout is saved and the binding buttons released before the disposing check, so
		/// both also run on finalizer-path disposal. dbHelper and oBindingButtons must already
		/// exist.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			dbHelper.SaveDisplayLayout(this.GetType().ToString());
			oBindingButtons.UnsetBindingButtons();
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal comes last, after the layout has been read from the grid and the
			// binding buttons have been released.
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YearlyReportControl));
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();

			this.btnPrint = new CALLAREL.Library.Controls.CALLARELButton();
			this.btnClose = new CALLAREL.Library.Controls.CALLARELButton();
			this.lblReportOptions = new CALLAREL.Library.Controls.CALLARELLabelTitle();
			this.lblFrom = new CALLAREL.Library.Controls.CALLARELLabel();
			this.lblTo = new CALLAREL.Library.Controls.CALLARELLabel();
			this.lblReports = new CALLAREL.Library.Controls.CALLARELLabelTitle();
			this.cbxOldAge = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.cbxAccidentInsurance = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.cbxWithHoldingTaxAccount = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.cbxWithHoldTaxCertificate = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.tbxControlNumber = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.lblControlNumber = new CALLAREL.Library.Controls.CALLARELLabel();
			this.lblDatePlace = new CALLAREL.Library.Controls.CALLARELLabel();
			this.cbxSalaryCertificate = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.tbxRespPerson = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.lblRespPerson = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxPhone = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.lblPhone = new CALLAREL.Library.Controls.CALLARELLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.dpickFrom = new CALLAREL.Library.Controls.CALLARELDatePicker();
			this.dpickTo = new CALLAREL.Library.Controls.CALLARELDatePicker();
			this.btnPreview = new CALLAREL.Library.Controls.CALLARELButton();
			this.cbxUVGZ = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.cbxKTG = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.cbxBVG = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.cbxWageSheet = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.rbtnByCanton = new CALLAREL.Library.Controls.CALLARELRadioButton();
			this.rbtnByCity = new CALLAREL.Library.Controls.CALLARELRadioButton();
			this.dpickCertificateDate = new CALLAREL.Library.Controls.CALLARELDatePicker();
			this.cbxStaffSharesTaxCertificate = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.rbtnOldVersion = new CALLAREL.Library.Controls.CALLARELRadioButton();
			this.rbtnNewVersion = new CALLAREL.Library.Controls.CALLARELRadioButton();
			this.tbxControlNumber.BeginInit();
			this.tbxRespPerson.BeginInit();
			this.tbxPhone.BeginInit();
			this.dpickFrom.BeginInit();
			this.dpickTo.BeginInit();
			this.dpickCertificateDate.BeginInit();
			this.SuspendLayout();
			// 
			// btnPrint
			// 
			this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
			this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrint.Location = new System.Drawing.Point(104, 398);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(80, 22);
			this.btnPrint.TabIndex = 27;
			this.btnPrint.Text = "Print";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Visible = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
			this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(502, 398);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 22);
			this.btnClose.TabIndex = 28;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Visible = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblReportOptions
			// 
			this.lblReportOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblReportOptions.ForeColor = System.Drawing.Color.DimGray;
			this.lblReportOptions.Location = new System.Drawing.Point(15, 15);
			this.lblReportOptions.Name = "lblReportOptions";
			this.lblReportOptions.Size = new System.Drawing.Size(120, 14);
			this.lblReportOptions.TabIndex = 0;
			this.lblReportOptions.Text = "ReportOptions";
			this.lblReportOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFrom
			// 
			this.lblFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblFrom.ForeColor = System.Drawing.Color.DimGray;
			this.lblFrom.Image = ((System.Drawing.Image)(resources.GetObject("lblFrom.Image")));
			this.lblFrom.Location = new System.Drawing.Point(15, 30);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(120, 14);
			this.lblFrom.TabIndex = 1;
			this.lblFrom.Text = "from";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTo
			// 
			this.lblTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblTo.ForeColor = System.Drawing.Color.DimGray;
			this.lblTo.Image = ((System.Drawing.Image)(resources.GetObject("lblTo.Image")));
			this.lblTo.Location = new System.Drawing.Point(15, 45);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(120, 14);
			this.lblTo.TabIndex = 3;
			this.lblTo.Text = "to";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblReports
			// 
			this.lblReports.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblReports.ForeColor = System.Drawing.Color.DimGray;
			this.lblReports.Location = new System.Drawing.Point(15, 69);
			this.lblReports.Name = "lblReports";
			this.lblReports.Size = new System.Drawing.Size(120, 14);
			this.lblReports.TabIndex = 5;
			this.lblReports.Text = "Reports";
			this.lblReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxOldAge
			// 
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			appearance1.ForeColor = System.Drawing.Color.DimGray;
			this.cbxOldAge.Appearance = appearance1;
			this.cbxOldAge.BackColor = System.Drawing.Color.Transparent;
			this.cbxOldAge.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxOldAge.ForeColor = System.Drawing.Color.DimGray;
			this.cbxOldAge.Location = new System.Drawing.Point(16, 83);
			this.cbxOldAge.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxOldAge.Name = "cbxOldAge";
			this.cbxOldAge.PrefToSave = "";
			this.cbxOldAge.Size = new System.Drawing.Size(272, 15);
			this.cbxOldAge.TabIndex = 6;
			this.cbxOldAge.Text = "OldAgeInsurance";
			this.cbxOldAge.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxOldAge.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cbxAccidentInsurance
			// 
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			appearance2.ForeColor = System.Drawing.Color.DimGray;
			this.cbxAccidentInsurance.Appearance = appearance2;
			this.cbxAccidentInsurance.BackColor = System.Drawing.Color.Transparent;
			this.cbxAccidentInsurance.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxAccidentInsurance.ForeColor = System.Drawing.Color.DimGray;
			this.cbxAccidentInsurance.Location = new System.Drawing.Point(16, 103);
			this.cbxAccidentInsurance.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxAccidentInsurance.Name = "cbxAccidentInsurance";
			this.cbxAccidentInsurance.PrefToSave = "";
			this.cbxAccidentInsurance.Size = new System.Drawing.Size(272, 15);
			this.cbxAccidentInsurance.TabIndex = 7;
			this.cbxAccidentInsurance.Text = "AccidentInsuranceAcccount";
			this.cbxAccidentInsurance.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxAccidentInsurance.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cbxWithHoldingTaxAccount
			// 
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			appearance12.ForeColor = System.Drawing.Color.DimGray;
			this.cbxWithHoldingTaxAccount.Appearance = appearance12;
			this.cbxWithHoldingTaxAccount.BackColor = System.Drawing.Color.Transparent;
			this.cbxWithHoldingTaxAccount.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxWithHoldingTaxAccount.ForeColor = System.Drawing.Color.DimGray;
			this.cbxWithHoldingTaxAccount.Location = new System.Drawing.Point(16, 206);
			this.cbxWithHoldingTaxAccount.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxWithHoldingTaxAccount.Name = "cbxWithHoldingTaxAccount";
			this.cbxWithHoldingTaxAccount.PrefToSave = "";
			this.cbxWithHoldingTaxAccount.Size = new System.Drawing.Size(272, 15);
			this.cbxWithHoldingTaxAccount.TabIndex = 25;
			this.cbxWithHoldingTaxAccount.Text = "WithHoldingTaxAccount";
			this.cbxWithHoldingTaxAccount.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxWithHoldingTaxAccount.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cbxWithHoldTaxCertificate
			// 
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			appearance13.ForeColor = System.Drawing.Color.DimGray;
			this.cbxWithHoldTaxCertificate.Appearance = appearance13;
			this.cbxWithHoldTaxCertificate.BackColor = System.Drawing.Color.Transparent;
			this.cbxWithHoldTaxCertificate.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxWithHoldTaxCertificate.ForeColor = System.Drawing.Color.DimGray;
			this.cbxWithHoldTaxCertificate.Location = new System.Drawing.Point(16, 173);
			this.cbxWithHoldTaxCertificate.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxWithHoldTaxCertificate.Name = "cbxWithHoldTaxCertificate";
			this.cbxWithHoldTaxCertificate.PrefToSave = "";
			this.cbxWithHoldTaxCertificate.Size = new System.Drawing.Size(272, 15);
			this.cbxWithHoldTaxCertificate.TabIndex = 22;
			this.cbxWithHoldTaxCertificate.Text = "WithholdTaxCertificate";
			this.cbxWithHoldTaxCertificate.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxWithHoldTaxCertificate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// tbxControlNumber
			// 
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			appearance14.BackColor = System.Drawing.Color.White;
			appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
			appearance14.TextHAlignAsString = "Left";
			this.tbxControlNumber.Appearance = appearance14;
			this.tbxControlNumber.AutoSize = false;
			this.tbxControlNumber.BackColor = System.Drawing.Color.White;
			this.tbxControlNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxControlNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxControlNumber.Location = new System.Drawing.Point(135, 188);
			this.tbxControlNumber.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxControlNumber.Name = "tbxControlNumber";
			this.tbxControlNumber.PrefToSave = "";
			this.tbxControlNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxControlNumber.Size = new System.Drawing.Size(65, 14);
			this.tbxControlNumber.TabIndex = 24;
			this.tbxControlNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxControlNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblControlNumber
			// 
			this.lblControlNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblControlNumber.ForeColor = System.Drawing.Color.DimGray;
			this.lblControlNumber.Image = ((System.Drawing.Image)(resources.GetObject("lblControlNumber.Image")));
			this.lblControlNumber.Location = new System.Drawing.Point(33, 189);
			this.lblControlNumber.Name = "lblControlNumber";
			this.lblControlNumber.Size = new System.Drawing.Size(120, 14);
			this.lblControlNumber.TabIndex = 23;
			this.lblControlNumber.Text = "ControlNumber";
			this.lblControlNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDatePlace
			// 
			this.lblDatePlace.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblDatePlace.ForeColor = System.Drawing.Color.DimGray;
			this.lblDatePlace.Image = ((System.Drawing.Image)(resources.GetObject("lblDatePlace.Image")));
			this.lblDatePlace.Location = new System.Drawing.Point(132, 309);
			this.lblDatePlace.Name = "lblDatePlace";
			this.lblDatePlace.Size = new System.Drawing.Size(120, 14);
			this.lblDatePlace.TabIndex = 13;
			this.lblDatePlace.Text = "Date";
			this.lblDatePlace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxSalaryCertificate
			// 
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			appearance15.ForeColor = System.Drawing.Color.DimGray;
			this.cbxSalaryCertificate.Appearance = appearance15;
			this.cbxSalaryCertificate.BackColor = System.Drawing.Color.Transparent;
			this.cbxSalaryCertificate.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxSalaryCertificate.ForeColor = System.Drawing.Color.DimGray;
			this.cbxSalaryCertificate.Location = new System.Drawing.Point(18, 291);
			this.cbxSalaryCertificate.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxSalaryCertificate.Name = "cbxSalaryCertificate";
			this.cbxSalaryCertificate.PrefToSave = "";
			this.cbxSalaryCertificate.Size = new System.Drawing.Size(272, 15);
			this.cbxSalaryCertificate.TabIndex = 12;
			this.cbxSalaryCertificate.Text = "SalaryCertificate";
			this.cbxSalaryCertificate.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxSalaryCertificate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// tbxRespPerson
			// 
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			appearance16.BackColor = System.Drawing.Color.White;
			appearance16.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
			appearance16.TextHAlignAsString = "Left";
			this.tbxRespPerson.Appearance = appearance16;
			this.tbxRespPerson.AutoSize = false;
			this.tbxRespPerson.BackColor = System.Drawing.Color.White;
			this.tbxRespPerson.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxRespPerson.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxRespPerson.Location = new System.Drawing.Point(234, 323);
			this.tbxRespPerson.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxRespPerson.Name = "tbxRespPerson";
			this.tbxRespPerson.PrefToSave = "";
			this.tbxRespPerson.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxRespPerson.Size = new System.Drawing.Size(155, 14);
			this.tbxRespPerson.TabIndex = 16;
			this.tbxRespPerson.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxRespPerson.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblRespPerson
			// 
			this.lblRespPerson.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblRespPerson.ForeColor = System.Drawing.Color.DimGray;
			this.lblRespPerson.Image = ((System.Drawing.Image)(resources.GetObject("lblRespPerson.Image")));
			this.lblRespPerson.Location = new System.Drawing.Point(132, 324);
			this.lblRespPerson.Name = "lblRespPerson";
			this.lblRespPerson.Size = new System.Drawing.Size(120, 14);
			this.lblRespPerson.TabIndex = 15;
			this.lblRespPerson.Text = "Responsable person";
			this.lblRespPerson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxPhone
			// 
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			appearance17.BackColor = System.Drawing.Color.White;
			appearance17.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
			appearance17.TextHAlignAsString = "Left";
			this.tbxPhone.Appearance = appearance17;
			this.tbxPhone.AutoSize = false;
			this.tbxPhone.BackColor = System.Drawing.Color.White;
			this.tbxPhone.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxPhone.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxPhone.Location = new System.Drawing.Point(234, 338);
			this.tbxPhone.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxPhone.Name = "tbxPhone";
			this.tbxPhone.PrefToSave = "";
			this.tbxPhone.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxPhone.Size = new System.Drawing.Size(155, 14);
			this.tbxPhone.TabIndex = 18;
			this.tbxPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxPhone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblPhone
			// 
			this.lblPhone.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblPhone.ForeColor = System.Drawing.Color.DimGray;
			this.lblPhone.Image = ((System.Drawing.Image)(resources.GetObject("lblPhone.Image")));
			this.lblPhone.Location = new System.Drawing.Point(132, 339);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(120, 14);
			this.lblPhone.TabIndex = 17;
			this.lblPhone.Text = "Phone";
			this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panel1.Location = new System.Drawing.Point(16, 386);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(567, 3);
			this.panel1.TabIndex = 25;
			// 
			// dpickFrom
			// 
			this.dpickFrom.AllowNull = false;
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			appearance3.FontData.Name = "Tahoma";
			appearance3.FontData.SizeInPoints = 8.25F;
			this.dpickFrom.Appearance = appearance3;
			this.dpickFrom.AutoSize = false;
			this.dpickFrom.BackColor = System.Drawing.SystemColors.Window;
			this.dpickFrom.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.dpickFrom.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
			this.dpickFrom.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dpickFrom.DateButtonAreaVisible = false;
			this.dpickFrom.DateButtons.Add(dateButton1);
			this.dpickFrom.DateSelectionType = Infragistics.Win.UltraWinSchedule.DateSelectionType.Date;
			this.dpickFrom.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.SingleCharacter;
			this.dpickFrom.Location = new System.Drawing.Point(135, 29);
			this.dpickFrom.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.dpickFrom.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			appearance4.BackColor = System.Drawing.SystemColors.Highlight;
			appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dpickFrom.MonthPopupAppearance = appearance4;
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			appearance5.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.dpickFrom.MonthScrollButtonAppearance = appearance5;
			this.dpickFrom.Name = "dpickFrom";
			this.dpickFrom.NonAutoSizeHeight = 0;
			this.dpickFrom.OverrideFontSettings = false;
			this.dpickFrom.PrefToSave = "";
			this.dpickFrom.Size = new System.Drawing.Size(155, 14);
			this.dpickFrom.TabIndex = 2;
			this.dpickFrom.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.dpickFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// dpickTo
			// 
			this.dpickTo.AllowNull = false;
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			appearance6.FontData.Name = "Tahoma";
			appearance6.FontData.SizeInPoints = 8.25F;
			this.dpickTo.Appearance = appearance6;
			this.dpickTo.AutoSize = false;
			this.dpickTo.BackColor = System.Drawing.SystemColors.Window;
			this.dpickTo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.dpickTo.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
			this.dpickTo.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dpickTo.DateButtonAreaVisible = false;
			this.dpickTo.DateButtons.Add(dateButton2);
			this.dpickTo.DateSelectionType = Infragistics.Win.UltraWinSchedule.DateSelectionType.Date;
			this.dpickTo.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.SingleCharacter;
			this.dpickTo.Location = new System.Drawing.Point(135, 44);
			this.dpickTo.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.dpickTo.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			appearance7.BackColor = System.Drawing.SystemColors.Highlight;
			appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dpickTo.MonthPopupAppearance = appearance7;
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			appearance8.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.dpickTo.MonthScrollButtonAppearance = appearance8;
			this.dpickTo.Name = "dpickTo";
			this.dpickTo.NonAutoSizeHeight = 0;
			this.dpickTo.OverrideFontSettings = false;
			this.dpickTo.PrefToSave = "";
			this.dpickTo.Size = new System.Drawing.Size(155, 14);
			this.dpickTo.TabIndex = 4;
			this.dpickTo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.dpickTo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// btnPreview
			// 
			this.btnPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPreview.BackgroundImage")));
			this.btnPreview.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPreview.Location = new System.Drawing.Point(18, 398);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(80, 22);
			this.btnPreview.TabIndex = 26;
			this.btnPreview.Text = "Preview";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Visible = false;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// cbxUVGZ
			// 
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			appearance18.ForeColor = System.Drawing.Color.DimGray;
			this.cbxUVGZ.Appearance = appearance18;
			this.cbxUVGZ.BackColor = System.Drawing.Color.Transparent;
			this.cbxUVGZ.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxUVGZ.ForeColor = System.Drawing.Color.DimGray;
			this.cbxUVGZ.Location = new System.Drawing.Point(16, 118);
			this.cbxUVGZ.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxUVGZ.Name = "cbxUVGZ";
			this.cbxUVGZ.PrefToSave = "";
			this.cbxUVGZ.Size = new System.Drawing.Size(272, 15);
			this.cbxUVGZ.TabIndex = 8;
			this.cbxUVGZ.Text = "UVGZ Account";
			this.cbxUVGZ.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxUVGZ.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cbxKTG
			// 
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			appearance19.ForeColor = System.Drawing.Color.DimGray;
			this.cbxKTG.Appearance = appearance19;
			this.cbxKTG.BackColor = System.Drawing.Color.Transparent;
			this.cbxKTG.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxKTG.ForeColor = System.Drawing.Color.DimGray;
			this.cbxKTG.Location = new System.Drawing.Point(16, 133);
			this.cbxKTG.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxKTG.Name = "cbxKTG";
			this.cbxKTG.PrefToSave = "";
			this.cbxKTG.Size = new System.Drawing.Size(272, 15);
			this.cbxKTG.TabIndex = 9;
			this.cbxKTG.Text = "KTG Account";
			this.cbxKTG.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxKTG.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cbxBVG
			// 
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			appearance20.ForeColor = System.Drawing.Color.DimGray;
			this.cbxBVG.Appearance = appearance20;
			this.cbxBVG.BackColor = System.Drawing.Color.Transparent;
			this.cbxBVG.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxBVG.ForeColor = System.Drawing.Color.DimGray;
			this.cbxBVG.Location = new System.Drawing.Point(16, 148);
			this.cbxBVG.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxBVG.Name = "cbxBVG";
			this.cbxBVG.PrefToSave = "";
			this.cbxBVG.Size = new System.Drawing.Size(272, 15);
			this.cbxBVG.TabIndex = 10;
			this.cbxBVG.Text = "BVG Account";
			this.cbxBVG.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxBVG.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cbxWageSheet
			// 
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			appearance21.ForeColor = System.Drawing.Color.DimGray;
			this.cbxWageSheet.Appearance = appearance21;
			this.cbxWageSheet.BackColor = System.Drawing.Color.Transparent;
			this.cbxWageSheet.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxWageSheet.ForeColor = System.Drawing.Color.DimGray;
			this.cbxWageSheet.Location = new System.Drawing.Point(18, 266);
			this.cbxWageSheet.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxWageSheet.Name = "cbxWageSheet";
			this.cbxWageSheet.PrefToSave = "Checked";
			this.cbxWageSheet.Size = new System.Drawing.Size(272, 15);
			this.cbxWageSheet.TabIndex = 11;
			this.cbxWageSheet.Text = "Wage sheet";
			this.cbxWageSheet.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxWageSheet.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// rbtnByCanton
			// 
			this.rbtnByCanton.AutoSize = true;
			this.rbtnByCanton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnByCanton.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnByCanton.Location = new System.Drawing.Point(36, 221);
			this.rbtnByCanton.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnByCanton.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnByCanton.Name = "rbtnByCanton";
			this.rbtnByCanton.PrefToSave = "Checked";
			this.rbtnByCanton.Size = new System.Drawing.Size(72, 17);
			this.rbtnByCanton.TabIndex = 26;
			this.rbtnByCanton.Text = "by Canton";
			this.rbtnByCanton.UseVisualStyleBackColor = true;
			// 
			// rbtnByCity
			// 
			this.rbtnByCity.AutoSize = true;
			this.rbtnByCity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnByCity.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnByCity.Location = new System.Drawing.Point(36, 236);
			this.rbtnByCity.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnByCity.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnByCity.Name = "rbtnByCity";
			this.rbtnByCity.PrefToSave = "";
			this.rbtnByCity.Size = new System.Drawing.Size(55, 17);
			this.rbtnByCity.TabIndex = 27;
			this.rbtnByCity.Text = "by City";
			this.rbtnByCity.UseVisualStyleBackColor = true;
			// 
			// dpickCertificateDate
			// 
			this.dpickCertificateDate.AllowNull = false;
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			appearance9.FontData.Name = "Tahoma";
			appearance9.FontData.SizeInPoints = 8.25F;
			this.dpickCertificateDate.Appearance = appearance9;
			this.dpickCertificateDate.AutoSize = false;
			this.dpickCertificateDate.BackColor = System.Drawing.SystemColors.Window;
			this.dpickCertificateDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.dpickCertificateDate.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
			this.dpickCertificateDate.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dpickCertificateDate.DateButtonAreaVisible = false;
			this.dpickCertificateDate.DateButtons.Add(dateButton3);
			this.dpickCertificateDate.DateSelectionType = Infragistics.Win.UltraWinSchedule.DateSelectionType.Date;
			this.dpickCertificateDate.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.SingleCharacter;
			this.dpickCertificateDate.Location = new System.Drawing.Point(234, 308);
			this.dpickCertificateDate.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.dpickCertificateDate.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			appearance10.BackColor = System.Drawing.SystemColors.Highlight;
			appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dpickCertificateDate.MonthPopupAppearance = appearance10;
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			appearance11.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.dpickCertificateDate.MonthScrollButtonAppearance = appearance11;
			this.dpickCertificateDate.Name = "dpickCertificateDate";
			this.dpickCertificateDate.NonAutoSizeHeight = 0;
			this.dpickCertificateDate.OverrideFontSettings = false;
			this.dpickCertificateDate.PrefToSave = "";
			this.dpickCertificateDate.Size = new System.Drawing.Size(155, 14);
			this.dpickCertificateDate.TabIndex = 15;
			this.dpickCertificateDate.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.dpickCertificateDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cbxStaffSharesTaxCertificate
			// 
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			appearance22.ForeColor = System.Drawing.Color.DimGray;
			this.cbxStaffSharesTaxCertificate.Appearance = appearance22;
			this.cbxStaffSharesTaxCertificate.BackColor = System.Drawing.Color.Transparent;
			this.cbxStaffSharesTaxCertificate.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxStaffSharesTaxCertificate.ForeColor = System.Drawing.Color.DimGray;
			this.cbxStaffSharesTaxCertificate.Location = new System.Drawing.Point(311, 173);
			this.cbxStaffSharesTaxCertificate.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxStaffSharesTaxCertificate.Name = "cbxStaffSharesTaxCertificate";
			this.cbxStaffSharesTaxCertificate.PrefToSave = "";
			this.cbxStaffSharesTaxCertificate.Size = new System.Drawing.Size(272, 15);
			this.cbxStaffSharesTaxCertificate.TabIndex = 29;
			this.cbxStaffSharesTaxCertificate.Text = "StaffSharesTaxCertificate";
			this.cbxStaffSharesTaxCertificate.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxStaffSharesTaxCertificate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// rbtnOldVersion
			// 
			this.rbtnOldVersion.AutoCheck = false;
			this.rbtnOldVersion.AutoSize = true;
			this.rbtnOldVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnOldVersion.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnOldVersion.Location = new System.Drawing.Point(36, 321);
			this.rbtnOldVersion.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnOldVersion.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnOldVersion.Name = "rbtnOldVersion";
			this.rbtnOldVersion.PrefToSave = "";
			this.rbtnOldVersion.Size = new System.Drawing.Size(57, 17);
			this.rbtnOldVersion.TabIndex = 14;
			this.rbtnOldVersion.Text = "Classic";
			this.rbtnOldVersion.UseVisualStyleBackColor = true;
			this.rbtnOldVersion.Click += new System.EventHandler(this.rbtnNewVersion_Click);
			// 
			// rbtnNewVersion
			// 
			this.rbtnNewVersion.AutoCheck = false;
			this.rbtnNewVersion.AutoSize = true;
			this.rbtnNewVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbtnNewVersion.ForeColor = System.Drawing.Color.DimGray;
			this.rbtnNewVersion.Location = new System.Drawing.Point(36, 306);
			this.rbtnNewVersion.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.rbtnNewVersion.MinimumSize = new System.Drawing.Size(15, 15);
			this.rbtnNewVersion.Name = "rbtnNewVersion";
			this.rbtnNewVersion.PrefToSave = "Checked";
			this.rbtnNewVersion.Size = new System.Drawing.Size(69, 17);
			this.rbtnNewVersion.TabIndex = 13;
			this.rbtnNewVersion.Text = "Brirelio";
			this.rbtnNewVersion.UseVisualStyleBackColor = true;
			this.rbtnNewVersion.Click += new System.EventHandler(this.rbtnOldVersion_Click);
			// 
			// YearlyReportControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.rbtnOldVersion);
			this.Controls.Add(this.rbtnNewVersion);
			this.Controls.Add(this.cbxStaffSharesTaxCertificate);
			this.Controls.Add(this.dpickCertificateDate);
			this.Controls.Add(this.rbtnByCity);
			this.Controls.Add(this.rbtnByCanton);
			this.Controls.Add(this.cbxWageSheet);
			this.Controls.Add(this.cbxBVG);
			this.Controls.Add(this.cbxKTG);
			this.Controls.Add(this.cbxUVGZ);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.dpickTo);
			this.Controls.Add(this.dpickFrom);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tbxPhone);
			this.Controls.Add(this.lblPhone);
			this.Controls.Add(this.tbxRespPerson);
			this.Controls.Add(this.lblRespPerson);
			this.Controls.Add(this.lblDatePlace);
			this.Controls.Add(this.tbxControlNumber);
			this.Controls.Add(this.lblControlNumber);
			this.Controls.Add(this.cbxWithHoldTaxCertificate);
			this.Controls.Add(this.cbxWithHoldingTaxAccount);
			this.Controls.Add(this.cbxAccidentInsurance);
			this.Controls.Add(this.cbxOldAge);
			this.Controls.Add(this.lblReports);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.lblReportOptions);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.cbxSalaryCertificate);
			this.Name = "YearlyReportControl";
			this.tbxControlNumber.EndInit();
			this.tbxRespPerson.EndInit();
			this.tbxPhone.EndInit();
			this.dpickFrom.EndInit();
			this.dpickTo.EndInit();
			this.dpickCertificateDate.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Print runs without preview and shows the printer dialog; the PDF and Excel flags are
		/// off.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			this.PreparePrinting(false, true, false, false);
		}

		/// <summary>
		/// Preview runs with no printer dialog, PDF or Excel output.
		/// </summary>
		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			this.PreparePrinting(true, false, false, false);
		}

		/// <summary>
		/// Prints every checked report in a fixed order, each with its own report manager. If To is
		/// before From, nothing prints: focus moves to To and the cursor resets, with no message.
		/// </summary>
		public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
		{
			// The wait cursor is set before the date check, so the invalid-date branch must reset
			// it itself.
			Globals.ShellWindow.Cursor = Cursors.WaitCursor;
			bool dateOk = true;
			// Both dates go through ToString and Parse in the current culture. The test is strict,
			// so equal dates pass; From 1 July with To 30 June stops the run.
			if (DateTime.Parse(dpickTo.Value.ToString()) < DateTime.Parse(dpickFrom.Value.ToString()))
			{
				dateOk = false;
				dpickTo.Focus();
				Globals.ShellWindow.Cursor = Cursors.Default;
			}
			if (dateOk)
			{
				try
				{
					// The selected employee IDs are pushed to the logic before any data is
					// fetched, so every report below is limited to the current grid selection.
					this.boYearlyRepoLogic.SelectedEmployees = this.GetSelectedRows(boYearlyRepoLogic.EmployeeIDColumn);
					// The print mode flags go to the base class once, before the first report
					// manager reset below.
					base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

					if(cbxOldAge.Checked)
					{
						// The three old-age reports share one data set, fetched once before the
						// loop. The manager is reset for each file, so each gets a fresh copy of
						// the same sources.
						string[] reportnames = new string[3] {"AHVAccount", "AHVFree", "AHVFak"};
						// Fetched once from the From and To dates. SortedList keeps the data
						// sources keyed by name in sorted key order.
						System.Collections.SortedList datasourceList = boYearlyRepoLogic.GetOldAgeAccountData(DateTime.Parse(dpickFrom.Value.ToString()), DateTime.Parse(dpickTo.Value.ToString()));
						foreach(string reportname in reportnames)
						{
							// Without the reset, the data sources would be added again under keys
							// already present from the previous report.
							this.ResetReportManager(); // Neu auch für jeden Report
							FileReportSlot rOldAgeReport = new SysaVel.Reporting.Components.FileReportSlot();
							oReportManager.Reports.Add(rOldAgeReport);
							foreach( System.Collections.DictionaryEntry datasource in datasourceList )
							{
								oReportManager.DataSources.Add(datasource.Key.ToString(),datasource.Value);
							}
							// Each slot is new, so one handler is attached per report and handlers
							// never pile up across runs.
							rOldAgeReport.GetReportParameter +=new GetReportParameterEventHandler(this.rOldAgeReport_GetReportParameter);
							rOldAgeReport.ReportName = reportname;
							// Example: for AHVFree the path becomes RootPath followed by
							// /Reports/Salary/AHVFree.rst.
							rOldAgeReport.FilePath = Globals.RootPath + @"/Reports/Salary/" + reportname + @".rst";
							// All three old-age reports use the same translation key; the
							// translated set is handed to PrintReport.
							this.PrintReport(boYearlyRepoLogic.SetReportTranslations("CALLAREL.Reports.OldAgeAccount"));
						}
					}

					Globals.ShellWindow.Cursor = Cursors.WaitCursor;
					// Lets the UI repaint between reports. A printed report can reset the cursor,
					// so the wait cursor is set again before each pump.
					Application.DoEvents();

					if(cbxAccidentInsurance.Checked)
					{
						// Each report block starts with a fresh manager, so no data source from an
						// earlier report is carried over.
						ResetReportManager();
						FileReportSlot rAccidentInsReport = new SysaVel.Reporting.Components.FileReportSlot();
						rAccidentInsReport.ReportName = "AccidentInsuranceAccount";
						rAccidentInsReport.FilePath = Globals.RootPath + @"/Reports/Salary/" + "AccidentInsuranceAccount" + @".rst";
						oReportManager.Reports.Add(rAccidentInsReport);
						// The accident insurance data is fetched for the same From and To period
						// as every other account.
						System.Collections.SortedList accidentinsDatasourceList = boYearlyRepoLogic.GetAccidentInsuranceAccount(DateTime.Parse(dpickFrom.Value.ToString()), DateTime.Parse(dpickTo.Value.ToString()));
						foreach( System.Collections.DictionaryEntry datasource in accidentinsDatasourceList )
						{
							oReportManager.DataSources.Add(datasource.Key.ToString(),datasource.Value);
						}
						rAccidentInsReport.GetReportParameter +=new GetReportParameterEventHandler(this.rAccidentInsReport_GetReportParameter);
						this.PrintReport(boYearlyRepoLogic.SetReportTranslations("CALLAREL.Reports.AccidentInsuranceAccount"));
					}

					Globals.ShellWindow.Cursor = Cursors.WaitCursor;
					Application.DoEvents();

					if(cbxUVGZ.Checked)
					{
							ResetReportManager();
							FileReportSlot rUVGZReport = new SysaVel.Reporting.Components.FileReportSlot();
							rUVGZReport.ReportName = "UVGZAccount";
							rUVGZReport.FilePath = Globals.RootPath + @"/Reports/Salary/" + "UVGZAccount" + @".rst";
							oReportManager.Reports.Add(rUVGZReport);
							// Convert.ToDateTime reads the picker value directly. For a date-only
							// value it gives the same date as the Parse of ToString used in the
							// other blocks.
							System.Collections.SortedList datasourceList = boYearlyRepoLogic.GetUVGZAccountData(Convert.ToDateTime(dpickFrom.Value), Convert.ToDateTime(dpickTo.Value));
							foreach( System.Collections.DictionaryEntry datasource in datasourceList )
							{
								oReportManager.DataSources.Add(datasource.Key.ToString(),datasource.Value);
							}
							rUVGZReport.GetReportParameter +=new GetReportParameterEventHandler(this.rUVGZreport_GetReportParameter);
							this.PrintReport(boYearlyRepoLogic.SetReportTranslations("CALLAREL.Reports.UVGZAccount"));
					}

					Globals.ShellWindow.Cursor = Cursors.WaitCursor;
					Application.DoEvents();

					if(cbxKTG.Checked)
					{
							ResetReportManager();
							FileReportSlot rKTGReport = new SysaVel.Reporting.Components.FileReportSlot();
							rKTGReport.ReportName = "KTGAccount";
							rKTGReport.FilePath = Globals.RootPath + @"/Reports/Salary/" + "KTGAccount" + @".rst";
							oReportManager.Reports.Add(rKTGReport);
							// Same shape as the UVGZ block: reset, one slot, data for the period,
							// parameter handler, print.
							System.Collections.SortedList datasourceList = boYearlyRepoLogic.GetKTGAccountData(Convert.ToDateTime(dpickFrom.Value), Convert.ToDateTime(dpickTo.Value));
							foreach( System.Collections.DictionaryEntry datasource in datasourceList )
							{
								oReportManager.DataSources.Add(datasource.Key.ToString(),datasource.Value);
							}
							rKTGReport.GetReportParameter +=new GetReportParameterEventHandler(this.rKTGreport_GetReportParameter);
							this.PrintReport(boYearlyRepoLogic.SetReportTranslations("CALLAREL.Reports.KTGAccount"));
					}

					Globals.ShellWindow.Cursor = Cursors.WaitCursor;
					Application.DoEvents();

					if(cbxBVG.Checked)
					{
						ResetReportManager();
						FileReportSlot rBVGReport = new SysaVel.Reporting.Components.FileReportSlot();
						rBVGReport.ReportName = "BVGAccount";
						oReportManager.Reports.Add(rBVGReport);
						// The BVG data comes from a dedicated yearly-printing method of the logic.
						System.Collections.SortedList datasourceList = boYearlyRepoLogic.GetBVGAccountDataYearlyPrinting(DateTime.Parse(dpickFrom.Value.ToString()), DateTime.Parse(dpickTo.Value.ToString()));
						// The file name differs from ReportName here, so the slot name and the
						// .rst file must be changed separately.
						rBVGReport.FilePath = Globals.RootPath + @"/Reports/Salary/" + "BVGAccount_1011100" + @".rst";
						foreach( System.Collections.DictionaryEntry datasource in datasourceList )
						{
							oReportManager.DataSources.Add(datasource.Key.ToString(),datasource.Value);
						}
						rBVGReport.GetReportParameter +=new GetReportParameterEventHandler(this.rBVGReport_GetReportParameter);
						this.PrintReport(boYearlyRepoLogic.SetReportTranslations("CALLAREL.Reports.BVGAccount"));
					}

					Globals.ShellWindow.Cursor = Cursors.WaitCursor;
					Application.DoEvents();
					
					// Shows a notice first, then prints anyway. The box is unchecked after
					// printing, and preferences are saved afterwards, so the certificate prints
					// once and is unchecked on the next open.
					if(cbxWithHoldTaxCertificate.Checked)
					{
						// The notice is modal. The report is built only after the user closes it.
						CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DoNotUseWithHoldTaxCertificate", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);						
						ResetReportManager();
						FileReportSlot rWithHoldCertifacteReport = new SysaVel.Reporting.Components.FileReportSlot();
						rWithHoldCertifacteReport.ReportName = "WithHoldTaxCertificate";
						rWithHoldCertifacteReport.FilePath = Globals.RootPath + @"/Reports/Salary/" + "WithHoldTaxCertificate" + @".rst";
						oReportManager.Reports.Add(rWithHoldCertifacteReport);
						System.Collections.SortedList datasourceList = boYearlyRepoLogic.GetWithHoldingTaxCertificate(DateTime.Parse(dpickFrom.Value.ToString()), DateTime.Parse(dpickTo.Value.ToString()));
						foreach( System.Collections.DictionaryEntry datasource in datasourceList )
						{
							oReportManager.DataSources.Add(datasource.Key.ToString(),datasource.Value);
						}
						rWithHoldCertifacteReport.GetReportParameter +=new GetReportParameterEventHandler(this.rWithHoldCertifacteReport_GetReportParameter);
						this.PrintReport(boYearlyRepoLogic.SetReportTranslations("CALLAREL.Reports.WithHoldTaxCertificate"));
						//only one time printing
						cbxWithHoldTaxCertificate.Checked = false; 
					}

					// From here to the withholding account there is no cursor reset or DoEvents
					// between reports. Since the box is hidden, only a restored preference can
					// check it.
					if(cbxStaffSharesTaxCertificate.Checked)
					{
						ResetReportManager();
						FileReportSlot rStaffSharesTaxCertificateReport = new SysaVel.Reporting.Components.FileReportSlot();
						rStaffSharesTaxCertificateReport.ReportName = "StaffSharesTaxCertificate";
						rStaffSharesTaxCertificateReport.FilePath = Globals.RootPath + @"/Reports/Salary/" + "StaffSharesTaxCertificate" + @".rst";
						oReportManager.Reports.Add(rStaffSharesTaxCertificateReport);
						System.Collections.SortedList datasourceList = boYearlyRepoLogic.GetStaffSharesTaxCertificate(DateTime.Parse(dpickFrom.Value.ToString()), DateTime.Parse(dpickTo.Value.ToString()));
						foreach( System.Collections.DictionaryEntry datasource in datasourceList )
						{
							oReportManager.DataSources.Add(datasource.Key.ToString(),datasource.Value);
						}
						rStaffSharesTaxCertificateReport.GetReportParameter +=new GetReportParameterEventHandler(this.rStaffSharesTaxCertificateReport_GetReportParameter);
						this.PrintReport(boYearlyRepoLogic.SetReportTranslations("CALLAREL.Reports.StaffSharesTaxCertificate"));
					}

					// Grouping by canton or city is not chosen here; the parameter handler reads
					// the by-canton button when the report asks for it.
					if(cbxWithHoldingTaxAccount.Checked)
					{
						ResetReportManager();
						FileReportSlot rWithHoldAccountReport = new SysaVel.Reporting.Components.FileReportSlot();
						rWithHoldAccountReport.ReportName = "WithHoldTaxAccount";
						oReportManager.Reports.Add(rWithHoldAccountReport);
						rWithHoldAccountReport.FilePath = Globals.RootPath + @"/Reports/Salary/" + "WithHoldTaxAccount" + @".rst";
						System.Collections.SortedList datasourceList = boYearlyRepoLogic.GetWithHoldingTaxAccount(DateTime.Parse(dpickFrom.Value.ToString()), DateTime.Parse(dpickTo.Value.ToString()));
						foreach( System.Collections.DictionaryEntry datasource in datasourceList )
						{
							oReportManager.DataSources.Add(datasource.Key.ToString(), datasource.Value);
						}
						rWithHoldAccountReport.GetReportParameter += new GetReportParameterEventHandler(this.rWithHoldAccountReport_GetReportParameter);
						PrintReport(boYearlyRepoLogic.SetReportTranslations("CALLAREL.Reports.WithholTaxAccount"));
					}
					
					Globals.ShellWindow.Cursor = Cursors.WaitCursor;
					Application.DoEvents();

					if(cbxWageSheet.Checked)
					{
						ResetReportManager();
						FileReportSlot rWageSheet = new SysaVel.Reporting.Components.FileReportSlot();
						rWageSheet.ReportName = "YearlyWageSheet";
						rWageSheet.FilePath = Globals.RootPath + @"/Reports/Salary/" + "YearlyWageSheet" + @".rst";
						oReportManager.Reports.Add(rWageSheet);
						// GetWageSheets takes no period, so only state already on the logic, such
						// as SelectedEmployees set above, can narrow the rows.
						oReportManager.DataSources.Add("Employees", boYearlyRepoLogic.GetWageSheets());
						rWageSheet.GetReportParameter += new GetReportParameterEventHandler(this.rWageSheet_GetReportParameter);
						// The wage sheet prints only when the Employees table has rows, so an
						// empty selection or period gives no blank report.
						if(((DataTable)oReportManager.DataSources["Employees"]).Rows.Count > 0)
						{
							PrintReport(boYearlyRepoLogic.SetReportTranslations("CALLAREL.Reports.YearlyWageSheet"));
						}
					}

					Globals.ShellWindow.Cursor = Cursors.WaitCursor;
					Application.DoEvents();

					// The two version buttons decide which certificate is built. The Brirelio path
					// writes a PDF, and the classic path prints a report.
					if(cbxSalaryCertificate.Checked)
					{
						if(rbtnNewVersion.Checked)
						{
							try
							{
								// A separate logic object handles the Brirelio certificate. It
								// gets its own copy of the selection from the grid.
								Brirelio.BrirelioLogic sdLogic = new Brirelio.BrirelioLogic();
								sdLogic.SelectedEmployees = GetSelectedRows(boYearlyRepoLogic.EmployeeIDColumn);

                                // One specific mandate ID always counts as printable. Every other
                                // mandate needs the integrity check to pass. If it fails, the
                                // integrity report is shown instead of the certificate.
                                bool allowCertificateWithFaultyUTF8 = CALLAREL.Library.Globals.Mandate.MandateID.Trim() == "0999";
                                if (!allowCertificateWithFaultyUTF8)
								{
									allowCertificateWithFaultyUTF8 = sdLogic.CheckIntegrity.CanPrintCertificate;
								}
                                if (!allowCertificateWithFaultyUTF8)
								{
									// When the check fails, only the integrity report prints. The
									// classic button is unchecked in this case, so the run goes on
									// to save preferences.
									this.PrintIntegrity(sdLogic);
								}
								else
								{
									CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "CertificateTakesTime", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

									// The certificate uses the selection stored in
									// boYearlyRepoLogic, overwriting the one read from the grid a
									// few lines above.
									sdLogic.SelectedEmployees = boYearlyRepoLogic.SelectedEmployees;

									// Uses the current text box and picker values, not the values
									// stored in the logic, which are updated only at the end of
									// the run.
									sdLogic.FillXml(tbxRespPerson.Text, tbxPhone.Text, Convert.ToDateTime(dpickCertificateDate.Value), Convert.ToDateTime(dpickFrom.Value), Convert.ToDateTime(dpickTo.Value)); 

									// GetTempFileName creates an empty .tmp file. Appending ".pdf"
									// gives a second, new name, and the PDF is written there so
									// the shell opens it by extension.
									string tmpFileName = Path.GetTempFileName() + ".pdf";

									// The PDF is written to the .pdf name built above, not to the
									// .tmp file that GetTempFileName created.
									sdLogic.GenerateWageCertificate(tmpFileName, string.Empty);

									try
									{
										// Opens the file with the program associated with .pdf. If
										// none is registered, Win32Exception is thrown.
										System.Diagnostics.Process.Start(tmpFileName); //open the pdf-file
									}
									catch (System.ComponentModel.Win32Exception)
									{
										CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "PdfNotInstalled", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
										Globals.ShellWindow.Cursor = Cursors.Default;
										// Returning here also skips the later reports, the
										// preference save and the stored contact details for this
										// run.
										return;
									}
								}
							}
							catch (MissingFieldException)
							{
								// This handler and the ones below keep the exception inside this
								// branch. The outer catch does not see it, so preferences and
								// contact details are still saved.
								CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DataNotAllComplete", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							catch (System.Security.Cryptography.CryptographicException)
							{
								// Two translated messages are joined into one text, with the
								// rights hint after the access error.
								CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "CouldNotAccessCertificates", Globals.Mandate.Language) + Globals.Translator.TranslateMessage(this.GetType().ToString(), "CheckWindowsUserRights", Globals.Mandate.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							catch(CALLARELErrorException exception)
							{
								CALLARELMessageBox.Show(exception.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							catch (Exception ex)
							{
								// Unexpected errors are both shown and logged with their stack
								// trace.
								CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
								CALLARELErrorLogging.WriteToLog(ex.Message + "\n" + ex.StackTrace);
							}
						}
					
						// Tested separately rather than with else, but the click handlers keep
						// exactly one of the two checked.
						if(rbtnOldVersion.Checked)
						{
							// The classic certificate shows its notice first and then prints from
							// report data for the period, like the other account reports.
							CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DoNotUseSalaryCertificate", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);						
							ResetReportManager();
							FileReportSlot rSalaryCertificate = new SysaVel.Reporting.Components.FileReportSlot();
							rSalaryCertificate.ReportName = "WageCertificate";
							rSalaryCertificate.FilePath = Globals.RootPath + @"/Reports/Salary/" + "WageCertificate" + @".rst";
							oReportManager.Reports.Add(rSalaryCertificate);

							System.Collections.SortedList datasourceList = boYearlyRepoLogic.GetWageCertificate(DateTime.Parse(dpickFrom.Value.ToString()), DateTime.Parse(dpickTo.Value.ToString()));
							foreach( System.Collections.DictionaryEntry datasource in datasourceList )
							{
								oReportManager.DataSources.Add(datasource.Key.ToString(),datasource.Value);
							}
							rSalaryCertificate.GetReportParameter +=new GetReportParameterEventHandler(this.rSalaryCertificate_GetReportParameter);
							this.PrintReport(boYearlyRepoLogic.SetReportTranslations("CALLAREL.Reports.WageCertificate"));
						}
					}
				
					// Runs only when all reports got through without an exception, so a failed or
					// cancelled run keeps the previous preferences and contact details.
					SaveUserPreferences();

					// These three values are the ones the constructor loads on the next open.
					boYearlyRepoLogic.WithHoldControlNumber = tbxControlNumber.Text;
					boYearlyRepoLogic.Phone = tbxPhone.Text;
					boYearlyRepoLogic.ResponsablePerson = tbxRespPerson.Text;
			
				}
				catch(Exception excp)
				{
					// The cursor is reset before the rethrow, so a failing report never leaves the
					// wait cursor behind.
					Globals.ShellWindow.Cursor = Cursors.Default;

					// A cancelled print dialog surfaces as an exception with this message and ends
					// the run quietly. Any other error is rethrown wrapped, after the cursor
					// reset.
					if(excp.Message != "ReportPrintDialogCancel")
					{
						// The original exception is kept as the inner exception under the fixed
						// message "Report error".
						throw new Exception("Report error", excp);
					}
				}
			// Reached after a complete run or a cancelled dialog. When the dates are invalid the
			// earlier branch has already reset the cursor.
			Globals.ShellWindow.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The wage sheet report gets no parameters.
		/// </summary>
		private void rWageSheet_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
		}

		private void rBVGReport_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// The three lookups receive the logic's BVG value. The KTG and UVGZ handlers follow
			// the same pattern with their own values.
			e.Parameters.Add("CustomerID", boYearlyRepoLogic.GetCustomerID(boYearlyRepoLogic.BVG));
			e.Parameters.Add("ContractID", boYearlyRepoLogic.GetContractID(boYearlyRepoLogic.BVG));
			e.Parameters.Add("CompanyName", boYearlyRepoLogic.GetCompanyName(boYearlyRepoLogic.BVG));
			// In a .NET custom format, "/" becomes the current culture's date separator. Under a
			// culture using dots, the text reads dd.MM.yyyy.
			e.Parameters.Add("PeriodFrom", DateTime.Parse(dpickFrom.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("PeriodTo", DateTime.Parse(dpickTo.Value.ToString()).ToString("dd/MM/yyyy"));
		}

		private void rKTGreport_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			e.Parameters.Add("CustomerID", boYearlyRepoLogic.GetCustomerID(boYearlyRepoLogic.KTG));
			e.Parameters.Add("ContractID", boYearlyRepoLogic.GetContractID(boYearlyRepoLogic.KTG));
			e.Parameters.Add("CompanyName", boYearlyRepoLogic.GetCompanyName(boYearlyRepoLogic.KTG));
			e.Parameters.Add("PeriodFrom", DateTime.Parse(dpickFrom.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("PeriodTo", DateTime.Parse(dpickTo.Value.ToString()).ToString("dd/MM/yyyy"));
		}

		private void rUVGZreport_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// The UVGZ account gets both the accident maximum wage and its own UVGZ maximum, plus
			// its customer, contract and company data.
			e.Parameters.Add("UVGMaxWage", boYearlyRepoLogic.GetAccidentMaxWage());
			e.Parameters.Add("UVGZMaxWage", boYearlyRepoLogic.GetUVGZMaxWage());
			e.Parameters.Add("UVGZCustomerID", boYearlyRepoLogic.GetCustomerID(boYearlyRepoLogic.UVGZ));
			e.Parameters.Add("UVGZContractID", boYearlyRepoLogic.GetContractID(boYearlyRepoLogic.UVGZ));
			e.Parameters.Add("UVGZCompanyName", boYearlyRepoLogic.GetCompanyName(boYearlyRepoLogic.UVGZ));
			e.Parameters.Add("PeriodFrom", DateTime.Parse(dpickFrom.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("PeriodTo", DateTime.Parse(dpickTo.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("UVGZRif", boYearlyRepoLogic.UVGZRif);
		}

		private void rAccidentInsReport_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// The accident insurance account uses the UVG-specific getters instead of passing a
			// value into the shared lookups.
			e.Parameters.Add("MaxWage", boYearlyRepoLogic.GetAccidentMaxWage());
			e.Parameters.Add("UVGCustomerID", boYearlyRepoLogic.GetUVGCustomerID());
			e.Parameters.Add("UVGContractID", boYearlyRepoLogic.GetUVGContractID());
			e.Parameters.Add("UVGCompanyName", boYearlyRepoLogic.GetUVGCompanyName());
			e.Parameters.Add("PeriodFrom", DateTime.Parse(dpickFrom.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("PeriodTo", DateTime.Parse(dpickTo.Value.ToString()).ToString("dd/MM/yyyy"));
		}

		private void rWithHoldCertifacteReport_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// Reads the text box at print time, so an edit shows on this report even if the run
			// later fails and the value is not stored.
			e.Parameters.Add("ControlNumber", tbxControlNumber.Text);
			// The year comes from the From date here, but the salary certificate takes it from To.
			// The two differ only if the period spans a year end.
			e.Parameters.Add("Year", DateTime.Parse(dpickFrom.Value.ToString()).Year);
			e.Parameters.Add("PeriodFrom", DateTime.Parse(dpickFrom.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("PeriodTo", DateTime.Parse(dpickTo.Value.ToString()).ToString("dd/MM/yyyy"));
		}

		private void rStaffSharesTaxCertificateReport_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// As with the withholding certificate, the year comes from the From date.
			e.Parameters.Add("Year", DateTime.Parse(dpickFrom.Value.ToString()).Year);
			e.Parameters.Add("PeriodFrom", DateTime.Parse(dpickFrom.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("PeriodTo", DateTime.Parse(dpickTo.Value.ToString()).ToString("dd/MM/yyyy"));
		}

		private void rWithHoldAccountReport_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			e.Parameters.Add("PeriodFrom", DateTime.Parse(dpickFrom.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("PeriodTo", DateTime.Parse(dpickTo.Value.ToString()).ToString("dd/MM/yyyy"));
			// The two commission rates are read from the logic each time the report asks for
			// parameters.
			e.Parameters.Add("Commission1Percent", boYearlyRepoLogic.WithholdCommission1Percent);
			e.Parameters.Add("Commission2Percent", boYearlyRepoLogic.WithholdCommission2Percent);
			// The withholding account groups by canton when that button is checked, and otherwise
			// by city.
			e.Parameters.Add("ByCanton", rbtnByCanton.Checked);
		}

		private void rSalaryCertificate_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// Example: a period from 1 January to 31 December of one year gives that year from
			// either date; only a period across a year end gives the year of To.
			e.Parameters.Add("Year", DateTime.Parse(dpickTo.Value.ToString()).Year);
			e.Parameters.Add("PeriodFrom", DateTime.Parse(dpickFrom.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("PeriodTo", DateTime.Parse(dpickTo.Value.ToString()).ToString("dd/MM/yyyy"));
			// Casts the picker value directly. AllowNull is false on this picker, so Value holds a
			// DateTime.
			e.Parameters.Add("DatePlace", ((DateTime)dpickCertificateDate.Value).ToString("dd/MM/yyyy"));
			// The contact values come from the text boxes, so a responsible person filled in from
			// the user name appears here too.
			e.Parameters.Add("ResponsablePersone", tbxRespPerson.Text);
			e.Parameters.Add("Phone", tbxPhone.Text);
		}

		private void rOldAgeReport_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			e.Parameters.Add("PeriodFrom", DateTime.Parse(dpickFrom.Value.ToString()).ToString("dd/MM/yyyy"));
			e.Parameters.Add("PeriodTo", DateTime.Parse(dpickTo.Value.ToString()).ToString("dd/MM/yyyy"));
			// The old-age reports get the period and the AHV customer ID from the logic.
			e.Parameters.Add("AHVCustomerId", boYearlyRepoLogic.GetAHVCustomerId());
		}

		/// <summary>
		/// Always shown as a preview, whatever print mode the user chose, because
		/// base.PreparePrinting is re-run with preview on.
		/// </summary>
		private void PrintIntegrity(Brirelio.BrirelioLogic oSdLogic)
		{
			base.PreparePrinting(true, false, false, false);
			// Resetting after the base preparation gives the integrity report an empty manager.
			this.ResetReportManager();
			FileReportSlot rIntegrity = new SysaVel.Reporting.Components.FileReportSlot();
			rIntegrity.ReportName = "Integrity";
			rIntegrity.FilePath = Globals.RootPath + @"/Reports/Salary/" + "BrirelioIntegrity" + @".rst";
			oReportManager.Reports.Add(rIntegrity);
			// The integrity report shows the employee and contribution checks that the integrity
			// check produced.
			oReportManager.DataSources.Add("Employees", oSdLogic.CheckIntegrity.CheckEmployees);
			oReportManager.DataSources.Add("Contributions", oSdLogic.CheckIntegrity.CheckContributions);
			rIntegrity.GetReportParameter += new GetReportParameterEventHandler(this.rIntegrity_GetReportParameter);
			// Translations come from the integrity check object, not from boYearlyRepoLogic.
			this.PrintReport(oSdLogic.CheckIntegrity.SetReportTranslations("CALLAREL.Reports.Brirelio"));
		}

		private void rIntegrity_GetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			// Both flags are passed as true at all times.
			e.Parameters.Add("EmployeesStatisticsCompleted", true);
			e.Parameters.Add("WageTypesStatisticsCompleted", true);
		}

		/// <summary>
		/// Wired to the classic button's Click. AutoCheck is off, so each click swaps the pair and
		/// exactly one stays checked.
		/// </summary>
		private void rbtnNewVersion_Click(object sender, System.EventArgs e)
		{
			// Example: Brirelio checked, classic clicked, so Brirelio is cleared and classic set.
			// Clicking classic again finds Brirelio unchecked and swaps back. Any click flips the
			// pair, even on the button already checked.
			if(rbtnNewVersion.Checked)
			{
				rbtnNewVersion.Checked = false;
				rbtnOldVersion.Checked = true;
			}
			else
			{
				rbtnNewVersion.Checked = true;
				rbtnOldVersion.Checked = false;
			}
		}

		/// <summary>
		/// Wired to the Brirelio button's Click, with the same swap as the handler above.
		/// </summary>
		private void rbtnOldVersion_Click(object sender, System.EventArgs e)
		{
			// Example: classic unchecked and Brirelio clicked, so classic is set and Brirelio
			// cleared. This is the same flip as the handler above, seen from the other button.
			if(rbtnOldVersion.Checked)
			{
				rbtnOldVersion.Checked = false;
				rbtnNewVersion.Checked = true;
			}
			else
			{
				rbtnOldVersion.Checked = true;
				rbtnNewVersion.Checked = false;
			}

		}
		
		private void cmsRestoreDefaultLayout_Click(object sender, EventArgs e)
		{
			// Uses the type-name key shared with Dispose, so the next Dispose saves whatever
			// layout is current after the reset.
			dbHelper.RestoreDefaultLayout(this.GetType().ToString());
		}
	}
}
