/*
 * A modal dialog that asks the user for a month of the start year and a free-text reason. The
 * constructor builds the month list, trims it to the allowed range, binds it to the month combobox
 * and preselects a month. The OK and Cancel buttons close the dialog through their DialogResult
 * values. The caller then reads SelectedDate and Reason. DateEnabled can lock the month choice.
 */
namespace CALLAREL.SalaryGUI.Master
{
    #region Using directives

    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using CALLAREL.Library;
    using CALLAREL.Library.Controls;
    using CALLAREL.Constants;

    #endregion Using directives

    /// <summary>
    /// EmployeesMessageForm.cs.
    /// </summary>
    public class EmployeesMessageForm : CALLARELForm
    {
        #region Constructor and Dispose

        /// <summary>
        /// Constructs EmployeesMessageForm.
        /// </summary>
        /// <param name="pDateSuggested">Date suggested.</param>
        /// <param name="pMinDate">Minimum date to see.</param>
        public EmployeesMessageForm(DateTime pDateSuggested, DateTime pMinDate)
        {
            // The designer sorts the months ascending; turning sorting off keeps them in calendar
            // order, which the trimming below relies on.
            InitializeComponent();
            cmbMonths.SortStyle = Infragistics.Win.ValueListSortStyle.None;
            // Clears the designer placeholder text so it never shows before a month is bound.
            cmbMonths.Text = string.Empty;
            // The dialog takes the shell window's caption rather than a title of its own.
            this.Text = Globals.ShellWindow.Text;
            // The picker and the month combobox share the same location and size, so hiding the
            // picker leaves only the combobox visible.
            dpickChangeDate.Hide();
            ArrayList listMonths = Months.GetMonthList();
            // Months before the minimum are dropped only when the minimum falls in the start year;
            // for any other year the full list stays.
            if (pMinDate.Year == Globals.Mandate.StartDate.Year)
            {
                // Removes the months before pMinDate's month, e.g. a minimum in April removes 3
                // entries, leaving April to December.
                listMonths.RemoveRange(0, pMinDate.Month - 1);
            }

            // The data source is bound before SelectedValue is set, because the value is matched
            // against the bound items.
            cmbMonths.DataSource = listMonths;

            // If the suggested month was trimmed away, the first remaining month is selected
            // instead.
            cmbMonths.SelectedValue = Math.Max(pDateSuggested.Month, pMinDate.Year == Globals.Mandate.StartDate.Year ? pMinDate.Month : 1).ToString();
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is not assigned in InitializeComponent, so this check keeps Dispose from
            // dereferencing null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Constructor and Dispose

        #region Properties
        /// <summary>
        /// Gets selected date.
        /// </summary>
        public DateTime SelectedDate
        {
            // The year always comes from the start date, whatever year pMinDate or the suggested
            // date had; e.g. month value "5" gives the 1st of May of that year.
            get { return new DateTime(Globals.Mandate.StartDate.Year, Convert.ToInt32(cmbMonths.SelectedValue), 1); }
        }

        /// <summary>
        /// Gets or sets message reason.
        /// </summary>
        public string Reason
        {
            // tbxReason is multiline and accepts Return, so the reason may contain line breaks.
            get { return this.tbxReason.Text; }
            set { this.tbxReason.Text = value; }
        }

        /// <summary>
        /// Gets or sets if Date Selector must be enabled.
        /// </summary>
        public bool DateEnabled
        {
            // Only the combobox is toggled. When it is disabled, SelectedDate returns the month
            // the constructor preselected.
            get { return this.cmbMonths.Enabled; }
            set { this.cmbMonths.Enabled = value; }
        }
        #endregion Properties

        #region Inizialitations and operations
        private void dpickChangeDate_ValueChanged(object sender, EventArgs e)
        {
            // The handler is detached while it changes the value itself, so it does not run again
            // on its own change.
            dpickChangeDate.ValueChanged -= new System.EventHandler(this.dpickChangeDate_ValueChanged);
            // The designer sets AllowNull to false on the picker, and this cast relies on that.
            DateTime d = (DateTime)dpickChangeDate.Value;
            // For example, the 17th of March is reset to the 1st of March. A value already on the
            // 1st takes the else branch.
            if (d.Day != 1)
            {
                // Any day is moved back to the 1st of its month, and the yellow colour shows the
                // date was adjusted.
                dpickChangeDate.Value = new DateTime(d.Year, d.Month, 1);
                dpickChangeDate.Appearance.BackColor = Color.Yellow;
            }
            else
            {
                // A later first-of-month value clears an earlier yellow. The adjusted value does
                // not do this itself, because the handler is detached while it is set.
                dpickChangeDate.Appearance.BackColor = Color.White;
            }

            // Reattached only after the adjustment, so later user changes are handled again.
            dpickChangeDate.ValueChanged += new System.EventHandler(this.dpickChangeDate_ValueChanged);
        }
        #endregion Inizialitations and operations

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesMessageForm));
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblMessageTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.lblInstructionMessage = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new CALLAREL.Library.Controls.CALLARELButton();
            this.dpickChangeDate = new CALLAREL.Library.Controls.CALLARELDatePicker();
            this.lblChangeDate = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxReason = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblReason = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.cmbMonths = new CALLAREL.Library.Controls.CALLARELCombobox();
            ((System.ComponentModel.ISupportInitialize)(this.dpickChangeDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonths)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(310, 174);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 287;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblMessageTitle
            // 
            this.lblMessageTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblMessageTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblMessageTitle.Location = new System.Drawing.Point(12, 9);
            this.lblMessageTitle.Name = "lblMessageTitle";
            this.lblMessageTitle.Size = new System.Drawing.Size(377, 14);
            this.lblMessageTitle.TabIndex = 286;
            this.lblMessageTitle.Text = "DatePicker";
            this.lblMessageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInstructionMessage
            // 
            this.lblInstructionMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblInstructionMessage.ForeColor = System.Drawing.Color.DimGray;
            this.lblInstructionMessage.Location = new System.Drawing.Point(12, 30);
            this.lblInstructionMessage.Name = "lblInstructionMessage";
            this.lblInstructionMessage.Size = new System.Drawing.Size(378, 42);
            this.lblInstructionMessage.TabIndex = 285;
            this.lblInstructionMessage.Text = "InstructionMessage";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Location = new System.Drawing.Point(15, 165);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 3);
            this.panel1.TabIndex = 284;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(219, 174);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 282;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // dpickChangeDate
            // 
            this.dpickChangeDate.AllowNull = false;
            appearance2.FontData.Name = "Tahoma";
            appearance2.FontData.SizeInPoints = 8.25F;
            this.dpickChangeDate.Appearance = appearance2;
            this.dpickChangeDate.AutoSize = false;
            this.dpickChangeDate.BackColor = System.Drawing.SystemColors.Window;
            this.dpickChangeDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickChangeDate.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickChangeDate.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dpickChangeDate.DateButtonAreaVisible = false;
            this.dpickChangeDate.DateSelectionType = Infragistics.Win.UltraWinSchedule.DateSelectionType.SingleDate;
            this.dpickChangeDate.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.MediumInvariant;
            this.dpickChangeDate.Location = new System.Drawing.Point(125, 75);
            this.dpickChangeDate.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dpickChangeDate.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dpickChangeDate.MonthPopupAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dpickChangeDate.MonthScrollButtonAppearance = appearance4;
            this.dpickChangeDate.Name = "dpickChangeDate";
            this.dpickChangeDate.NonAutoSizeHeight = 0;
            this.dpickChangeDate.OverrideFontSettings = false;
            this.dpickChangeDate.PrefToSave = string.Empty;
            this.dpickChangeDate.Size = new System.Drawing.Size(155, 14);
            this.dpickChangeDate.TabIndex = 288;
            this.dpickChangeDate.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dpickChangeDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblChangeDate
            // 
            this.lblChangeDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblChangeDate.ForeColor = System.Drawing.Color.DimGray;
            this.lblChangeDate.Location = new System.Drawing.Point(12, 76);
            this.lblChangeDate.Name = "lblChangeDate";
            this.lblChangeDate.Size = new System.Drawing.Size(120, 14);
            this.lblChangeDate.TabIndex = 289;
            this.lblChangeDate.Text = "Change date";
            this.lblChangeDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxReason
            // 
            this.tbxReason.AcceptsReturn = true;
            appearance.BackColor = System.Drawing.Color.White;
            appearance.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance.TextHAlignAsString = "Left";
            this.tbxReason.Appearance = appearance;
            this.tbxReason.AutoSize = false;
            this.tbxReason.BackColor = System.Drawing.Color.White;
            this.tbxReason.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxReason.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxReason.Location = new System.Drawing.Point(15, 111);
            this.tbxReason.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxReason.Multiline = true;
            this.tbxReason.Name = "tbxReason";
            this.tbxReason.PrefToSave = string.Empty;
            this.tbxReason.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxReason.Size = new System.Drawing.Size(374, 51);
            this.tbxReason.TabIndex = 290;
            this.tbxReason.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxReason.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblReason
            // 
            this.lblReason.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblReason.ForeColor = System.Drawing.Color.DimGray;
            this.lblReason.Location = new System.Drawing.Point(12, 96);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(263, 14);
            this.lblReason.TabIndex = 291;
            this.lblReason.Text = "Reason";
            this.lblReason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMonths
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance1.TextHAlignAsString = "Left";
            this.cmbMonths.Appearance = appearance1;
            this.cmbMonths.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbMonths.AutoSize = false;
            this.cmbMonths.BackColor = System.Drawing.Color.White;
            this.cmbMonths.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbMonths.Location = new System.Drawing.Point(125, 75);
            this.cmbMonths.Name = "cmbMonths";
            this.cmbMonths.PrefToSave = string.Empty;
            this.cmbMonths.SelectedValue = null;
            this.cmbMonths.Size = new System.Drawing.Size(155, 14);
            this.cmbMonths.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbMonths.TabIndex = 292;
            this.cmbMonths.Text = "I\'m hiding a datePicker";
            this.cmbMonths.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbMonths.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // EmployeesMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(407, 209);
            this.Controls.Add(this.cmbMonths);
            this.Controls.Add(this.tbxReason);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.dpickChangeDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMessageTitle);
            this.Controls.Add(this.lblInstructionMessage);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblChangeDate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EmployeesMessageForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dpickChangeDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonths)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Its DialogResult of Cancel closes the dialog without further code.
        /// </summary>
        private CALLARELButton btnCancel;
        private CALLARELLabelTitle lblMessageTitle;
        private CALLARELLabelNormal lblInstructionMessage;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Its DialogResult of OK closes the dialog, and the caller then reads SelectedDate and
        /// Reason.
        /// </summary>
        private CALLARELButton btnOK;
        #endregion

        private CALLARELDatePicker dpickChangeDate;
        private CALLARELLabel lblChangeDate;
        private CALLARELTextBox tbxReason;
        private CALLARELLabelTitle lblReason;
        /// <summary>
        /// Its selected value is a month number as a string, which SelectedDate converts with
        /// Convert.ToInt32.
        /// </summary>
        private CALLARELCombobox cmbMonths;
        private IContainer components;
    }
}
