/*
 * Shows a message together with the full text of an exception in a read-only details box without
 * word wrap. The exception is logged once, when the dialog is built. OK and Abort close the dialog
 * and return their DialogResult for the caller to act on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALLAREL.Library.Controls;

namespace CALLAREL.Library.Messages
{
    /// <summary>
    /// Shows an unexpected error: the message, and the exception with its inner exceptions and
    /// stack traces in a details box; the error is written to the error log. OK closes the
    /// dialog, Abort (DialogResult.Abort) asks the caller to end the program.
    /// </summary>
    public class ErrorMessageBox : CALLARELForm
    {
        private CALLARELLabelNormal lblMessage;
        private TextBox tbxDetails;
        private CALLARELButton btnOK;
        private CALLARELButton btnAbort;

        public ErrorMessageBox(Exception pException, string pMessage)
        {
            InitializeComponent();
            lblMessage.Text = pMessage;
            // Line feeds are turned into Environment.NewLine because a multiline TextBox only
            // breaks lines at CR LF. A null exception leaves the box empty and nothing is logged.
            tbxDetails.Text = pException == null ? string.Empty : pException.ToString().Replace("\n", Environment.NewLine);
            if (pException != null)
            {
                try { CALLARELErrorLogging.WriteToErrorLog(pException); }
                catch { }
            }
        }

        private void InitializeComponent()
        {
            this.lblMessage = new CALLARELLabelNormal();
            this.tbxDetails = new TextBox();
            this.btnOK = new CALLARELButton();
            this.btnAbort = new CALLARELButton();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(560, 60);
            this.tbxDetails.Location = new Point(12, 80);
            this.tbxDetails.Multiline = true;
            this.tbxDetails.Name = "tbxDetails";
            this.tbxDetails.ReadOnly = true;
            this.tbxDetails.ScrollBars = ScrollBars.Both;
            this.tbxDetails.Size = new Size(560, 240);
            this.tbxDetails.WordWrap = false;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(412, 330);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnAbort.DialogResult = DialogResult.Abort;
            this.btnAbort.Location = new Point(497, 330);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new Size(75, 23);
            this.btnAbort.Text = "Abort";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(584, 365);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.tbxDetails);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbort);
            this.Name = "ErrorMessageBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Error";
            this.ResumeLayout(false);
        }
    }
}
