/*
 * Runs the salary application's main window: it wires the main menu, the toolbar, the month
 * selector and the work browser tree to screens that PanelManager loads into the right panel. The
 * constructor sets the global application type, builds the controls, binds the navigator buttons
 * and hooks the enabled-state handlers. It then either runs a first-setup wizard or calls
 * SetShellWindow, which enables menus for the period, selects the month being processed and picks
 * a start screen. Menu items, toolbar buttons and work browser nodes lead to the same handlers,
 * and tree nodes reach menu items by field name through reflection. Toolbar print and edit buttons
 * copy their Enabled state to matching menu items, and cut, copy, paste and select all act on the
 * control that GetCurrentActiveControl reports. Much behaviour branches on
 * Library.Globals.ApplicationType, which the month selector can change at run time.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;


using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Infragistics.Win.UltraWinMaskedEdit;

using CALLAREL.SalaryLogic;
using CALLAREL.SalaryLogic.Processing;
using CALLAREL.Constants;
using CALLAREL.SalaryLogic.Master;
using CALLAREL.SalaryLogic.Tools;

namespace CALLAREL.SalaryGUI
{
	/// <summary>
	/// Builds on the base shell form's split container, work browser, splash, status strip and
	/// binding navigator, and adds the salary menus, the toolbar and the month selector.
	/// </summary>
	public class ShellWindowSalary : CALLAREL.Library.Controls.CALLARELShellForm
	{
		
		#region WinControls

		/// <summary>
		/// Designer component container; Dispose disposes it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// The constructor hands this menu to the base form as mmMainMenu, and SetFormForB1 later
		/// hides it through that base reference.
		/// </summary>
		private CALLAREL.Library.Controls.CALLARELMenuStrip mmSalaryMainMenu;
		private System.Windows.Forms.ToolStripMenuItem miFile;
		private System.Windows.Forms.ToolStripMenuItem tspmiFileBackupData;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem tspmiFilePrintPreview;
		private System.Windows.Forms.ToolStripMenuItem tspmiFilePrintSetup;
		private System.Windows.Forms.ToolStripMenuItem tspmiFilePrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem tspmiFileExit;
		private System.Windows.Forms.ToolStripMenuItem miEdit;
		private System.Windows.Forms.ToolStripMenuItem tspmiEditCut;
		private System.Windows.Forms.ToolStripMenuItem tspmiEditCopy;
		private System.Windows.Forms.ToolStripMenuItem tspmiEditPaste;
		private System.Windows.Forms.ToolStripMenuItem tspmiEidtDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		/// <summary>
		/// Select All is public and bound to EditSelectAll_Click, which acts on the focused control
		/// rather than on a fixed screen.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem tspmiEditSelectAll;
		private System.Windows.Forms.ToolStripMenuItem miProcessing;
		private System.Windows.Forms.ToolStripMenuItem miReporting;
		private System.Windows.Forms.ToolStripMenuItem miMaster;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripMenuItem miTools;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem tspmiToolsUsers;
		private System.Windows.Forms.ToolStripMenuItem miHelp;
		public System.Windows.Forms.ToolStripMenuItem tspmiHelpCaseStudy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		public System.Windows.Forms.ToolStripMenuItem tspmiHelpAbout;

		/// <summary>
		/// DisableAllButtons disables every item of this strip, and SetShellWindow translates the
		/// item texts using the strip's name as the key prefix.
		/// </summary>
		protected CALLAREL.Library.Controls.CALLARELToolStrip tspSalary;
		
		protected System.Windows.Forms.ToolStripButton tspbtnOpen;


		protected System.Windows.Forms.ToolStripButton tspbtnPrint;
		protected System.Windows.Forms.ToolStripButton tspbtnPrintPreview;

		/// <summary>
		/// Passed to the base form as tsbtnAddNewButton and handed to the users screen, so screens
		/// other than this form drive it.
		/// </summary>
		protected System.Windows.Forms.ToolStripButton tspbtnAddNew;

		/// <summary>
		/// These four buttons are assigned to the base binding navigator in SetBindingNavigator, so
		/// the navigator, not this form, handles their clicks.
		/// </summary>
		protected System.Windows.Forms.ToolStripButton tspbtnMoveFirstItem;
		protected System.Windows.Forms.ToolStripButton tspbtnMovePreviousItem;
		protected System.Windows.Forms.ToolStripButton tspbtnMoveNextItem;
		protected System.Windows.Forms.ToolStripButton tspbtnMoveLastItem;

		protected System.Windows.Forms.ToolStripButton tspbtnCut;
		protected System.Windows.Forms.ToolStripButton tspbtnCopy;
		protected System.Windows.Forms.ToolStripButton tspbtnPaste;
		/// <summary>
		/// Handed to the users screen along with the add button; its Enabled state is copied to the
		/// Delete menu item through ToolStripEditDelete_EnabledChanged.
		/// </summary>
		protected System.Windows.Forms.ToolStripButton tspbtnDeleteItem;
		
		/// <summary>
		/// The designer creates this button disabled, and the constructor hooks its click;
		/// DisableAllButtons enables it again through ToolStripHelp.
		/// </summary>
		protected System.Windows.Forms.ToolStripButton tspbtnHelp;

		public System.Windows.Forms.ToolStripMenuItem tspmiSettings;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tspmiCheckForUpdates;

		public System.Windows.Forms.ToolStripMenuItem tspmiMasterWageTypes;
		/// <summary>
		/// Public because the work browser XML names it and trvMenus_Click finds menu items only
		/// among public fields.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem tspmiMasterEmployees;

		/// <summary>
		/// Named in the work browser XML, so it must stay public for the tree node to reach it.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem tspmiProcessingVariableData;
		/// <summary>
		/// Named in the work browser XML; the public access is needed by the reflection lookup in
		/// trvMenus_Click.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem tspmiProcessingPrintPay;
		/// <summary>
		/// Enabled only when wages exist for the month, through MenuSetProcessingItems, and
		/// reachable from the tree by its public field name.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem tspmiProcessingPaymentOrder;
		/// <summary>
		/// Switched together with the payment order item in MenuSetProcessingItems, both in the
		/// menu and in the work browser.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem tspmiProcessingPostPaySlip;

		public System.Windows.Forms.ToolStripMenuItem tspmiReportingPayslips;
		/// <summary>
		/// Its Text is reused for the B1 window caption when a period that is not the actual one
		/// opens on the yearly report.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem tspmiReportingYearlyReporting;
		public System.Windows.Forms.ToolStripMenuItem tspmiReportingStatistics;

		public System.Windows.Forms.ToolStripMenuItem tspmiMasterContributions;
		public System.Windows.Forms.ToolStripMenuItem tspmiMasterWithholdTax;
		public System.Windows.Forms.ToolStripMenuItem tspmiAaccountingTable;
		public System.Windows.Forms.ToolStripMenuItem tspmiToolsChargeoff;
		/// <summary>
		/// The constructor enables this item after the edition-specific setup, so SetShellWindow
		/// does not decide its state.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem tspmiToolsYearlyClosing;
		public System.Windows.Forms.ToolStripMenuItem tspmiFileActivateMandate;
		private System.Windows.Forms.ToolStripLabel tsplblMonth;
		/// <summary>
		/// Holds the month list from Constants.Months; index 0 is the first month, and the
		/// selection change handler adds 1 to get the month number.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox tspCmbCurrentMonth;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		public System.Windows.Forms.ToolStripMenuItem tspmiRestoreDemoData;
		/// <summary>
		/// Its check mark follows ShowWorkBrowser, which adds or removes the browser control from
		/// the form.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem tspmiWorkBrowser;
		/// <summary>
		/// Named in the work browser XML under the yearly section, so its public access is needed
		/// for the tree lookup.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem tspmiToolsBrirelio;
		private System.Windows.Forms.ToolStripMenuItem miMonthlyProcessing;
		private System.Windows.Forms.ToolStripMenuItem miYearlyProcessing;
		public System.Windows.Forms.ToolStripMenuItem tspmiToolAdministration;
		/// <summary>
		/// The designer gives it red bold text; SetShellWindow shows it only for the demo mandate.
		/// </summary>
		private System.Windows.Forms.ToolStripLabel tsplblDemoData;
		public System.Windows.Forms.ToolStripMenuItem tspmiHelpManual;
		/// <summary>
		/// The work browser's Restore node points at this item, and SetShellWindow enables both
		/// according to the mandate's write rights.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem tspmiProcessingBackupData;
		public System.Windows.Forms.ToolStripMenuItem tspmiToolsRestoreData;
		/// <summary>
		/// Hidden by SetShellWindow whenever Config.Debug is false; its click opens the development
		/// screen.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem tspmiToolsDevelopment;
		protected System.Windows.Forms.ToolStripButton tspbtnPrintExcel;
		protected System.Windows.Forms.ToolStripButton tspbtnPrintPdf;
		private System.Windows.Forms.ToolStripMenuItem tspmiFilePrintPdf;
		private System.Windows.Forms.ToolStripMenuItem tspmiFilePrintExcel;
		#endregion

        /// <summary>
        /// Shown by SetShellWindow only for mandates that start in 2014; its click opens the
        /// variable data screen.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem tspmiToolsCheckWithhold2014TI;
		
		/// <summary>
		/// Builds the shell for mandate pMandateID in edition pType; the steps run in a fixed order
		/// because later ones read what earlier ones set.
		/// </summary>
		public ShellWindowSalary(string pMandateID, CALLAREL.Constants.General.ApplicationType pType)

        {
            // Each menu attribute must match a public field name of this form exactly, because
            // trvMenus_Click resolves node tags to fields by name through reflection.
            string MenuWorkbrowserXML = @"<?xml version='1.0' encoding='utf-8'?><Menus><MonthlyProcessing root='miMonthlyProcessing'><Employees menu='tspmiMasterEmployees'/><VariableData menu='tspmiProcessingVariableData'/><PrintPaySlips menu='tspmiProcessingPrintPay'/><PaymentOrder menu='tspmiProcessingPaymentOrder'/><Restore menu='tspmiProcessingBackupData'/><PostPaySlips menu='tspmiProcessingPostPaySlip'/></MonthlyProcessing><YearlyProcessing root='miYearlyProcessing'><YearlyReporting menu='tspmiReportingYearlyReporting'/><Brirelio menu='tspmiToolsBrirelio'/><YearlyClosing menu='tspmiToolsYearlyClosing'/></YearlyProcessing></Menus>";

 			
			#region statement 1 - set desired Shape

			// Set first because the switch below and many handlers in this class branch on this
			// global value.
			Library.Globals.ApplicationType = pType;

			#endregion

			#region statement 2 - configure this Form
			

			// change mouse cursor for all operation of this form
			// until end of constructor code
			this.Cursor = Cursors.WaitCursor;
			
			// Creates every field that SetBindingNavigator and Init_ToolStrips use, so it must
			// come before both calls.
			InitializeComponent();

			// The navigator buttons must be bound before toolbar handlers and panels are wired,
			// since screens expect the shared binding navigator to be ready.
			SetBindingNavigator();
			// The EnabledChanged handlers are hooked before DisableAllButtons runs, so disabling
			// the toolbar also disables the matching menu items and the named child buttons.
			Init_ToolStrips();

			// All toolbar items start disabled; the screen loaded into the right panel enables
			// what it supports.
			DisableAllButtons();

			// beim entfernen des Panels die PanelListe des Screens löschen
			this.sctrShellWindow.Panel2.ControlRemoved += Panel2_ControlRemoved;

			base.mmMainMenu = mmSalaryMainMenu;
			base.tsbtnAddNewButton = this.tspbtnAddNew;
			base.tspmiMenuWorkBrowser = tspmiWorkBrowser;
	
			// The base form needs the menu, add button and work browser references assigned above
			// before the initial mandate is set.
			base.SetIinitialMandate(pMandateID, Library.Globals.Config.LastUser, "PE");

			// Loads the tree from the Scripts/Salary folder under RootPath together with the menu
			// XML above.
			this.oWorkBrowser.SetWorkBrowser(Library.Globals.RootPath + "/Scripts/Salary", MenuWorkbrowserXML);

			// Tree clicks go to trvMenus_Click, which turns node tags into clicks on the menu
			// items of this form.
			this.oWorkBrowser.trvMenus.Click += trvMenus_Click;

			// Runs on every start, before any edition-specific setup.
			new SalaryLogic.Tools.Restore().CheckDemoLastUsedProgram();
			#endregion

			#region statement 3 - initialize screen from regristy, register Menu on form

			// The switch has no default branch, so an ApplicationType other than the two personal
			// editions and B1 never reaches SetShellWindow here.
			switch (Library.Globals.ApplicationType)
			{
				case CALLAREL.Constants.General.ApplicationType.PersonalEdition:
				case CALLAREL.Constants.General.ApplicationType.PersonalEdition2:
					// When CheckFirsSetup returns false the wizard is skipped and the shell is set
					// up directly in the else branch.
					if (Library.Globals.Mandate.CheckFirsSetup())
					{
						// The splash screen is hidden first so it does not cover the modal
						// first-setup wizard.
						this.scSplash.Hide();
						
						// The pages run in order: welcome, users, choose first mandate, activate
						// mandate, accounting table and completed; SetActivePage(0) starts on the
						// welcome page.
						Library.Wizard.CALLARELWizard wizardSequenceFirstMandate = new CALLAREL.Library.Wizard.CALLARELWizard();
						wizardSequenceFirstMandate.Name = "WizardFirstSetupMandate";
						
						Library.Controls.CALLARELTextPanelControl panelWelcome = new CALLAREL.Library.Controls.CALLARELTextPanelControl("Welcome to the first setup wizard", "This wizard will help you to setup the first mandate in so.simple.");
						panelWelcome.Name = "Welcome";
						// Translation keys join the wizard name and the page name, so this page is
						// looked up as WizardFirstSetupMandate.Welcome.
						panelWelcome.TranslationName = wizardSequenceFirstMandate.Name + "." + panelWelcome.Name;
						wizardSequenceFirstMandate.Pages.Add(panelWelcome);
						// The users page is created with true here, while tspmiToolsUsers_Click
						// opens the same control with false as its first parameter.
						wizardSequenceFirstMandate.Pages.Add(new Library.Mandate.GUI.UsersControl(true));
						wizardSequenceFirstMandate.Pages.Add(new Library.Wizard.ChooseFirstMandate(wizardSequenceFirstMandate));
                        // Kept in a variable because its MandateLogic feeds both the accounting
                        // table page and the ActivateMandate call once the wizard finishes.
                        CALLAREL.SalaryGUI.File.ActivateMandateControl oActivateMandate = new CALLAREL.SalaryGUI.File.ActivateMandateControl(true);
						wizardSequenceFirstMandate.Pages.Add(oActivateMandate);
                        wizardSequenceFirstMandate.Pages.Add(new Master.AccountingTableControl(oActivateMandate.MandateLogic));
						Library.Controls.CALLARELTextPanelControl panelInformation = new CALLAREL.Library.Controls.CALLARELTextPanelControl("Wizard completed", "The wizard is completed and by pressing Finish So.simple will start.");
						panelInformation.Name = "Completed";
						panelInformation.TranslationName = wizardSequenceFirstMandate.Name + "." + panelInformation.Name;
						wizardSequenceFirstMandate.Pages.Add(panelInformation);
						wizardSequenceFirstMandate.SetActivePage(0);
						
						// The wait cursor set at the start of the constructor is reset before the
						// modal wizard opens, so the wizard does not show it.
						this.Cursor = Cursors.Default;

						// The wizard is shown modally before the shell is visible; on Cancel the
						// shell is still set up with whatever mandate is already active.
						if (wizardSequenceFirstMandate.ShowDialog() == DialogResult.OK)
						{
							// Pending paint messages are processed so the closed wizard is redrawn
							// away before the slower mandate activation starts.
							Application.DoEvents();

							// Activates the mandate and the period chosen on the wizard's
							// activation page before the shell is shown.
							Library.Globals.Mandate.ActivateMandate(oActivateMandate.MandateLogic.CurrentMandate, oActivateMandate.MandateLogic.PeriodForNewMandate);

							// The window is shown and painted first, so the user sees it while the
							// start screen loads.
							this.Show();
                            this.Update();

							// Wait cursor and suspended layout are undone together after the
							// demo-or-new branch below.
							this.UseWaitCursor = true;
							this.SuspendLayout();


                            // The demo mandate gets the normal shell setup, while any newly
                            // created mandate is sent straight to the contributions screen to be
                            // completed.
                            if (Library.Globals.Mandate.MandateID.Trim() == "0999")
                            {
                                // The demo mandate goes through the full SetShellWindow, which may
                                // itself pick contributions, withholding or variable data as the
                                // start screen.
                                this.SetShellWindow();
                            }
                            else
                            {
                                // MasterContributions only loads the contributions screen, so in
                                // this branch SetShellWindow is not called for the new mandate.
                                MasterContributions();
                            }
							
                            this.ResumeLayout();
                            this.UseWaitCursor = false;
						}
						else
						{
							this.SetShellWindow();
						}
						
						// The wizard is disposed explicitly because it was shown with ShowDialog,
						// which does not dispose the form on close.
						wizardSequenceFirstMandate.Dispose();
					}
					else
					{
						this.SetShellWindow();
					}

					break;
				// B1 skips the first-setup check entirely and takes its background colour from the
				// global default.
				case CALLAREL.Constants.General.ApplicationType.B1:
					this.BackColor = Color.FromArgb(Library.Globals.DefaultFormBackGroundColor);
					this.SetShellWindow();
					break;
			}

			#endregion

			// enable YearlyClosing on Menu,ToolStrip
			this.tspmiToolsYearlyClosing.Enabled = true;

			// set mouse cursor back to original
			this.Cursor = Cursors.Default;
			// Other code can rely on this flag to know the constructor, including any first-setup
			// wizard, has finished.
			Library.Globals.StartupCompleted = true;

            // The help click is hooked here rather than in the designer code; the handler forwards
            // to the case study handler.
            this.tspbtnHelp.Click += new EventHandler(tspbtnHelp_Click);

            // Hooked last, so ShellWindowSalary_Load runs only when the finished form is first
            // loaded.
            this.Load += new EventHandler(ShellWindowSalary_Load);
		}

        void ShellWindowSalary_Load(object sender, EventArgs e)
        {
            if (Library.Globals.ApplicationType != CALLAREL.Constants.General.ApplicationType.B1)
            {
                // Outside the embedded ERP mode the window is brought to the front once loaded,
                // since the wizard or splash may have held focus.
                this.Activate();
            }
        }

        /// <summary>
        /// Acts on the tree's active node; a node without a Tag does nothing.
        /// </summary>
        void trvMenus_Click(object sender, EventArgs e)
        {
            UltraTreeNode oUltraTreeNode = this.oWorkBrowser.trvMenus.ActiveNode;

            if (oUltraTreeNode != null && oUltraTreeNode.Tag != null)
            {
                // Tags come from the work browser XML, so their text is a field name such as
                // tspmiMasterEmployees or a special call name.
                string sTag = oUltraTreeNode.Tag.ToString();

                // A tag such as tspmiMasterEmployees is looked up as a field of this form and its
                // menu item is clicked, so the tree and the menu share one handler.
                if (sTag.StartsWith("tspmi"))
                {
                    // The tag is resolved by reflection against public fields of this form, so
                    // only public ToolStripMenuItem fields can be reached from the work browser;
                    // making a tspmi field private silently disables its tree node.
                    FieldInfo oField = this.GetType().GetField(sTag);

                    // A tag that names no field, or a field that is not a ToolStripMenuItem, is
                    // ignored without any message.
                    if (oField != null && oField.FieldType.Name == typeof(ToolStripMenuItem).Name)
                    {
                        if (Library.Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.B1)
                        {
                            // In embedded mode the caption shows the chosen node's text followed
                            // by the mandate period, so it is set before the menu item runs.
                            Library.Globals.ShellWindow.CaptionTextToSet = oUltraTreeNode.Text + "             " + Library.Globals.Mandate.StartDate.ToShortDateString() + " - " + Library.Globals.Mandate.EndDate.ToShortDateString();
                        }
                        
                        ((ToolStripMenuItem)oField.GetValue(this)).PerformClick();
                    }
                }
                else
                {
                    // Spezialmenüs für die B1 Ansicht
                    if (Library.Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.B1)
                    {
                        // Tags that do not name a menu field are special calls only handled in
                        // embedded mode; other editions ignore them.
                        SalaryGUIB1.B1GUIHelper.PerformMenuCall(sTag);
                    }
                }
            }
        }

		/// <summary>
		/// Checks if data is complete
		/// </summary>
		public override void CheckData()
		{
		    // The demo mandate is not checked for completeness.
		    if (Library.Globals.Mandate.MandateID.Trim() == "0999")
		    {
		        return;
		    }

			// Each failing check adds one translated line looked up under this class's full type
			// name.
			try
			{
			    // A NullReferenceException from any of the three checks below is reported by the
			    // catch as missing demo data instead of as a list of gaps.
			    CheckIntegrity oCheckIntegyrity = new CheckIntegrity();
				string sMessage = String.Empty;

				// check contributions completed
				if (!oCheckIntegyrity.CheckContributionCompleted)
				{
                    // When both contributions and mandate info are incomplete, the message holds
                    // two translated lines, each ending in a line break.
                    sMessage += Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), "ContributionsNotCompleted", Library.Globals.Mandate.Language) + "\n";
				}

				// check mandateinfo complete to work
				if (!oCheckIntegyrity.CheckMandateInfoCompletedToWork)
				{
                    sMessage += Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), "MandateInfoNotCompleted", Library.Globals.Mandate.Language) + "\n";
				}

				// check wagetypestatistic complete
				if (!oCheckIntegyrity.CheckWageTypeStatisticCompleted)
				{
                    sMessage += Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), "WageTypesStatisticsNotCompleted", Library.Globals.Mandate.Language) + "\n";
				}

			    // All missing items are collected and shown in a single warning, one per line.
			    if (sMessage != String.Empty)
			    {
			        Library.Messages.CALLARELMessageBox.Show(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			    }
			}
			catch (NullReferenceException) 
			{
				// The message key is looked up under the same type name as the completeness
				// messages.
				Library.Messages.CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DemoDataNotFound", Library.Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// A closing window validates its active control, as Windows Forms does; Mono's close
		/// validates every control, writing back each bound value the screen shows.
		/// </summary>
		public override bool ValidateChildren()
		{
			// Returns the result of Validate, so callers see false when the active control fails
			// validation.
			return Validate();
		}

		protected override void CALLARELShellForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Every close, including Exit, first shows the mandate activation panel; in the
			// embedded ERP mode the close is then cancelled and the window only hidden so it can
			// be shown again.
			try
			{
				// The click handler is called directly rather than through PerformClick, so it
				// runs even when the menu item is disabled.
				this.tspmiFileActivateMandate_Click(sender, e);
			}
			catch (Exception ex) when (Library.Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.B1)
			{
				// The embedded window stays, its failure reported as Windows Forms reports a failed closing: Mono's
				// next close of a window whose closing failed raises no closing event and disposes the window.
				Application.OnThreadException(ex);
			}

            if (Library.Globals.ApplicationType != CALLAREL.Constants.General.ApplicationType.B1)
            {
                // The base handler may set e.Cancel, which the check below reads before the panels
                // are force-cleared.
                base.CALLARELShellForm_FormClosing(sender, e);
                // Mono disposes a closed window's controls after emptying their collections, and a screen's list
                // holding the focus then seeks the next control without end: the screens close while the window stands.
                if (!e.Cancel)
                {
                    PanelManager.ForceClearPanels();
                }
            }
            else
            {
                // Cancelling keeps the form and its state alive while it is embedded; only the
                // non-embedded editions run the base closing logic.
                e.Cancel = true;
                // Hiding instead of closing leaves the form in place, so later code can show it
                // again without building a new shell.
                Visible = false;
            }
		}

        /// <summary>
        /// Empty override: calling SetWorkBrowser on this form does nothing, and SetShellWindow
        /// reaches the base version explicitly through base.SetWorkBrowser.
        /// </summary>
        public override void SetWorkBrowser()
		{
		}

		/// <summary>
		/// Rebuilds menus, month selection, start screen and warnings for the active mandate; the
		/// constructor and the demo restore call it.
		/// </summary>
		public override void SetShellWindow()
		{
			// Base setup runs first, before this override changes menus and panels.
			base.SetShellWindow();

			// Only the actual period allows processing; older periods open read-only on yearly
			// reporting with processing menus disabled.
			if (Library.Globals.Mandate.ActualPeriod)
			{
				// set menu's
				miProcessing.Enabled = true;
				// Charge off follows the same actual-period rule as the processing menu, so both
				// are enabled and disabled together.
				tspmiToolsChargeoff.Enabled = true;

                // Panels are force-cleared so a screen from the previous mandate or period cannot
                // remain open.
                PanelManager.ForceClearPanels();
				
				#region prozess month
				// One helper instance supplies both the month being processed and the
				// HasCreatedWages result used further down.
				ProcessingHelper oProcessingHelper	= new ProcessingHelper();

				// setzt den Monatsanzeiger
				if (tspCmbCurrentMonth.SelectedIndex == (oProcessingHelper.CurrentElaborationMonth() - 1))
				{
					// Setting SelectedIndex to the value it already has raises no
					// SelectedIndexChanged, so the handler is called by hand when the index
					// already matches.
					tspCmbCurrentMonth_SelectedIndexChanged(null, null);
				}

				// CurrentElaborationMonth is 1-based and the combo index 0-based, so month 3
				// selects index 2; a result outside 1 to 12 would throw here.
				tspCmbCurrentMonth.SelectedIndex = oProcessingHelper.CurrentElaborationMonth() - 1;
				#endregion

				// Months are displayed through a member named after the mandate language code, so
				// the list text follows the mandate language.
				tspCmbCurrentMonth.ComboBox.DisplayMember = Library.Globals.Mandate.Language;

				// translate toolstripmenus
                Library.Globals.Translator.TranslateMenus(this.GetType().ToString() + "." + tspSalary.Name, tspSalary.Items, Library.Globals.Mandate.Language);

				// set workbrowser
				base.SetWorkBrowser();

				// Menus die nur Sichtbar sind wenn es auch Lohnläufe für den Monat gibt
                MenuSetProcessingItems(oProcessingHelper.HasCreatedWages());

                // The helper's employee count and contribution and withholding checks decide which
                // screen opens first.
                MasterHelper oMasterHelper = new MasterHelper();

                // The start screen follows setup progress: contributions first, then withholding
                // tax, then variable data once both employees and contributions exist.
                if (oMasterHelper.GetTotalEmployees() > 0 && oMasterHelper.HasContributionsCompleted())
                {
                    // Worked case: three employees with contributions complete and no withholding
                    // defined open the withholding screen; with no employees at all, contributions
                    // open whatever else is set.
                    if (oMasterHelper.HasWithholdDefined())
                    {
                        VariableData();
                    }
                    else
                    {
                        this.tspmiMasterWithholdTax.PerformClick();
                    }
                }
                else
                {
                    MasterContributions();
                }
			}
			else
			{
				// called to set form to correct month
				tspCmbCurrentMonth_SelectedIndexChanged(null, null);

				// disbale menus
				miProcessing.Enabled = false;
				// Charge off is disabled together with processing, matching the enable in the
				// actual-period branch.
				tspmiToolsChargeoff.Enabled = false;

				if (CALLAREL.Library.Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.B1)
				{
                    // The B1 caption is the yearly reporting menu text, a run of spaces, then the
                    // mandate's start and end dates in short date format.
                    this.Text = tspmiReportingYearlyReporting.Text + "             " + Library.Globals.Mandate.StartDate.ToShortDateString() + " - " + Library.Globals.Mandate.EndDate.ToShortDateString();
				}

                // Non-actual periods always open the yearly report.
                PanelManager.SetRightPanel(typeof(Reporting.YearlyReportControl));
			}

			if (CALLAREL.Library.Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.B1)
			{
				// Runs after the start screen has been chosen, and Refresh repaints the window at
				// the height SetFormForB1 sets.
				SetFormForB1();
				this.Refresh();
			}

			// The demo-data label is shown only for the demo mandate; both branches re-enable it
			// and reset its colour because DisableAllButtons and the designer set otherwise.
			if (Library.Globals.Mandate.MandateID.Trim() == "0999".Trim())
			{
				tsplblDemoData.Enabled = true;
				tsplblDemoData.ForeColor = Color.Black;
				tsplblDemoData.Visible = true;
			}
			else
			{
				tsplblDemoData.Enabled = true;
				tsplblDemoData.ForeColor = Color.Black;
				tsplblDemoData.Visible = false;
			}

			// check data for completness
			this.CheckData();
			
			// Backup and restore need write rights, and the work browser entry is kept in step
			// with the menu.
			if (Library.Globals.Mandate.HasWriteRights)
			{
				this.tspmiProcessingBackupData.Enabled = true;
				this.tspmiToolsRestoreData.Enabled = true;
                // The work browser's Restore node is tied to tspmiProcessingBackupData, so that is
                // the element switched here; the restore menu item has no node of its own.
                oWorkBrowser.SetElementEnabled(this.tspmiProcessingBackupData.Name, true);
			}
			else
			{
				this.tspmiProcessingBackupData.Enabled = false;
				this.tspmiToolsRestoreData.Enabled = false;
                oWorkBrowser.SetElementEnabled(this.tspmiProcessingBackupData.Name, false);
			}

			if (!Library.Globals.Config.Debug)
			{
				// Nothing here makes the item visible again, so in debug configurations it keeps
				// whatever visibility it already has.
				tspmiToolsDevelopment.Visible = false;
			}

			// The 2014 withholding check is shown only when the mandate starts in 2014.
			if (Library.Globals.Mandate.StartDate.Year != 2014)
			{
				// Only the year of the mandate's start date is compared, so a mandate that starts
				// in another year hides the item even if it runs into 2014.
				tspmiToolsCheckWithhold2014TI.Visible = false;
			}
			else
			{
				tspmiToolsCheckWithhold2014TI.Visible = true;
			}

			if (Library.Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.B1)
			{
				// Coresuite MagemementLive wird in der SalaryGui nicht unterstützt
				string CORESUITE_MANAGEMENTLIVE = "6.7";

				// The warning text is built before the version check and ends with a dash and the
				// detected version.
				string msg = Library.Globals.Translator.TranslateMessage(this.GetType().FullName, "CoresuiteNotSupported", Library.Globals.Mandate.Language) + " - " + Library.Globals.CurrentB1CoresuiteVersion;

				// The version check is an ordinal text comparison against the threshold, so the
				// warning appears for any version that sorts at or above it.
				if (String.Compare(Library.Globals.CurrentB1CoresuiteVersion, CORESUITE_MANAGEMENTLIVE) >= 0)
				{
					// Shown on every SetShellWindow call in B1 mode while the version condition
					// holds, not only once per session.
					Library.Messages.CALLARELMessageBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// setting invisible items for B1 version
		/// </summary>
		private void SetFormForB1()
		{			
			// In embedded mode the main menu and status bar are hidden and the height fixed, since
			// the host supplies its own frame.
			mmMainMenu.Hide();
			// stsShellWindow is the base form's status strip, hidden along with the main menu.
			stsShellWindow.Hide();

            // The window height differs by a few pixels on XP, presumably for border size; keep
            // both values in step with the layout.
            if (CALLAREL.Constants.General.IsOSVersionXP)
            {
                // Sets the height through the global ShellWindow reference rather than through
                // this.
                Library.Globals.ShellWindow.Height = CALLAREL.Constants.General.WindowHeightB1XP;
            }
            else
            {
                Library.Globals.ShellWindow.Height = CALLAREL.Constants.General.WindowHeightB1Normal;
            }
		}

		/// <summary>
		/// Adds or removes the browser control itself rather than hiding it, so
		/// tspmiWorkBrowser_Click can test Controls.Contains to know the current state.
		/// </summary>
		public override void ShowWorkBrowser(bool pShow)
		{
			if (pShow)
			{
                // Re-adding the browser puts it back into the form's controls, where
                // InitializeComponent placed it to the right of the split container.
                this.Controls.Add(this.oWorkBrowser);
				// The form widens to 1024 to make room for the work browser and shrinks to 840
				// without it; the panel area stays at 834.
				this.Size = new Size(1024, this.Height);

				// The check mark is set in both branches, so it follows the actual presence of the
				// browser control.
				tspmiWorkBrowser.Checked = true;
			}
			else
			{
                this.Controls.Remove(this.oWorkBrowser);
				this.Size = new Size(840, this.Height);

				tspmiWorkBrowser.Checked = false;
			}
		}

		#region actions for methods

		/// <summary>
		/// Reopens the screen last used in the mandate when the user's first ActivateMandate
		/// preference has LastUsedFunction as its Object; in any other case nothing happens.
		/// </summary>
		public void GetLatestFunction()
		{
			// Reads the current user's stored preferences under the ActivateMandate key for the
			// active mandate.
			System.Collections.Generic.List<CALLAREL.Data.UserPreference> oUserPreferenceOpenMandate = Library.Globals.Mandate.User.GetPreferences(CALLAREL.Constants.General.ActivateMandate);
			
			// Capacity is tested rather than Count, so an empty list with reserved capacity would
			// still reach the index below and throw.
			if (oUserPreferenceOpenMandate.Capacity != 0)
			{

				// Only the first preference in the list is examined; any others are ignored.
				if (oUserPreferenceOpenMandate[0].Object == CALLAREL.Constants.General.LastUsedFunction)
				{
					//exist last called function for the mandate for the user;
					this.Show();
					this.Update();

					this.Cursor = Cursors.WaitCursor;

					// The stored value is a type name; if it is empty or cannot be resolved in the
					// loaded assemblies the employees screen opens instead.
					if (oUserPreferenceOpenMandate[0].Value != string.Empty && System.Type.GetType(oUserPreferenceOpenMandate[0].Value) != null)
					{
                        // Type.GetType without an assembly name searches only the calling assembly
                        // and mscorlib, so a screen type from another assembly must be stored
                        // assembly-qualified to resolve here.
                        PanelManager.SetRightPanel(System.Type.GetType(oUserPreferenceOpenMandate[0].Value));
					}
					else
					{
						MasterEmplyoees();
					}

					this.Cursor = Cursors.Default;
				}
			}
		}

		#endregion

		#region stempelauslöser

		/// <summary>
		/// Runs once in the constructor and again each time a control leaves the right panel, so
		/// each new screen starts from a disabled toolbar.
		/// </summary>
		public override void DisableAllButtons()
		{
			try
			{
				// The catch below swallows any failure, so a partly disabled toolbar is possible
				// if an item throws.
				foreach (ToolStripItem item in tspSalary.Items)
				{
					// Disabling the print and edit buttons fires their EnabledChanged handlers,
					// which also disable the matching menu items; the re-enables below fire them
					// again.
					item.Enabled = false;
				}

				// These items stay enabled regardless of screen; print and clipboard actions
				// decide for themselves whether they apply.
				ToolStripFileOpen.Enabled		= true;
				// Open and help stay usable on every screen, including when no screen is loaded.
				ToolStripHelp.Enabled			= true;
				ToolStripFilePrint.Enabled		= true;
				ToolStripFilePrintPreview.Enabled	= true;
				ToolStripFilePrintPdf.Enabled	= true;
				ToolStripFilePrintExcel.Enabled	= true;
				ToolStripEditCopy.Enabled		= true;
				ToolStripEditCut.Enabled		= true;
				ToolStripEditPaste.Enabled		= true;
				// The month label and the demo label stay enabled so they are not greyed out; the
				// month combo itself is disabled by the loop.
				tsplblMonth.Enabled				= true;
				tsplblDemoData.Enabled				= true;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fires for each control removed from the right panel, so the toolbar is reset before the
		/// next screen enables its own items.
		/// </summary>
		void Panel2_ControlRemoved(object sender, ControlEventArgs e)
		{
			this.DisableAllButtons();
		}
		#endregion

		/// <summary>
		/// Every caller in this class passes exactly one true flag: print with dialog, preview, PDF
		/// or Excel.
		/// </summary>
		private void PrintReport(bool pPrintPreview, bool pShowPrintDialog, bool pPrintPdf, bool pPrintExcel)
		{
            PanelManager.Print(pPrintPreview, pShowPrintDialog, pPrintPdf, pPrintExcel);
		}

		/// <summary>
		/// Binds the four navigation buttons to the base binding navigator; no add or delete item
		/// is set here.
		/// </summary>
		private void SetBindingNavigator()
		{
			this.CALLARELBindingNavigator.MoveFirstItem		= tspbtnMoveFirstItem;
			this.CALLARELBindingNavigator.MovePreviousItem	= tspbtnMovePreviousItem;
			this.CALLARELBindingNavigator.MoveNextItem		= tspbtnMoveNextItem;
			this.CALLARELBindingNavigator.MoveLastItem		= tspbtnMoveLastItem;
		}

		private void Init_ToolStrips()
		{
			#region add toolstrip handling for enabled
			// Each handler copies a button's Enabled state to its menu item, so screens only need
			// to enable or disable the toolbar buttons.
			this.ToolStripFilePrintPreview.EnabledChanged	+= new EventHandler(ToolStripFilePrintPreview_EnabledChanged);
			this.ToolStripFilePrint.EnabledChanged			+= new EventHandler(ToolStripFilePrint_EnabledChanged);

			this.ToolStripFilePrintExcel.EnabledChanged		+= new EventHandler(ToolStripFilePrintExcel_EnabledChanged);
			this.ToolStripFilePrintPdf.EnabledChanged		+= new EventHandler(ToolStripFilePrintPdf_EnabledChanged);

            this.ToolStripEditCopy.EnabledChanged += new EventHandler(ToolStripEditCopy_EnabledChanged);
			this.ToolStripEditCut.EnabledChanged			+= new EventHandler(ToolStripEditCut_EnabledChanged);
			this.ToolStripEditPaste.EnabledChanged			+= new EventHandler(ToolStripEditPaste_EnabledChanged);
            // Delete's handler updates only the menu item; unlike the print buttons, the edit
            // buttons have no named child controls to follow.
            this.ToolStripEditDelete.EnabledChanged += new EventHandler(ToolStripEditDelete_EnabledChanged);
			#endregion
			
			#region ComboBox
			// ValueMember is set after DataSource, and DisplayMember later follows the mandate
			// language in SetShellWindow.
			this.tspCmbCurrentMonth.ComboBox.DataSource = Constants.Months.GetMonthList();
			this.tspCmbCurrentMonth.ComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.tspCmbCurrentMonth.ComboBox.ValueMember = "Key";
			// DropDownList lets the user pick only listed months, so SelectedIndex stays between 0
			// and 11 once set.
			this.tspCmbCurrentMonth.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

			this.tspCmbCurrentMonth.FlatStyle = FlatStyle.Flat;
            this.tspCmbCurrentMonth.EnabledChanged += new EventHandler(tspCmbCurrentMonth_EnabledChanged);
			// Hooked after DataSource is set, so binding the list does not run the finance-path
			// handler during construction.
			this.tspCmbCurrentMonth.SelectedIndexChanged += new EventHandler(tspCmbCurrentMonth_SelectedIndexChanged);
			#endregion
		}

		/// <summary>
		/// Only acts when the mandate has an external database name and a firm path is configured;
		/// otherwise choosing a month changes nothing here.
		/// </summary>
		private void tspCmbCurrentMonth_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Also called with null arguments from SetShellWindow, so it must not rely on sender
            // or e.
            if (Library.Globals.Mandate.ExternalDBName != string.Empty && Library.Globals.Config.SCSVOFirmPath != string.Empty)
			{
				try
				{
					// tspCmbCurrentMonth.SelectedIndex(0;11) => 1;12   +1
                    Library.Potpourri.SCSVOHelper.SetFinancePath(new DateTime(Library.Globals.Mandate.StartDate.Year, tspCmbCurrentMonth.SelectedIndex + 1, DateTime.DaysInMonth(Library.Globals.Mandate.StartDate.Year, tspCmbCurrentMonth.SelectedIndex + 1)));
                    // A successful finance-path switch changes the global application type, and a
                    // failure changes it back, so this handler can alter behaviour elsewhere that
                    // depends on the edition.
                    Library.Globals.ApplicationType = CALLAREL.Constants.General.ApplicationType.PersonalEdition2;
				}
                catch (Library.Potpourri.SCSVOException ex)
				{
                    // For a missing period the exception message is shown under the translated
                    // text, separated by a line break.
                    Library.Messages.CALLARELMessageBox.Show(Library.Globals.Translator.TranslateMessage("General", "SCSVOMandatePeriodNotFound", Library.Globals.Mandate.Language) + "\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Library.Globals.ApplicationType = CALLAREL.Constants.General.ApplicationType.PersonalEdition;
				}
				catch (Exception)
				{
                    // Any other exception is shown without its message and falls back to the same
                    // edition value.
                    Library.Messages.CALLARELMessageBox.TranslateAndShow("General", "SCSVOMandateNotFound", Library.Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Library.Globals.ApplicationType = CALLAREL.Constants.General.ApplicationType.PersonalEdition;
				}
			}
		}

		private void tspCmbCurrentMonth_EnabledChanged(object sender, EventArgs e)
		{
            // Enabled and disabled combos get different background colours, since a flat combo
            // does not change its look by itself.
            if (tspCmbCurrentMonth.Enabled)
            {
                tspCmbCurrentMonth.BackColor = Color.White;
            }
            else
            {
                tspCmbCurrentMonth.BackColor = SystemColors.Control;
            }
        }

		private void SetSubControlEnabled(System.Windows.Forms.Control.ControlCollection pControls, string pName, bool pEnabled)
		{
			// The search is depth-first and stops only at the current level after a match, so
			// same-named controls in other branches are also changed.
			foreach (Control c in pControls)
			{
				if (c.Name == pName)
				{
					c.Enabled = pEnabled;
					break;
				}

				if (c.Controls.Count > 0)
				{
					SetSubControlEnabled(c.Controls, pName, pEnabled);
				}
			}
		}

		#region save toolstrip state

		/// <summary>
		/// Example: disabling the toolbar Print button disables File &gt; Print and every child
		/// control named btnPrint that the search reaches.
		/// </summary>
		private void ToolStripFilePrint_EnabledChanged(object sender, System.EventArgs e)
		{
			// Each print button keeps its menu item and any child control of the same name enabled
			// in step with it.
			this.MenuStripPrint.Enabled = this.ToolStripFilePrint.Enabled;
			// The search starts at the form's own controls, so buttons inside the loaded screen
			// are found as well.
			SetSubControlEnabled(this.Controls, "btnPrint", this.ToolStripFilePrint.Enabled);
		}

		private void ToolStripFilePrintPreview_EnabledChanged(object sender, System.EventArgs e)
		{
			this.MenuStripPrintPreview.Enabled = this.ToolStripFilePrintPreview.Enabled;
			SetSubControlEnabled(this.Controls, "btnPreview", this.ToolStripFilePrintPreview.Enabled);
		}

		private void ToolStripFilePrintPdf_EnabledChanged(object sender, System.EventArgs e)
		{
			this.MenuStripPrintPdf.Enabled = this.ToolStripFilePrintPdf.Enabled;
			SetSubControlEnabled(this.Controls, "btnPrintPdf", this.ToolStripFilePrintPdf.Enabled);
		}

		private void ToolStripFilePrintExcel_EnabledChanged(object sender, System.EventArgs e)
		{
			this.MenuStripPrintExcel.Enabled = this.ToolStripFilePrintExcel.Enabled;
			SetSubControlEnabled(this.Controls, "btnPrintExcel", this.ToolStripFilePrintExcel.Enabled);
		}


		/// <summary>
		/// These edit menu items only follow their buttons; they have no EnabledChanged handlers of
		/// their own, so setting one directly is overwritten at the next button change.
		/// </summary>
		private void ToolStripEditDelete_EnabledChanged(object sender, System.EventArgs e)
		{
			this.tspmiEidtDelete.Enabled = this.ToolStripEditDelete.Enabled;
		}

		private void ToolStripEditPaste_EnabledChanged(object sender, System.EventArgs e)
		{
			this.tspmiEditPaste.Enabled = this.ToolStripEditPaste.Enabled;
		}

		private void ToolStripEditCut_EnabledChanged(object sender, System.EventArgs e)
		{
			this.tspmiEditCut.Enabled = this.ToolStripEditCut.Enabled;
		}
		
		private void ToolStripEditCopy_EnabledChanged(object sender, System.EventArgs e)
		{
			this.tspmiEditCopy.Enabled = this.ToolStripEditCopy.Enabled;
		}
		#endregion

		#region Shellwindow Getter Methods

		/// <summary>
		/// Screens reach the shell's toolbar and menu items through these properties; several are
		/// also used in this class, for example in DisableAllButtons and Init_ToolStrips.
		/// </summary>
		public ToolStripComboBox ToolStripCmbMonth
		{
			get { return tspCmbCurrentMonth; }
		}

		/// <summary>
		/// Returns the same button the constructor hands to the base form as tsbtnAddNewButton.
		/// </summary>
		public System.Windows.Forms.ToolStripButton ToolStripBindingAddNew
		{
			get { return tspbtnAddNew; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripEditCopy
		{
			get { return tspbtnCopy; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripEditCut
		{
			get { return tspbtnCut; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripEditDelete
		{
			get { return tspbtnDeleteItem; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripBindingMoveFirst
		{
			get { return tspbtnMoveFirstItem; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripBindingMoveLast
		{
			get { return tspbtnMoveLastItem; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripBindingMoveNext
		{
			get { return tspbtnMoveNextItem; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripBindingMovePrevious
		{
			get { return tspbtnMovePreviousItem; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripFileOpen
		{
			get { return tspbtnOpen; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripEditPaste
		{
			get { return tspbtnPaste; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripFilePrint
		{
			get { return tspbtnPrint; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripFilePrintPreview
		{
			get { return tspbtnPrintPreview; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripFilePrintPdf
		{
			get { return this.tspbtnPrintPdf; }
		}

		public System.Windows.Forms.ToolStripButton ToolStripFilePrintExcel
		{
			get { return this.tspbtnPrintExcel; }
		}

		public ToolStripButton ToolStripHelp
		{
			get { return tspbtnHelp; }
		}

		public System.Windows.Forms.ToolStripMenuItem MenuStripPrintPreview
		{
			get { return tspmiFilePrintPreview; }
		}

		public System.Windows.Forms.ToolStripMenuItem MenuStripPrint
		{
			get { return tspmiFilePrint; }
		}

		public System.Windows.Forms.ToolStripMenuItem MenuStripPrintExcel
		{
			get { return this.tspmiFilePrintExcel; }
		}

		public System.Windows.Forms.ToolStripMenuItem MenuStripPrintPdf
		{
			get { return this.tspmiFilePrintPdf; }
		}

		public System.Windows.Forms.ToolStripMenuItem MenuStripPrintSetup
		{
			get { return tspmiFilePrintSetup; }
		}

		public System.Windows.Forms.ToolStripMenuItem MenuProcessingPaymentOrder
		{
			get { return tspmiProcessingPaymentOrder; }
		}

		public System.Windows.Forms.ToolStripMenuItem MenuProcessingPostPayslip
		{
			get { return tspmiProcessingPostPaySlip; }
		}

		/// <summary>
		/// Only payment order and post pay slip are switched here; the other processing items keep
		/// their state.
		/// </summary>
		public void MenuSetProcessingItems(bool pEnabled)
		{
			// The menu items, the embedded host menus and the work browser entries are always
			// switched together.
			tspmiProcessingPaymentOrder.Enabled = pEnabled;
			tspmiProcessingPostPaySlip.Enabled = pEnabled;

			// In B1 mode the host's processing menus follow the same flag.
			if (Library.Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.B1)
			{
				SalaryGUIB1.B1GUIHelper.SetProcessingMenus(pEnabled);
			}

            this.oWorkBrowser.SetElementEnabled(this.tspmiProcessingPaymentOrder.Name, pEnabled);
            this.oWorkBrowser.SetElementEnabled(this.tspmiProcessingPostPaySlip.Name, pEnabled);
		}

		#endregion
		
		#region Toolstrip Events

		/// <summary>
		/// Passing false here differs from the wizard page, which is created with true; the Open
		/// button and the closing handler use this same call.
		/// </summary>
		private void tspmiFileActivateMandate_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.File.ActivateMandateControl), new object[] { false });
		}

		#region Print
		/// <summary>
		/// Print goes through the print dialog, while the preview, PDF and Excel handlers below
		/// pass false for it.
		/// </summary>
		private void tspmiFilePrint_Click(object sender, System.EventArgs e)
		{
			this.PrintReport(false, true, false, false);
		}

		private void tspmiFilePrintPreview_Click(object sender, System.EventArgs e)
		{
			this.PrintReport(true, false, false, false);
		}

		private void tspmiFilePrintPdf_Click(object sender, System.EventArgs e)
		{
			this.PrintReport(false, false, true, false);
		}

		private void tspmiFilePrintExcel_Click(object sender, System.EventArgs e)
		{
			this.PrintReport(false, false, false, true);
		}

		/// <summary>
		/// Printer settings are stored globally only when the dialog is confirmed; Cancel keeps the
		/// previous settings.
		/// </summary>
		private void tspmiFilePrintSetup_Click(object sender, System.EventArgs e)
		{
			PrintDialog oPrintDialog = new PrintDialog();

			if (oPrintDialog.ShowDialog() == DialogResult.OK)
			{
				Library.Globals.PrinterSettings = oPrintDialog.PrinterSettings;
			}
		}
		#endregion

		private void tspmiFileExit_Click(object sender, System.EventArgs e)
		{
			// Close runs CALLARELShellForm_FormClosing, which in B1 mode cancels the close and
			// hides the window instead.
			this.Close();
		}

		private void tspmiEditCut_Click(object sender, System.EventArgs e)
		{
			// The edit menu items click the toolbar buttons, so the menu and the toolbar share one
			// cut, copy, paste and delete implementation.
			this.ToolStripEditCut.PerformClick();
		}

		private void tspmiEditCopy_Click(object sender, System.EventArgs e)
		{
			this.ToolStripEditCopy.PerformClick();
		}

		private void tspmiEditPasteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.ToolStripEditPaste.PerformClick();
		}

		private void tspmiEidtDelete_Click(object sender, System.EventArgs e)
		{
			// The toolbar delete button has no click handler in this class; whatever a screen
			// attaches to it runs here too.
			this.ToolStripEditDelete.PerformClick();
		}

		/// <summary>
		/// Selects everything in the focused control; the type checks are independent ifs, so each
		/// branch that matches runs.
		/// </summary>
		public void EditSelectAll_Click(Object sender, EventArgs e)
		{
			Control oCurrentFocusControl = null;
			
			try
			{
				// Searches the whole control tree of the form, so a control inside the loaded
				// screen is found.
				oCurrentFocusControl = GetCurrentActiveControl(this.Controls);

				// A missing or disabled focused control ends the method before any type check, and
				// any exception is swallowed by the catch.
				if (oCurrentFocusControl == null || !oCurrentFocusControl.Enabled)
				{
					return;
				}

				// TextBox
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(TextBoxBase)))
				{
					(oCurrentFocusControl as TextBoxBase).SelectAll();
				}

				// CALLARELTextBox
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELTextBox)))
				{
					(oCurrentFocusControl as Library.Controls.CALLARELTextBox).SelectAll();
				}

				// CALLARELMaskedTextBox
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELMaskedTextBox)))
				{
					(oCurrentFocusControl as Library.Controls.CALLARELMaskedTextBox).SelectAll();
				}
				
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(DataGridView)))
				{
					(oCurrentFocusControl as DataGridView).SelectAll();
				}

				// DataGridView_Infragistics
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELDataGrid_Infragistics)))
				{
					(oCurrentFocusControl as Library.Controls.CALLARELDataGrid_Infragistics).SelectAllRows();
				}
			}
			catch
			{
				// nothing
			}
		}

		#region master menü
		/// <summary>
		/// The menu click and the public MasterEmplyoees share one path, so the employees screen
		/// always opens the same way.
		/// </summary>
		private void tspmiMasterEmployees_Click(object sender, EventArgs e)
		{
			MasterEmplyoees();
		}

		/// <summary>
		/// Opens the employees screen and marks its node in the work browser; GetLatestFunction
		/// also uses it as its fallback screen.
		/// </summary>
		public void MasterEmplyoees()
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Master.EmployeesControl));
			this.oWorkBrowser.SetActiveNode(this.tspmiMasterEmployees.Name);
		}

		/// <summary>
		/// Wage types, contributions, withholding and the accounting table have no node in the work
		/// browser XML, so their handlers do not call SetActiveNode.
		/// </summary>
		private void tspmiMasterWageTypes_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Master.WageTypeControl));
		}

		private void tspmiMasterContributions_Click(object sender, EventArgs e)
		{
			MasterContributions();
		}

		/// <summary>
		/// Public because the constructor and SetShellWindow send mandates with incomplete setup
		/// here.
		/// </summary>
		public void MasterContributions()
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Master.ContributionsControl));
		}

		private void tspmiMasterWithholdTax_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Master.WithholdControl));
		}

		private void tspmiAaccountingTable_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Master.AccountingTableControl));
		}

		#endregion
		#region processing



		private void tspmiProcessingVariableData_Click(object sender, EventArgs e)
		{
			VariableData();
		}
		
		/// <summary>
		/// Used by SetShellWindow as the start screen once setup is complete, and by the 2014
		/// withholding check item.
		/// </summary>
		public void VariableData()
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Processing.VariableDataControl));
			this.oWorkBrowser.SetActiveNode(this.tspmiProcessingVariableData.Name);
		}

		private void tspmiProcessingPrintPay_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Processing.PrintPaySlipControl));
			this.oWorkBrowser.SetActiveNode(this.tspmiProcessingPrintPay.Name);
		}

		private void tspmiProcessingPaymentOrder_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Processing.PaymentOrderControl));
			this.oWorkBrowser.SetActiveNode(this.tspmiProcessingPaymentOrder.Name);
		}

		private void tspmiProcessingBackupData_Click(object sender, EventArgs e)
		{
            // The panels are cleared before the backup screen opens, and printing is disabled
            // because that screen has nothing to print.
            PanelManager.ClearPanels();
            // The same control is opened with true here and with false from
            // tspmiToolsRestoreData_Click.
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Tools.BackupAndRestoreDataControl), new object[] { true });
			this.oWorkBrowser.SetActiveNode(this.tspmiProcessingBackupData.Name);
			// Disabled after SetRightPanel, so these values hold for this screen; each change also
			// disables the matching menu item and named child buttons through the EnabledChanged
			// handlers.
			this.ToolStripFilePrint.Enabled = false;
			this.ToolStripFilePrintPreview.Enabled = false;

			this.ToolStripFilePrintPdf.Enabled = false;
			this.ToolStripFilePrintExcel.Enabled = false;
		}

		/// <summary>
		/// Public entry with the same effect as the post pay slip menu click below.
		/// </summary>
		public void PostPaySlip()
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Processing.PostPaySlipControl));
			this.oWorkBrowser.SetActiveNode(this.tspmiProcessingPostPaySlip.Name);
		}

		private void tspmiProcessingPostPaySlip_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Processing.PostPaySlipControl));
			this.oWorkBrowser.SetActiveNode(this.tspmiProcessingPostPaySlip.Name);
		}

		#endregion
		#region reporting

		/// <summary>
		/// Opens the posted pay slips screen and selects its tree node.
		/// </summary>
		private void tspmiReportingPayslips_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Reporting.PostedPaySlipControl));
			this.oWorkBrowser.SetActiveNode(this.tspmiReportingPayslips.Name);
		}

		/// <summary>
		/// SetShellWindow opens the same screen directly for periods that are not the actual one.
		/// </summary>
		private void tspmiReportingYearlyReporting_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Reporting.YearlyReportControl));
			this.oWorkBrowser.SetActiveNode(this.tspmiReportingYearlyReporting.Name);
		}

		/// <summary>
		/// Statistics has no work browser node, so no tree node is marked.
		/// </summary>
		private void tspmiReportingStatistics_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Reporting.StatisticReportControl));
		}

		#endregion
		#region tools

		/// <summary>
		/// Disabled outside the actual period together with the processing menu.
		/// </summary>
		private void tspmiToolsChargeoff_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Tools.ChargeOffControl));
			this.oWorkBrowser.SetActiveNode(this.tspmiToolsChargeoff.Name);
		}

		private void tspmiToolsYearlyClosing_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Tools.YearlyClosingControl));
			this.oWorkBrowser.SetActiveNode(this.tspmiToolsYearlyClosing.Name);
		}

		/// <summary>
		/// Has a node in the work browser XML but does not call SetActiveNode, unlike the other
		/// yearly items.
		/// </summary>
		private void tspmiToolsBrirelio_Click(object sender, EventArgs e)
		{
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Tools.BrirelioControl));
		}

		/// <summary>
		/// The settings editor is modal, so the shell waits until it closes.
		/// </summary>
		private void tspmiSettings_Click(object sender, EventArgs e)
		{
			(new Library.Config.ConfigEditor_New()).ShowDialog();
		}

		private void tspmiToolsUsers_Click(object sender, EventArgs e)
		{
			// The users screen receives the shared delete and add buttons so it can drive them
			// itself; printing is switched off for it.
			object[] pParameter = { false, tspbtnDeleteItem, tspbtnAddNew };
            // The first parameter is false here, while the first-setup wizard creates this control
            // with true.
            PanelManager.SetRightPanel(typeof(Library.Mandate.GUI.UsersControl), pParameter);
			this.ToolStripFilePrint.Enabled = false;
			this.ToolStripFilePrintPreview.Enabled = false;

			this.ToolStripFilePrintPdf.Enabled = false;
			this.ToolStripFilePrintExcel.Enabled = false;
		}

		private void tspmiRestoreDemoData_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// DoEvents lets the wait cursor show before the confirmation box appears.
			Application.DoEvents();

			// Restore runs only after the user confirms; errors are shown with their message and
			// do not stop the reload below.
			if (Library.Messages.CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "WantToRestoreDemodata", Library.Globals.Mandate.Language, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
			{
				try
				{
					new Restore().RestoreDemoData();
					Library.Messages.CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DataSuccessfullyRestored", Library.Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch (Exception ex)
				{
					Library.Messages.CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// reload demomandate after restore
			if (Library.Globals.Mandate.MandateID.Trim() == "0999")
			{
				// The demo mandate is reactivated with its current period, the panels cleared and
				// the shell rebuilt whenever the demo mandate is active, even when the user
				// answered No.
				Library.Globals.Mandate.ActivateMandate("0999", Library.Globals.Mandate.Period);
                PanelManager.ForceClearPanels();
				this.SetShellWindow();
			}

			this.Cursor = Cursors.Default;
		}

		private void tspmiToolAdministration_Click(object sender, EventArgs e)
		{
			// AllowAdministrativeTools decides access; when it returns false nothing opens.
			if (new Library.Potpourri.AdministrativeTools(true).AllowAdministrativeTools())
			{
				// The administration screen opens only when the current panels could be closed.
				if (PanelManager.ClearPanels())
				{
			        PanelManager.SetRightPanel(typeof(Library.Potpourri.AdministrativeTools));
				}
			}
		}

		private void tspmiToolsRestoreData_Click(object sender, EventArgs e)
		{
			PanelManager.ClearPanels();
			// Opens the backup control with false; the processing backup handler opens the same
			// control with true.
			PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Tools.BackupAndRestoreDataControl), new object[] { false });
			// Printing is disabled after the screen loads, as in the backup handler.
			this.ToolStripFilePrint.Enabled = false;
			this.ToolStripFilePrintPreview.Enabled = false;

			this.ToolStripFilePrintPdf.Enabled = false;
			this.ToolStripFilePrintExcel.Enabled = false;
		}

		private void tspmiToolsDevelopment_Click(object sender, EventArgs e)
		{
            // Reachable only while the menu item is visible, which SetShellWindow allows only in
            // debug configurations.
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.Tools.DevelopmentControl));
		}

		private void tspmiToolsCheckWithhold2014TI_Click(object sender, EventArgs e)
		{
			// Opens the variable data screen and marks its tree node, through the same method
			// SetShellWindow uses.
			VariableData();
		}
		#endregion


		#region help
		/// <summary>
		/// The language code is appended to SalaryManual with no separator before the .pdf
		/// extension.
		/// </summary>
		private void tspmiHelpManual_Click(object sender, EventArgs e)
		{
			try
			{
                // The manual file name ends with the mandate language code; any failure to open it
                // is reported as a missing PDF viewer.
                System.Diagnostics.Process.Start(Library.Globals.RootPath + @"\Documents\SalaryManual" + Library.Globals.Mandate.Language + ".pdf");
			}
			catch
			{
				Library.Messages.CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "PdfNotInstalled", Library.Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void tspmiHelpCaseStudy_Click(object sender, EventArgs e)
		{
			try
			{
				// Starts the download address built from SalariesCase and the mandate language
				// through the shell; any failure is ignored without a message.
				System.Diagnostics.Process.Start(CALLAREL.Constants.General.DownloadFromCALLARELSite(CALLAREL.Constants.General.DownloadablePrograms.SalariesCase, Library.Globals.Mandate.Language));
			}
			catch
			{
			}
		}

		private void tspmiHelpAbout_Click(object sender, EventArgs e)
		{
			// In embedded mode the about box is modeless and in the taskbar, so it does not block
			// the host application.
			if (Library.Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.B1)
			{
				// A new about form is created on every click, so several can be open at once in B1
				// mode.
				CALLARELAboutForm oCALLARELAboutForm = new CALLARELAboutForm();

				oCALLARELAboutForm.ShowInTaskbar = true;
				// The window title copies the menu item's text.
				oCALLARELAboutForm.Text = tspmiHelpAbout.Text;

				oCALLARELAboutForm.Show();
				oCALLARELAboutForm.Activate();
			}
			else
			{
				(new CALLARELAboutForm()).ShowDialog();
			}
		}

		private void tspmiCheckForUpdates_Click(object sender, EventArgs e)
		{
		}
		#endregion


		/// <summary>
		/// The current state is read from the form's controls, not from the menu check mark, and
		/// ShowWorkBrowser updates the check mark.
		/// </summary>
		private void tspmiWorkBrowser_Click(object sender, EventArgs e)
		{
			if (this.Controls.Contains(this.oWorkBrowser))
			{
				ShowWorkBrowser(false);
			}
			else
			{
				ShowWorkBrowser(true);
			}
		}

		#endregion
		#region ButtonEvents

		// Tools File
		private void tspbtnOpen_Click(object sender, System.EventArgs e)
		{
            // Same call as the Activate Mandate menu item, with false as the constructor argument.
            PanelManager.SetRightPanel(typeof(CALLAREL.SalaryGUI.File.ActivateMandateControl), new object[] { false });
		}

		/// <summary>
		/// The toolbar print buttons call PrintReport with the same flags as their menu
		/// counterparts.
		/// </summary>
		private void tspbtnPrint_Click(object sender, System.EventArgs e)
		{
			this.PrintReport(false, true, false, false);
		}

		private void tspbtnPrintPreview_Click(object sender, System.EventArgs e)
		{
			this.PrintReport(true, false, false, false);
		}

        private void tspbtnPrintPdf_Click(object sender, System.EventArgs e)
		{
			this.PrintReport(false, false, true, false);
		}

        private void tspbtnPrintExcel_Click(object sender, System.EventArgs e)
		{
			this.PrintReport(false, false, false, true);
		}
 
		// Tools Edit
		public void EditCut_Click(object sender, System.EventArgs e)
		{
			// Cut copies the selection to the clipboard and then clears it in editable controls,
			// depending on the type of the focused control.
			Control oCurrentFocusControl = null;

			try
			{
				// Like copy and paste, cut acts on the control the base form reports as active,
				// searched from the form's own controls.
				oCurrentFocusControl = GetCurrentActiveControl(this.Controls);

				if (oCurrentFocusControl == null)
				{
					return;
				}

				// TextBox
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(TextBoxBase)))
				{
					// The text is copied before the selection is cleared, and read-only boxes keep
					// their text.
					Clipboard.SetText((oCurrentFocusControl as TextBoxBase).SelectedText);
					
					// Reached only when SetText succeeded; an empty selection makes
					// Clipboard.SetText throw, the outer catch ends the method and the box is left
					// unchanged.
					if (!(oCurrentFocusControl as TextBoxBase).ReadOnly)
					{
						(oCurrentFocusControl as TextBoxBase).SelectedText = string.Empty;
					}
				}

				// CALLARELTextBox
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELTextBox)))
				{
					Clipboard.SetText((oCurrentFocusControl as Library.Controls.CALLARELTextBox).SelectedText);
					
					if (!(oCurrentFocusControl as Library.Controls.CALLARELTextBox).ReadOnly)
					{
						(oCurrentFocusControl as Library.Controls.CALLARELTextBox).SelectedText = string.Empty;
					}
				}

				// CALLARELMaskedTextBox
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELMaskedTextBox)))
				{
					Clipboard.SetText((oCurrentFocusControl as Library.Controls.CALLARELMaskedTextBox).SelectedText);
					
					if (!(oCurrentFocusControl as Library.Controls.CALLARELMaskedTextBox).ReadOnly)
					{
						(oCurrentFocusControl as Library.Controls.CALLARELMaskedTextBox).SelectedText = string.Empty;
					}
				}

				// CALLARELMaskedTextBox
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELMaskedTextBox)))
				{
					Clipboard.SetText((oCurrentFocusControl as Library.Controls.CALLARELMaskedTextBox).SelectedText);

					if (!(oCurrentFocusControl as Library.Controls.CALLARELMaskedTextBox).ReadOnly)
					{
						(oCurrentFocusControl as Library.Controls.CALLARELMaskedTextBox).SelectedText = string.Empty;
					}
				}
				
				// DataGrid
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(DataGridView)))
				{
					DataGridView dg = (oCurrentFocusControl as DataGridView);

					// Grid cut needs a current cell; its formatted value is copied, then the cell
					// set to null unless read-only.
					if (dg.CurrentCell != null)
					{
						Clipboard.SetText(dg.CurrentCell.FormattedValue.ToString());
						if (!dg.CurrentCell.ReadOnly)
						{
							// Setting the value to null empties the cell after its displayed text
							// has been copied.
							dg.CurrentCell.Value = null;
						}
					}
				}

				// UltraGrid
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(UltraGrid)))
				{
					(oCurrentFocusControl as UltraGrid).PerformAction(UltraGridAction.Cut);
				}
			}
			catch
			{
				// nothing
			}
		}

		/// <summary>
		/// Copy never changes the control; each branch only writes to the clipboard or asks the
		/// grid to copy.
		/// </summary>
		public void EditCopy_Click(object sender, System.EventArgs e)
		{
			Control oCurrentFocusControl = null;

			// Clipboard.SetText rejects an empty string, so with nothing selected the exception is
			// swallowed by the catch and the clipboard keeps its old content.
			try
			{
				oCurrentFocusControl = GetCurrentActiveControl(this.Controls);

				if (oCurrentFocusControl == null)
				{
					return;
				}

				// TextBox
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(TextBoxBase)))
				{
					// The selected text is copied as it is, without trimming.
					Clipboard.SetText((oCurrentFocusControl as TextBoxBase).SelectedText);
				}

				// CALLARELTextBox
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELTextBox)))
				{
					Clipboard.SetText((oCurrentFocusControl as Library.Controls.CALLARELTextBox).SelectedText);
				}

				// CALLARELMaskedTextBox
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELMaskedTextBox)))
				{
					Clipboard.SetText((oCurrentFocusControl as Library.Controls.CALLARELMaskedTextBox).SelectedText);
				}

				// DataGrid
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(DataGridView)))
				{
					DataGridView dg = (oCurrentFocusControl as DataGridView);

					if (dg.CurrentCell != null)
					{
						Clipboard.SetText(dg.CurrentCell.FormattedValue.ToString());
					}
				}

				// CALLARELDatagrid
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELDatagrid_Net)))
				{
					(oCurrentFocusControl as Library.Controls.CALLARELDatagrid_Net).PerformAction(Library.Controls.CALLARELDatagrid_Net.Actions.Copy);
				}

				// UltraGrid
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(UltraGrid)))
				{
					(oCurrentFocusControl as UltraGrid).PerformAction(UltraGridAction.Copy);
				}

				// Infragistics.Win.UltraWinGrid.UltraCombo
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(UltraCombo)))
				{
					// For an UltraCombo the selection is read from its inner Textbox.
					Clipboard.SetText((oCurrentFocusControl as UltraCombo).Textbox.SelectedText);
				}

				// Infragistics.Win.UltrWinEditors.UltraComboEditor
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(UltraComboEditor)))
				{
					Clipboard.SetText((oCurrentFocusControl as UltraComboEditor).SelectedText);
				}
			}
			catch
			{
				// nothing
			}
		}
		/// <summary>
		/// Reads the clipboard once, before the focused control is looked up, and returns early
		/// when there is no text or the text is empty.
		/// </summary>
		public void EditPaste_Click(object sender, System.EventArgs e)
		{

			// Pasting stops early when the clipboard has no text or only an empty string.
			if (!Clipboard.ContainsText())
			{
				return;
			}

			// The same string is used for every branch below, so all matching controls receive
			// identical text.
			string sClipboardContent = Clipboard.GetText();
			if (sClipboardContent == string.Empty)
			{
				return;
			}

			Control oCurrentFocusControl = null;

			try
			{
				oCurrentFocusControl = GetCurrentActiveControl(this.Controls);

				// Disabled controls are skipped here, as in select all.
				if (oCurrentFocusControl == null || !oCurrentFocusControl.Enabled)
				{
					return;
				}

				// TextBox
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(TextBoxBase)) && !(oCurrentFocusControl as TextBoxBase).ReadOnly)
				{
					(oCurrentFocusControl as TextBoxBase).SelectedText = sClipboardContent;
				}

				// CALLARELTextBox
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELTextBox)) && !(oCurrentFocusControl as Library.Controls.CALLARELTextBox).ReadOnly)
				{
					(oCurrentFocusControl as Library.Controls.CALLARELTextBox).SelectedText = sClipboardContent;
				}

				// CALLARELMaskedTextBox
				if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELMaskedTextBox)) && !(oCurrentFocusControl as Library.Controls.CALLARELMaskedTextBox).ReadOnly)
				{
					(oCurrentFocusControl as Library.Controls.CALLARELMaskedTextBox).SelectedText = sClipboardContent;
				}

				// DataGrid
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(DataGridView)))
				{
					DataGridView dg = (oCurrentFocusControl as DataGridView);

					// A plain grid only takes the pasted value while the cell is in edit mode.
					if ((dg.CurrentCell != null) && !dg.CurrentCell.ReadOnly && dg.CurrentCell.IsInEditMode)
					{
						// Assigning Value writes the whole clipboard text into the one current
						// cell.
						dg.CurrentCell.Value = sClipboardContent;
					}
				}
				
				// CALLARELDatagrid
                if (oCurrentFocusControl.GetType().Equals(typeof(Library.Controls.CALLARELDatagrid_Net)))
				{
                    (oCurrentFocusControl as Library.Controls.CALLARELDatagrid_Net).PerformAction(Library.Controls.CALLARELDatagrid_Net.Actions.Paste);
				}

				// UltraGrid
				if (oCurrentFocusControl.GetType().IsSubclassOf(typeof(UltraGrid)))
				{
					(oCurrentFocusControl as UltraGrid).PerformAction(UltraGridAction.Paste);
				}
			}
			catch
			{
				// nothing
			}
		}

		private void tspbtnHelp_Click(object sender, EventArgs e)
		{
			// The help button opens the case study download, the same as the help contents menu.
			this.tspmiHelpCaseStudy_Click(sender, e);
		}

		#endregion
		#region Methoden

			#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only designer components are disposed here; the rest is left to the base form.
			if (disposing && (components != null))
			{
				// Only the designer's component container is disposed here; base.Dispose follows
				// in every case.
				components.Dispose();
			}
			// Called whether or not disposing is true, so the base form always runs its own
			// cleanup.
			base.Dispose(disposing);
		}
			#endregion
			#region Vom Designer erzeugter Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShellWindowSalary));
            this.mmSalaryMainMenu = new CALLAREL.Library.Controls.CALLARELMenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiFileActivateMandate = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiFileBackupData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tspmiFilePrintPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiFilePrintExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiFilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiFilePrintSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tspmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiEidtDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tspmiEditSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miProcessing = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiProcessingVariableData = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiProcessingPrintPay = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiProcessingPaymentOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiProcessingBackupData = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiProcessingPostPaySlip = new System.Windows.Forms.ToolStripMenuItem();
            this.miReporting = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiReportingPayslips = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiReportingYearlyReporting = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiReportingStatistics = new System.Windows.Forms.ToolStripMenuItem();
            this.miMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiMasterWageTypes = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiMasterEmployees = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tspmiMasterContributions = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiMasterWithholdTax = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiAaccountingTable = new System.Windows.Forms.ToolStripMenuItem();
            this.miTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiToolsChargeoff = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiToolsYearlyClosing = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiToolsBrirelio = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tspmiToolsUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiToolAdministration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tspmiToolsRestoreData = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiRestoreDemoData = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiToolsDevelopment = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiToolsCheckWithhold2014TI = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiHelpCaseStudy = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiHelpManual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tspmiHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.tspmiWorkBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.miMonthlyProcessing = new System.Windows.Forms.ToolStripMenuItem();
            this.miYearlyProcessing = new System.Windows.Forms.ToolStripMenuItem();
            this.tspSalary = new CALLAREL.Library.Controls.CALLARELToolStrip();
            this.tspbtnOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.tspbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tspbtnPrintPreview = new System.Windows.Forms.ToolStripButton();
            this.tspbtnPrintPdf = new System.Windows.Forms.ToolStripButton();
            this.tspbtnPrintExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tspbtnAddNew = new System.Windows.Forms.ToolStripButton();
            this.tspbtnMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.tspbtnMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.tspbtnMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.tspbtnMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.tspbtnCut = new System.Windows.Forms.ToolStripButton();
            this.tspbtnCopy = new System.Windows.Forms.ToolStripButton();
            this.tspbtnPaste = new System.Windows.Forms.ToolStripButton();
            this.tspbtnDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.tsplblMonth = new System.Windows.Forms.ToolStripLabel();
            this.tspCmbCurrentMonth = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tspbtnHelp = new System.Windows.Forms.ToolStripButton();
            this.tsplblDemoData = new System.Windows.Forms.ToolStripLabel();
            this.sctrShellWindow.SuspendLayout();
            this.mmSalaryMainMenu.SuspendLayout();
            this.tspSalary.SuspendLayout();
            this.SuspendLayout();
            // 
            // oWorkBrowser
            // 
            this.oWorkBrowser.Location = new System.Drawing.Point(834, 49);
            this.oWorkBrowser.Size = new System.Drawing.Size(184, 425);
            // 
            // sctrShellWindow
            // 
            this.sctrShellWindow.Location = new System.Drawing.Point(0, 49);
            this.sctrShellWindow.Size = new System.Drawing.Size(834, 425);
            // 
            // mmSalaryMainMenu
            // 
            this.mmSalaryMainMenu.BackColor = System.Drawing.SystemColors.Control;
            this.mmSalaryMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miEdit,
            this.miProcessing,
            this.miReporting,
            this.miMaster,
            this.miTools,
            this.miHelp,
            this.miMonthlyProcessing,
            this.miYearlyProcessing});
            this.mmSalaryMainMenu.Location = new System.Drawing.Point(0, 0);
            this.mmSalaryMainMenu.Name = "mmSalaryMainMenu";
            this.mmSalaryMainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mmSalaryMainMenu.Size = new System.Drawing.Size(1018, 24);
            this.mmSalaryMainMenu.TabIndex = 0;
            this.mmSalaryMainMenu.Text = "CALLARELMainMenu";
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspmiFileActivateMandate,
            this.tspmiFileBackupData,
            this.toolStripSeparator4,
            this.tspmiFilePrintPdf,
            this.tspmiFilePrintExcel,
            this.tspmiFilePrintPreview,
            this.tspmiFilePrint,
            this.tspmiFilePrintSetup,
            this.toolStripSeparator5,
            this.tspmiFileExit});
            this.miFile.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.miFile.Name = "miFile";
            this.miFile.Size = new System.Drawing.Size(37, 20);
            this.miFile.Text = "&File";
            // 
            // tspmiFileActivateMandate
            // 
            this.tspmiFileActivateMandate.Image = ((System.Drawing.Image)(resources.GetObject("tspmiFileActivateMandate.Image")));
            this.tspmiFileActivateMandate.ImageTransparentColor = System.Drawing.Color.Black;
            this.tspmiFileActivateMandate.Name = "tspmiFileActivateMandate";
            this.tspmiFileActivateMandate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tspmiFileActivateMandate.Size = new System.Drawing.Size(210, 22);
            this.tspmiFileActivateMandate.Text = "&Activate Mandate";
            this.tspmiFileActivateMandate.Click += new System.EventHandler(this.tspmiFileActivateMandate_Click);
            // 
            // tspmiFileBackupData
            // 
            this.tspmiFileBackupData.Enabled = false;
            this.tspmiFileBackupData.Name = "tspmiFileBackupData";
            this.tspmiFileBackupData.Size = new System.Drawing.Size(210, 22);
            this.tspmiFileBackupData.Text = "&Backup data...";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(207, 6);
            // 
            // tspmiFilePrintPdf
            // 
            this.tspmiFilePrintPdf.Name = "tspmiFilePrintPdf";
            this.tspmiFilePrintPdf.Size = new System.Drawing.Size(210, 22);
            this.tspmiFilePrintPdf.Text = "Print Pdf...";
            this.tspmiFilePrintPdf.Click += new System.EventHandler(this.tspmiFilePrintPdf_Click);
            // 
            // tspmiFilePrintExcel
            // 
            this.tspmiFilePrintExcel.Name = "tspmiFilePrintExcel";
            this.tspmiFilePrintExcel.Size = new System.Drawing.Size(210, 22);
            this.tspmiFilePrintExcel.Text = "Print Excel...";
            this.tspmiFilePrintExcel.Click += new System.EventHandler(this.tspmiFilePrintExcel_Click);
            // 
            // tspmiFilePrintPreview
            // 
            this.tspmiFilePrintPreview.Name = "tspmiFilePrintPreview";
            this.tspmiFilePrintPreview.Size = new System.Drawing.Size(210, 22);
            this.tspmiFilePrintPreview.Text = "Print preview...";
            this.tspmiFilePrintPreview.Click += new System.EventHandler(this.tspmiFilePrintPreview_Click);
            // 
            // tspmiFilePrint
            // 
            this.tspmiFilePrint.Name = "tspmiFilePrint";
            this.tspmiFilePrint.Size = new System.Drawing.Size(210, 22);
            this.tspmiFilePrint.Text = "&Print...";
            this.tspmiFilePrint.Click += new System.EventHandler(this.tspmiFilePrint_Click);
            // 
            // tspmiFilePrintSetup
            // 
            this.tspmiFilePrintSetup.Name = "tspmiFilePrintSetup";
            this.tspmiFilePrintSetup.Size = new System.Drawing.Size(210, 22);
            this.tspmiFilePrintSetup.Text = "Print Setup...";
            this.tspmiFilePrintSetup.Click += new System.EventHandler(this.tspmiFilePrintSetup_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(207, 6);
            // 
            // tspmiFileExit
            // 
            this.tspmiFileExit.Name = "tspmiFileExit";
            this.tspmiFileExit.Size = new System.Drawing.Size(210, 22);
            this.tspmiFileExit.Text = "E&xit";
            this.tspmiFileExit.Click += new System.EventHandler(this.tspmiFileExit_Click);
            // 
            // miEdit
            // 
            this.miEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspmiEditCut,
            this.tspmiEditCopy,
            this.tspmiEditPaste,
            this.tspmiEidtDelete,
            this.toolStripSeparator7,
            this.tspmiEditSelectAll});
            this.miEdit.Name = "miEdit";
            this.miEdit.Size = new System.Drawing.Size(39, 20);
            this.miEdit.Text = "&Edit";
            // 
            // tspmiEditCut
            // 
            this.tspmiEditCut.Image = ((System.Drawing.Image)(resources.GetObject("tspmiEditCut.Image")));
            this.tspmiEditCut.ImageTransparentColor = System.Drawing.Color.Black;
            this.tspmiEditCut.Name = "tspmiEditCut";
            this.tspmiEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.tspmiEditCut.Size = new System.Drawing.Size(164, 22);
            this.tspmiEditCut.Text = "Cu&t";
            this.tspmiEditCut.Click += new System.EventHandler(this.tspmiEditCut_Click);
            // 
            // tspmiEditCopy
            // 
            this.tspmiEditCopy.Image = ((System.Drawing.Image)(resources.GetObject("tspmiEditCopy.Image")));
            this.tspmiEditCopy.ImageTransparentColor = System.Drawing.Color.Black;
            this.tspmiEditCopy.Name = "tspmiEditCopy";
            this.tspmiEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tspmiEditCopy.Size = new System.Drawing.Size(164, 22);
            this.tspmiEditCopy.Text = "&Copy";
            this.tspmiEditCopy.Click += new System.EventHandler(this.tspmiEditCopy_Click);
            // 
            // tspmiEditPaste
            // 
            this.tspmiEditPaste.Image = ((System.Drawing.Image)(resources.GetObject("tspmiEditPaste.Image")));
            this.tspmiEditPaste.ImageTransparentColor = System.Drawing.Color.Black;
            this.tspmiEditPaste.Name = "tspmiEditPaste";
            this.tspmiEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tspmiEditPaste.Size = new System.Drawing.Size(164, 22);
            this.tspmiEditPaste.Text = "&Paste";
            this.tspmiEditPaste.Click += new System.EventHandler(this.tspmiEditPasteToolStripMenuItem_Click);
            // 
            // tspmiEidtDelete
            // 
            this.tspmiEidtDelete.Image = ((System.Drawing.Image)(resources.GetObject("tspmiEidtDelete.Image")));
            this.tspmiEidtDelete.Name = "tspmiEidtDelete";
            this.tspmiEidtDelete.Size = new System.Drawing.Size(164, 22);
            this.tspmiEidtDelete.Text = "Delete";
            this.tspmiEidtDelete.Click += new System.EventHandler(this.tspmiEidtDelete_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(161, 6);
            // 
            // tspmiEditSelectAll
            // 
            this.tspmiEditSelectAll.Name = "tspmiEditSelectAll";
            this.tspmiEditSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tspmiEditSelectAll.Size = new System.Drawing.Size(164, 22);
            this.tspmiEditSelectAll.Text = "Select &All";
            this.tspmiEditSelectAll.Click += new System.EventHandler(this.EditSelectAll_Click);
            // 
            // miProcessing
            // 
            this.miProcessing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspmiProcessingVariableData,
            this.tspmiProcessingPrintPay,
            this.tspmiProcessingPaymentOrder,
            this.tspmiProcessingBackupData,
            this.tspmiProcessingPostPaySlip});
            this.miProcessing.Name = "miProcessing";
            this.miProcessing.Size = new System.Drawing.Size(76, 20);
            this.miProcessing.Text = "&Processing";
            // 
            // tspmiProcessingVariableData
            // 
            this.tspmiProcessingVariableData.Name = "tspmiProcessingVariableData";
            this.tspmiProcessingVariableData.Size = new System.Drawing.Size(152, 22);
            this.tspmiProcessingVariableData.Text = "Variable data";
            this.tspmiProcessingVariableData.Click += new System.EventHandler(this.tspmiProcessingVariableData_Click);
            // 
            // tspmiProcessingPrintPay
            // 
            this.tspmiProcessingPrintPay.Name = "tspmiProcessingPrintPay";
            this.tspmiProcessingPrintPay.Size = new System.Drawing.Size(152, 22);
            this.tspmiProcessingPrintPay.Text = "Print pay slip";
            this.tspmiProcessingPrintPay.Click += new System.EventHandler(this.tspmiProcessingPrintPay_Click);
            // 
            // tspmiProcessingPaymentOrder
            // 
            this.tspmiProcessingPaymentOrder.Name = "tspmiProcessingPaymentOrder";
            this.tspmiProcessingPaymentOrder.Size = new System.Drawing.Size(152, 22);
            this.tspmiProcessingPaymentOrder.Text = "Payment order";
            this.tspmiProcessingPaymentOrder.Click += new System.EventHandler(this.tspmiProcessingPaymentOrder_Click);
            // 
            // tspmiProcessingBackupData
            // 
            this.tspmiProcessingBackupData.Name = "tspmiProcessingBackupData";
            this.tspmiProcessingBackupData.Size = new System.Drawing.Size(152, 22);
            this.tspmiProcessingBackupData.Text = "Backup data";
            this.tspmiProcessingBackupData.Click += new System.EventHandler(this.tspmiProcessingBackupData_Click);
            // 
            // tspmiProcessingPostPaySlip
            // 
            this.tspmiProcessingPostPaySlip.Name = "tspmiProcessingPostPaySlip";
            this.tspmiProcessingPostPaySlip.Size = new System.Drawing.Size(152, 22);
            this.tspmiProcessingPostPaySlip.Text = "Post pay slip";
            this.tspmiProcessingPostPaySlip.Click += new System.EventHandler(this.tspmiProcessingPostPaySlip_Click);
            // 
            // miReporting
            // 
            this.miReporting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspmiReportingPayslips,
            this.tspmiReportingYearlyReporting,
            this.tspmiReportingStatistics});
            this.miReporting.Name = "miReporting";
            this.miReporting.Size = new System.Drawing.Size(71, 20);
            this.miReporting.Text = "&Reporting";
            // 
            // tspmiReportingPayslips
            // 
            this.tspmiReportingPayslips.Name = "tspmiReportingPayslips";
            this.tspmiReportingPayslips.Size = new System.Drawing.Size(158, 22);
            this.tspmiReportingPayslips.Text = "Posted pay slips";
            this.tspmiReportingPayslips.Click += new System.EventHandler(this.tspmiReportingPayslips_Click);
            // 
            // tspmiReportingYearlyReporting
            // 
            this.tspmiReportingYearlyReporting.Name = "tspmiReportingYearlyReporting";
            this.tspmiReportingYearlyReporting.Size = new System.Drawing.Size(158, 22);
            this.tspmiReportingYearlyReporting.Text = "Yearly reporting";
            this.tspmiReportingYearlyReporting.Click += new System.EventHandler(this.tspmiReportingYearlyReporting_Click);
            // 
            // tspmiReportingStatistics
            // 
            this.tspmiReportingStatistics.Name = "tspmiReportingStatistics";
            this.tspmiReportingStatistics.Size = new System.Drawing.Size(158, 22);
            this.tspmiReportingStatistics.Text = "Statistics";
            this.tspmiReportingStatistics.Click += new System.EventHandler(this.tspmiReportingStatistics_Click);
            // 
            // miMaster
            // 
            this.miMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspmiMasterWageTypes,
            this.tspmiMasterEmployees,
            this.toolStripSeparator14,
            this.tspmiMasterContributions,
            this.tspmiMasterWithholdTax,
            this.tspmiAaccountingTable});
            this.miMaster.Name = "miMaster";
            this.miMaster.Size = new System.Drawing.Size(55, 20);
            this.miMaster.Text = "&Master";
            // 
            // tspmiMasterWageTypes
            // 
            this.tspmiMasterWageTypes.Name = "tspmiMasterWageTypes";
            this.tspmiMasterWageTypes.Size = new System.Drawing.Size(165, 22);
            this.tspmiMasterWageTypes.Text = "Wage types";
            this.tspmiMasterWageTypes.Click += new System.EventHandler(this.tspmiMasterWageTypes_Click);
            // 
            // tspmiMasterEmployees
            // 
            this.tspmiMasterEmployees.Name = "tspmiMasterEmployees";
            this.tspmiMasterEmployees.Size = new System.Drawing.Size(165, 22);
            this.tspmiMasterEmployees.Text = "Employees";
            this.tspmiMasterEmployees.Click += new System.EventHandler(this.tspmiMasterEmployees_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(162, 6);
            // 
            // tspmiMasterContributions
            // 
            this.tspmiMasterContributions.Name = "tspmiMasterContributions";
            this.tspmiMasterContributions.Size = new System.Drawing.Size(165, 22);
            this.tspmiMasterContributions.Text = "Contributions";
            this.tspmiMasterContributions.Click += new System.EventHandler(this.tspmiMasterContributions_Click);
            // 
            // tspmiMasterWithholdTax
            // 
            this.tspmiMasterWithholdTax.Name = "tspmiMasterWithholdTax";
            this.tspmiMasterWithholdTax.Size = new System.Drawing.Size(165, 22);
            this.tspmiMasterWithholdTax.Text = "Withhold taxes";
            this.tspmiMasterWithholdTax.Click += new System.EventHandler(this.tspmiMasterWithholdTax_Click);
            // 
            // tspmiAaccountingTable
            // 
            this.tspmiAaccountingTable.Name = "tspmiAaccountingTable";
            this.tspmiAaccountingTable.Size = new System.Drawing.Size(165, 22);
            this.tspmiAaccountingTable.Text = "AccountingTable";
            this.tspmiAaccountingTable.Click += new System.EventHandler(this.tspmiAaccountingTable_Click);
            // 
            // miTools
            // 
            this.miTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspmiToolsChargeoff,
            this.tspmiToolsYearlyClosing,
            this.tspmiToolsBrirelio,
            this.toolStripSeparator11,
            this.tspmiToolsUsers,
            this.tspmiSettings,
            this.tspmiToolAdministration,
            this.toolStripSeparator1,
            this.tspmiToolsRestoreData,
            this.tspmiRestoreDemoData,
            this.tspmiToolsDevelopment,
            this.tspmiToolsCheckWithhold2014TI});
            this.miTools.Name = "miTools";
            this.miTools.Size = new System.Drawing.Size(48, 20);
            this.miTools.Text = "&Tools";
            // 
            // tspmiToolsChargeoff
            // 
            this.tspmiToolsChargeoff.Name = "tspmiToolsChargeoff";
            this.tspmiToolsChargeoff.Size = new System.Drawing.Size(199, 22);
            this.tspmiToolsChargeoff.Text = "Charge off";
            this.tspmiToolsChargeoff.Click += new System.EventHandler(this.tspmiToolsChargeoff_Click);
            // 
            // tspmiToolsYearlyClosing
            // 
            this.tspmiToolsYearlyClosing.Name = "tspmiToolsYearlyClosing";
            this.tspmiToolsYearlyClosing.Size = new System.Drawing.Size(199, 22);
            this.tspmiToolsYearlyClosing.Text = "YearlyClosing";
            this.tspmiToolsYearlyClosing.Click += new System.EventHandler(this.tspmiToolsYearlyClosing_Click);
            // 
            // tspmiToolsBrirelio
            // 
            this.tspmiToolsBrirelio.Name = "tspmiToolsBrirelio";
            this.tspmiToolsBrirelio.Size = new System.Drawing.Size(199, 22);
            this.tspmiToolsBrirelio.Text = "Brirelio";
            this.tspmiToolsBrirelio.Click += new System.EventHandler(this.tspmiToolsBrirelio_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(196, 6);
            // 
            // tspmiToolsUsers
            // 
            this.tspmiToolsUsers.Name = "tspmiToolsUsers";
            this.tspmiToolsUsers.Size = new System.Drawing.Size(199, 22);
            this.tspmiToolsUsers.Text = "Users...";
            this.tspmiToolsUsers.Click += new System.EventHandler(this.tspmiToolsUsers_Click);
            // 
            // tspmiSettings
            // 
            this.tspmiSettings.Name = "tspmiSettings";
            this.tspmiSettings.Size = new System.Drawing.Size(199, 22);
            this.tspmiSettings.Text = "Settings...";
            this.tspmiSettings.Click += new System.EventHandler(this.tspmiSettings_Click);
            // 
            // tspmiToolAdministration
            // 
            this.tspmiToolAdministration.Name = "tspmiToolAdministration";
            this.tspmiToolAdministration.Size = new System.Drawing.Size(199, 22);
            this.tspmiToolAdministration.Text = "Administration Tools";
            this.tspmiToolAdministration.Click += new System.EventHandler(this.tspmiToolAdministration_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // tspmiToolsRestoreData
            // 
            this.tspmiToolsRestoreData.Name = "tspmiToolsRestoreData";
            this.tspmiToolsRestoreData.Size = new System.Drawing.Size(199, 22);
            this.tspmiToolsRestoreData.Text = "Restore data";
            this.tspmiToolsRestoreData.Click += new System.EventHandler(this.tspmiToolsRestoreData_Click);
            // 
            // tspmiRestoreDemoData
            // 
            this.tspmiRestoreDemoData.Name = "tspmiRestoreDemoData";
            this.tspmiRestoreDemoData.Size = new System.Drawing.Size(199, 22);
            this.tspmiRestoreDemoData.Text = "Restore Demo Data";
            this.tspmiRestoreDemoData.Click += new System.EventHandler(this.tspmiRestoreDemoData_Click);
            // 
            // tspmiToolsDevelopment
            // 
            this.tspmiToolsDevelopment.Name = "tspmiToolsDevelopment";
            this.tspmiToolsDevelopment.Size = new System.Drawing.Size(199, 22);
            this.tspmiToolsDevelopment.Text = "Development";
            this.tspmiToolsDevelopment.Click += new System.EventHandler(this.tspmiToolsDevelopment_Click);
            // 
            // tspmiToolsCheckWithhold2014TI
            // 
            this.tspmiToolsCheckWithhold2014TI.Name = "tspmiToolsCheckWithhold2014TI";
            this.tspmiToolsCheckWithhold2014TI.Size = new System.Drawing.Size(199, 22);
            this.tspmiToolsCheckWithhold2014TI.Text = "Check Withhold 2014 TI";
            this.tspmiToolsCheckWithhold2014TI.Click += new System.EventHandler(this.tspmiToolsCheckWithhold2014TI_Click);
            // 
            // miHelp
            // 
            this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspmiHelpCaseStudy,
            this.tspmiHelpManual,
            this.toolStripSeparator8,
            this.tspmiHelpAbout,
            this.tspmiCheckForUpdates,
            this.tspmiWorkBrowser});
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(44, 20);
            this.miHelp.Text = "&Help";
            // 
            // tspmiHelpCaseStudy
            // 
            this.tspmiHelpCaseStudy.Name = "tspmiHelpCaseStudy";
            this.tspmiHelpCaseStudy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.tspmiHelpCaseStudy.Size = new System.Drawing.Size(168, 22);
            this.tspmiHelpCaseStudy.Text = "&Contents";
            this.tspmiHelpCaseStudy.Click += new System.EventHandler(this.tspmiHelpCaseStudy_Click);
            // 
            // tspmiHelpManual
            // 
            this.tspmiHelpManual.Name = "tspmiHelpManual";
            this.tspmiHelpManual.Size = new System.Drawing.Size(168, 22);
            this.tspmiHelpManual.Text = "Manual";
            this.tspmiHelpManual.Click += new System.EventHandler(this.tspmiHelpManual_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(165, 6);
            // 
            // tspmiHelpAbout
            // 
            this.tspmiHelpAbout.Name = "tspmiHelpAbout";
            this.tspmiHelpAbout.Size = new System.Drawing.Size(168, 22);
            this.tspmiHelpAbout.Text = "&About ...";
            this.tspmiHelpAbout.Click += new System.EventHandler(this.tspmiHelpAbout_Click);
            // 
            // tspmiCheckForUpdates
            // 
            this.tspmiCheckForUpdates.Enabled = false;
            this.tspmiCheckForUpdates.Name = "tspmiCheckForUpdates";
            this.tspmiCheckForUpdates.Size = new System.Drawing.Size(168, 22);
            this.tspmiCheckForUpdates.Text = "CheckForUpdates";
            this.tspmiCheckForUpdates.Click += new System.EventHandler(this.tspmiCheckForUpdates_Click);
            // 
            // tspmiWorkBrowser
            // 
            this.tspmiWorkBrowser.Checked = true;
            this.tspmiWorkBrowser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tspmiWorkBrowser.Name = "tspmiWorkBrowser";
            this.tspmiWorkBrowser.Size = new System.Drawing.Size(168, 22);
            this.tspmiWorkBrowser.Text = "WorkBrowser";
            this.tspmiWorkBrowser.Click += new System.EventHandler(this.tspmiWorkBrowser_Click);
            // 
            // miMonthlyProcessing
            // 
            this.miMonthlyProcessing.Name = "miMonthlyProcessing";
            this.miMonthlyProcessing.Size = new System.Drawing.Size(114, 20);
            this.miMonthlyProcessing.Text = "MontlyProcessing";
            this.miMonthlyProcessing.Visible = false;
            // 
            // miYearlyProcessing
            // 
            this.miYearlyProcessing.Name = "miYearlyProcessing";
            this.miYearlyProcessing.Size = new System.Drawing.Size(108, 20);
            this.miYearlyProcessing.Text = "YearlyProcessing";
            this.miYearlyProcessing.Visible = false;
            // 
            // tspSalary
            // 
            this.tspSalary.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspSalary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspbtnOpen,
            this.toolStripSeparator15,
            this.tspbtnPrint,
            this.tspbtnPrintPreview,
            this.tspbtnPrintPdf,
            this.tspbtnPrintExcel,
            this.toolStripSeparator16,
            this.tspbtnAddNew,
            this.tspbtnMoveFirstItem,
            this.tspbtnMovePreviousItem,
            this.tspbtnMoveNextItem,
            this.tspbtnMoveLastItem,
            this.toolStripSeparator17,
            this.tspbtnCut,
            this.tspbtnCopy,
            this.tspbtnPaste,
            this.tspbtnDeleteItem,
            this.toolStripSeparator19,
            this.tsplblMonth,
            this.tspCmbCurrentMonth,
            this.toolStripSeparator2,
            this.tspbtnHelp,
            this.tsplblDemoData});
            this.tspSalary.Location = new System.Drawing.Point(0, 24);
            this.tspSalary.Name = "tspSalary";
            this.tspSalary.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tspSalary.Size = new System.Drawing.Size(1018, 25);
            this.tspSalary.TabIndex = 14;
            this.tspSalary.Text = "ToolStrip";
            // 
            // tspbtnOpen
            // 
            this.tspbtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnOpen.Image")));
            this.tspbtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnOpen.Name = "tspbtnOpen";
            this.tspbtnOpen.Size = new System.Drawing.Size(23, 22);
            this.tspbtnOpen.Text = "ActivateMandate";
            this.tspbtnOpen.Click += new System.EventHandler(this.tspbtnOpen_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // tspbtnPrint
            // 
            this.tspbtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnPrint.Image")));
            this.tspbtnPrint.ImageTransparentColor = System.Drawing.Color.Black;
            this.tspbtnPrint.Name = "tspbtnPrint";
            this.tspbtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tspbtnPrint.Text = "Print";
            this.tspbtnPrint.Click += new System.EventHandler(this.tspbtnPrint_Click);
            // 
            // tspbtnPrintPreview
            // 
            this.tspbtnPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnPrintPreview.Image")));
            this.tspbtnPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnPrintPreview.Name = "tspbtnPrintPreview";
            this.tspbtnPrintPreview.Size = new System.Drawing.Size(23, 22);
            this.tspbtnPrintPreview.Text = "PrintPreview";
            this.tspbtnPrintPreview.Click += new System.EventHandler(this.tspbtnPrintPreview_Click);
            // 
            // tspbtnPrintPdf
            // 
            this.tspbtnPrintPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnPrintPdf.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnPrintPdf.Image")));
            this.tspbtnPrintPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnPrintPdf.Name = "tspbtnPrintPdf";
            this.tspbtnPrintPdf.Size = new System.Drawing.Size(23, 22);
            this.tspbtnPrintPdf.Text = "PrintPdf";
            this.tspbtnPrintPdf.Click += new System.EventHandler(this.tspbtnPrintPdf_Click);
            // 
            // tspbtnPrintExcel
            // 
            this.tspbtnPrintExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnPrintExcel.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnPrintExcel.Image")));
            this.tspbtnPrintExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnPrintExcel.Name = "tspbtnPrintExcel";
            this.tspbtnPrintExcel.Size = new System.Drawing.Size(23, 22);
            this.tspbtnPrintExcel.Text = "PrintExcel";
            this.tspbtnPrintExcel.Click += new System.EventHandler(this.tspbtnPrintExcel_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // tspbtnAddNew
            // 
            this.tspbtnAddNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnAddNew.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnAddNew.Image")));
            this.tspbtnAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnAddNew.Name = "tspbtnAddNew";
            this.tspbtnAddNew.Size = new System.Drawing.Size(23, 22);
            this.tspbtnAddNew.Text = "New";
            // 
            // tspbtnMoveFirstItem
            // 
            this.tspbtnMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnMoveFirstItem.Image")));
            this.tspbtnMoveFirstItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnMoveFirstItem.Name = "tspbtnMoveFirstItem";
            this.tspbtnMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.tspbtnMoveFirstItem.Text = "GoTop";
            // 
            // tspbtnMovePreviousItem
            // 
            this.tspbtnMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnMovePreviousItem.Image")));
            this.tspbtnMovePreviousItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnMovePreviousItem.Name = "tspbtnMovePreviousItem";
            this.tspbtnMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.tspbtnMovePreviousItem.Text = "SkipPrevious";
            // 
            // tspbtnMoveNextItem
            // 
            this.tspbtnMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnMoveNextItem.Image")));
            this.tspbtnMoveNextItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnMoveNextItem.Name = "tspbtnMoveNextItem";
            this.tspbtnMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.tspbtnMoveNextItem.Text = "SkipNext";
            // 
            // tspbtnMoveLastItem
            // 
            this.tspbtnMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnMoveLastItem.Image")));
            this.tspbtnMoveLastItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnMoveLastItem.Name = "tspbtnMoveLastItem";
            this.tspbtnMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.tspbtnMoveLastItem.Text = "GoBottom";
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // tspbtnCut
            // 
            this.tspbtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnCut.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnCut.Image")));
            this.tspbtnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnCut.Name = "tspbtnCut";
            this.tspbtnCut.Size = new System.Drawing.Size(23, 22);
            this.tspbtnCut.Text = "C&ut";
            this.tspbtnCut.Click += new System.EventHandler(this.EditCut_Click);
            // 
            // tspbtnCopy
            // 
            this.tspbtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnCopy.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnCopy.Image")));
            this.tspbtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnCopy.Name = "tspbtnCopy";
            this.tspbtnCopy.Size = new System.Drawing.Size(23, 22);
            this.tspbtnCopy.Text = "&Copy";
            this.tspbtnCopy.Click += new System.EventHandler(this.EditCopy_Click);
            // 
            // tspbtnPaste
            // 
            this.tspbtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnPaste.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnPaste.Image")));
            this.tspbtnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnPaste.Name = "tspbtnPaste";
            this.tspbtnPaste.Size = new System.Drawing.Size(23, 22);
            this.tspbtnPaste.Text = "&Paste";
            this.tspbtnPaste.Click += new System.EventHandler(this.EditPaste_Click);
            // 
            // tspbtnDeleteItem
            // 
            this.tspbtnDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnDeleteItem.Image")));
            this.tspbtnDeleteItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnDeleteItem.Name = "tspbtnDeleteItem";
            this.tspbtnDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.tspbtnDeleteItem.Text = "Delete";
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // tsplblMonth
            // 
            this.tsplblMonth.Name = "tsplblMonth";
            this.tsplblMonth.Size = new System.Drawing.Size(86, 22);
            this.tsplblMonth.Text = "Current Month";
            // 
            // tspCmbCurrentMonth
            // 
            this.tspCmbCurrentMonth.Name = "tspCmbCurrentMonth";
            this.tspCmbCurrentMonth.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tspbtnHelp
            // 
            this.tspbtnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbtnHelp.Enabled = false;
            this.tspbtnHelp.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnHelp.Image")));
            this.tspbtnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbtnHelp.Name = "tspbtnHelp";
            this.tspbtnHelp.Size = new System.Drawing.Size(23, 22);
            this.tspbtnHelp.Text = "He&lp";
            // 
            // tsplblDemoData
            // 
            this.tsplblDemoData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsplblDemoData.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tsplblDemoData.ForeColor = System.Drawing.Color.Red;
            this.tsplblDemoData.Name = "tsplblDemoData";
            this.tsplblDemoData.Size = new System.Drawing.Size(98, 22);
            this.tsplblDemoData.Text = "Demo data";
            // 
            // ShellWindowSalary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1018, 496);
            this.Controls.Add(this.tspSalary);
            this.Controls.Add(this.mmSalaryMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mmSalaryMainMenu;
            this.Name = "ShellWindowSalary";
            this.Controls.SetChildIndex(this.mmSalaryMainMenu, 0);
            this.Controls.SetChildIndex(this.tspSalary, 0);
            this.Controls.SetChildIndex(this.oWorkBrowser, 0);
            this.Controls.SetChildIndex(this.sctrShellWindow, 0);
            this.sctrShellWindow.ResumeLayout(false);
            this.mmSalaryMainMenu.ResumeLayout(false);
            this.mmSalaryMainMenu.PerformLayout();
            this.tspSalary.ResumeLayout(false);
            this.tspSalary.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
			#endregion
		#endregion
	}
}
