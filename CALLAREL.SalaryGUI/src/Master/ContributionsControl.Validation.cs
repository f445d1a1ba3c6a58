/*
 * Checks and saves the contributions detail record, and wires the grids on its tabs.
 * ValidateRecord first asks boContributionLogic whether any codes block saving and stops with a
 * message if so. Otherwise it ends pending binding edits and, only when the logic reports changes,
 * checks each insurance section in turn: AHV, FAK, UVG, UVGZ, KTG and BVG. It colors every field
 * or grid with colorOk or colorWrong and moves focus to the first failure only. The button
 * handlers, Dispose and the grid key handlers share boContributionLogic, tabctrlContributions and
 * the grids. Init_TabOrder hooks the key handlers that carry Tab from one grid to the next tab
 * page.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using CALLAREL.Library.Controls;
using static CALLAREL.Library.Globals;
using CALLAREL.Library.Messages;
using CALLAREL.Constants;
using CALLAREL.SalaryLogic;
using CALLAREL.SalaryLogic.Master;

namespace CALLAREL.SalaryGUI.Master
{
    /// <summary>
    /// Summary for ContributionsControl
    ///
    /// WARNING: If you change the name of this class, you will need to change the
    ///          'Resource File Name' property for the managed resource compiler tool
    ///          associated with all .resx files this class depends on.  Otherwise,
    ///          the designers will not be able to interact properly with localized
    ///          resources associated with this form.
    /// </summary>
	public partial class ContributionsControl : CALLARELDataDetailControl
	{
		#region Register Changes

		/// <summary>
		/// Stops at once on blocking codes. After that, every check still runs and colors its
		/// control, so several faults show together. For example, an empty AHV insurance ID and a
		/// failing FAK grid both turn colorWrong, but only the social tab and the AHV box get
		/// focus.
		/// </summary>
		public override bool ValidateRecord()
		{

			// A non-empty result is shown under the translated "CannotDeleteCode" heading.
			// Validation then returns false before BindingEndEdit or any field check runs.
			string sValidateCodes = boContributionLogic.ValidateCodes(lblAccidentInsuranceTitle.Text, lblAddAccidentInsuranceTitle.Text, lblKTGTitle.Text, lblBenfitPlanTitle.Text);
			if (sValidateCodes != string.Empty)
			{
				sValidateCodes = Translator.TranslateMessage(this.GetType().ToString(), "CannotDeleteCode", Mandate.Language) + "\n" + sValidateCodes;
				CALLARELMessageBox.Show(sValidateCodes, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// Collects the label texts of the UVGZ and KTG sections whose Check00 call fails, each
			// prefixed by a newline, for one combined message at the end.
			string sMissingCodesPage = string.Empty;

			// Runs before HasChanges so the change check sees the state after the current binding
			// edit has ended.
			BindingEndEdit();

			// Stays true until the first failure. Later failures still set colors but skip
			// switching tab and focus, so focus stays on the first problem found.
			bool bValidateOk = true;
			if (boContributionLogic.HasChanges())
			{

				// Text boxes checked for emptiness in the common loop below. Which UVG, UVGZ and
				// KTG boxes are added depends on what is filled in; the BVG boxes are always
				// added.
				ArrayList alMandatoryFields = new ArrayList();

				// AHV
				tbxAHVInsuranceID.BackColor = colorOk;
				// The insurance ID is reset to colorOk just above, while the customer ID gets
				// colorOk in its else branch; either way both boxes end with a definite color.
				if (tbxAHVInsuranceID.Text.Trim() == string.Empty)
				{
					tbxAHVInsuranceID.BackColor = colorWrong;
					if (bValidateOk)
					{
						tabctrlContributions.SelectedTab = tabPageSocial;
						tbxAHVInsuranceID.Focus();
					}
					bValidateOk = false;
				}
				if (tbxAHVCustomerID.Text.Trim() == string.Empty)
				{
					tbxAHVCustomerID.BackColor = colorWrong;
					if (bValidateOk)
					{
						tabctrlContributions.SelectedTab = tabPageSocial;
						tbxAHVCustomerID.Focus();
					}
					bValidateOk = false;
				}
				else
				{
					tbxAHVCustomerID.BackColor = colorOk;
				}

				// FAK
				if (boContributionLogic.ValidateFAK())
				{
					// FAK rows are colored all together by the ValidateFAK result; there is no
					// coloring per row.
					this.dgridFAK.SetRowsBackColor(colorOk);
				}
				else
				{
					if (bValidateOk)
					{
						tabctrlContributions.SelectedTab = tabPageSocial;
						dgridFAK.Focus();
					}
					this.dgridFAK.SetRowsBackColor(colorWrong);
					bValidateOk = false;
				}

				// UVG
				if (boContributionLogic.ValidateUVG())
				{
					this.dgridUVG.SetRowsBackColor(colorOk);
				}
				else
				{
					if (bValidateOk)
					{
						tabctrlContributions.SelectedTab = tabPageAccident;
						dgridUVG.Focus();
					}
					this.dgridUVG.SetRowsBackColor(colorWrong);
					bValidateOk = false;
				}
				// Both SUVA and UVG customer IDs empty: only the SUVA box is required. SUVA empty
				// but UVG customer ID filled: all four UVG boxes are required. SUVA filled: none
				// are added. For example, SUVA "" and UVG customer "123" put four UVG boxes into
				// the loop.
				if (tbxSUVACustomerID.Text.Trim() == string.Empty && tbxUVGCustomerID.Text.Trim() == string.Empty)
				{
					alMandatoryFields.Add(tbxSUVACustomerID);
				}
				else if (tbxSUVACustomerID.Text.Trim() == string.Empty)
				{
					alMandatoryFields.Add(tbxUVGName);
					alMandatoryFields.Add(tbxUVGInsuranceID);
					alMandatoryFields.Add(tbxUVGCustomerID);
					alMandatoryFields.Add(tbxUVGContractID);
				}
				// The four UVG boxes are reset here; any of them added above is recolored by the
				// common loop.
				tbxUVGName.BackColor = colorOk;
				tbxUVGInsuranceID.BackColor = colorOk;
				tbxUVGCustomerID.BackColor = colorOk;
				tbxUVGContractID.BackColor = colorOk;

				// UVGZ
				this.dgridUVGZ.SetRowsBackColor(colorOk);
				// The UVGZ section counts as used once its grid has any row or any of its four
				// boxes holds non-blank text. Only then are its codes checked and its boxes made
				// mandatory; otherwise the boxes are reset to colorOk.
				if (dgridUVGZ.Rows.Count > 0 ||
					tbxUVGZName.Text.Trim() != string.Empty ||
					tbxUVGZInsuranceID.Text.Trim() != string.Empty ||
					tbxUVGZCustomerID.Text.Trim() != string.Empty ||
					tbxUVGZContractID.Text.Trim() != string.Empty)
				{
					// Check00UVGZ is called here and again in the next condition. A failure both
					// lists the section in the missing-codes message and marks the grid wrong.
					if (boContributionLogic.Check00UVGZ() == false)
					{
						sMissingCodesPage = sMissingCodesPage + "\n" + lblUVGZ.Text;
					}
					if ((boContributionLogic.ValidateUVGZ() == false || boContributionLogic.Check00UVGZ() == false))
					{
						dgridUVGZ.SetRowsBackColor(colorWrong);
						if (bValidateOk)
						{
							tabctrlContributions.SelectedTab = tabPageAccident;
							dgridUVGZ.Focus();
						}
						bValidateOk = false;
					}
					alMandatoryFields.Add(tbxUVGZName);
					alMandatoryFields.Add(tbxUVGZInsuranceID);
					alMandatoryFields.Add(tbxUVGZCustomerID);
					alMandatoryFields.Add(tbxUVGZContractID);
				}
				else
				{
					tbxUVGZName.BackColor = colorOk;
					tbxUVGZInsuranceID.BackColor = colorOk;
					tbxUVGZCustomerID.BackColor = colorOk;
					tbxUVGZContractID.BackColor = colorOk;
				}
				
				// KTG
				this.dgridKTG.SetRowsBackColor(colorOk);
				// Same rule as UVGZ, with the health tab as the focus target and lblKTGTitle as
				// the listed section name.
				if (dgridKTG.Rows.Count > 0 ||
					tbxKTGInsuranceName.Text.Trim() != string.Empty ||
					tbxKTGInsuranceID.Text.Trim() != string.Empty ||
					tbxKTGCustomerID.Text.Trim() != string.Empty ||
					tbxKTGContractID.Text.Trim() != string.Empty)
				{
					if (boContributionLogic.Check00KTG() == false)
					{
						sMissingCodesPage = sMissingCodesPage + "\n" + lblKTGTitle.Text;
					}
					if ((boContributionLogic.ValidateKTG() == false || boContributionLogic.Check00KTG() == false))
					{
						dgridKTG.SetRowsBackColor(colorWrong);
						if (bValidateOk)
						{
							tabctrlContributions.SelectedTab = tabPageHealth;
							dgridKTG.Focus();
						}
						bValidateOk = false;
					}
					alMandatoryFields.Add(tbxKTGInsuranceName);
					alMandatoryFields.Add(tbxKTGInsuranceID);
					alMandatoryFields.Add(tbxKTGCustomerID);
					alMandatoryFields.Add(tbxKTGContractID);
				}
				else
				{
					tbxKTGInsuranceName.BackColor = colorOk;
					tbxKTGInsuranceID.BackColor = colorOk;
					tbxKTGCustomerID.BackColor = colorOk;
					tbxKTGContractID.BackColor = colorOk;
				}
				
				// BVG
				alMandatoryFields.Add(tbxBVGInsuranceName);
				// BVG boxes are mandatory whenever the record has changes. They are set to colorOk
				// next, and the common loop then recolors the empty ones.
				alMandatoryFields.Add(tbxBVGInsuranceID);
				alMandatoryFields.Add(tbxBVGCusomterID);
				alMandatoryFields.Add(tbxBVGContractID);
				tbxBVGInsuranceName.BackColor = colorOk;
				tbxBVGInsuranceID.BackColor = colorOk;
				tbxBVGCusomterID.BackColor = colorOk;
				tbxBVGContractID.BackColor = colorOk;

				// Common
				foreach (Control control in alMandatoryFields)
				{
					// The loop keeps the order of adding (SUVA/UVG, UVGZ, KTG, BVG), so the first
					// empty box in that order gets focus if nothing earlier failed.
					if (control.Text.Trim() == string.Empty)
					{
						if (bValidateOk)
						{
							// Assumes each mandatory text box sits directly on a CALLARELTabPage,
							// so that its page can be shown before focusing.
							tabctrlContributions.SelectedTab = control.Parent as CALLARELTabPage;
							control.Focus();
						}
						control.BackColor = colorWrong;
						bValidateOk = false;
					}
					else
					{
						control.BackColor = colorOk;
					}
				}
				// Shown after all coloring is done: the translated "AddCodeForNotInsured" heading
				// followed by the collected section titles, one per line.
				if (sMissingCodesPage != string.Empty)
				{
					CALLARELMessageBox.Show(Translator.TranslateMessage(this.GetType().ToString(), "AddCodeForNotInsured", Mandate.Language) + sMissingCodesPage, MessageBoxButtons.OK, MessageBoxIcon.Error);
					bValidateOk = false;
				}

			}
			else
			{
				// Without changes the result stays true and SetRequiredFields is called with an
				// empty list and false, the same call Cancel makes.
				SetRequiredFields(Controls, new ArrayList(), false);
			}

			return bValidateOk;

		}

		#endregion

		#region Event-Handlers

		#region Button-Handlers

		private void btnPrint_Click(object sender, EventArgs e)
		{
			// summary of collactive contract
			PreparePrinting(false, true, false, false);
		}

		private void btnPreview_Click(object sender, EventArgs e)
		{
			// summary of collactive contract
			PreparePrinting(true, false, false, false);
		}
		/// <summary>
		/// Control-Event: Cancel-Button-Click
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Pending changes are discarded first, then the required markings are reset, and only
			// then does LoadRecord refill the controls.
			boContributionLogic.DiscardChanges();
			SetRequiredFields(Controls, new ArrayList(), false);
			// reload data
			LoadRecord();
		}

		/// <summary>
		/// Control-Event: Apply-Button-Click
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			UpdateRecord();
		}

		/// <summary>
		/// Control-Event: Close-Button-Click
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// The control is disposed only when CheckCurrentForLeave returns true; otherwise it
			// stays open.
			if (CheckCurrentForLeave())
			{
				Dispose();
			}
		}

		#endregion

		/// <summary>
		/// Control-Event: Dispose
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Events of oShellWindow shall be deregistered, otherwise you've got a multi-subscriber-process.
			oShellWindow.ToolStripEditDelete.Click -= new EventHandler(DataGridToolStripEditDelete_Click);

			#region Dispose dgrid's

			// The five grids are disposed explicitly before the base dispose runs; dgridBVG is
			// disposed here even though its setup is not in this part of the class.
			dgridBVG.Dispose();
			dgridFAK.Dispose();
			dgridKTG.Dispose();
			dgridUVG.Dispose();
			dgridUVGZ.Dispose();
			#endregion

			base.Dispose(disposing);
		}

		#endregion

		#region Functions/Procedures

		private void Init_TabOrder()
		{
			// All five grids share the same two handlers, which tell the grids apart by sender.
			// Each call adds another subscription, so calling this twice runs each handler twice
			// per key.
			dgridFAK.KeyDown += new KeyEventHandler(dgrid_KeyDown);
			dgridFAK.PreviewKeyDown += new PreviewKeyDownEventHandler(dgrid_PreviewKeyDown);
			dgridUVG.KeyDown += new KeyEventHandler(dgrid_KeyDown);
			dgridUVG.PreviewKeyDown += new PreviewKeyDownEventHandler(dgrid_PreviewKeyDown);
			dgridUVGZ.KeyDown += new KeyEventHandler(dgrid_KeyDown);
			dgridUVGZ.PreviewKeyDown += new PreviewKeyDownEventHandler(dgrid_PreviewKeyDown);
			dgridKTG.KeyDown += new KeyEventHandler(dgrid_KeyDown);
			dgridKTG.PreviewKeyDown += new PreviewKeyDownEventHandler(dgrid_PreviewKeyDown);
			dgridBVG.KeyDown += new KeyEventHandler(dgrid_KeyDown);
			dgridBVG.PreviewKeyDown += new PreviewKeyDownEventHandler(dgrid_PreviewKeyDown);
		}

		/// <summary>
		/// Returns true when Tab should leave the grid instead of moving between cells, and moves
		/// on to the next section as it does so. The cases are: no active cell or row; the active
		/// cell editing an untouched add row; or the active row being the last row with the add row
		/// untouched.
		/// </summary>
		private bool dgrid_PerformTab(CALLARELDataGrid_Infragistics pDgrid)
		{
			bool bTabPressed = false;
			if (pDgrid.ActiveCell == null && pDgrid.ActiveRow == null)
			{
				// shift + tab in empty pDgrid -> there is no cell under focus
				bTabPressed = true;
			}
			if (pDgrid.ActiveCell != null)
			{
				if (pDgrid.ActiveCell.IsInEditMode &&
					pDgrid.ActiveCell.Row.IsAddRow &&
					! pDgrid.Rows.AddRowModifiedByUser)
				{
					// active cell was first cell in first row in pDgrid -> tab was not proccessed
					// focus is in first cell of first row
					bTabPressed = true;
				}
			}
			else if (pDgrid.ActiveRow != null)
			{
				// Example: with three rows, an active row at index 2 and an unmodified add row
				// counts as a Tab out of the grid.
				if (pDgrid.ActiveRow.Index == pDgrid.Rows.Count - 1 &&
					!pDgrid.Rows.AddRowModifiedByUser)
				{
					// curser was in empty last row but not in edit mode
					bTabPressed = true;
				}
			}
			if (bTabPressed)
			{
				// Target of each grid: FAK goes to the accident tab, UVG to the UVGZ name box,
				// UVGZ to the health tab, KTG to the previdence tab and BVG to the bases tab.
				if (pDgrid == dgridFAK)
				{
					tabctrlContributions.SelectedTab = tabPageAccident;
				}
				if (pDgrid == dgridUVG)
				{
					tbxUVGZName.Focus();
				}
				if (pDgrid == dgridUVGZ)
				{
					tabctrlContributions.SelectedTab = tabPageHealth;
				}
				if (pDgrid == dgridKTG)
				{
					tabctrlContributions.SelectedTab = tabPagePrevidence;
				}
				if (pDgrid == dgridBVG)
				{
					tabctrlContributions.SelectedTab = tabPageBases;
				}
			}
			return bTabPressed;
		}

		/// <summary>
		/// tab for pDgrid
		/// </summary>
		private void dgrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Plain Tab or the keypad plus key. Setting IsInputKey makes WinForms pass the key on
			// as input instead of using it for its own dialog navigation.
			if ((e.KeyCode == Keys.Tab && !e.Shift && !e.Control) ||		// normal Tabulator
				e.KeyCode == Keys.Add)									// plus-key on numeric keypad
			{
				CALLARELDataGrid_Infragistics oDGrid = (CALLARELDataGrid_Infragistics)sender;
				if (dgrid_PerformTab(oDGrid))
				{
					e.IsInputKey = true;
				}
			}
		}

		/// <summary>
		/// tab for pDgrid
		/// </summary>
		private void dgrid_KeyDown(object sender, KeyEventArgs e)
		{
			// Runs the same tab check. Handled and SuppressKeyPress stop the grid from also acting
			// on the key, so no KeyPress follows.
			if ((e.KeyCode == Keys.Tab && !e.Shift && !e.Control) ||		// normal Tabulator
				e.KeyCode == Keys.Add)									// plus-key on numeric keypad
			{
				CALLARELDataGrid_Infragistics oDGrid = (CALLARELDataGrid_Infragistics)sender;
				if (dgrid_PerformTab(oDGrid))
				{
					e.SuppressKeyPress = true;
					e.Handled = true;
				}
			}
		}

		#region Init_dgridFAK

		/// <summary>
		/// Setting the Grid's properties and bindings:
		/// Define grid - Handled.
		/// </summary>
		private void Init_dgridFAK()
		{
			// Define grid define grid.
			dgridFAK.SetHeadersForDetailPane();

			dgridFAK.InitializeAppearances();

			// The grid is bound to the logic's FAK table. TemplateOnBottom supplies the add row
			// that dgrid_PerformTab checks through IsAddRow and AddRowModifiedByUser.
			dgridFAK.DataSource = boContributionLogic.GetFAKtable();
			dgridFAK.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			dgridFAK.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			dgridFAK.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			dgridFAK.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			dgridFAK.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			dgridFAK.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			dgridFAK.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			dgridFAK.DisplayLayout.Override.ActiveRowAppearance = null;
			dgridFAK.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			dgridFAK.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

			Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn;

			// Every column is hidden first, then exactly five are shown at positions 0 to 4. Any
			// other column in the table stays hidden.
			foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in dgridFAK.DisplayLayout.Bands[0].Columns)
			{
				column.Hidden = true;
			}

			gridColumn = dgridFAK.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnInsuranceInsuranceId];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 0;
			gridColumn.Width = 100;
			gridColumn.MinWidth = 100;

			gridColumn = dgridFAK.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnInsuranceCustomerId];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 1;
			gridColumn.Width = 100;
			gridColumn.MinWidth = 100;

			gridColumn = dgridFAK.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnInsuranceName];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 2;
			gridColumn.Width = 205;
			gridColumn.MinWidth = 100;

			gridColumn = dgridFAK.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnInsuranceInsuranceType];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 3;
			gridColumn.Width = 85;
			gridColumn.MinWidth = 85;
			gridColumn.MaxWidth = 85;
			// The insurance type column edits through a canton drop-down that stores "Key" and
			// displays the column named by Mandate.Language. DropDownValidate limits input to
			// entries in that list.
			Infragistics.Win.UltraWinGrid.UltraDropDown ddCanton = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			ddCanton.ValueMember = "Key";
			ddCanton.DisplayMember = Mandate.Language;
			ddCanton.DataSource = Cantons.getCantons(false);
			CALLARELComboEditable.SetDropDownSingleColumn(ddCanton.DisplayLayout, ddCanton.DisplayMember);
			gridColumn.ValueList = ddCanton;
			// The drop-down width is taken from the column after the column width of 85 has been
			// set.
			ddCanton.Width = gridColumn.Width;
			gridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

			gridColumn = dgridFAK.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnValue];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 4;
			gridColumn.Width = 40;
			gridColumn.MinWidth = 40;
			// Shows four decimals; for example 1.5 appears as "1.5000".
			gridColumn.Format = "0.0000";

			// Associate event functions.
			dgridFAK.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(dgridInfragistics_Error);
			// Enter and Leave are hooked on each grid here; the same handlers are used for the UVG
			// grid.
			dgridFAK.Enter += new EventHandler(DataGrid_Enter);
			dgridFAK.Leave += new EventHandler(DataGrid_Leave);

			// Additional Settings
			dgridFAK.SetKeyboardArrows();
			// Redraw grid.
			dgridFAK.PerformLayout();
		}

		#endregion

		#region Init_dgridUVG

		/// <summary>
		/// Setting the Grid's properties and bindings:
		/// Define grid - Handled.
		/// </summary>
		private void Init_dgridUVG()
		{
			// Define grid define grid.
			dgridUVG.SetHeadersForDetailPane();

			dgridUVG.InitializeAppearances();

			// Same layout rules as the FAK grid, bound to the logic's UVG table.
			dgridUVG.DataSource = boContributionLogic.GetUVGtable();
			dgridUVG.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			dgridUVG.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			dgridUVG.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			dgridUVG.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			dgridUVG.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			dgridUVG.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			dgridUVG.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			dgridUVG.DisplayLayout.Override.ActiveRowAppearance = null;
			dgridUVG.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			dgridUVG.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

			foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in dgridUVG.DisplayLayout.Bands[0].Columns)
			{
				column.Hidden = true;
			}

			Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn;

			gridColumn = dgridUVG.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnCategory];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 0;
			gridColumn.Width = 60;
			gridColumn.MinWidth = 60;
			gridColumn.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			gridColumn.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			// The mask ">?" takes a single letter and upper-cases it, so typing "a" stores "A".
			// IncludeBoth keeps prompt and literal characters in both the clipped and the
			// displayed text, and the prompt is a space.
			gridColumn.MaskInput = ">?";
			gridColumn.PromptChar = ' ';

			gridColumn = dgridUVG.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnDescription];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 1;
			gridColumn.Width = 250;
			gridColumn.MinWidth = 100;

			gridColumn = dgridUVG.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnMaxWage];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 2;
			gridColumn.Width = 75;
			gridColumn.MinWidth = 75;
			// Thousands separator with two decimals; for example 148200 displays as "148,200.00",
			// with separators from the current culture.
			gridColumn.Format = "#,##0.00";

			gridColumn = dgridUVG.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnBUV];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 3;
			gridColumn.Width = 75;
			// BUV and NBUV have no MinWidth, unlike the other visible UVG columns, and show four
			// decimals.
			gridColumn.Format = "0.0000";

			gridColumn = dgridUVG.DisplayLayout.Bands[0].Columns[boContributionLogic.ColumnNBUV];
			gridColumn.Hidden = false;
			gridColumn.Header.VisiblePosition = 4;
			gridColumn.Width = 75;
			gridColumn.Format = "0.0000";

			// Associate event functions.
			dgridUVG.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(dgridInfragistics_Error);
			dgridUVG.Enter += new EventHandler(DataGrid_Enter);
			dgridUVG.Leave += new EventHandler(DataGrid_Leave);

			// Additional Settings
			dgridUVG.SetKeyboardArrows();
			// Redraw grid.
			dgridUVG.PerformLayout();
		}
		#endregion

		#endregion
	}
}
