/*
 * Sets up the dgridFAK grid's layout and builds the Accident tab, adding its labels, text boxes
 * and two grids with fixed positions, sizes and length limits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using CALLAREL.Data;
using CALLAREL.Library.Controls;
using CALLAREL.SalaryLogic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using CALLAREL.Library;


namespace CALLAREL.SalaryGUI.Master
{
	public partial class ContributionsControl
	{
		/// <summary>
		/// Label images are read by key from the resources stored for ContributionsControl.
		/// </summary>
		private void InitializeComponentPart2()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContributionsControl));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand14 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand16 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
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
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();

            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand12.Header.Appearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand13.Header.Appearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand14.Header.Appearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand15.Header.Appearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand16.Header.Appearance = appearance37;
            this.dgridFAK.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.dgridFAK.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            this.dgridFAK.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
            this.dgridFAK.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.dgridFAK.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.dgridFAK.DisplayLayout.BandsSerializer.Add(ultraGridBand14);
            this.dgridFAK.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
            this.dgridFAK.DisplayLayout.BandsSerializer.Add(ultraGridBand16);
            this.dgridFAK.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridFAK.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridFAK.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridFAK.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridFAK.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.dgridFAK.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridFAK.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.dgridFAK.DisplayLayout.MaxBandDepth = 5;
            this.dgridFAK.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridFAK.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridFAK.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridFAK.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.dgridFAK.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridFAK.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridFAK.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridFAK.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridFAK.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridFAK.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridFAK.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.dgridFAK.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridFAK.DisplayLayout.Override.CellAppearance = appearance44;
            this.dgridFAK.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridFAK.DisplayLayout.Override.CellPadding = 0;
            this.dgridFAK.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridFAK.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            this.dgridFAK.DisplayLayout.Override.FilterClearButtonAppearance = appearance45;
            this.dgridFAK.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.dgridFAK.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            this.dgridFAK.DisplayLayout.Override.FilterRowSelectorAppearance = appearance46;
            this.dgridFAK.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance47.BackColor = System.Drawing.SystemColors.Control;
            this.dgridFAK.DisplayLayout.Override.FixedHeaderAppearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridFAK.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance49.TextHAlignAsString = "Left";
            this.dgridFAK.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.dgridFAK.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridFAK.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridFAK.DisplayLayout.Override.MinRowHeight = 16;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.dgridFAK.DisplayLayout.Override.RowAppearance = appearance50;
            this.dgridFAK.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.AppearancesOnly;
            appearance51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridFAK.DisplayLayout.Override.RowSelectorAppearance = appearance51;
            appearance52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridFAK.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance52;
            this.dgridFAK.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.WindowsVistaExplorer;
            this.dgridFAK.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowNumbers;
            this.dgridFAK.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridFAK.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridFAK.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridFAK.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridFAK.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance53.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridFAK.DisplayLayout.Override.TemplateAddRowAppearance = appearance53;
            this.dgridFAK.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridFAK.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridFAK.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook3.Appearance = appearance55;
            this.dgridFAK.DisplayLayout.ScrollBarLook = scrollBarLook3;
            this.dgridFAK.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridFAK.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridFAK.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridFAK.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridFAK.HeadersHeigth = 0;
            this.dgridFAK.Location = new System.Drawing.Point(8, 171);
            this.dgridFAK.Name = "dgridFAK";
            this.dgridFAK.Size = new System.Drawing.Size(565, 183);
            this.dgridFAK.TabIndex = 31;
            this.dgridFAK.Text = "callarelDataGrid_Infragistics1";
            this.dgridFAK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;  		
			this.tabPageAccident.Controls.Add(this.tbxSuvaSubNumber);
			this.tabPageAccident.Controls.Add(this.tbxSUVACustomerID);
			this.tabPageAccident.Controls.Add(this.lblSUVACustomerID);
			this.tabPageAccident.Controls.Add(this.lblAccidentInsuranceTitle);
			this.tabPageAccident.Controls.Add(this.lblUVGInsuranceID);
			this.tabPageAccident.Controls.Add(this.tbxUVGInsuranceID);
			this.tabPageAccident.Controls.Add(this.lblUVGCustomerID);
			this.tabPageAccident.Controls.Add(this.tbxUVGCustomerID);
			this.tabPageAccident.Controls.Add(this.lblUVGContractID);
			this.tabPageAccident.Controls.Add(this.tbxUVGContractID);
			this.tabPageAccident.Controls.Add(this.lblUVGInsuranceName);
			this.tabPageAccident.Controls.Add(this.tbxUVGName);
			this.tabPageAccident.Controls.Add(this.tbxUVGAddressLine2);
			this.tabPageAccident.Controls.Add(this.lblUVGAddressLine1);
			this.tabPageAccident.Controls.Add(this.lblUVGAddressLine2);
			this.tabPageAccident.Controls.Add(this.lblUVGZipCity);
			this.tabPageAccident.Controls.Add(this.tbxUVGAddressLine1);
			this.tabPageAccident.Controls.Add(this.tbxUVGPostalCode);
			this.tabPageAccident.Controls.Add(this.tbxUVGCity);
			this.tabPageAccident.Controls.Add(this.lblUVGZContractID);
			this.tabPageAccident.Controls.Add(this.tbxUVGZContractID);
			this.tabPageAccident.Controls.Add(this.lblAddAccidentInsuranceTitle);
			this.tabPageAccident.Controls.Add(this.tbxUVGZCustomerID);
			this.tabPageAccident.Controls.Add(this.lblUVGZCustomerID);
			this.tabPageAccident.Controls.Add(this.tbxUVGZAddressLine2);
			this.tabPageAccident.Controls.Add(this.lblUVGZAddressLine2);
			this.tabPageAccident.Controls.Add(this.tbxUVGZAddressLine1);
			this.tabPageAccident.Controls.Add(this.tbxUVGZCity);
			this.tabPageAccident.Controls.Add(this.tbxUVGZPostalCode);
			this.tabPageAccident.Controls.Add(this.lblUVGZZipCity);
			this.tabPageAccident.Controls.Add(this.lblUVGZAddressLine1);
			this.tabPageAccident.Controls.Add(this.tbxUVGZName);
			this.tabPageAccident.Controls.Add(this.lblUVGZInsuranceName);
			this.tabPageAccident.Controls.Add(this.tbxUVGZInsuranceID);
			this.tabPageAccident.Controls.Add(this.lblUVGZInsuranceID);
			this.tabPageAccident.Controls.Add(this.dgridUVG);
			this.tabPageAccident.Controls.Add(this.dgridUVGZ);
			this.tabPageAccident.Location = new System.Drawing.Point(4, 22);
			this.tabPageAccident.Name = "tabPageAccident";
			this.tabPageAccident.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAccident.Size = new System.Drawing.Size(577, 360);
			this.tabPageAccident.TabIndex = 1;
			this.tabPageAccident.Text = "Accident";
			this.tabPageAccident.UseVisualStyleBackColor = true;
			appearance56.BackColor = System.Drawing.Color.White;
			appearance56.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance56.TextHAlignAsString = "Left";
			this.tbxSuvaSubNumber.Appearance = appearance56;
			this.tbxSuvaSubNumber.AutoSize = false;
			this.tbxSuvaSubNumber.BackColor = System.Drawing.Color.White;
			this.tbxSuvaSubNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxSuvaSubNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxSuvaSubNumber.Location = new System.Drawing.Point(538, 35);
			this.tbxSuvaSubNumber.Margin = new System.Windows.Forms.Padding(1);
			this.tbxSuvaSubNumber.MaxLength = 16;
			this.tbxSuvaSubNumber.Name = "tbxSuvaSubNumber";
			this.tbxSuvaSubNumber.PrefToSave = "";
			this.tbxSuvaSubNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxSuvaSubNumber.Size = new System.Drawing.Size(35, 14);
			this.tbxSuvaSubNumber.TabIndex = 14;
			this.tbxSuvaSubNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxSuvaSubNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// tbxSUVACustomerID
			// 
			appearance57.BackColor = System.Drawing.SystemColors.Window;
			appearance57.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			this.tbxSUVACustomerID.Appearance = appearance57;
			this.tbxSUVACustomerID.AutoSize = false;
			this.tbxSUVACustomerID.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxSUVACustomerID.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			this.tbxSUVACustomerID.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.tbxSUVACustomerID.Location = new System.Drawing.Point(418, 35);
			this.tbxSUVACustomerID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxSUVACustomerID.Name = "tbxSUVACustomerID";
			this.tbxSUVACustomerID.PrefToSave = "";
			this.tbxSUVACustomerID.PromptChar = ' ';
			this.tbxSUVACustomerID.Size = new System.Drawing.Size(117, 14);
			this.tbxSUVACustomerID.TabIndex = 13;
			this.tbxSUVACustomerID.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.tbxSUVACustomerID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblSUVACustomerID
			// 
			this.lblSUVACustomerID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblSUVACustomerID.ForeColor = System.Drawing.Color.DimGray;
			this.lblSUVACustomerID.Image = ((System.Drawing.Image)(resources.GetObject("lblSUVACustomerID.Image")));
			this.lblSUVACustomerID.Location = new System.Drawing.Point(298, 36);
			this.lblSUVACustomerID.Name = "lblSUVACustomerID";
			this.lblSUVACustomerID.Size = new System.Drawing.Size(120, 13);
			this.lblSUVACustomerID.TabIndex = 12;
			this.lblSUVACustomerID.Text = "SuvaCustomerID";
			this.lblSUVACustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAccidentInsuranceTitle
			// 
			this.lblAccidentInsuranceTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblAccidentInsuranceTitle.ForeColor = System.Drawing.Color.DimGray;
			this.lblAccidentInsuranceTitle.Location = new System.Drawing.Point(5, 5);
			this.lblAccidentInsuranceTitle.Name = "lblAccidentInsuranceTitle";
			this.lblAccidentInsuranceTitle.Size = new System.Drawing.Size(275, 15);
			this.lblAccidentInsuranceTitle.TabIndex = 0;
			this.lblAccidentInsuranceTitle.Text = "AccidentInsurance";
			this.lblAccidentInsuranceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUVGInsuranceID
			// 
			this.lblUVGInsuranceID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblUVGInsuranceID.ForeColor = System.Drawing.Color.DimGray;
			this.lblUVGInsuranceID.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGInsuranceID.Image")));
			this.lblUVGInsuranceID.Location = new System.Drawing.Point(298, 21);
			this.lblUVGInsuranceID.Name = "lblUVGInsuranceID";
			this.lblUVGInsuranceID.Size = new System.Drawing.Size(120, 13);
			this.lblUVGInsuranceID.TabIndex = 10;
			this.lblUVGInsuranceID.Text = "InsuranceID";
			this.lblUVGInsuranceID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxUVGInsuranceID
			// 
			appearance58.BackColor = System.Drawing.Color.White;
			appearance58.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance58.TextHAlignAsString = "Left";
			this.tbxUVGInsuranceID.Appearance = appearance58;
			this.tbxUVGInsuranceID.AutoSize = false;
			this.tbxUVGInsuranceID.BackColor = System.Drawing.Color.White;
			this.tbxUVGInsuranceID.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGInsuranceID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGInsuranceID.Location = new System.Drawing.Point(418, 20);
			this.tbxUVGInsuranceID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxUVGInsuranceID.Name = "tbxUVGInsuranceID";
			this.tbxUVGInsuranceID.PrefToSave = "";
			this.tbxUVGInsuranceID.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGInsuranceID.Size = new System.Drawing.Size(155, 14);
			this.tbxUVGInsuranceID.TabIndex = 11;
			this.tbxUVGInsuranceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGInsuranceID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblUVGCustomerID
			// 
			this.lblUVGCustomerID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblUVGCustomerID.ForeColor = System.Drawing.Color.DimGray;
			this.lblUVGCustomerID.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGCustomerID.Image")));
			this.lblUVGCustomerID.Location = new System.Drawing.Point(298, 51);
			this.lblUVGCustomerID.Name = "lblUVGCustomerID";
			this.lblUVGCustomerID.Size = new System.Drawing.Size(120, 13);
			this.lblUVGCustomerID.TabIndex = 15;
			this.lblUVGCustomerID.Text = "CustomerID";
			this.lblUVGCustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxUVGCustomerID
			// 
			appearance59.BackColor = System.Drawing.Color.White;
			appearance59.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance59.TextHAlignAsString = "Left";
			this.tbxUVGCustomerID.Appearance = appearance59;
			this.tbxUVGCustomerID.AutoSize = false;
			this.tbxUVGCustomerID.BackColor = System.Drawing.Color.White;
			this.tbxUVGCustomerID.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGCustomerID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGCustomerID.Location = new System.Drawing.Point(418, 50);
			this.tbxUVGCustomerID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxUVGCustomerID.Name = "tbxUVGCustomerID";
			this.tbxUVGCustomerID.PrefToSave = "";
			this.tbxUVGCustomerID.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGCustomerID.Size = new System.Drawing.Size(155, 14);
			this.tbxUVGCustomerID.TabIndex = 16;
			this.tbxUVGCustomerID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGCustomerID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblUVGContractID
			// 
			this.lblUVGContractID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblUVGContractID.ForeColor = System.Drawing.Color.DimGray;
			this.lblUVGContractID.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGContractID.Image")));
			this.lblUVGContractID.Location = new System.Drawing.Point(298, 66);
			this.lblUVGContractID.Name = "lblUVGContractID";
			this.lblUVGContractID.Size = new System.Drawing.Size(120, 13);
			this.lblUVGContractID.TabIndex = 17;
			this.lblUVGContractID.Text = "ContractID";
			this.lblUVGContractID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxUVGContractID
			// 
			appearance60.BackColor = System.Drawing.Color.White;
			appearance60.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance60.TextHAlignAsString = "Left";
			this.tbxUVGContractID.Appearance = appearance60;
			this.tbxUVGContractID.AutoSize = false;
			this.tbxUVGContractID.BackColor = System.Drawing.Color.White;
			this.tbxUVGContractID.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGContractID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGContractID.Location = new System.Drawing.Point(418, 65);
			this.tbxUVGContractID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxUVGContractID.Name = "tbxUVGContractID";
			this.tbxUVGContractID.PrefToSave = "";
			this.tbxUVGContractID.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGContractID.Size = new System.Drawing.Size(155, 14);
			this.tbxUVGContractID.TabIndex = 18;
			this.tbxUVGContractID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGContractID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblUVGInsuranceName
			// 
			this.lblUVGInsuranceName.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblUVGInsuranceName.ForeColor = System.Drawing.Color.DimGray;
			this.lblUVGInsuranceName.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGInsuranceName.Image")));
			this.lblUVGInsuranceName.Location = new System.Drawing.Point(5, 21);
			this.lblUVGInsuranceName.Name = "lblUVGInsuranceName";
			this.lblUVGInsuranceName.Size = new System.Drawing.Size(120, 13);
			this.lblUVGInsuranceName.TabIndex = 1;
			this.lblUVGInsuranceName.Text = "UVGInsuranceName";
			this.lblUVGInsuranceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxUVGName
			// 
			appearance61.BackColor = System.Drawing.Color.White;
			appearance61.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance61.TextHAlignAsString = "Left";
			this.tbxUVGName.Appearance = appearance61;
			this.tbxUVGName.AutoSize = false;
			this.tbxUVGName.BackColor = System.Drawing.Color.White;
			this.tbxUVGName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGName.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGName.Location = new System.Drawing.Point(125, 20);
			this.tbxUVGName.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxUVGName.Name = "tbxUVGName";
			this.tbxUVGName.PrefToSave = "";
			this.tbxUVGName.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGName.Size = new System.Drawing.Size(155, 14);
			this.tbxUVGName.TabIndex = 2;
			this.tbxUVGName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// tbxUVGAddressLine2
			// 
			appearance62.BackColor = System.Drawing.Color.White;
			appearance62.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance62.TextHAlignAsString = "Left";
			this.tbxUVGAddressLine2.Appearance = appearance62;
			this.tbxUVGAddressLine2.AutoSize = false;
			this.tbxUVGAddressLine2.BackColor = System.Drawing.Color.White;
			this.tbxUVGAddressLine2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGAddressLine2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGAddressLine2.Location = new System.Drawing.Point(125, 50);
			this.tbxUVGAddressLine2.Margin = new System.Windows.Forms.Padding(1);
			this.tbxUVGAddressLine2.MaxLength = 64;
			this.tbxUVGAddressLine2.Name = "tbxUVGAddressLine2";
			this.tbxUVGAddressLine2.PrefToSave = "";
			this.tbxUVGAddressLine2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGAddressLine2.Size = new System.Drawing.Size(155, 14);
			this.tbxUVGAddressLine2.TabIndex = 6;
			this.tbxUVGAddressLine2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGAddressLine2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblUVGAddressLine1
			// 
			this.lblUVGAddressLine1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblUVGAddressLine1.ForeColor = System.Drawing.Color.DimGray;
			this.lblUVGAddressLine1.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGAddressLine1.Image")));
			this.lblUVGAddressLine1.Location = new System.Drawing.Point(5, 36);
			this.lblUVGAddressLine1.Name = "lblUVGAddressLine1";
			this.lblUVGAddressLine1.Size = new System.Drawing.Size(120, 13);
			this.lblUVGAddressLine1.TabIndex = 3;
			this.lblUVGAddressLine1.Text = "AddressLine1";
			this.lblUVGAddressLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUVGAddressLine2
			// 
			this.lblUVGAddressLine2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblUVGAddressLine2.ForeColor = System.Drawing.Color.DimGray;
			this.lblUVGAddressLine2.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGAddressLine2.Image")));
			this.lblUVGAddressLine2.Location = new System.Drawing.Point(5, 51);
			this.lblUVGAddressLine2.Name = "lblUVGAddressLine2";
			this.lblUVGAddressLine2.Size = new System.Drawing.Size(120, 13);
			this.lblUVGAddressLine2.TabIndex = 5;
			this.lblUVGAddressLine2.Text = "AddressLine2";
			this.lblUVGAddressLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUVGZipCity
			// 
			this.lblUVGZipCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblUVGZipCity.ForeColor = System.Drawing.Color.DimGray;
			this.lblUVGZipCity.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGZipCity.Image")));
			this.lblUVGZipCity.Location = new System.Drawing.Point(5, 66);
			this.lblUVGZipCity.Name = "lblUVGZipCity";
			this.lblUVGZipCity.Size = new System.Drawing.Size(120, 13);
			this.lblUVGZipCity.TabIndex = 7;
			this.lblUVGZipCity.Text = "ZIP / City";
			this.lblUVGZipCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxUVGAddressLine1
			// 
			appearance63.BackColor = System.Drawing.Color.White;
			appearance63.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance63.TextHAlignAsString = "Left";
			this.tbxUVGAddressLine1.Appearance = appearance63;
			this.tbxUVGAddressLine1.AutoSize = false;
			this.tbxUVGAddressLine1.BackColor = System.Drawing.Color.White;
			this.tbxUVGAddressLine1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGAddressLine1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGAddressLine1.Location = new System.Drawing.Point(125, 35);
			this.tbxUVGAddressLine1.Margin = new System.Windows.Forms.Padding(1);
			this.tbxUVGAddressLine1.MaxLength = 64;
			this.tbxUVGAddressLine1.Name = "tbxUVGAddressLine1";
			this.tbxUVGAddressLine1.PrefToSave = "";
			this.tbxUVGAddressLine1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGAddressLine1.Size = new System.Drawing.Size(155, 14);
			this.tbxUVGAddressLine1.TabIndex = 4;
			this.tbxUVGAddressLine1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGAddressLine1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// tbxUVGPostalCode
			// 
			appearance64.BackColor = System.Drawing.Color.White;
			appearance64.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance64.TextHAlignAsString = "Left";
			this.tbxUVGPostalCode.Appearance = appearance64;
			this.tbxUVGPostalCode.AutoSize = false;
			this.tbxUVGPostalCode.BackColor = System.Drawing.Color.White;
			this.tbxUVGPostalCode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGPostalCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGPostalCode.Location = new System.Drawing.Point(125, 65);
			this.tbxUVGPostalCode.Margin = new System.Windows.Forms.Padding(1);
			this.tbxUVGPostalCode.MaxLength = 16;
			this.tbxUVGPostalCode.Name = "tbxUVGPostalCode";
			this.tbxUVGPostalCode.PrefToSave = "";
			this.tbxUVGPostalCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGPostalCode.Size = new System.Drawing.Size(40, 14);
			this.tbxUVGPostalCode.TabIndex = 8;
			this.tbxUVGPostalCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGPostalCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// tbxUVGCity
			// 
			appearance65.BackColor = System.Drawing.Color.White;
			appearance65.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance65.TextHAlignAsString = "Left";
			this.tbxUVGCity.Appearance = appearance65;
			this.tbxUVGCity.AutoSize = false;
			this.tbxUVGCity.BackColor = System.Drawing.Color.White;
			this.tbxUVGCity.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGCity.Location = new System.Drawing.Point(168, 65);
			this.tbxUVGCity.Margin = new System.Windows.Forms.Padding(1);
			this.tbxUVGCity.MaxLength = 48;
			this.tbxUVGCity.Name = "tbxUVGCity";
			this.tbxUVGCity.PrefToSave = "";
			this.tbxUVGCity.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGCity.Size = new System.Drawing.Size(112, 14);
			this.tbxUVGCity.TabIndex = 9;
			this.tbxUVGCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGCity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblUVGZContractID
			// 
			this.lblUVGZContractID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblUVGZContractID.ForeColor = System.Drawing.Color.DimGray;
			this.lblUVGZContractID.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGZContractID.Image")));
			this.lblUVGZContractID.Location = new System.Drawing.Point(298, 231);
			this.lblUVGZContractID.Name = "lblUVGZContractID";
			this.lblUVGZContractID.Size = new System.Drawing.Size(120, 13);
			this.lblUVGZContractID.TabIndex = 34;
			this.lblUVGZContractID.Text = "ContractID";
			this.lblUVGZContractID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxUVGZContractID
			// 
			appearance66.BackColor = System.Drawing.Color.White;
			appearance66.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance66.TextHAlignAsString = "Left";
			this.tbxUVGZContractID.Appearance = appearance66;
			this.tbxUVGZContractID.AutoSize = false;
			this.tbxUVGZContractID.BackColor = System.Drawing.Color.White;
			this.tbxUVGZContractID.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGZContractID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGZContractID.Location = new System.Drawing.Point(418, 230);
			this.tbxUVGZContractID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxUVGZContractID.Name = "tbxUVGZContractID";
			this.tbxUVGZContractID.PrefToSave = "";
			this.tbxUVGZContractID.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGZContractID.Size = new System.Drawing.Size(155, 14);
			this.tbxUVGZContractID.TabIndex = 35;
			this.tbxUVGZContractID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGZContractID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblAddAccidentInsuranceTitle
			// 
			this.lblAddAccidentInsuranceTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblAddAccidentInsuranceTitle.ForeColor = System.Drawing.Color.DimGray;
			this.lblAddAccidentInsuranceTitle.Location = new System.Drawing.Point(5, 185);
			this.lblAddAccidentInsuranceTitle.Name = "lblAddAccidentInsuranceTitle";
			this.lblAddAccidentInsuranceTitle.Size = new System.Drawing.Size(569, 14);
			this.lblAddAccidentInsuranceTitle.TabIndex = 20;
			this.lblAddAccidentInsuranceTitle.Text = "Add. AccidentInsurance";
			this.lblAddAccidentInsuranceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxUVGZCustomerID
			// 
			appearance67.BackColor = System.Drawing.Color.White;
			appearance67.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance67.TextHAlignAsString = "Left";
			this.tbxUVGZCustomerID.Appearance = appearance67;
			this.tbxUVGZCustomerID.AutoSize = false;
			this.tbxUVGZCustomerID.BackColor = System.Drawing.Color.White;
			this.tbxUVGZCustomerID.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGZCustomerID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGZCustomerID.Location = new System.Drawing.Point(418, 215);
			this.tbxUVGZCustomerID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxUVGZCustomerID.Name = "tbxUVGZCustomerID";
			this.tbxUVGZCustomerID.PrefToSave = "";
			this.tbxUVGZCustomerID.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGZCustomerID.Size = new System.Drawing.Size(155, 14);
			this.tbxUVGZCustomerID.TabIndex = 33;
			this.tbxUVGZCustomerID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGZCustomerID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblUVGZCustomerID
			// 
			this.lblUVGZCustomerID.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblUVGZCustomerID.ForeColor = System.Drawing.Color.DimGray;
			this.lblUVGZCustomerID.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGZCustomerID.Image")));
			this.lblUVGZCustomerID.Location = new System.Drawing.Point(298, 216);
			this.lblUVGZCustomerID.Name = "lblUVGZCustomerID";
			this.lblUVGZCustomerID.Size = new System.Drawing.Size(120, 14);
			this.lblUVGZCustomerID.TabIndex = 32;
			this.lblUVGZCustomerID.Text = "CustomerID";
			this.lblUVGZCustomerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxUVGZAddressLine2
			// 
			appearance68.BackColor = System.Drawing.Color.White;
			appearance68.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance68.TextHAlignAsString = "Left";
			this.tbxUVGZAddressLine2.Appearance = appearance68;
			this.tbxUVGZAddressLine2.AutoSize = false;
			this.tbxUVGZAddressLine2.BackColor = System.Drawing.Color.White;
			this.tbxUVGZAddressLine2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUVGZAddressLine2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUVGZAddressLine2.Location = new System.Drawing.Point(125, 230);
			this.tbxUVGZAddressLine2.Margin = new System.Windows.Forms.Padding(1);
			this.tbxUVGZAddressLine2.MaxLength = 64;
			this.tbxUVGZAddressLine2.Name = "tbxUVGZAddressLine2";
			this.tbxUVGZAddressLine2.PrefToSave = "";
			this.tbxUVGZAddressLine2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUVGZAddressLine2.Size = new System.Drawing.Size(155, 14);
			this.tbxUVGZAddressLine2.TabIndex = 26;
			this.tbxUVGZAddressLine2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUVGZAddressLine2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblUVGZAddressLine2
			// 
			this.lblUVGZAddressLine2.Font = new System.Drawing.Font("Tahoma", 8.25F);	
		}
		
        
	} // class
} // ns
