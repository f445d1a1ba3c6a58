namespace CALLAREL.Library.Controls
{
    partial class CALLARELSplashScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private CALLARELLabelNormal lblPath;
        private CALLARELLabelNormal callarelLabelNormal1;
        private System.Windows.Forms.PictureBox pbxSplash1;
        private CALLARELLabelNormal lblLoading;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPath = new CALLARELLabelNormal();
            this.callarelLabelNormal1 = new CALLARELLabelNormal();
            this.pbxSplash1 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new CALLARELLabelNormal();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSplash1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblPath.ForeColor = System.Drawing.Color.Black;
            this.lblPath.Location = new System.Drawing.Point(33, 59);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(323, 26);
            this.lblPath.TabIndex = 2;
            this.lblPath.Text = "<Path>";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPath.UseWaitCursor = true;
            // 
            // callarelLabelNormal1
            // 
            this.callarelLabelNormal1.Font = new System.Drawing.Font("Tahoma", 12F);
            this.callarelLabelNormal1.ForeColor = System.Drawing.Color.Black;
            this.callarelLabelNormal1.Location = new System.Drawing.Point(29, 33);
            this.callarelLabelNormal1.Name = "callarelLabelNormal1";
            this.callarelLabelNormal1.Size = new System.Drawing.Size(343, 26);
            this.callarelLabelNormal1.TabIndex = 3;
            this.callarelLabelNormal1.Text = "You are in debug! Application is pointing to:";
            this.callarelLabelNormal1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.callarelLabelNormal1.UseWaitCursor = true;
            // 
            // pbxSplash1
            // 
            this.pbxSplash1.Location = new System.Drawing.Point(12, 28);
            this.pbxSplash1.Name = "pbxSplash1";
            this.pbxSplash1.Size = new System.Drawing.Size(431, 94);
            this.pbxSplash1.TabIndex = 4;
            this.pbxSplash1.TabStop = false;
            this.pbxSplash1.UseWaitCursor = true;
            // 
            // lblLoading
            // 
            this.lblLoading.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLoading.ForeColor = System.Drawing.Color.DimGray;
            this.lblLoading.Location = new System.Drawing.Point(33, 125);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(409, 14);
            this.lblLoading.TabIndex = 5;
            this.lblLoading.Text = "Loading ...";
            this.lblLoading.UseWaitCursor = true;
            // 
            // CALLARELSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(457, 157);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.pbxSplash1);
            this.Controls.Add(this.callarelLabelNormal1);
            this.Controls.Add(this.lblPath);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CALLARELSplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.UseWaitCursor = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbxSplash1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
