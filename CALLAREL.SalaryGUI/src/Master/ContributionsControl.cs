/*
 * Edits the salary program's contribution and insurance settings: the constructor loads all
 * records from a ContributionsLogic object into the inherited binding source and data browser,
 * then sets up number formats, wage-type comboboxes, insurance grids and a shared clipboard
 * context menu. The same logic object serves as the single source for records, wage types,
 * insurance tables, postal-code lookups and report translations. Layout is suspended in the
 * constructor and resumed only in the Load handler. At run time, four postal-code boxes fill in
 * their city on validation, and the SUVA and UVG customer number fields disable each other.
 * PreparePrinting hands the logic data and grid sources to the report manager.
 */
using System;
using System.Windows.Forms;
using CALLAREL.Library.Controls;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using Infragistics.Win.UltraWinGrid;

namespace CALLAREL.SalaryGUI.Master
{
    /// <summary>
    /// ContributonsControl
    /// </summary>
    public partial class ContributionsControl : CALLARELDataDetailControl
    {
        /// <summary>
        /// The logic object is created once in the constructor. Every data read, lookup and report
        /// translation in this control goes through it.
        /// </summary>
        private CALLAREL.SalaryLogic.Master.ContributionsLogic boContributionLogic;
        /// <summary>
        /// This is the global shell window cast with "as". If the shell is not a ShellWindowSalary,
        /// this field is null and the constructor fails when it hooks the delete toolbar item.
        /// </summary>
        private ShellWindowSalary oShellWindow;
        /// <summary>
        /// A single menu instance is attached to all five insurance grids, so its Opening and item
        /// handlers are shared by every grid.
        /// </summary>
        private CALLARELContextMenuStrip oContextMenu;
        private CALLARELButton btnApply;
        private CALLARELButton btnClose;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private CALLARELTabContainer tabctrlContributions;
        private CALLARELTabPage tabPageSocial;
        private CALLARELLabel lblAHVCustomerID;
        private CALLARELTextBox tbxAHVCustomerID;
        private CALLARELLabelTitle lblFAKTitle;
        private CALLARELLabelTitle lblOldAgeInsuranceTitle;
        private CALLARELLabel lblAHVInsuranceID;
        private CALLARELTextBox tbxAHVInsuranceID;
        private CALLARELLabel lblAHVDutyAge;
        private CALLARELNumberBox tbxAHVPaymentDutyAge;
        private CALLARELLabel lblAHVPensionWomen;
        private CALLARELNumberBox tbxAHVPensionAgeWoman;
        private CALLARELLabel lblAHVPensionMen;
        private CALLARELNumberBox tbxAHVPensionAgeMan;
        private CALLARELLabel lblAHVEmployee;
        private CALLARELLabelTitle lblUnemploymentInsuranceTitle;
        private CALLARELNumberBox tbxAHVEmployee;
        private CALLARELLabel lblAHVEmployer;
        private CALLARELNumberBox tbxAHVEmployer;
        private CALLARELNumberBox tbxALV2MaxWage;
        private CALLARELLabel lblAHVFreeAmount;
        private CALLARELLabel lblALV2MaxWage;
        private CALLARELNumberBox tbxAHVFreeAmount;
        private CALLARELNumberBox tbxALV2Employer;
        private CALLARELLabel lblALV2Employer;
        private CALLARELNumberBox tbxALV2Employee;
        private CALLARELLabel lblALV2Employee;
        private CALLARELNumberBox tbxALV1MaxWage;
        private CALLARELLabel lblALV1MaxWage;
        private CALLARELNumberBox tbxALV1Employer;
        private CALLARELLabel lblALV1Employer;
        private CALLARELNumberBox tbxALV1Employee;
        private CALLARELLabel lblALV1Employee;
        private CALLARELTabPage tabPageAccident;
        private CALLARELLabelTitle lblAccidentInsuranceTitle;
        private CALLARELLabel lblUVGInsuranceID;
        private CALLARELTextBox tbxUVGInsuranceID;
        private CALLARELLabel lblUVGCustomerID;
        private CALLARELTextBox tbxUVGCustomerID;
        private CALLARELLabel lblUVGContractID;
        private CALLARELTextBox tbxUVGContractID;
        private CALLARELLabel lblUVGInsuranceName;
        private CALLARELTextBox tbxUVGName;
        private CALLARELTextBox tbxUVGAddressLine2;
        private CALLARELLabel lblUVGAddressLine1;
        private CALLARELLabel lblUVGAddressLine2;
        private CALLARELLabel lblUVGZipCity;
        private CALLARELTextBox tbxUVGAddressLine1;
        private CALLARELTextBox tbxUVGPostalCode;
        private CALLARELTextBox tbxUVGCity;
        private CALLARELLabel lblUVGZContractID;
        private CALLARELTextBox tbxUVGZContractID;
        private CALLARELLabelTitle lblAddAccidentInsuranceTitle;
        private CALLARELTextBox tbxUVGZCustomerID;
        private CALLARELLabel lblUVGZCustomerID;
        private CALLARELTextBox tbxUVGZAddressLine2;
        private CALLARELLabel lblUVGZAddressLine2;
        private CALLARELTextBox tbxUVGZAddressLine1;
        private CALLARELTextBox tbxUVGZCity;
        private CALLARELTextBox tbxUVGZPostalCode;
        private CALLARELLabel lblUVGZZipCity;
        private CALLARELLabel lblUVGZAddressLine1;
        private CALLARELTextBox tbxUVGZName;
        private CALLARELLabel lblUVGZInsuranceName;
        private CALLARELTextBox tbxUVGZInsuranceID;
        private CALLARELLabel lblUVGZInsuranceID;
        private CALLARELTabPage tabPageHealth;
        private CALLARELTextBox tbxKTGAddressLine2;
        private CALLARELLabel lblKTGAddressLine1;
        private CALLARELLabel lblKTGAddressLine2;
        private CALLARELLabel lblKTGZipCity;
        private CALLARELTextBox tbxKTGAddressLine1;
        private CALLARELTextBox tbxKTGPostalCode;
        private CALLARELTextBox tbxKTGCity;
        private CALLARELTextBox tbxKTGInsuranceName;
        private CALLARELLabel lblKTGInsuranceName;
        private CALLARELTextBox tbxKTGContractID;
        private CALLARELLabel lblContractID;
        private CALLARELTextBox tbxKTGCustomerID;
        private CALLARELLabel lblKTGCustomerID;
        private CALLARELTextBox tbxKTGInsuranceID;
        private CALLARELLabel lblKTGInsuranceID;
        private CALLARELLabelTitle lblKTGTitle;
        private CALLARELTabPage tabPagePrevidence;
        private CALLARELTextBox tbxBVGAddressLine2;
        private CALLARELLabel lblBVGAddressLine1;
        private CALLARELLabel lblBVGAddressLine2;
        private CALLARELLabel lblBVGZipCity;
        private CALLARELTextBox tbxBVGAddressLine1;
        private CALLARELTextBox tbxBVGPostalCode;
        private CALLARELTextBox tbxBVGCity;
        private CALLARELTextBox tbxBVGInsuranceName;
        private CALLARELLabel lblBVGInsuranceName;
        private CALLARELTextBox tbxBVGContractID;
        private CALLARELLabel lblBVGContractactID;
        private CALLARELTextBox tbxBVGCusomterID;
        private CALLARELLabel lblBVGCustomerID;
        private CALLARELTextBox tbxBVGInsuranceID;
        private CALLARELLabel lblBVGInsuranceID;
        private CALLARELLabelTitle lblBenfitPlanTitle;
        private CALLARELTabPage tabPageBases;
        private CALLARELCombobox cmbGrossWage;
        private CALLARELLabel lblGrossWage;
        private CALLARELCombobox cmb13WageBase;
        private CALLARELLabel lblThirteen;
        private CALLARELCombobox cmbWithHoldTaxBase;
        private CALLARELLabel lblWithHoldTax;
        private CALLARELCombobox cmbUVGBase;
        private CALLARELLabel lblAccidentInsurance;
        private CALLARELCombobox cmbAHVBase;
        private CALLARELLabel lblOldAgeInsurance;
        private CALLARELButton btnPreview;
        private CALLARELButton btnPrint;
        private CALLARELCombobox cmbKTG;
        private CALLARELLabel lblKTG;
        private CALLARELCombobox cmbUVGZ;
        private CALLARELLabel lblUVGZ;
        private CALLARELCombobox cmbBVG;
        private CALLARELLabel lblBVG;
        /// <summary>
        /// The SUVA customer number uses a masked box. Its text decides whether the UVG customer
        /// number may be entered, and the reverse also holds.
        /// </summary>
        private CALLARELMaskedTextBox tbxSUVACustomerID;
        private CALLARELLabel lblSUVACustomerID;
        private CALLARELButton btnCancel;
        /// <summary>
        /// The sub number is enabled and disabled together with the SUVA customer number, and it is
        /// cleared whenever that number becomes empty.
        /// </summary>
        private CALLARELTextBox tbxSuvaSubNumber;
        private CALLARELDataGrid_Infragistics dgridFAK;
        private CALLARELDataGrid_Infragistics dgridUVG;
        private CALLARELDataGrid_Infragistics dgridUVGZ;
        private CALLARELDataGrid_Infragistics dgridKTG;
        private CALLARELDataGrid_Infragistics dgridBVG;
        

