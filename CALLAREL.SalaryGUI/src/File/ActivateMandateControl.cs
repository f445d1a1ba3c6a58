/*
 * Edits mandate records and, when a mandate is added outside a wizard, runs a four-page wizard
 * that hosts this same control as its second page. The constructor creates the logic object and
 * two binding sources, one over all records and one over the mandates, and InitControls then binds
 * the contract type, hours, lessons, sync flag and external database fields to the mandates
 * source. AddNewElement shows the wizard modally. On OK it clears the shell panels and activates
 * the new mandate; otherwise it discards the edits and reselects the current record in the data
 * browser grid.
 */
#region Using directives

using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using CALLAREL.Constants;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Mandate.GUI;
using CALLAREL.Library.Potpourri;
using CALLAREL.Library.Wizard;
using CALLAREL.SalaryGUI.Master;
using CALLAREL.SalaryLogic.File;

#endregion

namespace CALLAREL.SalaryGUI.File {
  /// <summary>
  /// boMandateLogic, oBindingSource, oMandatesBindingSource, lInWizard and ctrDataBrowser are not
  /// declared here; they come from MandateControl and are shared by the constructor, AddNewElement
  /// and InitControls.
  /// </summary>
  public class ActivateMandateControl : MandateControl {
    /// <summary>
    /// Never assigned in the designer code, so Dispose checks it for null before disposing it.
    /// </summary>
    private IContainer components;
    private CALLARELCombobox cmbContractType;
    private CALLARELLabel    lblContractType;
    private CALLARELLabel    lblHoursPerWeek;
    private CALLARELNumberBox    tbxHoursPerWeek;
    private CALLARELNumberBox    tbxLessonsPerWeek;
    private CALLARELLabel    lblLessonsPerWeek;
    private CALLARELCheckBox chkSynchWithB1Database;
    private CALLARELCombobox    cmbMandateSCSVO;
    private CALLARELLabel    lblMandateSCSVO;
    private CALLARELLabel lblB1Database;
    private CALLARELTextBox tbxB1Database;

    #region Constructors

    /// <summary>
    /// Createts a new instance of the class. Standard Constructor for root
    /// instantiation.
    /// </summary>
    public ActivateMandateControl(bool pInWizard)
      : base(pInWizard) {

      // Set before the designer code runs, so this control is not recorded as the last used
      // function.
      SaveLastUsedFunction = false;
      // Creates the child controls, which must exist before InitControls binds them and before the
      // constructor hides or unlocks them.
      InitializeComponent();

      // The logic object must exist before either binding source, because both take their data
      // from it.
      boMandateLogic                   = new ActivateMandateLogic();
      
      oBindingSource                   = new BindingSource();
      // Both binding sources must exist before InitControls, which binds the controls to them.
      oBindingSource.DataSource        = boMandateLogic.GetAllRecords();

      oMandatesBindingSource              = new BindingSource();
      // The field bindings in InitControls use this mandates source; the record source is used for
      // the grid position in AddNewElement.
      oMandatesBindingSource.DataSource   = boMandateLogic.GetMandates();
            
      InitControls();

      // Only the admin application can edit the external database; in every other application type
      // the sync checkbox and database field are hidden.
      if (Library.Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.CallarelAdmin)
      {
          tbxB1Database.ReadOnly = false;
      }
      else
      {
          chkSynchWithB1Database.Hide();
          lblB1Database.Hide();
          tbxB1Database.Hide();
      }
    }

    /// <summary>
    /// Createts a new instance of the class. Standard Constructor for root
    /// instantiation.
    /// </summary>
    public ActivateMandateControl()
      : this(false)  {
    }

    #endregion

    #region Methods

