/*
 * Finishes the designer layout of the employee detail control: it styles the last labels,
 * checkboxes and Apply/Cancel buttons, adds the top-level controls, then ends initialization and
 * resumes layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Data;


namespace CALLAREL.SalaryGUI.Master
{
    public partial class EmployeesControl : CALLARELDataDetailControl
    {
		#region Designer Generated Code
		/// <summary>
		/// Every field used here must already be constructed, since this only sets properties,
		/// loads button images from resources, and calls EndInit.
		/// </summary>
		private void InitializeComponentPart8()
		{

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesControl));
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            //
            // lblCertificateExpenses
            //
            this.lblCertificateExpenses.Size = new System.Drawing.Size(275, 14);
            this.lblCertificateExpenses.TabIndex = 31;
            this.lblCertificateExpenses.Text = "14. other expenses";
            this.lblCertificateExpenses.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CbxChildrenCheque
            // 
            appearance65.ForeColor = System.Drawing.Color.DimGray;
            this.cbxChildrenCheque.Appearance = appearance65;
            this.cbxChildrenCheque.BackColor = System.Drawing.Color.Transparent;
            this.cbxChildrenCheque.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbxChildrenCheque.ForeColor = System.Drawing.Color.DimGray;
            this.cbxChildrenCheque.Location = new System.Drawing.Point(9, 207);
            this.cbxChildrenCheque.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxChildrenCheque.Name = "cbxChildrenCheque";
            this.cbxChildrenCheque.PrefToSave = "";
            this.cbxChildrenCheque.Size = new System.Drawing.Size(272, 15);
            this.cbxChildrenCheque.TabIndex = 15;
            this.cbxChildrenCheque.Text = "15 Children cheques";
            this.cbxChildrenCheque.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxChildrenCheque.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            //
            // btnApply
            //
            this.btnApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApply.BackgroundImage")));
            this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(427, 398);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 22);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            //
            // lblExpenses
            //
            this.lblExpenses.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblExpenses.ForeColor = System.Drawing.Color.DimGray;
            this.lblExpenses.Location = new System.Drawing.Point(15, 150);
            this.lblExpenses.Name = "lblExpenses";
            this.lblExpenses.Size = new System.Drawing.Size(120, 14);
            this.lblExpenses.TabIndex = 21;
            this.lblExpenses.Text = "Expenses";
            this.lblExpenses.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnCancel
            //
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(513, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // lblPrintSelected
            //
            this.lblPrintSelected.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintSelected.ForeColor = System.Drawing.Color.Black;
            this.lblPrintSelected.Location = new System.Drawing.Point(15, 15);
            this.lblPrintSelected.Name = "lblPrintSelected";
            this.lblPrintSelected.Size = new System.Drawing.Size(385, 25);
            this.lblPrintSelected.TabIndex = 6;
            this.lblPrintSelected.Text = "Print the selected employees";
            this.lblPrintSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblInactive
            //
            this.lblInactive.BackColor = System.Drawing.Color.Transparent;
            this.lblInactive.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInactive.ForeColor = System.Drawing.Color.Black;
            this.lblInactive.Location = new System.Drawing.Point(8, 395);
            this.lblInactive.Name = "lblInactive";
            this.lblInactive.Size = new System.Drawing.Size(349, 25);
            this.lblInactive.TabIndex = 53;
            this.lblInactive.Text = "Inactive";
            this.lblInactive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInactive.Visible = false;
            // 
            // cbxShowModels
            // 
            appearance66.ForeColor = System.Drawing.Color.DimGray;
            this.cbxShowModels.Appearance = appearance66;
            this.cbxShowModels.BackColor = System.Drawing.Color.Transparent;
            this.cbxShowModels.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbxShowModels.Checked = true;
            this.cbxShowModels.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxShowModels.ForeColor = System.Drawing.Color.DimGray;
            this.cbxShowModels.Location = new System.Drawing.Point(163, 402);
            this.cbxShowModels.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxShowModels.Name = "cbxShowModels";
            this.cbxShowModels.PrefToSave = "Checked";
            this.cbxShowModels.Size = new System.Drawing.Size(237, 17);
            this.cbxShowModels.TabIndex = 0;
            this.cbxShowModels.Text = "Show models, this will be hidden";
            this.cbxShowModels.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxShowModels.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cbxShowModels.Visible = false;
            //
            // EmployeesControl
            //
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.cbxShowModels);
			this.Controls.Add(this.lblInactive);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.tabctrlEmployees);
			this.Controls.Add(this.lblPrintSelected);
			this.Name = "EmployeesControl";
            this.tabctrlEmployees.ResumeLayout(false);
            this.tabPageEmployee.ResumeLayout(false);
            this.tabPageEmployee.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridBancs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNationality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTaxCanton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCivilState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBVGnumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCellPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBirthday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAddressLine5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAddressLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAddressLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPersonalNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridChildren)).EndInit();
            this.tabPageDuties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbUVGZcode2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUVGZcode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKTGcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbResidencePermit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbALVcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUVGcat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUVGcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWithHoldCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWithHoldCat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBVGcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAHVcode)).EndInit();
            this.tabpageEmployer.ResumeLayout(false);
            this.tabpageEmployer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxWorkplaceZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProfessionalPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWageForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRequiredCapabilities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEducationLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEmployerNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWorkingCanton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRetireDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxWorkplaceCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEntryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridEvents)).EndInit();
            this.tabPageAccounting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridCostCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridAccounts)).EndInit();
            this.tabpageTaxCertificate.ResumeLayout(false);
            this.tabpageTaxCertificate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCertificateNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCertificateExpenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVeichleRegulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVeichleRegulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxExpenseRegulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpenseRegulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxIncomesThirdParties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxIncomesApproved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIncomesApproved)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

}