        /// <summary>
        /// The constructor calls SuspendLayout before building the control and leaves it suspended.
        /// ContributionsControl_Load calls ResumeLayout, so the Load event must fire for the
        /// control to lay itself out again.
        /// </summary>
        public ContributionsControl()
        {
            //NOTE: Suspend Layout and performance improvements
            this.SuspendLayout();

            InitializeComponent();

            // The cast result is kept for hooking the delete toolbar item below. The unconverted
            // global shell is used directly on the next line.
            oShellWindow = CALLAREL.Library.Globals.ShellWindow as ShellWindowSalary;
            // Pressing Enter anywhere in the shell window clicks this control's Apply button.
            CALLAREL.Library.Globals.ShellWindow.AcceptButton = btnApply;

            boContributionLogic = new ContributionsLogic();
            // oBindingSource is inherited from the base detail control. It must hold the records
            // before SetDataBrowser is called.
            oBindingSource = new BindingSource();
            oBindingSource.DataSource = boContributionLogic.GetAllRecords();

            //INFO: The first thing after the BindingSource must be set.
            base.SetDataBrowser(boContributionLogic);
            // The browser grid shows only the columns the logic names. It blocks in-place editing
            // and row filtering but keeps the add-new row, and it resizes all columns to fill the
            // width. PerformLayout applies these settings at once.
            ctrDataBrowser.ShowColumns(boContributionLogic.ColumnsToShow);
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.None;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ctrDataBrowser.dgridDataGridView.PerformLayout();

            //INFO: Formats
            tbxAHVPaymentDutyAge.format = "N0";             //age ahv
            // The standard .NET formats here give ages as whole numbers (N0), rates with four
            // decimals (N4) and the maximum wage with two (N2). For example, a rate of 5.3 shows
            // as 5.3000 and a wage of 148200 as 148,200.00 under a culture that uses commas to
            // group digits.
            tbxAHVEmployee.format = "N4";                   //ahv %mitarbeiter
            tbxAHVEmployer.format = "N4";                   //ahv % arbeitgeber
            tbxAHVPensionAgeMan.format = "N0";              //age pension man
            tbxAHVPensionAgeWoman.format = "N0";            //age pension woman
            tbxALV1Employee.format = "N4";                  //alv1 %mitarbeiter
            tbxALV1Employer.format = "N4";                  //alv1 %arbeitgeber
            tbxALV2Employee.format = "N4";                  //alv2 %mitarbeiter
            tbxALV2Employer.format = "N4";                  //alv2 %arbeitgeber
            tbxALV2MaxWage.format = "N2";                   //alv2 max wage

            //INFO: SUVA- und UVG-Kundennummer können nicht gleichzeitig erfasst werden
            tbxSUVACustomerID.TextChanged += new EventHandler(tbxSUVACustomerID_TextChanged);
            tbxUVGCustomerID.TextChanged += new EventHandler(tbxUVGCustomerID_TextChanged);

            // The mask lays the SUVA number out in groups of four, five and one characters,
            // separated by a dash and a dot.
            tbxSUVACustomerID.InputMask = ">####-#####.#";              //SUVA-Maske
            // In Raw data mode the stored value leaves out the dash, the dot and prompt
            // characters. In IncludeBoth display mode the user still sees the literals and prompts
            // while typing.
            tbxSUVACustomerID.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            tbxSUVACustomerID.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;

            //INFO: Init contribution fields
            cmbAHVBase.Nullable = true;
            cmbAHVBase.ValueMember = boContributionLogic.WageTypeIDColumn;
            cmbAHVBase.DisplayMember = boContributionLogic.DisplayValue;
            // GetWageTypes is called only once. All seven comboboxes end up sharing this one list
            // object through the DataSource assignments that follow.
            cmbAHVBase.DataSource = boContributionLogic.GetWageTypes();

            cmb13WageBase.Nullable = true;
            // Each combobox that shares the list gets its own BindingContext, and so its own
            // CurrencyManager. Without it, choosing a wage type in one box would move the current
            // position, and with it the shown selection, in every box bound to the same list.
            cmb13WageBase.BindingContext = new BindingContext();
            cmb13WageBase.ValueMember = boContributionLogic.WageTypeIDColumn;
            cmb13WageBase.DisplayMember = boContributionLogic.DisplayValue;
            cmb13WageBase.DataSource = cmbAHVBase.DataSource;

            cmbGrossWage.Nullable = true;
            cmbGrossWage.BindingContext = new BindingContext();
            cmbGrossWage.ValueMember = boContributionLogic.WageTypeIDColumn;
            cmbGrossWage.DisplayMember = boContributionLogic.DisplayValue;
            // cmb13WageBase.DataSource is the same object as cmbAHVBase.DataSource, so this and
            // the later boxes all reuse the one wage-type list.
            cmbGrossWage.DataSource = cmb13WageBase.DataSource;

            cmbUVGBase.Nullable = true;
            cmbUVGBase.BindingContext = new BindingContext();
            cmbUVGBase.ValueMember = boContributionLogic.WageTypeIDColumn;
            cmbUVGBase.DisplayMember = boContributionLogic.DisplayValue;
            cmbUVGBase.DataSource = cmb13WageBase.DataSource;

            cmbWithHoldTaxBase.Nullable = true;
            cmbWithHoldTaxBase.BindingContext = new BindingContext();
            cmbWithHoldTaxBase.ValueMember = boContributionLogic.WageTypeIDColumn;
            cmbWithHoldTaxBase.DisplayMember = boContributionLogic.DisplayValue;
            cmbWithHoldTaxBase.DataSource = cmb13WageBase.DataSource;

            cmbUVGZ.Nullable = true;
            cmbUVGZ.BindingContext = new BindingContext();
            cmbUVGZ.ValueMember = boContributionLogic.WageTypeIDColumn;
            cmbUVGZ.DisplayMember = boContributionLogic.DisplayValue;
            cmbUVGZ.DataSource = cmb13WageBase.DataSource;

            cmbKTG.Nullable = true;
            cmbKTG.BindingContext = new BindingContext();
            cmbKTG.ValueMember = boContributionLogic.WageTypeIDColumn;
            cmbKTG.DisplayMember = boContributionLogic.DisplayValue;
            cmbKTG.DataSource = cmb13WageBase.DataSource;

            cmbBVG.Nullable = true;
            cmbBVG.BindingContext = new BindingContext();
            cmbBVG.ValueMember = boContributionLogic.WageTypeIDColumn;
            cmbBVG.DisplayMember = boContributionLogic.DisplayValue;
            cmbBVG.DataSource = cmb13WageBase.DataSource;

            //INFO: Init grids
            Init_dgridFAK();
            Init_dgridUVG();
            // UVGZ and KTG share one generic grid initializer and differ only in the table the
            // logic returns. FAK, UVG and BVG each have their own initializer.
            Init_dgridStandardInsurance(dgridUVGZ, boContributionLogic.GetUVGZtable());
            Init_dgridStandardInsurance(dgridKTG, boContributionLogic.GetKTGtable());
            Init_dgridBVG();

            //INFO: Eventhandler
            this.Load += new EventHandler(ContributionsControl_Load);
            // The shell window's Delete item is routed to this control's handler.
            oShellWindow.ToolStripEditDelete.Click += new EventHandler(ToolStripEditDelete_Click);
            
            //INFO: Init ContextMenu and eventhandler
            oContextMenu = new CALLARELContextMenuStrip();
            // Add_ClipboardItems creates the cut, copy, paste, delete and select-all items. They
            // must exist before their Click events are hooked below.
            oContextMenu.Add_ClipboardItems();
            oContextMenu.Opening += new System.ComponentModel.CancelEventHandler(oContextMenu_Opening);
            oContextMenu.cmsItemCopy.Click += new EventHandler(cmsItemCopy_Click);
            oContextMenu.cmsItemCut.Click += new EventHandler(cmsItemCut_Click);
            oContextMenu.cmsItemDelete.Click += new EventHandler(cmsItemDelete_Click);
            oContextMenu.cmsItemPaste.Click += new EventHandler(cmsItemPaste_Click);
            oContextMenu.cmsItemSelectAll.Click += new EventHandler(cmsItemSelectAll_Click);
            
            //INFO: Set the ContextMenu
            dgridBVG.ContextMenuStrip = oContextMenu;
            dgridFAK.ContextMenuStrip = oContextMenu;
            dgridKTG.ContextMenuStrip = oContextMenu;
            dgridUVG.ContextMenuStrip = oContextMenu;
            dgridUVGZ.ContextMenuStrip = oContextMenu;

            //INFO: Set Controls
            base.SetApplyButtonEnabledEvent(this.Controls, btnApply);
            Init_TabOrder();

            // All four insurance postal-code boxes share one Validated handler, which tells them
            // apart by the sender.
            tbxUVGPostalCode.Validated += new EventHandler(GeneralPostalCode_Validated);
            tbxUVGZPostalCode.Validated += new EventHandler(GeneralPostalCode_Validated);
            tbxKTGPostalCode.Validated += new EventHandler(GeneralPostalCode_Validated);
            tbxBVGPostalCode.Validated += new EventHandler(GeneralPostalCode_Validated);
        }