    /// <summary>
    /// The base behaviour runs first, and the wizard is then built around it.
    /// </summary>
    public override void AddNewElement() {
      base.AddNewElement();

      // The wizard is only built when the control is not already hosted inside one; otherwise
      // adding an element would open a nested wizard.
      if (!lInWizard) {
        CALLARELWizard wizActivateMandate = new CALLARELWizard();
        wizActivateMandate.Name = "WizardNewMandate";

        CALLARELTextPanelControl wcWelcome            = new CALLARELTextPanelControl("Welcome to the open mandate wizard",
                                                                           "This wizard will help you to open a new mandate.");
        wcWelcome.Name = "WelcomeNewMandate";
        // Joins the wizard and page names, giving "WizardNewMandate.WelcomeNewMandate".
        wcWelcome.TranslationName = wizActivateMandate.Name + "." + wcWelcome.Name;
        
        wizActivateMandate.Pages.Add(wcWelcome);
        // This control itself is the second wizard page, between the welcome text and the
        // accounting table page.
        wizActivateMandate.Pages.Add(this);

        // This page gets the same logic object, so its edits join the pending changes that
        // ActivateNewMandate or DiscardChanges later handle.
        wizActivateMandate.Pages.Add(new AccountingTableControl(boMandateLogic));

        CALLARELTextPanelControl wcCompleted = new CALLARELTextPanelControl("Wizard completed",
                                                                  "The wizard is completed and by pressing Finish So.simple will start.");
        wcCompleted.Name = "Completed";
        wcCompleted.TranslationName = wizActivateMandate.Name + "." + wcCompleted.Name;
        wizActivateMandate.Pages.Add(wcCompleted);

        // Opens the wizard on the welcome page, index 0.
        wizActivateMandate.SetActivePage(0);

        // ShowDialog blocks until the user finishes or cancels the wizard.
        this.Cursor = Cursors.Default;
        DialogResult dlgWizarResult = wizActivateMandate.ShowDialog();

        // The wizard took this control as one of its pages, which reparents it into the wizard
        // dialog; it is taken back out before disposal so disposing the wizard does not dispose
        // it, and is then put back into the shell's second panel.
        wizActivateMandate.Pages.Remove(this);

        ((System.Windows.Forms.SplitContainer)Library.Globals.ShellWindow.sctrShellWindow).Panel2.Controls.Add(this);

        if (dlgWizarResult == DialogResult.OK) {
          // The shell panels are cleared before the new mandate is activated.
          Library.Globals.ShellWindow.PanelManager.ForceClearPanels();
          boMandateLogic.ActivateNewMandate();
        }
        else {
          if (!boMandateLogic.HasChanges()) {
            foreach(Control controlMandateControl in Controls)
              controlMandateControl.Enabled = true;

            // Only a mandate with no changes is deleted here; the controls are re-enabled first so
            // the form is usable again after the cancelled wizard.
            boMandateLogic.DeleteMandate(boMandateLogic.LastAddedMandate);
          }
      
          // Runs over every child control of this form after a cancelled wizard.
          ResetRequiredControls(Controls);

          // Pending edits on both binding sources are cancelled before the logic discards its
          // changes, so the bound controls do not write stale values back into the reloaded
          // record.
          oBindingSource.CancelEdit();
          oMandatesBindingSource.CancelEdit();
          boMandateLogic.DiscardChanges();

          // The flag is cleared before reloading so the control behaves as the normal editing
          // screen again rather than as a wizard page.
          lInWizard = false;

          // Position is -1 when the record source is empty, so the reload and the grid selection
          // are skipped in that case.
          if (oBindingSource.Position >= 0) {
            boMandateLogic.LoadRecord(oBindingSource.Position);
            ctrDataBrowser.dgridDataGridView.ClearSelection();

            // Assumes the grid rows are in the same order as the binding source, so the position
            // indexes the matching row.
            ctrDataBrowser.dgridDataGridView.Rows[oBindingSource.Position].Activate();
            ctrDataBrowser.dgridDataGridView.Rows[oBindingSource.Position].Selected = true;
          }
          // The grid and the shell are repainted, and Application.DoEvents processes pending
          // messages, so the restored screen is drawn before the method returns.
          ctrDataBrowser.dgridDataGridView.Update();
          ctrDataBrowser.dgridDataGridView.Refresh();

          Show();
          Library.Globals.ShellWindow.Update();
          Library.Globals.ShellWindow.Refresh();
          Application.DoEvents();
        }
        // Runs for both OK and cancel, after this control has already been removed from the
        // wizard's pages.
        wizActivateMandate.Dispose();
      }
    }

    #region InitControls()

