using CALLAREL.Constants;
using CALLAREL.Library.Controls;
using System;
using System.Windows.Forms;
using CALLAREL.Library;

namespace CALLAREL.Library.Messages
{
    /// <summary>
    /// Summary description for MessageBox.
    /// </summary>
    public static class CALLARELMessageBox
    {
        /// <summary>
        /// Translate back given messageCode from database and display it to the user as a dialog.
        /// </summary>
        /// <param name="pMessageNameSpace">Namespace from message to translate.</param>
        /// <param name="pMessageCode">Message code to translate.</param>
        /// <param name="pLanguage">Language to translate to.</param>
        /// <param name="pButtons">Buttons to show. Refer to MessageBoxButtons on functionality.</param>
        /// <param name="pIcon">Icon to show. Refer to MessageBoxicon for functionality.</param>
        /// <returns>Dialogresult that defines what the user has done.</returns>
        public static DialogResult TranslateAndShow(string pMessageNameSpace, string pMessageCode, string pLanguage, MessageBoxButtons pButtons, MessageBoxIcon pIcon)
        {
            return TranslateAndShow(pMessageNameSpace, pMessageCode, pLanguage, pButtons, pIcon, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Translate back given messageCode from database and display it to the user as a dialog.
        /// </summary>
        /// <param name="pMessageNameSpace">Namespace from message to translate.</param>
        /// <param name="pMessageCode">Message code to translate.</param>
        /// <param name="pLanguage">Language to translate to.</param>
        /// <param name="pButtons">Buttons to show. Refer to MessageBoxButtons on functionality.</param>
        /// <param name="pIcon">Icon to show. Refer to MessageBoxicon for functionality.</param>
        /// <param name="pDefaultButtons">MessageBoxDefaultButton</param>
        /// <returns>Dialogresult that defines what the user has done.</returns>
        public static DialogResult TranslateAndShow(string pMessageNameSpace, string pMessageCode, string pLanguage, MessageBoxButtons pButtons, MessageBoxIcon pIcon, MessageBoxDefaultButton pDefaultButtons)
        {
            // The translation uses the caller's language as given; this overload never falls back
            // to the mandate or config language.
            string strMessage = Globals.Translator.TranslateMessage(pMessageNameSpace, pMessageCode, pLanguage);
            string strCaption = string.Empty;
            if (Globals.ShellWindow != null)
            {
                strCaption = Globals.ShellWindow.Text;
            }
            // When the shell window is missing or hidden there is no usable owner, so the box is
            // shown ownerless on the default desktop to keep it from opening behind other windows
            // or off screen.
            if (Globals.ShellWindow == null || !Globals.ShellWindow.Visible)
            {
                return System.Windows.Forms.MessageBox.Show(null, strMessage, strCaption, pButtons, pIcon, pDefaultButtons, MessageBoxOptions.DefaultDesktopOnly);
            }
            else
            {
                // With a visible shell window the box is owned by it, so it stays modal to the
                // shell and centred over it.
                return System.Windows.Forms.MessageBox.Show(Globals.ShellWindow, strMessage, strCaption, pButtons, pIcon, pDefaultButtons);
            }
        }
        /// <summary>
        /// Translate back given messageCode from database and display it to the user as a dialog.
        /// </summary>
        /// <param name="pMessageNameSpace">Namespace from message to translate.</param>
        /// <param name="pMessageCode">Message code to translate.</param>
        /// <param name="pLanguage">Language to translate to.</param>
        /// <param name="pButtons">Buttons to show. Refer to MessageBoxButtons on functionality.</param>
        /// <param name="pIcon">Icon to show. Refer to MessageBoxicon for functionality.</param>
        /// <param name="pOwner">IWin32Window</param>
        /// <returns>Dialogresult that defines what the user has done.</returns>
        public static DialogResult TranslateAndShow(string pMessageNameSpace, string pMessageCode, string pLanguage, MessageBoxButtons pButtons, MessageBoxIcon pIcon, IWin32Window pOwner)
        {
            // The caption still comes from the shell window, even when another owner is passed in.
            string strMessage = Globals.Translator.TranslateMessage(pMessageNameSpace, pMessageCode, pLanguage);
            string strCaption = string.Empty;
            if (Globals.ShellWindow != null)
            {
                strCaption = Globals.ShellWindow.Text;
            }
                // The caller's owner is used as given, even when it is null, and the default
                // button is always the first one.
                return System.Windows.Forms.MessageBox.Show(pOwner, strMessage, strCaption, pButtons, pIcon);
         
        }
        /// <summary>
        /// Directly display message to the user as a dialog. Do not translate given message.
        /// </summary>
        /// <param name="pMessage">String Message to show.</param>
        /// <param name="pButtons">Buttons to show. Refer to MessageBoxButtons on functionality.</param>
        /// <param name="pIcon">Icon to show. Refer to MessageBoxicon for functionality.</param>
        /// <returns>Dialogresult that defines what the user has done.</returns>
        public static DialogResult Show(string pMessage, MessageBoxButtons pButtons, MessageBoxIcon pIcon)
        {
            string strCaption = string.Empty;
            if (Globals.ShellWindow != null)
            {
                strCaption = Globals.ShellWindow.Text;
            }

            // Same owner rule as TranslateAndShow: with no visible shell the box goes to the
            // default desktop, otherwise it is owned by the shell window.
            if (Globals.ShellWindow == null || !Globals.ShellWindow.Visible)
            {
                return System.Windows.Forms.MessageBox.Show(null, pMessage, strCaption, pButtons, pIcon, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
            else
            {
                return System.Windows.Forms.MessageBox.Show(Globals.ShellWindow, pMessage, strCaption, pButtons, pIcon);
            }
        }
        /// <summary>
        /// Directly display message to the user as a dialog. Do not translate given message.
        /// </summary>
        /// <param name="pMessage">String Message to show.</param>
        /// <param name="pButtons">Buttons to show. Refer to MessageBoxButtons on functionality.</param>
        /// <param name="pIcon">Icon to show. Refer to MessageBoxicon for functionality.</param>
        /// <param name="pOwner"></param>
        /// <returns>Dialogresult that defines what the user has done.</returns>
        public static DialogResult Show(string pMessage, MessageBoxButtons pButtons, MessageBoxIcon pIcon, IWin32Window pOwner)
        {
            string strCaption = string.Empty;
            if (Globals.ShellWindow != null)
            {
                strCaption = Globals.ShellWindow.Text;
            }
            // Unlike the overload without an owner, this one never checks whether the shell is
            // visible.
            return System.Windows.Forms.MessageBox.Show(pOwner, pMessage, strCaption, pButtons, pIcon);
        }

        /// <summary>
        /// Checks if the configuration is in debug mode, shows message only if Debug-Mode is true, otherwise write to log
        /// </summary>
        /// <param name="pMessage">String Message to show.</param>
        /// <returns>Dialogresult that defines what the user has done.</returns> 
        public static DialogResult ShowDebug(string pMessage)
        {
            // A null Config counts as not debug, so the message is logged and never shown before
            // configuration is loaded.
            if (Globals.Config != null && Globals.Config.Debug)
            {
                // ServiceNotification lets the box show without an owner window, even when there
                // is no interactive shell.
                return System.Windows.Forms.MessageBox.Show(pMessage, "Debug Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            else
            {
                CALLARELErrorLogging.WriteToLog(pMessage);
                // When only logged, OK is returned so callers act the same as if the user had
                // confirmed the box.
                return DialogResult.OK;
            }
        }

        public static DialogResult MessageToLog(string pMessage, string ErrorCode)
        {
            // The language is chosen in order: English first, then the last language in the
            // config, then the mandate's language, which wins when set.
            string lastlanguage = "EN";
            if (Globals.Config != null && Globals.Config.LastUsedLanguage != string.Empty)
            {
                lastlanguage = Globals.Config.LastUsedLanguage;
            }
            if (Globals.Mandate != null && Globals.Mandate.Language != string.Empty)
            {
                lastlanguage = Globals.Mandate.Language;
            }
            string strMessage = Globals.Translator.TranslateMessage("UpperGeneral", "GeneralProgrammingMessage", lastlanguage);
            // Text layout: the translated preamble, the message, a new line, the error code, a
            // blank line, then the translated "send to" text.
            strMessage = strMessage + pMessage + "\n" + ErrorCode + "\n\n" + Globals.Translator.TranslateMessage("UpperGeneral", "MessageToSendTo", lastlanguage);
            CALLARELErrorLogging.WriteToLog(strMessage);
            // The dialog object is built but not shown here, and OK is always returned whatever
            // happens to it.
            MessageBoxAndSend dlg = new MessageBoxAndSend(strMessage);
            return DialogResult.OK;

        }
    }
}
