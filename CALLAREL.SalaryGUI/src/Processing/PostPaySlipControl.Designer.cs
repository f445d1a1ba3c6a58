namespace CALLAREL.SalaryGUI.Processing
{
    partial class PostPaySlipControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            dbHelper.SaveDisplayLayout(this.GetType().ToString());
            oBindingButtons.UnsetBindingButtons();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.pnlLineMiddle = new System.Windows.Forms.Panel();
            this.lblInformation = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.pnlLineBottom = new System.Windows.Forms.Panel();
            this.btnClose = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblVoucher = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxVoucher = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxBookingtext = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblBookingText = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblPrintRecords = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.cbxSalarySummary = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.cbxPersonalInformation = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.cbxFinancialAccounting = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.cbxWageTypes = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.btnBook = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnPreview = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblHeader = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.dateCalendar = new CALLAREL.Library.Controls.CALLARELMonthCalendar();
            this.btnPrint = new CALLAREL.Library.Controls.CALLARELButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBookingtext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLineMiddle
            // 
            this.pnlLineMiddle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlLineMiddle.Location = new System.Drawing.Point(15, 205);
            this.pnlLineMiddle.Name = "pnlLineMiddle";
            this.pnlLineMiddle.Size = new System.Drawing.Size(569, 3);
            this.pnlLineMiddle.TabIndex = 2;
            // 
            // lblInformation
            // 
            this.lblInformation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformation.ForeColor = System.Drawing.Color.DimGray;
            this.lblInformation.Location = new System.Drawing.Point(15, 45);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(549, 152);
            this.lblInformation.TabIndex = 1;
            // 
            // pnlLineBottom
            // 
            this.pnlLineBottom.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlLineBottom.Location = new System.Drawing.Point(15, 390);
            this.pnlLineBottom.Name = "pnlLineBottom";
            this.pnlLineBottom.Size = new System.Drawing.Size(569, 3);
            this.pnlLineBottom.TabIndex = 13;
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(288, 398);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 22);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblVoucher
            // 
            this.lblVoucher.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblVoucher.ForeColor = System.Drawing.Color.DimGray;
            this.lblVoucher.Location = new System.Drawing.Point(305, 236);
            this.lblVoucher.Name = "lblVoucher";
            this.lblVoucher.Size = new System.Drawing.Size(120, 14);
            this.lblVoucher.TabIndex = 4;
            this.lblVoucher.Text = "Voucher Number";
            this.lblVoucher.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxVoucher
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance1.TextHAlignAsString = "Left";
            this.tbxVoucher.Appearance = appearance1;
            this.tbxVoucher.AutoSize = false;
            this.tbxVoucher.BackColor = System.Drawing.Color.White;
            this.tbxVoucher.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxVoucher.Enabled = false;
            this.tbxVoucher.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxVoucher.Location = new System.Drawing.Point(425, 235);
            this.tbxVoucher.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxVoucher.Name = "tbxVoucher";
            this.tbxVoucher.PrefToSave = "";
            this.tbxVoucher.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxVoucher.Size = new System.Drawing.Size(155, 14);
            this.tbxVoucher.TabIndex = 5;
            this.tbxVoucher.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxVoucher.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxBookingtext
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance2.TextHAlignAsString = "Left";
            this.tbxBookingtext.Appearance = appearance2;
            this.tbxBookingtext.AutoSize = false;
            this.tbxBookingtext.BackColor = System.Drawing.Color.White;
            this.tbxBookingtext.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBookingtext.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBookingtext.Location = new System.Drawing.Point(425, 220);
            this.tbxBookingtext.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxBookingtext.Name = "tbxBookingtext";
            this.tbxBookingtext.PrefToSave = "";
            this.tbxBookingtext.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBookingtext.Size = new System.Drawing.Size(155, 14);
            this.tbxBookingtext.TabIndex = 7;
            this.tbxBookingtext.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBookingtext.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblBookingText
            // 
            this.lblBookingText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBookingText.ForeColor = System.Drawing.Color.DimGray;
            this.lblBookingText.Location = new System.Drawing.Point(305, 221);
            this.lblBookingText.Name = "lblBookingText";
            this.lblBookingText.Size = new System.Drawing.Size(120, 14);
            this.lblBookingText.TabIndex = 6;
            this.lblBookingText.Text = "Booking text";
            this.lblBookingText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrintRecords
            // 
            this.lblPrintRecords.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPrintRecords.ForeColor = System.Drawing.Color.DimGray;
            this.lblPrintRecords.Location = new System.Drawing.Point(305, 260);
            this.lblPrintRecords.Name = "lblPrintRecords";
            this.lblPrintRecords.Size = new System.Drawing.Size(120, 14);
            this.lblPrintRecords.TabIndex = 8;
            this.lblPrintRecords.Text = "Print Records";
            this.lblPrintRecords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxSalarySummary
            // 
            appearance3.ForeColor = System.Drawing.Color.DimGray;
            this.cbxSalarySummary.Appearance = appearance3;
            this.cbxSalarySummary.ForeColor = System.Drawing.Color.DimGray;
            this.cbxSalarySummary.Location = new System.Drawing.Point(308, 274);
            this.cbxSalarySummary.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxSalarySummary.Name = "cbxSalarySummary";
            this.cbxSalarySummary.PrefToSave = "";
            this.cbxSalarySummary.Size = new System.Drawing.Size(272, 15);
            this.cbxSalarySummary.TabIndex = 9;
            this.cbxSalarySummary.Text = "Salary Summary (Mandatory)";
            this.cbxSalarySummary.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxSalarySummary.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbxPersonalInformation
            // 
            appearance4.ForeColor = System.Drawing.Color.DimGray;
            this.cbxPersonalInformation.Appearance = appearance4;
            this.cbxPersonalInformation.ForeColor = System.Drawing.Color.DimGray;
            this.cbxPersonalInformation.Location = new System.Drawing.Point(308, 290);
            this.cbxPersonalInformation.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxPersonalInformation.Name = "cbxPersonalInformation";
            this.cbxPersonalInformation.PrefToSave = "";
            this.cbxPersonalInformation.Size = new System.Drawing.Size(272, 15);
            this.cbxPersonalInformation.TabIndex = 10;
            this.cbxPersonalInformation.Text = "Personal Information (Mandatory)";
            this.cbxPersonalInformation.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxPersonalInformation.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbxFinancialAccounting
            // 
            appearance5.ForeColor = System.Drawing.Color.DimGray;
            this.cbxFinancialAccounting.Appearance = appearance5;
            this.cbxFinancialAccounting.ForeColor = System.Drawing.Color.DimGray;
            this.cbxFinancialAccounting.Location = new System.Drawing.Point(308, 305);
            this.cbxFinancialAccounting.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxFinancialAccounting.Name = "cbxFinancialAccounting";
            this.cbxFinancialAccounting.PrefToSave = "";
            this.cbxFinancialAccounting.Size = new System.Drawing.Size(272, 15);
            this.cbxFinancialAccounting.TabIndex = 11;
            this.cbxFinancialAccounting.Text = "Financial Accounting (Mandatory)";
            this.cbxFinancialAccounting.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxFinancialAccounting.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbxWageTypes
            // 
            appearance6.ForeColor = System.Drawing.Color.DimGray;
            this.cbxWageTypes.Appearance = appearance6;
            this.cbxWageTypes.ForeColor = System.Drawing.Color.DimGray;
            this.cbxWageTypes.Location = new System.Drawing.Point(308, 320);
            this.cbxWageTypes.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxWageTypes.Name = "cbxWageTypes";
            this.cbxWageTypes.PrefToSave = "";
            this.cbxWageTypes.Size = new System.Drawing.Size(272, 15);
            this.cbxWageTypes.TabIndex = 12;
            this.cbxWageTypes.Text = "Wage Types";
            this.cbxWageTypes.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxWageTypes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnBook
            // 
            this.btnBook.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBook.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBook.Location = new System.Drawing.Point(504, 398);
            this.btnBook.Name = "btnBook";
            this.btnBook.Size = new System.Drawing.Size(80, 22);
            this.btnBook.TabIndex = 15;
            this.btnBook.Text = "Book";
            this.btnBook.UseVisualStyleBackColor = true;
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.Location = new System.Drawing.Point(18, 398);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 22);
            this.btnPreview.TabIndex = 14;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Visible = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(14, 15);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(385, 25);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Pay Slip Posting";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateCalendar
            // 
            this.dateCalendar.AllowMonthSelection = false;
            this.dateCalendar.AllowWeekSelection = false;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.dateCalendar.Appearance = appearance7;
            this.dateCalendar.BackColor = System.Drawing.SystemColors.Window;
            this.dateCalendar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dateCalendar.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
            this.dateCalendar.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dateCalendar.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.SingleLetter;
            this.dateCalendar.Location = new System.Drawing.Point(18, 220);
            this.dateCalendar.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateCalendar.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dateCalendar.MonthPopupAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dateCalendar.MonthScrollButtonAppearance = appearance9;
            this.dateCalendar.Name = "dateCalendar";
            this.dateCalendar.OverrideFontSettings = false;
            this.dateCalendar.SelectedDay = new System.DateTime(2007, 10, 4, 0, 0, 0, 0);
            this.dateCalendar.Size = new System.Drawing.Size(163, 128);
            this.dateCalendar.TabIndex = 3;
            this.dateCalendar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dateCalendar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnPrint
            // 
            this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(104, 398);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 22);
            this.btnPrint.TabIndex = 259;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // PostPaySlipControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.dateCalendar);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnBook);
            this.Controls.Add(this.cbxWageTypes);
            this.Controls.Add(this.cbxFinancialAccounting);
            this.Controls.Add(this.cbxPersonalInformation);
            this.Controls.Add(this.cbxSalarySummary);
            this.Controls.Add(this.lblPrintRecords);
            this.Controls.Add(this.tbxBookingtext);
            this.Controls.Add(this.lblBookingText);
            this.Controls.Add(this.tbxVoucher);
            this.Controls.Add(this.lblVoucher);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlLineBottom);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.pnlLineMiddle);
            this.Name = "PostPaySlipControl";
            ((System.ComponentModel.ISupportInitialize)(this.tbxVoucher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBookingtext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateCalendar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlLineMiddle;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblInformation;
        private System.Windows.Forms.Panel pnlLineBottom;
        private CALLAREL.Library.Controls.CALLARELButton btnClose;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxVoucher;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxBookingtext;
        private CALLAREL.Library.Controls.CALLARELLabel lblBookingText;
        private CALLAREL.Library.Controls.CALLARELLabel lblVoucher;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblPrintRecords;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxSalarySummary;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxPersonalInformation;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxFinancialAccounting;
        private CALLAREL.Library.Controls.CALLARELCheckBox cbxWageTypes;
        private CALLAREL.Library.Controls.CALLARELButton btnBook;
        private CALLAREL.Library.Controls.CALLARELButton btnPreview;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblHeader;
        private CALLAREL.Library.Controls.CALLARELMonthCalendar dateCalendar;
        private CALLAREL.Library.Controls.CALLARELButton btnPrint;
    }
}