    /// <summary>
    /// Calls the base setup first, then adds the bindings for the fields declared in this class.
    /// </summary>
    protected override void InitControls() {
      base.InitControls();

      // With formatting on and OnPropertyChanged, each edit is written to the source at once. "N2"
      // shows hours with two decimals, so 42 appears as 42.00, and "N0" rounds lessons, so 5.6
      // appears as 6.
      tbxHoursPerWeek.DataBindings.Add("Text", oMandatesBindingSource, boMandateLogic.HoursPerWeekColumn, true, DataSourceUpdateMode.OnPropertyChanged, null, "N2");
      tbxLessonsPerWeek.DataBindings.Add("Text", oMandatesBindingSource, boMandateLogic.LessonsPerWeekColumn, true, DataSourceUpdateMode.OnPropertyChanged, null, "N0");

      // The list is assigned before the Value binding, so the bound value can match an item in the
      // list.
      cmbContractType.DataSource = SalaryConstants.getStatisticsContractType();
      cmbContractType.DataBindings.Add("Value", oMandatesBindingSource, boMandateLogic.ContractTypeColumn);

      chkSynchWithB1Database.DataBindings.Add("Checked", oMandatesBindingSource, boMandateLogic.SynchronizeExternalDBColumn);

      // Bound with formatting but no format string, so the value is shown as plain text.
      tbxB1Database.DataBindings.Add("Text", oMandatesBindingSource, boMandateLogic.ExternalDBColumn, true, DataSourceUpdateMode.OnPropertyChanged, null, null);

      // The mandate list is loaded only when a firm path is configured and valid; on a load error
      // the message is shown and the combo is hidden instead of left empty.
      if (Library.Globals.Config.SCSVOFirmPath != string.Empty && Library.Globals.Config.IsVOPathValid()) {
        try {
          // Any of these calls can throw CALLARELErrorException, which the catch below handles.
          // The combo displays the display column and stores the firm number column as its value.
          cmbMandateSCSVO.DataSource                 = SCSVOHelper.GetFIMandates();
          cmbMandateSCSVO.DisplayMember              = SCSVOHelper.DisplayValueColumname;
          cmbMandateSCSVO.ValueMember                = SCSVOHelper.FirmNOColumnName;

          // The mandate combo and the database text box bind to the same external database column,
          // so both show and edit one value.
          cmbMandateSCSVO.DataBindings.Add("Value", oMandatesBindingSource, boMandateLogic.ExternalDBColumn);
        }
        catch (CALLARELErrorException ex) {
          CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
          lblMandateSCSVO.Hide();
          cmbMandateSCSVO.Hide();
        }
      }
      else {
        lblMandateSCSVO.Hide();
        cmbMandateSCSVO.Hide();
      }
    }

    #endregion

    /// <summary>
    /// Disposes the designer components, if any, before the base control's own disposal.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Designer code

