/*
 * Hosts the employee master-data editor: a browser grid listing employees, plus tabbed detail
 * pages with sub-grids for children, bank details, accounts, cost centers and events. The
 * constructor builds everything in one pass: an optional external synchronization, designer
 * initialization, binding sources filled from EmployeesLogic, browser setup, the Init_ helpers,
 * and finally a report of any synchronization result. Selection events on the browser grid decide
 * whether the detail view or a shared text panel in the shell's right panel is in front, and
 * whether the shell's print buttons are enabled. They also refuse a selection change while the
 * current record has unsaved changes. Tab-order handlers move keyboard focus out of the sub-grids
 * to the next control or to the tax certificate tab.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using CALLAREL.Constants;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.Library;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.SalaryGUI.Processing;

namespace CALLAREL.SalaryGUI.Master
{	
  /// <summary>
  /// EmployeesControl
  /// </summary>  
  public partial class EmployeesControl : CALLARELDataDetailControl
  {
    private CALLARELContextMenuStrip cmsDatagrids;
		private CALLARELContextMenuStrip cmsPicture;
		private const string CHECKED = "CheckState";
		private const string DISPLAY = "Display";
    private int iLastBindingPosition = 0;
    private BindingButtonsHelper oBindingButtons;
    private BindingSource oBindingMutation;
    private EmployeesPrintOption oPrintOptions;
    private ShellWindowSalary oShellWindow;
    private CALLAREL.SalaryGUI.Processing.WrongAccountsReport reportWrongAccounts;
    private const string TEXT = "Text";
    private const string VALUE = "Value";
    private const string _B1DefaultPersonalNumber = "99999"; 

    /// <summary>
    /// Grid actions created by casting integers to UltraGridAction; the tab-order handlers compare
    /// e.UltraGridAction against them and pass GRIDACTION_EDIT to PerformAction.
    /// </summary>
    private const UltraGridAction GRIDACTION_TAB_FORWARD = (UltraGridAction)45;
    private const UltraGridAction GRIDACTION_ROW_FORWARD = (UltraGridAction)42;
    private const UltraGridAction GRIDACTION_EDIT = (UltraGridAction)24;


    #region Datenfelder

    private CALLARELTabContainer tabctrlEmployees;
    private CALLARELTabPage tabPageEmployee;
    private CALLARELTabPage tabPageDuties;
    private CALLARELTabPage tabPageAccounting;

    private CALLARELLabel lblPersonalNumber;
    private CALLARELTextBox tbxPersonalNumber;

    private CALLARELTextBox tbxTitle;
    private CALLARELLabel lblTitle;

    private CALLARELTextBox tbxFirstName;
    private CALLARELLabel lblFirstName;

    private CALLARELTextBox tbxLastName;
    private CALLARELLabel lblLastName;
    private CALLARELTextBox tbxZip;
    private CALLARELLabel lblZipCity;
    
    private CALLARELTextBox tbxAddressLine2;
    private CALLARELLabel lblAddressLine2;
    
    private CALLARELTextBox tbxAddressLine1;
    private CALLARELLabel lblAddressLine1;
    private CALLARELTextBox tbxCity;

    private CALLARELTextBox tbxOrigin;
    private CALLARELLabel lblOrigin;

    private CALLARELTextBox tbxAddressLine5;
    private CALLARELLabel lblAddressLine5;
    
    private CALLARELTextBox tbxBirthday;
    private CALLARELLabel lblBirthday;
    private CALLARELLabel lblNationality;
    private CALLARELLabel lblCivilState;
    private CALLARELLabel lblSex;

    private CALLARELTextBox tbxCellPhone;
    private CALLARELLabel lblCellPhone;
    
    private CALLARELTextBox tbxPhone;
    private CALLARELLabel lblPhone;

    private CALLARELTextBox tbxEmail;
    private CALLARELLabel lblEmail;
    
    private CALLARELLabel lblLanguage;
    private CALLARELLabelTitle lblChildren;

    private CALLARELLabel lblUVGcode;

    private CALLARELTextBox tbxBVGnumber;
    private CALLARELLabel lblBVGnumber;

    private CALLARELMaskedTextBox tbxSVNumber;
    private CALLARELLabel lblSVnumber;

    private CALLARELLabel lblAHVnumber;

    private CALLARELCheckBox cbxSingleParent;

    private PictureBox pbxEmployee;
    private CALLARELButton btnApply;
    private CALLARELLabel lblAHVcode;
    private CALLARELLabel lblUVGZcode1;
    private CALLARELLabel lblUVGZcode2;
  	private CALLARELLabel lblBVGcode;
    private CALLARELLabel lblWithHoldTax;
  	private CALLARELLabel lblWithHoldCat;
  	private CALLARELLabel lblKTGCode;
  	private CALLARELLabel lblALVcode;
    private CALLARELTabPage tabpageEmployer;
    private CALLARELNumberBox tbxOccupationGrade;
    private CALLARELLabel lblOccupationGrade;
    private CALLARELTextBox tbxRetireDate;

    private CALLARELLabel lblRetireDate;
    private CALLARELLabelTitle lblEmployerNotes;
    private CALLARELTextBox tbxWorkplaceCity;

    private CALLARELLabel lblPlaceOfWork;
    private CALLARELTextBox tbxEntryDate;
    private CALLARELLabel lblEntryDate;
    private CALLARELLabelNormal lblPercentage;
    private CALLARELCombobox cmbWorkingCanton;
    private CALLARELLabel lblWorkingCanton;
    private CALLARELLabelTitle lblEvents;
    private CALLARELTextBox tbxEmployerNotes;
    private CALLARELCombobox cmbBVGcode;
    private CALLARELCombobox cmbAHVcode;
    private CALLARELCombobox cmbWithHoldCat;
    private CALLARELCombobox cmbUVGcat;
    private CALLARELCombobox cmbUVGcode;
    private CALLARELCombobox cmbWithHoldCode;
    private CALLARELTabPage tabpageTaxCertificate;
    private CALLARELCombobox cmbSex;
    private CALLARELCombobox cmbLanguage;
    private CALLARELCombobox cmbCivilState;
    private CALLARELCombobox cmbTaxCanton;
    private CALLARELCombobox cmbNationality;
    private CALLARELLabelTitle lblExpenses;

    private OpenFileDialog fileDialogOpen;
    private CALLARELButton btnCancel;
    private CALLARELMaskedTextBox tbxAHVnumber;
    private CALLARELCheckBox cbxCurrentlyPayed;
    private CALLARELCombobox cmbALVcode;
    private CALLARELLabelLink lblOpenPicture;
    private CALLARELLabel lblUVGCat;
    private CALLARELLabel lblPaymentBottom;
    private CALLARELLabelNormal lblPaymentDistribution;
    private CALLARELLabelNormal lblPrintSelected;
    #endregion

    private CALLARELCombobox cmbResidencePermit;
    private CALLARELLabel lblResidencePermit;
    private CALLARELCombobox cmbWageForm;
    private CALLARELLabel lblWageForm;
    private CALLARELCombobox cmbRequiredCapabilities;
    private CALLARELLabel tbxRequiredCapabilities;
    private CALLARELCombobox cmbEducationLevel;
    private CALLARELLabel lblEducationLevel;
    private CALLARELCheckBox cbxTrainee;
    private CALLARELLabelTitle lblAccountDistribution;
    private CALLARELLabelTitle lblCostCenterDistribution;
    private CALLARELComboEditable cmbDepartment;
    private CALLARELLabel lblDepartment;
    private CALLARELCombobox cmbProfessionalPosition;
    private CALLARELLabel lblProfessionalPosition;
    private CALLARELCombobox cmbActivity;
    private CALLARELLabel lblActivity;
    private CALLARELNumberBox tbxLessonsPerWeek;
    private CALLARELLabel lblLessonsPerWeek;
    private CALLARELNumberBox tbxHoursPerWeek;
    private CALLARELLabel lblHoursPerWeek;
    private CALLARELLabelTitle lblCertificateNotes;
    private CALLARELLabelTitle lblCertificateExpenses;
    private CALLARELCheckBox cbxVeichleRegulation;
    private CALLARELCheckBox cbxExpenseRegulation;
    private CALLARELCheckBox cbxIncomesRights;
    private CALLARELCheckBox cbxVeichleClarify;
    private CALLARELTextBox tbxIncomesThirdParties;
    private CALLARELLabel lblIncomesThirdParties;
    private CALLARELCheckBox cbxIncomesNotQuotedOptions;
    private CALLARELCheckBox cbxIncomesNotValuableOptions;
    private CALLARELCheckBox cbxIncomesInterdiction;
    private CALLARELTextBox tbxIncomesApproved;
    private CALLARELLabel lblIncomesApproved;
    private CALLARELCombobox cmbIncomesApproved;
    private CALLARELCheckBox cbxIncomesApproved;
    private CALLARELCheckBox cbxChildrenCheque;
    private CALLARELCheckBox cbxRelocation;
    private CALLARELNumberBox tbxRelocation;
    private CALLARELLabel lblRelocation;
    private CALLARELTextBox tbxVeichleRegulation;
    private CALLARELLabel lblVeichleRegulation;
    private CALLARELCombobox cmbVeichleRegulation;
    private CALLARELTextBox tbxExpenseRegulation;
    private CALLARELLabel lblExpenseRegulation;
    private CALLARELCombobox cmbExpenseRegulation;
    private CALLARELCheckBox cbxOtherIncomes;
    private CALLARELCheckBox cbxCertificateRental;
    private CALLARELCheckBox cbxIncomesThirdParties;
    private CALLARELCheckBox cbxExpatriates;
    private CALLARELTextBox tbxCertificateNotes;
    private CALLARELTextBox tbxCertificateExpenses;
    private CALLARELCheckBox cbxTravelCharges;
    private CALLARELCheckBox cbxLunchCheques;
    private CALLARELCheckBox cbxFreeTransports;
    private CALLARELCheckBox cbxExpenseGuidance52;
    protected CALLARELLabelNormal lblInactive;
    private CALLARELCheckBox cbxShowModels;
    private CALLARELTextBox tbxWorkplaceZip;
    private ToolStripMenuItem cmsItemShowModels;
    private CALLARELCheckBox cbxModel;
    private EmployeesBancDetail oBancPopup;
    private CALLARELCombobox cmbUVGZcode2;
    private CALLARELCombobox cmbUVGZcode1;
    private CALLARELCombobox cmbKTGcode;

    #region Datengrids
    private CALLARELDataGrid_Infragistics dgridCostCenter;

    private CALLARELAddBrowser oCostCenterAddBrowser;
    private CALLARELDataGrid_Infragistics dgridAccounts;
    private CALLARELAddBrowser oAccountsAddBrowser;
    private CALLARELDataGrid_Infragistics dgridEvents;
    private EmployeesEventsForm oEventsPopup;
    private CALLARELDataGrid_Infragistics dgridBancs;
    private CALLARELDataGrid_Infragistics dgridChildren;

    #endregion

    private CALLARELLabel lblTaxCanton;
    /// <summary>
    /// Business object behind every data source in this control; it is created before
    /// InitializeComponent so that the optional synchronization can run first.
    /// </summary>
    private EmployeesLogic boEmployeesLogic;

    /// <summary>
    /// Panel added to the shell window's right panel; it is brought in front of this control when
    /// no row or several rows are selected.
    /// </summary>
    private CALLARELTextPanelControl tpcTextPanel;
    /// <summary>
    /// Both translation keys are built in the constructor as the full type name plus ".InitialText"
    /// or ".MultiSelect"; the selection handler switches tpcTextPanel between them.
    /// </summary>
    private string strTextTranslationMultiselect = null;
    private string strTextTranslationInitial = null;
    private EmployeesDataBrowserHelper dbrHelper; 
    
    public EmployeesControl()
    {
      oShellWindow = CALLAREL.Library.Globals.ShellWindow as ShellWindowSalary;
      // The wait cursor is set on the shell before the synchronization and data loading below,
      // which can take time.
      oShellWindow.Cursor = Cursors.WaitCursor;
      boEmployeesLogic = new EmployeesLogic();
      string strProcessInfo = string.Empty;
      // Synchronization runs only for the payroll application type and only when the mandate
      // enables it; otherwise strProcessInfo stays empty and no message is shown at the end.
      if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.PAYROLL
        && Globals.Mandate.SychronizeExternalDB)
      {
        strProcessInfo = boEmployeesLogic.CheckAndSynchronize("0");
      }
      InitializeComponent();

      

      // Binding sources are created after InitializeComponent, so the designer-built controls
      // exist before SetDataBrowser and the Init_ helpers bind to them.
      oBindingSource = new BindingSource();
      oBindingSource.DataSource = boEmployeesLogic.GetAllRecords();
      oBindingMutation = new BindingSource();
      oBindingMutation.DataSource = boEmployeesLogic.MutationGetDataTable();
      SetDataBrowser(boEmployeesLogic);
      // The helper wraps the browser's grid together with the employees browser logic; it is used
      // again below to restore the saved layout and, through the context menu, to reset it.
      dbrHelper = new EmployeesDataBrowserHelper(ctrDataBrowser.dgridDataGridView,boEmployeesLogic.GetEmployeesDataBrowserLogic());
      dbrHelper.SetDataBrowserForEmployees(true, true, new System.Collections.ArrayList());
      oBindingButtons = new BindingButtonsHelper(ctrDataBrowser.dgridDataGridView);
      ctrDataBrowser.dgridDataGridView.AfterSelectChange += new AfterSelectChangeEventHandler(dgridDataGridView_AfterSelectChange);
      // BeforeSelectChange can veto leaving a record that still has unsaved changes, and
      // AfterSelectChange then updates the panels and print buttons for the new selection.
      ctrDataBrowser.dgridDataGridView.BeforeSelectChange += new BeforeSelectChangeEventHandler(dgridDataGridView_BeforeSelectChange);
      ctrDataBrowser.ContextMenuStripDataGrid.cmsItemAdd.Enabled = true;
      ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = true;
      ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = true;
      ctrDataBrowser.ContextMenuStripDataGrid.Opening += new CancelEventHandler(ContextMenuStripDataGrid_Opening);
      // Extended row selection allows several employees at once; AfterSelectChange treats more
      // than one selected row as a multi-selection for printing.
      ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
      cmsItemShowModels = new ToolStripMenuItem();
      cmsItemShowModels.Name = "cmsItemShowModels";
      cmsItemShowModels.Text = "Show models";
      ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(new ToolStripSeparator());
      ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(cmsItemShowModels);
      // The menu is translated after "Show models" is added, so that item is covered by the
      // translation too.
      Globals.Translator.TranslateMenus(GetType().ToString(), ctrDataBrowser.ContextMenuStripDataGrid.Items, Globals.Mandate.Language);

      Init_dgridChildren();
      Init_Bancs();
      Init_dgridAccounts();
      Init_dgridCostCenter();
      Init_dgridEvents();
      Init_ContextMenu();
      Init_TextBoxes();
      Init_ComboBoxes();
      Init_Picture();
      Init_ToolStripButtons();
      SetTabCertificate();

      // The "RestoreDefaultLayout" item is added after the translation pass above, so its text
      // comes from TranslateMessage instead.
      ToolStripMenuItem resetLayout = new ToolStripMenuItem();
      resetLayout.Name = "RestoreDefaultLayout";
      resetLayout.Text = Globals.Translator.TranslateMessage("General", resetLayout.Name, Globals.Mandate.Language);
      resetLayout.Click += new EventHandler(cmsRestoreDefaultLayout_Click);
      ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(new ToolStripSeparator());
      ctrDataBrowser.ContextMenuStripDataGrid.Items.Add(resetLayout);

      // Restores the browser layout saved under this control's type name; the reset menu item uses
      // the same key.
      dbrHelper.RestoreDisplayLayout(GetType().ToString());
      btnApply.Click += new EventHandler(btnApply_Click);
      this.Load += new EventHandler(EmployeesControl_Load);
      // Makes btnApply the shell's accept button, so pressing Enter in the shell triggers the
      // apply handler.
      CALLAREL.Library.Globals.ShellWindow.AcceptButton = btnApply;
      
      (Globals.ShellWindow as ShellWindowSalary).ToolStripCmbMonth.Enabled = false;
      this.oPrintOptions = new EmployeesPrintOption();
      this.Init_TabOrder();
      // PreparePrinting runs only when reportWrongAccounts has been set; with a null field this
      // step is skipped.
      if (reportWrongAccounts != null)
      {
        reportWrongAccounts.PreparePrinting(true, false, false, false);
      }
      cbxCurrentlyPayed.Visible = false;
      // With DataMode Raw the bound value holds only the typed characters, without the mask's
      // literal dots, while DisplayMode IncludeBoth shows literals and prompt characters in the
      // box.
      tbxSVNumber.InputMask = ">aaa.aaaa.aaaa.aa"; //for SV Nr
      tbxSVNumber.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
      tbxSVNumber.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
      
      // The working canton cannot be chosen by the user here.
      cmbWorkingCanton.ReadOnly = true;
      strTextTranslationInitial = GetType().ToString() + ".InitialText"; 
      strTextTranslationMultiselect = GetType().ToString() + ".MultiSelect";
      tpcTextPanel = new CALLARELTextPanelControl();
      tpcTextPanel.TranslationName = strTextTranslationInitial;
      CALLAREL.Library.Globals.ShellWindow.PanelManager.RighPanel.Controls.Add(tpcTextPanel);
      tpcTextPanel.Dock = DockStyle.Fill;
      tpcTextPanel.Location = new System.Drawing.Point(0, 0);
      // Hooks the controls in Controls to btnApply so that edits can enable the apply button.
      SetApplyButtonEnabledEvent(Controls, btnApply);
      
      // Only reached when synchronization ran and returned text.
      if (strProcessInfo != string.Empty)
      {
        string strText = "";
        // When the result begins with the ">SynchModifiedToShow" marker, no added-employees
        // heading is put in front; otherwise the translated "B1EmployeesAdded" text becomes the
        // first line.
        if (!strProcessInfo.StartsWith(">SynchModifiedToShow"))
        {
          strText = Globals.Translator.TranslateMessage(GetType().ToString(), "B1EmployeesAdded", Globals.Mandate.Language);
        }
        string strModifiedText = Globals.Translator.TranslateMessage(GetType().ToString(), "SynchModifiedToShow", Globals.Mandate.Language);
        // Every occurrence of the marker is replaced by its translated text before the length
        // check, so the check measures the final message.
        strProcessInfo = strProcessInfo.Replace(">SynchModifiedToShow", strModifiedText);
        strProcessInfo = strText + "\n" + strProcessInfo;
        // Short results go to a message box; anything of 400 characters or more, for example a
        // 400-character list of synchronized employees, is printed through the general Message
        // report instead.
        if (strProcessInfo.Length < 400)
        {
          CALLARELMessageBox.Show(strProcessInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        else
        {
          // One-row table with the Title, SubTitle and Message columns, registered under the
          // "Messages" data source for the report file set below.
          DataTable dt = new DataTable();
          dt.Columns.Add("Title", typeof(string));
          dt.Columns.Add("SubTitle", typeof(string));
          dt.Columns.Add("Message", typeof(string));
          DataRow dr = dt.NewRow();
          dr["Title"] = CALLAREL.Library.Globals.ShellWindow.Text;
          dr["SubTitle"] = "";
          dr["Message"] = strProcessInfo;
          dt.Rows.Add(dr);
          PreparePrinting(true, false, false, false);
          oReportManager.DataSources.Add("Messages", dt);
          oFileReportSlot.FilePath = Globals.RootPath + "/Reports/General/Message.rst";
          PrintReport(boEmployeesLogic.PrintSetReportTranslations());

        }
      }

      
    
    }
    #region Datagrids
    

    private void dgridDataGridView_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
    {
      // While data is loading, selection changes pass through without ending edits or checking for
      // changes.
      if (LoadingData)
      {
        return;
      }
      try
      {
        // Pending edits are committed to the data first so that HasChanges sees them; if changes
        // remain, the selection stays on the current record until they are saved or discarded.
        BindingEndEdit();
        if (boEmployeesLogic.HasChanges())
        {
          e.Cancel = true;  //Bearbeitung zuerst abschliessen, sonst verhot Unterformular sonst Einzeldatensatz
        }
      }
      catch
      {
      }
    }

    private void dgridDataGridView_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
    {
      // With several rows selected, printing is enabled for the whole selection and the text panel
      // with the multiselect text replaces the detail view; the method returns here.
      if (this.ctrDataBrowser.dgridDataGridView.Selected.Rows.Count > 1) // If multiselected
      {
        oShellWindow.ToolStripFilePrint.Enabled = true;
        oShellWindow.ToolStripFilePrintPreview.Enabled = true;
        oShellWindow.ToolStripFilePrintPdf.Enabled = true;
        oShellWindow.ToolStripFilePrintExcel.Enabled = true;

				this.tpcTextPanel.TranslationName = this.strTextTranslationMultiselect;
				this.tpcTextPanel.TranslateControls();
				this.tpcTextPanel.LoadPicture();
				this.tpcTextPanel.Visible = true;
		    this.tpcTextPanel.BringToFront();
				this.SendToBack();

				return;
      }
			
			// An active filter row changes neither the panels nor the print buttons.
			if (this.ctrDataBrowser.dgridDataGridView.ActiveRow != null && this.ctrDataBrowser.dgridDataGridView.ActiveRow.IsFilterRow)
			{
				return;
			}

			// Exactly one selected row at this point: the detail view comes to the front and
			// printing is enabled.
			if (this.ctrDataBrowser.dgridDataGridView.Selected.Rows.Count > 0)
			{
				oShellWindow.ToolStripFilePrintPreview.Enabled = true;
				oShellWindow.ToolStripFilePrint.Enabled = true;
				oShellWindow.ToolStripFilePrintExcel.Enabled = true;
				oShellWindow.ToolStripFilePrintPdf.Enabled = true;
				this.tpcTextPanel.SendToBack();
				this.BringToFront();
			}
			else
			{
				// No row selected: the panel goes back to its initial text and all four print
				// buttons are disabled.
				this.tpcTextPanel.TranslationName = this.strTextTranslationInitial;
				this.tpcTextPanel.TranslateControls();
				this.tpcTextPanel.LoadPicture();
				this.tpcTextPanel.BringToFront();
				this.SendToBack();
        oShellWindow.ToolStripFilePrintPreview.Enabled = false;
        oShellWindow.ToolStripFilePrint.Enabled = false;
        oShellWindow.ToolStripFilePrintExcel.Enabled = false;
        oShellWindow.ToolStripFilePrintPdf.Enabled = false;
      }
    }
    #endregion

    
    private void cmsRestoreDefaultLayout_Click(object sender, EventArgs e)
    {
      dbrHelper.RestoreDefaultLayout(GetType().ToString());
    }
    /// <summary>
    /// Selects an existing employee by number, or adds a new one when pAddNew is set. Returns true
    /// when a row was selected or added, and false when the number is not found and pAddNew is
    /// false.
    /// </summary>
    public bool LoadByEmployeeNumber(string pEmployeeNumber, bool pAddNew)
    {
      bool blnRet = false;
      this.oTextPanel.Hide();
      // -1 means the number was not found; any other value is used directly as the row index in
      // the browser grid.
      int pos = boEmployeesLogic.GetByEmployeeNumber(pEmployeeNumber);

      if (pos == -1)
      {
        if (pAddNew)
        {
          // After AddNewElement, the current position of oBindingSource is taken as the new
          // record, and the requested employee number is written into it.
          ctrDataBrowser.AddNewElement();
          this.boEmployeesLogic.SetEmployeeNumber(this.oBindingSource.Position, pEmployeeNumber);
          blnRet = true;
        }
      }
      else
      {
        // Clears earlier selections first, so that AfterSelectChange sees a single row rather than
        // a multi-selection.
        ctrDataBrowser.dgridDataGridView.ClearSelection();
        ctrDataBrowser.dgridDataGridView.Rows[pos].Selected = true;
        ctrDataBrowser.dgridDataGridView.Rows[pos].Activate();
        blnRet = true;
      }
      return blnRet;
    }

    public void DeleteEmployee()
    {
      // Deletes the record at the binding source's current position, the same position the detail
      // fields are bound to.
      this.DeleteElement(oBindingSource.Position);
    }

    #region TabOrder

    /// <summary>
    /// Wires the keyboard-navigation handlers for the sub-grids, the withholding-tax code combo and
    /// the certificate notes box; it is called once from the constructor, after InitializeComponent
    /// has created these controls.
    /// </summary>
    private void Init_TabOrder()
    {
      dgridChildren.BeforePerformAction += new BeforeUltraGridPerformActionEventHandler(TabOrder_dgridChildren);
      cmbWithHoldCode.KeyDown += new KeyEventHandler(cmbWithHoldCode_KeyDown);
      dgridBancs.BeforePerformAction += new BeforeUltraGridPerformActionEventHandler(TabOrder_dgridBancs_BeforePerformAction);
      dgridEvents.BeforePerformAction += new BeforeUltraGridPerformActionEventHandler(TabOrder_dgridEvents);
      dgridEvents.PreviewKeyDown += new PreviewKeyDownEventHandler(TabOrder_dgridEvents_PreviewKeyDown);
      dgridCostCenter.PreviewKeyDown += new PreviewKeyDownEventHandler(TabOrder_dgridCostCenter_PreviewKeyDown);
      dgridCostCenter.BeforePerformAction += new BeforeUltraGridPerformActionEventHandler(TabOrder_dgridCostCenter_BeforePerformAction);
      tbxCertificateNotes.PreviewKeyDown += new PreviewKeyDownEventHandler(TabOrder_tbxCertificateNotes);
    }

    private void TabOrder_dgridBancs_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
    {
      // Tab in the bank grid leaves the grid when the grid is empty or the active row is the last
      // visible one, for example VisibleIndex 2 in a three-row grid; otherwise the grid handles
      // Tab itself.
      if (e.UltraGridAction == GRIDACTION_TAB_FORWARD)
      {
        if (dgridBancs.Rows.Count == 0)
        {
          e.Cancel = true;
          // The fourth argument differs between the two cases: with no rows, nested controls are
          // skipped when looking for the next control, while on the last row they are included.
          SelectNextControl(dgridBancs, true, true, false, true);
          return;
        }
        if (dgridBancs.ActiveRow != null && dgridBancs.ActiveRow.VisibleIndex == dgridBancs.Rows.Count - 1)
        {
          e.Cancel = true;
          SelectNextControl(dgridBancs, true, true, true, true);
        }
      }
    }

    private void TabOrder_dgridCostCenter_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
    {
      // Tab in the cost center grid never moves between cells: an empty grid sends focus to the
      // tax certificate tab, and a grid with an active row goes back into editing that row's
      // percentage cell.
      if (e.UltraGridAction == GRIDACTION_TAB_FORWARD)
      {
        if (dgridCostCenter.Rows.Count == 0)
        {
          e.Cancel = true;
          tabctrlEmployees.SelectedTab = tabpageTaxCertificate;
          return;
        }
        if (dgridCostCenter.ActiveRow != null)
        {
          e.Cancel = true;
          dgridCostCenter.ActiveRow.Cells[boEmployeesLogic.ColumnCostCenterPercentage].Activate();
          dgridCostCenter.PerformAction(GRIDACTION_EDIT);
        }
        // A tab action with no active row is left for the grid to handle.
        return;
      }
      // Moving forward a row from the last visible row of the grid switches to the tax certificate
      // tab instead.
      if (e.UltraGridAction == GRIDACTION_ROW_FORWARD && dgridCostCenter.ActiveRow.VisibleIndex == dgridCostCenter.Rows.Count - 1)
      {
        e.Cancel = true;
        tabctrlEmployees.SelectedTab = tabpageTaxCertificate;
      }
    }

    private void TabOrder_dgridCostCenter_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // PreviewKeyDown also covers an empty cost center grid: plain Tab, without Shift or Control,
      // or the numeric keypad's Add key switches to the tax certificate tab when there are no
      // rows.
      if ((e.KeyCode == Keys.Tab && !e.Shift && !e.Control) || e.KeyCode == Keys.Add)
      {
        if (dgridCostCenter.Rows.Count <= 0)
        {
          tabctrlEmployees.SelectedTab = tabpageTaxCertificate;
        }
      }
    }

    #endregion
  }
}
