/*
 * Lets the user choose between printing all variable data values or only the modified ones.
 * Closing is turned into hiding, and the choice is read from the radio buttons at that moment.
 * This lets the same instance be shown again and again while ChosenOption keeps the last answer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALLAREL.Library;
using CALLAREL.Library.Controls;

namespace CALLAREL.SalaryGUI.Processing
{
    /// <summary>
    /// Asks before the variable data is printed whether all values or only the modified ones
    /// are printed (report parameter PrintOnlyModified). Made once by the screen and shown
    /// before each print: closing hides it, so the last choice stays.
    /// </summary>
    public class VariableDataPrintOption : CALLARELForm
    {
        public enum PrintOption
        {
            All,
            OnlyModified
        }

        private PrintOption ePrintChoose;

        public VariableDataPrintOption()
        {
            InitializeComponent();
            this.Text = Globals.ShellWindow.Text;
            // All is preselected, so a user who never touches the buttons gets PrintOption.All.
            rbtnAll.Checked = true;
        }

        public PrintOption ChosenOption
        {
            get { return this.ePrintChoose; }
        }

        protected override void OnShown(EventArgs e)
        {
            // Placed each time it appears, 50 pixels right of and below the shell window's
            // top-left corner.
            this.Location = new Point(Globals.ShellWindow.Location.X + 50, Globals.ShellWindow.Location.Y + 50);
            base.OnShown(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            this.ePrintChoose = rbtnOnlyModified.Checked ? PrintOption.OnlyModified : PrintOption.All;
            // Cancelling the close keeps the form and its radio button states alive for the next
            // showing; Hide still ends the showing.
            e.Cancel = true;
            this.Hide();
        }

        private void InitializeComponent()
        {
            this.btnOk = new CALLARELButton();
            this.rbtnAll = new CALLARELRadioButton();
            this.rbtnOnlyModified = new CALLARELRadioButton();
            this.lblTitle = new CALLARELLabelTitle();
            this.SuspendLayout();
            // lblTitle
            this.lblTitle.Location = new Point(15, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(255, 14);
            this.lblTitle.Text = "Variable Data Print Options";
            // rbtnAll
            this.rbtnAll.AutoSize = true;
            this.rbtnAll.Location = new Point(15, 40);
            this.rbtnAll.Name = "rbtnAll";
            this.rbtnAll.TabIndex = 0;
            this.rbtnAll.Text = "All values";
            // rbtnOnlyModified
            this.rbtnOnlyModified.AutoSize = true;
            this.rbtnOnlyModified.Location = new Point(15, 60);
            this.rbtnOnlyModified.Name = "rbtnOnlyModified";
            this.rbtnOnlyModified.TabIndex = 1;
            this.rbtnOnlyModified.Text = "Only modified values";
            // btnOk
            this.btnOk.DialogResult = DialogResult.Cancel;
            this.btnOk.Location = new Point(190, 95);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 22);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            // VariableDataPrintOption
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(285, 130);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rbtnAll);
            this.Controls.Add(this.rbtnOnlyModified);
            this.Controls.Add(this.btnOk);
            this.Name = "VariableDataPrintOption";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CALLARELButton btnOk;
        private CALLARELRadioButton rbtnAll;
        private CALLARELRadioButton rbtnOnlyModified;
        private CALLARELLabelTitle lblTitle;
    }
}
