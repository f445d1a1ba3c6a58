using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Library;
using CALLAREL.Library.Controls;

namespace CALLAREL.Library.Config
{
	/// <summary>
	/// Summary description for DataAccessControl.
	/// </summary>
	public class DataAccessControl : CALLARELUserControl
	{
		private CALLARELButton btnApply;
		private System.ComponentModel.IContainer components;
		private CALLARELLabel lblDataBase;
		private CALLARELLabel lblServer;
		private CALLARELTextBox tbxServer;
		private CALLARELTextBox tbxDatabase;
		private CALLARELCheckBox cbxIntegratedSecurity;
		private CALLARELTextBox tbxUserName;
		private CALLARELLabel lblUserName;
		private CALLARELTextBox tbxPassword;
		private CALLARELLabel lblPassword;
		private Panel panel2;
		private CALLARELLabelNormal lblText;
		private CALLARELTextBox tbxSCSVOFirmPath;
		private CALLARELLabel lblSCSVOFirmPath;
		private CALLARELLabelLink lblFileOpen;
		private FolderBrowserDialog folderBrowserDialog;

		public DataAccessControl(CALLARELButton pButtonApply)
		{
			InitializeComponent();

			btnApply = pButtonApply;

			tbxDatabase.Text = Globals.Config.MandateDatabase;
			tbxPassword.Text = Globals.Config.Password;
			tbxServer.Text = Globals.Config.SQLServer;
			tbxUserName.Text = Globals.Config.UserName;
			cbxIntegratedSecurity.Checked = Globals.Config.IntegratedSecurity;

			tbxDatabase.TextChanged += new EventHandler(EnableBtnApply);
			tbxPassword.TextChanged += new EventHandler(EnableBtnApply);
			tbxServer.TextChanged += new EventHandler(EnableBtnApply);
			tbxUserName.TextChanged += new EventHandler(EnableBtnApply);
			cbxIntegratedSecurity.CheckedChanged += new EventHandler(EnableBtnApply);

			try
			{
				tbxSCSVOFirmPath.Text = new DirectoryInfo(Globals.Config.SCSVOFirmPath).FullName;
			}
			catch
			{
				tbxSCSVOFirmPath.Text = string.Empty;
			}
			tbxSCSVOFirmPath.TextChanged += new EventHandler(EnableBtnApply);
		}

		private void EnableBtnApply(object sender, EventArgs e)
		{
            btnApply.Enabled = true;
		}

		public string GetDataBase
		{
			get { return tbxDatabase.Text; }
		}

		public string GetPassword
		{
			get { return tbxPassword.Text; }
		}

		public string GetServer
		{
			get { return tbxServer.Text; }
		}

		public string GetUserName
		{
			get { return tbxUserName.Text; }
		}

		public bool GetIntegratedSecurity
		{
			get { return cbxIntegratedSecurity.Checked; }
		}

		public string GetSCSVOFirmPath
		{
			get { return tbxSCSVOFirmPath.Text.Trim(); }
		}

