#region "using"

using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using CALLAREL.Data;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.SalaryLogic;

#endregion

namespace CALLAREL.SalaryGUI.Master
{
    public partial class WageTypeControl : CALLARELDataDetailControl
    {
        #region "Private Methods
	
	        #region "Component Designer generated code"
            
            /// <summary>
            /// Required for Windows Form Designer support
            /// </summary>
            private void InitializeComponent()
            {
                Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
                this.cmbDebit = new CALLAREL.Library.Controls.CALLARELCombobox();
                this.lblExplanation1 = new CALLAREL.Library.Controls.CALLARELLabelNormal();
                this.cbxAuxiliaryWageType = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.tbxDescription = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.lblDescription = new CALLAREL.Library.Controls.CALLARELLabel();
                this.tbxExplanationNote = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.tbxWageTypeNumber = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.lblWageTypeNumber = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblCredit = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblDebit = new CALLAREL.Library.Controls.CALLARELLabel();
                this.cmbInsuranceCategory = new CALLAREL.Library.Controls.CALLARELCombobox();
                this.cmbCostCentre = new CALLAREL.Library.Controls.CALLARELCombobox();
                this.cmbCredit = new CALLAREL.Library.Controls.CALLARELCombobox();
                this.cmbBase = new CALLAREL.Library.Controls.CALLARELCombobox();
                this.cmbClassification = new CALLAREL.Library.Controls.CALLARELCombobox();
                this.lblCostCentre = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblWageTypeBase = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblClassification = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblInsuranceCategory = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblCalculation = new CALLAREL.Library.Controls.CALLARELLabelTitle();
                this.lblOperator = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblSignBase = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblSignNumber = new CALLAREL.Library.Controls.CALLARELLabel();
                this.cmbSignNumber = new CALLAREL.Library.Controls.CALLARELCombobox();
                this.cmbSignBase = new CALLAREL.Library.Controls.CALLARELCombobox();
                this.lblMaximum = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblMinimum = new CALLAREL.Library.Controls.CALLARELLabel();
                this.cbxPrintWageTypeNumber = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.tabControl = new CALLAREL.Library.Controls.CALLARELTabContainer();
                this.tabPage1 = new CALLAREL.Library.Controls.CALLARELTabPage();
                this.cmbStatisticCategory = new CALLAREL.Library.Controls.CALLARELCombobox();
                this.cbxBVG = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxKTG = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxUVGZ = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbx13Wage = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxGrossWage = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxWitholdTaxes = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxAccidentInsurance = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxOldAgeInsurance = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.lblStatisticsCategory = new CALLAREL.Library.Controls.CALLARELLabel();
                this.tabPage2 = new CALLAREL.Library.Controls.CALLARELTabPage();
                this.trvCumulatives = new System.Windows.Forms.TreeView();
                this.tabPage3 = new CALLAREL.Library.Controls.CALLARELTabPage();
                this.trvDependencies = new System.Windows.Forms.TreeView();
                this.cbxPrintDescription = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxPrintSignNumber = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxPrintNumber = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.pnlPrintingOptions = new System.Windows.Forms.Panel();
                this.lblPrintingOptions = new CALLAREL.Library.Controls.CALLARELLabelNormal();
                this.cbxPrintOnReports = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.tbxEmptyLines = new CALLAREL.Library.Controls.CALLARELNumberBox();
                this.lblPrintResult = new CALLAREL.Library.Controls.CALLARELLabelTitle();
                this.lblEmptyLines = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblPrintOperator = new CALLAREL.Library.Controls.CALLARELLabelTitle();
                this.lblPrintBase = new CALLAREL.Library.Controls.CALLARELLabelTitle();
                this.lblPrintNumber = new CALLAREL.Library.Controls.CALLARELLabelTitle();
                this.lblPrintDescription = new CALLAREL.Library.Controls.CALLARELLabelTitle();
                this.lblPrintWT = new CALLAREL.Library.Controls.CALLARELLabelTitle();
                this.cbxPrintBase = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxPrintOperator = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxPrintSignBase = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxPrintResult = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.tbxPrintResult = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.tbxPrintOperator = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.tbxPrintSignBase = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.tbxPrintBase = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.tbxPrintSignNumber = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.tbxPrintNumber = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.tbxPrintWageTypeDescription = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.tbxPrintWageType = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.lblPrintingSample = new CALLAREL.Library.Controls.CALLARELLabel();
                this.lblEquals = new CALLAREL.Library.Controls.CALLARELLabelNormal();
                this.btnClose = new CALLAREL.Library.Controls.CALLARELButton();
                this.btnApply = new CALLAREL.Library.Controls.CALLARELButton();
                this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
                this.cbxRound = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxProRata = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.cbxResetWageType = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.tbxWageCertificate = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.lblWageCertificate = new CALLAREL.Library.Controls.CALLARELLabel();
                this.tbxCreditNoFA = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.tbxDebitNoFA = new CALLAREL.Library.Controls.CALLARELTextBox();
                this.lblWarning = new System.Windows.Forms.Label();
                this.tbxOperator = new CALLAREL.Library.Controls.CALLARELNumberBox();
                this.cbxCostDebit = new CALLAREL.Library.Controls.CALLARELCheckBox();
                this.tbxMaximum = new CALLAREL.Library.Controls.CALLARELNumberBox();
                this.tbxMinimum = new CALLAREL.Library.Controls.CALLARELNumberBox();
                this.btnPreview = new CALLAREL.Library.Controls.CALLARELButton();
                this.btnPrint = new CALLAREL.Library.Controls.CALLARELButton();
                this.btnActivateFields = new CALLAREL.Library.Controls.CALLARELButton();
                this.lblExplanation2 = new CALLAREL.Library.Controls.CALLARELLabel();
                ((System.ComponentModel.ISupportInitialize)(this.cmbDebit)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxDescription)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxExplanationNote)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxWageTypeNumber)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbInsuranceCategory)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbCostCentre)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbCredit)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbBase)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbClassification)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbSignNumber)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbSignBase)).BeginInit();
                this.tabControl.SuspendLayout();
                this.tabPage1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.cmbStatisticCategory)).BeginInit();
                this.tabPage2.SuspendLayout();
                this.tabPage3.SuspendLayout();
                this.pnlPrintingOptions.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintResult)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintOperator)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintSignBase)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintBase)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintSignNumber)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintNumber)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintWageTypeDescription)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintWageType)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxWageCertificate)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxCreditNoFA)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxDebitNoFA)).BeginInit();
                this.SuspendLayout();
                // 
                // cmbDebit
                // 
                appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.cmbDebit.Appearance = appearance2;
                this.cmbDebit.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
                this.cmbDebit.AutoSize = false;
                this.cmbDebit.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.cmbDebit.Location = new System.Drawing.Point(135, 82);
                this.cmbDebit.Name = "cmbDebit";
                this.cmbDebit.PrefToSave = "";
                this.cmbDebit.SelectedValue = null;
                this.cmbDebit.Size = new System.Drawing.Size(155, 14);
                this.cmbDebit.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
                this.cmbDebit.TabIndex = 7;
                this.cmbDebit.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cmbDebit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // lblExplanation1
                // 
                this.lblExplanation1.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblExplanation1.ForeColor = System.Drawing.Color.DimGray;
                this.lblExplanation1.Location = new System.Drawing.Point(15, 45);
                this.lblExplanation1.Name = "lblExplanation1";
                this.lblExplanation1.Size = new System.Drawing.Size(120, 14);
                this.lblExplanation1.TabIndex = 6;
                this.lblExplanation1.Text = "Explanation note";
                this.lblExplanation1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // cbxAuxiliaryWageType
                // 
                appearance4.ForeColor = System.Drawing.Color.DimGray;
                this.cbxAuxiliaryWageType.Appearance = appearance4;
                this.cbxAuxiliaryWageType.ForeColor = System.Drawing.Color.DimGray;
                this.cbxAuxiliaryWageType.Location = new System.Drawing.Point(200, 12);
                this.cbxAuxiliaryWageType.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxAuxiliaryWageType.Name = "cbxAuxiliaryWageType";
                this.cbxAuxiliaryWageType.PrefToSave = "";
                this.cbxAuxiliaryWageType.Size = new System.Drawing.Size(90, 15);
                this.cbxAuxiliaryWageType.TabIndex = 3;
                this.cbxAuxiliaryWageType.Text = "AuxiliaryWT";
                this.cbxAuxiliaryWageType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxAuxiliaryWageType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxDescription
                // 
                appearance7.BackColor = System.Drawing.Color.White;
                appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance7.TextHAlignAsString = "Left";
                this.tbxDescription.Appearance = appearance7;
                this.tbxDescription.AutoSize = false;
                this.tbxDescription.BackColor = System.Drawing.Color.White;
                this.tbxDescription.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxDescription.Location = new System.Drawing.Point(135, 29);
                this.tbxDescription.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxDescription.Name = "tbxDescription";
                this.tbxDescription.PrefToSave = "";
                this.tbxDescription.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxDescription.Size = new System.Drawing.Size(155, 14);
                this.tbxDescription.TabIndex = 5;
                this.tbxDescription.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.tbxDescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // lblDescription
                // 
                this.lblDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblDescription.ForeColor = System.Drawing.Color.DimGray;
                this.lblDescription.Location = new System.Drawing.Point(15, 30);
                this.lblDescription.Name = "lblDescription";
                this.lblDescription.Size = new System.Drawing.Size(120, 14);
                this.lblDescription.TabIndex = 4;
                this.lblDescription.Text = "Description";
                this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // tbxExplanationNote
                // 
                appearance8.BackColor = System.Drawing.Color.White;
                appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance8.TextHAlignAsString = "Left";
                this.tbxExplanationNote.Appearance = appearance8;
                this.tbxExplanationNote.AutoSize = false;
                this.tbxExplanationNote.BackColor = System.Drawing.Color.White;
                this.tbxExplanationNote.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxExplanationNote.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxExplanationNote.Location = new System.Drawing.Point(135, 44);
                this.tbxExplanationNote.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxExplanationNote.Multiline = true;
                this.tbxExplanationNote.Name = "tbxExplanationNote";
                this.tbxExplanationNote.PrefToSave = "";
                this.tbxExplanationNote.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxExplanationNote.Size = new System.Drawing.Size(155, 28);
                this.tbxExplanationNote.TabIndex = 8;
                this.tbxExplanationNote.Text = "this controls contains the alue of it self I will see how many lines are there";
                this.tbxExplanationNote.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.tbxExplanationNote.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxWageTypeNumber
                // 
                appearance9.BackColor = System.Drawing.Color.White;
                appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance9.TextHAlignAsString = "Left";
                this.tbxWageTypeNumber.Appearance = appearance9;
                this.tbxWageTypeNumber.AutoSize = false;
                this.tbxWageTypeNumber.BackColor = System.Drawing.Color.White;
                this.tbxWageTypeNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxWageTypeNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxWageTypeNumber.Location = new System.Drawing.Point(135, 14);
                this.tbxWageTypeNumber.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxWageTypeNumber.MaxLength = 5;
                this.tbxWageTypeNumber.Name = "tbxWageTypeNumber";
                this.tbxWageTypeNumber.PrefToSave = "";
                this.tbxWageTypeNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxWageTypeNumber.Size = new System.Drawing.Size(65, 14);
                this.tbxWageTypeNumber.TabIndex = 2;
                this.tbxWageTypeNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.tbxWageTypeNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // lblWageTypeNumber
                // 
                this.lblWageTypeNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblWageTypeNumber.ForeColor = System.Drawing.Color.DimGray;
                this.lblWageTypeNumber.Location = new System.Drawing.Point(15, 15);
                this.lblWageTypeNumber.Name = "lblWageTypeNumber";
                this.lblWageTypeNumber.Size = new System.Drawing.Size(120, 14);
                this.lblWageTypeNumber.TabIndex = 1;
                this.lblWageTypeNumber.Text = "WageType";
                this.lblWageTypeNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblCredit
                // 
                this.lblCredit.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblCredit.ForeColor = System.Drawing.Color.DimGray;
                this.lblCredit.Location = new System.Drawing.Point(15, 98);
                this.lblCredit.Name = "lblCredit";
                this.lblCredit.Size = new System.Drawing.Size(120, 14);
                this.lblCredit.TabIndex = 11;
                this.lblCredit.Text = "Credit";
                this.lblCredit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblDebit
                // 
                this.lblDebit.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblDebit.ForeColor = System.Drawing.Color.DimGray;
                this.lblDebit.Location = new System.Drawing.Point(15, 83);
                this.lblDebit.Name = "lblDebit";
                this.lblDebit.Size = new System.Drawing.Size(120, 14);
                this.lblDebit.TabIndex = 9;
                this.lblDebit.Text = "Debit";
                this.lblDebit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // cmbInsuranceCategory
                // 
                appearance18.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.cmbInsuranceCategory.Appearance = appearance18;
                this.cmbInsuranceCategory.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
                this.cmbInsuranceCategory.AutoSize = false;
                this.cmbInsuranceCategory.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.cmbInsuranceCategory.Location = new System.Drawing.Point(135, 154);
                this.cmbInsuranceCategory.Name = "cmbInsuranceCategory";
                this.cmbInsuranceCategory.PrefToSave = "";
                this.cmbInsuranceCategory.SelectedValue = null;
                this.cmbInsuranceCategory.Size = new System.Drawing.Size(155, 14);
                this.cmbInsuranceCategory.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
                this.cmbInsuranceCategory.TabIndex = 17;
                this.cmbInsuranceCategory.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cmbInsuranceCategory.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                this.cmbInsuranceCategory.ValueChanged += new System.EventHandler(this.cmbInsuranceCategory_ValueChanged);
                // 
                // cmbCostCentre
                // 
                appearance21.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.cmbCostCentre.Appearance = appearance21;
                this.cmbCostCentre.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
                this.cmbCostCentre.AutoSize = false;
                this.cmbCostCentre.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.cmbCostCentre.Location = new System.Drawing.Point(135, 112);
                this.cmbCostCentre.Name = "cmbCostCentre";
                this.cmbCostCentre.PrefToSave = "";
                this.cmbCostCentre.SelectedValue = null;
                this.cmbCostCentre.Size = new System.Drawing.Size(155, 14);
                this.cmbCostCentre.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
                this.cmbCostCentre.TabIndex = 14;
                this.cmbCostCentre.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cmbCostCentre.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cmbCredit
                // 
                appearance24.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.cmbCredit.Appearance = appearance24;
                this.cmbCredit.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
                this.cmbCredit.AutoSize = false;
                this.cmbCredit.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.cmbCredit.Location = new System.Drawing.Point(135, 97);
                this.cmbCredit.Name = "cmbCredit";
                this.cmbCredit.PrefToSave = "";
                this.cmbCredit.SelectedValue = null;
                this.cmbCredit.Size = new System.Drawing.Size(155, 14);
                this.cmbCredit.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
                this.cmbCredit.TabIndex = 0;
                this.cmbCredit.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cmbCredit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cmbBase
                // 
                appearance25.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.cmbBase.Appearance = appearance25;
                this.cmbBase.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
                this.cmbBase.AutoSize = false;
                this.cmbBase.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.cmbBase.Location = new System.Drawing.Point(135, 226);
                this.cmbBase.Name = "cmbBase";
                this.cmbBase.PrefToSave = "";
                this.cmbBase.SelectedValue = null;
                this.cmbBase.Size = new System.Drawing.Size(155, 14);
                this.cmbBase.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
                this.cmbBase.TabIndex = 25;
                this.cmbBase.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cmbBase.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cmbClassification
                // 
                appearance26.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.cmbClassification.Appearance = appearance26;
                this.cmbClassification.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
                this.cmbClassification.AutoSize = false;
                this.cmbClassification.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.cmbClassification.Location = new System.Drawing.Point(135, 169);
                this.cmbClassification.Name = "cmbClassification";
                this.cmbClassification.PrefToSave = "";
                this.cmbClassification.SelectedValue = null;
                this.cmbClassification.Size = new System.Drawing.Size(155, 14);
                this.cmbClassification.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
                this.cmbClassification.TabIndex = 19;
                this.cmbClassification.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cmbClassification.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // lblCostCentre
                // 
                this.lblCostCentre.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblCostCentre.ForeColor = System.Drawing.Color.DimGray;
                this.lblCostCentre.Location = new System.Drawing.Point(15, 113);
                this.lblCostCentre.Name = "lblCostCentre";
                this.lblCostCentre.Size = new System.Drawing.Size(120, 14);
                this.lblCostCentre.TabIndex = 13;
                this.lblCostCentre.Text = "CostCentre";
                this.lblCostCentre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblWageTypeBase
                // 
                this.lblWageTypeBase.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblWageTypeBase.ForeColor = System.Drawing.Color.DimGray;
                this.lblWageTypeBase.Location = new System.Drawing.Point(15, 227);
                this.lblWageTypeBase.Name = "lblWageTypeBase";
                this.lblWageTypeBase.Size = new System.Drawing.Size(120, 14);
                this.lblWageTypeBase.TabIndex = 24;
                this.lblWageTypeBase.Text = "WageTypeBase";
                this.lblWageTypeBase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblClassification
                // 
                this.lblClassification.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblClassification.ForeColor = System.Drawing.Color.DimGray;
                this.lblClassification.Location = new System.Drawing.Point(15, 170);
                this.lblClassification.Name = "lblClassification";
                this.lblClassification.Size = new System.Drawing.Size(120, 14);
                this.lblClassification.TabIndex = 18;
                this.lblClassification.Text = "Classification";
                this.lblClassification.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblInsuranceCategory
                // 
                this.lblInsuranceCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblInsuranceCategory.ForeColor = System.Drawing.Color.DimGray;
                this.lblInsuranceCategory.Location = new System.Drawing.Point(15, 155);
                this.lblInsuranceCategory.Name = "lblInsuranceCategory";
                this.lblInsuranceCategory.Size = new System.Drawing.Size(120, 14);
                this.lblInsuranceCategory.TabIndex = 16;
                this.lblInsuranceCategory.Text = "InsuranceCategory";
                this.lblInsuranceCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblCalculation
                // 
                this.lblCalculation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
                this.lblCalculation.ForeColor = System.Drawing.Color.DimGray;
                this.lblCalculation.Location = new System.Drawing.Point(15, 209);
                this.lblCalculation.Name = "lblCalculation";
                this.lblCalculation.Size = new System.Drawing.Size(120, 14);
                this.lblCalculation.TabIndex = 22;
                this.lblCalculation.Text = "Calculation";
                this.lblCalculation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblOperator
                // 
                this.lblOperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblOperator.ForeColor = System.Drawing.Color.DimGray;
                this.lblOperator.Location = new System.Drawing.Point(15, 272);
                this.lblOperator.Name = "lblOperator";
                this.lblOperator.Size = new System.Drawing.Size(120, 14);
                this.lblOperator.TabIndex = 30;
                this.lblOperator.Text = "Operator";
                this.lblOperator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblSignBase
                // 
                this.lblSignBase.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblSignBase.ForeColor = System.Drawing.Color.DimGray;
                this.lblSignBase.Location = new System.Drawing.Point(15, 257);
                this.lblSignBase.Name = "lblSignBase";
                this.lblSignBase.Size = new System.Drawing.Size(120, 14);
                this.lblSignBase.TabIndex = 28;
                this.lblSignBase.Text = "Sign base";
                this.lblSignBase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblSignNumber
                // 
                this.lblSignNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblSignNumber.ForeColor = System.Drawing.Color.DimGray;
                this.lblSignNumber.Location = new System.Drawing.Point(15, 242);
                this.lblSignNumber.Name = "lblSignNumber";
                this.lblSignNumber.Size = new System.Drawing.Size(120, 14);
                this.lblSignNumber.TabIndex = 26;
                this.lblSignNumber.Text = "Sign number";
                this.lblSignNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // cmbSignNumber
                // 
                appearance36.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.cmbSignNumber.Appearance = appearance36;
                this.cmbSignNumber.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
                this.cmbSignNumber.AutoSize = false;
                this.cmbSignNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.cmbSignNumber.Location = new System.Drawing.Point(135, 241);
                this.cmbSignNumber.Name = "cmbSignNumber";
                this.cmbSignNumber.PrefToSave = "";
                this.cmbSignNumber.SelectedValue = null;
                this.cmbSignNumber.Size = new System.Drawing.Size(75, 14);
                this.cmbSignNumber.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
                this.cmbSignNumber.TabIndex = 27;
                this.cmbSignNumber.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cmbSignNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cmbSignBase
                // 
                appearance39.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.cmbSignBase.Appearance = appearance39;
                this.cmbSignBase.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
                this.cmbSignBase.AutoSize = false;
                this.cmbSignBase.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.cmbSignBase.Location = new System.Drawing.Point(135, 256);
                this.cmbSignBase.Name = "cmbSignBase";
                this.cmbSignBase.PrefToSave = "";
                this.cmbSignBase.SelectedValue = null;
                this.cmbSignBase.Size = new System.Drawing.Size(75, 14);
                this.cmbSignBase.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
                this.cmbSignBase.TabIndex = 29;
                this.cmbSignBase.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cmbSignBase.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // lblMaximum
                // 
                this.lblMaximum.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblMaximum.ForeColor = System.Drawing.Color.DimGray;
                this.lblMaximum.Location = new System.Drawing.Point(324, 244);
                this.lblMaximum.Name = "lblMaximum";
                this.lblMaximum.Size = new System.Drawing.Size(120, 14);
                this.lblMaximum.TabIndex = 34;
                this.lblMaximum.Text = "Maximum";
                this.lblMaximum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblMinimum
                // 
                this.lblMinimum.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblMinimum.ForeColor = System.Drawing.Color.DimGray;
                this.lblMinimum.Location = new System.Drawing.Point(324, 229);
                this.lblMinimum.Name = "lblMinimum";
                this.lblMinimum.Size = new System.Drawing.Size(120, 14);
                this.lblMinimum.TabIndex = 32;
                this.lblMinimum.Text = "Minimum";
                this.lblMinimum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // cbxPrintWageTypeNumber
                // 
                appearance53.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintWageTypeNumber.Appearance = appearance53;
                this.cbxPrintWageTypeNumber.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintWageTypeNumber.Location = new System.Drawing.Point(123, 19);
                this.cbxPrintWageTypeNumber.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxPrintWageTypeNumber.Name = "cbxPrintWageTypeNumber";
                this.cbxPrintWageTypeNumber.PrefToSave = "";
                this.cbxPrintWageTypeNumber.Size = new System.Drawing.Size(155, 15);
                this.cbxPrintWageTypeNumber.TabIndex = 2;
                this.cbxPrintWageTypeNumber.Text = "WageTypeNumber";
                this.cbxPrintWageTypeNumber.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxPrintWageTypeNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tabControl
                // 
                this.tabControl.Controls.Add(this.tabPage1);
                this.tabControl.Controls.Add(this.tabPage2);
                this.tabControl.Controls.Add(this.tabPage3);
                this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tabControl.ItemSize = new System.Drawing.Size(20, 18);
                this.tabControl.Location = new System.Drawing.Point(315, 15);
                this.tabControl.Name = "tabControl";
                this.tabControl.SelectedIndex = 0;
                this.tabControl.Size = new System.Drawing.Size(282, 206);
                this.tabControl.TabIndex = 39;
                // 
                // tabPage1
                // 
                this.tabPage1.Controls.Add(this.cmbStatisticCategory);
                this.tabPage1.Controls.Add(this.cbxBVG);
                this.tabPage1.Controls.Add(this.cbxKTG);
                this.tabPage1.Controls.Add(this.cbxUVGZ);
                this.tabPage1.Controls.Add(this.cbx13Wage);
                this.tabPage1.Controls.Add(this.cbxGrossWage);
                this.tabPage1.Controls.Add(this.cbxWitholdTaxes);
                this.tabPage1.Controls.Add(this.cbxAccidentInsurance);
                this.tabPage1.Controls.Add(this.cbxOldAgeInsurance);
                this.tabPage1.Controls.Add(this.lblStatisticsCategory);
                this.tabPage1.ForeColor = System.Drawing.Color.DimGray;
                this.tabPage1.Location = new System.Drawing.Point(4, 22);
                this.tabPage1.Name = "tabPage1";
                this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
                this.tabPage1.Size = new System.Drawing.Size(274, 180);
                this.tabPage1.TabIndex = 0;
                this.tabPage1.Text = "Duties";
                this.tabPage1.UseVisualStyleBackColor = true;
                // 
                // cmbStatisticCategory
                // 
                appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.cmbStatisticCategory.Appearance = appearance10;
                this.cmbStatisticCategory.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
                this.cmbStatisticCategory.AutoSize = false;
                this.cmbStatisticCategory.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.cmbStatisticCategory.Location = new System.Drawing.Point(124, 148);
                this.cmbStatisticCategory.Name = "cmbStatisticCategory";
                this.cmbStatisticCategory.PrefToSave = "";
                this.cmbStatisticCategory.SelectedValue = null;
                this.cmbStatisticCategory.Size = new System.Drawing.Size(145, 14);
                this.cmbStatisticCategory.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
                this.cmbStatisticCategory.TabIndex = 9;
                this.cmbStatisticCategory.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cmbStatisticCategory.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbxBVG
                // 
                appearance12.ForeColor = System.Drawing.Color.DimGray;
                this.cbxBVG.Appearance = appearance12;
                this.cbxBVG.Enabled = false;
                this.cbxBVG.ForeColor = System.Drawing.Color.DimGray;
                this.cbxBVG.Location = new System.Drawing.Point(6, 115);
                this.cbxBVG.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxBVG.Name = "cbxBVG";
                this.cbxBVG.PrefToSave = "";
                this.cbxBVG.Size = new System.Drawing.Size(263, 15);
                this.cbxBVG.TabIndex = 7;
                this.cbxBVG.Text = "Benefit plan";
                this.cbxBVG.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxBVG.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbxKTG
                // 
                appearance13.ForeColor = System.Drawing.Color.DimGray;
                this.cbxKTG.Appearance = appearance13;
                this.cbxKTG.Enabled = false;
                this.cbxKTG.ForeColor = System.Drawing.Color.DimGray;
                this.cbxKTG.Location = new System.Drawing.Point(6, 99);
                this.cbxKTG.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxKTG.Name = "cbxKTG";
                this.cbxKTG.PrefToSave = "";
                this.cbxKTG.Size = new System.Drawing.Size(263, 15);
                this.cbxKTG.TabIndex = 6;
                this.cbxKTG.Text = "Daily Health";
                this.cbxKTG.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxKTG.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbxUVGZ
                // 
                appearance14.ForeColor = System.Drawing.Color.DimGray;
                this.cbxUVGZ.Appearance = appearance14;
                this.cbxUVGZ.Enabled = false;
                this.cbxUVGZ.ForeColor = System.Drawing.Color.DimGray;
                this.cbxUVGZ.Location = new System.Drawing.Point(6, 83);
                this.cbxUVGZ.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxUVGZ.Name = "cbxUVGZ";
                this.cbxUVGZ.PrefToSave = "";
                this.cbxUVGZ.Size = new System.Drawing.Size(263, 15);
                this.cbxUVGZ.TabIndex = 5;
                this.cbxUVGZ.Text = "Complementary AI";
                this.cbxUVGZ.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxUVGZ.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbx13Wage
                // 
                appearance15.ForeColor = System.Drawing.Color.DimGray;
                this.cbx13Wage.Appearance = appearance15;
                this.cbx13Wage.Enabled = false;
                this.cbx13Wage.ForeColor = System.Drawing.Color.DimGray;
                this.cbx13Wage.Location = new System.Drawing.Point(6, 51);
                this.cbx13Wage.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbx13Wage.Name = "cbx13Wage";
                this.cbx13Wage.PrefToSave = "";
                this.cbx13Wage.Size = new System.Drawing.Size(263, 15);
                this.cbx13Wage.TabIndex = 3;
                this.cbx13Wage.Text = "13. wage";
                this.cbx13Wage.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbx13Wage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                this.cbx13Wage.CheckStateChanged += new System.EventHandler(this.cbxAnyDuties_CheckStateChanged);
                // 
                // cbxGrossWage
                // 
                appearance16.ForeColor = System.Drawing.Color.DimGray;
                this.cbxGrossWage.Appearance = appearance16;
                this.cbxGrossWage.Enabled = false;
                this.cbxGrossWage.ForeColor = System.Drawing.Color.DimGray;
                this.cbxGrossWage.Location = new System.Drawing.Point(6, 67);
                this.cbxGrossWage.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxGrossWage.Name = "cbxGrossWage";
                this.cbxGrossWage.PrefToSave = "";
                this.cbxGrossWage.Size = new System.Drawing.Size(263, 15);
                this.cbxGrossWage.TabIndex = 4;
                this.cbxGrossWage.Text = "Gross wage";
                this.cbxGrossWage.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxGrossWage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                this.cbxGrossWage.CheckStateChanged += new System.EventHandler(this.cbxAnyDuties_CheckStateChanged);
                // 
                // cbxWitholdTaxes
                // 
                appearance17.ForeColor = System.Drawing.Color.DimGray;
                this.cbxWitholdTaxes.Appearance = appearance17;
                this.cbxWitholdTaxes.Enabled = false;
                this.cbxWitholdTaxes.ForeColor = System.Drawing.Color.DimGray;
                this.cbxWitholdTaxes.Location = new System.Drawing.Point(6, 35);
                this.cbxWitholdTaxes.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxWitholdTaxes.Name = "cbxWitholdTaxes";
                this.cbxWitholdTaxes.PrefToSave = "";
                this.cbxWitholdTaxes.Size = new System.Drawing.Size(263, 15);
                this.cbxWitholdTaxes.TabIndex = 2;
                this.cbxWitholdTaxes.Text = "Withhold taxes";
                this.cbxWitholdTaxes.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxWitholdTaxes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                this.cbxWitholdTaxes.CheckStateChanged += new System.EventHandler(this.cbxAnyDuties_CheckStateChanged);
                // 
                // cbxAccidentInsurance
                // 
                appearance19.ForeColor = System.Drawing.Color.DimGray;
                this.cbxAccidentInsurance.Appearance = appearance19;
                this.cbxAccidentInsurance.Enabled = false;
                this.cbxAccidentInsurance.ForeColor = System.Drawing.Color.DimGray;
                this.cbxAccidentInsurance.Location = new System.Drawing.Point(6, 19);
                this.cbxAccidentInsurance.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxAccidentInsurance.Name = "cbxAccidentInsurance";
                this.cbxAccidentInsurance.PrefToSave = "";
                this.cbxAccidentInsurance.Size = new System.Drawing.Size(263, 15);
                this.cbxAccidentInsurance.TabIndex = 1;
                this.cbxAccidentInsurance.Text = "Accident insurance";
                this.cbxAccidentInsurance.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxAccidentInsurance.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                this.cbxAccidentInsurance.CheckStateChanged += new System.EventHandler(this.cbxAnyDuties_CheckStateChanged);
                // 
                // cbxOldAgeInsurance
                // 
                appearance20.ForeColor = System.Drawing.Color.DimGray;
                this.cbxOldAgeInsurance.Appearance = appearance20;
                this.cbxOldAgeInsurance.Enabled = false;
                this.cbxOldAgeInsurance.ForeColor = System.Drawing.Color.DimGray;
                this.cbxOldAgeInsurance.Location = new System.Drawing.Point(6, 3);
                this.cbxOldAgeInsurance.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxOldAgeInsurance.Name = "cbxOldAgeInsurance";
                this.cbxOldAgeInsurance.PrefToSave = "";
                this.cbxOldAgeInsurance.Size = new System.Drawing.Size(263, 15);
                this.cbxOldAgeInsurance.TabIndex = 0;
                this.cbxOldAgeInsurance.Text = "Old age insurance";
                this.cbxOldAgeInsurance.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxOldAgeInsurance.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                this.cbxOldAgeInsurance.CheckStateChanged += new System.EventHandler(this.cbxAnyDuties_CheckStateChanged);
                // 
                // lblStatisticsCategory
                // 
                this.lblStatisticsCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblStatisticsCategory.ForeColor = System.Drawing.Color.DimGray;
                this.lblStatisticsCategory.Location = new System.Drawing.Point(6, 149);
                this.lblStatisticsCategory.Name = "lblStatisticsCategory";
                this.lblStatisticsCategory.Size = new System.Drawing.Size(120, 14);
                this.lblStatisticsCategory.TabIndex = 8;
                this.lblStatisticsCategory.Text = "Wage Category";
                this.lblStatisticsCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // tabPage2
                // 
                this.tabPage2.Controls.Add(this.trvCumulatives);
                this.tabPage2.ForeColor = System.Drawing.Color.DimGray;
                this.tabPage2.Location = new System.Drawing.Point(4, 22);
                this.tabPage2.Name = "tabPage2";
                this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
                this.tabPage2.Size = new System.Drawing.Size(274, 180);
                this.tabPage2.TabIndex = 1;
                this.tabPage2.Text = "Cumulatives";
                this.tabPage2.UseVisualStyleBackColor = true;
                // 
                // trvCumulatives
                // 
                this.trvCumulatives.AllowDrop = true;
                this.trvCumulatives.BackColor = System.Drawing.SystemColors.Control;
                this.trvCumulatives.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.trvCumulatives.FullRowSelect = true;
                this.trvCumulatives.Location = new System.Drawing.Point(0, 0);
                this.trvCumulatives.Name = "trvCumulatives";
                this.trvCumulatives.Size = new System.Drawing.Size(274, 180);
                this.trvCumulatives.TabIndex = 0;
                this.trvCumulatives.DragDrop += new System.Windows.Forms.DragEventHandler(this.trvCumulatives_DragDrop);
                this.trvCumulatives.DragOver += new System.Windows.Forms.DragEventHandler(this.trvCumulatives_DragOver);
                // 
                // tabPage3
                // 
                this.tabPage3.Controls.Add(this.trvDependencies);
                this.tabPage3.ForeColor = System.Drawing.Color.DimGray;
                this.tabPage3.Location = new System.Drawing.Point(4, 22);
                this.tabPage3.Name = "tabPage3";
                this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
                this.tabPage3.Size = new System.Drawing.Size(274, 180);
                this.tabPage3.TabIndex = 2;
                this.tabPage3.Text = "Dependencies";
                this.tabPage3.UseVisualStyleBackColor = true;
                // 
                // trvDependencies
                // 
                this.trvDependencies.AllowDrop = true;
                this.trvDependencies.BackColor = System.Drawing.SystemColors.Control;
                this.trvDependencies.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.trvDependencies.Location = new System.Drawing.Point(2, 2);
                this.trvDependencies.Name = "trvDependencies";
                this.trvDependencies.Size = new System.Drawing.Size(274, 180);
                this.trvDependencies.TabIndex = 1;
                // 
                // cbxPrintDescription
                // 
                appearance3.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintDescription.Appearance = appearance3;
                this.cbxPrintDescription.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintDescription.Location = new System.Drawing.Point(123, 34);
                this.cbxPrintDescription.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxPrintDescription.Name = "cbxPrintDescription";
                this.cbxPrintDescription.PrefToSave = "";
                this.cbxPrintDescription.Size = new System.Drawing.Size(163, 15);
                this.cbxPrintDescription.TabIndex = 3;
                this.cbxPrintDescription.Text = "Description";
                this.cbxPrintDescription.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxPrintDescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbxPrintSignNumber
                // 
                appearance28.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintSignNumber.Appearance = appearance28;
                this.cbxPrintSignNumber.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintSignNumber.Location = new System.Drawing.Point(313, 34);
                this.cbxPrintSignNumber.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxPrintSignNumber.Name = "cbxPrintSignNumber";
                this.cbxPrintSignNumber.PrefToSave = "";
                this.cbxPrintSignNumber.Size = new System.Drawing.Size(71, 15);
                this.cbxPrintSignNumber.TabIndex = 8;
                this.cbxPrintSignNumber.Text = "Sign";
                this.cbxPrintSignNumber.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxPrintSignNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbxPrintNumber
                // 
                appearance29.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintNumber.Appearance = appearance29;
                this.cbxPrintNumber.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintNumber.Location = new System.Drawing.Point(313, 19);
                this.cbxPrintNumber.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxPrintNumber.Name = "cbxPrintNumber";
                this.cbxPrintNumber.PrefToSave = "";
                this.cbxPrintNumber.Size = new System.Drawing.Size(71, 15);
                this.cbxPrintNumber.TabIndex = 6;
                this.cbxPrintNumber.Text = "Number";
                this.cbxPrintNumber.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxPrintNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // pnlPrintingOptions
                // 
                this.pnlPrintingOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.pnlPrintingOptions.Controls.Add(this.lblPrintingOptions);
                this.pnlPrintingOptions.Controls.Add(this.cbxPrintOnReports);
                this.pnlPrintingOptions.Controls.Add(this.tbxEmptyLines);
                this.pnlPrintingOptions.Controls.Add(this.lblPrintResult);
                this.pnlPrintingOptions.Controls.Add(this.lblEmptyLines);
                this.pnlPrintingOptions.Controls.Add(this.lblPrintOperator);
                this.pnlPrintingOptions.Controls.Add(this.lblPrintBase);
                this.pnlPrintingOptions.Controls.Add(this.lblPrintNumber);
                this.pnlPrintingOptions.Controls.Add(this.lblPrintDescription);
                this.pnlPrintingOptions.Controls.Add(this.lblPrintWT);
                this.pnlPrintingOptions.Controls.Add(this.cbxPrintBase);
                this.pnlPrintingOptions.Controls.Add(this.cbxPrintOperator);
                this.pnlPrintingOptions.Controls.Add(this.cbxPrintSignBase);
                this.pnlPrintingOptions.Controls.Add(this.cbxPrintResult);
                this.pnlPrintingOptions.Controls.Add(this.tbxPrintResult);
                this.pnlPrintingOptions.Controls.Add(this.tbxPrintOperator);
                this.pnlPrintingOptions.Controls.Add(this.tbxPrintSignBase);
                this.pnlPrintingOptions.Controls.Add(this.tbxPrintBase);
                this.pnlPrintingOptions.Controls.Add(this.tbxPrintSignNumber);
                this.pnlPrintingOptions.Controls.Add(this.tbxPrintNumber);
                this.pnlPrintingOptions.Controls.Add(this.tbxPrintWageTypeDescription);
                this.pnlPrintingOptions.Controls.Add(this.tbxPrintWageType);
                this.pnlPrintingOptions.Controls.Add(this.lblPrintingSample);
                this.pnlPrintingOptions.Controls.Add(this.cbxPrintDescription);
                this.pnlPrintingOptions.Controls.Add(this.cbxPrintNumber);
                this.pnlPrintingOptions.Controls.Add(this.cbxPrintWageTypeNumber);
                this.pnlPrintingOptions.Controls.Add(this.cbxPrintSignNumber);
                this.pnlPrintingOptions.Controls.Add(this.lblEquals);
                this.pnlPrintingOptions.Location = new System.Drawing.Point(11, 300);
                this.pnlPrintingOptions.Name = "pnlPrintingOptions";
                this.pnlPrintingOptions.Size = new System.Drawing.Size(586, 93);
                this.pnlPrintingOptions.TabIndex = 38;
                // 
                // lblPrintingOptions
                // 
                this.lblPrintingOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
                this.lblPrintingOptions.ForeColor = System.Drawing.Color.DimGray;
                this.lblPrintingOptions.Location = new System.Drawing.Point(3, 3);
                this.lblPrintingOptions.Name = "lblPrintingOptions";
                this.lblPrintingOptions.Size = new System.Drawing.Size(120, 14);
                this.lblPrintingOptions.TabIndex = 0;
                this.lblPrintingOptions.Text = "PrintingOptions";
                this.lblPrintingOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // cbxPrintOnReports
                // 
                appearance31.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintOnReports.Appearance = appearance31;
                this.cbxPrintOnReports.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintOnReports.Location = new System.Drawing.Point(123, 3);
                this.cbxPrintOnReports.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxPrintOnReports.Name = "cbxPrintOnReports";
                this.cbxPrintOnReports.PrefToSave = "";
                this.cbxPrintOnReports.Size = new System.Drawing.Size(155, 15);
                this.cbxPrintOnReports.TabIndex = 1;
                this.cbxPrintOnReports.Text = "PrintOnReports";
                this.cbxPrintOnReports.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxPrintOnReports.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxEmptyLines
                // 
                this.tbxEmptyLines.BackColor = System.Drawing.Color.White;
                this.tbxEmptyLines.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.tbxEmptyLines.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxEmptyLines.format = "N0";
                this.tbxEmptyLines.Location = new System.Drawing.Point(385, 2);
                this.tbxEmptyLines.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxEmptyLines.Name = "tbxEmptyLines";
                this.tbxEmptyLines.PrefToSave = "";
                this.tbxEmptyLines.Size = new System.Drawing.Size(35, 14);
                this.tbxEmptyLines.TabIndex = 5;
                this.tbxEmptyLines.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                // 
                // lblPrintResult
                // 
                this.lblPrintResult.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
                this.lblPrintResult.ForeColor = System.Drawing.Color.DimGray;
                this.lblPrintResult.Location = new System.Drawing.Point(524, 51);
                this.lblPrintResult.Name = "lblPrintResult";
                this.lblPrintResult.Size = new System.Drawing.Size(53, 14);
                this.lblPrintResult.TabIndex = 26;
                this.lblPrintResult.Text = "Result";
                this.lblPrintResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblEmptyLines
                // 
                this.lblEmptyLines.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblEmptyLines.ForeColor = System.Drawing.Color.DimGray;
                this.lblEmptyLines.Location = new System.Drawing.Point(310, 3);
                this.lblEmptyLines.Name = "lblEmptyLines";
                this.lblEmptyLines.Size = new System.Drawing.Size(94, 14);
                this.lblEmptyLines.TabIndex = 4;
                this.lblEmptyLines.Text = "EmptyLines";
                this.lblEmptyLines.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblPrintOperator
                // 
                this.lblPrintOperator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
                this.lblPrintOperator.ForeColor = System.Drawing.Color.DimGray;
                this.lblPrintOperator.Location = new System.Drawing.Point(454, 51);
                this.lblPrintOperator.Name = "lblPrintOperator";
                this.lblPrintOperator.Size = new System.Drawing.Size(53, 14);
                this.lblPrintOperator.TabIndex = 23;
                this.lblPrintOperator.Text = "Operator";
                this.lblPrintOperator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblPrintBase
                // 
                this.lblPrintBase.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
                this.lblPrintBase.ForeColor = System.Drawing.Color.DimGray;
                this.lblPrintBase.Location = new System.Drawing.Point(382, 51);
                this.lblPrintBase.Name = "lblPrintBase";
                this.lblPrintBase.Size = new System.Drawing.Size(53, 14);
                this.lblPrintBase.TabIndex = 20;
                this.lblPrintBase.Text = "Base";
                this.lblPrintBase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblPrintNumber
                // 
                this.lblPrintNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
                this.lblPrintNumber.ForeColor = System.Drawing.Color.DimGray;
                this.lblPrintNumber.Location = new System.Drawing.Point(310, 51);
                this.lblPrintNumber.Name = "lblPrintNumber";
                this.lblPrintNumber.Size = new System.Drawing.Size(53, 14);
                this.lblPrintNumber.TabIndex = 17;
                this.lblPrintNumber.Text = "Number";
                this.lblPrintNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblPrintDescription
                // 
                this.lblPrintDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
                this.lblPrintDescription.ForeColor = System.Drawing.Color.DimGray;
                this.lblPrintDescription.Location = new System.Drawing.Point(161, 51);
                this.lblPrintDescription.Name = "lblPrintDescription";
                this.lblPrintDescription.Size = new System.Drawing.Size(78, 14);
                this.lblPrintDescription.TabIndex = 15;
                this.lblPrintDescription.Text = "Description";
                this.lblPrintDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblPrintWT
                // 
                this.lblPrintWT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
                this.lblPrintWT.ForeColor = System.Drawing.Color.DimGray;
                this.lblPrintWT.Location = new System.Drawing.Point(120, 51);
                this.lblPrintWT.Name = "lblPrintWT";
                this.lblPrintWT.Size = new System.Drawing.Size(29, 14);
                this.lblPrintWT.TabIndex = 13;
                this.lblPrintWT.Text = "WT";
                this.lblPrintWT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // cbxPrintBase
                // 
                appearance32.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintBase.Appearance = appearance32;
                this.cbxPrintBase.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintBase.Location = new System.Drawing.Point(385, 19);
                this.cbxPrintBase.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxPrintBase.Name = "cbxPrintBase";
                this.cbxPrintBase.PrefToSave = "";
                this.cbxPrintBase.Size = new System.Drawing.Size(71, 15);
                this.cbxPrintBase.TabIndex = 7;
                this.cbxPrintBase.Text = "Base";
                this.cbxPrintBase.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxPrintBase.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbxPrintOperator
                // 
                appearance33.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintOperator.Appearance = appearance33;
                this.cbxPrintOperator.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintOperator.Location = new System.Drawing.Point(457, 19);
                this.cbxPrintOperator.Margin = new System.Windows.Forms.Padding(0);
                this.cbxPrintOperator.Name = "cbxPrintOperator";
                this.cbxPrintOperator.PrefToSave = "";
                this.cbxPrintOperator.Size = new System.Drawing.Size(65, 15);
                this.cbxPrintOperator.TabIndex = 10;
                this.cbxPrintOperator.Text = "Operator";
                this.cbxPrintOperator.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxPrintOperator.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbxPrintSignBase
                // 
                appearance34.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintSignBase.Appearance = appearance34;
                this.cbxPrintSignBase.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintSignBase.Location = new System.Drawing.Point(385, 34);
                this.cbxPrintSignBase.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxPrintSignBase.Name = "cbxPrintSignBase";
                this.cbxPrintSignBase.PrefToSave = "";
                this.cbxPrintSignBase.Size = new System.Drawing.Size(71, 15);
                this.cbxPrintSignBase.TabIndex = 9;
                this.cbxPrintSignBase.Text = "Sign";
                this.cbxPrintSignBase.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxPrintSignBase.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbxPrintResult
                // 
                appearance37.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintResult.Appearance = appearance37;
                this.cbxPrintResult.ForeColor = System.Drawing.Color.DimGray;
                this.cbxPrintResult.Location = new System.Drawing.Point(526, 19);
                this.cbxPrintResult.Margin = new System.Windows.Forms.Padding(0);
                this.cbxPrintResult.Name = "cbxPrintResult";
                this.cbxPrintResult.PrefToSave = "";
                this.cbxPrintResult.Size = new System.Drawing.Size(59, 15);
                this.cbxPrintResult.TabIndex = 11;
                this.cbxPrintResult.Text = "Result";
                this.cbxPrintResult.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxPrintResult.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxPrintResult
                // 
                appearance40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance40.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance40.TextHAlignAsString = "Right";
                this.tbxPrintResult.Appearance = appearance40;
                this.tbxPrintResult.AutoSize = false;
                this.tbxPrintResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.tbxPrintResult.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxPrintResult.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxPrintResult.Location = new System.Drawing.Point(527, 66);
                this.tbxPrintResult.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxPrintResult.Name = "tbxPrintResult";
                this.tbxPrintResult.PrefToSave = "";
                this.tbxPrintResult.ReadOnly = true;
                this.tbxPrintResult.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxPrintResult.Size = new System.Drawing.Size(50, 14);
                this.tbxPrintResult.TabIndex = 27;
                this.tbxPrintResult.TabStop = false;
                this.tbxPrintResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.tbxPrintResult.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxPrintOperator
                // 
                appearance35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance35.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance35.TextHAlignAsString = "Right";
                this.tbxPrintOperator.Appearance = appearance35;
                this.tbxPrintOperator.AutoSize = false;
                this.tbxPrintOperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.tbxPrintOperator.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxPrintOperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxPrintOperator.Location = new System.Drawing.Point(457, 66);
                this.tbxPrintOperator.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxPrintOperator.Name = "tbxPrintOperator";
                this.tbxPrintOperator.PrefToSave = "";
                this.tbxPrintOperator.ReadOnly = true;
                this.tbxPrintOperator.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxPrintOperator.Size = new System.Drawing.Size(50, 14);
                this.tbxPrintOperator.TabIndex = 24;
                this.tbxPrintOperator.TabStop = false;
                this.tbxPrintOperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.tbxPrintOperator.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxPrintSignBase
                // 
                appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance38.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance38.TextHAlignAsString = "Center";
                this.tbxPrintSignBase.Appearance = appearance38;
                this.tbxPrintSignBase.AutoSize = false;
                this.tbxPrintSignBase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.tbxPrintSignBase.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxPrintSignBase.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxPrintSignBase.Location = new System.Drawing.Point(436, 66);
                this.tbxPrintSignBase.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxPrintSignBase.Name = "tbxPrintSignBase";
                this.tbxPrintSignBase.PrefToSave = "";
                this.tbxPrintSignBase.ReadOnly = true;
                this.tbxPrintSignBase.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxPrintSignBase.Size = new System.Drawing.Size(20, 14);
                this.tbxPrintSignBase.TabIndex = 22;
                this.tbxPrintSignBase.TabStop = false;
                this.tbxPrintSignBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.tbxPrintSignBase.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxPrintBase
                // 
                appearance41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance41.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance41.TextHAlignAsString = "Right";
                this.tbxPrintBase.Appearance = appearance41;
                this.tbxPrintBase.AutoSize = false;
                this.tbxPrintBase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.tbxPrintBase.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxPrintBase.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxPrintBase.Location = new System.Drawing.Point(385, 66);
                this.tbxPrintBase.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxPrintBase.Name = "tbxPrintBase";
                this.tbxPrintBase.PrefToSave = "";
                this.tbxPrintBase.ReadOnly = true;
                this.tbxPrintBase.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxPrintBase.Size = new System.Drawing.Size(50, 14);
                this.tbxPrintBase.TabIndex = 21;
                this.tbxPrintBase.TabStop = false;
                this.tbxPrintBase.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.tbxPrintBase.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxPrintSignNumber
                // 
                appearance42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance42.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance42.TextHAlignAsString = "Center";
                this.tbxPrintSignNumber.Appearance = appearance42;
                this.tbxPrintSignNumber.AutoSize = false;
                this.tbxPrintSignNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.tbxPrintSignNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxPrintSignNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxPrintSignNumber.Location = new System.Drawing.Point(364, 66);
                this.tbxPrintSignNumber.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxPrintSignNumber.Name = "tbxPrintSignNumber";
                this.tbxPrintSignNumber.PrefToSave = "";
                this.tbxPrintSignNumber.ReadOnly = true;
                this.tbxPrintSignNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxPrintSignNumber.Size = new System.Drawing.Size(20, 14);
                this.tbxPrintSignNumber.TabIndex = 19;
                this.tbxPrintSignNumber.TabStop = false;
                this.tbxPrintSignNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.tbxPrintSignNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxPrintNumber
                // 
                appearance43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance43.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance43.TextHAlignAsString = "Right";
                this.tbxPrintNumber.Appearance = appearance43;
                this.tbxPrintNumber.AutoSize = false;
                this.tbxPrintNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.tbxPrintNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxPrintNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxPrintNumber.Location = new System.Drawing.Point(313, 66);
                this.tbxPrintNumber.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxPrintNumber.Name = "tbxPrintNumber";
                this.tbxPrintNumber.PrefToSave = "";
                this.tbxPrintNumber.ReadOnly = true;
                this.tbxPrintNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxPrintNumber.Size = new System.Drawing.Size(50, 14);
                this.tbxPrintNumber.TabIndex = 18;
                this.tbxPrintNumber.TabStop = false;
                this.tbxPrintNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.tbxPrintNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxPrintWageTypeDescription
                // 
                appearance44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance44.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance44.TextHAlignAsString = "Left";
                this.tbxPrintWageTypeDescription.Appearance = appearance44;
                this.tbxPrintWageTypeDescription.AutoSize = false;
                this.tbxPrintWageTypeDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.tbxPrintWageTypeDescription.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxPrintWageTypeDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxPrintWageTypeDescription.Location = new System.Drawing.Point(164, 66);
                this.tbxPrintWageTypeDescription.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxPrintWageTypeDescription.Name = "tbxPrintWageTypeDescription";
                this.tbxPrintWageTypeDescription.PrefToSave = "";
                this.tbxPrintWageTypeDescription.ReadOnly = true;
                this.tbxPrintWageTypeDescription.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxPrintWageTypeDescription.Size = new System.Drawing.Size(148, 14);
                this.tbxPrintWageTypeDescription.TabIndex = 16;
                this.tbxPrintWageTypeDescription.TabStop = false;
                this.tbxPrintWageTypeDescription.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.tbxPrintWageTypeDescription.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxPrintWageType
                // 
                appearance45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance45.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance45.TextHAlignAsString = "Left";
                this.tbxPrintWageType.Appearance = appearance45;
                this.tbxPrintWageType.AutoSize = false;
                this.tbxPrintWageType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                this.tbxPrintWageType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxPrintWageType.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxPrintWageType.Location = new System.Drawing.Point(123, 66);
                this.tbxPrintWageType.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxPrintWageType.Name = "tbxPrintWageType";
                this.tbxPrintWageType.PrefToSave = "";
                this.tbxPrintWageType.ReadOnly = true;
                this.tbxPrintWageType.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxPrintWageType.Size = new System.Drawing.Size(40, 14);
                this.tbxPrintWageType.TabIndex = 14;
                this.tbxPrintWageType.TabStop = false;
                this.tbxPrintWageType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.tbxPrintWageType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // lblPrintingSample
                // 
                this.lblPrintingSample.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblPrintingSample.ForeColor = System.Drawing.Color.DimGray;
                this.lblPrintingSample.Location = new System.Drawing.Point(3, 67);
                this.lblPrintingSample.Name = "lblPrintingSample";
                this.lblPrintingSample.Size = new System.Drawing.Size(120, 14);
                this.lblPrintingSample.TabIndex = 12;
                this.lblPrintingSample.Text = "PrintingSample";
                this.lblPrintingSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // lblEquals
                // 
                this.lblEquals.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblEquals.ForeColor = System.Drawing.Color.DimGray;
                this.lblEquals.Location = new System.Drawing.Point(510, 65);
                this.lblEquals.Name = "lblEquals";
                this.lblEquals.Size = new System.Drawing.Size(18, 14);
                this.lblEquals.TabIndex = 25;
                this.lblEquals.Text = "=";
                this.lblEquals.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // btnClose
                // 
                this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
                this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnClose.Location = new System.Drawing.Point(267, 399);
                this.btnClose.Name = "btnClose";
                this.btnClose.Size = new System.Drawing.Size(80, 22);
                this.btnClose.TabIndex = 42;
                this.btnClose.Text = "Close";
                this.btnClose.UseVisualStyleBackColor = true;
                this.btnClose.Visible = false;
                // 
                // btnApply
                // 
                this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
                this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnApply.Location = new System.Drawing.Point(431, 399);
                this.btnApply.Name = "btnApply";
                this.btnApply.Size = new System.Drawing.Size(80, 22);
                this.btnApply.TabIndex = 40;
                this.btnApply.Text = "Apply";
                this.btnApply.UseVisualStyleBackColor = true;
                // 
                // btnCancel
                // 
                this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
                this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnCancel.Location = new System.Drawing.Point(517, 399);
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.Size = new System.Drawing.Size(80, 22);
                this.btnCancel.TabIndex = 41;
                this.btnCancel.Text = "Cancel";
                this.btnCancel.UseVisualStyleBackColor = true;
                // 
                // cbxRound
                // 
                appearance5.ForeColor = System.Drawing.Color.DimGray;
                this.cbxRound.Appearance = appearance5;
                this.cbxRound.ForeColor = System.Drawing.Color.DimGray;
                this.cbxRound.Location = new System.Drawing.Point(135, 208);
                this.cbxRound.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxRound.Name = "cbxRound";
                this.cbxRound.PrefToSave = "";
                this.cbxRound.Size = new System.Drawing.Size(155, 15);
                this.cbxRound.TabIndex = 23;
                this.cbxRound.Text = "Round to 5 cents";
                this.cbxRound.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxRound.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbxProRata
                // 
                appearance6.ForeColor = System.Drawing.Color.DimGray;
                this.cbxProRata.Appearance = appearance6;
                this.cbxProRata.ForeColor = System.Drawing.Color.DimGray;
                this.cbxProRata.Location = new System.Drawing.Point(325, 273);
                this.cbxProRata.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxProRata.Name = "cbxProRata";
                this.cbxProRata.PrefToSave = "";
                this.cbxProRata.Size = new System.Drawing.Size(194, 15);
                this.cbxProRata.TabIndex = 37;
                this.cbxProRata.Text = "Pro rata";
                this.cbxProRata.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxProRata.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // cbxResetWageType
                // 
                appearance1.ForeColor = System.Drawing.Color.DimGray;
                this.cbxResetWageType.Appearance = appearance1;
                this.cbxResetWageType.ForeColor = System.Drawing.Color.DimGray;
                this.cbxResetWageType.Location = new System.Drawing.Point(325, 258);
                this.cbxResetWageType.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxResetWageType.Name = "cbxResetWageType";
                this.cbxResetWageType.PrefToSave = "";
                this.cbxResetWageType.Size = new System.Drawing.Size(194, 15);
                this.cbxResetWageType.TabIndex = 36;
                this.cbxResetWageType.Text = "Reset wage type";
                this.cbxResetWageType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxResetWageType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxWageCertificate
                // 
                appearance57.BackColor = System.Drawing.Color.White;
                appearance57.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance57.TextHAlignAsString = "Left";
                this.tbxWageCertificate.Appearance = appearance57;
                this.tbxWageCertificate.AutoSize = false;
                this.tbxWageCertificate.BackColor = System.Drawing.Color.White;
                this.tbxWageCertificate.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxWageCertificate.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxWageCertificate.Location = new System.Drawing.Point(135, 184);
                this.tbxWageCertificate.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxWageCertificate.Name = "tbxWageCertificate";
                this.tbxWageCertificate.PrefToSave = "";
                this.tbxWageCertificate.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxWageCertificate.Size = new System.Drawing.Size(75, 14);
                this.tbxWageCertificate.TabIndex = 21;
                this.tbxWageCertificate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.tbxWageCertificate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // lblWageCertificate
                // 
                this.lblWageCertificate.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblWageCertificate.ForeColor = System.Drawing.Color.DimGray;
                this.lblWageCertificate.Location = new System.Drawing.Point(15, 185);
                this.lblWageCertificate.Name = "lblWageCertificate";
                this.lblWageCertificate.Size = new System.Drawing.Size(120, 14);
                this.lblWageCertificate.TabIndex = 20;
                this.lblWageCertificate.Text = "WageCertificate";
                this.lblWageCertificate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // tbxCreditNoFA
                // 
                appearance55.BackColor = System.Drawing.Color.White;
                appearance55.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance55.TextHAlignAsString = "Left";
                this.tbxCreditNoFA.Appearance = appearance55;
                this.tbxCreditNoFA.AutoSize = false;
                this.tbxCreditNoFA.BackColor = System.Drawing.Color.White;
                this.tbxCreditNoFA.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxCreditNoFA.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxCreditNoFA.Location = new System.Drawing.Point(135, 97);
                this.tbxCreditNoFA.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxCreditNoFA.Name = "tbxCreditNoFA";
                this.tbxCreditNoFA.PrefToSave = "";
                this.tbxCreditNoFA.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxCreditNoFA.Size = new System.Drawing.Size(155, 14);
                this.tbxCreditNoFA.TabIndex = 12;
                this.tbxCreditNoFA.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.tbxCreditNoFA.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxDebitNoFA
                // 
                appearance56.BackColor = System.Drawing.Color.White;
                appearance56.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
                appearance56.TextHAlignAsString = "Left";
                this.tbxDebitNoFA.Appearance = appearance56;
                this.tbxDebitNoFA.AutoSize = false;
                this.tbxDebitNoFA.BackColor = System.Drawing.Color.White;
                this.tbxDebitNoFA.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                this.tbxDebitNoFA.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxDebitNoFA.Location = new System.Drawing.Point(135, 82);
                this.tbxDebitNoFA.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxDebitNoFA.Name = "tbxDebitNoFA";
                this.tbxDebitNoFA.PrefToSave = "";
                this.tbxDebitNoFA.ScrollBars = System.Windows.Forms.ScrollBars.None;
                this.tbxDebitNoFA.Size = new System.Drawing.Size(155, 14);
                this.tbxDebitNoFA.TabIndex = 10;
                this.tbxDebitNoFA.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.tbxDebitNoFA.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // lblWarning
                // 
                this.lblWarning.AutoSize = true;
                this.lblWarning.ForeColor = System.Drawing.Color.Red;
                this.lblWarning.Location = new System.Drawing.Point(7, 2);
                this.lblWarning.Name = "lblWarning";
                this.lblWarning.Size = new System.Drawing.Size(320, 13);
                this.lblWarning.TabIndex = 0;
                this.lblWarning.Text = "The cmb controls for Debit and credti are hidden by their texboxes!";
                this.lblWarning.Visible = false;
                // 
                // tbxOperator
                // 
                this.tbxOperator.BackColor = System.Drawing.Color.White;
                this.tbxOperator.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.tbxOperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxOperator.format = "N4";
                this.tbxOperator.Location = new System.Drawing.Point(135, 271);
                this.tbxOperator.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxOperator.Name = "tbxOperator";
                this.tbxOperator.PrefToSave = "";
                this.tbxOperator.Size = new System.Drawing.Size(75, 14);
                this.tbxOperator.TabIndex = 31;
                this.tbxOperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                // 
                // cbxCostDebit
                // 
                appearance22.ForeColor = System.Drawing.Color.DimGray;
                this.cbxCostDebit.Appearance = appearance22;
                this.cbxCostDebit.ForeColor = System.Drawing.Color.DimGray;
                this.cbxCostDebit.Location = new System.Drawing.Point(135, 129);
                this.cbxCostDebit.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
                this.cbxCostDebit.Name = "cbxCostDebit";
                this.cbxCostDebit.PrefToSave = "";
                this.cbxCostDebit.Size = new System.Drawing.Size(155, 15);
                this.cbxCostDebit.TabIndex = 15;
                this.cbxCostDebit.Text = "CostCentre debit";
                this.cbxCostDebit.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
                this.cbxCostDebit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
                // 
                // tbxMaximum
                // 
                this.tbxMaximum.BackColor = System.Drawing.Color.White;
                this.tbxMaximum.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.tbxMaximum.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxMaximum.format = "N2";
                this.tbxMaximum.Location = new System.Drawing.Point(444, 243);
                this.tbxMaximum.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxMaximum.Name = "tbxMaximum";
                this.tbxMaximum.PrefToSave = "";
                this.tbxMaximum.Size = new System.Drawing.Size(75, 14);
                this.tbxMaximum.TabIndex = 35;
                this.tbxMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                // 
                // tbxMinimum
                // 
                this.tbxMinimum.BackColor = System.Drawing.Color.White;
                this.tbxMinimum.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.tbxMinimum.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.tbxMinimum.format = "N2";
                this.tbxMinimum.Location = new System.Drawing.Point(444, 228);
                this.tbxMinimum.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
                this.tbxMinimum.Name = "tbxMinimum";
                this.tbxMinimum.PrefToSave = "";
                this.tbxMinimum.Size = new System.Drawing.Size(75, 14);
                this.tbxMinimum.TabIndex = 33;
                this.tbxMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                // 
                // btnPreview
                // 
                this.btnPreview.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
                this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnPreview.Location = new System.Drawing.Point(95, 399);
                this.btnPreview.Name = "btnPreview";
                this.btnPreview.Size = new System.Drawing.Size(80, 22);
                this.btnPreview.TabIndex = 44;
                this.btnPreview.Text = "Preview";
                this.btnPreview.UseVisualStyleBackColor = true;
                this.btnPreview.Visible = false;
                this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
                // 
                // btnPrint
                // 
                this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
                this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnPrint.Location = new System.Drawing.Point(181, 399);
                this.btnPrint.Name = "btnPrint";
                this.btnPrint.Size = new System.Drawing.Size(80, 22);
                this.btnPrint.TabIndex = 43;
                this.btnPrint.Text = "Print";
                this.btnPrint.UseVisualStyleBackColor = true;
                this.btnPrint.Visible = false;
                this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
                // 
                // btnActivateFields
                // 
                this.btnActivateFields.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
                this.btnActivateFields.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnActivateFields.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnActivateFields.Location = new System.Drawing.Point(10, 398);
                this.btnActivateFields.Name = "btnActivateFields";
                this.btnActivateFields.Size = new System.Drawing.Size(80, 22);
                this.btnActivateFields.TabIndex = 45;
                this.btnActivateFields.Text = "Activate";
                this.btnActivateFields.UseVisualStyleBackColor = true;
                this.btnActivateFields.Click += new System.EventHandler(this.btnActivateFields_Click);
                // 
                // lblExplanation2
                // 
                this.lblExplanation2.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this.lblExplanation2.ForeColor = System.Drawing.Color.DimGray;
                this.lblExplanation2.Location = new System.Drawing.Point(15, 59);
                this.lblExplanation2.Name = "lblExplanation2";
                this.lblExplanation2.Size = new System.Drawing.Size(120, 14);
                this.lblExplanation2.TabIndex = 7;
                this.lblExplanation2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // WageTypeControl
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.Controls.Add(this.lblExplanation2);
                this.Controls.Add(this.btnActivateFields);
                this.Controls.Add(this.btnPreview);
                this.Controls.Add(this.btnPrint);
                this.Controls.Add(this.tbxMinimum);
                this.Controls.Add(this.cbxCostDebit);
                this.Controls.Add(this.tbxMaximum);
                this.Controls.Add(this.tbxOperator);
                this.Controls.Add(this.lblWarning);
                this.Controls.Add(this.lblMaximum);
                this.Controls.Add(this.tbxDebitNoFA);
                this.Controls.Add(this.tbxCreditNoFA);
                this.Controls.Add(this.lblMinimum);
                this.Controls.Add(this.tbxWageCertificate);
                this.Controls.Add(this.cbxResetWageType);
                this.Controls.Add(this.lblWageCertificate);
                this.Controls.Add(this.cbxProRata);
                this.Controls.Add(this.btnCancel);
                this.Controls.Add(this.cbxRound);
                this.Controls.Add(this.btnApply);
                this.Controls.Add(this.btnClose);
                this.Controls.Add(this.pnlPrintingOptions);
                this.Controls.Add(this.tabControl);
                this.Controls.Add(this.cmbSignBase);
                this.Controls.Add(this.lblClassification);
                this.Controls.Add(this.cmbSignNumber);
                this.Controls.Add(this.lblOperator);
                this.Controls.Add(this.lblSignBase);
                this.Controls.Add(this.lblSignNumber);
                this.Controls.Add(this.lblCalculation);
                this.Controls.Add(this.lblWageTypeBase);
                this.Controls.Add(this.lblCostCentre);
                this.Controls.Add(this.lblInsuranceCategory);
                this.Controls.Add(this.cmbCredit);
                this.Controls.Add(this.cmbClassification);
                this.Controls.Add(this.cmbBase);
                this.Controls.Add(this.cmbCostCentre);
                this.Controls.Add(this.lblCredit);
                this.Controls.Add(this.cmbInsuranceCategory);
                this.Controls.Add(this.lblDebit);
                this.Controls.Add(this.cmbDebit);
                this.Controls.Add(this.lblExplanation1);
                this.Controls.Add(this.cbxAuxiliaryWageType);
                this.Controls.Add(this.tbxDescription);
                this.Controls.Add(this.lblDescription);
                this.Controls.Add(this.tbxExplanationNote);
                this.Controls.Add(this.tbxWageTypeNumber);
                this.Controls.Add(this.lblWageTypeNumber);
                this.Name = "WageTypeControl";
                this.Size = new System.Drawing.Size(617, 427);
                ((System.ComponentModel.ISupportInitialize)(this.cmbDebit)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxDescription)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxExplanationNote)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxWageTypeNumber)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbInsuranceCategory)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbCostCentre)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbCredit)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbBase)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbClassification)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbSignNumber)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.cmbSignBase)).EndInit();
                this.tabControl.ResumeLayout(false);
                this.tabPage1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.cmbStatisticCategory)).EndInit();
                this.tabPage2.ResumeLayout(false);
                this.tabPage3.ResumeLayout(false);
                this.pnlPrintingOptions.ResumeLayout(false);
                this.pnlPrintingOptions.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintResult)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintOperator)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintSignBase)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintBase)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintSignNumber)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintNumber)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintWageTypeDescription)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxPrintWageType)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxWageCertificate)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxCreditNoFA)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.tbxDebitNoFA)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

            }
            #endregion
        #endregion
    }
}
