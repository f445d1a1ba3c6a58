using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using CALLAREL.Library.Controls;
using System;
using System.Windows.Forms;

namespace CALLAREL.SalaryGUI.Master
{
    /// <summary>
    /// All windows controls of the EmployeesForm
    /// </summary>
    public partial class EmployeesControl : CALLARELDataDetailControl
    {
        /// <summary>
        /// Initializes detail controls (initializes and configures each control)
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesControl));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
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
            //
            // cmbCivilState
            //
            this.cmbCivilState.SelectedValue = null;
            this.cmbCivilState.Size = new System.Drawing.Size(155, 14);
            this.cmbCivilState.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbCivilState.TabIndex = ((int)(28));
            this.cmbCivilState.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCivilState.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbCivilState.ValueMember = "Key";
            //
            // cmbSex
            //
            appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbSex.Appearance = appearance9;
            this.cmbSex.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbSex.AutoSize = false;
            this.cmbSex.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance10.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbSex.ButtonAppearance = appearance10;
            this.cmbSex.Location = new System.Drawing.Point(415, 19);
            this.cmbSex.Name = "cmbSex";
            this.cmbSex.PrefToSave = "";
            this.cmbSex.SelectedValue = null;
            this.cmbSex.Size = new System.Drawing.Size(155, 14);
            this.cmbSex.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbSex.TabIndex = ((int)(26));
            this.cmbSex.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbSex.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbSex.ValueMember = "Key";
            //
            // cmbLanguage
            //
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbLanguage.Appearance = appearance1;
            this.cmbLanguage.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbLanguage.AutoSize = false;
            this.cmbLanguage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbLanguage.ButtonAppearance = appearance2;
            this.cmbLanguage.Location = new System.Drawing.Point(415, 134);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.PrefToSave = "";
            this.cmbLanguage.SelectedValue = null;
            this.cmbLanguage.Size = new System.Drawing.Size(155, 14);
            this.cmbLanguage.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbLanguage.TabIndex = ((int)(38));
            this.cmbLanguage.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbLanguage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbLanguage.ValueMember = "Key";
            //
            // pbxEmployee
            //
            this.pbxEmployee.BackColor = System.Drawing.Color.Transparent;
            this.pbxEmployee.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbxEmployee.BackgroundImage")));
            this.pbxEmployee.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbxEmployee.InitialImage = null;
            this.pbxEmployee.Location = new System.Drawing.Point(8, 269);
            this.pbxEmployee.Name = "pbxEmployee";
            this.pbxEmployee.Size = new System.Drawing.Size(85, 86);
            this.pbxEmployee.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxEmployee.TabIndex = 51;
            this.pbxEmployee.TabStop = false;
            //
            // tbxBVGnumber
            //
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance3.TextHAlignAsString = "Left";
            this.tbxBVGnumber.Appearance = appearance3;
            this.tbxBVGnumber.AutoSize = false;
            this.tbxBVGnumber.BackColor = System.Drawing.Color.White;
            this.tbxBVGnumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBVGnumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBVGnumber.Location = new System.Drawing.Point(415, 94);
            this.tbxBVGnumber.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxBVGnumber.MaxLength = 32;
            this.tbxBVGnumber.Name = "tbxBVGnumber";
            this.tbxBVGnumber.PrefToSave = "";
            this.tbxBVGnumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBVGnumber.Size = new System.Drawing.Size(155, 14);
            this.tbxBVGnumber.TabIndex = ((int)(34));
            this.tbxBVGnumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBVGnumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblBVGnumber
            //
            this.lblBVGnumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBVGnumber.ForeColor = System.Drawing.Color.DimGray;
            this.lblBVGnumber.Image = ((System.Drawing.Image)(resources.GetObject("lblBVGnumber.Image")));
            this.lblBVGnumber.Location = new System.Drawing.Point(295, 95);
            this.lblBVGnumber.Name = "lblBVGnumber";
            this.lblBVGnumber.Size = new System.Drawing.Size(120, 14);
            this.lblBVGnumber.TabIndex = 33;
            this.lblBVGnumber.Text = "Personal Precaution Nb";
            this.lblBVGnumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxSVNumber
            //
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxSVNumber.Appearance = appearance11;
            this.tbxSVNumber.AutoSize = false;
            this.tbxSVNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxSVNumber.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.tbxSVNumber.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.tbxSVNumber.Location = new System.Drawing.Point(415, 79);
            this.tbxSVNumber.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxSVNumber.Name = "tbxSVNumber";
            this.tbxSVNumber.PrefToSave = "";
            this.tbxSVNumber.PromptChar = ' ';
            this.tbxSVNumber.Size = new System.Drawing.Size(155, 14);
            this.tbxSVNumber.TabIndex = ((int)(32));
            this.tbxSVNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbxSVNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblSVnumber
            //
            this.lblSVnumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSVnumber.ForeColor = System.Drawing.Color.DimGray;
            this.lblSVnumber.Image = ((System.Drawing.Image)(resources.GetObject("lblSVnumber.Image")));
            this.lblSVnumber.Location = new System.Drawing.Point(295, 80);
            this.lblSVnumber.Name = "lblSVnumber";
            this.lblSVnumber.Size = new System.Drawing.Size(120, 14);
            this.lblSVnumber.TabIndex = 31;
            this.lblSVnumber.Text = "Social insurance Nb";
            this.lblSVnumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblAHVnumber
            //
            this.lblAHVnumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAHVnumber.ForeColor = System.Drawing.Color.DimGray;
            this.lblAHVnumber.Image = ((System.Drawing.Image)(resources.GetObject("lblAHVnumber.Image")));
            this.lblAHVnumber.Location = new System.Drawing.Point(295, 65);
            this.lblAHVnumber.Name = "lblAHVnumber";
            this.lblAHVnumber.Size = new System.Drawing.Size(120, 14);
            this.lblAHVnumber.TabIndex = 29;
            this.lblAHVnumber.Text = "Old Age insurance Nb";
            this.lblAHVnumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblChildren
            //
            this.lblChildren.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblChildren.ForeColor = System.Drawing.Color.DimGray;
            this.lblChildren.Location = new System.Drawing.Point(122, 257);
            this.lblChildren.Name = "lblChildren";
            this.lblChildren.Size = new System.Drawing.Size(448, 14);
            this.lblChildren.TabIndex = 47;
            this.lblChildren.Text = "Children";
            this.lblChildren.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblLanguage
            //
            this.lblLanguage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLanguage.ForeColor = System.Drawing.Color.DimGray;
            this.lblLanguage.Image = ((System.Drawing.Image)(resources.GetObject("lblLanguage.Image")));
            this.lblLanguage.Location = new System.Drawing.Point(295, 135);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(120, 14);
            this.lblLanguage.TabIndex = 37;
            this.lblLanguage.Text = "Language";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxEmail
            //
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance12.TextHAlignAsString = "Left";
            this.tbxEmail.Appearance = appearance12;
            this.tbxEmail.AutoSize = false;
            this.tbxEmail.BackColor = System.Drawing.Color.White;
            this.tbxEmail.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxEmail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxEmail.Location = new System.Drawing.Point(125, 164);
            this.tbxEmail.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxEmail.MaxLength = 64;
            this.tbxEmail.Name = "tbxEmail";
            this.tbxEmail.PrefToSave = "";
            this.tbxEmail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxEmail.Size = new System.Drawing.Size(155, 14);
            this.tbxEmail.TabIndex = ((int)(23));
            this.tbxEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxEmail.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblEmail
            //
            this.lblEmail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblEmail.ForeColor = System.Drawing.Color.DimGray;
            this.lblEmail.Image = ((System.Drawing.Image)(resources.GetObject("lblEmail.Image")));
            this.lblEmail.Location = new System.Drawing.Point(5, 165);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(120, 14);
            this.lblEmail.TabIndex = 22;
            this.lblEmail.Text = "E-mail";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxCellPhone
            //
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance13.TextHAlignAsString = "Left";
            this.tbxCellPhone.Appearance = appearance13;
            this.tbxCellPhone.AutoSize = false;
            this.tbxCellPhone.BackColor = System.Drawing.Color.White;
            this.tbxCellPhone.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxCellPhone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxCellPhone.Location = new System.Drawing.Point(125, 149);
            this.tbxCellPhone.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxCellPhone.MaxLength = 24;
            this.tbxCellPhone.Name = "tbxCellPhone";
            this.tbxCellPhone.PrefToSave = "";
            this.tbxCellPhone.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxCellPhone.Size = new System.Drawing.Size(155, 14);
            this.tbxCellPhone.TabIndex = ((int)(21));
            this.tbxCellPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxCellPhone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblCellPhone
            //
            this.lblCellPhone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCellPhone.ForeColor = System.Drawing.Color.DimGray;
            this.lblCellPhone.Image = ((System.Drawing.Image)(resources.GetObject("lblCellPhone.Image")));
            this.lblCellPhone.Location = new System.Drawing.Point(5, 150);
            this.lblCellPhone.Name = "lblCellPhone";
            this.lblCellPhone.Size = new System.Drawing.Size(120, 14);
            this.lblCellPhone.TabIndex = 20;
            this.lblCellPhone.Text = "Cell phone";
            this.lblCellPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxPhone
            //
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance14.TextHAlignAsString = "Left";
            this.tbxPhone.Appearance = appearance14;
            this.tbxPhone.AutoSize = false;
            this.tbxPhone.BackColor = System.Drawing.Color.White;
            this.tbxPhone.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPhone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxPhone.Location = new System.Drawing.Point(125, 134);
            this.tbxPhone.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxPhone.MaxLength = 24;
            this.tbxPhone.Name = "tbxPhone";
            this.tbxPhone.PrefToSave = "";
            this.tbxPhone.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxPhone.Size = new System.Drawing.Size(155, 14);
            this.tbxPhone.TabIndex = ((int)(19));
            this.tbxPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxPhone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblPhone
            //
            this.lblPhone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPhone.ForeColor = System.Drawing.Color.DimGray;
            this.lblPhone.Image = ((System.Drawing.Image)(resources.GetObject("lblPhone.Image")));
            this.lblPhone.Location = new System.Drawing.Point(5, 135);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(120, 14);
            this.lblPhone.TabIndex = 18;
            this.lblPhone.Text = "Phone";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblCivilState
            //
            this.lblCivilState.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCivilState.ForeColor = System.Drawing.Color.DimGray;
            this.lblCivilState.Image = ((System.Drawing.Image)(resources.GetObject("lblCivilState.Image")));
            this.lblCivilState.Location = new System.Drawing.Point(295, 35);
            this.lblCivilState.Name = "lblCivilState";
            this.lblCivilState.Size = new System.Drawing.Size(120, 14);
            this.lblCivilState.TabIndex = 27;
            this.lblCivilState.Text = "Civil state";
            this.lblCivilState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblSex
            //
            this.lblSex.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSex.ForeColor = System.Drawing.Color.DimGray;
            this.lblSex.Image = ((System.Drawing.Image)(resources.GetObject("lblSex.Image")));
            this.lblSex.Location = new System.Drawing.Point(296, 20);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(120, 14);
            this.lblSex.TabIndex = 25;
            this.lblSex.Text = "Sex";
            this.lblSex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxBirthday
            //
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance15.TextHAlignAsString = "Left";
            this.tbxBirthday.Appearance = appearance15;
            this.tbxBirthday.AutoSize = false;
            this.tbxBirthday.BackColor = System.Drawing.Color.White;
            this.tbxBirthday.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBirthday.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBirthday.Location = new System.Drawing.Point(415, 4);
            this.tbxBirthday.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxBirthday.Name = "tbxBirthday";
            this.tbxBirthday.PrefToSave = "";
            this.tbxBirthday.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBirthday.Size = new System.Drawing.Size(65, 14);
            this.tbxBirthday.TabIndex = ((int)(25));
            this.tbxBirthday.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBirthday.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblBirthday
            //
            this.lblBirthday.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBirthday.ForeColor = System.Drawing.Color.DimGray;
            this.lblBirthday.Image = ((System.Drawing.Image)(resources.GetObject("lblBirthday.Image")));
            this.lblBirthday.Location = new System.Drawing.Point(296, 5);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(120, 14);
            this.lblBirthday.TabIndex = 24;
            this.lblBirthday.Text = "Birthday";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblNationality
            //
            this.lblNationality.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblNationality.ForeColor = System.Drawing.Color.DimGray;
            this.lblNationality.Image = ((System.Drawing.Image)(resources.GetObject("lblNationality.Image")));
            this.lblNationality.Location = new System.Drawing.Point(295, 165);
            this.lblNationality.Name = "lblNationality";
            this.lblNationality.Size = new System.Drawing.Size(120, 14);
            this.lblNationality.TabIndex = 41;
            this.lblNationality.Text = "Nationality";
            this.lblNationality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxAddressLine5
            //
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance16.TextHAlignAsString = "Left";
            this.tbxAddressLine5.Appearance = appearance16;
            this.tbxAddressLine5.AutoSize = false;
            this.tbxAddressLine5.BackColor = System.Drawing.Color.White;
            this.tbxAddressLine5.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxAddressLine5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAddressLine5.Location = new System.Drawing.Point(125, 109);
            this.tbxAddressLine5.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxAddressLine5.MaxLength = 64;
            this.tbxAddressLine5.Name = "tbxAddressLine5";
            this.tbxAddressLine5.PrefToSave = "";
            this.tbxAddressLine5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxAddressLine5.Size = new System.Drawing.Size(155, 14);
            this.tbxAddressLine5.TabIndex = ((int)(17));
            this.tbxAddressLine5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxAddressLine5.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblAddressLine5
            //
            this.lblAddressLine5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAddressLine5.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddressLine5.Image = ((System.Drawing.Image)(resources.GetObject("lblAddressLine5.Image")));
            this.lblAddressLine5.Location = new System.Drawing.Point(5, 110);
            this.lblAddressLine5.Name = "lblAddressLine5";
            this.lblAddressLine5.Size = new System.Drawing.Size(120, 14);
            this.lblAddressLine5.TabIndex = 16;
            this.lblAddressLine5.Text = "5th address line";
            this.lblAddressLine5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxOrigin
            //
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance17.TextHAlignAsString = "Left";
            this.tbxOrigin.Appearance = appearance17;
            this.tbxOrigin.AutoSize = false;
            this.tbxOrigin.BackColor = System.Drawing.Color.White;
            this.tbxOrigin.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxOrigin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxOrigin.Location = new System.Drawing.Point(415, 149);
            this.tbxOrigin.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxOrigin.MaxLength = 64;
            this.tbxOrigin.Name = "tbxOrigin";
            this.tbxOrigin.PrefToSave = "";
            this.tbxOrigin.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxOrigin.Size = new System.Drawing.Size(155, 14);
            this.tbxOrigin.TabIndex = ((int)(40));
            this.tbxOrigin.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxOrigin.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblOrigin
            //
            this.lblOrigin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblOrigin.ForeColor = System.Drawing.Color.DimGray;
            this.lblOrigin.Image = ((System.Drawing.Image)(resources.GetObject("lblOrigin.Image")));
            this.lblOrigin.Location = new System.Drawing.Point(295, 150);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(120, 14);
            this.lblOrigin.TabIndex = 39;
            this.lblOrigin.Text = "Origin";
            this.lblOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxCity
            //
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance18.TextHAlignAsString = "Left";
            this.tbxCity.Appearance = appearance18;
            this.tbxCity.AutoSize = false;
            this.tbxCity.BackColor = System.Drawing.Color.White;
            this.tbxCity.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxCity.Location = new System.Drawing.Point(168, 94);
            this.tbxCity.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxCity.MaxLength = 48;
            this.tbxCity.Name = "tbxCity";
            this.tbxCity.PrefToSave = "";
            this.tbxCity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxCity.Size = new System.Drawing.Size(112, 14);
            this.tbxCity.TabIndex = ((int)(15));
            this.tbxCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxCity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // tbxZip
            //
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance19.TextHAlignAsString = "Left";
            this.tbxZip.Appearance = appearance19;
            this.tbxZip.AutoSize = false;
            this.tbxZip.BackColor = System.Drawing.Color.White;
            this.tbxZip.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxZip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxZip.Location = new System.Drawing.Point(125, 94);
            this.tbxZip.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxZip.MaxLength = 16;
            this.tbxZip.Name = "tbxZip";
            this.tbxZip.PrefToSave = "";
            this.tbxZip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxZip.Size = new System.Drawing.Size(40, 14);
            this.tbxZip.TabIndex = ((int)(14));
            this.tbxZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxZip.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblZipCity
            //
            this.lblZipCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblZipCity.ForeColor = System.Drawing.Color.DimGray;
            this.lblZipCity.Image = ((System.Drawing.Image)(resources.GetObject("lblZipCity.Image")));
            this.lblZipCity.Location = new System.Drawing.Point(5, 95);
            this.lblZipCity.Name = "lblZipCity";
            this.lblZipCity.Size = new System.Drawing.Size(120, 14);
            this.lblZipCity.TabIndex = 13;
            this.lblZipCity.Text = "ZIP / City";
            this.lblZipCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxAddressLine2
            //
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance20.TextHAlignAsString = "Left";
            this.tbxAddressLine2.Appearance = appearance20;
            this.tbxAddressLine2.AutoSize = false;
            this.tbxAddressLine2.BackColor = System.Drawing.Color.White;
            this.tbxAddressLine2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxAddressLine2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAddressLine2.Location = new System.Drawing.Point(125, 79);
            this.tbxAddressLine2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxAddressLine2.MaxLength = 64;
            this.tbxAddressLine2.Name = "tbxAddressLine2";
            this.tbxAddressLine2.PrefToSave = "";
            this.tbxAddressLine2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxAddressLine2.Size = new System.Drawing.Size(155, 14);
            this.tbxAddressLine2.TabIndex = ((int)(12));
            this.tbxAddressLine2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxAddressLine2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblAddressLine2
            //
            this.lblAddressLine2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAddressLine2.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddressLine2.Image = ((System.Drawing.Image)(resources.GetObject("lblAddressLine2.Image")));
            this.lblAddressLine2.Location = new System.Drawing.Point(5, 80);
            this.lblAddressLine2.Name = "lblAddressLine2";
            this.lblAddressLine2.Size = new System.Drawing.Size(120, 14);
            this.lblAddressLine2.TabIndex = 11;
            this.lblAddressLine2.Text = "Address Line 2";
            this.lblAddressLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxAddressLine1
            //
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance4.TextHAlignAsString = "Left";
            this.tbxAddressLine1.Appearance = appearance4;
            this.tbxAddressLine1.AutoSize = false;
            this.tbxAddressLine1.BackColor = System.Drawing.Color.White;
            this.tbxAddressLine1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxAddressLine1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAddressLine1.Location = new System.Drawing.Point(125, 64);
            this.tbxAddressLine1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxAddressLine1.MaxLength = 64;
            this.tbxAddressLine1.Name = "tbxAddressLine1";
            this.tbxAddressLine1.PrefToSave = "";
            this.tbxAddressLine1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxAddressLine1.Size = new System.Drawing.Size(155, 14);
            this.tbxAddressLine1.TabIndex = ((int)(10));
            this.tbxAddressLine1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxAddressLine1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblAddressLine1
            //
            this.lblAddressLine1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAddressLine1.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddressLine1.Image = ((System.Drawing.Image)(resources.GetObject("lblAddressLine1.Image")));
            this.lblAddressLine1.Location = new System.Drawing.Point(5, 65);
            this.lblAddressLine1.Name = "lblAddressLine1";
            this.lblAddressLine1.Size = new System.Drawing.Size(120, 14);
            this.lblAddressLine1.TabIndex = 9;
            this.lblAddressLine1.Text = "Address Line 1";
            this.lblAddressLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxLastName
            //
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance5.TextHAlignAsString = "Left";
            this.tbxLastName.Appearance = appearance5;
            this.tbxLastName.AutoSize = false;
            this.tbxLastName.BackColor = System.Drawing.Color.White;
            this.tbxLastName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxLastName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxLastName.Location = new System.Drawing.Point(125, 49);
            this.tbxLastName.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxLastName.MaxLength = 32;
            this.tbxLastName.Name = "tbxLastName";
            this.tbxLastName.PrefToSave = "";
            this.tbxLastName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxLastName.Size = new System.Drawing.Size(155, 14);
            this.tbxLastName.TabIndex = ((int)(8));
            this.tbxLastName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxLastName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblLastName
            //
            this.lblLastName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLastName.ForeColor = System.Drawing.Color.DimGray;
            this.lblLastName.Image = ((System.Drawing.Image)(resources.GetObject("lblLastName.Image")));
            this.lblLastName.Location = new System.Drawing.Point(5, 50);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(120, 14);
            this.lblLastName.TabIndex = 7;
            this.lblLastName.Text = "Last name";
            this.lblLastName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxFirstName
            //
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance6.TextHAlignAsString = "Left";
            this.tbxFirstName.Appearance = appearance6;
            this.tbxFirstName.AutoSize = false;
            this.tbxFirstName.BackColor = System.Drawing.Color.White;
            this.tbxFirstName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxFirstName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxFirstName.Location = new System.Drawing.Point(125, 34);
            this.tbxFirstName.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxFirstName.MaxLength = 32;
            this.tbxFirstName.Name = "tbxFirstName";
            this.tbxFirstName.PrefToSave = "";
            this.tbxFirstName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxFirstName.Size = new System.Drawing.Size(155, 14);
            this.tbxFirstName.TabIndex = ((int)(6));
            this.tbxFirstName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxFirstName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblFirstName
            //
            this.lblFirstName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFirstName.ForeColor = System.Drawing.Color.DimGray;
            this.lblFirstName.Image = ((System.Drawing.Image)(resources.GetObject("lblFirstName.Image")));
            this.lblFirstName.Location = new System.Drawing.Point(5, 35);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(120, 14);
            this.lblFirstName.TabIndex = 5;
            this.lblFirstName.Text = "First name";
            this.lblFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxTitle
            //
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance7.TextHAlignAsString = "Left";
            this.tbxTitle.Appearance = appearance7;
            this.tbxTitle.AutoSize = false;
            this.tbxTitle.BackColor = System.Drawing.Color.White;
            this.tbxTitle.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxTitle.Location = new System.Drawing.Point(125, 19);
            this.tbxTitle.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxTitle.MaxLength = 64;
            this.tbxTitle.Name = "tbxTitle";
            this.tbxTitle.PrefToSave = "";
            this.tbxTitle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxTitle.Size = new System.Drawing.Size(155, 14);
            this.tbxTitle.TabIndex = ((int)(4));
            this.tbxTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxTitle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblTitle
            //
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Image")));
            this.lblTitle.Location = new System.Drawing.Point(5, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(120, 14);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbxPersonalNumber
            //
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance8.TextHAlignAsString = "Left";
            this.tbxPersonalNumber.Appearance = appearance8;
            this.tbxPersonalNumber.AutoSize = false;
            this.tbxPersonalNumber.BackColor = System.Drawing.Color.White;
            this.tbxPersonalNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPersonalNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxPersonalNumber.Location = new System.Drawing.Point(125, 4);
            this.tbxPersonalNumber.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tbxPersonalNumber.MaxLength = 12;
            this.tbxPersonalNumber.Name = "tbxPersonalNumber";
            this.tbxPersonalNumber.PrefToSave = "";
            this.tbxPersonalNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxPersonalNumber.Size = new System.Drawing.Size(75, 14);
            this.tbxPersonalNumber.TabIndex = ((int)(1));
            this.tbxPersonalNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxPersonalNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // lblPersonalNumber
            //
            this.lblPersonalNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPersonalNumber.ForeColor = System.Drawing.Color.DimGray;
            this.lblPersonalNumber.Image = ((System.Drawing.Image)(resources.GetObject("lblPersonalNumber.Image")));
            this.lblPersonalNumber.Location = new System.Drawing.Point(5, 5);
            this.lblPersonalNumber.Name = "lblPersonalNumber";
            this.lblPersonalNumber.Size = new System.Drawing.Size(120, 14);
            this.lblPersonalNumber.TabIndex = 0;
            this.lblPersonalNumber.Text = "Personal Number";
            this.lblPersonalNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cbxSingleParent
            //
            appearance21.ForeColor = System.Drawing.Color.DimGray;
            this.cbxSingleParent.Appearance = appearance21;
            this.cbxSingleParent.BackColor = System.Drawing.Color.Transparent;
            this.cbxSingleParent.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbxSingleParent.ForeColor = System.Drawing.Color.DimGray;
            this.cbxSingleParent.Location = new System.Drawing.Point(125, 273);
            this.cbxSingleParent.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxSingleParent.Name = "cbxSingleParent";
            this.cbxSingleParent.PrefToSave = "";
            this.cbxSingleParent.Size = new System.Drawing.Size(445, 15);
            this.cbxSingleParent.TabIndex = ((int)(48));
            this.cbxSingleParent.Text = "Single parent";
            this.cbxSingleParent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxSingleParent.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // dgridChildren
            //
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridChildren.DisplayLayout.Appearance = appearance22;
        }
    }
}
