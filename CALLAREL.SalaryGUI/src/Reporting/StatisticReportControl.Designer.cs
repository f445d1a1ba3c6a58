namespace CALLAREL.SalaryGUI.Reporting
{
    partial class StatisticReportControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticReportControl));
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
			this.dpickFrom = new CALLAREL.Library.Controls.CALLARELDatePicker();
			this.dpickTo = new CALLAREL.Library.Controls.CALLARELDatePicker();
			this.lblFrom = new CALLAREL.Library.Controls.CALLARELLabel();
			this.cmbWageType1 = new CALLAREL.Library.Controls.CALLARELCombobox();
			this.cmbPrintOptions1 = new CALLAREL.Library.Controls.CALLARELCombobox();
			this.lblReportOptions = new CALLAREL.Library.Controls.CALLARELLabelTitle();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnPreview = new CALLAREL.Library.Controls.CALLARELButton();
			this.btnPrint = new CALLAREL.Library.Controls.CALLARELButton();
			this.btnClose = new CALLAREL.Library.Controls.CALLARELButton();
			this.lblTo = new CALLAREL.Library.Controls.CALLARELLabel();
			this.lblWageType1 = new CALLAREL.Library.Controls.CALLARELLabel();
			this.lblWageType2 = new CALLAREL.Library.Controls.CALLARELLabel();
			this.cmbWageType2 = new CALLAREL.Library.Controls.CALLARELCombobox();
			this.cmbPrintOptions2 = new CALLAREL.Library.Controls.CALLARELCombobox();
			this.cmbPrintOptions3 = new CALLAREL.Library.Controls.CALLARELCombobox();
			this.cmbWageType3 = new CALLAREL.Library.Controls.CALLARELCombobox();
			this.lblWageType3 = new CALLAREL.Library.Controls.CALLARELLabel();
			this.cmbPrintOptions4 = new CALLAREL.Library.Controls.CALLARELCombobox();
			this.cmbWageType4 = new CALLAREL.Library.Controls.CALLARELCombobox();
			this.lblWageType4 = new CALLAREL.Library.Controls.CALLARELLabel();
			this.cmbPrintOptions5 = new CALLAREL.Library.Controls.CALLARELCombobox();
			this.cmbWageType5 = new CALLAREL.Library.Controls.CALLARELCombobox();
			this.lblWageType5 = new CALLAREL.Library.Controls.CALLARELLabel();
			((System.ComponentModel.ISupportInitialize)(this.dpickFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dpickTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWageType1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintOptions1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWageType2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintOptions2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintOptions3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWageType3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintOptions4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWageType4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintOptions5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWageType5)).BeginInit();
			this.SuspendLayout();
			// 
			// dpickFrom
			// 
			this.dpickFrom.AllowNull = false;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			this.dpickFrom.Appearance = appearance1;
			this.dpickFrom.AutoSize = false;
			this.dpickFrom.BackColor = System.Drawing.SystemColors.Window;
			this.dpickFrom.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dpickFrom.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dpickFrom.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dpickFrom.DateButtonAreaVisible = false;
			this.dpickFrom.DateButtons.Add(dateButton1);
			this.dpickFrom.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.Abbreviated;
			this.dpickFrom.Location = new System.Drawing.Point(135, 29);
			this.dpickFrom.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.dpickFrom.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			appearance2.BackColor = System.Drawing.SystemColors.Highlight;
			appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dpickFrom.MonthPopupAppearance = appearance2;
			appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.dpickFrom.MonthScrollButtonAppearance = appearance3;
			this.dpickFrom.Name = "dpickFrom";
			this.dpickFrom.NonAutoSizeHeight = 0;
			this.dpickFrom.OverrideFontSettings = false;
			this.dpickFrom.PrefToSave = "";
			this.dpickFrom.Size = new System.Drawing.Size(155, 14);
			this.dpickFrom.TabIndex = 100;
			this.dpickFrom.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.dpickFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// dpickTo
			// 
			this.dpickTo.AllowNull = false;
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			this.dpickTo.Appearance = appearance4;
			this.dpickTo.AutoSize = false;
			this.dpickTo.BackColor = System.Drawing.SystemColors.Window;
			this.dpickTo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dpickTo.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dpickTo.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dpickTo.DateButtonAreaVisible = false;
			this.dpickTo.DateButtons.Add(dateButton2);
			this.dpickTo.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.Abbreviated;
			this.dpickTo.Location = new System.Drawing.Point(135, 44);
			this.dpickTo.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.dpickTo.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			appearance5.BackColor = System.Drawing.SystemColors.Highlight;
			appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dpickTo.MonthPopupAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.dpickTo.MonthScrollButtonAppearance = appearance6;
			this.dpickTo.Name = "dpickTo";
			this.dpickTo.NonAutoSizeHeight = 0;
			this.dpickTo.OverrideFontSettings = false;
			this.dpickTo.PrefToSave = "";
			this.dpickTo.Size = new System.Drawing.Size(155, 14);
			this.dpickTo.TabIndex = 110;
			this.dpickTo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.dpickTo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblFrom
			// 
			this.lblFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblFrom.ForeColor = System.Drawing.Color.DimGray;
			this.lblFrom.Image = ((System.Drawing.Image)(resources.GetObject("lblFrom.Image")));
			this.lblFrom.Location = new System.Drawing.Point(15, 30);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(120, 14);
			this.lblFrom.TabIndex = 3;
			this.lblFrom.Text = "From";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbWageType1
			// 
			appearance7.BackColor = System.Drawing.Color.White;
			appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance7.TextHAlignAsString = "Left";
			this.cmbWageType1.Appearance = appearance7;
			this.cmbWageType1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.cmbWageType1.AutoSize = false;
			this.cmbWageType1.BackColor = System.Drawing.Color.White;
			this.cmbWageType1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbWageType1.Location = new System.Drawing.Point(135, 85);
			this.cmbWageType1.Name = "cmbWageType1";
			this.cmbWageType1.PrefToSave = "";
			this.cmbWageType1.SelectedValue = null;
			this.cmbWageType1.Size = new System.Drawing.Size(155, 14);
			this.cmbWageType1.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbWageType1.TabIndex = 120;
			this.cmbWageType1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmbWageType1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cmbPrintOptions1
			// 
			appearance8.BackColor = System.Drawing.Color.White;
			appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance8.TextHAlignAsString = "Left";
			this.cmbPrintOptions1.Appearance = appearance8;
			this.cmbPrintOptions1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.cmbPrintOptions1.AutoSize = false;
			this.cmbPrintOptions1.BackColor = System.Drawing.Color.White;
			this.cmbPrintOptions1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbPrintOptions1.Location = new System.Drawing.Point(306, 85);
			this.cmbPrintOptions1.Name = "cmbPrintOptions1";
			this.cmbPrintOptions1.PrefToSave = "";
			this.cmbPrintOptions1.SelectedValue = null;
			this.cmbPrintOptions1.Size = new System.Drawing.Size(155, 14);
			this.cmbPrintOptions1.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbPrintOptions1.TabIndex = 130;
			this.cmbPrintOptions1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmbPrintOptions1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblReportOptions
			// 
			this.lblReportOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblReportOptions.ForeColor = System.Drawing.Color.DimGray;
			this.lblReportOptions.Location = new System.Drawing.Point(15, 15);
			this.lblReportOptions.Name = "lblReportOptions";
			this.lblReportOptions.Size = new System.Drawing.Size(120, 14);
			this.lblReportOptions.TabIndex = 1;
			this.lblReportOptions.Text = "ReportOptions";
			this.lblReportOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panel1.Location = new System.Drawing.Point(16, 386);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(567, 3);
			this.panel1.TabIndex = 90;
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
			this.btnPreview.TabIndex = 900;
			this.btnPreview.Text = "Preview";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Visible = false;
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
			this.btnPrint.TabIndex = 910;
			this.btnPrint.Text = "Print";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Visible = false;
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
			this.btnClose.TabIndex = 920;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Visible = false;
			// 
			// lblTo
			// 
			this.lblTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblTo.ForeColor = System.Drawing.Color.DimGray;
			this.lblTo.Image = ((System.Drawing.Image)(resources.GetObject("lblTo.Image")));
			this.lblTo.Location = new System.Drawing.Point(15, 44);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(120, 14);
			this.lblTo.TabIndex = 5;
			this.lblTo.Text = "To";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblWageType1
			// 
			this.lblWageType1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblWageType1.ForeColor = System.Drawing.Color.DimGray;
			this.lblWageType1.Image = ((System.Drawing.Image)(resources.GetObject("lblWageType1.Image")));
			this.lblWageType1.Location = new System.Drawing.Point(15, 85);
			this.lblWageType1.Name = "lblWageType1";
			this.lblWageType1.Size = new System.Drawing.Size(120, 14);
			this.lblWageType1.TabIndex = 7;
			this.lblWageType1.Text = "WageType1";
			this.lblWageType1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblWageType2
			// 
			this.lblWageType2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblWageType2.ForeColor = System.Drawing.Color.DimGray;
			this.lblWageType2.Image = ((System.Drawing.Image)(resources.GetObject("lblWageType2.Image")));
			this.lblWageType2.Location = new System.Drawing.Point(15, 102);
			this.lblWageType2.Name = "lblWageType2";
			this.lblWageType2.Size = new System.Drawing.Size(120, 14);
			this.lblWageType2.TabIndex = 9;
			this.lblWageType2.Text = "WageType2";
			this.lblWageType2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbWageType2
			// 
			appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance9.TextHAlignAsString = "Left";
			this.cmbWageType2.Appearance = appearance9;
			this.cmbWageType2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.cmbWageType2.AutoSize = false;
			this.cmbWageType2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbWageType2.Location = new System.Drawing.Point(135, 102);
			this.cmbWageType2.Name = "cmbWageType2";
			this.cmbWageType2.PrefToSave = "";
			this.cmbWageType2.SelectedValue = null;
			this.cmbWageType2.Size = new System.Drawing.Size(155, 14);
			this.cmbWageType2.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbWageType2.TabIndex = 140;
			this.cmbWageType2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmbWageType2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cmbPrintOptions2
			// 
			appearance10.BackColor = System.Drawing.Color.White;
			appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance10.TextHAlignAsString = "Left";
			this.cmbPrintOptions2.Appearance = appearance10;
			this.cmbPrintOptions2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.cmbPrintOptions2.AutoSize = false;
			this.cmbPrintOptions2.BackColor = System.Drawing.Color.White;
			this.cmbPrintOptions2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbPrintOptions2.Location = new System.Drawing.Point(306, 102);
			this.cmbPrintOptions2.Name = "cmbPrintOptions2";
			this.cmbPrintOptions2.PrefToSave = "";
			this.cmbPrintOptions2.SelectedValue = null;
			this.cmbPrintOptions2.Size = new System.Drawing.Size(155, 14);
			this.cmbPrintOptions2.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbPrintOptions2.TabIndex = 150;
			this.cmbPrintOptions2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmbPrintOptions2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cmbPrintOptions3
			// 
			appearance11.BackColor = System.Drawing.Color.White;
			appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance11.TextHAlignAsString = "Left";
			this.cmbPrintOptions3.Appearance = appearance11;
			this.cmbPrintOptions3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.cmbPrintOptions3.AutoSize = false;
			this.cmbPrintOptions3.BackColor = System.Drawing.Color.White;
			this.cmbPrintOptions3.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbPrintOptions3.Location = new System.Drawing.Point(306, 119);
			this.cmbPrintOptions3.Name = "cmbPrintOptions3";
			this.cmbPrintOptions3.PrefToSave = "";
			this.cmbPrintOptions3.SelectedValue = null;
			this.cmbPrintOptions3.Size = new System.Drawing.Size(155, 14);
			this.cmbPrintOptions3.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbPrintOptions3.TabIndex = 170;
			this.cmbPrintOptions3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmbPrintOptions3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cmbWageType3
			// 
			appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance12.TextHAlignAsString = "Left";
			this.cmbWageType3.Appearance = appearance12;
			this.cmbWageType3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.cmbWageType3.AutoSize = false;
			this.cmbWageType3.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbWageType3.Location = new System.Drawing.Point(135, 119);
			this.cmbWageType3.Name = "cmbWageType3";
			this.cmbWageType3.PrefToSave = "";
			this.cmbWageType3.SelectedValue = null;
			this.cmbWageType3.Size = new System.Drawing.Size(155, 14);
			this.cmbWageType3.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbWageType3.TabIndex = 160;
			this.cmbWageType3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmbWageType3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblWageType3
			// 
			this.lblWageType3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblWageType3.ForeColor = System.Drawing.Color.DimGray;
			this.lblWageType3.Image = ((System.Drawing.Image)(resources.GetObject("lblWageType3.Image")));
			this.lblWageType3.Location = new System.Drawing.Point(15, 119);
			this.lblWageType3.Name = "lblWageType3";
			this.lblWageType3.Size = new System.Drawing.Size(120, 14);
			this.lblWageType3.TabIndex = 11;
			this.lblWageType3.Text = "WageType3";
			this.lblWageType3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbPrintOptions4
			// 
			appearance13.BackColor = System.Drawing.Color.White;
			appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance13.TextHAlignAsString = "Left";
			this.cmbPrintOptions4.Appearance = appearance13;
			this.cmbPrintOptions4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.cmbPrintOptions4.AutoSize = false;
			this.cmbPrintOptions4.BackColor = System.Drawing.Color.White;
			this.cmbPrintOptions4.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbPrintOptions4.Location = new System.Drawing.Point(306, 136);
			this.cmbPrintOptions4.Name = "cmbPrintOptions4";
			this.cmbPrintOptions4.PrefToSave = "";
			this.cmbPrintOptions4.SelectedValue = null;
			this.cmbPrintOptions4.Size = new System.Drawing.Size(155, 14);
			this.cmbPrintOptions4.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbPrintOptions4.TabIndex = 190;
			this.cmbPrintOptions4.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmbPrintOptions4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cmbWageType4
			// 
			appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance14.TextHAlignAsString = "Left";
			this.cmbWageType4.Appearance = appearance14;
			this.cmbWageType4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.cmbWageType4.AutoSize = false;
			this.cmbWageType4.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbWageType4.Location = new System.Drawing.Point(135, 136);
			this.cmbWageType4.Name = "cmbWageType4";
			this.cmbWageType4.PrefToSave = "";
			this.cmbWageType4.SelectedValue = null;
			this.cmbWageType4.Size = new System.Drawing.Size(155, 14);
			this.cmbWageType4.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbWageType4.TabIndex = 180;
			this.cmbWageType4.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmbWageType4.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblWageType4
			// 
			this.lblWageType4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblWageType4.ForeColor = System.Drawing.Color.DimGray;
			this.lblWageType4.Image = ((System.Drawing.Image)(resources.GetObject("lblWageType4.Image")));
			this.lblWageType4.Location = new System.Drawing.Point(15, 136);
			this.lblWageType4.Name = "lblWageType4";
			this.lblWageType4.Size = new System.Drawing.Size(120, 14);
			this.lblWageType4.TabIndex = 13;
			this.lblWageType4.Text = "WageType4";
			this.lblWageType4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbPrintOptions5
			// 
			appearance15.BackColor = System.Drawing.Color.White;
			appearance15.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance15.TextHAlignAsString = "Left";
			this.cmbPrintOptions5.Appearance = appearance15;
			this.cmbPrintOptions5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.cmbPrintOptions5.AutoSize = false;
			this.cmbPrintOptions5.BackColor = System.Drawing.Color.White;
			this.cmbPrintOptions5.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbPrintOptions5.Location = new System.Drawing.Point(306, 153);
			this.cmbPrintOptions5.Name = "cmbPrintOptions5";
			this.cmbPrintOptions5.PrefToSave = "";
			this.cmbPrintOptions5.SelectedValue = null;
			this.cmbPrintOptions5.Size = new System.Drawing.Size(155, 14);
			this.cmbPrintOptions5.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbPrintOptions5.TabIndex = 210;
			this.cmbPrintOptions5.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmbPrintOptions5.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cmbWageType5
			// 
			appearance16.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance16.TextHAlignAsString = "Left";
			this.cmbWageType5.Appearance = appearance16;
			this.cmbWageType5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.cmbWageType5.AutoSize = false;
			this.cmbWageType5.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cmbWageType5.Location = new System.Drawing.Point(135, 153);
			this.cmbWageType5.Name = "cmbWageType5";
			this.cmbWageType5.PrefToSave = "";
			this.cmbWageType5.SelectedValue = null;
			this.cmbWageType5.Size = new System.Drawing.Size(155, 14);
			this.cmbWageType5.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.cmbWageType5.TabIndex = 200;
			this.cmbWageType5.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmbWageType5.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblWageType5
			// 
			this.lblWageType5.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblWageType5.ForeColor = System.Drawing.Color.DimGray;
			this.lblWageType5.Image = ((System.Drawing.Image)(resources.GetObject("lblWageType5.Image")));
			this.lblWageType5.Location = new System.Drawing.Point(15, 153);
			this.lblWageType5.Name = "lblWageType5";
			this.lblWageType5.Size = new System.Drawing.Size(120, 14);
			this.lblWageType5.TabIndex = 15;
			this.lblWageType5.Text = "WageType5";
			this.lblWageType5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// StatisticReportControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.cmbPrintOptions5);
			this.Controls.Add(this.cmbWageType5);
			this.Controls.Add(this.lblWageType5);
			this.Controls.Add(this.cmbPrintOptions4);
			this.Controls.Add(this.cmbWageType4);
			this.Controls.Add(this.lblWageType4);
			this.Controls.Add(this.cmbPrintOptions3);
			this.Controls.Add(this.cmbWageType3);
			this.Controls.Add(this.lblWageType3);
			this.Controls.Add(this.cmbPrintOptions2);
			this.Controls.Add(this.cmbWageType2);
			this.Controls.Add(this.lblWageType2);
			this.Controls.Add(this.lblWageType1);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblReportOptions);
			this.Controls.Add(this.cmbPrintOptions1);
			this.Controls.Add(this.cmbWageType1);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.dpickTo);
			this.Controls.Add(this.dpickFrom);
			this.Name = "StatisticReportControl";
			((System.ComponentModel.ISupportInitialize)(this.dpickFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dpickTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWageType1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintOptions1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWageType2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintOptions2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintOptions3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWageType3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintOptions4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWageType4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintOptions5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWageType5)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private CALLAREL.Library.Controls.CALLARELDatePicker dpickFrom;
        private CALLAREL.Library.Controls.CALLARELDatePicker dpickTo;
        private CALLAREL.Library.Controls.CALLARELLabel lblFrom;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbWageType1;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbPrintOptions1;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblReportOptions;
        private System.Windows.Forms.Panel panel1;
        private CALLAREL.Library.Controls.CALLARELButton btnPreview;
        private CALLAREL.Library.Controls.CALLARELButton btnPrint;
        private CALLAREL.Library.Controls.CALLARELButton btnClose;
        private CALLAREL.Library.Controls.CALLARELLabel lblTo;
        private CALLAREL.Library.Controls.CALLARELLabel lblWageType1;
        private CALLAREL.Library.Controls.CALLARELLabel lblWageType2;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbWageType2;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbPrintOptions2;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbPrintOptions3;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbWageType3;
        private CALLAREL.Library.Controls.CALLARELLabel lblWageType3;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbPrintOptions4;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbWageType4;
        private CALLAREL.Library.Controls.CALLARELLabel lblWageType4;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbPrintOptions5;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbWageType5;
        private CALLAREL.Library.Controls.CALLARELLabel lblWageType5;
    }
}