    /// <summary>
    /// cmbMandateSCSVO and tbxB1Database share position (422,194), and lblMandateSCSVO and
    /// lblB1Database share (302,195), so each pair overlaps and the Hide calls decide which one is
    /// visible. Each SetChildIndex call moves its control to index 0, so the last one,
    /// tbxB1Database, ends up in front.
    /// </summary>
    private void InitializeComponent() {
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivateMandateControl));
      Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
      this.cmbContractType = new CALLAREL.Library.Controls.CALLARELCombobox();
      this.lblContractType = new CALLAREL.Library.Controls.CALLARELLabel();
      this.lblHoursPerWeek = new CALLAREL.Library.Controls.CALLARELLabel();
      this.tbxHoursPerWeek = new CALLAREL.Library.Controls.CALLARELNumberBox();
      this.tbxLessonsPerWeek = new CALLAREL.Library.Controls.CALLARELNumberBox();
      this.lblLessonsPerWeek = new CALLAREL.Library.Controls.CALLARELLabel();
      this.chkSynchWithB1Database = new CALLAREL.Library.Controls.CALLARELCheckBox();
      this.cmbMandateSCSVO = new CALLAREL.Library.Controls.CALLARELCombobox();
      this.lblMandateSCSVO = new CALLAREL.Library.Controls.CALLARELLabel();
      this.lblB1Database = new CALLAREL.Library.Controls.CALLARELLabel();
      this.tbxB1Database = new CALLAREL.Library.Controls.CALLARELTextBox();
      ((System.ComponentModel.ISupportInitialize)(this.cmbContractType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbMandateSCSVO)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbxB1Database)).BeginInit();
      this.SuspendLayout();
      // 
      // cmbContractType
      // 
      appearance23.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
      appearance23.TextHAlignAsString = "Left";
      this.cmbContractType.Appearance = appearance23;
      this.cmbContractType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
      this.cmbContractType.AutoSize = false;
      this.cmbContractType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.cmbContractType.Location = new System.Drawing.Point(135, 194);
      this.cmbContractType.Name = "cmbContractType";
      this.cmbContractType.PrefToSave = "";
      this.cmbContractType.SelectedValue = null;
      this.cmbContractType.Size = new System.Drawing.Size(153, 14);
      this.cmbContractType.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.cmbContractType.TabIndex = 11;
      this.cmbContractType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
      this.cmbContractType.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      // 
      // lblContractType
      // 
      this.lblContractType.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.lblContractType.ForeColor = System.Drawing.Color.DimGray;
      this.lblContractType.Image = ((System.Drawing.Image)(resources.GetObject("lblContractType.Image")));
      this.lblContractType.Location = new System.Drawing.Point(15, 195);
      this.lblContractType.Name = "lblContractType";
      this.lblContractType.Size = new System.Drawing.Size(120, 14);
      this.lblContractType.TabIndex = 299;
      this.lblContractType.Text = "Contract type";
      this.lblContractType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblHoursPerWeek
      // 
      this.lblHoursPerWeek.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.lblHoursPerWeek.ForeColor = System.Drawing.Color.DimGray;
      this.lblHoursPerWeek.Image = ((System.Drawing.Image)(resources.GetObject("lblHoursPerWeek.Image")));
      this.lblHoursPerWeek.Location = new System.Drawing.Point(15, 210);
      this.lblHoursPerWeek.Name = "lblHoursPerWeek";
      this.lblHoursPerWeek.Size = new System.Drawing.Size(120, 14);
      this.lblHoursPerWeek.TabIndex = 300;
      this.lblHoursPerWeek.Text = "Hours per week";
      this.lblHoursPerWeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbxHoursPerWeek
      // 
      this.tbxHoursPerWeek.BackColor = System.Drawing.Color.White;
      this.tbxHoursPerWeek.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.tbxHoursPerWeek.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.tbxHoursPerWeek.format = "N2";
      this.tbxHoursPerWeek.Location = new System.Drawing.Point(135, 209);
      this.tbxHoursPerWeek.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
      this.tbxHoursPerWeek.Name = "tbxHoursPerWeek";
      this.tbxHoursPerWeek.PrefToSave = "";
      this.tbxHoursPerWeek.Size = new System.Drawing.Size(65, 14);
      this.tbxHoursPerWeek.TabIndex = 12;
      this.tbxHoursPerWeek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // tbxLessonsPerWeek
      // 
      this.tbxLessonsPerWeek.BackColor = System.Drawing.Color.White;
      this.tbxLessonsPerWeek.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.tbxLessonsPerWeek.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.tbxLessonsPerWeek.format = "N0";
      this.tbxLessonsPerWeek.Location = new System.Drawing.Point(135, 224);
      this.tbxLessonsPerWeek.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
      this.tbxLessonsPerWeek.Name = "tbxLessonsPerWeek";
      this.tbxLessonsPerWeek.PrefToSave = "";
      this.tbxLessonsPerWeek.Size = new System.Drawing.Size(65, 14);
      this.tbxLessonsPerWeek.TabIndex = 13;
      this.tbxLessonsPerWeek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblLessonsPerWeek
      // 
      this.lblLessonsPerWeek.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.lblLessonsPerWeek.ForeColor = System.Drawing.Color.DimGray;
      this.lblLessonsPerWeek.Image = ((System.Drawing.Image)(resources.GetObject("lblLessonsPerWeek.Image")));
      this.lblLessonsPerWeek.Location = new System.Drawing.Point(15, 225);
      this.lblLessonsPerWeek.Name = "lblLessonsPerWeek";
      this.lblLessonsPerWeek.Size = new System.Drawing.Size(120, 14);
      this.lblLessonsPerWeek.TabIndex = 302;
      this.lblLessonsPerWeek.Text = "Lessons per week";
      this.lblLessonsPerWeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chkSynchWithB1Database
      // 
      appearance24.ForeColor = System.Drawing.Color.DimGray;
      this.chkSynchWithB1Database.Appearance = appearance24;
      this.chkSynchWithB1Database.ForeColor = System.Drawing.Color.DimGray;
      this.chkSynchWithB1Database.Location = new System.Drawing.Point(310, 210);
      this.chkSynchWithB1Database.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
      this.chkSynchWithB1Database.Name = "chkSynchWithB1Database";
      this.chkSynchWithB1Database.PrefToSave = "";
      this.chkSynchWithB1Database.Size = new System.Drawing.Size(265, 15);
      this.chkSynchWithB1Database.TabIndex = 26;
      this.chkSynchWithB1Database.Text = "SynchWithB1Database";
      this.chkSynchWithB1Database.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
      this.chkSynchWithB1Database.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      // 
      // cmbMandateSCSVO
      // 
      appearance25.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
      appearance25.TextHAlignAsString = "Left";
      this.cmbMandateSCSVO.Appearance = appearance25;
      this.cmbMandateSCSVO.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
      this.cmbMandateSCSVO.AutoSize = false;
      this.cmbMandateSCSVO.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.cmbMandateSCSVO.Location = new System.Drawing.Point(422, 194);
      this.cmbMandateSCSVO.Name = "cmbMandateSCSVO";
      this.cmbMandateSCSVO.PrefToSave = "";
      this.cmbMandateSCSVO.SelectedValue = null;
      this.cmbMandateSCSVO.Size = new System.Drawing.Size(153, 14);
      this.cmbMandateSCSVO.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.cmbMandateSCSVO.TabIndex = 24;
      this.cmbMandateSCSVO.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
      this.cmbMandateSCSVO.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      // 
      // lblMandateSCSVO
      // 
      this.lblMandateSCSVO.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.lblMandateSCSVO.ForeColor = System.Drawing.Color.DimGray;
      this.lblMandateSCSVO.Image = ((System.Drawing.Image)(resources.GetObject("lblMandateSCSVO.Image")));
      this.lblMandateSCSVO.Location = new System.Drawing.Point(302, 195);
      this.lblMandateSCSVO.Name = "lblMandateSCSVO";
      this.lblMandateSCSVO.Size = new System.Drawing.Size(120, 14);
      this.lblMandateSCSVO.TabIndex = 304;
      this.lblMandateSCSVO.Text = "Mandate CALLAREL";
      this.lblMandateSCSVO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblB1Database
      // 
      this.lblB1Database.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.lblB1Database.ForeColor = System.Drawing.Color.DimGray;
      this.lblB1Database.Image = ((System.Drawing.Image)(resources.GetObject("lblB1Database.Image")));
      this.lblB1Database.Location = new System.Drawing.Point(302, 195);
      this.lblB1Database.Name = "lblB1Database";
      this.lblB1Database.Size = new System.Drawing.Size(120, 14);
      this.lblB1Database.TabIndex = 307;
      this.lblB1Database.Text = "B1Database";
      this.lblB1Database.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tbxB1Database
      // 
      appearance26.BackColor = System.Drawing.Color.White;
      appearance26.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
      appearance26.ForeColorDisabled = System.Drawing.Color.Maroon;
      appearance26.TextHAlignAsString = "Left";
      appearance26.TextVAlignAsString = "Top";
      this.tbxB1Database.Appearance = appearance26;
      this.tbxB1Database.AutoSize = false;
      this.tbxB1Database.BackColor = System.Drawing.Color.White;
      this.tbxB1Database.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.tbxB1Database.Enabled = false;
      this.tbxB1Database.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.tbxB1Database.Location = new System.Drawing.Point(422, 194);
      this.tbxB1Database.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
      this.tbxB1Database.Name = "tbxB1Database";
      this.tbxB1Database.PrefToSave = "Text";
      this.tbxB1Database.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.tbxB1Database.Size = new System.Drawing.Size(155, 14);
      this.tbxB1Database.TabIndex = 25;
      this.tbxB1Database.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.tbxB1Database.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      // 
      // ActivateMandateControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.tbxB1Database);
      this.Controls.Add(this.lblB1Database);
      this.Controls.Add(this.cmbMandateSCSVO);
      this.Controls.Add(this.tbxLessonsPerWeek);
      this.Controls.Add(this.lblLessonsPerWeek);
      this.Controls.Add(this.tbxHoursPerWeek);
      this.Controls.Add(this.lblHoursPerWeek);
      this.Controls.Add(this.cmbContractType);
      this.Controls.Add(this.lblContractType);
      this.Controls.Add(this.lblMandateSCSVO);
      this.Controls.Add(this.chkSynchWithB1Database);
      this.Name = "ActivateMandateControl";
      this.Controls.SetChildIndex(this.chkSynchWithB1Database, 0);
      this.Controls.SetChildIndex(this.lblMandateSCSVO, 0);
      this.Controls.SetChildIndex(this.lblContractType, 0);
      this.Controls.SetChildIndex(this.cmbContractType, 0);
      this.Controls.SetChildIndex(this.lblHoursPerWeek, 0);
      this.Controls.SetChildIndex(this.tbxHoursPerWeek, 0);
      this.Controls.SetChildIndex(this.lblLessonsPerWeek, 0);
      this.Controls.SetChildIndex(this.tbxLessonsPerWeek, 0);
      this.Controls.SetChildIndex(this.cmbMandateSCSVO, 0);
      this.Controls.SetChildIndex(this.lblB1Database, 0);
      this.Controls.SetChildIndex(this.tbxB1Database, 0);
      ((System.ComponentModel.ISupportInitialize)(this.cmbContractType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbMandateSCSVO)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbxB1Database)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

  }
}
