namespace CALLAREL.Library.Mandate.GUI
{
    /// <summary>
    /// This UserControl is used to show the Users in the Window UsersView.
    /// </summary>
    public partial class UsersControl
    {
        private System.ComponentModel.IContainer components;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxFirstName;
        private CALLAREL.Library.Controls.CALLARELLabel lblFirstName;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxLastName;
        private CALLAREL.Library.Controls.CALLARELLabel lblLastName;
        private CALLAREL.Library.Controls.CALLARELLabel lblLanguage;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxConfirmPassword;
        private CALLAREL.Library.Controls.CALLARELLabel lblConfirmPassword;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxPassword;
        private CALLAREL.Library.Controls.CALLARELLabel lblPassword;
        private CALLAREL.Library.Controls.CALLARELButton btnAdd;
        private System.Windows.Forms.ListBox lbUsers;
        private CALLAREL.Library.Controls.CALLARELButton btnCancel;
        private CALLAREL.Library.Controls.CALLARELButton btnApply;
        private CALLAREL.Library.Controls.CALLARELButton btnClose;
        private System.Windows.Forms.Panel pnlLineMiddle;
        private System.Windows.Forms.Panel panel1;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblUserData;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblOpenedUsers;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblHeader;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbLanguage;
        public CALLAREL.Library.Controls.CALLARELLabelNormal lblInstructions;
        public CALLAREL.Library.Controls.CALLARELLabelNormal lblInstrucionsWithWizard;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (this.tspbAddNew != null)
            {
                this.tspbAddNew.Click -= this.pToolAddNew_Click;
            }
            if (this.tspbDelete != null)
            {
                this.tspbDelete.Click -= this.pToolDelete_Click;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.tbxFirstName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblFirstName = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxLastName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblLastName = new CALLAREL.Library.Controls.CALLARELLabel();            
            this.lblLanguage = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxConfirmPassword = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblConfirmPassword = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxPassword = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblPassword = new CALLAREL.Library.Controls.CALLARELLabel();
            this.btnAdd = new CALLAREL.Library.Controls.CALLARELButton();
            this.lbUsers = new System.Windows.Forms.ListBox();
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnApply = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnClose = new CALLAREL.Library.Controls.CALLARELButton();
            this.pnlLineMiddle = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUserData = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.lblOpenedUsers = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.lblInstructions = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.lblHeader = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.cmbLanguage = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblInstrucionsWithWizard = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            ((System.ComponentModel.ISupportInitialize)(this.tbxFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxFirstName
            // 
            this.tbxFirstName.PrefToSave = "";
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance3.TextVAlignAsString = "Top";
            this.tbxFirstName.Appearance = appearance3;
            this.tbxFirstName.AutoSize = false;
            this.tbxFirstName.BackColor = System.Drawing.Color.White;
            this.tbxFirstName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxFirstName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxFirstName.Location = new System.Drawing.Point(137, 292);
            this.tbxFirstName.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxFirstName.Name = "tbxFirstName";
            this.tbxFirstName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxFirstName.Size = new System.Drawing.Size(155, 14);
            this.tbxFirstName.TabIndex = 0;
            this.tbxFirstName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxFirstName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblFirstName
            // 
            this.lblFirstName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFirstName.ForeColor = System.Drawing.Color.DimGray;
            this.lblFirstName.Location = new System.Drawing.Point(17, 293);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(120, 14);
            this.lblFirstName.TabIndex = 2;
            this.lblFirstName.Text = "FirstName";
            this.lblFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxLastName
            // 
            this.tbxLastName.PrefToSave = "";
            appearance46.BackColor = System.Drawing.Color.White;
            appearance46.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance46.TextVAlignAsString = "Top";
            this.tbxLastName.Appearance = appearance46;
            this.tbxLastName.AutoSize = false;
            this.tbxLastName.BackColor = System.Drawing.Color.White;
            this.tbxLastName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxLastName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxLastName.Location = new System.Drawing.Point(137, 307);
            this.tbxLastName.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxLastName.Name = "tbxLastName";
            this.tbxLastName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxLastName.Size = new System.Drawing.Size(155, 14);
            this.tbxLastName.TabIndex = 1;
            this.tbxLastName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxLastName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblLastName
            // 
            this.lblLastName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLastName.ForeColor = System.Drawing.Color.DimGray;
            this.lblLastName.Location = new System.Drawing.Point(17, 308);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(120, 14);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "LastName";
            this.lblLastName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLanguage.ForeColor = System.Drawing.Color.DimGray;
            this.lblLanguage.Location = new System.Drawing.Point(17, 323);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(120, 14);
            this.lblLanguage.TabIndex = 7;
            this.lblLanguage.Text = "Language";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxConfirmPassword
            // 
            this.tbxConfirmPassword.PrefToSave = "";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance1.TextVAlignAsString = "Top";
            this.tbxConfirmPassword.Appearance = appearance1;
            this.tbxConfirmPassword.AutoSize = false;
            this.tbxConfirmPassword.BackColor = System.Drawing.Color.White;
            this.tbxConfirmPassword.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxConfirmPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxConfirmPassword.Location = new System.Drawing.Point(137, 367);
            this.tbxConfirmPassword.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxConfirmPassword.MaxLength = 10;
            this.tbxConfirmPassword.Name = "tbxConfirmPassword";
            this.tbxConfirmPassword.PasswordChar = '*';
            this.tbxConfirmPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxConfirmPassword.Size = new System.Drawing.Size(155, 14);
            this.tbxConfirmPassword.TabIndex = 4;
            this.tbxConfirmPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxConfirmPassword.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblConfirmPassword.ForeColor = System.Drawing.Color.DimGray;
            this.lblConfirmPassword.Location = new System.Drawing.Point(17, 368);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(120, 14);
            this.lblConfirmPassword.TabIndex = 10;
            this.lblConfirmPassword.Text = "ConfirmPassword";
            this.lblConfirmPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxPassword
            // 
            this.tbxPassword.PrefToSave = "";
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance2.TextVAlignAsString = "Top";
            this.tbxPassword.Appearance = appearance2;
            this.tbxPassword.AutoSize = false;
            this.tbxPassword.BackColor = System.Drawing.Color.White;
            this.tbxPassword.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxPassword.Location = new System.Drawing.Point(137, 352);
            this.tbxPassword.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxPassword.MaxLength = 10;
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.PasswordChar = '*';
            this.tbxPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxPassword.Size = new System.Drawing.Size(155, 14);
            this.tbxPassword.TabIndex = 3;
            this.tbxPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxPassword.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPassword.ForeColor = System.Drawing.Color.DimGray;
            this.lblPassword.Location = new System.Drawing.Point(17, 353);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(120, 14);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAdd
            // 
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(320, 334);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 22);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add >>";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // lbUsers
            // 
            this.lbUsers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbUsers.FormattingEnabled = true;
            this.lbUsers.Location = new System.Drawing.Point(406, 292);
            this.lbUsers.Name = "lbUsers";
            this.lbUsers.Size = new System.Drawing.Size(181, 91);
            this.lbUsers.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(507, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(421, 398);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 22);
            this.btnApply.TabIndex = 7;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(335, 398);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 22);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlLineMiddle
            // 
            this.pnlLineMiddle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlLineMiddle.Location = new System.Drawing.Point(18, 389);
            this.pnlLineMiddle.Name = "pnlLineMiddle";
            this.pnlLineMiddle.Size = new System.Drawing.Size(569, 3);
            this.pnlLineMiddle.TabIndex = 209;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Location = new System.Drawing.Point(18, 266);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(569, 3);
            this.panel1.TabIndex = 209;
            // 
            // lblUserData
            // 
            this.lblUserData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblUserData.ForeColor = System.Drawing.Color.DimGray;
            this.lblUserData.Location = new System.Drawing.Point(17, 275);
            this.lblUserData.Name = "lblUserData";
            this.lblUserData.Size = new System.Drawing.Size(120, 14);
            this.lblUserData.TabIndex = 210;
            this.lblUserData.Text = "UserData";
            this.lblUserData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOpenedUsers
            // 
            this.lblOpenedUsers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblOpenedUsers.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpenedUsers.Location = new System.Drawing.Point(403, 275);
            this.lblOpenedUsers.Name = "lblOpenedUsers";
            this.lblOpenedUsers.Size = new System.Drawing.Size(120, 14);
            this.lblOpenedUsers.TabIndex = 211;
            this.lblOpenedUsers.Text = "OpenedUsers";
            this.lblOpenedUsers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInstructions
            // 
            this.lblInstructions.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblInstructions.ForeColor = System.Drawing.Color.DimGray;
            this.lblInstructions.Location = new System.Drawing.Point(16, 50);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(539, 196);
            this.lblInstructions.TabIndex = 213;
            this.lblInstructions.Text = "Instructions";
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(15, 12);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(560, 25);
            this.lblHeader.TabIndex = 212;
            this.lblHeader.Text = "Header";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.PrefToSave = "";
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbLanguage.Appearance = appearance4;
            this.cmbLanguage.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbLanguage.AutoSize = false;
            this.cmbLanguage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbLanguage.Location = new System.Drawing.Point(137, 322);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.SelectedValue = null;
            this.cmbLanguage.Size = new System.Drawing.Size(155, 14);
            this.cmbLanguage.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbLanguage.TabIndex = 2;
            this.cmbLanguage.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbLanguage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblInstrucionsWithWizard
            // 
            this.lblInstrucionsWithWizard.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblInstrucionsWithWizard.ForeColor = System.Drawing.Color.DimGray;
            this.lblInstrucionsWithWizard.Location = new System.Drawing.Point(17, 50);
            this.lblInstrucionsWithWizard.Name = "lblInstrucionsWithWizard";
            this.lblInstrucionsWithWizard.Size = new System.Drawing.Size(539, 196);
            this.lblInstrucionsWithWizard.TabIndex = 215;
            this.lblInstrucionsWithWizard.Text = "Instructions";
            // 
            // UsersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lblInstrucionsWithWizard);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblOpenedUsers);
            this.Controls.Add(this.lblUserData);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlLineMiddle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbUsers);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.tbxConfirmPassword);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.tbxPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.tbxLastName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.tbxFirstName);
            this.Controls.Add(this.lblFirstName);
            this.Name = "UsersControl";
            ((System.ComponentModel.ISupportInitialize)(this.tbxFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
