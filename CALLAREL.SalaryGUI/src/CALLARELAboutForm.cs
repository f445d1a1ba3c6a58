using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using CALLAREL.SalaryLogic;
using CALLAREL.Library;
using CALLAREL.Library.Controls;


namespace CALLAREL.SalaryGUI
{
    public class CALLARELAboutForm : CALLARELForm
    {
        private System.ComponentModel.IContainer components;
        private CALLARELButton btnOK;
        private CALLARELLabel lblPgmVersionText;
        private CALLARELLabelNormal lblPgmVersion;
        private CALLARELLabelNormal lblCopyright;
        private System.Windows.Forms.PictureBox pbxCallarel;
        private CALLARELLabelLink lblLinkCallarel;
        private CALLARELLabel lblEmail;
        
        public CALLARELAboutForm()
        {
            // This must run first because it creates every control that the following lines set.
            // Before it, the control fields are null.
            InitializeComponent();
            // The logo depends on Globals.SoftwareDistributor.
            this.pbxCallarel.Image = new CALLAREL.Images.ImageAdministrator(Globals.SoftwareDistributor).GetLogonImage();

            // The OK handler is wired here, while LinkClicked is wired inside InitializeComponent.
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            // The dialog title copies the shell window's caption as it is when the form is built.
            this.Text = Globals.ShellWindow.Text;
            this.lblCopyright.Text = "Copyright " + "2020" + "   Payroll Vendor,  Sampletown, Switzerland";

            // One number is shown when both versions match. Otherwise both are shown as "Version /
            // VersionExecutable".
            if (Globals.Version == Globals.VersionExecutable)
            {
                this.lblPgmVersion.Text = Globals.Version.ToString();
            }
            else
            {
                this.lblPgmVersion.Text = Globals.Version.ToString() + " / " + Globals.VersionExecutable.ToString();
            }
            // This replaces the designer text. The link handler starts whatever this label holds,
            // so changing it changes what is opened.
            this.lblLinkCallarel.Text = "www.payroll-vendor.example";
            this.lblEmail.Text = "support@payroll-vendor.example";
        }


        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Disposing closes the dialog for good, so a fresh instance is needed to show it
            // again.
            this.Dispose();
        }

        private void lblLinkCallarel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the link text with the default handler. Any failure to start it is
                // ignored.
                System.Diagnostics.Process.Start(lblLinkCallarel.Text);
            }
            catch (System.Exception)
            {
                // Do nothing
            }
        }


        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base form is disposed whether or not disposing is true.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALLARELAboutForm));
            this.btnOK = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblPgmVersionText = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblPgmVersion = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.lblCopyright = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.pbxCallarel = new System.Windows.Forms.PictureBox();
            this.lblLinkCallarel = new CALLAREL.Library.Controls.CALLARELLabelLink();
            this.lblEmail = new CALLAREL.Library.Controls.CALLARELLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCallarel)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(364, 193);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblPgmVersionText
            // 
            this.lblPgmVersionText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPgmVersionText.ForeColor = System.Drawing.Color.DimGray;
            this.lblPgmVersionText.Image = ((System.Drawing.Image)(resources.GetObject("lblPgmVersionText.Image")));
            this.lblPgmVersionText.Location = new System.Drawing.Point(15, 137);
            this.lblPgmVersionText.Name = "lblPgmVersionText";
            this.lblPgmVersionText.Size = new System.Drawing.Size(120, 14);
            this.lblPgmVersionText.TabIndex = 2;
            this.lblPgmVersionText.Text = "PgmVersion";
            this.lblPgmVersionText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPgmVersion
            // 
            this.lblPgmVersion.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPgmVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblPgmVersion.Location = new System.Drawing.Point(135, 136);
            this.lblPgmVersion.Name = "lblPgmVersion";
            this.lblPgmVersion.Size = new System.Drawing.Size(120, 14);
            this.lblPgmVersion.TabIndex = 3;
            this.lblPgmVersion.Text = "0.0.0";
            // 
            // lblCopyright
            // 
            this.lblCopyright.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCopyright.ForeColor = System.Drawing.Color.DimGray;
            this.lblCopyright.Location = new System.Drawing.Point(18, 107);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(426, 16);
            this.lblCopyright.TabIndex = 5;
            this.lblCopyright.Text = "Copyright";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbxCallarel
            // 
            this.pbxCallarel.Location = new System.Drawing.Point(15, 12);
            this.pbxCallarel.Name = "pbxCallarel";
            this.pbxCallarel.Size = new System.Drawing.Size(429, 92);
            this.pbxCallarel.TabIndex = 300;
            this.pbxCallarel.TabStop = false;
            // 
            // lblLinkCallarel
            // 
            this.lblLinkCallarel.AutoSize = true;
            this.lblLinkCallarel.Location = new System.Drawing.Point(12, 202);
            this.lblLinkCallarel.Name = "lblLinkCallarel";
            this.lblLinkCallarel.Size = new System.Drawing.Size(108, 13);
            this.lblLinkCallarel.TabIndex = 301;
            this.lblLinkCallarel.TabStop = true;
            this.lblLinkCallarel.Text = "www.payroll-vendor.example";
            this.lblLinkCallarel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkCallarel_LinkClicked);
            // 
            // lblEmail
            // 
            this.lblEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblEmail.ForeColor = System.Drawing.Color.DimGray;
            this.lblEmail.Image = ((System.Drawing.Image)(resources.GetObject("lblEmail.Image")));
            this.lblEmail.Location = new System.Drawing.Point(147, 201);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(182, 14);
            this.lblEmail.TabIndex = 302;
            this.lblEmail.Text = "support@payroll-vendor.example";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CALLARELAboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(454, 224);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblLinkCallarel);
            this.Controls.Add(this.pbxCallarel);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblPgmVersion);
            this.Controls.Add(this.lblPgmVersionText);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CALLARELAboutForm";
            ((System.ComponentModel.ISupportInitialize)(this.pbxCallarel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion  
    }
} 
