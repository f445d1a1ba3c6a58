namespace CALLAREL.SalaryGUI.Tools
{
    using CALLAREL.Library.Controls;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using System.Drawing;
    using System.Windows.Forms;
    using System;

    partial class DevelopmentControl
	{
		private System.ComponentModel.IContainer components = null;

        #region specififc member variables

        #region labels
        private CALLARELLabel lblPaymentWT;
        private CALLARELLabel lblValuta;
        #endregion labels

        #region combobox
        private CALLARELCombobox cmbPaymentWT;
        #endregion combobox

        #region datepicker
        private CALLARELDatePicker dpickValuta;
        private SaveFileDialog fileDialogSave;
        #endregion datepicker

        #region others
        private CALLARELLabelNormal lblHeader;
        private Panel pnlLineBottom;
        private CALLARELLabelTitle callarelLabelTitle1;
        #endregion
        #endregion specififc member variables

        #region constructor
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevelopmentControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.lblPaymentWT = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblValuta = new CALLAREL.Library.Controls.CALLARELLabel();
            this.dpickValuta = new CALLAREL.Library.Controls.CALLARELDatePicker();
            this.lblHeader = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.pnlLineBottom = new System.Windows.Forms.Panel();
            this.callarelLabelTitle1 = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.cmbPaymentWT = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.fileDialogSave = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dpickValuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentWT)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPaymentWT
            // 
            this.lblPaymentWT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentWT.ForeColor = System.Drawing.Color.DimGray;
            this.lblPaymentWT.Image = ((System.Drawing.Image)(resources.GetObject("lblPaymentWT.Image")));
            this.lblPaymentWT.Location = new System.Drawing.Point(15, 172);
            this.lblPaymentWT.Name = "lblPaymentWT";
            this.lblPaymentWT.Size = new System.Drawing.Size(120, 14);
            this.lblPaymentWT.TabIndex = 5;
            this.lblPaymentWT.Text = "Payment Wage Type";
            this.lblPaymentWT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValuta
            // 
            this.lblValuta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValuta.ForeColor = System.Drawing.Color.DimGray;
            this.lblValuta.Image = ((System.Drawing.Image)(resources.GetObject("lblValuta.Image")));
            this.lblValuta.Location = new System.Drawing.Point(15, 142);
            this.lblValuta.Name = "lblValuta";
            this.lblValuta.Size = new System.Drawing.Size(120, 14);
            this.lblValuta.TabIndex = 1;
            this.lblValuta.Text = "Valuta";
            this.lblValuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpickValuta
            // 
            this.dpickValuta.AllowNull = false;
            appearance1.FontData.Name = "Tahoma";
            appearance1.FontData.SizeInPoints = 8.25F;
            this.dpickValuta.Appearance = appearance1;
            this.dpickValuta.AutoSize = false;
            this.dpickValuta.BackColor = System.Drawing.SystemColors.Window;
            this.dpickValuta.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dpickValuta.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dpickValuta.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Inset;
            this.dpickValuta.DateButtonAreaVisible = false;
            this.dpickValuta.DateSelectionType = Infragistics.Win.UltraWinSchedule.DateSelectionType.Simple;
            this.dpickValuta.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.FirstDayOnly;
            this.dpickValuta.Location = new System.Drawing.Point(135, 141);
            this.dpickValuta.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dpickValuta.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            appearance2.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dpickValuta.MonthPopupAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dpickValuta.MonthScrollButtonAppearance = appearance3;
            this.dpickValuta.Name = "dpickValuta";
            this.dpickValuta.NonAutoSizeHeight = 0;
            this.dpickValuta.OverrideFontSettings = false;
            this.dpickValuta.PrefToSave = "";
            this.dpickValuta.Size = new System.Drawing.Size(155, 14);
            this.dpickValuta.TabIndex = 2;
            this.dpickValuta.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dpickValuta.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(14, 15);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(385, 25);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Payment Order";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLineBottom
            // 
            this.pnlLineBottom.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlLineBottom.Location = new System.Drawing.Point(15, 390);
            this.pnlLineBottom.Name = "pnlLineBottom";
            this.pnlLineBottom.Size = new System.Drawing.Size(567, 3);
            this.pnlLineBottom.TabIndex = 25;
            // 
            // callarelLabelTitle1
            // 
            this.callarelLabelTitle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.callarelLabelTitle1.ForeColor = System.Drawing.Color.DimGray;
            this.callarelLabelTitle1.Location = new System.Drawing.Point(15, 247);
            this.callarelLabelTitle1.Name = "callarelLabelTitle1";
            this.callarelLabelTitle1.Size = new System.Drawing.Size(120, 14);
            this.callarelLabelTitle1.TabIndex = 23;
            this.callarelLabelTitle1.Text = "Financial institutes";
            this.callarelLabelTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPaymentWT
            // 
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbPaymentWT.Appearance = appearance4;
            this.cmbPaymentWT.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cmbPaymentWT.AutoSize = false;
            this.cmbPaymentWT.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbPaymentWT.Location = new System.Drawing.Point(135, 171);
            this.cmbPaymentWT.Name = "cmbPaymentWT";
            this.cmbPaymentWT.PrefToSave = "";
            this.cmbPaymentWT.SelectedValue = null;
            this.cmbPaymentWT.Size = new System.Drawing.Size(155, 14);
            this.cmbPaymentWT.SortStyle = Infragistics.Win.ValueListSortStyle.Descending;
            this.cmbPaymentWT.TabIndex = 6;
            this.cmbPaymentWT.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbPaymentWT.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // DevelopmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.cmbPaymentWT);
            this.Controls.Add(this.callarelLabelTitle1);
            this.Controls.Add(this.pnlLineBottom);
            this.Controls.Add(this.lblPaymentWT);
            this.Controls.Add(this.lblValuta);
            this.Controls.Add(this.dpickValuta);
            this.Controls.Add(this.lblHeader);
            this.Name = "DevelopmentControl";
            ((System.ComponentModel.ISupportInitialize)(this.dpickValuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentWT)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion constructor
    }
}
