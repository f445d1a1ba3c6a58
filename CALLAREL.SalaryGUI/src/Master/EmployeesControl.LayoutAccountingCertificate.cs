/*
 * Lays out the accounts and cost-center grids, the accounting labels, and the tax certificate
 * tab's controls.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.SalaryGUI;

namespace CALLAREL.SalaryGUI.Master
{
    public partial class EmployeesControl : CALLARELDataDetailControl
    {
        /// <summary>
        /// Both grids get the same settings: rows can be added and edited but not deleted.
        /// </summary>
        private void InitializeComponentPart6()
        {
            // dgridAccounts
            // 
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand43 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand44 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand45 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand46 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand47 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand48 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand49 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand50 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand51 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand52 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand53 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand54 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand55 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand56 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook10 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();

            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridAccounts.DisplayLayout.Appearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand46.Header.Appearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand47.Header.Appearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand48.Header.Appearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand49.Header.Appearance = appearance37;
            appearance38.BackColor = System.Drawing.SystemColors.Control;
            appearance38.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand50.Header.Appearance = appearance38;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            appearance39.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand51.Header.Appearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            appearance40.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand52.Header.Appearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.Control;
            appearance41.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand53.Header.Appearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Control;
            appearance42.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand54.Header.Appearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand55.Header.Appearance = appearance43;
            appearance44.BackColor = System.Drawing.SystemColors.Control;
            appearance44.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand56.Header.Appearance = appearance44;
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand43);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand44);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand45);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand46);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand47);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand48);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand49);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand50);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand51);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand52);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand53);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand54);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand55);
            this.dgridAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand56);
            this.dgridAccounts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridAccounts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridAccounts.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance52.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance52.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance52.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridAccounts.DisplayLayout.GroupByBox.Appearance = appearance52;
            appearance53.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridAccounts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance53;
            this.dgridAccounts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance54.BackColor2 = System.Drawing.SystemColors.Control;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridAccounts.DisplayLayout.GroupByBox.PromptAppearance = appearance54;
            this.dgridAccounts.DisplayLayout.MaxBandDepth = 5;
            this.dgridAccounts.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridAccounts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridAccounts.DisplayLayout.Override.ActiveCellAppearance = appearance55;
            appearance56.BackColor = System.Drawing.SystemColors.Highlight;
            appearance56.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridAccounts.DisplayLayout.Override.ActiveRowAppearance = appearance56;
            this.dgridAccounts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgridAccounts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridAccounts.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridAccounts.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridAccounts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridAccounts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridAccounts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            this.dgridAccounts.DisplayLayout.Override.CardAreaAppearance = appearance57;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            appearance58.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridAccounts.DisplayLayout.Override.CellAppearance = appearance58;
            this.dgridAccounts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridAccounts.DisplayLayout.Override.CellPadding = 0;
            this.dgridAccounts.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridAccounts.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance59.BackColor = System.Drawing.SystemColors.Control;
            this.dgridAccounts.DisplayLayout.Override.FilterClearButtonAppearance = appearance59;
            this.dgridAccounts.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.dgridAccounts.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance60.BackColor = System.Drawing.SystemColors.Control;
            this.dgridAccounts.DisplayLayout.Override.FilterRowSelectorAppearance = appearance60;
            this.dgridAccounts.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance61.BackColor = System.Drawing.SystemColors.Control;
            this.dgridAccounts.DisplayLayout.Override.FixedHeaderAppearance = appearance61;
            appearance62.BackColor = System.Drawing.SystemColors.Control;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridAccounts.DisplayLayout.Override.GroupByRowAppearance = appearance62;
            appearance63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance63.TextHAlignAsString = "Left";
            this.dgridAccounts.DisplayLayout.Override.HeaderAppearance = appearance63;
            this.dgridAccounts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridAccounts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridAccounts.DisplayLayout.Override.MinRowHeight = 16;
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            appearance64.BorderColor = System.Drawing.Color.Silver;
            this.dgridAccounts.DisplayLayout.Override.RowAppearance = appearance64;
            this.dgridAccounts.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance65.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridAccounts.DisplayLayout.Override.RowSelectorAppearance = appearance65;
            appearance66.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridAccounts.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance66;
            this.dgridAccounts.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.dgridAccounts.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridAccounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridAccounts.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridAccounts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridAccounts.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridAccounts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance67.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridAccounts.DisplayLayout.Override.TemplateAddRowAppearance = appearance67;
            this.dgridAccounts.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridAccounts.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridAccounts.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance68.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook10.Appearance = appearance68;
            this.dgridAccounts.DisplayLayout.ScrollBarLook = scrollBarLook10;
            this.dgridAccounts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridAccounts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridAccounts.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridAccounts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridAccounts.HeadersHeigth = 0;
            this.dgridAccounts.Location = new System.Drawing.Point(7, 20);
            this.dgridAccounts.Name = "dgridAccounts";
            this.dgridAccounts.Size = new System.Drawing.Size(563, 153);
            this.dgridAccounts.TabIndex = 1;
            this.dgridAccounts.Text = "callarelDataGrid_Infragistics1";
            this.dgridAccounts.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // 
            // tabPageAccounting
            // 
            this.tabPageAccounting.Size = new System.Drawing.Size(577, 360);
            this.tabPageAccounting.TabIndex = 3;
            this.tabPageAccounting.Text = "Accounting";

            // 
            // lblAccountDistribution
            // 
            this.lblAccountDistribution.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblAccountDistribution.ForeColor = System.Drawing.Color.DimGray;
            this.lblAccountDistribution.Location = new System.Drawing.Point(5, 5);
            this.lblAccountDistribution.Name = "lblAccountDistribution";
            this.lblAccountDistribution.Size = new System.Drawing.Size(276, 14);
            this.lblAccountDistribution.TabIndex = 0;
            this.lblAccountDistribution.Text = "Account Distribution";
            this.lblAccountDistribution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // lblCostCenterDistribution
            // 
            this.lblCostCenterDistribution.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblCostCenterDistribution.ForeColor = System.Drawing.Color.DimGray;
            this.lblCostCenterDistribution.Location = new System.Drawing.Point(5, 187);
            this.lblCostCenterDistribution.Name = "lblCostCenterDistribution";
            this.lblCostCenterDistribution.Size = new System.Drawing.Size(276, 14);
            this.lblCostCenterDistribution.TabIndex = 2;
            this.lblCostCenterDistribution.Text = "CostCenterDistribution";
            this.lblCostCenterDistribution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // dgridCostCenter
            // 
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand64 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand65 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand66 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand67 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand68 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand69 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand70 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand71 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand72 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand73 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand74 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand75 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand76 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand77 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand78 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand79 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand80 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook11 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();

            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridCostCenter.DisplayLayout.Appearance = appearance69;

            appearance70.BackColor = System.Drawing.SystemColors.Control;
            appearance70.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand67.Header.Appearance = appearance70;

            appearance71.BackColor = System.Drawing.SystemColors.Control;
            appearance71.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand68.Header.Appearance = appearance71;

            appearance72.BackColor = System.Drawing.SystemColors.Control;
            appearance72.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand69.Header.Appearance = appearance72;

            appearance73.BackColor = System.Drawing.SystemColors.Control;
            appearance73.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand70.Header.Appearance = appearance73;

            appearance74.BackColor = System.Drawing.SystemColors.Control;
            appearance74.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand71.Header.Appearance = appearance74;

            appearance75.BackColor = System.Drawing.SystemColors.Control;
            appearance75.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand72.Header.Appearance = appearance75;

            appearance76.BackColor = System.Drawing.SystemColors.Control;
            appearance76.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand73.Header.Appearance = appearance76;

            appearance77.BackColor = System.Drawing.SystemColors.Control;
            appearance77.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand74.Header.Appearance = appearance77;

            appearance78.BackColor = System.Drawing.SystemColors.Control;
            appearance78.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand75.Header.Appearance = appearance78;

            appearance79.BackColor = System.Drawing.SystemColors.Control;
            appearance79.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand76.Header.Appearance = appearance79;

            appearance80.BackColor = System.Drawing.SystemColors.Control;
            appearance80.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand77.Header.Appearance = appearance80;

            appearance81.BackColor = System.Drawing.SystemColors.Control;
            appearance81.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand78.Header.Appearance = appearance81;

            appearance82.BackColor = System.Drawing.SystemColors.Control;
            appearance82.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand79.Header.Appearance = appearance82;

            appearance83.BackColor = System.Drawing.SystemColors.Control;
            appearance83.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand80.Header.Appearance = appearance83;

            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand64);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand65);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand66);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand67);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand68);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand69);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand70);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand71);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand72);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand73);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand74);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand75);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand76);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand77);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand78);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand79);
            this.dgridCostCenter.DisplayLayout.BandsSerializer.Add(ultraGridBand80);
            this.dgridCostCenter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridCostCenter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridCostCenter.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance87.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance87.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance87.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridCostCenter.DisplayLayout.GroupByBox.Appearance = appearance87;
            appearance88.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridCostCenter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance88;
            this.dgridCostCenter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance89.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance89.BackColor2 = System.Drawing.SystemColors.Control;
            appearance89.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance89.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridCostCenter.DisplayLayout.GroupByBox.PromptAppearance = appearance89;
            this.dgridCostCenter.DisplayLayout.MaxBandDepth = 5;
            this.dgridCostCenter.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridCostCenter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridCostCenter.DisplayLayout.Override.ActiveCellAppearance = appearance90;
            appearance91.BackColor = System.Drawing.SystemColors.Highlight;
            appearance91.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridCostCenter.DisplayLayout.Override.ActiveRowAppearance = appearance91;
            this.dgridCostCenter.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgridCostCenter.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridCostCenter.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridCostCenter.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridCostCenter.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridCostCenter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridCostCenter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance92.BackColor = System.Drawing.SystemColors.Window;
            this.dgridCostCenter.DisplayLayout.Override.CardAreaAppearance = appearance92;
            appearance93.BorderColor = System.Drawing.Color.Silver;
            appearance93.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridCostCenter.DisplayLayout.Override.CellAppearance = appearance93;
            this.dgridCostCenter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridCostCenter.DisplayLayout.Override.CellPadding = 0;
            this.dgridCostCenter.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridCostCenter.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance94.BackColor = System.Drawing.SystemColors.Control;
            this.dgridCostCenter.DisplayLayout.Override.FilterClearButtonAppearance = appearance94;
            this.dgridCostCenter.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.dgridCostCenter.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance95.BackColor = System.Drawing.SystemColors.Control;
            this.dgridCostCenter.DisplayLayout.Override.FilterRowSelectorAppearance = appearance95;
            this.dgridCostCenter.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance96.BackColor = System.Drawing.SystemColors.Control;
            this.dgridCostCenter.DisplayLayout.Override.FixedHeaderAppearance = appearance96;
            appearance97.BackColor = System.Drawing.SystemColors.Control;
            appearance97.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance97.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance97.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridCostCenter.DisplayLayout.Override.GroupByRowAppearance = appearance97;
            appearance98.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance98.TextHAlignAsString = "Left";
            this.dgridCostCenter.DisplayLayout.Override.HeaderAppearance = appearance98;
            this.dgridCostCenter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridCostCenter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridCostCenter.DisplayLayout.Override.MinRowHeight = 16;
            appearance99.BackColor = System.Drawing.SystemColors.Window;
            appearance99.BorderColor = System.Drawing.Color.Silver;
            this.dgridCostCenter.DisplayLayout.Override.RowAppearance = appearance99;
            this.dgridCostCenter.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridCostCenter.DisplayLayout.Override.RowSelectorAppearance = appearance100;
            appearance101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgridCostCenter.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance101;
            this.dgridCostCenter.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.dgridCostCenter.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridCostCenter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridCostCenter.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridCostCenter.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridCostCenter.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridCostCenter.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance102.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridCostCenter.DisplayLayout.Override.TemplateAddRowAppearance = appearance102;
            this.dgridCostCenter.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
            this.dgridCostCenter.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridCostCenter.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridCostCenter.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance103.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook11.Appearance = appearance103;
            this.dgridCostCenter.DisplayLayout.ScrollBarLook = scrollBarLook11;
            this.dgridCostCenter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridCostCenter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridCostCenter.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridCostCenter.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridCostCenter.HeadersHeigth = 0;
            this.dgridCostCenter.Location = new System.Drawing.Point(8, 202);
            this.dgridCostCenter.Name = "dgridCostCenter";
            this.dgridCostCenter.Size = new System.Drawing.Size(275, 150);
            this.dgridCostCenter.TabIndex = 3;
            this.dgridCostCenter.Text = "Cost centers";
            this.dgridCostCenter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // 
            // tabpageTaxCertificate
            // 
            this.tabpageTaxCertificate.Controls.Add(this.cbxIncomesThirdParties);
            this.tabpageTaxCertificate.Controls.Add(this.cbxRelocation);
            this.tabpageTaxCertificate.Controls.Add(this.cbxIncomesApproved);
            this.tabpageTaxCertificate.Controls.Add(this.cbxExpenseGuidance52);
            this.tabpageTaxCertificate.Controls.Add(this.tbxCertificateNotes);
            this.tabpageTaxCertificate.Controls.Add(this.tbxCertificateExpenses);
            this.tabpageTaxCertificate.Controls.Add(this.cbxTravelCharges);
            this.tabpageTaxCertificate.Controls.Add(this.cbxLunchCheques);
            this.tabpageTaxCertificate.Controls.Add(this.cbxFreeTransports);
            this.tabpageTaxCertificate.Controls.Add(this.cbxExpatriates);
            this.tabpageTaxCertificate.Controls.Add(this.cbxCertificateRental);
            this.tabpageTaxCertificate.Controls.Add(this.cbxOtherIncomes);
            this.tabpageTaxCertificate.Controls.Add(this.cbxVeichleRegulation);
            this.tabpageTaxCertificate.Controls.Add(this.tbxVeichleRegulation);
            this.tabpageTaxCertificate.Controls.Add(this.lblVeichleRegulation);
            this.tabpageTaxCertificate.Controls.Add(this.cmbVeichleRegulation);
            this.tabpageTaxCertificate.Controls.Add(this.cbxExpenseRegulation);
            this.tabpageTaxCertificate.Controls.Add(this.tbxExpenseRegulation);
            this.tabpageTaxCertificate.Controls.Add(this.lblExpenseRegulation);
            this.tabpageTaxCertificate.Controls.Add(this.cmbExpenseRegulation);
            this.tabpageTaxCertificate.Controls.Add(this.tbxRelocation);
            this.tabpageTaxCertificate.Controls.Add(this.lblRelocation);
            this.tabpageTaxCertificate.Controls.Add(this.tbxIncomesThirdParties);
            this.tabpageTaxCertificate.Controls.Add(this.lblIncomesThirdParties);
            this.tabpageTaxCertificate.Controls.Add(this.cbxIncomesNotQuotedOptions);
            this.tabpageTaxCertificate.Controls.Add(this.cbxIncomesNotValuableOptions);
            this.tabpageTaxCertificate.Controls.Add(this.cbxIncomesInterdiction);
            this.tabpageTaxCertificate.Controls.Add(this.tbxIncomesApproved);
            this.tabpageTaxCertificate.Controls.Add(this.lblIncomesApproved);
            this.tabpageTaxCertificate.Controls.Add(this.cmbIncomesApproved);
            this.tabpageTaxCertificate.Controls.Add(this.cbxIncomesRights);
            this.tabpageTaxCertificate.Controls.Add(this.cbxVeichleClarify);
            this.tabpageTaxCertificate.Controls.Add(this.lblCertificateNotes);
            this.tabpageTaxCertificate.Controls.Add(this.lblCertificateExpenses);
            this.tabpageTaxCertificate.Controls.Add(this.cbxChildrenCheque);
            this.tabpageTaxCertificate.Location = new System.Drawing.Point(4, 22);
            this.tabpageTaxCertificate.Name = "tabpageTaxCertificate";
            this.tabpageTaxCertificate.Padding = new System.Windows.Forms.Padding(3);
            this.tabpageTaxCertificate.Size = new System.Drawing.Size(577, 360);
            this.tabpageTaxCertificate.TabIndex = 4;
            this.tabpageTaxCertificate.Text = "TaxCertificate";
            this.tabpageTaxCertificate.UseVisualStyleBackColor = true;

            // 
            // cbxIncomesThirdParties
            // 
            Infragistics.Win.Appearance appearance321 = new Infragistics.Win.Appearance();
            appearance321.ForeColor = System.Drawing.Color.DimGray;
            this.cbxIncomesThirdParties.Appearance = appearance321;
            this.cbxIncomesThirdParties.BackColor = System.Drawing.Color.Transparent;
            this.cbxIncomesThirdParties.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbxIncomesThirdParties.ForeColor = System.Drawing.Color.DimGray;
            this.cbxIncomesThirdParties.Location = new System.Drawing.Point(299, 194);
            this.cbxIncomesThirdParties.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxIncomesThirdParties.Name = "cbxIncomesThirdParties";
            this.cbxIncomesThirdParties.PrefToSave = "";
            this.cbxIncomesThirdParties.Size = new System.Drawing.Size(271, 15);
            this.cbxIncomesThirdParties.TabIndex = 28;
            this.cbxIncomesThirdParties.Text = "15 Third parties incomes";
            this.cbxIncomesThirdParties.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxIncomesThirdParties.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // 
            // cbxRelocation
            // 
            Infragistics.Win.Appearance appearance322 = new Infragistics.Win.Appearance();
            appearance322.ForeColor = System.Drawing.Color.DimGray;
            this.cbxRelocation.Appearance = appearance322;
            this.cbxRelocation.BackColor = System.Drawing.Color.Transparent;
            this.cbxRelocation.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbxRelocation.ForeColor = System.Drawing.Color.DimGray;
            this.cbxRelocation.Location = new System.Drawing.Point(299, 4);
            this.cbxRelocation.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxRelocation.Name = "cbxRelocation";
            this.cbxRelocation.PrefToSave = "";
            this.cbxRelocation.Size = new System.Drawing.Size(271, 15);
            this.cbxRelocation.TabIndex = 16;
            this.cbxRelocation.Text = "15 Relocation expenses";
            this.cbxRelocation.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxRelocation.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // 
            // cbxIncomesApproved
            // 
            Infragistics.Win.Appearance appearance343 = new Infragistics.Win.Appearance();
            appearance343.ForeColor = System.Drawing.Color.DimGray;
            this.cbxIncomesApproved.Appearance = appearance343;
            this.cbxIncomesApproved.BackColor = System.Drawing.Color.Transparent;
            this.cbxIncomesApproved.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbxIncomesApproved.ForeColor = System.Drawing.Color.DimGray;
            this.cbxIncomesApproved.Location = new System.Drawing.Point(299, 56);
            this.cbxIncomesApproved.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxIncomesApproved.Name = "cbxIncomesApproved";
            this.cbxIncomesApproved.PrefToSave = "";
            this.cbxIncomesApproved.Size = new System.Drawing.Size(271, 15);
            this.cbxIncomesApproved.TabIndex = 19;
        }
    }
}
