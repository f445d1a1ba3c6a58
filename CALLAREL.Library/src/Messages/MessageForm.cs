using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.Drawing.Printing;

using Infragistics.Win;

using CALLAREL.Library.Controls;
using CALLAREL.Images.Properties;

namespace CALLAREL.Library.Messages
{
    /// <summary>
    /// The All new message box. Esentially User Box...
    /// </summary>
    public partial class MessageForm : CALLARELForm
    {
        /// <summary>
        /// Kept so the Load handler can play the sound that matches the icon drawn in the picture
        /// box.
        /// </summary>
        private MessageBoxIcon oMessageBoxIcon;
        /// <summary>
        /// Checked by ShowDialog so that a title set by the caller is not overwritten by the
        /// default.
        /// </summary>
        private bool lTitleSet;                     // If no Title is set, the standard title will be loaded
        private bool lParentWindowSet;              // If no parent window is set, Globals.ShellWindow will be used as parent when the form is shown
        private CALLARELButton btnToFocus;
        /// <summary>
        /// Filled with the Tag of the clicked button. When the form closes without a click, it
        /// falls back to the Tag of CancelButton.
        /// </summary>
        private object oReturnValue;

        #region Message's Window Controls

        public CALLARELButton ButtonLeft
        {
            get { return btnLeft; }
        }
        public CALLARELButton ButtonMiddleLeft
        {
            get { return btnMiddleLeft; }
        }
        public CALLARELButton ButtonCenter
        {
            get { return btnCenter; }
        }
        public CALLARELButton ButtonMiddleRight
        {
            get { return btnMiddleRight; }
        }
        public CALLARELButton ButtonRight
        {
            get { return btnRight; }
        }

        /// <summary>
        /// The value, represented by the button doing the closing of the form!
        /// </summary>
        public object Value
        {
            get { return oReturnValue; }
        }
        #endregion
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public MessageForm()
        {
            InitializeComponent();

            oMessageBoxIcon = MessageBoxIcon.None;
            lParentWindowSet = false;
            lTitleSet = false;
            this.btnToFocus = null;
            this.oReturnValue = null;
            this.CancelButton = null;
            // Both start unset so that SetButtons decides which keys close the form. Only the OK
            // layout sets an AcceptButton.
            this.AcceptButton = null;

            this.btnCenter.Click += new EventHandler(Button_Click);
            this.btnLeft.Click += new EventHandler(Button_Click);
            this.btnMiddleLeft.Click += new EventHandler(Button_Click);
            this.btnMiddleRight.Click += new EventHandler(Button_Click);
            this.btnRight.Click += new EventHandler(Button_Click);

            this.Load += new EventHandler(MessageForm_Load);
            CALLARELContextMenuStrip callarelMenu = new CALLARELContextMenuStrip();
            callarelMenu.Items.Add(callarelMenu.cmsItemCopy);
            callarelMenu.Items.Add(callarelMenu.cmsItemSelectAll);
            callarelMenu.cmsItemCopy.Click += new EventHandler(cmsItemCopy_Click);
            callarelMenu.cmsItemSelectAll.Click += new EventHandler(cmsItemSelectAll_Click);
            // The Print item is inserted at index 0 of this menu later, but only for long
            // messages.
            this.tbxMessage.ContextMenuStrip = callarelMenu;
            this.tbxMessage.Multiline = true;
            this.tbxMessage.AlwaysInEditMode = true;
            this.tbxMessage.ReadOnly = true;
        }

        /// <summary>
        /// Sets up the Title of the MessageForm.
        /// If no Title is given, the shell window's title or the product name is used.
        /// </summary>
        /// <param name="pTitle">The MessageForm's Title</param>
        public void SetTitle(string pTitle)
        {
            // Only the empty string falls through to the defaults. The order of preference is the
            // caller's title, then the shell window's title, then the product name.
            if (pTitle != string.Empty)
                this.Text = pTitle;
            else if (Globals.ShellWindow != null)
                this.Text = Globals.ShellWindow.Text;
            else
                this.Text = System.Windows.Forms.Application.ProductName;

            lTitleSet = true;
        }

        /// <summary>
        /// Sets up the Form to ShowInTaskBar.
        /// Call before ShowDialog().
        /// 
        /// Note: If this functions is not called, Globals.ShellWindow is used as parent window.
        /// </summary>
        public void SetParentWindow(Form pParentWindow)
        {
            // If no Owner is specified = No parent window: ShowInTaskBar
            // else do not show in taskbar and center to the parent!
            if (pParentWindow == null)
            {
                this.CenterToScreen();
                this.ShowInTaskbar = true;
            }
            else
            {
                this.Owner = pParentWindow;
                this.ShowInTaskbar = false;
                this.CenterToParent();
                this.PerformLayout();
            }
            lParentWindowSet = true;
        }

