/*
 * Shows a fixed tool-window dialog centred on screen, with a message label, a public progress bar
 * for callers to drive and a description line; it refuses to close until CandDispose is set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALLAREL.Library;

namespace CALLAREL.Library.Controls
{
    public class CALLARELProgressDialog : CALLARELForm
    {
        private bool lCandDispose;
        private System.ComponentModel.IContainer components;
        private CALLARELLabelNormal lbText;
        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar prbProgressBar;
        private CALLARELLabelNormal lblDescritpion;

        /// <summary>
        /// Must be set to true before Close; while false, every close attempt, the window's close
        /// button included, is cancelled.
        /// </summary>
        public bool CandDispose
        {
            get { return lCandDispose; }
            set { lCandDispose = value; }
        }


        public CALLARELProgressDialog()
        {
            this.InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(CALLARELProgressDialog_FormClosing);
            // Clears the designer placeholder so no description shows until SetDescription is
            // called.
            lblDescritpion.Text = string.Empty;
        }

        void CALLARELProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!lCandDispose)
            {
                e.Cancel = true;
            }
        }

        public void SetText(string pText)
        {
            lbText.Text = pText;
        }

        public void SetDescription(string pDescription)
        {
            lblDescritpion.Text = pDescription;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Vom Designer erzeugter Code

        private void InitializeComponent()
        {
            this.prbProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lbText = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.lblDescritpion = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.SuspendLayout();

            // 
            // prbProgressBar
            // 
            this.prbProgressBar.Location = new System.Drawing.Point(10, 71);
            this.prbProgressBar.Name = "prbProgressBar";
            this.prbProgressBar.Size = new System.Drawing.Size(475, 23);
            this.prbProgressBar.TabIndex = 309;
            this.prbProgressBar.Text = "[Formatted]";
            this.prbProgressBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lbText
            // 
            this.lbText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbText.ForeColor = System.Drawing.Color.DimGray;
            this.lbText.Location = new System.Drawing.Point(10, 9);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(475, 61);
            this.lbText.TabIndex = 310;
            this.lbText.Text = "Text";
            // 
            // lblDescritpion
            // 
            this.lblDescritpion.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDescritpion.ForeColor = System.Drawing.Color.DimGray;
            this.lblDescritpion.Location = new System.Drawing.Point(10, 97);
            this.lblDescritpion.Name = "lblDescritpion";
            this.lblDescritpion.Size = new System.Drawing.Size(463, 16);
            this.lblDescritpion.TabIndex = 311;
            this.lblDescritpion.Text = "Description";
            // 
            // CALLARELProgressDialog
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(488, 113);

            this.Controls.Add(this.lblDescritpion);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.prbProgressBar);

            this.FormBorderStyle = FormBorderStyle.FixedToolWindow; 
            this.MinimizeBox = false;
            this.Name = "CALLARELProgressDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
