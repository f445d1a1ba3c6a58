/*
 * Wizard page that sets up a mandate either from a template plus a first year or by copying an
 * existing mandate. The constructor fills both combo boxes from B1StartupLogic and wires the radio
 * buttons that switch which inputs are enabled. ValidateControl checks the inputs of the selected
 * mode and, if they pass, calls B1StartupLogic in a fixed order: CreateMandatesInfo, then
 * CreateFromTemplate or CopyFromMandate, then UpdateMandate and SetMandate. It returns true only
 * when every call succeeded; a thrown exception is logged and shown, and yields false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Wizard;
using CALLAREL.SalaryLogicB1;

namespace CALLAREL.SalaryGUIB1
{
    public class FirstSetupControl : CALLARELTextPanelControl
               
    {
        private B1StartupLogic boB1StartupLogic;
        private CALLARELWizard oWizard;

        private IContainer components;
        private CALLARELLabelNormal lblSample;
        private CALLARELTextBox tbxFirstPeriod;
        private CALLARELCombobox cmbTemplate;
        private CALLARELLabel lblFirstPeriod;
        private CALLARELLabel lblTemplate;
        private CALLARELRadioButton rdbNewMandate;
        private CALLARELRadioButton rdbCopyMandate;
        private CALLARELCombobox cmbCopyMandate;
        private CALLARELLabel lblCopyMandate;
        private CALLARELCheckBox chkSynchWithB1Database;

        public FirstSetupControl(B1StartupLogic pStartupLogic, CALLARELWizard pWizard)
        {
            boB1StartupLogic = pStartupLogic;
            oWizard = pWizard;


            InitializeComponent();
            // These override the designer's ValueMember of "Key"; ValidateControl later casts the
            // selected Value to string.
            cmbTemplate.DisplayMember = boB1StartupLogic.NameColumn;
            cmbTemplate.ValueMember = boB1StartupLogic.MandateIDColumn;
            cmbTemplate.DataSource = boB1StartupLogic.GetTemplatesMandates();

            cmbCopyMandate.DisplayMember = boB1StartupLogic.NameColumn;
            cmbCopyMandate.ValueMember = boB1StartupLogic.MandateIDColumn;
            cmbCopyMandate.DataSource = boB1StartupLogic.GetMandatesToCopy();

            // Handlers are attached before rdbNewMandate is checked, so that change can already
            // run rdbNewMandate_CheckedChanged. Neither handler reads Checked, so any change of
            // its button, on or off, applies that button's layout.
            rdbCopyMandate.CheckedChanged += new EventHandler(this.rdbCopyMandate_CheckedChanged);
            rdbNewMandate.CheckedChanged += new EventHandler(this.rdbNewMandate_CheckedChanged);
            rdbNewMandate.Checked = true;
        }

        private void rdbNewMandate_CheckedChanged(object sender, EventArgs e)
        {
            this.lblFirstPeriod.Enabled = true;
            this.lblTemplate.Enabled = true;
            this.tbxFirstPeriod.Enabled = true;
            this.cmbTemplate.Enabled = true;

            this.lblCopyMandate.Enabled = false;
            this.cmbCopyMandate.Enabled = false;
        }

        private void rdbCopyMandate_CheckedChanged(object sender, EventArgs e)
        {
            this.lblFirstPeriod.Enabled = false;
            this.lblTemplate.Enabled = false;
            this.tbxFirstPeriod.Enabled = false;
            this.cmbTemplate.Enabled = false;

            this.lblCopyMandate.Enabled = true;
            this.cmbCopyMandate.Enabled = true;
        }

        public override bool ValidateControl()
        {
            // pbolOk gathers every failure, so all fields of the mode are checked; when several
            // fail, focus ends on the last one tested.
            bool pbolOk = true;

            string pstrBasicDate = string.Empty;
            if (this.rdbNewMandate.Checked)
            {

                if (this.tbxFirstPeriod.Text == string.Empty)
                {
                    this.tbxFirstPeriod.Focus();
                    pbolOk = false;
                }
                else
                {
                    try
                    {
                        // Non-numeric or out-of-range text makes Parse throw, landing in the
                        // catch; a year below 1950 fails without moving focus.
                        int oInt = Int32.Parse(this.tbxFirstPeriod.Text);

                        if (oInt < 1950)
                        {
                            pbolOk = false;
                        }
                        else
                        {
                            // Keeps the third and fourth characters as a two-digit year, e.g.
                            // "2011" gives "11".
                            pstrBasicDate = this.tbxFirstPeriod.Text.Substring(2, 2);
                        }
                    }
                    catch
                    {
                        pbolOk = false;
                        this.tbxFirstPeriod.Focus();
                    }
                }

                if (cmbTemplate.Text == string.Empty)
                {
                    cmbTemplate.Focus();
                    pbolOk = false;
                }
            }
            if (this.rdbCopyMandate.Checked)
            {
                if (cmbCopyMandate.Text == string.Empty)
                {
                    cmbCopyMandate.Focus();
                    pbolOk = false;
                }
            }

            if (pbolOk)
            {
                // CreateMandatesInfo runs first in both modes, taking the sync checkbox; an
                // exception here or in any later step goes to the catch, and steps that already
                // ran are not undone.
                try
                {
                    // Mandatsinfo eintragen
                    boB1StartupLogic.CreateMandatesInfo(chkSynchWithB1Database.Checked);

                    if (rdbNewMandate.Checked)
                    {
                        // For "11" this builds "110101" + "111231" = "110101111231", the year's
                        // first and last day in yyMMdd form.
                        string pstrYear = pstrBasicDate + "0101" + pstrBasicDate + "1231";

                        // A non-string Value makes the cast throw, which the catch below reports.
                        boB1StartupLogic.CreateFromTemplate((string)cmbTemplate.Value, pstrYear);

                        boB1StartupLogic.UpdateMandate();

                        boB1StartupLogic.SetMandate();
                    }

                    if (this.rdbCopyMandate.Checked)
                    {
                        boB1StartupLogic.CopyFromMandate((string)cmbCopyMandate.Value);
                        boB1StartupLogic.UpdateMandate();
                        boB1StartupLogic.SetMandate();
                    }

                    // After success the page is disabled so its inputs can no longer be changed.
                    this.Enabled = false;

                    return true;

                }
                catch (Exception e)
                {
                    // Logs first, then shows the translated failure text with the exception
                    // message appended.
                    CALLARELErrorLogging.WriteToErrorLog(e);
                    CALLARELMessageBox.Show(CALLAREL.Library.Globals.Translator.TranslateMessage(this.GetType().ToString(),
                        "Installation/DatabaseCreationFailed", CALLAREL.Library.Globals.Config.LastUsedLanguage) + "\n" + e.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                // Invalid input returns false with no message; only the focus, where it was set,
                // points at the field.
                return false;

            }
        }

        /// <summary>
        /// Attached to btnClose.Click in InitializeComponent; its body is empty.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {

        }

        private void lblB1Period_Click(object sender, EventArgs e)
        {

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstSetupControl));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.lblSample = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.tbxFirstPeriod = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.cmbTemplate = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblFirstPeriod = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblTemplate = new CALLAREL.Library.Controls.CALLARELLabel();
            this.rdbNewMandate = new CALLAREL.Library.Controls.CALLARELRadioButton();
            this.rdbCopyMandate = new CALLAREL.Library.Controls.CALLARELRadioButton();
            this.cmbCopyMandate = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblCopyMandate = new CALLAREL.Library.Controls.CALLARELLabel();
            this.chkSynchWithB1Database = new CALLAREL.Library.Controls.CALLARELCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbxFirstPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCopyMandate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Size = new System.Drawing.Size(566, 156);
            this.lblText.TabIndex = 7;
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.TabIndex = 6;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblSample
            // 
            this.lblSample.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSample.ForeColor = System.Drawing.Color.DimGray;
            this.lblSample.Location = new System.Drawing.Point(244, 246);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new System.Drawing.Size(90, 14);
            this.lblSample.TabIndex = 301;
            this.lblSample.Text = "(ex. 2011)";
            // 
            // tbxFirstPeriod
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance1.TextHAlignAsString = "Left";
            this.tbxFirstPeriod.Appearance = appearance1;
            this.tbxFirstPeriod.AutoSize = false;
            this.tbxFirstPeriod.BackColor = System.Drawing.Color.White;
            this.tbxFirstPeriod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxFirstPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxFirstPeriod.Location = new System.Drawing.Point(181, 246);
            this.tbxFirstPeriod.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxFirstPeriod.Name = "tbxFirstPeriod";
            this.tbxFirstPeriod.PrefToSave = "";
            this.tbxFirstPeriod.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxFirstPeriod.Size = new System.Drawing.Size(65, 14);
            this.tbxFirstPeriod.TabIndex = 1;
            this.tbxFirstPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxFirstPeriod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmbTemplate
            // 
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbTemplate.Appearance = appearance2;
            this.cmbTemplate.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbTemplate.AutoSize = false;
            this.cmbTemplate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbTemplate.Location = new System.Drawing.Point(181, 261);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.PrefToSave = "";
            this.cmbTemplate.SelectedValue = null;
            this.cmbTemplate.Size = new System.Drawing.Size(155, 14);
            this.cmbTemplate.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbTemplate.TabIndex = 2;
            this.cmbTemplate.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbTemplate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbTemplate.ValueMember = "Key";
            // 
            // lblFirstPeriod
            // 
            this.lblFirstPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFirstPeriod.ForeColor = System.Drawing.Color.DimGray;
            this.lblFirstPeriod.Image = ((System.Drawing.Image)(resources.GetObject("lblFirstPeriod.Image")));
            this.lblFirstPeriod.Location = new System.Drawing.Point(61, 246);
            this.lblFirstPeriod.Name = "lblFirstPeriod";
            this.lblFirstPeriod.Size = new System.Drawing.Size(120, 15);
            this.lblFirstPeriod.TabIndex = 300;
            this.lblFirstPeriod.Text = "FirstPeriod";
            this.lblFirstPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTemplate
            // 
            this.lblTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTemplate.ForeColor = System.Drawing.Color.DimGray;
            this.lblTemplate.Image = ((System.Drawing.Image)(resources.GetObject("lblTemplate.Image")));
            this.lblTemplate.Location = new System.Drawing.Point(61, 261);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(120, 15);
            this.lblTemplate.TabIndex = 299;
            this.lblTemplate.Text = "Template";
            this.lblTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdbNewMandate
            // 
            this.rdbNewMandate.AutoSize = true;
            this.rdbNewMandate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdbNewMandate.ForeColor = System.Drawing.Color.DimGray;
            this.rdbNewMandate.Location = new System.Drawing.Point(19, 225);
            this.rdbNewMandate.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.rdbNewMandate.MinimumSize = new System.Drawing.Size(15, 15);
            this.rdbNewMandate.Name = "rdbNewMandate";
            this.rdbNewMandate.PrefToSave = "";
            this.rdbNewMandate.Size = new System.Drawing.Size(88, 17);
            this.rdbNewMandate.TabIndex = 0;
            this.rdbNewMandate.TabStop = true;
            this.rdbNewMandate.Text = "NewMandate";
            this.rdbNewMandate.UseVisualStyleBackColor = true;
            // 
            // rdbCopyMandate
            // 
            this.rdbCopyMandate.AutoSize = true;
            this.rdbCopyMandate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdbCopyMandate.ForeColor = System.Drawing.Color.DimGray;
            this.rdbCopyMandate.Location = new System.Drawing.Point(19, 287);
            this.rdbCopyMandate.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.rdbCopyMandate.MinimumSize = new System.Drawing.Size(15, 15);
            this.rdbCopyMandate.Name = "rdbCopyMandate";
            this.rdbCopyMandate.PrefToSave = "";
            this.rdbCopyMandate.Size = new System.Drawing.Size(90, 17);
            this.rdbCopyMandate.TabIndex = 3;
            this.rdbCopyMandate.TabStop = true;
            this.rdbCopyMandate.Text = "CopyMandate";
            this.rdbCopyMandate.UseVisualStyleBackColor = true;
            // 
            // cmbCopyMandate
            // 
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbCopyMandate.Appearance = appearance3;
            this.cmbCopyMandate.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbCopyMandate.AutoSize = false;
            this.cmbCopyMandate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbCopyMandate.Location = new System.Drawing.Point(181, 306);
            this.cmbCopyMandate.Name = "cmbCopyMandate";
            this.cmbCopyMandate.PrefToSave = "";
            this.cmbCopyMandate.SelectedValue = null;
            this.cmbCopyMandate.Size = new System.Drawing.Size(155, 14);
            this.cmbCopyMandate.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbCopyMandate.TabIndex = 4;
            this.cmbCopyMandate.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCopyMandate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbCopyMandate.ValueMember = "Key";
            // 
            // lblCopyMandate
            // 
            this.lblCopyMandate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCopyMandate.ForeColor = System.Drawing.Color.DimGray;
            this.lblCopyMandate.Image = ((System.Drawing.Image)(resources.GetObject("lblCopyMandate.Image")));
            this.lblCopyMandate.Location = new System.Drawing.Point(61, 306);
            this.lblCopyMandate.Name = "lblCopyMandate";
            this.lblCopyMandate.Size = new System.Drawing.Size(120, 15);
            this.lblCopyMandate.TabIndex = 305;
            this.lblCopyMandate.Text = "Template";
            this.lblCopyMandate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkSynchWithB1Database
            // 
            appearance5.ForeColor = System.Drawing.Color.DimGray;
            this.chkSynchWithB1Database.Appearance = appearance5;
            this.chkSynchWithB1Database.ForeColor = System.Drawing.Color.DimGray;
            this.chkSynchWithB1Database.Location = new System.Drawing.Point(19, 381);
            this.chkSynchWithB1Database.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.chkSynchWithB1Database.Name = "chkSynchWithB1Database";
            this.chkSynchWithB1Database.PrefToSave = "";
            this.chkSynchWithB1Database.Size = new System.Drawing.Size(317, 15);
            this.chkSynchWithB1Database.TabIndex = 306;
            this.chkSynchWithB1Database.Text = "SynchWithB1Database";
            this.chkSynchWithB1Database.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.chkSynchWithB1Database.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // FirstSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.chkSynchWithB1Database);
            this.Controls.Add(this.cmbCopyMandate);
            this.Controls.Add(this.lblCopyMandate);
            this.Controls.Add(this.rdbCopyMandate);
            this.Controls.Add(this.rdbNewMandate);
            this.Controls.Add(this.lblSample);
            this.Controls.Add(this.tbxFirstPeriod);
            this.Controls.Add(this.cmbTemplate);
            this.Controls.Add(this.lblFirstPeriod);
            this.Controls.Add(this.lblTemplate);
            this.Name = "FirstSetupControl";
            this.Controls.SetChildIndex(this.lblHeader, 0);
            this.Controls.SetChildIndex(this.lblText, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblTemplate, 0);
            this.Controls.SetChildIndex(this.lblFirstPeriod, 0);
            this.Controls.SetChildIndex(this.cmbTemplate, 0);
            this.Controls.SetChildIndex(this.tbxFirstPeriod, 0);
            this.Controls.SetChildIndex(this.lblSample, 0);
            this.Controls.SetChildIndex(this.rdbNewMandate, 0);
            this.Controls.SetChildIndex(this.rdbCopyMandate, 0);
            this.Controls.SetChildIndex(this.lblCopyMandate, 0);
            this.Controls.SetChildIndex(this.cmbCopyMandate, 0);
            this.Controls.SetChildIndex(this.chkSynchWithB1Database, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tbxFirstPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCopyMandate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
