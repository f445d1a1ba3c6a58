/*
 * Shows the databases on the configured SQL Server one at a time, next to the configured SQL
 * password, and drops the database that is shown when asked. The constructor binds oBindingSource
 * to the sorted DataView of AdministrativeToolsLogic and passes that logic to SetDataBrowser.
 * LoadRecord then copies the name at the binding position into tbxCurrentDb, and the Delete button
 * drops whatever that box holds. AllowAdministrativeTools is a separate password gate.
 */
using System;
using CALLAREL.Library.Messages;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Data;
using Infragistics.Win;
using CALLAREL.Data;
using CALLAREL.Constants;




namespace CALLAREL.Library.Potpourri
{
    public class AdministrativeTools : CALLARELDataDetailControl
    {
        /// <summary>
        /// Holds the database list that both oBindingSource and LoadRecord index, and carries out
        /// the drop.
        /// </summary>
        private AdministrativeToolsLogic boToolsLogic;
        private CALLARELLabel lblSQLPassword;
        private CALLARELTextBox tbxSQLPassword;
        private CALLARELButton btnDeleteDatabase;
        private CALLARELLabel lblCurrentDb;
        private CALLARELTextBox tbxCurrentDb;
        private System.ComponentModel.IContainer components;
        //----------------------------------------------------------------------------------
        public AdministrativeTools()
        {
            // Must run first, because the lines below write into controls that it creates.
            InitializeComponent();
            try
            {

                boToolsLogic = new AdministrativeToolsLogic();
                oBindingSource = new BindingSource();
                // The binding source wraps the same DataView that DeleteDatabase refills, so
                // binding positions still match CurrentDbName after a drop.
                oBindingSource.DataSource = boToolsLogic.GetAllRecords();
                SetDataBrowser(boToolsLogic);

                tbxSQLPassword.Text = Globals.Config.Password;
            }
            catch
            { throw; }
            // This is wired after the try block, so if building the list throws, the constructor
            // exits before the button gets a handler.
            btnDeleteDatabase.Click += new EventHandler(btnDeleteDatabase_Click);
        }

        //----------------------------------------------------------------------------------
        public AdministrativeTools(bool AskBefore)
        {
            
        }

        //----------------------------------------------------------------------------------
        void btnDeleteDatabase_Click(object sender, EventArgs e)
        {
            boToolsLogic.DeleteDatabase(tbxCurrentDb.Text);
           // The control disposes itself only on a standalone installation that just dropped its
           // own mandate database. Both names are trimmed before the comparison, and any exception
           // from Dispose is swallowed.
           if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.Standalone && tbxCurrentDb.Text.Trim() == Globals.Mandate.DBName.Trim())
           {
                try
                {
                    Dispose();
                }
                catch { }
            }
        }

        //----------------------------------------------------------------------------------
        public bool AllowAdministrativeTools()
        {

            // True only when the dialog closes through a matching password; Cancel, Escape or
            // closing the window give false.
            return new AdministrativeToolsPassword().ShowDialog() == DialogResult.OK;
        }

        //----------------------------------------------------------------------------------
        public override void LoadRecord()
        {
            base.LoadRecord();
            // The binding source and the view share one order, so Position maps straight to the
            // same row; a position outside the list makes the lookup throw.
            tbxCurrentDb.Text = boToolsLogic.CurrentDbName(oBindingSource.Position);
            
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
            Infragistics.Win.Appearance textEditorAppearance2 = new Infragistics.Win.Appearance();
            this.lblSQLPassword = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxSQLPassword = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.btnDeleteDatabase = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblCurrentDb = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxCurrentDb = new CALLAREL.Library.Controls.CALLARELTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSQLPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCurrentDb)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxSQLPassword
            // 
            textEditorAppearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            textEditorAppearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            textEditorAppearance1.TextHAlignAsString = "Left";
            this.tbxSQLPassword.Appearance = textEditorAppearance1;
            this.tbxSQLPassword.AutoSize = false;
            this.tbxSQLPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxSQLPassword.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxSQLPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxSQLPassword.Location = new System.Drawing.Point(134, 13);
            this.tbxSQLPassword.Name = "tbxSQLPassword";
            this.tbxSQLPassword.PrefToSave = "";
            this.tbxSQLPassword.ReadOnly = true;
            this.tbxSQLPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxSQLPassword.Size = new System.Drawing.Size(459, 15);
            this.tbxSQLPassword.TabIndex = 1;
            this.tbxSQLPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxSQLPassword.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblSQLPassword
            // 
            this.lblSQLPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSQLPassword.ForeColor = System.Drawing.Color.DimGray;
            this.lblSQLPassword.Location = new System.Drawing.Point(15, 15);
            this.lblSQLPassword.Name = "lblSQLPassword";
            this.lblSQLPassword.Size = new System.Drawing.Size(120, 14);
            this.lblSQLPassword.TabIndex = 0;
            this.lblSQLPassword.Text = "SQL Password";
            this.lblSQLPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDeleteDatabase
            // 
            this.btnDeleteDatabase.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnDeleteDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteDatabase.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteDatabase.Location = new System.Drawing.Point(134, 60);
            this.btnDeleteDatabase.Name = "btnDeleteDatabase";
            this.btnDeleteDatabase.Size = new System.Drawing.Size(80, 22);
            this.btnDeleteDatabase.TabIndex = 2;
            this.btnDeleteDatabase.Text = "Delete";
            this.btnDeleteDatabase.UseVisualStyleBackColor = true;
            // 
            // lblCurrentDb
            // 
            this.lblCurrentDb.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCurrentDb.ForeColor = System.Drawing.Color.DimGray;
            this.lblCurrentDb.Location = new System.Drawing.Point(15, 41);
            this.lblCurrentDb.Name = "lblCurrentDb";
            this.lblCurrentDb.Size = new System.Drawing.Size(120, 14);
            this.lblCurrentDb.TabIndex = 3;
            this.lblCurrentDb.Text = "CurrentDb";
            this.lblCurrentDb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxCurrentDb
            // 
            textEditorAppearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            textEditorAppearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            textEditorAppearance2.TextHAlignAsString = "Left";
            this.tbxCurrentDb.Appearance = textEditorAppearance2;
            this.tbxCurrentDb.AutoSize = false;
            this.tbxCurrentDb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxCurrentDb.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxCurrentDb.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxCurrentDb.Location = new System.Drawing.Point(134, 39);
            this.tbxCurrentDb.Name = "tbxCurrentDb";
            this.tbxCurrentDb.PrefToSave = "";
            this.tbxCurrentDb.ReadOnly = true;
            this.tbxCurrentDb.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxCurrentDb.Size = new System.Drawing.Size(459, 15);
            this.tbxCurrentDb.TabIndex = 4;
            this.tbxCurrentDb.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxCurrentDb.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // AdministrativeTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbxCurrentDb);
            this.Controls.Add(this.lblCurrentDb);
            this.Controls.Add(this.btnDeleteDatabase);
            this.Controls.Add(this.tbxSQLPassword);
            this.Controls.Add(this.lblSQLPassword);
            this.Name = "AdministrativeTools";
            ((System.ComponentModel.ISupportInitialize)(this.tbxSQLPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCurrentDb)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
