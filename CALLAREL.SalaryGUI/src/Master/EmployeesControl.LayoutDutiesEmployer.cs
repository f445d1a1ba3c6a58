/*
 * Sets up part of the employee editor's layout: the children grid's bands and display options, the
 * Duties tab's code combos and labels, and the employer tab's controls.
 */
#pragma warning disable 1591

namespace CALLAREL.SalaryGUI.Master
{
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win;
    using CALLAREL.Library;
    using CALLAREL.Library.Controls;
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class EmployeesControl : CALLARELDataDetailControl
    {
        #region Private functions

        /// <summary>
        /// Every control it touches must already be constructed, because it only sets properties on
        /// them and adds them to the tab pages.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesControl));
            Infragistics.Win.UltraWinGrid.UltraGridBand band3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand band2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);

            Infragistics.Win.UltraWinGrid.UltraGridBand band1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand band16 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook6 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            appearance84.BackColor = System.Drawing.SystemColors.Control;
            appearance84.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            band16.Header.Appearance = appearance84;
            appearance87.BackColor = System.Drawing.SystemColors.Control;
            appearance87.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand1.Header.Appearance = appearance87;
            appearance88.BackColor = System.Drawing.SystemColors.Control;
            appearance88.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand2.Header.Appearance = appearance88;
            appearance89.BackColor = System.Drawing.SystemColors.Control;
            appearance89.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand3.Header.Appearance = appearance89;
            appearance90.BackColor = System.Drawing.SystemColors.Control;
            appearance90.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand4.Header.Appearance = appearance90;
            appearance91.BackColor = System.Drawing.SystemColors.Control;
            appearance91.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand5.Header.Appearance = appearance91;
            appearance92.BackColor = System.Drawing.SystemColors.Control;
            appearance92.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand6.Header.Appearance = appearance92;
            this.dgridChildren.DisplayLayout.BandsSerializer.Add(band3);
            this.dgridChildren.DisplayLayout.BandsSerializer.Add(band2);
            this.dgridChildren.DisplayLayout.BandsSerializer.Add(band1);
            this.dgridChildren.DisplayLayout.BandsSerializer.Add(band16);
            this.dgridChildren.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgridChildren.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgridChildren.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgridChildren.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.dgridChildren.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.dgridChildren.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.dgridChildren.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.dgridChildren.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridChildren.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance95.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance95.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance95.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance95.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridChildren.DisplayLayout.GroupByBox.Appearance = appearance95;
            appearance96.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridChildren.DisplayLayout.GroupByBox.BandLabelAppearance = appearance96;
            this.dgridChildren.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance97.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance97.BackColor2 = System.Drawing.SystemColors.Control;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance97.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridChildren.DisplayLayout.GroupByBox.PromptAppearance = appearance97;
            this.dgridChildren.DisplayLayout.MaxBandDepth = 5;
            this.dgridChildren.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridChildren.DisplayLayout.MaxRowScrollRegions = 1;
            appearance98.BackColor = System.Drawing.SystemColors.Window;
            appearance98.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridChildren.DisplayLayout.Override.ActiveCellAppearance = appearance98;
            appearance99.BackColor = System.Drawing.SystemColors.Highlight;
            appearance99.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridChildren.DisplayLayout.Override.ActiveRowAppearance = appearance99;
            this.dgridChildren.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgridChildren.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridChildren.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridChildren.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgridChildren.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridChildren.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridChildren.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance100.BackColor = System.Drawing.SystemColors.Window;
            this.dgridChildren.DisplayLayout.Override.CardAreaAppearance = appearance100;
            appearance101.BorderColor = System.Drawing.Color.Silver;
            appearance101.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.dgridChildren.DisplayLayout.Override.CellAppearance = appearance101;
            this.dgridChildren.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridChildren.DisplayLayout.Override.CellPadding = 0;
            this.dgridChildren.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridChildren.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance102.BackColor = System.Drawing.SystemColors.Control;
            this.dgridChildren.DisplayLayout.Override.FilterClearButtonAppearance = appearance102;
            this.dgridChildren.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.dgridChildren.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance103.BackColor = System.Drawing.SystemColors.Control;
            this.dgridChildren.DisplayLayout.Override.FilterRowSelectorAppearance = appearance103;
            this.dgridChildren.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance104.BackColor = System.Drawing.SystemColors.Control;
            this.dgridChildren.DisplayLayout.Override.FixedHeaderAppearance = appearance104;
            appearance105.BackColor = System.Drawing.SystemColors.Control;
            appearance105.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance105.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance105.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance105.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridChildren.DisplayLayout.Override.GroupByRowAppearance = appearance105;
            appearance106.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance106.TextHAlignAsString = "Left";
            this.dgridChildren.DisplayLayout.Override.HeaderAppearance = appearance106;
            this.dgridChildren.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridChildren.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridChildren.DisplayLayout.Override.MinRowHeight = 16;
            appearance107.BackColor = System.Drawing.SystemColors.Window;
            appearance107.BorderColor = System.Drawing.Color.Silver;
            this.dgridChildren.DisplayLayout.Override.RowAppearance = appearance107;
            this.dgridChildren.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance108.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridChildren.DisplayLayout.Override.RowSelectorAppearance = appearance108;
            appearance109.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridChildren.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance109;
            this.dgridChildren.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.dgridChildren.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridChildren.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridChildren.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridChildren.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridChildren.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridChildren.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance110.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridChildren.DisplayLayout.Override.TemplateAddRowAppearance = appearance110;
            this.dgridChildren.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridChildren.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridChildren.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance111.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook6.Appearance = appearance111;
            this.dgridChildren.DisplayLayout.ScrollBarLook = scrollBarLook6;
            this.dgridChildren.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.dgridChildren.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridChildren.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridChildren.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
            this.dgridChildren.HeadersHeigth = 0;
            this.dgridChildren.Location = new System.Drawing.Point(125, 289);
            this.dgridChildren.Name = "dgridChildren";
            this.dgridChildren.Size = new System.Drawing.Size(445, 63);
            this.dgridChildren.TabIndex = 50;
            this.dgridChildren.Text = "callarelDataGrid_Infragistics1";
            this.dgridChildren.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tabPageDuties
            // 
            this.tabPageDuties.Controls.Add(cmbUVGZcode2);
            this.tabPageDuties.Controls.Add(cmbUVGZcode1);
            this.tabPageDuties.Controls.Add(cmbKTGcode);
            this.tabPageDuties.Controls.Add(cmbResidencePermit);
            this.tabPageDuties.Controls.Add(lblResidencePermit);
            this.tabPageDuties.Controls.Add(lblUVGCat);
            this.tabPageDuties.Controls.Add(cmbALVcode);
            this.tabPageDuties.Controls.Add(cmbUVGcat);
            this.tabPageDuties.Controls.Add(cmbUVGcode);
            this.tabPageDuties.Controls.Add(cmbWithHoldCode);
            this.tabPageDuties.Controls.Add(cmbWithHoldCat);
            this.tabPageDuties.Controls.Add(cmbBVGcode);
            this.tabPageDuties.Controls.Add(cmbAHVcode);
            this.tabPageDuties.Controls.Add(lblALVcode);
            this.tabPageDuties.Controls.Add(lblWithHoldTax);
            this.tabPageDuties.Controls.Add(lblWithHoldCat);
            this.tabPageDuties.Controls.Add(lblKTGCode);
            this.tabPageDuties.Controls.Add(lblBVGcode);
            this.tabPageDuties.Controls.Add(lblUVGZcode2);
            this.tabPageDuties.Controls.Add(lblUVGZcode1);
            this.tabPageDuties.Controls.Add(lblAHVcode);
            this.tabPageDuties.Controls.Add(lblUVGcode);
            this.tabPageDuties.Location = new System.Drawing.Point(4, 22);
            this.tabPageDuties.Name = "tabPageDuties";
            this.tabPageDuties.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDuties.Size = new System.Drawing.Size(577, 360);
            this.tabPageDuties.TabIndex = 1;
            this.tabPageDuties.Text = "Duties";
            this.tabPageDuties.UseVisualStyleBackColor = true;
            // 
            // cmbUVGZcode2
            // 
            appearance112.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbUVGZcode2.Appearance = appearance112;
            this.cmbUVGZcode2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbUVGZcode2.AutoSize = false;
            this.cmbUVGZcode2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance113.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance113.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbUVGZcode2.ButtonAppearance = appearance113;
            this.cmbUVGZcode2.Enabled = false;
            this.cmbUVGZcode2.Location = new System.Drawing.Point(415, 49);
            this.cmbUVGZcode2.Name = "cmbUVGZcode2";
            this.cmbUVGZcode2.PrefToSave = "";
            this.cmbUVGZcode2.SelectedValue = null;
            this.cmbUVGZcode2.Size = new System.Drawing.Size(155, 14);
            this.cmbUVGZcode2.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbUVGZcode2.TabIndex = 15;
            this.cmbUVGZcode2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbUVGZcode2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbUVGZcode2.ValueMember = "Key";
            // 
            // cmbUVGZcode1
            // 
            appearance114.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbUVGZcode1.Appearance = appearance114;
            this.cmbUVGZcode1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbUVGZcode1.AutoSize = false;
            this.cmbUVGZcode1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance115.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance115.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbUVGZcode1.ButtonAppearance = appearance115;
            this.cmbUVGZcode1.Enabled = false;
            this.cmbUVGZcode1.Location = new System.Drawing.Point(415, 34);
            this.cmbUVGZcode1.Name = "cmbUVGZcode1";
            this.cmbUVGZcode1.PrefToSave = "";
            this.cmbUVGZcode1.SelectedValue = null;
            this.cmbUVGZcode1.Size = new System.Drawing.Size(155, 14);
            this.cmbUVGZcode1.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbUVGZcode1.TabIndex = 13;
            this.cmbUVGZcode1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbUVGZcode1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbUVGZcode1.ValueMember = "Key";
            // 
            // cmbKTGcode
            // 
            appearance116.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbKTGcode.Appearance = appearance116;
            this.cmbKTGcode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbKTGcode.AutoSize = false;
            this.cmbKTGcode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance117.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance117.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbKTGcode.ButtonAppearance = appearance117;
            this.cmbKTGcode.Enabled = false;
            this.cmbKTGcode.Location = new System.Drawing.Point(125, 49);
            this.cmbKTGcode.Name = "cmbKTGcode";
            this.cmbKTGcode.PrefToSave = "";
            this.cmbKTGcode.SelectedValue = null;
            this.cmbKTGcode.Size = new System.Drawing.Size(155, 14);
            this.cmbKTGcode.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbKTGcode.TabIndex = 7;
            this.cmbKTGcode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbKTGcode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbKTGcode.ValueMember = "Key";
            // 
            // cmbResidencePermit
            // 
            appearance118.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbResidencePermit.Appearance = appearance118;
            this.cmbResidencePermit.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbResidencePermit.AutoSize = false;
            this.cmbResidencePermit.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance119.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance119.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbResidencePermit.ButtonAppearance = appearance119;
            this.cmbResidencePermit.Location = new System.Drawing.Point(125, 74);
            this.cmbResidencePermit.Name = "cmbResidencePermit";
            this.cmbResidencePermit.PrefToSave = "";
            this.cmbResidencePermit.SelectedValue = null;
            this.cmbResidencePermit.Size = new System.Drawing.Size(155, 14);
            this.cmbResidencePermit.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbResidencePermit.TabIndex = 17;
            this.cmbResidencePermit.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbResidencePermit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbResidencePermit.ValueMember = "Key";
            // 
            // lblResidencePermit
            // 
            this.lblResidencePermit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblResidencePermit.ForeColor = System.Drawing.Color.DimGray;
            this.lblResidencePermit.Image = ((System.Drawing.Image)(resources.GetObject("lblResidencePermit.Image")));
            this.lblResidencePermit.Location = new System.Drawing.Point(5, 75);
            this.lblResidencePermit.Name = "lblResidencePermit";
            this.lblResidencePermit.Size = new System.Drawing.Size(120, 14);
            this.lblResidencePermit.TabIndex = 16;
            this.lblResidencePermit.Text = "Residence Permit";
            this.lblResidencePermit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUVGCat
            // 
            this.lblUVGCat.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblUVGCat.ForeColor = System.Drawing.Color.DimGray;
            this.lblUVGCat.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGCat.Image")));
            this.lblUVGCat.Location = new System.Drawing.Point(295, 5);
            this.lblUVGCat.Name = "lblUVGCat";
            this.lblUVGCat.Size = new System.Drawing.Size(120, 14);
            this.lblUVGCat.TabIndex = 8;
            this.lblUVGCat.Text = "UVG category";
            this.lblUVGCat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbALVcode
            // 
            appearance120.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbALVcode.Appearance = appearance120;
            this.cmbALVcode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbALVcode.AutoSize = false;
            this.cmbALVcode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance121.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance121.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbALVcode.ButtonAppearance = appearance121;
            this.cmbALVcode.Location = new System.Drawing.Point(125, 19);
            this.cmbALVcode.Name = "cmbALVcode";
            this.cmbALVcode.PrefToSave = "";
            this.cmbALVcode.SelectedValue = null;
            this.cmbALVcode.Size = new System.Drawing.Size(155, 14);
            this.cmbALVcode.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbALVcode.TabIndex = 3;
            this.cmbALVcode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbALVcode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmbUVGcat
            // 
            appearance122.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbUVGcat.Appearance = appearance122;
            this.cmbUVGcat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbUVGcat.AutoSize = false;
            this.cmbUVGcat.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance123.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance123.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbUVGcat.ButtonAppearance = appearance123;
            this.cmbUVGcat.Location = new System.Drawing.Point(415, 4);
            this.cmbUVGcat.Name = "cmbUVGcat";
            this.cmbUVGcat.PrefToSave = "";
            this.cmbUVGcat.SelectedValue = null;
            this.cmbUVGcat.Size = new System.Drawing.Size(155, 14);
            this.cmbUVGcat.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbUVGcat.TabIndex = 9;
            this.cmbUVGcat.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbUVGcat.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbUVGcat.ValueMember = "Key";
            // 
            // cmbUVGcode
            // 
            appearance124.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbUVGcode.Appearance = appearance124;
            this.cmbUVGcode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbUVGcode.AutoSize = false;
            this.cmbUVGcode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance125.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance125.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbUVGcode.ButtonAppearance = appearance125;
            this.cmbUVGcode.Location = new System.Drawing.Point(415, 19);
            this.cmbUVGcode.Name = "cmbUVGcode";
            this.cmbUVGcode.PrefToSave = "";
            this.cmbUVGcode.SelectedValue = null;
            this.cmbUVGcode.Size = new System.Drawing.Size(155, 14);
            this.cmbUVGcode.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbUVGcode.TabIndex = 11;
            this.cmbUVGcode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbUVGcode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbUVGcode.ValueMember = "Key";
            // 
            // cmbWithHoldCode
            // 
            appearance126.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbWithHoldCode.Appearance = appearance126;
            this.cmbWithHoldCode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbWithHoldCode.AutoSize = false;
            this.cmbWithHoldCode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance127.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance127.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbWithHoldCode.ButtonAppearance = appearance127;
            this.cmbWithHoldCode.Location = new System.Drawing.Point(125, 104);
            this.cmbWithHoldCode.Name = "cmbWithHoldCode";
            this.cmbWithHoldCode.PrefToSave = "";
            this.cmbWithHoldCode.SelectedValue = null;
            this.cmbWithHoldCode.Size = new System.Drawing.Size(155, 14);
            this.cmbWithHoldCode.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbWithHoldCode.TabIndex = 21;
            this.cmbWithHoldCode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbWithHoldCode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbWithHoldCode.ValueMember = "Key";
            // 
            // cmbWithHoldCat
            // 
            appearance128.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbWithHoldCat.Appearance = appearance128;
            this.cmbWithHoldCat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbWithHoldCat.AutoSize = false;
            this.cmbWithHoldCat.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance129.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance129.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbWithHoldCat.ButtonAppearance = appearance129;
            this.cmbWithHoldCat.Location = new System.Drawing.Point(125, 89);
            this.cmbWithHoldCat.Name = "cmbWithHoldCat";
            this.cmbWithHoldCat.PrefToSave = "";
            this.cmbWithHoldCat.SelectedValue = null;
            this.cmbWithHoldCat.Size = new System.Drawing.Size(155, 14);
            this.cmbWithHoldCat.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbWithHoldCat.TabIndex = 19;
            this.cmbWithHoldCat.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbWithHoldCat.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbWithHoldCat.ValueMember = "Key";
            // 
            // cmbBVGcode
            // 
            appearance130.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbBVGcode.Appearance = appearance130;
            this.cmbBVGcode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbBVGcode.AutoSize = false;
            this.cmbBVGcode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance131.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance131.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbBVGcode.ButtonAppearance = appearance131;
            this.cmbBVGcode.Enabled = false;
            this.cmbBVGcode.Location = new System.Drawing.Point(125, 34);
            this.cmbBVGcode.Name = "cmbBVGcode";
            this.cmbBVGcode.PrefToSave = "";
            this.cmbBVGcode.SelectedValue = null;
            this.cmbBVGcode.Size = new System.Drawing.Size(155, 14);
            this.cmbBVGcode.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbBVGcode.TabIndex = 5;
            this.cmbBVGcode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbBVGcode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbBVGcode.ValueMember = "Key";
            // 
            // cmbAHVcode
            // 
            appearance132.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbAHVcode.Appearance = appearance132;
            this.cmbAHVcode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbAHVcode.AutoSize = false;
            this.cmbAHVcode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance133.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance133.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbAHVcode.ButtonAppearance = appearance133;
            this.cmbAHVcode.Location = new System.Drawing.Point(125, 4);
            this.cmbAHVcode.Name = "cmbAHVcode";
            this.cmbAHVcode.PrefToSave = "";
            this.cmbAHVcode.SelectedValue = null;
            this.cmbAHVcode.Size = new System.Drawing.Size(155, 14);
            this.cmbAHVcode.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbAHVcode.TabIndex = 1;
            this.cmbAHVcode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbAHVcode.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbAHVcode.ValueMember = "Key";
            // 
            // lblALVcode
            // 
            this.lblALVcode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblALVcode.ForeColor = System.Drawing.Color.DimGray;
            this.lblALVcode.Image = ((System.Drawing.Image)(resources.GetObject("lblALVcode.Image")));
            this.lblALVcode.Location = new System.Drawing.Point(5, 20);
            this.lblALVcode.Name = "lblALVcode";
            this.lblALVcode.Size = new System.Drawing.Size(120, 14);
            this.lblALVcode.TabIndex = 3;
            this.lblALVcode.Text = "Unemploym. ins. code";
            this.lblALVcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWithHoldTax
            // 
            this.lblWithHoldTax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblWithHoldTax.ForeColor = System.Drawing.Color.DimGray;
            this.lblWithHoldTax.Image = ((System.Drawing.Image)(resources.GetObject("lblWithHoldTax.Image")));
            this.lblWithHoldTax.Location = new System.Drawing.Point(5, 105);
            this.lblWithHoldTax.Name = "lblWithHoldTax";
            this.lblWithHoldTax.Size = new System.Drawing.Size(120, 14);
            this.lblWithHoldTax.TabIndex = 20;
            this.lblWithHoldTax.Text = "Withholding tax code";
            this.lblWithHoldTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWithHoldCat
            // 
            this.lblWithHoldCat.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblWithHoldCat.ForeColor = System.Drawing.Color.DimGray;
            this.lblWithHoldCat.Image = ((System.Drawing.Image)(resources.GetObject("lblWithHoldCat.Image")));
            this.lblWithHoldCat.Location = new System.Drawing.Point(5, 90);
            this.lblWithHoldCat.Name = "lblWithHoldCat";
            this.lblWithHoldCat.Size = new System.Drawing.Size(120, 14);
            this.lblWithHoldCat.TabIndex = 18;
            this.lblWithHoldCat.Text = "Withholding category";
            this.lblWithHoldCat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKTGCode
            // 
            this.lblKTGCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblKTGCode.ForeColor = System.Drawing.Color.DimGray;
            this.lblKTGCode.Image = ((System.Drawing.Image)(resources.GetObject("lblKTGCode.Image")));
            this.lblKTGCode.Location = new System.Drawing.Point(5, 50);
            this.lblKTGCode.Name = "lblKTGCode";
            this.lblKTGCode.Size = new System.Drawing.Size(120, 14);
            this.lblKTGCode.TabIndex = 6;
            this.lblKTGCode.Text = "KTGCode";
            this.lblKTGCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBVGcode
            // 
            this.lblBVGcode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBVGcode.ForeColor = System.Drawing.Color.DimGray;
            this.lblBVGcode.Image = ((System.Drawing.Image)(resources.GetObject("lblBVGcode.Image")));
            this.lblBVGcode.Location = new System.Drawing.Point(5, 35);
            this.lblBVGcode.Name = "lblBVGcode";
            this.lblBVGcode.Size = new System.Drawing.Size(120, 14);
            this.lblBVGcode.TabIndex = 5;
            this.lblBVGcode.Text = "Pers. precaution code";
            this.lblBVGcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUVGZcode2
            // 
            this.lblUVGZcode2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblUVGZcode2.ForeColor = System.Drawing.Color.DimGray;
            this.lblUVGZcode2.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGZcode2.Image")));
            this.lblUVGZcode2.Location = new System.Drawing.Point(295, 50);
            this.lblUVGZcode2.Name = "lblUVGZcode2";
            this.lblUVGZcode2.Size = new System.Drawing.Size(120, 14);
            this.lblUVGZcode2.TabIndex = 14;
            this.lblUVGZcode2.Text = "Accident ins. add 2";
            this.lblUVGZcode2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUVGZcode1
            // 
            this.lblUVGZcode1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblUVGZcode1.ForeColor = System.Drawing.Color.DimGray;
            this.lblUVGZcode1.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGZcode1.Image")));
            this.lblUVGZcode1.Location = new System.Drawing.Point(295, 35);
            this.lblUVGZcode1.Name = "lblUVGZcode1";
            this.lblUVGZcode1.Size = new System.Drawing.Size(120, 14);
            this.lblUVGZcode1.TabIndex = 12;
            this.lblUVGZcode1.Text = "Accident ins. add 1";
            this.lblUVGZcode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAHVcode
            // 
            this.lblAHVcode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAHVcode.ForeColor = System.Drawing.Color.DimGray;
            this.lblAHVcode.Image = ((System.Drawing.Image)(resources.GetObject("lblAHVcode.Image")));
            this.lblAHVcode.Location = new System.Drawing.Point(5, 5);
            this.lblAHVcode.Name = "lblAHVcode";
            this.lblAHVcode.Size = new System.Drawing.Size(120, 14);
            this.lblAHVcode.TabIndex = 0;
            this.lblAHVcode.Text = "Old Age insurance code";
            this.lblAHVcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUVGcode
            // 
            this.lblUVGcode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblUVGcode.ForeColor = System.Drawing.Color.DimGray;
            this.lblUVGcode.Image = ((System.Drawing.Image)(resources.GetObject("lblUVGcode.Image")));
            this.lblUVGcode.Location = new System.Drawing.Point(295, 20);
            this.lblUVGcode.Name = "lblUVGcode";
            this.lblUVGcode.Size = new System.Drawing.Size(120, 14);
            this.lblUVGcode.TabIndex = 10;
            this.lblUVGcode.Text = "UVG code";
            this.lblUVGcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabpageEmployer
            // 
            this.tabpageEmployer.Controls.Add(this.tbxWorkplaceZip);
            this.tabpageEmployer.Controls.Add(this.tbxLessonsPerWeek);
            this.tabpageEmployer.Controls.Add(this.lblLessonsPerWeek);
            this.tabpageEmployer.Controls.Add(this.tbxHoursPerWeek);
            this.tabpageEmployer.Controls.Add(this.lblHoursPerWeek);
            this.tabpageEmployer.Controls.Add(this.cmbProfessionalPosition);
            this.tabpageEmployer.Controls.Add(this.lblProfessionalPosition);
            this.tabpageEmployer.Controls.Add(this.cmbActivity);
            this.tabpageEmployer.Controls.Add(this.lblActivity);
            this.tabpageEmployer.Controls.Add(this.cmbDepartment);
            this.tabpageEmployer.Controls.Add(this.lblDepartment);
            this.tabpageEmployer.Controls.Add(this.cmbWageForm);
            this.tabpageEmployer.Controls.Add(this.lblWageForm);
            this.tabpageEmployer.Controls.Add(this.cmbRequiredCapabilities);
            this.tabpageEmployer.Controls.Add(this.tbxRequiredCapabilities);
            this.tabpageEmployer.Controls.Add(this.cmbEducationLevel);
            this.tabpageEmployer.Controls.Add(this.lblEducationLevel);
            this.tabpageEmployer.Controls.Add(this.cbxTrainee);
            this.tabpageEmployer.Controls.Add(this.lblEvents);
            this.tabpageEmployer.Controls.Add(this.tbxEmployerNotes);
            this.tabpageEmployer.Controls.Add(this.cmbWorkingCanton);
            this.tabpageEmployer.Controls.Add(this.lblWorkingCanton);
            this.tabpageEmployer.Controls.Add(this.lblPercentage);
            this.tabpageEmployer.Controls.Add(this.tbxOccupationGrade);
            this.tabpageEmployer.Controls.Add(this.lblOccupationGrade);
            this.tabpageEmployer.Controls.Add(this.tbxRetireDate);
            this.tabpageEmployer.Controls.Add(this.lblRetireDate);
            this.tabpageEmployer.Controls.Add(this.lblEmployerNotes);
            this.tabpageEmployer.Controls.Add(this.tbxWorkplaceCity);
            this.tabpageEmployer.Controls.Add(this.lblPlaceOfWork);
            this.tabpageEmployer.Controls.Add(this.tbxEntryDate);
            this.tabpageEmployer.Controls.Add(this.lblEntryDate);
        }

        #endregion
    }
}

#pragma warning restore 1591