        /// <summary>
        /// Picks the insurance record and city box that belong to the validated postal-code box,
        /// then looks the entered code up. The city box is overwritten only when the lookup finds a
        /// city, the entered code differs from the code stored in the logic, and the found city
        /// differs from the stored city or no city is stored. For example, with a stored code of
        /// 1000 and city A, typing 2000 that resolves to B sets the city box to B. Retyping 1000
        /// leaves any hand-edited city untouched.
        /// </summary>
        private void GeneralPostalCode_Validated(object sender, EventArgs e)
        {
            string oLogicTag = string.Empty;
            string oTextBoxTag = string.Empty;
            string oLogicCity = string.Empty;
            Control oTextBoxCity = null;

            if (sender == tbxUVGPostalCode)
            {
                oLogicTag = boContributionLogic.Insurances.UVG.PostalCode;
                oTextBoxTag = tbxUVGPostalCode.Text;
                oLogicCity = boContributionLogic.Insurances.UVG.City;
                oTextBoxCity = tbxUVGCity;
            }

            if (sender == tbxUVGZPostalCode)
            {
                oLogicTag = boContributionLogic.Insurances.UVGZ.PostalCode;
                oTextBoxTag = tbxUVGZPostalCode.Text;
                oLogicCity = boContributionLogic.Insurances.UVGZ.City;
                oTextBoxCity = tbxUVGZCity;
            }

            if (sender == tbxKTGPostalCode)
            {
                oLogicTag = boContributionLogic.Insurances.KTG.PostalCode;
                oTextBoxTag = tbxKTGPostalCode.Text;
                oLogicCity = boContributionLogic.Insurances.KTG.City;
                oTextBoxCity = tbxKTGCity;
            }

            if (sender == tbxBVGPostalCode)
            {
                oLogicTag = boContributionLogic.Insurances.BVG.PostalCode;
                oTextBoxTag = tbxBVGPostalCode.Text;
                oLogicCity = boContributionLogic.Insurances.BVG.City;
                oTextBoxCity = tbxBVGCity;
            }

            // This runs for any sender. For a sender outside the four boxes, oTextBoxTag stays
            // empty and the lookup gets an empty string.
            string oLookupCity = boContributionLogic.GetCityFromZip(oTextBoxTag);

            // An empty lookup result means the code was not found, so the city is left as it is.
            // An unchanged code also leaves it alone, which keeps any city the user typed.
            if (oLookupCity != string.Empty && oLogicTag != oTextBoxTag)
            {
                // When nothing is stored, any found city is written. Otherwise the box is updated
                // only when the found city is different from the stored one.
                if (oLookupCity != oLogicCity || oLogicCity == string.Empty)
                {
                    //Postleitzahl wurde erfolgreich gefunden und Ort hat sich geändert!
                    oTextBoxCity.Text = oLookupCity;
                }

            }
        }