		private void lblFileOpen_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (tbxSCSVOFirmPath.Text != string.Empty)
			{
				folderBrowserDialog.SelectedPath = tbxSCSVOFirmPath.Text;
			}

			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				tbxSCSVOFirmPath.Text = folderBrowserDialog.SelectedPath;
			}
		}

		public void FocusFirstControl()
		{
			tbxServer.Focus();
		}

		public bool ValidateRecord()
		{
			if (tbxSCSVOFirmPath.Text == string.Empty || Directory.Exists(tbxSCSVOFirmPath.Text))
			{
				tbxSCSVOFirmPath.Appearance.BackColor = General.TextBoxNormalColor;
				return true;
			}
			else
			{
				tbxSCSVOFirmPath.Appearance.BackColor = General.TextBoxErrorColor;
				return false;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this.lblDataBase = new CALLAREL.Library.Controls.CALLARELLabel();
			this.lblServer = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxServer = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.tbxDatabase = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.cbxIntegratedSecurity = new CALLAREL.Library.Controls.CALLARELCheckBox();
			this.tbxUserName = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.lblUserName = new CALLAREL.Library.Controls.CALLARELLabel();
			this.tbxPassword = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.lblPassword = new CALLAREL.Library.Controls.CALLARELLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblText = new CALLAREL.Library.Controls.CALLARELLabelNormal();
			this.tbxSCSVOFirmPath = new CALLAREL.Library.Controls.CALLARELTextBox();
			this.lblSCSVOFirmPath = new CALLAREL.Library.Controls.CALLARELLabel();
			this.lblFileOpen = new CALLAREL.Library.Controls.CALLARELLabelLink();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.tbxServer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxDatabase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxUserName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxSCSVOFirmPath)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDataBase
			// 
			this.lblDataBase.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblDataBase.ForeColor = System.Drawing.Color.DimGray;
			this.lblDataBase.Location = new System.Drawing.Point(15, 175);
			this.lblDataBase.Name = "lblDataBase";
			this.lblDataBase.Size = new System.Drawing.Size(120, 14);
			this.lblDataBase.TabIndex = 4;
			this.lblDataBase.Text = "Database";
			this.lblDataBase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblServer
			// 
			this.lblServer.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblServer.ForeColor = System.Drawing.Color.DimGray;
			this.lblServer.Location = new System.Drawing.Point(15, 160);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(120, 14);
			this.lblServer.TabIndex = 2;
			this.lblServer.Text = "Server";
			this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxServer
			// 
			appearance10.BackColor = System.Drawing.Color.White;
			appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance10.TextHAlignAsString = "Left";
			this.tbxServer.Appearance = appearance10;
			this.tbxServer.AutoSize = false;
			this.tbxServer.BackColor = System.Drawing.Color.White;
			this.tbxServer.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxServer.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxServer.Location = new System.Drawing.Point(135, 159);
			this.tbxServer.Name = "tbxServer";
			this.tbxServer.PrefToSave = "";
			this.tbxServer.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxServer.Size = new System.Drawing.Size(240, 14);
			this.tbxServer.TabIndex = 3;
			this.tbxServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxServer.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// tbxDatabase
			// 
			appearance11.BackColor = System.Drawing.Color.White;
			appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance11.TextHAlignAsString = "Left";
			this.tbxDatabase.Appearance = appearance11;
			this.tbxDatabase.AutoSize = false;
			this.tbxDatabase.BackColor = System.Drawing.Color.White;
			this.tbxDatabase.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxDatabase.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxDatabase.Location = new System.Drawing.Point(135, 174);
			this.tbxDatabase.Name = "tbxDatabase";
			this.tbxDatabase.PrefToSave = "";
			this.tbxDatabase.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxDatabase.Size = new System.Drawing.Size(240, 14);
			this.tbxDatabase.TabIndex = 5;
			this.tbxDatabase.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxDatabase.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// cbxIntegratedSecurity
			// 
			appearance3.ForeColor = System.Drawing.Color.DimGray;
			this.cbxIntegratedSecurity.Appearance = appearance3;
			this.cbxIntegratedSecurity.BackColor = System.Drawing.Color.Transparent;
			this.cbxIntegratedSecurity.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbxIntegratedSecurity.ForeColor = System.Drawing.Color.DimGray;
			this.cbxIntegratedSecurity.Location = new System.Drawing.Point(15, 195);
			this.cbxIntegratedSecurity.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.cbxIntegratedSecurity.Name = "cbxIntegratedSecurity";
			this.cbxIntegratedSecurity.PrefToSave = "";
			this.cbxIntegratedSecurity.Size = new System.Drawing.Size(357, 15);
			this.cbxIntegratedSecurity.TabIndex = 6;
			this.cbxIntegratedSecurity.Text = "Integrated security";
			this.cbxIntegratedSecurity.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cbxIntegratedSecurity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// tbxUserName
			// 
			appearance12.BackColor = System.Drawing.Color.White;
			appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance12.TextHAlignAsString = "Left";
			this.tbxUserName.Appearance = appearance12;
			this.tbxUserName.AutoSize = false;
			this.tbxUserName.BackColor = System.Drawing.Color.White;
			this.tbxUserName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxUserName.Location = new System.Drawing.Point(135, 213);
			this.tbxUserName.Name = "tbxUserName";
			this.tbxUserName.PrefToSave = "";
			this.tbxUserName.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxUserName.Size = new System.Drawing.Size(240, 14);
			this.tbxUserName.TabIndex = 8;
			this.tbxUserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxUserName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblUserName
			// 
			this.lblUserName.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblUserName.ForeColor = System.Drawing.Color.DimGray;
			this.lblUserName.Location = new System.Drawing.Point(15, 214);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(120, 14);
			this.lblUserName.TabIndex = 7;
			this.lblUserName.Text = "User name";
			this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbxPassword
			// 
			appearance13.BackColor = System.Drawing.Color.White;
			appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance13.TextHAlignAsString = "Left";
			this.tbxPassword.Appearance = appearance13;
			this.tbxPassword.AutoSize = false;
			this.tbxPassword.BackColor = System.Drawing.Color.White;
			this.tbxPassword.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxPassword.Location = new System.Drawing.Point(135, 228);
			this.tbxPassword.Name = "tbxPassword";
			this.tbxPassword.PasswordChar = '*';
			this.tbxPassword.PrefToSave = "";
			this.tbxPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxPassword.Size = new System.Drawing.Size(240, 14);
			this.tbxPassword.TabIndex = 10;
			this.tbxPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxPassword.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblPassword
			// 
			this.lblPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblPassword.ForeColor = System.Drawing.Color.DimGray;
			this.lblPassword.Location = new System.Drawing.Point(15, 229);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(120, 14);
			this.lblPassword.TabIndex = 9;
			this.lblPassword.Text = "Password";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			// 
			// tbxSCSVOFirmPath
			// 
			appearance14.BackColor = System.Drawing.Color.White;
			appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
			appearance14.TextHAlignAsString = "Left";
			this.tbxSCSVOFirmPath.Appearance = appearance14;
			this.tbxSCSVOFirmPath.AutoSize = false;
			this.tbxSCSVOFirmPath.BackColor = System.Drawing.Color.White;
			this.tbxSCSVOFirmPath.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tbxSCSVOFirmPath.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.tbxSCSVOFirmPath.Location = new System.Drawing.Point(136, 256);
			this.tbxSCSVOFirmPath.Name = "tbxSCSVOFirmPath";
			this.tbxSCSVOFirmPath.PrefToSave = "";
			this.tbxSCSVOFirmPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.tbxSCSVOFirmPath.Size = new System.Drawing.Size(220, 14);
			this.tbxSCSVOFirmPath.TabIndex = 12;
			this.tbxSCSVOFirmPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.tbxSCSVOFirmPath.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblSCSVOFirmPath
			// 
			this.lblSCSVOFirmPath.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblSCSVOFirmPath.ForeColor = System.Drawing.Color.DimGray;
			this.lblSCSVOFirmPath.Location = new System.Drawing.Point(16, 257);
			this.lblSCSVOFirmPath.Name = "lblSCSVOFirmPath";
			this.lblSCSVOFirmPath.Size = new System.Drawing.Size(120, 14);
			this.lblSCSVOFirmPath.TabIndex = 11;
			this.lblSCSVOFirmPath.Text = "SCSVOFirmPath";
			this.lblSCSVOFirmPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFileOpen
			// 
			this.lblFileOpen.AutoSize = true;
			this.lblFileOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFileOpen.Location = new System.Drawing.Point(356, 257);
			this.lblFileOpen.Name = "lblFileOpen";
			this.lblFileOpen.Size = new System.Drawing.Size(19, 13);
			this.lblFileOpen.TabIndex = 13;
			this.lblFileOpen.TabStop = true;
			this.lblFileOpen.Text = "...";
			this.lblFileOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFileOpen_LinkClicked);
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.ShowNewFolderButton = false;
			// 
			// DataAccessControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblFileOpen);
			this.Controls.Add(this.tbxSCSVOFirmPath);
			this.Controls.Add(this.lblSCSVOFirmPath);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.tbxPassword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.tbxUserName);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.cbxIntegratedSecurity);
			this.Controls.Add(this.tbxDatabase);
			this.Controls.Add(this.tbxServer);
			this.Controls.Add(this.lblDataBase);
			this.Controls.Add(this.lblServer);
			this.Name = "DataAccessControl";
			this.Size = new System.Drawing.Size(375, 300);
			((System.ComponentModel.ISupportInitialize)(this.tbxServer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxDatabase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxUserName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbxSCSVOFirmPath)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion



	}
}
