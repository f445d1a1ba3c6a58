/*
 * Shows a message with Send and Close buttons. Send passes an empty string to
 * MailSender.SendErrorLog and then closes the dialog with OK. Close, or the Escape key, closes it
 * with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Potpourri;

namespace CALLAREL.Library.Messages
{
    /// <summary>
    /// Shows a message and offers to send the error log to the hotline (MailSender); Close
    /// leaves the log as it is.
    /// </summary>
    public class MessageBoxAndSend : CALLARELForm
    {
        private CALLARELLabelNormal lblMessage;
        private CALLARELButton btnSend;
        private CALLARELButton btnClose;

        public MessageBoxAndSend(string pMessage)
        {
            InitializeComponent();
            lblMessage.Text = pMessage;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // If sending throws, the exception leaves this handler before DialogResult is set, so
            // the dialog stays open.
            new MailSender().SendErrorLog(string.Empty);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new CALLARELLabelNormal();
            this.btnSend = new CALLARELButton();
            this.btnClose = new CALLARELButton();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(400, 120);
            this.btnSend.Location = new Point(256, 140);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(75, 23);
            this.btnSend.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(337, 140);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "Close";
            this.AcceptButton = this.btnSend;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(424, 175);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.Name = "MessageBoxAndSend";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
