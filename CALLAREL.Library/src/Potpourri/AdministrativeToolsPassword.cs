/*
 * A small modal dialog that asks for the day's administrative password and closes with OK only
 * when the typed text matches. The expected value is computed once in the constructor from today's
 * date, so a dialog left open past midnight still expects the earlier day's value. Escape and the
 * Cancel button both close it with Cancel. A wrong entry only turns the box yellow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;


using CALLAREL.Library.Controls;




namespace CALLAREL.Library.Potpourri
{
    public class AdministrativeToolsPassword : CALLARELForm
    {
        /// <summary>
        /// Set once by SetPass and compared with the typed text on every OK click.
        /// </summary>
        private string strRequiredPassword;
        private CALLARELButton btnCancel;
        private CALLARELLabelTitle lblPassword;
        private Panel panel1;
        private CALLARELButton btnOK;
        private CALLARELTextBox tbxPassword;
        private System.ComponentModel.IContainer components;

        //----------------------------------------------------------------------------------
        public AdministrativeToolsPassword()
        {
            InitializeComponent();

            Text = Globals.ShellWindow.Text;
            SetPass();
            // Masks the typed characters; the box itself comes from InitializeComponent.
            tbxPassword.PasswordChar = '*';
            tbxPassword.Focus();
            
            Load += new EventHandler(AdministrativeToolsPassword_Load);
        }

        //----------------------------------------------------------------------------------
        void AdministrativeToolsPassword_Load(object sender, EventArgs e)
        {
            // Set in Load so the dialog appears 50 pixels right of and below the shell window,
            // whatever position the form had before.
            Location = new Point(Globals.ShellWindow.Location.X + 50, Globals.ShellWindow.Location.Y + 50);
            tbxPassword.AlwaysInEditMode = true;
            tbxPassword.Focus();
            
        }

        //----------------------------------------------------------------------------------
        private void SetPass()
        {
            // In a .NET custom format string, '/' is replaced by the current culture's date
            // separator, so the hashed text, and with it the password, also depends on the
            // machine's regional settings.
            string strDate = DateTime.Today.ToString("dd/MM/yyyy");

            strRequiredPassword = CALLARELCryptoService.GetHash(strDate, 5);
        }

        //----------------------------------------------------------------------------------
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Exact, case-sensitive comparison; a mismatch leaves DialogResult unset, so the
            // dialog stays open for another try.
            if (strRequiredPassword == tbxPassword.Text)
            {
                // Setting DialogResult closes the modal dialog, and this is the value that
                // AllowAdministrativeTools checks.
                DialogResult = DialogResult.OK;
            }
            else
            {
                tbxPassword.BackColor = Color.Yellow;
            }
        }

        //----------------------------------------------------------------------------------
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // ----------------------------------------------------------------------------------
        // Required method for Designer support
        // Do not modify the contents of this method with the code editor.
        // ----------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance textEditorAppearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdministrativeToolsPassword));
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblPassword = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new CALLAREL.Library.Controls.CALLARELButton();
            this.tbxPassword = new CALLAREL.Library.Controls.CALLARELTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(105, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblPassword.ForeColor = System.Drawing.Color.DimGray;
            this.lblPassword.Location = new System.Drawing.Point(12, 9);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(173, 14);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Insert Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Location = new System.Drawing.Point(15, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 3);
            this.panel1.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(15, 62);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbxPassword
            // 
            textEditorAppearance1.BackColor = System.Drawing.Color.White;
            textEditorAppearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            textEditorAppearance1.TextHAlignAsString = "Left";
            this.tbxPassword.Appearance = textEditorAppearance1;
            this.tbxPassword.AutoSize = false;
            this.tbxPassword.BackColor = System.Drawing.Color.White;
            this.tbxPassword.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxPassword.Location = new System.Drawing.Point(15, 32);
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.PrefToSave = "";
            this.tbxPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxPassword.Size = new System.Drawing.Size(170, 15);
            this.tbxPassword.TabIndex = 1;
            this.tbxPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxPassword.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // AdministrativeToolsPassword
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(203, 97);
            this.Controls.Add(this.tbxPassword);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdministrativeToolsPassword";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.tbxPassword)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
