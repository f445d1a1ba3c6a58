/*
 * Builds the layout of a tabbed contributions editor with Social, Accident, Health, Previdence and
 * Bases pages, setting up the Social page here and passing the rest of the setup to four further
 * part methods in turn.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using CALLAREL.Constants;
using CALLAREL.Library;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;

using CALLAREL.SalaryLogic;
using CALLAREL.Brirelio;

using System.Security;

using System.Net.Mail;

using System.Net.NetworkInformation;

using CALLAREL.Images;
using CALLAREL.Library.Controls;


namespace CALLAREL.SalaryGUI.Master
{
    /// <summary>
    /// Kontribucionet per listen e pagave
    /// </summary>

    public partial class ContributionsControl : CALLARELDataDetailControl
    {
        #region CALLAREL generated code

        /// <summary>
        /// Every control is created before any is configured, because the tab container and pages
        /// add controls that are set up further down.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContributionsControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.btnApply = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnClose = new CALLAREL.Library.Controls.CALLARELButton();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabctrlContributions = new CALLAREL.Library.Controls.CALLARELTabContainer();
            this.tabPageSocial = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.lblAHVCustomerID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxAHVCustomerID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblFAKTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.lblOldAgeInsuranceTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.lblAHVInsuranceID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxAHVInsuranceID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblAHVDutyAge = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxAHVPaymentDutyAge = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblAHVPensionWomen = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxAHVPensionAgeWoman = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblAHVPensionMen = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxAHVPensionAgeMan = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblAHVEmployee = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblUnemploymentInsuranceTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.tbxAHVEmployee = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblAHVEmployer = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxAHVEmployer = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.tbxALV2MaxWage = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblAHVFreeAmount = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblALV2MaxWage = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxAHVFreeAmount = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.tbxALV2Employer = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblALV2Employer = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxALV2Employee = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblALV2Employee = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxALV1MaxWage = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblALV1MaxWage = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxALV1Employer = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblALV1Employer = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxALV1Employee = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblALV1Employee = new CALLAREL.Library.Controls.CALLARELLabel();
            this.dgridFAK = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.tabPageAccident = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.tbxSuvaSubNumber = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxSUVACustomerID = new CALLAREL.Library.Controls.CALLARELMaskedTextBox();
            this.lblSUVACustomerID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblAccidentInsuranceTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.lblUVGInsuranceID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUVGInsuranceID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblUVGCustomerID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUVGCustomerID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblUVGContractID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUVGContractID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblUVGInsuranceName = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUVGName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxUVGAddressLine2 = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblUVGAddressLine1 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblUVGAddressLine2 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblUVGZipCity = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUVGAddressLine1 = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxUVGPostalCode = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxUVGCity = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblUVGZContractID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUVGZContractID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblAddAccidentInsuranceTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.tbxUVGZCustomerID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblUVGZCustomerID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUVGZAddressLine2 = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblUVGZAddressLine2 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUVGZAddressLine1 = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxUVGZCity = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxUVGZPostalCode = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblUVGZZipCity = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblUVGZAddressLine1 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUVGZName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblUVGZInsuranceName = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUVGZInsuranceID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblUVGZInsuranceID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.dgridUVG = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.dgridUVGZ = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.tabPageHealth = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.tbxKTGAddressLine2 = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblKTGAddressLine1 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblKTGAddressLine2 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblKTGZipCity = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxKTGAddressLine1 = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxKTGPostalCode = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxKTGCity = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxKTGInsuranceName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblKTGInsuranceName = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxKTGContractID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblContractID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxKTGCustomerID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblKTGCustomerID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxKTGInsuranceID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblKTGInsuranceID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblKTGTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.dgridKTG = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.tabPagePrevidence = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.tbxBVGAddressLine2 = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblBVGAddressLine1 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblBVGAddressLine2 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblBVGZipCity = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBVGAddressLine1 = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxBVGPostalCode = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxBVGCity = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxBVGInsuranceName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblBVGInsuranceName = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBVGContractID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblBVGContractactID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBVGCusomterID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblBVGCustomerID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBVGInsuranceID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblBVGInsuranceID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblBenfitPlanTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.dgridBVG = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.tabPageBases = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.cmbKTG = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblKTG = new CALLAREL.Library.Controls.CALLARELLabel();
            this.cmbUVGZ = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblUVGZ = new CALLAREL.Library.Controls.CALLARELLabel();
            this.cmbBVG = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblBVG = new CALLAREL.Library.Controls.CALLARELLabel();
            this.cmbGrossWage = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblGrossWage = new CALLAREL.Library.Controls.CALLARELLabel();
            this.cmb13WageBase = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblThirteen = new CALLAREL.Library.Controls.CALLARELLabel();
            this.cmbWithHoldTaxBase = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblWithHoldTax = new CALLAREL.Library.Controls.CALLARELLabel();
            this.cmbUVGBase = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblAccidentInsurance = new CALLAREL.Library.Controls.CALLARELLabel();
            this.cmbAHVBase = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblOldAgeInsurance = new CALLAREL.Library.Controls.CALLARELLabel();
            this.btnPreview = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnPrint = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.tabctrlContributions.SuspendLayout();
            this.tabPageSocial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAHVCustomerID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAHVInsuranceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridFAK)).BeginInit();
            this.tabPageAccident.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSuvaSubNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGInsuranceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGCustomerID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGContractID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGAddressLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGAddressLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGZContractID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGZCustomerID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGZAddressLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGZAddressLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGZCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGZPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGZName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUVGZInsuranceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridUVG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridUVGZ)).BeginInit();
            this.tabPageHealth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKTGAddressLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKTGAddressLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKTGPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKTGCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKTGInsuranceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKTGContractID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKTGCustomerID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKTGInsuranceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridKTG)).BeginInit();
            this.tabPagePrevidence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBVGAddressLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBVGAddressLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBVGPostalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBVGCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBVGInsuranceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBVGContractID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBVGCusomterID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBVGInsuranceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridBVG)).BeginInit();
            this.tabPageBases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKTG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUVGZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBVG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGrossWage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb13WageBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWithHoldTaxBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUVGBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAHVBase)).BeginInit();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApply.BackgroundImage")));
            this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(427, 395);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 22);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(180, 395);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 22);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(2, 21);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(575, 360);
            // 
            // tabctrlContributions
            // 
            this.tabctrlContributions.Controls.Add(this.tabPageSocial);
            this.tabctrlContributions.Controls.Add(this.tabPageAccident);
            this.tabctrlContributions.Controls.Add(this.tabPageHealth);
            this.tabctrlContributions.Controls.Add(this.tabPagePrevidence);
            this.tabctrlContributions.Controls.Add(this.tabPageBases);
            this.tabctrlContributions.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tabctrlContributions.ItemSize = new System.Drawing.Size(20, 18);
            this.tabctrlContributions.Location = new System.Drawing.Point(8, 5);
            this.tabctrlContributions.Name = "tabctrlContributions";
            this.tabctrlContributions.SelectedIndex = 0;
            this.tabctrlContributions.Size = new System.Drawing.Size(585, 386);
            this.tabctrlContributions.TabIndex = 0;
            // 
            // tabPageSocial
            // 
            this.tabPageSocial.Controls.Add(this.lblAHVCustomerID);
            this.tabPageSocial.Controls.Add(this.tbxAHVCustomerID);
            this.tabPageSocial.Controls.Add(this.lblFAKTitle);
            this.tabPageSocial.Controls.Add(this.lblOldAgeInsuranceTitle);
            this.tabPageSocial.Controls.Add(this.lblAHVInsuranceID);
            this.tabPageSocial.Controls.Add(this.tbxAHVInsuranceID);
            this.tabPageSocial.Controls.Add(this.lblAHVDutyAge);
            this.tabPageSocial.Controls.Add(this.tbxAHVPaymentDutyAge);
            this.tabPageSocial.Controls.Add(this.lblAHVPensionWomen);
            this.tabPageSocial.Controls.Add(this.tbxAHVPensionAgeWoman);
            this.tabPageSocial.Controls.Add(this.lblAHVPensionMen);
            this.tabPageSocial.Controls.Add(this.tbxAHVPensionAgeMan);
            this.tabPageSocial.Controls.Add(this.lblAHVEmployee);
            this.tabPageSocial.Controls.Add(this.lblUnemploymentInsuranceTitle);
            this.tabPageSocial.Controls.Add(this.tbxAHVEmployee);
            this.tabPageSocial.Controls.Add(this.lblAHVEmployer);
            this.tabPageSocial.Controls.Add(this.tbxAHVEmployer);
            this.tabPageSocial.Controls.Add(this.tbxALV2MaxWage);
            this.tabPageSocial.Controls.Add(this.lblAHVFreeAmount);
            this.tabPageSocial.Controls.Add(this.lblALV2MaxWage);
            this.tabPageSocial.Controls.Add(this.tbxAHVFreeAmount);
            this.tabPageSocial.Controls.Add(this.tbxALV2Employer);
            this.tabPageSocial.Controls.Add(this.lblALV2Employer);
            this.tabPageSocial.Controls.Add(this.tbxALV2Employee);
            this.tabPageSocial.Controls.Add(this.lblALV2Employee);
            this.tabPageSocial.Controls.Add(this.tbxALV1MaxWage);
            this.tabPageSocial.Controls.Add(this.lblALV1MaxWage);
            this.tabPageSocial.Controls.Add(this.tbxALV1Employer);
            this.tabPageSocial.Controls.Add(this.lblALV1Employer);
            this.tabPageSocial.Controls.Add(this.tbxALV1Employee);
            this.tabPageSocial.Controls.Add(this.lblALV1Employee);
            this.tabPageSocial.Controls.Add(this.dgridFAK);
            this.tabPageSocial.Location = new System.Drawing.Point(4, 22);
            this.tabPageSocial.Name = "tabPageSocial";
            this.tabPageSocial.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSocial.Size = new System.Drawing.Size(577, 360);
            this.tabPageSocial.TabIndex = 0;
            this.tabPageSocial.Text = "Social";
            this.tabPageSocial.UseVisualStyleBackColor = true;
            // 
            // lblAHVCustomerID
            // 
            this.lblAHVCustomerID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAHVCustomerID.ForeColor = System.Drawing.Color.DimGray;
            this.lblAHVCustomerID.Image = ((System.Drawing.Image)(resources.GetObject("lblAHVCustomerID.Image")));
            this.lblAHVCustomerID.Location = new System.Drawing.Point(5, 38);
            this.lblAHVCustomerID.Name = "lblAHVCustomerID";
            this.lblAHVCustomerID.Size = new System.Drawing.Size(120, 13);
            this.lblAHVCustomerID.TabIndex = 3;
            this.lblAHVCustomerID.Text = "AHVCustomerID";
            this.lblAHVCustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAHVCustomerID
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance1.TextHAlignAsString = "Left";
            this.tbxAHVCustomerID.Appearance = appearance1;
            this.tbxAHVCustomerID.AutoSize = false;
            this.tbxAHVCustomerID.BackColor = System.Drawing.Color.White;
            this.tbxAHVCustomerID.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxAHVCustomerID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAHVCustomerID.Location = new System.Drawing.Point(125, 37);
            this.tbxAHVCustomerID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxAHVCustomerID.Name = "tbxAHVCustomerID";
            this.tbxAHVCustomerID.PrefToSave = "";
            this.tbxAHVCustomerID.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxAHVCustomerID.Size = new System.Drawing.Size(155, 14);
            this.tbxAHVCustomerID.TabIndex = 4;
            this.tbxAHVCustomerID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxAHVCustomerID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblFAKTitle
            // 
            this.lblFAKTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblFAKTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblFAKTitle.Location = new System.Drawing.Point(6, 153);
            this.lblFAKTitle.Name = "lblFAKTitle";
            this.lblFAKTitle.Size = new System.Drawing.Size(275, 15);
            this.lblFAKTitle.TabIndex = 30;
            this.lblFAKTitle.Text = "FAK";
            this.lblFAKTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOldAgeInsuranceTitle
            // 
            this.lblOldAgeInsuranceTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblOldAgeInsuranceTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblOldAgeInsuranceTitle.Location = new System.Drawing.Point(5, 5);
            this.lblOldAgeInsuranceTitle.Name = "lblOldAgeInsuranceTitle";
            this.lblOldAgeInsuranceTitle.Size = new System.Drawing.Size(275, 17);
            this.lblOldAgeInsuranceTitle.TabIndex = 0;
            this.lblOldAgeInsuranceTitle.Text = "OldAgeInsurance";
            this.lblOldAgeInsuranceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAHVInsuranceID
            // 
            this.lblAHVInsuranceID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAHVInsuranceID.ForeColor = System.Drawing.Color.DimGray;
            this.lblAHVInsuranceID.Image = ((System.Drawing.Image)(resources.GetObject("lblAHVInsuranceID.Image")));
            this.lblAHVInsuranceID.Location = new System.Drawing.Point(5, 23);
            this.lblAHVInsuranceID.Name = "lblAHVInsuranceID";
            this.lblAHVInsuranceID.Size = new System.Drawing.Size(120, 13);
            this.lblAHVInsuranceID.TabIndex = 1;
            this.lblAHVInsuranceID.Text = "AHVInsuranceID";
            this.lblAHVInsuranceID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAHVInsuranceID
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance2.TextHAlignAsString = "Left";
            this.tbxAHVInsuranceID.Appearance = appearance2;
            this.tbxAHVInsuranceID.AutoSize = false;
            this.tbxAHVInsuranceID.BackColor = System.Drawing.Color.White;
            this.tbxAHVInsuranceID.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxAHVInsuranceID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAHVInsuranceID.Location = new System.Drawing.Point(125, 22);
            this.tbxAHVInsuranceID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxAHVInsuranceID.Name = "tbxAHVInsuranceID";
            this.tbxAHVInsuranceID.PrefToSave = "";
            this.tbxAHVInsuranceID.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxAHVInsuranceID.Size = new System.Drawing.Size(155, 14);
            this.tbxAHVInsuranceID.TabIndex = 2;
            this.tbxAHVInsuranceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxAHVInsuranceID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblAHVDutyAge
            // 
            this.lblAHVDutyAge.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAHVDutyAge.ForeColor = System.Drawing.Color.DimGray;
            this.lblAHVDutyAge.Image = ((System.Drawing.Image)(resources.GetObject("lblAHVDutyAge.Image")));
            this.lblAHVDutyAge.Location = new System.Drawing.Point(5, 53);
            this.lblAHVDutyAge.Name = "lblAHVDutyAge";
            this.lblAHVDutyAge.Size = new System.Drawing.Size(120, 13);
            this.lblAHVDutyAge.TabIndex = 5;
            this.lblAHVDutyAge.Text = "PaymentDutyAge";
            this.lblAHVDutyAge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAHVPaymentDutyAge
            // 
            this.tbxAHVPaymentDutyAge.BackColor = System.Drawing.Color.White;
            this.tbxAHVPaymentDutyAge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxAHVPaymentDutyAge.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAHVPaymentDutyAge.format = "N2";
            this.tbxAHVPaymentDutyAge.Location = new System.Drawing.Point(125, 52);
            this.tbxAHVPaymentDutyAge.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxAHVPaymentDutyAge.Name = "tbxAHVPaymentDutyAge";
            this.tbxAHVPaymentDutyAge.PrefToSave = "";
            this.tbxAHVPaymentDutyAge.Size = new System.Drawing.Size(65, 14);
            this.tbxAHVPaymentDutyAge.TabIndex = 6;
            this.tbxAHVPaymentDutyAge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAHVPensionWomen
            // 
            this.lblAHVPensionWomen.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAHVPensionWomen.ForeColor = System.Drawing.Color.DimGray;
            this.lblAHVPensionWomen.Image = ((System.Drawing.Image)(resources.GetObject("lblAHVPensionWomen.Image")));
            this.lblAHVPensionWomen.Location = new System.Drawing.Point(5, 68);
            this.lblAHVPensionWomen.Name = "lblAHVPensionWomen";
            this.lblAHVPensionWomen.Size = new System.Drawing.Size(120, 13);
            this.lblAHVPensionWomen.TabIndex = 7;
            this.lblAHVPensionWomen.Text = "PensinoAgeWoman";
            this.lblAHVPensionWomen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAHVPensionAgeWoman
            // 
            this.tbxAHVPensionAgeWoman.BackColor = System.Drawing.Color.White;
            this.tbxAHVPensionAgeWoman.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxAHVPensionAgeWoman.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAHVPensionAgeWoman.format = "N2";
            this.tbxAHVPensionAgeWoman.Location = new System.Drawing.Point(125, 67);
            this.tbxAHVPensionAgeWoman.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxAHVPensionAgeWoman.Name = "tbxAHVPensionAgeWoman";
            this.tbxAHVPensionAgeWoman.PrefToSave = "";
            this.tbxAHVPensionAgeWoman.Size = new System.Drawing.Size(65, 14);
            this.tbxAHVPensionAgeWoman.TabIndex = 8;
            this.tbxAHVPensionAgeWoman.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAHVPensionMen
            // 
            this.lblAHVPensionMen.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAHVPensionMen.ForeColor = System.Drawing.Color.DimGray;
            this.lblAHVPensionMen.Image = ((System.Drawing.Image)(resources.GetObject("lblAHVPensionMen.Image")));
            this.lblAHVPensionMen.Location = new System.Drawing.Point(5, 83);
            this.lblAHVPensionMen.Name = "lblAHVPensionMen";
            this.lblAHVPensionMen.Size = new System.Drawing.Size(120, 13);
            this.lblAHVPensionMen.TabIndex = 9;
            this.lblAHVPensionMen.Text = "PensionAgeMan";
            this.lblAHVPensionMen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAHVPensionAgeMan
            // 
            this.tbxAHVPensionAgeMan.BackColor = System.Drawing.Color.White;
            this.tbxAHVPensionAgeMan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxAHVPensionAgeMan.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAHVPensionAgeMan.format = "N2";
            this.tbxAHVPensionAgeMan.Location = new System.Drawing.Point(125, 82);
            this.tbxAHVPensionAgeMan.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxAHVPensionAgeMan.Name = "tbxAHVPensionAgeMan";
            this.tbxAHVPensionAgeMan.PrefToSave = "";
            this.tbxAHVPensionAgeMan.Size = new System.Drawing.Size(65, 14);
            this.tbxAHVPensionAgeMan.TabIndex = 10;
            this.tbxAHVPensionAgeMan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAHVEmployee
            // 
            this.lblAHVEmployee.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAHVEmployee.ForeColor = System.Drawing.Color.DimGray;
            this.lblAHVEmployee.Image = ((System.Drawing.Image)(resources.GetObject("lblAHVEmployee.Image")));
            this.lblAHVEmployee.Location = new System.Drawing.Point(5, 98);
            this.lblAHVEmployee.Name = "lblAHVEmployee";
            this.lblAHVEmployee.Size = new System.Drawing.Size(120, 13);
            this.lblAHVEmployee.TabIndex = 11;
            this.lblAHVEmployee.Text = "OldAgeEmployee";
            this.lblAHVEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnemploymentInsuranceTitle
            // 
            this.lblUnemploymentInsuranceTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblUnemploymentInsuranceTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblUnemploymentInsuranceTitle.Location = new System.Drawing.Point(299, 5);
            this.lblUnemploymentInsuranceTitle.Name = "lblUnemploymentInsuranceTitle";
            this.lblUnemploymentInsuranceTitle.Size = new System.Drawing.Size(274, 17);
            this.lblUnemploymentInsuranceTitle.TabIndex = 17;
            this.lblUnemploymentInsuranceTitle.Text = "UnemploymentInsurance";
            this.lblUnemploymentInsuranceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAHVEmployee
            // 
            this.tbxAHVEmployee.BackColor = System.Drawing.Color.White;
            this.tbxAHVEmployee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxAHVEmployee.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAHVEmployee.format = "N2";
            this.tbxAHVEmployee.Location = new System.Drawing.Point(125, 97);
            this.tbxAHVEmployee.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxAHVEmployee.Name = "tbxAHVEmployee";
            this.tbxAHVEmployee.PrefToSave = "";
            this.tbxAHVEmployee.Size = new System.Drawing.Size(65, 14);
            this.tbxAHVEmployee.TabIndex = 12;
            this.tbxAHVEmployee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAHVEmployer
            // 
            this.lblAHVEmployer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAHVEmployer.ForeColor = System.Drawing.Color.DimGray;
            this.lblAHVEmployer.Image = ((System.Drawing.Image)(resources.GetObject("lblAHVEmployer.Image")));
            this.lblAHVEmployer.Location = new System.Drawing.Point(5, 113);
            this.lblAHVEmployer.Name = "lblAHVEmployer";
            this.lblAHVEmployer.Size = new System.Drawing.Size(120, 13);
            this.lblAHVEmployer.TabIndex = 13;
            this.lblAHVEmployer.Text = "OldAgeEmployer";
            this.lblAHVEmployer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAHVEmployer
            // 
            this.tbxAHVEmployer.BackColor = System.Drawing.Color.White;
            this.tbxAHVEmployer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxAHVEmployer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAHVEmployer.format = "N2";
            this.tbxAHVEmployer.Location = new System.Drawing.Point(125, 112);
            this.tbxAHVEmployer.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxAHVEmployer.Name = "tbxAHVEmployer";
            this.tbxAHVEmployer.PrefToSave = "";
            this.tbxAHVEmployer.Size = new System.Drawing.Size(65, 14);
            this.tbxAHVEmployer.TabIndex = 14;
            this.tbxAHVEmployer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxALV2MaxWage
            // 
            this.tbxALV2MaxWage.BackColor = System.Drawing.Color.White;
            this.tbxALV2MaxWage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxALV2MaxWage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxALV2MaxWage.format = "N2";
            this.tbxALV2MaxWage.Location = new System.Drawing.Point(419, 97);
            this.tbxALV2MaxWage.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxALV2MaxWage.Name = "tbxALV2MaxWage";
            this.tbxALV2MaxWage.PrefToSave = "";
            this.tbxALV2MaxWage.Size = new System.Drawing.Size(65, 14);
            this.tbxALV2MaxWage.TabIndex = 29;
            this.tbxALV2MaxWage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAHVFreeAmount
            // 
            this.lblAHVFreeAmount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAHVFreeAmount.ForeColor = System.Drawing.Color.DimGray;
            this.lblAHVFreeAmount.Image = ((System.Drawing.Image)(resources.GetObject("lblAHVFreeAmount.Image")));
            this.lblAHVFreeAmount.Location = new System.Drawing.Point(5, 128);
            this.lblAHVFreeAmount.Name = "lblAHVFreeAmount";
            this.lblAHVFreeAmount.Size = new System.Drawing.Size(120, 13);
            this.lblAHVFreeAmount.TabIndex = 15;
            this.lblAHVFreeAmount.Text = "OldAgeFreeAmount";
            this.lblAHVFreeAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblALV2MaxWage
            // 
            this.lblALV2MaxWage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblALV2MaxWage.ForeColor = System.Drawing.Color.DimGray;
            this.lblALV2MaxWage.Image = ((System.Drawing.Image)(resources.GetObject("lblALV2MaxWage.Image")));
            this.lblALV2MaxWage.Location = new System.Drawing.Point(299, 98);
            this.lblALV2MaxWage.Name = "lblALV2MaxWage";
            this.lblALV2MaxWage.Size = new System.Drawing.Size(120, 13);
            this.lblALV2MaxWage.TabIndex = 28;
            this.lblALV2MaxWage.Text = "MaxWage2";
            this.lblALV2MaxWage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAHVFreeAmount
            // 
            this.tbxAHVFreeAmount.BackColor = System.Drawing.Color.White;
            this.tbxAHVFreeAmount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxAHVFreeAmount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAHVFreeAmount.format = "N2";
            this.tbxAHVFreeAmount.Location = new System.Drawing.Point(125, 127);
            this.tbxAHVFreeAmount.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxAHVFreeAmount.Name = "tbxAHVFreeAmount";
            this.tbxAHVFreeAmount.PrefToSave = "";
            this.tbxAHVFreeAmount.Size = new System.Drawing.Size(65, 14);
            this.tbxAHVFreeAmount.TabIndex = 16;
            this.tbxAHVFreeAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxALV2Employer
            // 
            this.tbxALV2Employer.BackColor = System.Drawing.Color.White;
            this.tbxALV2Employer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxALV2Employer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxALV2Employer.format = "N2";
            this.tbxALV2Employer.Location = new System.Drawing.Point(419, 82);
            this.tbxALV2Employer.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxALV2Employer.Name = "tbxALV2Employer";
            this.tbxALV2Employer.PrefToSave = "";
            this.tbxALV2Employer.Size = new System.Drawing.Size(65, 14);
            this.tbxALV2Employer.TabIndex = 27;
            this.tbxALV2Employer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblALV2Employer
            // 
            this.lblALV2Employer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblALV2Employer.ForeColor = System.Drawing.Color.DimGray;
            this.lblALV2Employer.Image = ((System.Drawing.Image)(resources.GetObject("lblALV2Employer.Image")));
            this.lblALV2Employer.Location = new System.Drawing.Point(299, 83);
            this.lblALV2Employer.Name = "lblALV2Employer";
            this.lblALV2Employer.Size = new System.Drawing.Size(120, 13);
            this.lblALV2Employer.TabIndex = 26;
            this.lblALV2Employer.Text = "Employer2";
            this.lblALV2Employer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxALV2Employee
            // 
            this.tbxALV2Employee.BackColor = System.Drawing.Color.White;
            this.tbxALV2Employee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxALV2Employee.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxALV2Employee.format = "N2";
            this.tbxALV2Employee.Location = new System.Drawing.Point(419, 67);
            this.tbxALV2Employee.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxALV2Employee.Name = "tbxALV2Employee";
            this.tbxALV2Employee.PrefToSave = "";
            this.tbxALV2Employee.Size = new System.Drawing.Size(65, 14);
            this.tbxALV2Employee.TabIndex = 25;
            this.tbxALV2Employee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblALV2Employee
            // 
            this.lblALV2Employee.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblALV2Employee.ForeColor = System.Drawing.Color.DimGray;
            this.lblALV2Employee.Image = ((System.Drawing.Image)(resources.GetObject("lblALV2Employee.Image")));
            this.lblALV2Employee.Location = new System.Drawing.Point(299, 68);
            this.lblALV2Employee.Name = "lblALV2Employee";
            this.lblALV2Employee.Size = new System.Drawing.Size(120, 13);
            this.lblALV2Employee.TabIndex = 24;
            this.lblALV2Employee.Text = "Employee2";
            this.lblALV2Employee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxALV1MaxWage
            // 
            this.tbxALV1MaxWage.BackColor = System.Drawing.Color.White;
            this.tbxALV1MaxWage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxALV1MaxWage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxALV1MaxWage.format = "N2";
            this.tbxALV1MaxWage.Location = new System.Drawing.Point(419, 52);
            this.tbxALV1MaxWage.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxALV1MaxWage.Name = "tbxALV1MaxWage";
            this.tbxALV1MaxWage.PrefToSave = "";
            this.tbxALV1MaxWage.Size = new System.Drawing.Size(65, 14);
            this.tbxALV1MaxWage.TabIndex = 23;
            this.tbxALV1MaxWage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblALV1MaxWage
            // 
            this.lblALV1MaxWage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblALV1MaxWage.ForeColor = System.Drawing.Color.DimGray;
            this.lblALV1MaxWage.Image = ((System.Drawing.Image)(resources.GetObject("lblALV1MaxWage.Image")));
            this.lblALV1MaxWage.Location = new System.Drawing.Point(299, 53);
            this.lblALV1MaxWage.Name = "lblALV1MaxWage";
            this.lblALV1MaxWage.Size = new System.Drawing.Size(120, 13);
            this.lblALV1MaxWage.TabIndex = 22;
            this.lblALV1MaxWage.Text = "MaxWage1";
            this.lblALV1MaxWage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxALV1Employer
            // 
            this.tbxALV1Employer.BackColor = System.Drawing.Color.White;
            this.tbxALV1Employer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxALV1Employer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxALV1Employer.format = "N2";
            this.tbxALV1Employer.Location = new System.Drawing.Point(419, 37);
            this.tbxALV1Employer.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxALV1Employer.Name = "tbxALV1Employer";
            this.tbxALV1Employer.PrefToSave = "";
            this.tbxALV1Employer.Size = new System.Drawing.Size(65, 14);
            this.tbxALV1Employer.TabIndex = 21;
            this.tbxALV1Employer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblALV1Employer
            // 
            this.lblALV1Employer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblALV1Employer.ForeColor = System.Drawing.Color.DimGray;
            this.lblALV1Employer.Image = ((System.Drawing.Image)(resources.GetObject("lblALV1Employer.Image")));
            this.lblALV1Employer.Location = new System.Drawing.Point(299, 38);
            this.lblALV1Employer.Name = "lblALV1Employer";
            this.lblALV1Employer.Size = new System.Drawing.Size(120, 13);
            this.lblALV1Employer.TabIndex = 20;
            this.lblALV1Employer.Text = "Employer1";
            this.lblALV1Employer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxALV1Employee
            // 
            this.tbxALV1Employee.BackColor = System.Drawing.Color.White;
            this.tbxALV1Employee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxALV1Employee.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxALV1Employee.format = "N2";
            this.tbxALV1Employee.Location = new System.Drawing.Point(419, 22);
            this.tbxALV1Employee.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxALV1Employee.Name = "tbxALV1Employee";
            this.tbxALV1Employee.PrefToSave = "";
            this.tbxALV1Employee.Size = new System.Drawing.Size(65, 14);
            this.tbxALV1Employee.TabIndex = 19;
            this.tbxALV1Employee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblALV1Employee
            // 
            this.lblALV1Employee.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblALV1Employee.ForeColor = System.Drawing.Color.DimGray;
            this.lblALV1Employee.Image = ((System.Drawing.Image)(resources.GetObject("lblALV1Employee.Image")));
            this.lblALV1Employee.Location = new System.Drawing.Point(299, 23);
            this.lblALV1Employee.Name = "lblALV1Employee";
            this.lblALV1Employee.Size = new System.Drawing.Size(120, 13);
            this.lblALV1Employee.TabIndex = 18;
            this.lblALV1Employee.Text = "Employee1";
            this.lblALV1Employee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgridFAK
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridFAK.DisplayLayout.Appearance = appearance3;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion
    }
}