        /// <summary>
        /// Based on a MessagekBoxOptions, make appropriate settings.
        /// RightAlign aligns the message text to the right; DefaultDesktopOnly and ServiceNotification make the form topmost.
        /// </summary>
        /// <param name="pOption">Message box options</param>
        public void SetOption(MessageBoxOptions pOption)
        {
            // Only one option value is matched. Combined flag values match no case and change
            // nothing.
            switch (pOption)
            {
                case MessageBoxOptions.RightAlign:
                    this.tbxMessage.TextAlign = HorizontalAlignment.Right;
                    break;
                case MessageBoxOptions.DefaultDesktopOnly:
                case MessageBoxOptions.ServiceNotification:
                    this.TopMost = true;
                    break;
                case MessageBoxOptions.RtlReading:
                    break;
            }
        }

        /// <summary>
        /// Initiates and shows the MessageForm.
        /// </summary>
        /// <remarks>
        /// Be sure to set SetParentWindow(), SetTitle(), or else standard values will be set (SetParentWindow(Globals.ShellWindow), SetTitle(string.Empty)).
        /// </remarks>
        public new DialogResult ShowDialog()
        {
            // Without an owner the dialog can end up behind the shell window, so the shell window
            // becomes the owner unless SetParentWindow was called.
            if (!lParentWindowSet) SetParentWindow(Globals.ShellWindow);    // If no parent window is set [MessageForm is always lost ¡¡ANNOYING!!]
            if (!lTitleSet) SetTitle(string.Empty);                         // If no Title is set, the standard title will be shown automatically!
            return base.ShowDialog();
        }

        /// <summary>
        /// OnClose event (occurs at the manual or automatic call for Close()).
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // If no value is set, take the Tag value of the CancelButton !
            if (this.oReturnValue == null && this.CancelButton != null) this.oReturnValue = ((CALLARELButton)this.CancelButton).Tag;
            // The fallback to the CancelButton's Tag runs before base.OnClosing, so Closing
            // handlers already see the final Value. Closing with the title bar or Escape then
            // returns the same value as the cancel button.
            base.OnClosing(e);
        }

        /// <summary>
        /// Define what message should be showed in the MessageBox. 
        /// The string will be split at every \n and will  be put into lines by doing that.
        /// </summary>
        /// <param name="pMessageText">The meassgeText</param>
        public void SetMessageText(string pMessageText)
        {
            Color tmpFocusedColorSetting = tbxMessage.BackColor;
            // The message is measured on a single line. Its width divided by the box width gives a
            // rough count of wrapped lines.
            SizeF wordsize = tbxMessage.CreateGraphics().MeasureString(pMessageText, tbxMessage.Font);

            // Example: a 700 px wide text in the 289 px box gives (int)(2.42) + 1 = 3 lines.
            int lines = (int)(wordsize.Width / tbxMessage.Width) + 1;
            tbxMessage.WordWrap = true;
            // Short messages take the form's back colour so the text box reads as a plain label.
            // The original colour is kept in case scrolling is needed.
            tbxMessage.BackColor = this.BackColor;
            tbxMessage.Scrollbars = ScrollBars.None;
            tbxMessage.Text = pMessageText.Replace("\n", Environment.NewLine);

            //Med tillegg av if setningen under så vil en ikke få skroll bar hvis det er minst mulig tomme linjer tilgjgene
            if (lines > 5 || wordsize.Height > tbxMessage.Height)
            {
                int size = 71;

                this.Size = new Size(this.Width, this.Height + size);
                tbxMessage.Height += size;

                this.btnLeft.Top += size;
                this.btnMiddleLeft.Top += size;
                this.btnMiddleRight.Top += size;
                this.btnRight.Top += size;
                this.btnCenter.Top += size;

                // Above 9 lines or 150 px of height the text scrolls. It then gets its normal
                // background back and a Print item in its menu.
                if (lines > 9 || wordsize.Height > 150)
                {
                    tbxMessage.Scrollbars = ScrollBars.Vertical;
                    tbxMessage.BackColor = tmpFocusedColorSetting;

                    string sPrint = "Print";
                    if (Globals.Translator != null)
                    {
                        // The mandate's language is applied last, so it wins over the last used
                        // language from the config.
                        if (Globals.Config != null)
                            sPrint = Globals.Translator.TranslateSingleControl("general", "btnPrint", Globals.Config.LastUsedLanguage);

                        if (Globals.Mandate != null)
                            sPrint = Globals.Translator.TranslateSingleControl("general", "btnPrint", Globals.Mandate.Language);
                    }

                    ToolStripMenuItem Printer = new ToolStripMenuItem(sPrint, CALLAREL.Images.Properties.Resources.Print, new EventHandler(this.cmsItemPrint_Click));
                    tbxMessage.ContextMenuStrip.Items.Insert(0, Printer);
                }
            }
            tbxMessage.PerformLayout();
        }

