namespace CALLAREL.SalaryGUI.Tools
{
	partial class BrirelioActionForm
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrirelioActionForm));
			this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
			this.pnlLineMiddle = new System.Windows.Forms.Panel();
			this.lblTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
			this.lblDomain = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxDomain = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.tbxResult = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.lblResult = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxNextStep = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.tbxMessage = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.lblMessageFromServer = new CALLAREL.Library.Controls.CALLARELLabelTitle();
			this.lblSuccessText = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.lblWaitingText = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.lblIgnoredText = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.btnNext = new CALLAREL.Library.Controls.CALLARELButton();
			this.lblTestData = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			((System.ComponentModel.ISupportInitialize)(this.tbxDomain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxNextStep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxMessage)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(430, 255);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 22);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pnlLineMiddle
			// 
			this.pnlLineMiddle.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.pnlLineMiddle.Location = new System.Drawing.Point(18, 246);
			this.pnlLineMiddle.Name = "pnlLineMiddle";
			this.pnlLineMiddle.Size = new System.Drawing.Size(493, 3);
			this.pnlLineMiddle.TabIndex = 4;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
			this.lblTitle.Location = new System.Drawing.Point(15, 15);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(390, 14);
			this.lblTitle.TabIndex = 5;
			this.lblTitle.Text = "Brirelio action";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDomain
			// 
			this.lblDomain.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblDomain.ForeColor = System.Drawing.Color.DimGray;
			this.lblDomain.Location = new System.Drawing.Point(15, 40);
			this.lblDomain.Name = "lblDomain";
			this.lblDomain.Size = new System.Drawing.Size(120, 14);
			this.lblDomain.TabIndex = 6;
			this.lblDomain.Text = "Domain";
			this.lblDomain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxDomain
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance1.TextHAlignAsString = "Left";
			this.tbxDomain.Appearance = appearance1;
			this.tbxDomain.AutoSize = false;
			this.tbxDomain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			this.tbxDomain.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxDomain.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxDomain.Location = new System.Drawing.Point(135, 38);
			this.tbxDomain.Name = "tbxDomain";
			this.tbxDomain.PrefToSave = "";
			this.tbxDomain.ReadOnly = true;
			this.tbxDomain.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxDomain.Size = new System.Drawing.Size(155, 15);
			this.tbxDomain.TabIndex = 7;
			this.tbxDomain.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxDomain.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// tbxResult
			// 
			appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance2.TextHAlignAsString = "Left";
			this.tbxResult.Appearance = appearance2;
			this.tbxResult.AutoSize = false;
			this.tbxResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			this.tbxResult.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxResult.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxResult.Location = new System.Drawing.Point(135, 54);
			this.tbxResult.Name = "tbxResult";
			this.tbxResult.PrefToSave = "";
			this.tbxResult.ReadOnly = true;
			this.tbxResult.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxResult.Size = new System.Drawing.Size(155, 15);
			this.tbxResult.TabIndex = 9;
			this.tbxResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxResult.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblResult
			// 
			this.lblResult.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblResult.ForeColor = System.Drawing.Color.DimGray;
			this.lblResult.Location = new System.Drawing.Point(15, 56);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(120, 14);
			this.lblResult.TabIndex = 8;
			this.lblResult.Text = "Result";
			this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxNextStep
			// 
			this.tbxNextStep.AcceptsReturn = true;
			this.tbxNextStep.AlwaysInEditMode = true;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance3.TextHAlignAsString = "Left";
			appearance3.TextVAlignAsString = "Top";
			this.tbxNextStep.Appearance = appearance3;
			this.tbxNextStep.AutoSize = false;
			this.tbxNextStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			this.tbxNextStep.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxNextStep.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxNextStep.Location = new System.Drawing.Point(18, 75);
			this.tbxNextStep.Multiline = true;
			this.tbxNextStep.Name = "tbxNextStep";
			this.tbxNextStep.PrefToSave = "";
			this.tbxNextStep.ReadOnly = true;
			this.tbxNextStep.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbxNextStep.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbxNextStep.Size = new System.Drawing.Size(492, 55);
			this.tbxNextStep.TabIndex = 12;
			this.tbxNextStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxNextStep.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// tbxMessage
			// 
			this.tbxMessage.AcceptsReturn = true;
			this.tbxMessage.AlwaysInEditMode = true;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance4.TextHAlignAsString = "Left";
			appearance4.TextVAlignAsString = "Top";
			this.tbxMessage.Appearance = appearance4;
			this.tbxMessage.AutoSize = false;
			this.tbxMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			this.tbxMessage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxMessage.Location = new System.Drawing.Point(18, 157);
			this.tbxMessage.Multiline = true;
			this.tbxMessage.Name = "tbxMessage";
			this.tbxMessage.PrefToSave = "";
			this.tbxMessage.ReadOnly = true;
			this.tbxMessage.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbxMessage.Size = new System.Drawing.Size(492, 79);
			this.tbxMessage.TabIndex = 14;
			this.tbxMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxMessage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblMessageFromServer
			// 
			this.lblMessageFromServer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblMessageFromServer.ForeColor = System.Drawing.Color.DimGray;
			this.lblMessageFromServer.Location = new System.Drawing.Point(15, 140);
			this.lblMessageFromServer.Name = "lblMessageFromServer";
			this.lblMessageFromServer.Size = new System.Drawing.Size(390, 14);
			this.lblMessageFromServer.TabIndex = 13;
			this.lblMessageFromServer.Text = "Message from server";
			this.lblMessageFromServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSuccessText
			// 
			this.lblSuccessText.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblSuccessText.ForeColor = System.Drawing.Color.DimGray;
			this.lblSuccessText.Location = new System.Drawing.Point(303, 15);
			this.lblSuccessText.Name = "lblSuccessText";
			this.lblSuccessText.Size = new System.Drawing.Size(207, 14);
			this.lblSuccessText.TabIndex = 16;
			this.lblSuccessText.Text = "Success text Will be hidden";
			// 
			// lblWaitingText
			// 
			this.lblWaitingText.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblWaitingText.ForeColor = System.Drawing.Color.DimGray;
			this.lblWaitingText.Location = new System.Drawing.Point(303, 29);
			this.lblWaitingText.Name = "lblWaitingText";
			this.lblWaitingText.Size = new System.Drawing.Size(207, 14);
			this.lblWaitingText.TabIndex = 17;
			this.lblWaitingText.Text = "Waiting text Will be hidden";
			// 
			// lblIgnoredText
			// 
			this.lblIgnoredText.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblIgnoredText.ForeColor = System.Drawing.Color.DimGray;
			this.lblIgnoredText.Location = new System.Drawing.Point(304, 42);
			this.lblIgnoredText.Name = "lblIgnoredText";
			this.lblIgnoredText.Size = new System.Drawing.Size(207, 14);
			this.lblIgnoredText.TabIndex = 18;
			this.lblIgnoredText.Text = "Ignored text Will be hidden";
			// 
			// btnNext
			// 
			this.btnNext.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNext.Location = new System.Drawing.Point(344, 255);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(80, 22);
			this.btnNext.TabIndex = 19;
			this.btnNext.Text = "Next";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// lblTestData
			// 
			this.lblTestData.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblTestData.ForeColor = System.Drawing.Color.DimGray;
			this.lblTestData.Location = new System.Drawing.Point(15, 260);
			this.lblTestData.Name = "lblTestData";
			this.lblTestData.Size = new System.Drawing.Size(323, 14);
			this.lblTestData.TabIndex = 20;
			this.lblTestData.Text = "Test data, no completion to do";
			// 
			// BrirelioActionForm
			// 
			this.AcceptButton = this.btnCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(522, 289);
			this.Controls.Add(this.lblTestData);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.lblIgnoredText);
			this.Controls.Add(this.lblWaitingText);
			this.Controls.Add(this.lblSuccessText);
			this.Controls.Add(this.tbxMessage);
			this.Controls.Add(this.lblMessageFromServer);
			this.Controls.Add(this.tbxNextStep);
			this.Controls.Add(this.tbxResult);
			this.Controls.Add(this.lblResult);
			this.Controls.Add(this.tbxDomain);
			this.Controls.Add(this.lblDomain);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.pnlLineMiddle);
			this.Controls.Add(this.btnCancel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BrirelioActionForm";
			this.ShowInTaskbar = false;
			this.Text = "Brirelio action";
			((System.ComponentModel.ISupportInitialize)(this.tbxDomain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxNextStep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxMessage)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private CALLAREL.Library.Controls.CALLARELButton btnCancel;
		private System.Windows.Forms.Panel pnlLineMiddle;
		private CALLAREL.Library.Controls.CALLARELLabelTitle lblTitle;
		private CALLAREL.Library.Controls.CALLARELLabel lblDomain;
		private CALLAREL.Library.Controls.CALLARELTextBox tbxDomain;
		private CALLAREL.Library.Controls.CALLARELTextBox tbxResult;
		private CALLAREL.Library.Controls.CALLARELLabel lblResult;
		private CALLAREL.Library.Controls.CALLARELTextBox tbxNextStep;
		private CALLAREL.Library.Controls.CALLARELTextBox tbxMessage;
		private CALLAREL.Library.Controls.CALLARELLabelTitle lblMessageFromServer;
		private CALLAREL.Library.Controls.CALLARELLabelNormal lblSuccessText;
		private CALLAREL.Library.Controls.CALLARELLabelNormal lblWaitingText;
		private CALLAREL.Library.Controls.CALLARELLabelNormal lblIgnoredText;
		private CALLAREL.Library.Controls.CALLARELButton btnNext;
		private CALLAREL.Library.Controls.CALLARELLabelNormal lblTestData;
	}
}
