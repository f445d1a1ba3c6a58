using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using CALLAREL.Library.Controls;
using CALLAREL.SalaryLogic;
using CALLAREL.Constants;

namespace CALLAREL.SalaryGUI.Master
{
    partial class EmployeesControl
    {
        private void InitializeComponentPart5()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmployeesControl));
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
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand band2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand band3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand band4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand band13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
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
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            // 
            // cmbDepartment
            // 
            this.cmbDepartment.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbDepartment.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.cmbDepartment.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDepartment.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.cmbDepartment.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cmbDepartment.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.cmbDepartment.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbDepartment.DisplayLayout.MaxRowScrollRegions = 1;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbDepartment.DisplayLayout.Override.ActiveCellAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cmbDepartment.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.cmbDepartment.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbDepartment.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDepartment.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cmbDepartment.DisplayLayout.Override.CellAppearance = appearance7;
            this.cmbDepartment.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cmbDepartment.DisplayLayout.Override.CellPadding = 0;
            this.cmbDepartment.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            this.cmbDepartment.DisplayLayout.Override.FilterClearButtonAppearance = appearance8;
            this.cmbDepartment.DisplayLayout.Override.MinRowHeight = 16;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.cmbDepartment.DisplayLayout.Override.RowAppearance = appearance9;
            this.cmbDepartment.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.cmbDepartment.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.cmbDepartment.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.cmbDepartment.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.cmbDepartment.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbDepartment.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbDepartment.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.cmbDepartment.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.cmbDepartment.Location = new System.Drawing.Point(125, 45);
            this.cmbDepartment.Name = "cmbDepartment";
            this.cmbDepartment.PrefToSave = "";
            this.cmbDepartment.ShowDropDownSingleColumn = false;
            this.cmbDepartment.Size = new System.Drawing.Size(155, 14);
            this.cmbDepartment.TabIndex = 5;
            this.cmbDepartment.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbDepartment.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblDepartment
            // 
            this.lblDepartment.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDepartment.ForeColor = System.Drawing.Color.DimGray;
            this.lblDepartment.Image = ((System.Drawing.Image)(resources.GetObject("lblDepartment.Image")));
            this.lblDepartment.Location = new System.Drawing.Point(5, 46);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(120, 14);
            this.lblDepartment.TabIndex = 4;
            this.lblDepartment.Text = "Department";
            this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbWageForm
            // 
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbWageForm.Appearance = appearance10;
            this.cmbWageForm.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbWageForm.AutoSize = false;
            this.cmbWageForm.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance11.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance11.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbWageForm.ButtonAppearance = appearance11;
            this.cmbWageForm.Location = new System.Drawing.Point(415, 19);
            this.cmbWageForm.Name = "cmbWageForm";
            this.cmbWageForm.PrefToSave = "";
            this.cmbWageForm.SelectedValue = null;
            this.cmbWageForm.Size = new System.Drawing.Size(155, 14);
            this.cmbWageForm.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbWageForm.TabIndex = 20;
            this.cmbWageForm.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbWageForm.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbWageForm.ValueMember = "Key";
            // 
            // lblWageForm
            // 
            this.lblWageForm.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblWageForm.ForeColor = System.Drawing.Color.DimGray;
            this.lblWageForm.Image = ((System.Drawing.Image)(resources.GetObject("lblWageForm.Image")));
            this.lblWageForm.Location = new System.Drawing.Point(295, 20);
            this.lblWageForm.Name = "lblWageForm";
            this.lblWageForm.Size = new System.Drawing.Size(120, 14);
            this.lblWageForm.TabIndex = 19;
            this.lblWageForm.Text = "Wage form";
            this.lblWageForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbRequiredCapabilities
            // 
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbRequiredCapabilities.Appearance = appearance12;
            this.cmbRequiredCapabilities.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbRequiredCapabilities.AutoSize = false;
            this.cmbRequiredCapabilities.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance13.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance13.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbRequiredCapabilities.ButtonAppearance = appearance13;
            this.cmbRequiredCapabilities.Location = new System.Drawing.Point(415, 75);
            this.cmbRequiredCapabilities.Name = "cmbRequiredCapabilities";
            this.cmbRequiredCapabilities.PrefToSave = "";
            this.cmbRequiredCapabilities.SelectedValue = null;
            this.cmbRequiredCapabilities.Size = new System.Drawing.Size(155, 14);
            this.cmbRequiredCapabilities.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbRequiredCapabilities.TabIndex = 26;
            this.cmbRequiredCapabilities.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbRequiredCapabilities.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbRequiredCapabilities.ValueMember = "Key";
            // 
            // tbxRequiredCapabilities
            // 
            this.tbxRequiredCapabilities.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxRequiredCapabilities.ForeColor = System.Drawing.Color.DimGray;
            this.tbxRequiredCapabilities.Image = ((System.Drawing.Image)(resources.GetObject("tbxRequiredCapabilities.Image")));
            this.tbxRequiredCapabilities.Location = new System.Drawing.Point(295, 76);
            this.tbxRequiredCapabilities.Name = "tbxRequiredCapabilities";
            this.tbxRequiredCapabilities.Size = new System.Drawing.Size(120, 14);
            this.tbxRequiredCapabilities.TabIndex = 25;
            this.tbxRequiredCapabilities.Text = "Required capabilities";
            this.tbxRequiredCapabilities.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbEducationLevel
            // 
            appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbEducationLevel.Appearance = appearance14;
            this.cmbEducationLevel.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbEducationLevel.AutoSize = false;
            this.cmbEducationLevel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance15.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance15.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbEducationLevel.ButtonAppearance = appearance15;
            this.cmbEducationLevel.Location = new System.Drawing.Point(415, 99);
            this.cmbEducationLevel.Name = "cmbEducationLevel";
            this.cmbEducationLevel.PrefToSave = "";
            this.cmbEducationLevel.SelectedValue = null;
            this.cmbEducationLevel.Size = new System.Drawing.Size(155, 14);
            this.cmbEducationLevel.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbEducationLevel.TabIndex = 28;
            this.cmbEducationLevel.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbEducationLevel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbEducationLevel.ValueMember = "Key";
            // 
            // lblEducationLevel
            // 
            this.lblEducationLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblEducationLevel.ForeColor = System.Drawing.Color.DimGray;
            this.lblEducationLevel.Image = ((System.Drawing.Image)(resources.GetObject("lblEducationLevel.Image")));
            this.lblEducationLevel.Location = new System.Drawing.Point(295, 100);
            this.lblEducationLevel.Name = "lblEducationLevel";
            this.lblEducationLevel.Size = new System.Drawing.Size(120, 14);
            this.lblEducationLevel.TabIndex = 27;
            this.lblEducationLevel.Text = "Education level";
            this.lblEducationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxTrainee
            // 
            appearance16.ForeColor = System.Drawing.Color.DimGray;
            this.cbxTrainee.Appearance = appearance16;
            this.cbxTrainee.BackColor = System.Drawing.Color.Transparent;
            this.cbxTrainee.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbxTrainee.ForeColor = System.Drawing.Color.DimGray;
            this.cbxTrainee.Location = new System.Drawing.Point(298, 4);
            this.cbxTrainee.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxTrainee.Name = "cbxTrainee";
            this.cbxTrainee.PrefToSave = "";
            this.cbxTrainee.Size = new System.Drawing.Size(272, 15);
            this.cbxTrainee.TabIndex = 18;
            this.cbxTrainee.Text = "Trainee";
            this.cbxTrainee.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxTrainee.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblEvents
            // 
            this.lblEvents.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblEvents.ForeColor = System.Drawing.Color.DimGray;
            this.lblEvents.Location = new System.Drawing.Point(4, 237);
            this.lblEvents.Name = "lblEvents";
            this.lblEvents.Size = new System.Drawing.Size(566, 14);
            this.lblEvents.TabIndex = 31;
            this.lblEvents.Text = "Events";
            this.lblEvents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxEmployerNotes
            // 
            this.tbxEmployerNotes.AcceptsReturn = true;
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance17.TextHAlignAsString = "Left";
            this.tbxEmployerNotes.Appearance = appearance17;
            this.tbxEmployerNotes.AutoSize = false;
            this.tbxEmployerNotes.BackColor = System.Drawing.Color.White;
            this.tbxEmployerNotes.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxEmployerNotes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxEmployerNotes.Location = new System.Drawing.Point(6, 170);
            this.tbxEmployerNotes.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxEmployerNotes.Multiline = true;
            this.tbxEmployerNotes.Name = "tbxEmployerNotes";
            this.tbxEmployerNotes.PrefToSave = "";
            this.tbxEmployerNotes.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxEmployerNotes.Size = new System.Drawing.Size(564, 60);
            this.tbxEmployerNotes.TabIndex = 30;
            this.tbxEmployerNotes.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxEmployerNotes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmbWorkingCanton
            // 
            appearance18.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbWorkingCanton.Appearance = appearance18;
            this.cmbWorkingCanton.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbWorkingCanton.AutoSize = false;
            this.cmbWorkingCanton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance19.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance19.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbWorkingCanton.ButtonAppearance = appearance19;
            this.cmbWorkingCanton.Location = new System.Drawing.Point(125, 75);
            this.cmbWorkingCanton.Name = "cmbWorkingCanton";
            this.cmbWorkingCanton.PrefToSave = "";
            this.cmbWorkingCanton.SelectedValue = null;
            this.cmbWorkingCanton.Size = new System.Drawing.Size(155, 14);
            this.cmbWorkingCanton.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbWorkingCanton.TabIndex = 10;
            this.cmbWorkingCanton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbWorkingCanton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbWorkingCanton.ValueMember = "Key";
            // 
            // lblWorkingCanton
            // 
            this.lblWorkingCanton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblWorkingCanton.ForeColor = System.Drawing.Color.DimGray;
            this.lblWorkingCanton.Image = ((System.Drawing.Image)(resources.GetObject("lblWorkingCanton.Image")));
            this.lblWorkingCanton.Location = new System.Drawing.Point(5, 76);
            this.lblWorkingCanton.Name = "lblWorkingCanton";
            this.lblWorkingCanton.Size = new System.Drawing.Size(120, 14);
            this.lblWorkingCanton.TabIndex = 9;
            this.lblWorkingCanton.Text = "WorkingCanton";
            this.lblWorkingCanton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPercentage
            // 
            this.lblPercentage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPercentage.ForeColor = System.Drawing.Color.DimGray;
            this.lblPercentage.Location = new System.Drawing.Point(190, 99);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(18, 13);
            this.lblPercentage.TabIndex = 13;
            this.lblPercentage.Text = "%";
            this.lblPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxOccupationGrade
            // 
            this.tbxOccupationGrade.BackColor = System.Drawing.Color.White;
            this.tbxOccupationGrade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxOccupationGrade.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxOccupationGrade.format = "N0";
            this.tbxOccupationGrade.Location = new System.Drawing.Point(125, 99);
            this.tbxOccupationGrade.Margin = new System.Windows.Forms.Padding(1);
            this.tbxOccupationGrade.Name = "tbxOccupationGrade";
            this.tbxOccupationGrade.PrefToSave = "";
            this.tbxOccupationGrade.Size = new System.Drawing.Size(65, 14);
            this.tbxOccupationGrade.TabIndex = 12;
            this.tbxOccupationGrade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOccupationGrade
            // 
            this.lblOccupationGrade.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblOccupationGrade.ForeColor = System.Drawing.Color.DimGray;
            this.lblOccupationGrade.Image = ((System.Drawing.Image)(resources.GetObject("lblOccupationGrade.Image")));
            this.lblOccupationGrade.Location = new System.Drawing.Point(5, 100);
            this.lblOccupationGrade.Name = "lblOccupationGrade";
            this.lblOccupationGrade.Size = new System.Drawing.Size(120, 14);
            this.lblOccupationGrade.TabIndex = 11;
            this.lblOccupationGrade.Text = "Occupation grade";
            this.lblOccupationGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxRetireDate
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance20.TextHAlignAsString = "Left";
            this.tbxRetireDate.Appearance = appearance20;
            this.tbxRetireDate.AutoSize = false;
            this.tbxRetireDate.BackColor = System.Drawing.Color.White;
            this.tbxRetireDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxRetireDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxRetireDate.Location = new System.Drawing.Point(125, 19);
            this.tbxRetireDate.Margin = new System.Windows.Forms.Padding(1);
            this.tbxRetireDate.Name = "tbxRetireDate";
            this.tbxRetireDate.PrefToSave = "";
            this.tbxRetireDate.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxRetireDate.Size = new System.Drawing.Size(65, 14);
            this.tbxRetireDate.TabIndex = 3;
            this.tbxRetireDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxRetireDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblRetireDate
            // 
            this.lblRetireDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblRetireDate.ForeColor = System.Drawing.Color.DimGray;
            this.lblRetireDate.Image = ((System.Drawing.Image)(resources.GetObject("lblRetireDate.Image")));
            this.lblRetireDate.Location = new System.Drawing.Point(5, 20);
            this.lblRetireDate.Name = "lblRetireDate";
            this.lblRetireDate.Size = new System.Drawing.Size(120, 14);
            this.lblRetireDate.TabIndex = 2;
            this.lblRetireDate.Text = "Resignation date";
            this.lblRetireDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmployerNotes
            // 
            this.lblEmployerNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblEmployerNotes.ForeColor = System.Drawing.Color.DimGray;
            this.lblEmployerNotes.Location = new System.Drawing.Point(5, 155);
            this.lblEmployerNotes.Name = "lblEmployerNotes";
            this.lblEmployerNotes.Size = new System.Drawing.Size(275, 14);
            this.lblEmployerNotes.TabIndex = 29;
            this.lblEmployerNotes.Text = "Notes";
            this.lblEmployerNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxWorkplaceCity
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance21.TextHAlignAsString = "Left";
            this.tbxWorkplaceCity.Appearance = appearance21;
            this.tbxWorkplaceCity.AutoSize = false;
            this.tbxWorkplaceCity.BackColor = System.Drawing.Color.White;
            this.tbxWorkplaceCity.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxWorkplaceCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxWorkplaceCity.Location = new System.Drawing.Point(168, 60);
            this.tbxWorkplaceCity.Margin = new System.Windows.Forms.Padding(1);
            this.tbxWorkplaceCity.MaxLength = 64;
            this.tbxWorkplaceCity.Name = "tbxWorkplaceCity";
            this.tbxWorkplaceCity.PrefToSave = "";
            this.tbxWorkplaceCity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxWorkplaceCity.Size = new System.Drawing.Size(112, 14);
            this.tbxWorkplaceCity.TabIndex = 8;
            this.tbxWorkplaceCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxWorkplaceCity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPlaceOfWork
            // 
            this.lblPlaceOfWork.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPlaceOfWork.ForeColor = System.Drawing.Color.DimGray;
            this.lblPlaceOfWork.Image = ((System.Drawing.Image)(resources.GetObject("lblPlaceOfWork.Image")));
            this.lblPlaceOfWork.Location = new System.Drawing.Point(5, 61);
            this.lblPlaceOfWork.Name = "lblPlaceOfWork";
            this.lblPlaceOfWork.Size = new System.Drawing.Size(120, 14);
            this.lblPlaceOfWork.TabIndex = 6;
            this.lblPlaceOfWork.Text = "Place of work";
            this.lblPlaceOfWork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxEntryDate
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance22.TextHAlignAsString = "Left";
            this.tbxEntryDate.Appearance = appearance22;
            this.tbxEntryDate.AutoSize = false;
            this.tbxEntryDate.BackColor = System.Drawing.Color.White;
            this.tbxEntryDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxEntryDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxEntryDate.Location = new System.Drawing.Point(125, 4);
            this.tbxEntryDate.Margin = new System.Windows.Forms.Padding(1);
            this.tbxEntryDate.Name = "tbxEntryDate";
            this.tbxEntryDate.PrefToSave = "";
            this.tbxEntryDate.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxEntryDate.Size = new System.Drawing.Size(65, 14);
            this.tbxEntryDate.TabIndex = 1;
            this.tbxEntryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxEntryDate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblEntryDate
            // 
            this.lblEntryDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblEntryDate.ForeColor = System.Drawing.Color.DimGray;
            this.lblEntryDate.Image = ((System.Drawing.Image)(resources.GetObject("lblEntryDate.Image")));
            this.lblEntryDate.Location = new System.Drawing.Point(5, 5);
            this.lblEntryDate.Name = "lblEntryDate";
            this.lblEntryDate.Size = new System.Drawing.Size(120, 14);
            this.lblEntryDate.TabIndex = 0;
            this.lblEntryDate.Text = "Entry date";
            this.lblEntryDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgridEvents
            // 
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridEvents.DisplayLayout.Appearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band4.Header.Appearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band5.Header.Appearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band6.Header.Appearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band7.Header.Appearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            appearance28.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band8.Header.Appearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            appearance29.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band9.Header.Appearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band10.Header.Appearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band11.Header.Appearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band12.Header.Appearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band13.Header.Appearance = appearance33;
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band1);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band2);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band3);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band4);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band5);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band6);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band7);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band8);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band9);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band10);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band11);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band12);
            this.dgridEvents.DisplayLayout.BandsSerializer.Add(band13);
            this.dgridEvents.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridEvents.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridEvents.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridEvents.DisplayLayout.GroupByBox.Appearance = appearance34;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridEvents.DisplayLayout.GroupByBox.BandLabelAppearance = appearance35;
            this.dgridEvents.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance36.BackColor2 = System.Drawing.SystemColors.Control;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridEvents.DisplayLayout.GroupByBox.PromptAppearance = appearance36;
            this.dgridEvents.DisplayLayout.MaxBandDepth = 5;
            this.dgridEvents.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridEvents.DisplayLayout.MaxRowScrollRegions = 1;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridEvents.DisplayLayout.Override.ActiveCellAppearance = appearance37;
            appearance38.BackColor = System.Drawing.SystemColors.Highlight;
            appearance38.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridEvents.DisplayLayout.Override.ActiveRowAppearance = appearance38;
            this.dgridEvents.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridEvents.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridEvents.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEvents.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridEvents.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEvents.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridEvents.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            this.dgridEvents.DisplayLayout.Override.CardAreaAppearance = appearance39;
            appearance40.BorderColor = System.Drawing.Color.Silver;
            appearance40.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridEvents.DisplayLayout.Override.CellAppearance = appearance40;
            this.dgridEvents.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridEvents.DisplayLayout.Override.CellPadding = 0;
            this.dgridEvents.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridEvents.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance41.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEvents.DisplayLayout.Override.FilterClearButtonAppearance = appearance41;
            this.dgridEvents.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.dgridEvents.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance42.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEvents.DisplayLayout.Override.FilterRowSelectorAppearance = appearance42;
            this.dgridEvents.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEvents.DisplayLayout.Override.FixedHeaderAppearance = appearance43;
            appearance44.BackColor = System.Drawing.SystemColors.Control;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridEvents.DisplayLayout.Override.GroupByRowAppearance = appearance44;
            appearance45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance45.TextHAlignAsString = "Left";
            this.dgridEvents.DisplayLayout.Override.HeaderAppearance = appearance45;
            this.dgridEvents.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridEvents.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.dgridEvents.DisplayLayout.Override.MinRowHeight = 16;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            this.dgridEvents.DisplayLayout.Override.RowAppearance = appearance46;
            this.dgridEvents.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridEvents.DisplayLayout.Override.RowSelectorAppearance = appearance47;
            appearance48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridEvents.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance48;
            this.dgridEvents.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.dgridEvents.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridEvents.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEvents.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridEvents.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridEvents.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridEvents.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridEvents.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.dgridEvents.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridEvents.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridEvents.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook1.Appearance = appearance50;
            this.dgridEvents.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgridEvents.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridEvents.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridEvents.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridEvents.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridEvents.HeadersHeigth = 0;
            this.dgridEvents.Location = new System.Drawing.Point(8, 252);
            this.dgridEvents.Name = "dgridEvents";
            this.dgridEvents.Size = new System.Drawing.Size(562, 100);
            this.dgridEvents.TabIndex = 33;
            this.dgridEvents.Text = "callarelDataGrid_Infragistics1";
            this.dgridEvents.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // 
            // tabPageAccounting
            // 
            this.tabPageAccounting.Controls.Add(this.lblAccountDistribution);
            this.tabPageAccounting.Controls.Add(this.lblCostCenterDistribution);
            this.tabPageAccounting.Controls.Add(this.dgridCostCenter);
            this.tabPageAccounting.Controls.Add(this.dgridAccounts);
            this.tabPageAccounting.Location = new System.Drawing.Point(4, 22);
            this.tabPageAccounting.Name = "tabPageAccounting";
        }
    }
}
