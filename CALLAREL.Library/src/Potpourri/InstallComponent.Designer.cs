namespace CALLAREL.Library.Potpourri
{
    using System.Drawing;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinTree;

    using CALLAREL.Library.Controls;

    partial class InstallComponent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxDoNotInstall = new CALLARELCheckBox();
            this.prbDownload = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lblStepDescription = new CALLARELLabelNormal();
            this.lblStepDownloading = new CALLARELLabelNormal();
            this.lblStepInstalling = new CALLARELLabelNormal();
            this.SuspendLayout();

            // btnClose
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            // THIS BUTTON SHOULD NOT FOCUSED!
            this.btnClose.TabStop = false;

            // cbxDoNotInstall
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            appearance1.ForeColor = System.Drawing.Color.DimGray;
            this.cbxDoNotInstall.Appearance = appearance1;
            this.cbxDoNotInstall.ForeColor = System.Drawing.Color.DimGray;
            this.cbxDoNotInstall.Location = new System.Drawing.Point(15, 310);
            this.cbxDoNotInstall.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxDoNotInstall.Name = "cbxDoNotInstall";
            this.cbxDoNotInstall.PrefToSave = "";
            this.cbxDoNotInstall.Size = new System.Drawing.Size(250, 15);
            this.cbxDoNotInstall.TabIndex = 0;
            this.cbxDoNotInstall.Text = "DoNotInstall";
            this.cbxDoNotInstall.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxDoNotInstall.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            
            // prbDownload
            this.prbDownload.Location = new System.Drawing.Point(15, 342);
            this.prbDownload.Name = "prbDownload";
            this.prbDownload.Size = new System.Drawing.Size(560, 15);
            this.prbDownload.TabIndex = 9;
            this.prbDownload.Text = "[Formatted]";
            this.prbDownload.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.prbDownload.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            // lblStepDescription
            this.lblStepDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStepDescription.ForeColor = System.Drawing.Color.DimGray;
            this.lblStepDescription.Location = new System.Drawing.Point(15, 359);
            this.lblStepDescription.Name = "lblStepDescription";
            this.lblStepDescription.Size = new System.Drawing.Size(560, 14);
            this.lblStepDescription.TabIndex = 10;
            this.lblStepDescription.Text = "StepDescription";

            // lblStepDownloading
            this.lblStepDownloading.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStepDownloading.ForeColor = System.Drawing.Color.DimGray;
            this.lblStepDownloading.Location = new System.Drawing.Point(18, 382);
            this.lblStepDownloading.Name = "lblStepDownloading";
            this.lblStepDownloading.Size = new System.Drawing.Size(120, 14);
            this.lblStepDownloading.TabIndex = 11;
            this.lblStepDownloading.Text = "StepDownloading";
            this.lblStepDownloading.Visible = false;

            // lblStepInstalling
            this.lblStepInstalling.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStepInstalling.ForeColor = System.Drawing.Color.DimGray;
            this.lblStepInstalling.Location = new System.Drawing.Point(185, 382);
            this.lblStepInstalling.Name = "lblStepInstalling";
            this.lblStepInstalling.Size = new System.Drawing.Size(120, 14);
            this.lblStepInstalling.TabIndex = 12;
            this.lblStepInstalling.Text = "StepInstalling";
            this.lblStepInstalling.Visible = false;

            // InstallComponent
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lblStepInstalling);
            this.Controls.Add(this.lblStepDownloading);
            this.Controls.Add(this.lblStepDescription);
            this.Controls.Add(this.prbDownload);
            this.Controls.Add(this.cbxDoNotInstall);
            this.Name = "InstallComponent";
            this.Controls.SetChildIndex(this.cbxDoNotInstall, 0);
            this.Controls.SetChildIndex(this.prbDownload, 0);
            this.Controls.SetChildIndex(this.lblStepDescription, 0);
            this.Controls.SetChildIndex(this.lblStepDownloading, 0);
            this.Controls.SetChildIndex(this.lblStepInstalling, 0);
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblText, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.ResumeLayout(false);
        }
        #endregion

        private CALLARELCheckBox cbxDoNotInstall;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar prbDownload;
        private CALLARELLabelNormal lblStepDescription;
        private CALLARELLabelNormal lblStepDownloading;
        private CALLARELLabelNormal lblStepInstalling;
    }
}
