/*
 * A yearly-closing screen that lists the existing periods in a grid fed by a YearlyClosingLogic
 * instance and shows the next period, which is the mandate's start and end dates each moved one
 * year later. It offers two actions. The first creates that new period: it checks write rights and
 * inactive employees, optionally empties already created wages, confirms, creates and activates
 * the period, then disposes itself. The second replaces the mandate's wage types by calling
 * SetWageTypesLikeDemo. The constructor also disables buttons according to existing wages and
 * write rights, and turns off the shell's print items.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CALLAREL.Library;
using static CALLAREL.Library.Globals;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic.Tools;
using CALLAREL.SalaryLogic.Processing;


namespace CALLAREL.SalaryGUI.Tools
{
	/// <summary>
	/// Summary description for YearlyClosingControl.
	/// </summary>
	public class YearlyClosingControl: CALLARELDataDetailControl
	{
    /// <summary>
    /// Shell window cast once in the constructor and used only to disable the print items;
    /// btnCreate_Click uses its own local cast of the same name.
    /// </summary>
    private ShellWindowSalary     oShellWindow;
    /// <summary>
    /// The single logic instance that supplies grid records and the wage checks and runs both
    /// operations. Modified and NewCreatedPeriod are read from it right after AddNew.
    /// </summary>
    private YearlyClosingLogic    boYearlyClosingLogic;

		private System.ComponentModel.IContainer components = null;

    private CALLAREL.Library.Controls.CALLARELButton btnClose;
    private System.Windows.Forms.Panel panel3;
    private CALLAREL.Library.Controls.CALLARELLabelNormal lblText;
    private CALLAREL.Library.Controls.CALLARELLabelNormal lblHeader;
    private CALLAREL.Library.Controls.CALLARELLabel lblNewPeriodLabel;
    private CALLAREL.Library.Controls.CALLARELLabelNormal lblNewPeriodToCreate;
    private CALLAREL.Library.Controls.CALLARELButton btnCreate;
    private System.Windows.Forms.Panel panel2;
    private CALLAREL.Library.Controls.CALLARELLabelNormal lblSetWageTypes;
    private CALLAREL.Library.Controls.CALLARELButton btnSetWageTypes;
    private CALLAREL.Library.Controls.CALLARELLabelNormal lblSetWageTitle;

    public YearlyClosingControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
      // Close and Create are wired here, while btnSetWageTypes is wired inside
      // InitializeComponent, so adding it here too would run its handler twice per click.
      this.btnClose.Click  += new System.EventHandler(this.btnClose_Click);
      this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);

      boYearlyClosingLogic = new YearlyClosingLogic();
      this.oBindingSource = new BindingSource();
      // The grid is refreshed later by reassigning this DataSource after AddNew, not by editing
      // rows.
      this.oBindingSource.DataSource    = boYearlyClosingLogic.GetAllRecords();
      this.SetDataBrowser(this.boYearlyClosingLogic);

      this.ctrDataBrowser.ShowColumns(boYearlyClosingLogic.ColumnsToShow);
      // Rows cannot be edited or filtered in the grid, and all columns are resized to fit its
      // width.
      this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
      this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowUpdate        = Infragistics.Win.DefaultableBoolean.False;
      this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowRowFiltering  = Infragistics.Win.DefaultableBoolean.False;
      this.ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowAddNew        = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
      this.ctrDataBrowser.dgridDataGridView.DisplayLayout.AutoFitStyle                = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      this.ctrDataBrowser.dgridDataGridView.PerformLayout();

      // Show next year to create as period
      this.lblNewPeriodToCreate.Text   = Globals.Mandate.StartDate.AddYears(1).ToShortDateString() + " - " + Globals.Mandate.EndDate.AddYears(1).ToShortDateString();
      
      // disable set wage types button if already done
      if( this.boYearlyClosingLogic.HasRegisteredWages() )
        this.btnSetWageTypes.Enabled = false;

      // This runs after the registered-wages check, so without write rights both action buttons
      // end up disabled whatever that check returned.
      if( !Globals.Mandate.HasWriteRights )
      {
        // If no write rights disable all buttons except Close
        this.btnCreate.Enabled       = false;
        this.btnSetWageTypes.Enabled = false;
      }

      // Setup the menu
      this.oShellWindow = Globals.ShellWindow as ShellWindowSalary;
      // Disable print icons
      this.oShellWindow.ToolStripFilePrint.Enabled       = false;
      // Nothing in this control re-enables these print items.
      this.oShellWindow.ToolStripFilePrintPreview.Enabled= false;
      this.oShellWindow.ToolStripFilePrintPdf.Enabled    = false;
      this.oShellWindow.ToolStripFilePrintExcel.Enabled  = false;
		}

    private void btnCreate_Click(object sender, System.EventArgs e)
    {
      // Rights are checked again here even though the button was disabled in the constructor.
      if( !Globals.Mandate.HasWriteRights )
      {
        CALLARELMessageBox.TranslateAndShow(GetType().ToString(), "NoRightsForOperation", Globals.Mandate.Language,  MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return;
      }
      string              sMessage;
      sMessage = string.Empty;

      // check inactive employees for a retire date
      string sEmployeeWithoutRetireDate = new ProcessingLogic(true){ dateToCreate = Globals.Mandate.EndDate}.CheckForInactivEmployeesWithRetireDate();
      // Any non-empty text from the check, made with the mandate's current end date, is shown as
      // is and stops the closing before anything is changed.
      if (sEmployeeWithoutRetireDate != string.Empty)
      {
            CALLARELMessageBox.Show(sEmployeeWithoutRetireDate, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
      }
      // create next year closing
      //-------------------------------
      // if there are already created wages delete them
      ShellWindowSalary   oShellWindow =  Globals.ShellWindow as ShellWindowSalary;
      // If the user cancels this dialog, nothing is changed. If the user confirms but then cancels
      // the next dialog, the created wages stay deleted.
      if( this.boYearlyClosingLogic.HasCreatedWages() )
      {
        if( DialogResult.Cancel == CALLARELMessageBox.TranslateAndShow(GetType().ToString(), "EmptyCreatedWages", Globals.Mandate.Language,   MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) )
          return;
        this.boYearlyClosingLogic.EmptyCreatedWages();
        // Update menu Processing
        oShellWindow.MenuSetProcessingItems(false);
      }

      // Create new period and initialise it
      if( DialogResult.Cancel == CALLARELMessageBox.TranslateAndShow(GetType().ToString(), "NewPeriodSure", Globals.Mandate.Language,   MessageBoxButtons.OKCancel, MessageBoxIcon.Question) )
        return;
      // The wait cursor is set inside the try, and the reset after the catch covers both success
      // and a caught CALLARELErrorException.
      try
      {
        oShellWindow.Cursor = Cursors.WaitCursor;
        // AddNew must run before the grid refresh and before Modified and NewCreatedPeriod are
        // read below.
        this.boYearlyClosingLogic.AddNew();
        // Refresh grid
        this.oBindingSource.DataSource    = boYearlyClosingLogic.GetAllRecords();

        // Set combobox to the first month of new year
        oShellWindow.ToolStripCmbMonth.SelectedIndex = 0;

        // The success text comes first. When Modified is non-empty, a blank line, the translated
        // heading and then Modified on its own line are appended.
        sMessage = Globals.Translator.TranslateMessage(this.GetType().FullName, "NewPeriodSuccesfull", Globals.Mandate.Language);
        // Check for modifications
        if( boYearlyClosingLogic.Modified != string.Empty )
        {
          sMessage = sMessage + "\n\n" + Globals.Translator.TranslateMessage(this.GetType().FullName, "ChangedAHVcode", Globals.Mandate.Language)
                              + "\n" + boYearlyClosingLogic.Modified;
        }
        CALLARELMessageBox.Show(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);

        // Get the period that has been created
        Globals.Mandate.ActivateMandate(Globals.Mandate.MandateID, boYearlyClosingLogic.NewCreatedPeriod );

        // The control disposes itself only after the new period has been activated. If a
        // CALLARELErrorException is thrown, the screen stays open with the old grid contents.
        this.Dispose();
      }
      catch (CALLARELErrorException oErrorException)
      {
        // Only CALLARELErrorException is caught; any other exception leaves this method before the
        // cursor reset below.
        CALLARELMessageBox.Show(oErrorException.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      // This runs both after success and after a caught CALLARELErrorException, so the wait cursor
      // is reset in either case.
      oShellWindow.Cursor = Cursors.Default;
    }

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closing is done by disposing the control, which runs the Dispose override below.
			this.Dispose(true);
		}

    /// <summary>
    /// Wired in InitializeComponent rather than in the constructor.
    /// </summary>
    private void btnSetWageTypes_Click(object sender, System.EventArgs e)
		{
      if( !Globals.Mandate.HasWriteRights )
      {
        CALLARELMessageBox.TranslateAndShow(GetType().ToString(), "NoRightsForOperation", Globals.Mandate.Language,  MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return;
      }

      try
      {
        // Button2 makes Cancel the default, so pressing Enter does not start the replacement.
        if ( DialogResult.OK == CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "SetWageTypesSure", Globals.Mandate.Language, 
           MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 ) )
        {
          Globals.ShellWindow.Cursor    = Cursors.WaitCursor;
          // Any exception from this call is shown with the translated failure text placed before
          // its own message.
          this.boYearlyClosingLogic.SetWageTypesLikeDemo();
          // Show a message indicating a successful restore
          CALLARELMessageBox.TranslateAndShow(GetType().ToString(), "DataSuccessfullyRestored", Globals.Mandate.Language,  MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch( Exception oEx )
      {
        CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "UpdateFailed2", Globals.Mandate.Language) + "\n" + oEx.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      // Reached on every path after the rights check because the catch takes every Exception, so
      // the cursor is always reset.
      Globals.ShellWindow.Cursor    = Cursors.Default;
    }
    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is released here; the base class handles the rest.
			if( disposing )
			{
        if (components != null) 
        {
          components.Dispose();
        }
			}
			base.Dispose( disposing );
		}

    #region Designer
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnClose = new CALLAREL.Library.Controls.CALLARELButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblText = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.lblHeader = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.btnCreate = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblNewPeriodLabel = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblNewPeriodToCreate = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSetWageTypes = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.btnSetWageTypes = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblSetWageTitle = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(502, 395);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 22);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel3.Location = new System.Drawing.Point(15, 389);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(567, 3);
            this.panel3.TabIndex = 282;
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblText.ForeColor = System.Drawing.Color.DimGray;
            this.lblText.Location = new System.Drawing.Point(16, 53);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(539, 147);
            this.lblText.TabIndex = 147;
            this.lblText.Text = "<Fill this label with the text>";
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(15, 15);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(560, 25);
            this.lblHeader.TabIndex = 146;
            this.lblHeader.Text = "<Fill this label with the header>";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCreate
            // 
            this.btnCreate.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreate.Location = new System.Drawing.Point(502, 164);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(80, 22);
            this.btnCreate.TabIndex = 284;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            // 
            // lblNewPeriodLabel
            // 
            this.lblNewPeriodLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblNewPeriodLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblNewPeriodLabel.Location = new System.Drawing.Point(15, 168);
            this.lblNewPeriodLabel.Name = "lblNewPeriodLabel";
            this.lblNewPeriodLabel.Size = new System.Drawing.Size(120, 14);
            this.lblNewPeriodLabel.TabIndex = 285;
            this.lblNewPeriodLabel.Text = "NewPeriod";
            this.lblNewPeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNewPeriodToCreate
            // 
            this.lblNewPeriodToCreate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblNewPeriodToCreate.ForeColor = System.Drawing.Color.DimGray;
            this.lblNewPeriodToCreate.Location = new System.Drawing.Point(135, 168);
            this.lblNewPeriodToCreate.Name = "lblNewPeriodToCreate";
            this.lblNewPeriodToCreate.Size = new System.Drawing.Size(197, 14);
            this.lblNewPeriodToCreate.TabIndex = 286;
            this.lblNewPeriodToCreate.Text = "callarelLabelNormal1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel2.Location = new System.Drawing.Point(15, 205);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(567, 3);
            this.panel2.TabIndex = 287;
            // 
            // lblSetWageTypes
            // 
            this.lblSetWageTypes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSetWageTypes.ForeColor = System.Drawing.Color.DimGray;
            this.lblSetWageTypes.Location = new System.Drawing.Point(12, 260);
            this.lblSetWageTypes.Name = "lblSetWageTypes";
            this.lblSetWageTypes.Size = new System.Drawing.Size(543, 111);
            this.lblSetWageTypes.TabIndex = 288;
            this.lblSetWageTypes.Text = "The wage types of the current mandate will be deleted and replaced by the wage typ" +
                "es of the demo mandate 0999.\r\nAll variable data will be deleted.";
            // 
            // btnSetWageTypes
            // 
            this.btnSetWageTypes.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnSetWageTypes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetWageTypes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetWageTypes.Location = new System.Drawing.Point(502, 349);
            this.btnSetWageTypes.Name = "btnSetWageTypes";
            this.btnSetWageTypes.Size = new System.Drawing.Size(80, 22);
            this.btnSetWageTypes.TabIndex = 289;
            this.btnSetWageTypes.Text = "Set";
            this.btnSetWageTypes.UseVisualStyleBackColor = true;
            this.btnSetWageTypes.Click += new System.EventHandler(this.btnSetWageTypes_Click);
            // 
            // lblSetWageTitle
            // 
            this.lblSetWageTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetWageTitle.ForeColor = System.Drawing.Color.Black;
            this.lblSetWageTitle.Location = new System.Drawing.Point(11, 225);
            this.lblSetWageTitle.Name = "lblSetWageTitle";
            this.lblSetWageTitle.Size = new System.Drawing.Size(560, 48);
            this.lblSetWageTitle.TabIndex = 291;
            this.lblSetWageTitle.Text = "Set wage types like Demo mandate";
            // 
            // YearlyClosingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnSetWageTypes);
            this.Controls.Add(this.lblSetWageTypes);
            this.Controls.Add(this.lblSetWageTitle);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.lblNewPeriodToCreate);
            this.Controls.Add(this.lblNewPeriodLabel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnClose);
            this.Name = "YearlyClosingControl";
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
  }
}
