/*
 * Wizard page with two radio buttons, and the new-mandate option is checked at start. When the
 * page is validated with the demo option selected, it calls Finish on the wizard passed to its
 * constructor. Validation always returns true, so the wizard is never held on this page.
 */
using System.Drawing;
using CALLAREL.Library.Controls;

namespace CALLAREL.Library.Wizard
{
    /// <summary>
    /// Page of the first-setup wizard: start with a mandate of one's own (the wizard goes on to
    /// the pages that create it) or with the demo mandate (the wizard ends here).
    /// </summary>
    public class ChooseFirstMandate : CALLARELUserControl
    {
        private readonly CALLARELWizard oWizard;
        private CALLARELLabelTitle lblTitle;
        private CALLARELRadioButton rdbNewMandate;
        private CALLARELRadioButton rdbDemoMandate;

        public ChooseFirstMandate(CALLARELWizard pWizard)
        {
            oWizard = pWizard;
            InitializeComponent();
            rdbNewMandate.Checked = true;
        }

        public override bool ValidateControl()
        {
            if (rdbDemoMandate.Checked)
                oWizard.Finish();
            return true;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new CALLARELLabelTitle();
            this.rdbNewMandate = new CALLARELRadioButton();
            this.rdbDemoMandate = new CALLARELRadioButton();
            this.SuspendLayout();
            this.lblTitle.Location = new Point(15, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(540, 20);
            this.lblTitle.Text = "Choose the first mandate";
            this.rdbNewMandate.Location = new Point(15, 50);
            this.rdbNewMandate.Name = "rdbNewMandate";
            this.rdbNewMandate.Size = new Size(400, 17);
            this.rdbNewMandate.TabIndex = 0;
            this.rdbNewMandate.Text = "Create a new mandate";
            this.rdbDemoMandate.Location = new Point(15, 75);
            this.rdbDemoMandate.Name = "rdbDemoMandate";
            this.rdbDemoMandate.Size = new Size(400, 17);
            this.rdbDemoMandate.TabIndex = 1;
            this.rdbDemoMandate.Text = "Work with the demo mandate";
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rdbNewMandate);
            this.Controls.Add(this.rdbDemoMandate);
            this.Name = "ChooseFirstMandate";
            this.ResumeLayout(false);
        }
    }
}