        /// <summary>
        /// Prints the message text
        /// </summary>
        private void cmsItemPrint_Click(object sender, EventArgs e)
        {
            CALLARELUserControl tmpPrint = new CALLARELUserControl();

            try
            {
                // A failure to print is dropped so that it cannot close or break the dialog.
                tmpPrint.PrintSimpleMessage(this.Text, string.Empty, this.tbxMessage.Text);
            }
            catch
            {
                // Do nada!
            }

            tmpPrint.Dispose();
        }

        /// <summary>
        /// Menu element: Copy.
        /// </summary>
        private void cmsItemCopy_Click(object sender, EventArgs e)
        {
            this.tbxMessage.Copy();
        }


        /// <summary>
        /// Menu element: Select All.
        /// </summary>
        private void cmsItemSelectAll_Click(object sender, EventArgs e)
        {
            this.tbxMessage.SelectAll();
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Every button shares this handler. Its Tag becomes Value before closing, so OnClosing
            // does not replace it with the cancel Tag.
            this.oReturnValue = (sender as CALLARELButton).Tag;
            this.Close();
        }

        /// <summary>
        /// Defines what buttons that should be showed in the MessageForm's botton area.
        /// </summary>
        /// <param name="pButtons">MessageBoxButtons-container</param>
        public void SetButtons(MessageBoxButtons pButtons)
        {
            string sAbort = "Abort";
            string sRetry = "Retry";
            string sIgnore = "Ignore";
            string sCancel = "Cancel";
            string sYes = "Yes";
            string sNo = "No";
            string sOk = "OK";
            // Same precedence as the print label: English by default, overridden by the config
            // language and then by the mandate language. Without a Translator the English texts
            // stay.
            string sLang = "EN";
            
            if (Globals.Config != null)
                sLang = Globals.Config.LastUsedLanguage;

            if (Globals.Mandate != null)
                sLang = Globals.Mandate.Language;
            
            if (Globals.Translator != null)
            {
                sAbort = Globals.Translator.TranslateSingleControl("general", "btnAbort", sLang);
                sRetry = Globals.Translator.TranslateSingleControl("general", "btnRetry", sLang);
                sIgnore = Globals.Translator.TranslateSingleControl("general", "btnIgnore", sLang);
                sCancel = Globals.Translator.TranslateSingleControl("general", "btnCancel", sLang);
                sYes = Globals.Translator.TranslateSingleControl("general", "btnYes", sLang);
                sNo = Globals.Translator.TranslateSingleControl("general", "btnNo", sLang);
                sOk = Globals.Translator.TranslateSingleControl("general", "btnOk", sLang);
            }

            // A single button uses btnCenter. Two buttons use the middle pair, three use left,
            // center and right. An unmatched value leaves all buttons visible and none focused.
            switch (pButtons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    this.btnMiddleLeft.Hide();
                    this.btnMiddleRight.Hide();

                    // In this layout Retry is on the left and Abort on the right. The cancel key
                    // maps to Ignore.
                    this.btnLeft.Text = sRetry;
                    this.btnLeft.Tag = DialogResult.Retry;
                    this.btnCenter.Text = sIgnore;
                    this.btnCenter.Tag = DialogResult.Ignore;
                    this.btnRight.Text = sAbort;
                    this.btnRight.Tag = DialogResult.Abort;

                    SetButtonToFocus(btnLeft);
                    // In this layout Escape returns Ignore.
                    this.CancelButton = btnCenter;
                    break;

                case MessageBoxButtons.OK:
                    this.btnLeft.Hide();
                    this.btnMiddleLeft.Hide();
                    this.btnMiddleRight.Hide();
                    this.btnRight.Hide();

                    this.btnCenter.Text = sOk;
                    this.btnCenter.Tag = DialogResult.OK;

                    SetButtonToFocus(btnCenter);
                    // With OK only, both Enter and Escape return OK.
                    this.CancelButton = btnCenter;
                    this.AcceptButton = btnCenter;
                    break;

                case MessageBoxButtons.OKCancel:
                    this.btnLeft.Hide();
                    this.btnRight.Hide();
                    this.btnCenter.Hide();

                    this.btnMiddleLeft.Text = sOk;
                    this.btnMiddleLeft.Tag = DialogResult.OK;
                    this.btnMiddleRight.Text = sCancel;
                    this.btnMiddleRight.Tag = DialogResult.Cancel;

                    SetButtonToFocus(btnMiddleLeft);
                    this.CancelButton = btnMiddleRight;
                    break;

                case MessageBoxButtons.RetryCancel:
                    this.btnLeft.Hide();
                    this.btnRight.Hide();
                    this.btnCenter.Hide();

                    this.btnMiddleLeft.Text = sRetry;
                    this.btnMiddleLeft.Tag = DialogResult.Retry;
                    this.btnMiddleRight.Text = sCancel;
                    this.btnMiddleRight.Tag = DialogResult.Cancel;

                    SetButtonToFocus(btnMiddleLeft);
                    this.CancelButton = btnMiddleRight;
                    break;

                case MessageBoxButtons.YesNo:
                    this.btnLeft.Hide();
                    this.btnRight.Hide();
                    this.btnCenter.Hide();

                    this.btnMiddleLeft.Text = sYes;
                    this.btnMiddleLeft.Tag = DialogResult.Yes;
                    this.btnMiddleRight.Text = sNo;
                    this.btnMiddleRight.Tag = DialogResult.No;

                    SetButtonToFocus(btnMiddleLeft);
                    this.CancelButton = btnMiddleRight;
                    break;

                case MessageBoxButtons.YesNoCancel:
                    this.btnMiddleLeft.Hide();
                    this.btnMiddleRight.Hide();

                    this.btnLeft.Text = sYes;
                    this.btnLeft.Tag = DialogResult.Yes;
                    this.btnCenter.Text = sNo;
                    this.btnCenter.Tag = DialogResult.No;
                    this.btnRight.Text = sCancel;
                    this.btnRight.Tag = DialogResult.Cancel;

                    SetButtonToFocus(btnLeft);
                    this.CancelButton = btnRight;
                    break;
            }
        }

