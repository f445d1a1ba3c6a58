using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALLAREL.Library.Controls;

namespace CALLAREL.Library.Wizard
{
    /// <summary>
    /// A dialog that leads through its Pages one at a time. Next leaves a page only when its
    /// ValidateControl agrees, and tells the page it enters through ShowInWizard; Next on the last
    /// page finishes the dialog with OK, Cancel ends it with Cancel.
    /// </summary>
    public class CALLARELWizard : CALLARELForm
    {
        private readonly List<CALLARELUserControl> lstPages = new List<CALLARELUserControl>();
        private int iActivePage = -1;

        private Panel pnlPage;
        private CALLARELButton btnBack;
        private CALLARELButton btnNext;
        private CALLARELButton btnCancel;

        public CALLARELWizard()
        {
            InitializeComponent();
        }

        public List<CALLARELUserControl> Pages
        {
            get { return lstPages; }
        }

        public void SetActivePage(int pIndex)
        {
            if (pIndex < 0 || pIndex >= lstPages.Count)
                return;
            pnlPage.Controls.Clear();
            iActivePage = pIndex;
            CALLARELUserControl page = lstPages[pIndex];
            page.Dock = DockStyle.Fill;
            page.Visible = true;
            pnlPage.Controls.Add(page);
            page.ShowInWizard();
            btnBack.Enabled = pIndex > 0;
            btnNext.Text = pIndex == lstPages.Count - 1 ? "Finish" : "Next >";
        }

        /// <summary>
        /// Ends the wizard with OK from any page.
        /// </summary>
        public void Finish()
        {
            pnlPage.Controls.Clear();
            this.DialogResult = DialogResult.OK;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (iActivePage >= 0 && !lstPages[iActivePage].ValidateControl())
                return;
            // A page may end the wizard itself (ChooseFirstMandate with the demo mandate).
            if (this.DialogResult == DialogResult.OK)
                return;
            if (iActivePage >= 0 && iActivePage < lstPages.Count - 1)
                SetActivePage(iActivePage + 1);
            else
                Finish();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            SetActivePage(iActivePage - 1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlPage.Controls.Clear();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the pages with the wizard (a page that stays in use is taken out of Pages first), so that a page that
        /// hooked the shell window's buttons lets them go.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (CALLARELUserControl page in lstPages)
                    page.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlPage = new Panel();
            this.btnBack = new CALLARELButton();
            this.btnNext = new CALLARELButton();
            this.btnCancel = new CALLARELButton();
            this.SuspendLayout();
            // pnlPage
            this.pnlPage.Location = new Point(0, 0);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new Size(600, 426);
            // btnBack
            this.btnBack.Location = new Point(330, 435);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(80, 22);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "< Back";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // btnNext
            this.btnNext.Location = new Point(415, 435);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(80, 22);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // btnCancel
            this.btnCancel.Location = new Point(510, 435);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // CALLARELWizard
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AcceptButton = this.btnNext;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(600, 466);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Name = "CALLARELWizard";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
