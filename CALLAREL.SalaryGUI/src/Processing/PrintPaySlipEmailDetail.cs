/*
 * Collects the subject and body of the pay slip e-mail in a modal dialog owned by the shell
 * window. Only when the user confirms with OK are both texts passed to the pay slip control that
 * created the dialog. The form disposes itself after every showing, so one instance serves exactly
 * one call of ShowDialogForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CALLAREL.Library;
using CALLAREL.Library.Controls;

namespace CALLAREL.SalaryGUI.Processing
{
    /// <summary>
    /// Asks for the subject and the text of the e-mail that carries each selected employee's
    /// pay slip; OK hands them to the pay slip screen, which mails the slips.
    /// </summary>
    public class PrintPaySlipEmailDetail : CALLARELForm
    {
        private readonly PrintPaySlipControl oPaySlipControl;

        public PrintPaySlipEmailDetail(PrintPaySlipControl pPaySlipControl)
        {
            oPaySlipControl = pPaySlipControl;
            InitializeComponent();
            this.Text = Globals.ShellWindow.Text;
        }

        /// <summary>Shows the dialog; on OK the pay slips are mailed with the entered texts.</summary>
        public void ShowDialogForm()
        {
            if (this.ShowDialog(Globals.ShellWindow) == DialogResult.OK)
            {
                oPaySlipControl.PreparePaySlipMail(tbxSubject.Text, tbxMessage.Text);
            }
            // Runs after OK and Cancel alike, so the instance cannot be shown again; each mail run
            // needs a new dialog.
            this.Dispose();
        }

        private void InitializeComponent()
        {
            this.lblSubject = new CALLARELLabel();
            this.tbxSubject = new TextBox();
            this.lblMessage = new CALLARELLabel();
            this.tbxMessage = new TextBox();
            this.btnOk = new CALLARELButton();
            this.btnCancel = new CALLARELButton();
            this.SuspendLayout();
            // lblSubject
            this.lblSubject.Location = new Point(15, 15);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new Size(80, 14);
            this.lblSubject.Text = "Subject";
            // tbxSubject
            this.tbxSubject.Location = new Point(100, 12);
            this.tbxSubject.Name = "tbxSubject";
            this.tbxSubject.Size = new Size(300, 20);
            this.tbxSubject.TabIndex = 0;
            // lblMessage
            this.lblMessage.Location = new Point(15, 42);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(80, 14);
            this.lblMessage.Text = "Message";
            // tbxMessage
            this.tbxMessage.Location = new Point(100, 40);
            this.tbxMessage.Multiline = true;
            this.tbxMessage.Name = "tbxMessage";
            this.tbxMessage.Size = new Size(300, 120);
            this.tbxMessage.TabIndex = 1;
            // btnOk
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(234, 172);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 22);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(320, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 22);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // PrintPaySlipEmailDetail
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(415, 205);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.tbxSubject);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.tbxMessage);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "PrintPaySlipEmailDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CALLARELLabel lblSubject;
        private TextBox tbxSubject;
        private CALLARELLabel lblMessage;
        private TextBox tbxMessage;
        private CALLARELButton btnOk;
        private CALLARELButton btnCancel;
    }
}
