namespace CALLAREL.Library.Messages
{
    partial class MessageForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.btnLeft = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnRight = new CALLAREL.Library.Controls.CALLARELButton();
            this.pbxIcon = new System.Windows.Forms.PictureBox();
            this.btnCenter = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnMiddleRight = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnMiddleLeft = new CALLAREL.Library.Controls.CALLARELButton();
            this.tbxMessage = new CALLAREL.Library.Controls.CALLARELTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLeft
            // 
            this.btnLeft.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeft.Location = new System.Drawing.Point(12, 98);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(80, 22);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.Text = "btnLeft";
            this.btnLeft.UseVisualStyleBackColor = true;
            // 
            // btnRight
            // 
            this.btnRight.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRight.Location = new System.Drawing.Point(270, 98);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(80, 22);
            this.btnRight.TabIndex = 3;
            this.btnRight.Text = "btnRight";
            this.btnRight.UseVisualStyleBackColor = true;
            // 
            // pbxIcon
            // 
            this.pbxIcon.Location = new System.Drawing.Point(12, 12);
            this.pbxIcon.Name = "pbxIcon";
            this.pbxIcon.Size = new System.Drawing.Size(40, 40);
            this.pbxIcon.TabIndex = 5;
            this.pbxIcon.TabStop = false;
            // 
            // btnCenter
            // 
            this.btnCenter.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCenter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCenter.Location = new System.Drawing.Point(141, 98);
            this.btnCenter.Name = "btnCenter";
            this.btnCenter.Size = new System.Drawing.Size(80, 22);
            this.btnCenter.TabIndex = 6;
            this.btnCenter.Text = "btnCenter";
            this.btnCenter.UseVisualStyleBackColor = true;
            // 
            // btnMiddleRight
            // 
            this.btnMiddleRight.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnMiddleRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMiddleRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMiddleRight.Location = new System.Drawing.Point(184, 98);
            this.btnMiddleRight.Name = "btnMiddleRight";
            this.btnMiddleRight.Size = new System.Drawing.Size(80, 22);
            this.btnMiddleRight.TabIndex = 2;
            this.btnMiddleRight.Text = "btnMiddleRight";
            this.btnMiddleRight.UseVisualStyleBackColor = true;
            // 
            // btnMiddleLeft
            // 
            this.btnMiddleLeft.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnMiddleLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMiddleLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMiddleLeft.Location = new System.Drawing.Point(98, 98);
            this.btnMiddleLeft.Name = "btnMiddleLeft";
            this.btnMiddleLeft.Size = new System.Drawing.Size(80, 22);
            this.btnMiddleLeft.TabIndex = 1;
            this.btnMiddleLeft.Text = "btnMiddleLeft";
            this.btnMiddleLeft.UseVisualStyleBackColor = true;
            // 
            // tbxMessage
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Top";
            this.tbxMessage.Appearance = appearance1;
            this.tbxMessage.AutoSize = false;
            this.tbxMessage.BackColor = System.Drawing.Color.White;
            this.tbxMessage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxMessage.Location = new System.Drawing.Point(61, 12);
            this.tbxMessage.Name = "tbxMessage";
            this.tbxMessage.PrefToSave = "";
            this.tbxMessage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxMessage.Size = new System.Drawing.Size(289, 80);
            this.tbxMessage.TabIndex = 8;
            this.tbxMessage.TabStop = false;
            this.tbxMessage.Text = "tbxMessage";
            this.tbxMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxMessage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 132);
            this.Controls.Add(this.btnCenter);
            this.Controls.Add(this.pbxIcon);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnMiddleRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnMiddleLeft);
            this.Controls.Add(this.tbxMessage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.Text = "MessageForm";
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxMessage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CALLAREL.Library.Controls.CALLARELButton btnLeft;
        private CALLAREL.Library.Controls.CALLARELButton btnRight;
        private System.Windows.Forms.PictureBox pbxIcon;
        private CALLAREL.Library.Controls.CALLARELButton btnCenter;
        private CALLAREL.Library.Controls.CALLARELButton btnMiddleRight;
        private CALLAREL.Library.Controls.CALLARELButton btnMiddleLeft;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxMessage;
    }
}
