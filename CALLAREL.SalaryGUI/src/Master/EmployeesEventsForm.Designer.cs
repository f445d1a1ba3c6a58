namespace CALLAREL.SalaryGUI.Master
{
    partial class EmployeesEventsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesEventsForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblDateFrom = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblDateTo = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblNote = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.tbxNote = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.dpickFrom = new CALLAREL.Library.Controls.CALLARELDatePicker();
            this.dpickTo = new CALLAREL.Library.Controls.CALLARELDatePicker();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickTo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(310, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Location = new System.Drawing.Point(15, 126);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 3);
            this.panel1.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(219, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDateFrom.ForeColor = System.Drawing.Color.DimGray;
            this.lblDateFrom.Image = ((System.Drawing.Image)(resources.GetObject("lblDateFrom.Image")));
            this.lblDateFrom.Location = new System.Drawing.Point(12, 9);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(120, 14);
            this.lblDateFrom.TabIndex = 0;
            this.lblDateFrom.Text = "Date from";
            this.lblDateFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDateTo.ForeColor = System.Drawing.Color.DimGray;
            this.lblDateTo.Image = ((System.Drawing.Image)(resources.GetObject("lblDateTo.Image")));
            this.lblDateTo.Location = new System.Drawing.Point(12, 24);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(120, 14);
            this.lblDateTo.TabIndex = 2;
            this.lblDateTo.Text = "Date to";
            this.lblDateTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNote
            // 
            this.lblNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblNote.ForeColor = System.Drawing.Color.DimGray;
            this.lblNote.Location = new System.Drawing.Point(12, 48);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(120, 14);
            this.lblNote.TabIndex = 4;
            this.lblNote.Text = "Note";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxNote
            // 
            this.tbxNote.AcceptsReturn = true;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Top";
            this.tbxNote.Appearance = appearance1;
            this.tbxNote.AutoSize = false;
            this.tbxNote.BackColor = System.Drawing.Color.White;
            this.tbxNote.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxNote.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxNote.Location = new System.Drawing.Point(15, 63);
            this.tbxNote.Margin = new System.Windows.Forms.Padding(1);
            this.tbxNote.MaxLength = 256;
            this.tbxNote.Name = "tbxNote";
            this.tbxNote.PrefToSave = "";
            this.tbxNote.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxNote.Size = new System.Drawing.Size(375, 56);
            this.tbxNote.TabIndex = 5;
            this.tbxNote.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxNote.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dpickFrom
            // 
            this.dpickFrom.AllowNull = false;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            this.dpickFrom.Appearance = appearance2;
            this.dpickFrom.AutoSize = false;
            this.dpickFrom.BackColor = System.Drawing.SystemColors.Window;
            this.dpickFrom.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickFrom.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickFrom.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dpickFrom.DateButtonAreaVisible = false;
            this.dpickFrom.DateButtons.Add(dateButton1);
            this.dpickFrom.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.ShortDescription;
            this.dpickFrom.Location = new System.Drawing.Point(132, 8);
            this.dpickFrom.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dpickFrom.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dpickFrom.MonthPopupAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dpickFrom.MonthScrollButtonAppearance = appearance4;
            this.dpickFrom.Name = "dpickFrom";
            this.dpickFrom.NonAutoSizeHeight = 0;
            this.dpickFrom.OverrideFontSettings = false;
            this.dpickFrom.PrefToSave = "";
            this.dpickFrom.Size = new System.Drawing.Size(155, 14);
            this.dpickFrom.TabIndex = 1;
            this.dpickFrom.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dpickFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // dpickTo
            // 
            this.dpickTo.AllowNull = false;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.dpickTo.Appearance = appearance5;
            this.dpickTo.AutoSize = false;
            this.dpickTo.BackColor = System.Drawing.SystemColors.Window;
            this.dpickTo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickTo.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickTo.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dpickTo.DateButtonAreaVisible = false;
            this.dpickTo.DateButtons.Add(dateButton2);
            this.dpickTo.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.ShortDescription;
            this.dpickTo.Location = new System.Drawing.Point(132, 23);
            this.dpickTo.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dpickTo.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dpickTo.MonthPopupAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dpickTo.MonthScrollButtonAppearance = appearance7;
            this.dpickTo.Name = "dpickTo";
            this.dpickTo.NonAutoSizeHeight = 0;
            this.dpickTo.OverrideFontSettings = false;
            this.dpickTo.PrefToSave = "";
            this.dpickTo.Size = new System.Drawing.Size(155, 14);
            this.dpickTo.TabIndex = 3;
            this.dpickTo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dpickTo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // EmployeesEventsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(399, 166);
            this.Controls.Add(this.dpickTo);
            this.Controls.Add(this.dpickFrom);
            this.Controls.Add(this.tbxNote);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EmployeesEventsForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.tbxNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickTo)).EndInit();
            this.ResumeLayout(false);
        }

        private CALLAREL.Library.Controls.CALLARELButton btnCancel;
        private System.Windows.Forms.Panel panel1;
        private CALLAREL.Library.Controls.CALLARELButton btnOK;
        private CALLAREL.Library.Controls.CALLARELLabel lblDateFrom;
        private CALLAREL.Library.Controls.CALLARELLabel lblDateTo;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblNote;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxNote;
        private CALLAREL.Library.Controls.CALLARELDatePicker dpickFrom;
        private CALLAREL.Library.Controls.CALLARELDatePicker dpickTo;
    }
}
