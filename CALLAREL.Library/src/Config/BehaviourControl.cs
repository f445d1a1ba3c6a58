/*
 * A settings page that edits the serial number and the show-workbrowser flag from Globals.Config,
 * and enables an Apply button owned by the caller whenever either of them changes. The host reads
 * the edited values through the two getters. It calls ValidateRecord, which checks the serial
 * number with KeyDecrypt and colours the box by the result.
 */
namespace CALLAREL.Library.Config
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Controls;
	using Data;
	using Constants;
	using Potpourri;

	public class BehaviourControl : CALLARELUserControl
	{ 
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private CALLARELButton btnApply;
        private CALLARELCheckBox cbxShowWorkBrowser;
        private CALLARELLabel lblSerialNumber;
        private CALLARELMaskedTextBox tbxSerialNumber;
        private System.Windows.Forms.Panel panel2;
		private CALLARELLabelNormal lblText;

		public BehaviourControl(CALLARELButton pButtonApply)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// This replaces the mask set in InitializeComponent, so it must stay after that call.
			tbxSerialNumber.InputMask = "9999 9999 9999 9999 9999 9999 9999 9999 9999 9999 9999 9999 9999";

			btnApply = pButtonApply;

			// The stored values are loaded before the change handlers below are attached, so
			// filling the fields here does not enable Apply.
			tbxSerialNumber.Text = Globals.Config.SerialNumber;
			cbxShowWorkBrowser.Checked = Globals.Config.ShowWorkBrowser;

			tbxSerialNumber.TextChanged += new EventHandler(EnableBtnApply);
			cbxShowWorkBrowser.CheckedChanged += new EventHandler(EnableBtnApply);
		}

        private void EnableBtnApply(object sender, EventArgs e)
        {
            // Apply is enabled on any edit, even when the value ends up equal to the stored
            // setting.
            btnApply.Enabled = true;
        }

		public string GetSerialNumber
		{
			get{return tbxSerialNumber.Text;}
		}

		public bool GetShowWorkBrowser
		{
			get{return cbxShowWorkBrowser.Checked;}
		}

		public bool ValidateRecord()
		{
			// In the ASP_IFRAME application type an empty serial number is accepted without trying
			// to decrypt it.
			if(Globals.ApplicationType == General.ApplicationType.ASP_IFRAME && tbxSerialNumber.Text.Trim() == "")
			{
				return true;
			}
			
			CALLAREL.Library.Potpourri.KeyDecrypt  lDecrpt = new CALLAREL.Library.Potpourri.KeyDecrypt();

			try
			{
				lDecrpt.Decrypt(tbxSerialNumber.Text);
				if(lDecrpt.ValidSerialNumber())
				{
					tbxSerialNumber.Appearance.BackColor = General.TextBoxNormalColor;
					return true;
				}
				else
				{					
					tbxSerialNumber.Appearance.BackColor = General.TextBoxErrorColor;
					return false;
				}
			}
			catch
			{
				// Any exception from decrypting counts as an invalid serial number.
				tbxSerialNumber.Appearance.BackColor = General.TextBoxErrorColor;
				return false;
			}
		}

		public void FocusFirstControl()
		{
			this.cbxShowWorkBrowser.Focus();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.cbxShowWorkBrowser = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.lblSerialNumber = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxSerialNumber = new CALLAREL.Library.Controls.CALLARELMaskedTextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblText = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.SuspendLayout();
			// 
			// cbxShowWorkBrowser
			// 
			appearance1.ForeColor = System.Drawing.Color.DimGray;
			this.cbxShowWorkBrowser.Appearance = appearance1;
			this.cbxShowWorkBrowser.ForeColor = System.Drawing.Color.DimGray;
			this.cbxShowWorkBrowser.Location = new System.Drawing.Point(15, 159);
			this.cbxShowWorkBrowser.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxShowWorkBrowser.Name = "cbxShowWorkBrowser";
			this.cbxShowWorkBrowser.PrefToSave = "";
			this.cbxShowWorkBrowser.Size = new System.Drawing.Size(359, 15);
			this.cbxShowWorkBrowser.TabIndex = 2;
			this.cbxShowWorkBrowser.Text = "Show workbrowser";
			this.cbxShowWorkBrowser.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxShowWorkBrowser.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblSerialNumber
			// 
			this.lblSerialNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblSerialNumber.ForeColor = System.Drawing.Color.DimGray;
			this.lblSerialNumber.Location = new System.Drawing.Point(14, 176);
			this.lblSerialNumber.Name = "lblSerialNumber";
			this.lblSerialNumber.Size = new System.Drawing.Size(120, 14);
			this.lblSerialNumber.TabIndex = 3;
			this.lblSerialNumber.Text = "Serial number";
			this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxSerialNumber
			// 
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			this.tbxSerialNumber.Appearance = appearance2;
			this.tbxSerialNumber.AutoSize = false;
			this.tbxSerialNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxSerialNumber.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			this.tbxSerialNumber.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.tbxSerialNumber.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Text;
			this.tbxSerialNumber.InputMask = "####-####-####-####-####-#";
			this.tbxSerialNumber.Location = new System.Drawing.Point(134, 175);
			this.tbxSerialNumber.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tbxSerialNumber.Name = "tbxSerialNumber";
			this.tbxSerialNumber.PrefToSave = "";
			this.tbxSerialNumber.PromptChar = ' ';
			this.tbxSerialNumber.Size = new System.Drawing.Size(241, 14);
			this.tbxSerialNumber.TabIndex = 4;
			this.tbxSerialNumber.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.tbxSerialNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panel2.Location = new System.Drawing.Point(15, 150);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(360, 3);
			this.panel2.TabIndex = 1;
			// 
			// lblText
			// 
			this.lblText.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblText.ForeColor = System.Drawing.Color.DimGray;
			this.lblText.Location = new System.Drawing.Point(15, 15);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(360, 122);
			this.lblText.TabIndex = 0;
			this.lblText.Text = "Show workbrowser, if checked the workbrowser will be shown since startup.\r\nSerial" +
    " number, is the serial number obtained with the license of this program";
			// 
			// BehaviourControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.tbxSerialNumber);
			this.Controls.Add(this.lblSerialNumber);
			this.Controls.Add(this.cbxShowWorkBrowser);
			this.Name = "BehaviourControl";
			this.Size = new System.Drawing.Size(375, 300);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