        /// <summary>
        /// Sets the initial focus to the old-age insurance ID and ends the layout suspension begun
        /// in the constructor.
        /// </summary>
        private void ContributionsControl_Load(object sender, EventArgs e)
        {
            tbxAHVInsuranceID.Focus();
            this.ResumeLayout();
        }

        /// <summary>
        /// The base call must run first so that the inherited report manager and file report slot
        /// are prepared. Then the contribution and insurance data and the current data source of
        /// each of the five grids are registered under fixed names, and the report definition is
        /// printed with the logic's translations.
        /// </summary>
        public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
        {
            try
            {
                base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

                //INFO: Set Datasources for each table
                oReportManager.DataSources.Add("Contributions", boContributionLogic.Contributions);
                oReportManager.DataSources.Add("Insurances", boContributionLogic.Insurances);
                oReportManager.DataSources.Add("FAK", dgridFAK.DataSource);
                oReportManager.DataSources.Add("UVG", dgridUVG.DataSource);
                oReportManager.DataSources.Add("UVGZ", dgridUVGZ.DataSource);
                oReportManager.DataSources.Add("BVG", dgridBVG.DataSource);
                oReportManager.DataSources.Add("KTG", dgridKTG.DataSource);

                // The report file is found relative to the application's root path, so it must
                // exist under Reports/Salary in that folder.
                oFileReportSlot.FilePath = CALLAREL.Library.Globals.RootPath + "/Reports/Salary/Contributions.rst";
                oFileReportSlot.ReportName = "Contributions";
                // A null StyleSheet leaves the report without a separate style sheet.
                oFileReportSlot.StyleSheet = null;

                base.PrintReport(boContributionLogic.SetReportTranslations());
            }
            catch (Exception ex)
            {
                // An exception with the message "ReportPrintDialogCancel" marks a cancelled print
                // dialog and is swallowed. Every other error is rethrown, wrapped with a
                // report-specific message and the original as its inner exception.
                if (ex.Message != "ReportPrintDialogCancel")
                {
                    throw new Exception("Report error contributions", ex);
                }
            }

        }

        /// <summary>
        /// Any non-empty UVG customer number, even a single space because the text is not trimmed,
        /// disables both SUVA fields. Clearing it enables both again.
        /// </summary>
        private void tbxUVGCustomerID_TextChanged(object sender, EventArgs e)
        {
            if (tbxUVGCustomerID.Text == string.Empty)
            {
                tbxSUVACustomerID.Enabled = true;
                tbxSuvaSubNumber.Enabled = true;
            }
            else
            {
                tbxSUVACustomerID.Enabled = false;
                tbxSuvaSubNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Whitespace-only SUVA text counts as empty because of the Trim. When empty, the UVG
        /// number is enabled again and the SUVA sub number is cleared, so no orphan sub number
        /// remains. Typing the first SUVA character disables the UVG number, while the sub number
        /// stays as it is.
        /// </summary>
        private void tbxSUVACustomerID_TextChanged(object sender, EventArgs e)
        {
            if (tbxSUVACustomerID.Text.Trim() == string.Empty)
            {
                tbxUVGCustomerID.Enabled = true;
                tbxSuvaSubNumber.Text = string.Empty;
            }
            else
            {
                tbxUVGCustomerID.Enabled = false;
            }
        }
    }
}