        /// <summary>
        /// Sets up a Button (take the CALLARELButton object) what button should be specified to have the focus.
        /// </summary>
        /// <param name="pButton">Button to take the focus</param>
        public void SetButtonToFocus(CALLARELButton pButton)
        {
            // The button only receives focus when the form loads. This must be set before
            // ShowDialog, because the Load handler calls Focus on it.
            this.btnToFocus = pButton;
        }

        /// <summary>
        /// Sets up a messageIcon (based on MessageBoxIcon enum items).
        /// </summary>
        /// <param name="pIcon">Message icon</param>
        public void SetIcon(MessageBoxIcon pIcon)
        {
            oMessageBoxIcon = pIcon;

            if (oMessageBoxIcon == MessageBoxIcon.None)
            {
                // With no icon the text box moves into the icon's place and keeps its right edge.
                // Example: with left 61 and width 289 and the icon at 12, the result is left 12
                // and width 338.
                pbxIcon.Hide();
                int newWidth = (tbxMessage.Width + tbxMessage.Left) - pbxIcon.Left;
                tbxMessage.Left = pbxIcon.Left;
                tbxMessage.Width = newWidth;
            }
            else
            {
                // The icon is drawn on every paint from oMessageBoxIcon rather than stored as the
                // picture box image.
                pbxIcon.Paint += new System.Windows.Forms.PaintEventHandler(this.pbxIcon_Paint);
            }
        }

        private void pbxIcon_Paint(object sender, PaintEventArgs e)
        {
            Icon myMessageIcon = null;

            switch (oMessageBoxIcon)
            {
                case MessageBoxIcon.Hand:
                    // Each icon is scaled to 40 x 40 to fill the picture box.
                    myMessageIcon = new Icon(SystemIcons.Error, 40, 40);
                    break;
                case MessageBoxIcon.Exclamation:
                    myMessageIcon = new Icon(SystemIcons.Exclamation, 40, 40);
                    e.Graphics.DrawIcon(SystemIcons.Exclamation, 0, 0);
                    break;
                case MessageBoxIcon.Asterisk:
                    myMessageIcon = new Icon(SystemIcons.Information, 40, 40);
                    e.Graphics.DrawIcon(SystemIcons.Information, 0, 0);
                    break;
                case MessageBoxIcon.Question:
                    myMessageIcon = new Icon(SystemIcons.Question, 40, 40);
                    e.Graphics.DrawIcon(SystemIcons.Question, 0, 0);
                    break;
            };

            if (myMessageIcon != null) e.Graphics.DrawIcon(myMessageIcon, 0, 0);
        }

        private void MessageForm_Load(object sender, EventArgs e)
        {
            switch (oMessageBoxIcon)
            {
                case MessageBoxIcon.Hand:
                    SystemSounds.Hand.Play();
                    break;
                case MessageBoxIcon.Exclamation:
                    SystemSounds.Exclamation.Play();
                    break;
                case MessageBoxIcon.Asterisk:
                    SystemSounds.Asterisk.Play();
                    break;
                case MessageBoxIcon.Question:
                    SystemSounds.Question.Play();
                    break;
            };

            // Focus is set in Load, once the buttons exist on the shown form. Setting it earlier
            // in the setup methods would have no visible effect.
            this.btnToFocus.Focus();
        }
    }
}
