/*
 * Runs either a data backup to a file or a restore from one, with the mode fixed by the
 * constructor flag. The constructor binds a read-only grid through the base class and sets up save
 * and open dialogs that start at the last used path. It then shows only the labels and button for
 * its mode. Clicking that button first runs the file dialog, which writes the chosen path into
 * tbxFile. Save or Restore then read that path and hand it to the library BackupRestore object.
 * The progress bar moves on each global OperationDone event, and Save and Restore set its range
 * before the work and jump it to Maximum after success.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Mandate;
using CALLAREL.Library.Mandate.Logic;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic.Tools;
using CALLAREL.Constants;
using Infragistics.Win;

namespace CALLAREL.SalaryGUI.Tools 
{
    public class BackupAndRestoreDataControl : CALLAREL.Library.Controls.CALLARELDataDetailControl
    {
        /// <summary>
        /// Supplies the records and visible columns for the grid; its BackupSwitch carries the same
        /// mode as lbackup.
        /// </summary>
        private CALLAREL.SalaryLogic.Tools.BackupAndRestoreDataLogic  boBackupLogic;
        /// <summary>
        /// Does the file work: LastUsedPath for the dialogs and text box, BeforeRestore,
        /// WillOverwriteExistingFile and Restore for a restore, CreateBackUp for a backup.
        /// </summary>
        private CALLAREL.Library.Mandate.Logic.BackupRestore          boLibraryBackupRestoreLogic;
        private System.Windows.Forms.SaveFileDialog fileDialogSave;
        private System.Windows.Forms.OpenFileDialog fileDialogOpen;
        /// <summary>
        /// Copy of the constructor flag, never changed afterwards; it picks the dialog in
        /// lblFileOpen_LinkClicked and the button re-enabled in tbxFile_TextChanged.
        /// </summary>
        private bool lbackup;
        private System.Windows.Forms.Panel panel3;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblTextBackup;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stored without the dot: DefaultExt prepends '.', giving ".zi1", and the filter pattern
        /// becomes "*.zi1".
        /// </summary>
        private const string _EXTENTION = "zi1";
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblHeaderRestore;
        private System.Windows.Forms.Panel panel2;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblHeaderBackup;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblInfoDesigner;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblTextRestore;
        private CALLARELTextBox tbxFile;
        private CALLARELLabel lblFile;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar prbOperation;
        private CALLARELLabelNormal lblSendStepExplanation;
        private CALLARELButton btnSave;
        private CALLARELButton btnRestore;
       
        #region BackupDataControl
        /// <summary>
        /// pIsBackup fixes the mode for the life of the control: true shows the backup texts and
        /// the Save button, false shows the restore texts and the Restore button.
        /// </summary>
        public BackupAndRestoreDataControl(bool pIsBackup) : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Subscribed before the path is pre-filled further down, so that assignment already
            // raises TextChanged whenever the last used path is not empty.
            this.tbxFile.TextChanged += new EventHandler(tbxFile_TextChanged);

            #region business logic

            boBackupLogic = new BackupAndRestoreDataLogic();
            boLibraryBackupRestoreLogic = new BackupRestore();
            // The mode is set on the logic object before GetAllRecords and SetDataBrowser use it.
            boBackupLogic.BackupSwitch = pIsBackup;

            #endregion

            #region Binding & dataset

            // oBindingSource is not declared in this class; here it is filled with the records
            // from the backup logic.
            oBindingSource = new BindingSource();
            oBindingSource.DataSource = boBackupLogic.GetAllRecords();

            #endregion

            #region ultraDataBrowser, ucrDataGrid

            // set business logic for the datagrid (via the CALLARELDataDetailControl) 
            base.SetDataBrowser(boBackupLogic);

            // Determine and set the visible grid columns
            ctrDataBrowser.ShowColumns(boBackupLogic.ColumnsToShow);

            // These settings make the grid display-only: no row selector header, no editing,
            // filtering or new rows. Columns are stretched to fill the width, and PerformLayout
            // applies the changes at once.
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.None;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            ctrDataBrowser.dgridDataGridView.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ctrDataBrowser.dgridDataGridView.PerformLayout();

            #endregion

            #region set properties fileDialog
            // Created here rather than in InitializeComponent, and both get the shell window
            // title, the same default extension and the same filter.
            this.fileDialogSave = new SaveFileDialog();
            this.fileDialogOpen = new OpenFileDialog();
            fileDialogSave.Title = CALLAREL.Library.Globals.ShellWindow.Text; 
            fileDialogSave.CheckPathExists = true;
            // CheckFileExists stays false because a backup normally writes to a file name that
            // does not exist yet.
            fileDialogSave.CheckFileExists = false;
            fileDialogSave.DefaultExt = '.' + _EXTENTION;
            // The filter takes the form "description | pattern", here "zi1 | *.zi1".
            fileDialogSave.Filter = _EXTENTION + " | *." + _EXTENTION;
            // GetDirectoryName gives the folder of the last used path, so each dialog opens where
            // the previous backup or restore was made.
            fileDialogSave.InitialDirectory = System.IO.Path.GetDirectoryName(boLibraryBackupRestoreLogic.LastUsedPath());

            // Unlike the save dialog, the open dialog sets CheckFileExists to true, so a restore
            // can only confirm a file that is already on disk.
            fileDialogOpen.Title = CALLAREL.Library.Globals.ShellWindow.Text;
            fileDialogOpen.CheckFileExists = true;
            fileDialogOpen.DefaultExt = '.' + _EXTENTION;
            fileDialogOpen.Filter = _EXTENTION + " | *." + _EXTENTION;
            fileDialogOpen.InitialDirectory = System.IO.Path.GetDirectoryName(boLibraryBackupRestoreLogic.LastUsedPath());
            #endregion

            #region set properties gui Backup    

            // Backup and restore variants of the header, text and button sit at the same
            // positions, so exactly one of each pair is shown.
            if (pIsBackup)
            {
                lbackup = true;
                this.lblHeaderBackup.Show();
                this.lblHeaderRestore.Hide();
                this.lblTextBackup.Show();
                this.lblTextRestore.Hide();
                this.btnSave.Show();
                this.btnRestore.Hide();
                this.btnSave.Enabled     = true; 
            }
                //set properties gui Restore
                
            else
            {
                lbackup = false;
                this.lblHeaderBackup.Hide();
                this.lblHeaderRestore.Show();
                this.lblTextBackup.Hide();
                this.lblTextRestore.Show();
                this.btnSave.Hide();
                this.btnRestore.Show();
                this.btnRestore.Enabled  = true; 
            }
            // Pre-fills the path that Save and Restore will offer as the dialog's starting file
            // name.
            this.tbxFile.Text        = boLibraryBackupRestoreLogic.LastUsedPath();
            #endregion


                // Alow webupdates to alter the progress status of the progress bar better.
            CALLAREL.Constants.General.OperationDone += new EventHandler(General_OperationDone);

            this.tbxFile.BackColor = colorOk;
            // tbxFile is disabled, so the path can only be changed through the file dialog.
            this.tbxFile.Enabled = false;
        }
        #endregion

        private void General_OperationDone(Object sender, System.EventArgs e)
        {
            // Each OperationDone advances the bar one Step; DoEvents lets it repaint while the
            // long operation runs on the UI thread, but it also lets other queued input run.
            this.prbOperation.PerformStep();
            System.Windows.Forms.Application.DoEvents();
        }

        #region Events

        /// <summary>
        /// The dialog helper is called with a null LinkLabel event argument, which it does not
        /// read; cancelling the dialog skips the restore.
        /// </summary>
        private void btnRestore_Click(object sender, System.EventArgs e)
        {
            
            if ( this.lblFileOpen_LinkClicked(sender, null) )
            {
                this.Restore();
            }
        }
        
        /// <summary>
        /// Sets up the bar, prepares the restore from the path, asks for confirmation when existing
        /// data would be overwritten, and then restores. After success it reports and triggers the
        /// shell's activate-mandate menu item.
        /// </summary>
        private void Restore() 
        {
            this.btnRestore.Enabled = false;
            try
            {

                prbOperation.Minimum = 0;
                // 30 steps are budgeted for a restore; if the logic raises fewer OperationDone
                // events, the bar jumps straight to Maximum when the restore finishes.
                prbOperation.Maximum = 30;
                prbOperation.Step = 1;
                prbOperation.Value = prbOperation.Minimum;
                // Raising the event once here advances the bar to 1 of 30 before the file is read,
                // so the user sees at once that the restore has started.
                CALLAREL.Constants.General.OnOperationDone(this, new System.EventArgs());

                // BeforeRestore gets the trimmed path and is called ahead of the overwrite check
                // and the restore itself.
                this.boLibraryBackupRestoreLogic.BeforeRestore(this.tbxFile.Text.Trim());

                //
                // Bij Restore: kijken of er overschreven wordt, dan messagebox en afbreken.
                //

                string retval = this.boLibraryBackupRestoreLogic.WillOverwriteExistingFile();

                // A non-empty retval only leads to prompts when an existing mandate would be
                // restored over; otherwise the restore goes ahead without asking.
                if ((retval != "") && boLibraryBackupRestoreLogic.RestoreExistingMandate)
                {
                    // The prompt is the translated ConfirmOverwrite text, then a blank line, then
                    // the trimmed retval.
                    string msg = CALLAREL.Library.Globals.Translator.TranslateMessage(this.GetType().ToString(), "ConfirmOverwrite", CALLAREL.Library.Globals.Mandate.Language);
                    msg += "\n";
                    msg += "\n" + retval.Trim();
                    // Each prompt's result is compared against Cancel only; any other result lets
                    // the restore continue.
                    DialogResult defaultresult = DialogResult.Cancel;
                    // Both prompts must be confirmed with OK; Cancel on either one resets the bar
                    // and leaves the data untouched.
                    if (CALLAREL.Library.Messages.CALLARELMessageBox.Show(msg, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == defaultresult)
                    {
                        prbOperation.Value = prbOperation.Minimum;
                        return;
                    }
                    
                    // MessageBoxDefaultButton.Button2 puts the default on Cancel, so pressing
                    // Enter on this second prompt aborts the restore.
                    if (CALLAREL.Library.Messages.CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "ConfirmRestore", CALLAREL.Library.Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == defaultresult)
                    {
                        prbOperation.Value = prbOperation.Minimum;
                        return;
                    }
                }


                // The wait cursor is set only after the prompts, so the cursor is normal while
                // they are open.
                Globals.ShellWindow.Cursor = Cursors.WaitCursor;

                this.boLibraryBackupRestoreLogic.Restore();
                Globals.ShellWindow.Cursor = Cursors.Default;

                // Filled to Maximum whether or not 30 OperationDone events arrived during the
                // restore.
                prbOperation.Value = prbOperation.Maximum;


                // After the success message, the shell window's activate-mandate menu item is
                // clicked in code; the cast assumes the shell is a ShellWindowSalary.
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DataSuccessfullyRestored", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Information);

                (Globals.ShellWindow as ShellWindowSalary).tspmiFileActivateMandate.PerformClick();
            }
            catch(CALLARELWarningException ex)
            {
                // With Debug on, the detailed error dialog appears first, followed by the plain
                // warning box.
                if (CALLAREL.Library.Globals.Config.Debug)
                {
                    ErrorMessageBox emb = new ErrorMessageBox(ex, ex.Message);
                    emb.ShowDialog();
                }

                CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Each catch block resets the cursor because the one after Restore() is skipped
                // when an exception is thrown.
                Globals.ShellWindow.Cursor = Cursors.Default;
            }
            catch(CALLARELErrorException ex)
            {
                if (CALLAREL.Library.Globals.Config.Debug)
                {
                    ErrorMessageBox emb = new ErrorMessageBox(ex, ex.Message);
                    emb.ShowDialog();
                }

                CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                Globals.ShellWindow.Cursor = Cursors.Default;
            }
            catch(Exception ex)
            {
                // Unexpected exceptions always get the detailed dialog, whatever the Debug
                // setting.
                new ErrorMessageBox(ex, ex.Message).ShowDialog();
                Globals.ShellWindow.Cursor = Cursors.Default;
            }
            finally
            {
                // Enabled again on every way out, so after Cancel or an error another file can be
                // chosen.
                this.btnRestore.Enabled = true;
            }
        }

        /// <summary>
        /// Same pattern as btnRestore_Click: a backup is made only when the save dialog is
        /// confirmed.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if ( this.lblFileOpen_LinkClicked(sender, null) )
            {
                this.Save();
            }
        }
        
        /// <summary>
        /// If CreateBackUp throws, the error is shown and the cursor and btnSave are restored.
        /// </summary>
        private void Save() 
        {
            // Unlike Restore, the wait cursor is set before the bar is prepared. The path is
            // passed on without trimming.
            this.btnSave.Enabled     = false;
            try
            {
                Globals.ShellWindow.Cursor = Cursors.WaitCursor;

                prbOperation.Minimum = 0;

                // A backup is budgeted 28 steps, against 30 for a restore.
                prbOperation.Maximum = 28;

                prbOperation.Step = 1;
                prbOperation.Value = prbOperation.Minimum;

                // The bar only advances while this runs if OperationDone is raised during the
                // backup; afterwards it is set to Maximum regardless.
                this.boLibraryBackupRestoreLogic.CreateBackUp(this.tbxFile.Text);

                prbOperation.Value = prbOperation.Maximum;
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "OperationCompleted", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception ex)
            {
                // The cursor is reset before the error dialog opens, so the dialog is not shown
                // under a wait cursor; finally resets it again.
                Globals.ShellWindow.Cursor = Cursors.Default;
                new ErrorMessageBox(ex, ex.Message).ShowDialog();
            }
            finally
            {
                Globals.ShellWindow.Cursor = Cursors.Default;
                this.btnSave.Enabled = true;
            }
        }
        
        /// <summary>
        /// Returns true only when the user confirms a file in the dialog; the chosen path is then
        /// copied into tbxFile, which Save and Restore read.
        /// </summary>
        private bool lblFileOpen_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Stays false when the dialog is cancelled, leaving tbxFile and the path unchanged.
            bool isOk = false;

            try
            {
                // The catch covers a FileName the dialog rejects; the dialog then opens with its
                // previous name.
                this.fileDialogSave.FileName = this.tbxFile.Text;
                this.fileDialogOpen.FileName = this.tbxFile.Text;
            }
            catch {}

            // lbackup picks which dialog opens: SaveFileDialog for a backup, OpenFileDialog for a
            // restore, which requires an existing file.
            if (this.lbackup)
            {
                // Writing the chosen name into tbxFile raises TextChanged, which re-enables the
                // mode's button; Save and Restore disable it again straight afterwards.
                if ( this.fileDialogSave.ShowDialog() == DialogResult.OK  ) 
                {
                    this.tbxFile.Text = this.fileDialogSave.FileName;
                    isOk = true;
                }
            }
            else
            {
                if ( this.fileDialogOpen.ShowDialog() == DialogResult.OK  ) 
                {
                    this.tbxFile.Text = this.fileDialogOpen.FileName;
                    isOk = true;
                }
            }

            return isOk;
        }

        #endregion
        
        /// <summary>
        /// The button for the current mode is enabled again whenever a new path is written into
        /// tbxFile.
        /// </summary>
        private void tbxFile_TextChanged( object sender, System.EventArgs e )
        {
            if ( lbackup == true )
            {
                this.btnSave.Enabled = true;
            }
            else
            {
                this.btnRestore.Enabled = true;
            }
        }

        #region Code generated by the Windows Form Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Standard dispose pattern: the component container is only disposed for an explicit
            // Dispose call, where disposing is true.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Builds every control for both modes, with overlapping positions for the paired labels
        /// and buttons. lblInfoDesigner is hidden at run time, and the Save and Restore click
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupAndRestoreDataControl));
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTextBackup = new CALLARELLabelNormal();
            this.lblHeaderRestore = new CALLARELLabelNormal();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblHeaderBackup = new CALLARELLabelNormal();
            this.lblInfoDesigner = new CALLARELLabelNormal();
            this.lblTextRestore = new CALLARELLabelNormal();
            this.tbxFile = new CALLARELTextBox();
            this.lblFile = new CALLARELLabel();
            this.prbOperation = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lblSendStepExplanation = new CALLARELLabelNormal();
            this.btnSave = new CALLARELButton();
            this.btnRestore = new CALLARELButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbxFile)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel3.Location = new System.Drawing.Point(15, 389);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(578, 3);
            this.panel3.TabIndex = 282;
            // 
            // lblTextBackup
            // 
            this.lblTextBackup.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTextBackup.ForeColor = System.Drawing.Color.DimGray;
            this.lblTextBackup.Location = new System.Drawing.Point(16, 53);
            this.lblTextBackup.Name = "lblTextBackup";
            this.lblTextBackup.Size = new System.Drawing.Size(577, 147);
            this.lblTextBackup.TabIndex = 147;
            this.lblTextBackup.Text = "<Text for Backup>";
            // 
            // lblHeaderRestore
            // 
            this.lblHeaderRestore.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderRestore.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderRestore.Location = new System.Drawing.Point(15, 15);
            this.lblHeaderRestore.Name = "lblHeaderRestore";
            this.lblHeaderRestore.Size = new System.Drawing.Size(578, 25);
            this.lblHeaderRestore.TabIndex = 146;
            this.lblHeaderRestore.Text = "<Header for restore>";
            this.lblHeaderRestore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel2.Location = new System.Drawing.Point(15, 205);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(578, 3);
            this.panel2.TabIndex = 287;
            // 
            // lblHeaderBackup
            // 
            this.lblHeaderBackup.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderBackup.ForeColor = System.Drawing.Color.Black;
            this.lblHeaderBackup.Location = new System.Drawing.Point(15, 15);
            this.lblHeaderBackup.Name = "lblHeaderBackup";
            this.lblHeaderBackup.Size = new System.Drawing.Size(578, 25);
            this.lblHeaderBackup.TabIndex = 292;
            this.lblHeaderBackup.Text = "<Header for backup>";
            this.lblHeaderBackup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfoDesigner
            // 
            this.lblInfoDesigner.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblInfoDesigner.ForeColor = System.Drawing.Color.Red;
            this.lblInfoDesigner.Location = new System.Drawing.Point(12, 395);
            this.lblInfoDesigner.Name = "lblInfoDesigner";
            this.lblInfoDesigner.Size = new System.Drawing.Size(468, 27);
            this.lblInfoDesigner.TabIndex = 293;
            this.lblInfoDesigner.Text = "Header for Backup/Restore (2) / Text for Backup/Restore (2) Button Save/Restore (" +
                "2)";
            this.lblInfoDesigner.Visible = false;
            // 
            // lblTextRestore
            // 
            this.lblTextRestore.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTextRestore.ForeColor = System.Drawing.Color.DimGray;
            this.lblTextRestore.Location = new System.Drawing.Point(16, 53);
            this.lblTextRestore.Name = "lblTextRestore";
            this.lblTextRestore.Size = new System.Drawing.Size(577, 147);
            this.lblTextRestore.TabIndex = 294;
            this.lblTextRestore.Text = "<Text for Restore>";
            // 
            // tbxFile
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextVAlignAsString = "Top";
            this.tbxFile.Appearance = appearance13;
            this.tbxFile.AutoSize = false;
            this.tbxFile.BackColor = System.Drawing.Color.White;
            this.tbxFile.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxFile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxFile.Location = new System.Drawing.Point(132, 314);
            this.tbxFile.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxFile.Name = "tbxFile";
            this.tbxFile.PrefToSave = "Text";
            this.tbxFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxFile.Size = new System.Drawing.Size(461, 14);
            this.tbxFile.TabIndex = 296;
            this.tbxFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxFile.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblFile
            // 
            this.lblFile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFile.ForeColor = System.Drawing.Color.DimGray;
            this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
            this.lblFile.Location = new System.Drawing.Point(12, 315);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(120, 14);
            this.lblFile.TabIndex = 295;
            this.lblFile.Text = "File";
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prbOperation
            // 
            this.prbOperation.Location = new System.Drawing.Point(15, 344);
            this.prbOperation.Name = "prbOperation";
            this.prbOperation.Size = new System.Drawing.Size(578, 15);
            this.prbOperation.TabIndex = 298;
            this.prbOperation.Text = "[Formatted]";
            this.prbOperation.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.prbOperation.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblSendStepExplanation
            // 
            this.lblSendStepExplanation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSendStepExplanation.ForeColor = System.Drawing.Color.DimGray;
            this.lblSendStepExplanation.Location = new System.Drawing.Point(12, 359);
            this.lblSendStepExplanation.Name = "lblSendStepExplanation";
            this.lblSendStepExplanation.Size = new System.Drawing.Size(391, 15);
            this.lblSendStepExplanation.TabIndex = 299;
            this.lblSendStepExplanation.Text = "Step explanation";
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(513, 398);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 22);
            this.btnSave.TabIndex = 300;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRestore.BackgroundImage")));
            this.btnRestore.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnRestore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.Location = new System.Drawing.Point(513, 398);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(80, 22);
            this.btnRestore.TabIndex = 301;
            this.btnRestore.Text = "Restore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // BackupAndRestoreDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.prbOperation);
            this.Controls.Add(this.lblSendStepExplanation);
            this.Controls.Add(this.tbxFile);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblInfoDesigner);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTextBackup);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblHeaderBackup);
            this.Controls.Add(this.lblTextRestore);
            this.Controls.Add(this.lblHeaderRestore);
            this.Controls.Add(this.btnRestore);
            this.Name = "BackupAndRestoreDataControl";
            ((System.ComponentModel.ISupportInitialize)(this.tbxFile)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
