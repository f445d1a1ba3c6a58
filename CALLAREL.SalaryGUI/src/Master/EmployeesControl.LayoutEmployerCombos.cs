/*
 * Sets the Employer tab page and its input, label and dropdown controls' positions, fonts, formats
 * and disabled colors.
 */
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;


using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.SalaryLogic;
using CALLAREL.Brirelio;

namespace CALLAREL.SalaryGUI.Master
{
	public partial class EmployeesControl : CALLAREL.Library.Controls.CALLARELDataDetailControl
	{
		/// <summary>
		/// Ends by adding 108 unnamed bands to cmbDepartment: three plain, then 105 with
		/// control-colored, dark-bordered headers.
		/// </summary>
		private void InitializeComponentPart4()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesControl));
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();

            this.tabpageEmployer.Controls.Add(this.dgridEvents);
		    this.tabpageEmployer.Location = new System.Drawing.Point(4, 22);
		    this.tabpageEmployer.Name = "tabpageEmployer";
		    this.tabpageEmployer.Padding = new System.Windows.Forms.Padding(3);
		    this.tabpageEmployer.Size = new System.Drawing.Size(577, 360);
		    this.tabpageEmployer.TabIndex = 2;
		    this.tabpageEmployer.Text = "Employer";
		    this.tabpageEmployer.UseVisualStyleBackColor = true;
            // 
            // tbxWorkplaceZip
            // 
            appearance177.BackColor = System.Drawing.Color.White;
            appearance177.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance177.TextHAlignAsString = "Left";
            this.tbxWorkplaceZip.Appearance = appearance177;
            this.tbxWorkplaceZip.AutoSize = false;
            this.tbxWorkplaceZip.BackColor = System.Drawing.Color.White;
            this.tbxWorkplaceZip.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxWorkplaceZip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxWorkplaceZip.Location = new System.Drawing.Point(125, 60);
            this.tbxWorkplaceZip.Margin = new System.Windows.Forms.Padding(1);
            this.tbxWorkplaceZip.MaxLength = 16;
            this.tbxWorkplaceZip.Name = "tbxWorkplaceZip";
            this.tbxWorkplaceZip.PrefToSave = "";
            this.tbxWorkplaceZip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxWorkplaceZip.Size = new System.Drawing.Size(40, 14);
            this.tbxWorkplaceZip.TabIndex = 7;
            this.tbxWorkplaceZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxWorkplaceZip.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxLessonsPerWeek
            // 
            this.tbxLessonsPerWeek.BackColor = System.Drawing.Color.White;
            this.tbxLessonsPerWeek.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxLessonsPerWeek.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxLessonsPerWeek.format = "N0";
            this.tbxLessonsPerWeek.Location = new System.Drawing.Point(125, 129);
            this.tbxLessonsPerWeek.Margin = new System.Windows.Forms.Padding(1);
            this.tbxLessonsPerWeek.Name = "tbxLessonsPerWeek";
            this.tbxLessonsPerWeek.PrefToSave = "";
            this.tbxLessonsPerWeek.Size = new System.Drawing.Size(65, 14);
            this.tbxLessonsPerWeek.TabIndex = 17;
            this.tbxLessonsPerWeek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLessonsPerWeek
            // 
            this.lblLessonsPerWeek.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLessonsPerWeek.ForeColor = System.Drawing.Color.DimGray;
            this.lblLessonsPerWeek.Image = ((System.Drawing.Image)(resources.GetObject("lblLessonsPerWeek.Image")));
            this.lblLessonsPerWeek.Location = new System.Drawing.Point(5, 130);
            this.lblLessonsPerWeek.Name = "lblLessonsPerWeek";
            this.lblLessonsPerWeek.Size = new System.Drawing.Size(120, 14);
            this.lblLessonsPerWeek.TabIndex = 16;
            this.lblLessonsPerWeek.Text = "LessonsPerWeek";
            this.lblLessonsPerWeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxHoursPerWeek
            // 
            this.tbxHoursPerWeek.BackColor = System.Drawing.Color.White;
            this.tbxHoursPerWeek.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxHoursPerWeek.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxHoursPerWeek.format = "N2";
            this.tbxHoursPerWeek.Location = new System.Drawing.Point(125, 114);
            this.tbxHoursPerWeek.Margin = new System.Windows.Forms.Padding(1);
            this.tbxHoursPerWeek.Name = "tbxHoursPerWeek";
            this.tbxHoursPerWeek.PrefToSave = "";
            this.tbxHoursPerWeek.Size = new System.Drawing.Size(65, 14);
            this.tbxHoursPerWeek.TabIndex = 15;
            this.tbxHoursPerWeek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHoursPerWeek
            // 
            this.lblHoursPerWeek.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblHoursPerWeek.ForeColor = System.Drawing.Color.DimGray;
            this.lblHoursPerWeek.Image = ((System.Drawing.Image)(resources.GetObject("lblHoursPerWeek.Image")));
            this.lblHoursPerWeek.Location = new System.Drawing.Point(5, 115);
            this.lblHoursPerWeek.Name = "lblHoursPerWeek";
            this.lblHoursPerWeek.Size = new System.Drawing.Size(120, 14);
            this.lblHoursPerWeek.TabIndex = 14;
            this.lblHoursPerWeek.Text = "Hours Per Week";
            this.lblHoursPerWeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbProfessionalPosition
            // 
            appearance178.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbProfessionalPosition.Appearance = appearance178;
            this.cmbProfessionalPosition.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbProfessionalPosition.AutoSize = false;
            this.cmbProfessionalPosition.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance179.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance179.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbProfessionalPosition.ButtonAppearance = appearance179;
            this.cmbProfessionalPosition.Location = new System.Drawing.Point(415, 60);
            this.cmbProfessionalPosition.Name = "cmbProfessionalPosition";
            this.cmbProfessionalPosition.PrefToSave = "";
            this.cmbProfessionalPosition.SelectedValue = null;
            this.cmbProfessionalPosition.Size = new System.Drawing.Size(155, 14);
            this.cmbProfessionalPosition.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbProfessionalPosition.TabIndex = 24;
            this.cmbProfessionalPosition.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbProfessionalPosition.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbProfessionalPosition.ValueMember = "Key";
            // 
            // lblProfessionalPosition
            // 
            this.lblProfessionalPosition.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblProfessionalPosition.ForeColor = System.Drawing.Color.DimGray;
            this.lblProfessionalPosition.Image = ((System.Drawing.Image)(resources.GetObject("lblProfessionalPosition.Image")));
            this.lblProfessionalPosition.Location = new System.Drawing.Point(295, 61);
            this.lblProfessionalPosition.Name = "lblProfessionalPosition";
            this.lblProfessionalPosition.Size = new System.Drawing.Size(120, 14);
            this.lblProfessionalPosition.TabIndex = 23;
            this.lblProfessionalPosition.Text = "Professional position";
            this.lblProfessionalPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbActivity
            // 
            appearance180.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbActivity.Appearance = appearance180;
            this.cmbActivity.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbActivity.AutoSize = false;
            this.cmbActivity.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance181.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance181.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbActivity.ButtonAppearance = appearance181;
            this.cmbActivity.Location = new System.Drawing.Point(415, 45);
            this.cmbActivity.Name = "cmbActivity";
            this.cmbActivity.PrefToSave = "";
            this.cmbActivity.SelectedValue = null;
            this.cmbActivity.Size = new System.Drawing.Size(155, 14);
            this.cmbActivity.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbActivity.TabIndex = 22;
            this.cmbActivity.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbActivity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbActivity.ValueMember = "Key";
            // 
            // lblActivity
            // 
            this.lblActivity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblActivity.ForeColor = System.Drawing.Color.DimGray;
            this.lblActivity.Image = ((System.Drawing.Image)(resources.GetObject("lblActivity.Image")));
            this.lblActivity.Location = new System.Drawing.Point(295, 46);
            this.lblActivity.Name = "lblActivity";
            this.lblActivity.Size = new System.Drawing.Size(120, 14);
            this.lblActivity.TabIndex = 21;
            this.lblActivity.Text = "Activity";
            this.lblActivity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDepartment
            // 
            appearance182.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbDepartment.Appearance = appearance182;
            this.cmbDepartment.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbDepartment.AutoSize = false;
            this.cmbDepartment.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance183.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance183.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbDepartment.ButtonAppearance = appearance183;
            this.cmbDepartment.CheckedListSettings.CheckStateMember = "";
            appearance184.BackColor = System.Drawing.SystemColors.Control;
            appearance184.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmbDepartment.DisplayLayout.Appearance = appearance184;
            for (int i = 0; i < 3; i++)
            {
                this.cmbDepartment.DisplayLayout.BandsSerializer.Add(new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1));
            }
            for (int i = 0; i < 105; i++)
            {
                Infragistics.Win.UltraWinGrid.UltraGridBand band = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
                Infragistics.Win.Appearance headerAppearance = new Infragistics.Win.Appearance();
                headerAppearance.BackColor = System.Drawing.SystemColors.Control;
                headerAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                band.Header.Appearance = headerAppearance;
                this.cmbDepartment.DisplayLayout.BandsSerializer.Add(band);
            }
		}

    }

}
