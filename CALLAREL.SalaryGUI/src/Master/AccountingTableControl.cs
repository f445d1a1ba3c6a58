/*
 * Edits account assignments through two grids. The upper grid lists the accounts in use, and each
 * can get a new account. The lower grid lists wage types with their credit and debit accounts. The
 * constructor either wraps a passed-in mandate logic or builds its own AccountingTableLogic
 * together with a record browser. The Load handler binds both grids to boLogic's tables, fixes
 * which columns are shown and editable, and chooses between picking accounts from a dropdown and
 * typing codes. Grid events pass renames to boLogic through LoadAccount and SetNewAccount. Apply
 * or wizard validation saves them through UpdateRecord, and Cancel discards them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using CALLAREL.Constants;
using static CALLAREL.Constants.General;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Mandate;
using CALLAREL.Library.Mandate.Logic;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.SalaryLogicB1;

namespace CALLAREL.SalaryGUI.Master
{
	/// <summary>
	/// AccountingTableControl.
	/// </summary>
	public class AccountingTableControl : CALLARELDataDetailControl
	{
		#region designer generated code
		private CALLAREL.Library.Controls.CALLARELLabelNormal lblDescription;
		/// <summary>
		/// lblAssociatedWageTypes.
		/// </summary>
		private CALLAREL.Library.Controls.CALLARELLabelTitle lblAssociatedWageTypes;
		private CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics dgrdWageTypesByAccount;
		private CALLAREL.Library.Controls.CALLARELButton btnCancel;
		private CALLAREL.Library.Controls.CALLARELButton btnApply;
		private System.Windows.Forms.Panel pnlLineMiddle;
		/// <summary>
		/// lblAccountsInUse.
		/// </summary>
		private CALLAREL.Library.Controls.CALLARELLabelTitle lblAccountsInUse;
		private CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics dgridAccountsInUse;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Designer layout with the accounts grid above the wage type grid and Apply and Cancel at
		/// the bottom. Several grid settings made here, such as the filter row and row selection,
		/// are set again in the Load handler, and those later values win.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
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
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			this.lblDescription = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.lblAssociatedWageTypes = new CALLAREL.Library.Controls.CALLARELLabelTitle();
			this.dgrdWageTypesByAccount = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
			this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
			this.btnApply = new CALLAREL.Library.Controls.CALLARELButton();
			this.pnlLineMiddle = new System.Windows.Forms.Panel();
			this.lblAccountsInUse = new CALLAREL.Library.Controls.CALLARELLabelTitle();
			this.dgridAccountsInUse = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
			((System.ComponentModel.ISupportInitialize)(this.dgrdWageTypesByAccount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgridAccountsInUse)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblDescription.ForeColor = System.Drawing.Color.DimGray;
			this.lblDescription.Location = new System.Drawing.Point(15, 15);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(569, 57);
			this.lblDescription.TabIndex = 0;
			// 
			// lblAssociatedWageTypes
			// 
			this.lblAssociatedWageTypes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblAssociatedWageTypes.ForeColor = System.Drawing.Color.DimGray;
			this.lblAssociatedWageTypes.Location = new System.Drawing.Point(15, 213);
			this.lblAssociatedWageTypes.Name = "lblAssociatedWageTypes";
			this.lblAssociatedWageTypes.Size = new System.Drawing.Size(120, 14);
			this.lblAssociatedWageTypes.TabIndex = 5;
			this.lblAssociatedWageTypes.Text = "AssociatesWageTypes";
			this.lblAssociatedWageTypes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dgrdWageTypesByAccount
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Control;
			appearance1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.dgrdWageTypesByAccount.DisplayLayout.Appearance = appearance1;
			appearance2.BackColor = System.Drawing.SystemColors.Control;
			appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			ultraGridBand2.Header.Appearance = appearance2;
			this.dgrdWageTypesByAccount.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.dgrdWageTypesByAccount.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.dgrdWageTypesByAccount.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgrdWageTypesByAccount.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.dgrdWageTypesByAccount.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.dgrdWageTypesByAccount.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgrdWageTypesByAccount.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.dgrdWageTypesByAccount.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgrdWageTypesByAccount.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this.dgrdWageTypesByAccount.DisplayLayout.MaxBandDepth = 5;
			this.dgrdWageTypesByAccount.DisplayLayout.MaxColScrollRegions = 1;
			this.dgrdWageTypesByAccount.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.ActiveCellAppearance = appearance6;
			appearance7.BackColor = System.Drawing.SystemColors.Highlight;
			appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.ActiveRowAppearance = appearance7;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.CardAreaAppearance = appearance8;
			appearance9.BorderColor = System.Drawing.Color.Silver;
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.CellAppearance = appearance9;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.CellPadding = 0;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.DefaultRowHeight = 16;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.FilterClearButtonAppearance = appearance10;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
			appearance11.BackColor = System.Drawing.SystemColors.Control;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.FilterRowSelectorAppearance = appearance11;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance12.BackColor = System.Drawing.SystemColors.Control;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.FixedHeaderAppearance = appearance12;
			appearance13.BackColor = System.Drawing.SystemColors.Control;
			appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance13.BorderColor = System.Drawing.SystemColors.Window;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.GroupByRowAppearance = appearance13;
			appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			appearance14.TextHAlign = Infragistics.Win.HAlign.Left;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.HeaderAppearance = appearance14;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.MinRowHeight = 16;
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			appearance15.BorderColor = System.Drawing.Color.Silver;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.RowAppearance = appearance15;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
			appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dgrdWageTypesByAccount.DisplayLayout.Override.RowSelectorAppearance = appearance16;
			appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dgrdWageTypesByAccount.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance17;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
			this.dgrdWageTypesByAccount.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			scrollBarLook1.Appearance = appearance19;
			this.dgrdWageTypesByAccount.DisplayLayout.ScrollBarLook = scrollBarLook1;
			this.dgrdWageTypesByAccount.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.dgrdWageTypesByAccount.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dgrdWageTypesByAccount.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dgrdWageTypesByAccount.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dgrdWageTypesByAccount.HeadersHeigth = 0;
			this.dgrdWageTypesByAccount.Location = new System.Drawing.Point(18, 230);
			this.dgrdWageTypesByAccount.Name = "dgrdWageTypesByAccount";
			this.dgrdWageTypesByAccount.Size = new System.Drawing.Size(567, 150);
			this.dgrdWageTypesByAccount.TabIndex = 6;
			this.dgrdWageTypesByAccount.Text = "callarelDataGrid_Infragistics2";
			this.dgrdWageTypesByAccount.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// btnCancel
			// 
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(505, 398);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 22);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnApply.Location = new System.Drawing.Point(419, 398);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(80, 22);
			this.btnApply.TabIndex = 8;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// pnlLineMiddle
			// 
			this.pnlLineMiddle.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pnlLineMiddle.Location = new System.Drawing.Point(15, 386);
			this.pnlLineMiddle.Name = "pnlLineMiddle";
			this.pnlLineMiddle.Size = new System.Drawing.Size(569, 3);
			this.pnlLineMiddle.TabIndex = 7;
			// 
			// lblAccountsInUse
			// 
			this.lblAccountsInUse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblAccountsInUse.ForeColor = System.Drawing.Color.DimGray;
			this.lblAccountsInUse.Location = new System.Drawing.Point(15, 72);
			this.lblAccountsInUse.Name = "lblAccountsInUse";
			this.lblAccountsInUse.Size = new System.Drawing.Size(120, 14);
			this.lblAccountsInUse.TabIndex = 12;
			this.lblAccountsInUse.Text = "Accounts in use";
			this.lblAccountsInUse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dgridAccountsInUse
			// 
			appearance20.BackColor = System.Drawing.SystemColors.Control;
			appearance20.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.dgridAccountsInUse.DisplayLayout.Appearance = appearance20;
			appearance21.BackColor = System.Drawing.SystemColors.Control;
			appearance21.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			ultraGridBand4.Header.Appearance = appearance21;
			this.dgridAccountsInUse.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.dgridAccountsInUse.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.dgridAccountsInUse.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgridAccountsInUse.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.dgridAccountsInUse.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
			appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance22.BorderColor = System.Drawing.SystemColors.Window;
			this.dgridAccountsInUse.DisplayLayout.GroupByBox.Appearance = appearance22;
			appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgridAccountsInUse.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
			this.dgridAccountsInUse.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance24.BackColor2 = System.Drawing.SystemColors.Control;
			appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgridAccountsInUse.DisplayLayout.GroupByBox.PromptAppearance = appearance24;
			this.dgridAccountsInUse.DisplayLayout.MaxBandDepth = 5;
			this.dgridAccountsInUse.DisplayLayout.MaxColScrollRegions = 1;
			this.dgridAccountsInUse.DisplayLayout.MaxRowScrollRegions = 1;
			appearance25.BackColor = System.Drawing.SystemColors.Window;
			appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgridAccountsInUse.DisplayLayout.Override.ActiveCellAppearance = appearance25;
			appearance26.BackColor = System.Drawing.SystemColors.Highlight;
			appearance26.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgridAccountsInUse.DisplayLayout.Override.ActiveRowAppearance = appearance26;
			this.dgridAccountsInUse.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.dgridAccountsInUse.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dgridAccountsInUse.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.dgridAccountsInUse.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.dgridAccountsInUse.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.dgridAccountsInUse.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgridAccountsInUse.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance27.BackColor = System.Drawing.SystemColors.Window;
			this.dgridAccountsInUse.DisplayLayout.Override.CardAreaAppearance = appearance27;
			appearance28.BorderColor = System.Drawing.Color.Silver;
			appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgridAccountsInUse.DisplayLayout.Override.CellAppearance = appearance28;
			this.dgridAccountsInUse.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.dgridAccountsInUse.DisplayLayout.Override.CellPadding = 0;
			this.dgridAccountsInUse.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.dgridAccountsInUse.DisplayLayout.Override.DefaultRowHeight = 16;
			appearance29.BackColor = System.Drawing.SystemColors.Control;
			this.dgridAccountsInUse.DisplayLayout.Override.FilterClearButtonAppearance = appearance29;
			this.dgridAccountsInUse.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
			this.dgridAccountsInUse.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
			appearance30.BackColor = System.Drawing.SystemColors.Control;
			this.dgridAccountsInUse.DisplayLayout.Override.FilterRowSelectorAppearance = appearance30;
			this.dgridAccountsInUse.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance31.BackColor = System.Drawing.SystemColors.Control;
			this.dgridAccountsInUse.DisplayLayout.Override.FixedHeaderAppearance = appearance31;
			appearance32.BackColor = System.Drawing.SystemColors.Control;
			appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance32.BorderColor = System.Drawing.SystemColors.Window;
			this.dgridAccountsInUse.DisplayLayout.Override.GroupByRowAppearance = appearance32;
			appearance33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			appearance33.TextHAlign = Infragistics.Win.HAlign.Left;
			this.dgridAccountsInUse.DisplayLayout.Override.HeaderAppearance = appearance33;
			this.dgridAccountsInUse.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.dgridAccountsInUse.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
			this.dgridAccountsInUse.DisplayLayout.Override.MinRowHeight = 16;
			appearance34.BackColor = System.Drawing.SystemColors.Window;
			appearance34.BorderColor = System.Drawing.Color.Silver;
			this.dgridAccountsInUse.DisplayLayout.Override.RowAppearance = appearance34;
			this.dgridAccountsInUse.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
			appearance35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dgridAccountsInUse.DisplayLayout.Override.RowSelectorAppearance = appearance35;
			appearance36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dgridAccountsInUse.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance36;
			this.dgridAccountsInUse.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.dgridAccountsInUse.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
			this.dgridAccountsInUse.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.dgridAccountsInUse.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.dgridAccountsInUse.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgridAccountsInUse.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgridAccountsInUse.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgridAccountsInUse.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
			this.dgridAccountsInUse.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
			this.dgridAccountsInUse.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.dgridAccountsInUse.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.dgridAccountsInUse.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			scrollBarLook2.Appearance = appearance38;
			this.dgridAccountsInUse.DisplayLayout.ScrollBarLook = scrollBarLook2;
			this.dgridAccountsInUse.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.dgridAccountsInUse.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dgridAccountsInUse.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.dgridAccountsInUse.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.dgridAccountsInUse.HeadersHeigth = 0;
			this.dgridAccountsInUse.Location = new System.Drawing.Point(18, 88);
			this.dgridAccountsInUse.Name = "dgridAccountsInUse";
			this.dgridAccountsInUse.Size = new System.Drawing.Size(282, 115);
			this.dgridAccountsInUse.TabIndex = 13;
			this.dgridAccountsInUse.Text = "callarelDataGrid_Infragistics1";
			this.dgridAccountsInUse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// AccountingTableControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.dgridAccountsInUse);
			this.Controls.Add(this.lblAccountsInUse);
			this.Controls.Add(this.pnlLineMiddle);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.dgrdWageTypesByAccount);
			this.Controls.Add(this.lblAssociatedWageTypes);
			this.Controls.Add(this.lblDescription);
			this.Name = "AccountingTableControl";
			((System.ComponentModel.ISupportInitialize)(this.dgrdWageTypesByAccount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgridAccountsInUse)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Supplies every table and column name the grids use, and keeps the pending account
		/// changes until they are saved or discarded.
		/// </summary>
		private CALLAREL.SalaryLogic.Master.AccountingTableLogic boLogic;
		/// <summary>
		/// Constructor.
		/// </summary>
		public AccountingTableControl(MandateControlLogic pMandateLogic)
			: base()
		{
			// This screen is kept out of the last-used-function list.
			this.SaveLastUsedFunction = false;

			this.InitializeComponent();	// Create form elements

			// Called after InitializeComponent, because it acts on the grids created there.
			this.dgridAccountsInUse.InitializeAppearances();
			this.dgrdWageTypesByAccount.InitializeAppearances();	// Set the appearance of the grid


			// Enter in the shell window triggers Apply.
			if (Globals.ShellWindow != null)
				((Form)Globals.ShellWindow).AcceptButton = this.btnApply;

			if (Globals.ShellWindow != null) // Is the client connected?
			{
				// Without a passed-in mandate logic the control builds its own logic and record
				// browser. With one, the existing logic is wrapped and no browser is set up.
				if (pMandateLogic == null)
				{
					this.boLogic = new CALLAREL.SalaryLogic.Master.AccountingTableLogic();


					this.oBindingSource = new BindingSource();
					// The browser's binding source holds all records. LoadRecord later reads its
					// Position to decide whether the shown period may be edited.
					this.oBindingSource.DataSource = this.boLogic.GetAllRecords();

					this.SetDataBrowser(this.boLogic);

					this.ctrDataBrowser.ShowColumns(this.boLogic.ColumnsToShow);

					// source data can't be edited
					this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
					// Filtering and the add row are also switched off, and the columns are
					// stretched to the grid width, so the browser is only a list to choose records
					// from.
					this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
					this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
					this.ctrDataBrowser.dgridDataGridView.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

					this.ctrDataBrowser.dgridDataGridView.PerformLayout();


					// Wires the Apply button's enabled state to edits in the child controls.
					this.SetApplyButtonEnabledEvent(this.Controls, this.btnApply);

				}

					//workaround : don't give up your old MandateLogic
				else
					this.boLogic = new CALLAREL.SalaryLogic.Master.AccountingTableLogic(pMandateLogic);
			}
			else if (Globals.ApplicationType == ApplicationType.Setup)
			{
				// Setup without a shell window still needs a logic instance, because the Load
				// handler uses boLogic unconditionally.
				this.boLogic = new CALLAREL.SalaryLogic.Master.AccountingTableLogic();
			}

			// Wired last, so the Load handler runs on first show after boLogic has been chosen in
			// the branches above.
			this.Load += new EventHandler(this.AccountingTableControl_Load);
		}

		private void AccountingTableControl_Load(object sender, System.EventArgs e)
		{
			// Editing is limited to the existing rows: there is no add row and no delete, and the
			// designer's filter row is switched off.
			this.dgrdWageTypesByAccount.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			// The wage type table is bound before the columns are hidden, because the band's
			// columns only exist after binding.
			this.dgrdWageTypesByAccount.DataSource = this.boLogic.GetWageTypes();
			// All columns are hidden first, then only wage type, description, credit and debit are
			// shown again in that order.
			foreach (UltraGridColumn column in this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns)
			{
				column.Hidden = true;
			}
			// Cell and row selection are switched off and the active-row highlight is removed, so
			// only the cell being edited stands out. Tab leaves the grid after its last cell.
			this.dgrdWageTypesByAccount.DisplayLayout.Override.SelectTypeCell = SelectType.None;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.SelectTypeRow = SelectType.None;
			this.dgrdWageTypesByAccount.DisplayLayout.Override.ActiveRowAppearance = null;
			this.dgrdWageTypesByAccount.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;

			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.WageTypeNumberColumn].Hidden = false;
			// Wage type number and description are read-only and skipped by tab. Only the account
			// columns are edited.
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.WageTypeNumberColumn].CellActivation = Activation.Disabled;
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.WageTypeNumberColumn].Width = 65; ;
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.WageTypeNumberColumn].Header.VisiblePosition = 0;
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.WageTypeNumberColumn].TabStop = false;
 

			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DescriptionColumn].Hidden = false;
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DescriptionColumn].CellActivation = Activation.Disabled;
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DescriptionColumn].Width = 225;
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DescriptionColumn].Header.VisiblePosition = 1;
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DescriptionColumn].TabStop = false;

			// Credit and debit get no fixed width, only a minimum of 120. The autofit set below
			// decides how wide they become.
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.CreditColumn].Hidden = false;
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.CreditColumn].MinWidth = 120;

			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DebitColumn].Hidden = false;
			this.dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DebitColumn].MinWidth = 120;


			this.dgrdWageTypesByAccount.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal;
			this.dgrdWageTypesByAccount.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
			// From here on, every time the grid takes focus its debit cell enters edit mode (see
			// dgrdWageTypesByAccount_GotFocus).
			this.dgrdWageTypesByAccount.GotFocus += new EventHandler(this.dgrdWageTypesByAccount_GotFocus);

			// The accounts grid gets the same limits: no add row, no delete, no filter row and no
			// selection. Its columns are resized to fill its width.
			this.dgridAccountsInUse.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			this.dgridAccountsInUse.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			this.dgridAccountsInUse.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.dgridAccountsInUse.DisplayLayout.Override.SelectTypeCell = SelectType.None;
			this.dgridAccountsInUse.DisplayLayout.Override.SelectTypeRow = SelectType.None;
			this.dgridAccountsInUse.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
			this.dgridAccountsInUse.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

			// Widening the accounts grid applies only to Setup with a mandate other than "0999".
			if (((Globals.ApplicationType == ApplicationType.Setup) && (Globals.Mandate.MandateID.Trim() != "0999".Trim())) ||(Globals.ApplicationType == ApplicationType.Client)) 
			{
				// Only Setup is widened here. A Client passes the outer check but keeps the
				// designer width of 282. In Setup the grid becomes as wide as the wage type grid,
				// which is 567.
				if (Globals.ApplicationType == ApplicationType.Setup)
				{
					this.dgridAccountsInUse.Width = this.dgrdWageTypesByAccount.Width;
					this.dgridAccountsInUse.PerformLayout();
				}
			}

			// When no accounts in use are loaded yet, record 0 is loaded first so the grid below
			// has rows to bind to.
			if (boLogic.GetAccountsInUse().Count <= 0)
				boLogic.LoadRecord(0);

			this.dgridAccountsInUse.DataSource = boLogic.GetAccountsInUse();	
			// The raw account column stays in the table while hidden, because the edit handlers
			// read each row's old account from it.
			this.dgridAccountsInUse.DisplayLayout.Bands[0].Columns[boLogic.AccountColumnName].Hidden = true;
			this.dgridAccountsInUse.DisplayLayout.Bands[0].Columns[boLogic.DisplayValueColumn].TabStop = false;
			// The raw account column is hidden, so its caption moves to the display column that
			// replaces it on screen.
			this.dgridAccountsInUse.DisplayLayout.Bands[0].Columns[boLogic.DisplayValueColumn].Header.Caption = this.dgridAccountsInUse.DisplayLayout.Bands[0].Columns[boLogic.AccountColumnName].Header.Caption;

			// The display column is read-only and a click on it selects the row. Only the
			// new-account column can be edited, and its text is selected on click.
			this.dgridAccountsInUse.DisplayLayout.Bands[0].Columns[boLogic.DisplayValueColumn].CellActivation = Activation.Disabled;
			this.dgridAccountsInUse.DisplayLayout.Bands[0].Columns[boLogic.DisplayValueColumn].CellClickAction = CellClickAction.RowSelect;
			this.dgridAccountsInUse.DisplayLayout.Bands[0].Columns[boLogic.NewAccountColumName].CellActivation = Activation.AllowEdit;
			this.dgridAccountsInUse.DisplayLayout.Bands[0].Columns[boLogic.NewAccountColumName].CellClickAction = CellClickAction.EditAndSelectText;

			// Wired in both entry modes, so activating a row always loads its account into the
			// logic.
			this.dgridAccountsInUse.AfterRowActivate += new EventHandler(this.dgridAccountsInUse_AfterRowActivate);

			// This is the same condition as above. In Client mode, and in Setup for any mandate
			// other than "0999", accounts are picked from the accounting system's list. Otherwise
			// they are typed in the else branch.
			if (((Globals.ApplicationType == ApplicationType.Setup) && (Globals.Mandate.MandateID.Trim() != "0999".Trim())) || (Globals.ApplicationType == ApplicationType.Client))
			{
				// One dropdown instance serves the credit, debit and new-account columns, so any
				// change to its layout shows in all three.
				UltraDropDown udd = new UltraDropDown();

				if (Globals.ApplicationType == ApplicationType.Setup)
				{
					// Exactly one of these two blocks runs, because the enclosing condition only
					// admits Setup and Client. Each block reads the account list from a different
					// helper, with that helper's own column names.
					udd.DisplayMember = B1Helper.DisplayValueColumnName;
					udd.ValueMember = B1Helper.AccountCodeColumnName;

					udd.DataSource = B1Helper.GetB1FianancialAccounts();
				}
				if (Globals.ApplicationType == ApplicationType.Client)
				{
					udd.DisplayMember = SCSVOHelper.DisplayValueColumname;
					udd.ValueMember = SCSVOHelper.AccNumberColumname;

					udd.DataSource = SCSVOHelper.GetFinancialAccounts(Globals.Mandate.SCSVO_FIDataPath, Globals.Mandate.ExternalDBName);
				}

				// Both modes name the single visible column through
				// B1Helper.DisplayValueColumnName, and the width code below reaches the same band
				// through boLogic.DisplayValueColumn. These names and the client list's display
				// column therefore have to match.
				CALLARELComboEditable.SetDropDownSingleColumn(udd.DisplayLayout, B1Helper.DisplayValueColumnName);
				udd.Width = 0;
				udd.DisplayLayout.Bands[0].Columns[udd.DisplayMember].SortIndicator = SortIndicator.Ascending;

				UltraGridColumn column = dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.CreditColumn];
				// DropDownList only accepts entries from the list, so in this mode an account code
				// cannot be typed freely.
				column.Style = ColumnStyle.DropDownList;
				// The width is reset before each column takes the shared dropdown. Only the last
				// assignment remains, and BeforeCellListDropDown adjusts the width again on every
				// opening.
				udd.Width = column.Width;
				// With udd as the ValueList, the cell stores the list's ValueMember, which is the
				// account code, and shows its DisplayMember text.
				column.ValueList = udd;
				column.CellActivation = Activation.AllowEdit;

				column = dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DebitColumn];
				column.Style = ColumnStyle.DropDownList;
				udd.Width = column.Width;
				column.ValueList = udd;
				column.CellActivation = Activation.AllowEdit;

				column = dgridAccountsInUse.DisplayLayout.Bands[0].Columns[boLogic.NewAccountColumName];
				// The new-account column does not reset udd.Width. Instead, the display column's
				// minimum width is set from this column's width.
				column.Style = ColumnStyle.DropDownList;

				column.ValueList = udd;
				column.CellActivation = Activation.AllowEdit;

				udd.DisplayLayout.Bands[0].Columns[boLogic.DisplayValueColumn].MinWidth = column.Width;

				dgrdWageTypesByAccount.BeforeCellListDropDown += new CancelableCellEventHandler(BeforeCellListDropDown);
				dgridAccountsInUse.BeforeCellListDropDown += new CancelableCellEventHandler(BeforeCellListDropDown);

				dgridAccountsInUse.AfterCellListCloseUp += new CellEventHandler(dgridAccountsInUse_AfterCellListCloseUp);
				dgridAccountsInUse.AfterCellUpdate += new CellEventHandler(dgridAccountsInUse_AfterCellUpdate);
			}
			else
			{
				// In the typed branch account codes are limited to the logic's maximum account
				// length in every editable column.
				dgridAccountsInUse.CellChange += new CellEventHandler(dgridAccountsInUse_CellChange);

				// In the typed mode, AccountMaxLength limits the new account column as well as the
				// credit and debit columns below.
				dgridAccountsInUse.DisplayLayout.Bands[0].Columns[boLogic.NewAccountColumName].MaxLength = this.boLogic.AccountMaxLength;

				// No ValueList is attached here, so credit and debit are plain text cells, edited
				// with their text selected on click.
				dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.CreditColumn].CellActivation = Activation.AllowEdit;
				dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.CreditColumn].CellClickAction = CellClickAction.EditAndSelectText;
				dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.CreditColumn].MaxLength = this.boLogic.AccountMaxLength;

				dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DebitColumn].CellActivation = Activation.AllowEdit;
				dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DebitColumn].CellClickAction = CellClickAction.EditAndSelectText;
				dgrdWageTypesByAccount.DisplayLayout.Bands[0].Columns[boLogic.DebitColumn].MaxLength = this.boLogic.AccountMaxLength;
			}

			this.dgridAccountsInUse.SetHeadersForDetailPane();
			this.dgrdWageTypesByAccount.SetHeadersForDetailPane();
			// Layout is forced here so header sizes exist after SetHeadersForDetailPane.
			dgridAccountsInUse.PerformLayout(); //to get header sizes
			dgrdWageTypesByAccount.PerformLayout(); //to get header sizes
		}

		/// <summary>
		/// The dropdown is shared between columns of different widths, so its display column is
		/// widened to the cell being opened each time.
		/// </summary>
		private void BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
		{
			(e.Cell.Column.ValueList as UltraDropDown).DisplayLayout.Bands[0].Columns[boLogic.DisplayValueColumn].MinWidth = e.Cell.Width;
		}

		private void dgridAccountsInUse_AfterCellUpdate(object sender, CellEventArgs e)
		{
			// An edit that commits without closing the list still goes through the same path. This
			// way keyboard changes are recorded as well as mouse picks.
			dgridAccountsInUse_AfterCellListCloseUp(sender, e);
		}

		private void dgridAccountsInUse_AfterCellListCloseUp(object sender, CellEventArgs e)
		{

			// A blank selection leaves the pending new account untouched.
			if (e.Cell.Text.Trim() == string.Empty)
				return;
			
			try
			{ 
				// The old account is read from the edited cell's own row. The new account is
				// resolved from the cell text, falling back to the cell value. Any exception is
				// discarded and no new account is recorded.
				int index = -1;
				// GetValue turns the shown text into the list's value member, which is the account
				// code. When the text matches no item it returns null, and the cell's own Value is
				// used instead.
				object newAccount = e.Cell.ValueListResolved.GetValue(e.Cell.Text, ref index);
				if (newAccount == null)
					newAccount = e.Cell.Value;
				// When the old account cell holds null, ToString throws, the catch swallows it,
				// and nothing is recorded for that row.
				boLogic.SetNewAccount(e.Cell.Row.Cells[boLogic.AccountColumnName].Value.ToString(), newAccount.ToString());
			}
			catch
			{}
		}

		/// <summary>
		/// The old account is read from the grid's active row, not from the row of e.Cell.
		/// </summary>
		private void dgridAccountsInUse_CellChange(object sender, CellEventArgs e)
		{
			// In typed mode every keystroke is passed on, so the logic always holds the full
			// current text.
			boLogic.SetNewAccount(dgridAccountsInUse.ActiveRow.Cells[boLogic.AccountColumnName].Value.ToString(), e.Cell.Text);
		}

		private void dgridAccountsInUse_AfterRowActivate(object sender, EventArgs e)
		{
			if (this.dgridAccountsInUse.ActiveRow != null)
			{
				// Activating a row loads that account into the logic before any rename for it is
				// recorded.
				boLogic.LoadAccount(dgridAccountsInUse.ActiveRow.Cells[boLogic.AccountColumnName].Value.ToString());
				// Edit mode is forced only when no cell is active, so a click on a specific cell
				// keeps its target.
				if (this.dgridAccountsInUse.ActiveCell == null)
				{
					// The cursor moves to the new-account cell in edit mode, so the user can type
					// or open the list right after changing rows.
					dgridAccountsInUse.ActiveRow.Cells[boLogic.NewAccountColumName].Activate();
					dgridAccountsInUse.PerformAction(UltraGridAction.EnterEditMode);
				}
			}
		}

		/// <summary>
		/// Runs each time the grid takes focus, so whichever way focus arrives, the debit cell of
		/// the current row enters edit mode.
		/// </summary>
		private void dgrdWageTypesByAccount_GotFocus(object sender, EventArgs e)
		{
			// When the grid is entered by tab with nothing active, the first row is used so the
			// debit cell can take the edit.
			if (dgrdWageTypesByAccount.ActiveRow == null && dgrdWageTypesByAccount.Rows.Count > 0)
			{
				dgrdWageTypesByAccount.Rows[0].Activate();
			}

			if (dgrdWageTypesByAccount.ActiveRow != null)
			{
				dgrdWageTypesByAccount.ActiveRow.Cells[boLogic.DebitColumn].Activate();
				dgrdWageTypesByAccount.PerformAction(UltraGridAction.EnterEditMode);
			}
		}

		/// <summary>
		/// Empty Constructor.
		/// </summary>
		public AccountingTableControl()
			: this (null)
		{

		}

		public override void LoadRecord()
		{
			// LoadingData is set while the enabled states change, so edit handlers can tell
			// load-time changes from user changes.
			this.LoadingData = true;

			// Without a browser, which is the case when a mandate logic was passed in or in Setup,
			// the enabled states of the grids and Apply are left as they were.
			if (oBindingSource != null)
			{
				// Editing is allowed only when the selected browser period is the actual one. Past
				// periods are shown read-only.
				if (this.boLogic.IsActualPeriod(oBindingSource.Position))
				{
					btnApply.Enabled = true;
					dgridAccountsInUse.Enabled = true;
					dgrdWageTypesByAccount.Enabled = true;
				}
				else
				{
					btnApply.Enabled = false;
					dgridAccountsInUse.Enabled = false;
					dgrdWageTypesByAccount.Enabled = false;
				}
			}

			this.LoadingData = false;

			// Apply always ends up disabled after a load, even for the actual period. The branch
			// above only decides whether the grids can be edited.
			this.btnApply.Enabled = false;
		}

		public override void ShowInWizard()
		{
			// Setup must initialise the data sources before data for a new mandate can be loaded.
			if (Globals.ApplicationType == ApplicationType.Setup)
				boLogic.InitDataSources();

			// In Setup the data sources are initialised first. The logic is then filled for the
			// new mandate, and LoadRecord leaves Apply disabled.
			this.boLogic.LoadDataForNewMandate();
			this.LoadRecord();
		}

		/// <summary>
		/// Calls appropriate methods of the logic class to save all data after controls have been validated.
		/// </summary>
		public override void UpdateRecord()
		{
			// Change the cursor to look like a clock
			if (Globals.ShellWindow != null)
				((Form)Globals.ShellWindow).Cursor = Cursors.WaitCursor;
			else
				this.Cursor = Cursors.WaitCursor;

			// Any exception from either save step is caught here and shown as a message, so
			// callers never see it. The cursor restore below therefore always runs.
			try
			{
				// Update the data
				this.boLogic.UpdateRecord(0);

				// The base update runs only after the logic has saved without an exception.
				base.UpdateRecord();
			}
			catch
			{
				// On failure the user gets a translated database error and not-saved message. The
				// cursor is still restored afterwards.
				CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "DatabaseError", Globals.Mandate.Language) + "\n" +
								Globals.Translator.TranslateMessage(this.GetType().ToString(), "ChangesNotSaved", Globals.Mandate.Language),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Change the cursor back to normal
			if (Globals.ShellWindow != null)
				((Form)Globals.ShellWindow).Cursor = Cursors.Default;
			else
				this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Calls the validate method of the form to check if all values are correct.
		/// </summary>
		/// <returns></returns>
		public override bool ValidateControl()
		{
			// Validation saves the data and always reports success, so the caller carries on even
			// after a failed save.
			this.UpdateRecord();

			return true;
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Apply and wizard validation share UpdateRecord, so both show the same message when a
			// save fails.
			this.UpdateRecord();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The logic's pending changes are dropped first, then the controls are reset to the
			// reloaded values.
			this.boLogic.DiscardChanges();
			ResetRequiredControls(this.Controls);
		}

		public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
		{
			try
			{
				base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

				// The report reads the accounts grid's current source, so unsaved edits shown on
				// screen are printed too.
				this.oReportManager.DataSources.Add("AccountsInUse", this.dgridAccountsInUse.DataSource);
				// The report gets the Table of the object returned by GetWageTypes, not the object
				// itself as the grid does.
				this.oReportManager.DataSources.Add("WageTypes", this.boLogic.GetWageTypes().Table);
				
				this.oFileReportSlot.FilePath = Globals.RootPath + @"/Reports/Salary/AccountingTable.rst";
				this.oFileReportSlot.StyleSheet = null;

				// Set the translation tables and print the report
				this.PrintReport(this.boLogic.SetReportTranslations());
				
			}
			catch (System.Exception e)
			{
				// A cancelled print dialog ends printing quietly. Any other failure is rethrown
				// wrapped.
				if (e.Message != "ReportPrintDialogCancel")
					throw new System.Exception("Report error contributions", e);
			}
		}

		/// <summary>
		/// The designer's component container is released only on explicit disposal. The base class
		/// then disposes the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
