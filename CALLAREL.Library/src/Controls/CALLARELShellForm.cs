using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// The main window of a program: menu, tool bar (set by the program's shell), the split
    /// container whose left panel holds the data browser and right panel the screen, the work
    /// browser, a binding navigator and a status bar. Constructing it makes it Globals.ShellWindow
    /// and shows the splash screen until HideSplashScreen.
    /// </summary>
    public class CALLARELShellForm : CALLARELForm
    {
        public CALLARELSplitContainer sctrShellWindow;
        protected CALLARELWorkBrowser oWorkBrowser;
        public BindingNavigator CALLARELBindingNavigator;
        protected CALLARELStatusStrip stsShellWindow;
        protected CALLARELSplashScreen scSplash;

        // Set by the program's shell after its own designer code.
        protected MenuStrip mmMainMenu;
        protected ToolStripButton tsbtnAddNewButton;
        protected ToolStripMenuItem tspmiMenuWorkBrowser;

        private ShellPanelManager oPanelManager;
        private string strCaptionTextToSet = string.Empty;

        public CALLARELShellForm()
        {
            Globals.ShellWindow = this;

            scSplash = new CALLARELSplashScreen();
            scSplash.Show();
            scSplash.Refresh();

            InitializeComponent();
            oPanelManager = new ShellPanelManager(sctrShellWindow.Panel1, sctrShellWindow.Panel2);
            this.FormClosing += new FormClosingEventHandler(this.CALLARELShellForm_FormClosing);
        }

        public ShellPanelManager PanelManager
        {
            get { return oPanelManager; }
            set { oPanelManager = value; }
        }

        public CALLARELWorkBrowser Workbrowser
        {
            get { return oWorkBrowser; }
        }

        public ToolStripButton AddNewButton
        {
            get { return tsbtnAddNewButton; }
        }

        /// <summary>
        /// Caption that the next screen opened in the right panel shows.
        /// </summary>
        public string CaptionTextToSet
        {
            get { return strCaptionTextToSet; }
            set { strCaptionTextToSet = value; }
        }

        public void HideSplashScreen()
        {
            if (scSplash != null)
                scSplash.Hide();
        }

        /// <summary>
        /// Opens the mandate the program starts with; Mandate's constructor makes it Globals.Mandate.
        /// </summary>
        public void SetIinitialMandate(string pMandateID, string pUserID, string pLoadedPgm)
        {
            new Mandate.Mandate(pMandateID, pUserID, pLoadedPgm);
        }

        /// <summary>
        /// Sets the window up for the open mandate: caption and add button.
        /// </summary>
        public virtual void SetShellWindow()
        {
            if (Globals.Mandate == null)
                return;
            this.Text = Globals.Mandate.Name + "             " + Globals.Mandate.StartDate.ToShortDateString() + " - " + Globals.Mandate.EndDate.ToShortDateString();
            if (tsbtnAddNewButton != null)
                tsbtnAddNewButton.Enabled = Globals.Mandate.HasWriteRights;
        }

        /// <summary>
        /// Shows the work browser as the configuration says.
        /// </summary>
        public virtual void SetWorkBrowser()
        {
            ShowWorkBrowser(Globals.Config == null || Globals.Config.ShowWorkBrowser);
        }

        public virtual void ShowWorkBrowser(bool pShow)
        {
            oWorkBrowser.Visible = pShow;
            if (tspmiMenuWorkBrowser != null)
                tspmiMenuWorkBrowser.Checked = pShow;
        }

        public virtual void DisableAllButtons()
        {
            if (tsbtnAddNewButton != null)
                tsbtnAddNewButton.Enabled = false;
        }

        /// <summary>
        /// Checks the open mandate's data for completeness (the program's shell says what).
        /// </summary>
        public virtual void CheckData()
        {
        }

        public void TranslateMenus()
        {
            if (mmMainMenu == null || Globals.Mandate == null)
                return;
            Globals.Translator.TranslateMenus(this.GetType().ToString() + "." + mmMainMenu.Name, mmMainMenu.Items, Globals.Mandate.Language);
        }

        /// <summary>
        /// True when every screen in the right panel may be left; with pShowDialog the user is
        /// asked to save or discard pending changes.
        /// </summary>
        public bool CanDisposeControls(bool pShowDialog)
        {
            foreach (Control control in sctrShellWindow.Panel2.Controls)
            {
                if (control is CALLARELDataDetailControl && !((CALLARELDataDetailControl)control).CheckCurrentForLeave(pShowDialog))
                    return false;
            }
            return true;
        }

        protected virtual void CALLARELShellForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CanDisposeControls(true))
                e.Cancel = true;
        }

        private void InitializeComponent()
        {
            this.sctrShellWindow = new CALLARELSplitContainer();
            this.oWorkBrowser = new CALLARELWorkBrowser();
            this.CALLARELBindingNavigator = new BindingNavigator(true);
            this.stsShellWindow = new CALLARELStatusStrip();
            this.sctrShellWindow.SuspendLayout();
            this.SuspendLayout();
            // sctrShellWindow
            this.sctrShellWindow.Location = new Point(0, 49);
            this.sctrShellWindow.Name = "sctrShellWindow";
            this.sctrShellWindow.Size = new Size(834, 425);
            this.sctrShellWindow.SplitterDistance = 230;
            this.sctrShellWindow.TabIndex = 1;
            // oWorkBrowser
            this.oWorkBrowser.Location = new Point(834, 49);
            this.oWorkBrowser.Name = "oWorkBrowser";
            this.oWorkBrowser.Size = new Size(184, 425);
            this.oWorkBrowser.TabIndex = 2;
            // CALLARELBindingNavigator: the program's shell puts its own move buttons in.
            this.CALLARELBindingNavigator.Name = "CALLARELBindingNavigator";
            this.CALLARELBindingNavigator.Visible = false;
            // stsShellWindow
            this.stsShellWindow.Name = "stsShellWindow";
            this.stsShellWindow.TabIndex = 3;
            // CALLARELShellForm
            this.Controls.Add(this.stsShellWindow);
            this.Controls.Add(this.oWorkBrowser);
            this.Controls.Add(this.sctrShellWindow);
            this.Controls.Add(this.CALLARELBindingNavigator);
            this.Name = "CALLARELShellForm";
            this.sctrShellWindow.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
