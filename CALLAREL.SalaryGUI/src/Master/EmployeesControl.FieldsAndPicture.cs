/*
 * Binds the employee detail form's editors to two binding sources and wires their validation and
 * context-menu handlers. Fields stored on the employee row go through oBindingSource, and
 * insurance, tax, residence and workplace fields go through oBindingMutation. Zip handlers let
 * boEmployeesLogic look up city and canton, then re-read the bound controls so they show what the
 * logic wrote. Date handlers parse text in de-CH culture and cancel validation on bad input. The
 * picture binding never writes back by itself, so only an explicit WriteValue stores a changed
 * picture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using CALLAREL.SalaryLogic;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;
using CALLAREL.Constants;

namespace CALLAREL.SalaryGUI.Master {
	/// <summary>
	/// The user control for entry and administration of employees 
	/// </summary>
	public partial class EmployeesControl : CALLARELDataDetailControl {
		#region Initialization

		/// <summary>
		/// Adds every combo's Value binding first and assigns the item lists afterwards; formatting
		/// is enabled on each binding, so values go through the binding's format and parse step.
		/// </summary>
		private void Init_ComboBoxes() {
			// set data bindings
			cmbSex.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesSex, true);
			cmbCivilState.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesCivilState, true);
			cmbLanguage.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesLanguage, true);
			// The tax canton follows the mutation's residence canton, which tbxZip_Validated
			// re-reads after a zip lookup.
			cmbTaxCanton.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationResidenceCanton, true);
            cmbNationality.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesNationality, true);
			cmbAHVcode.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationAHVcode, true);
			cmbALVcode.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationALVcode, true);
			cmbBVGcode.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationBVGcode, true);
			cmbKTGcode.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationKTGcode, true);
			cmbUVGcat.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationUVGcategory, true);
			cmbUVGcode.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationUVGcode, true);
			cmbUVGZcode1.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationUVGZcode1, true);
			cmbUVGZcode2.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationUVGZcode2, true);
			cmbWithHoldCat.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationWithholdCategory, true);
			cmbWithHoldCode.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationWithholdCode, true);
            cmbResidencePermit.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesResidencePermit, true);
            cmbDepartment.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesDepartment, true);
            cmbWorkingCanton.DataBindings.Add(VALUE, oBindingMutation, boEmployeesLogic.ColumnMutationWorkingCanton, true);
            cmbActivity.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesActivity, true);
            cmbEducationLevel.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesEducationLevel, true);
            cmbProfessionalPosition.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesProfessionalPosition, true);
            cmbRequiredCapabilities.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesRequiredCapabilities, true);
            cmbWageForm.DataBindings.Add(VALUE, oBindingSource, boEmployeesLogic.ColumnEmployeesWageForm, true);
            
            // set combo box source and member's
            cmbSex.DataSource = SalaryConstants.getSex();
            cmbCivilState.DataSource = SalaryConstants.getCivilState();
            cmbLanguage.DataSource = Languages.getLanguages();
            cmbTaxCanton.DataSource = Cantons.getCantons(true);
            cmbNationality.DataSource = Countries.getCountries();
			// The handler is attached before the list is assigned, but it returns unless the combo
			// has focus, so filling the list or loading a record does not overwrite the ALV code.
			cmbAHVcode.ValueChanged +=new EventHandler(cmbAHVcode_ValueChanged);			
			cmbAHVcode.DataSource = SalaryConstants.getAHVCode();
			// ALV code is read-only for the user; it only changes through cmbAHVcode_ValueChanged
			// or the birthday validation.
			cmbALVcode.Enabled		= false;
			cmbALVcode.BackColor	= General.TextBoxDisabledColor;			
			cmbALVcode.DataSource = SalaryConstants.getALVCode();						
			// For lists from ContributionGetCodes, the display and value members are set before
			// the data source; the UVG category list is the only one of these requested with false
			// as second argument.
			cmbBVGcode.DisplayMember		= DISPLAY;
			cmbBVGcode.ValueMember			= VALUE;
			cmbBVGcode.DataSource = boEmployeesLogic.ContributionGetCodes((int) General.ContributionType.BVG, true);
			cmbKTGcode.DisplayMember		= DISPLAY;
			cmbKTGcode.ValueMember			= VALUE;
			cmbKTGcode.DataSource = boEmployeesLogic.ContributionGetCodes((int) General.ContributionType.KTG, true);			
			cmbUVGcat.DisplayMember			= DISPLAY;
			cmbUVGcat.ValueMember			= VALUE;
			cmbUVGcat.DataSource = boEmployeesLogic.ContributionGetCodes((int) General.ContributionType.UVG, false);		
			cmbUVGcode.DataSource = SalaryConstants.getUVGCode();
			cmbUVGZcode1.DisplayMember = DISPLAY;
			cmbUVGZcode1.ValueMember = VALUE;
            cmbUVGZcode1.DataSource = boEmployeesLogic.ContributionGetCodes((int)General.ContributionType.UVGZ1, true);
			cmbUVGZcode2.DisplayMember = DISPLAY;
			cmbUVGZcode2.ValueMember = VALUE;
            cmbUVGZcode2.DataSource = boEmployeesLogic.ContributionGetCodes((int)General.ContributionType.UVGZ2, true);
			cmbWithHoldCat.DataSource		= SalaryConstants.getWithholdingCat();
			cmbWithHoldCode.DisplayMember = DISPLAY;
			cmbWithHoldCode.ValueMember = VALUE;
			cmbWithHoldCode.DataSource = boEmployeesLogic.ContributionGetCodes((int)General.ContributionType.QST, true);
            cmbResidencePermit.DataSource = SalaryConstants.getStatisticsResidencePermit();

			// Department 
			cmbDepartment.DataSource = boEmployeesLogic.CodeListGetDepartmentsList();
			// Member names come from the logic object, so the department list's column layout is
			// defined there and not here.
			cmbDepartment.ValueMember = boEmployeesLogic.CodeListValueMember;
			cmbDepartment.DisplayMember = boEmployeesLogic.CodeListDisplayMember;
			cmbDepartment.ShowDropDownSingleColumn = true;
			// Null is allowed so that a successful department delete can clear the selection by
			// setting Value to null.
			cmbDepartment.AllowNull = DefaultableBoolean.True;
			// Typing a name that is not in the list adds it as a new department, see
			// cmbDepartment_ItemNotInList.
			cmbDepartment.ItemNotInList += new ItemNotInListEventHandler(cmbDepartment_ItemNotInList);
			// context menu
			CALLARELContextMenuStrip oContextMenuLocal = new CALLARELContextMenuStrip();
			oContextMenuLocal.Items.Add(oContextMenuLocal.cmsItemDelete);			
			cmbDepartment.ContextMenuStrip = oContextMenuLocal;			
			oContextMenuLocal.cmsItemDelete.Click += new EventHandler(DepartmentDelete_Click);
			
            // Statistics
            cmbWorkingCanton.DataSource = Cantons.getCantons(false);
            cmbActivity.DataSource = SalaryConstants.getStatisticsActivity();
            cmbEducationLevel.DataSource = SalaryConstants.getStatisticsEducationLevel();
            cmbProfessionalPosition.DataSource = SalaryConstants.getStatisticsPosition();
            cmbRequiredCapabilities.DataSource = SalaryConstants.getStatisticsRequiredCapabilities();
            cmbWageForm.DataSource = SalaryConstants.getStatisticsWageForm();

			// Always enable, because they will be visible only if BVG is checked
			cmbKTGcode.Enabled = true;
			cmbBVGcode.Enabled = true;
            cmbUVGZcode1.Enabled = true;
            cmbUVGZcode2.Enabled = true;
        }

		/// <summary>
		/// Does nothing when no department is selected. Value is cast straight to int. On success
		/// the selection is cleared; on failure a translated "RemoveFailed" error box is shown and
		/// the selection stays.
		/// </summary>
		private void DepartmentDelete_Click(object sender, EventArgs e) {
			if (cmbDepartment.Value != null) {
				int intDepartmentID = (int)cmbDepartment.Value;
				if (boEmployeesLogic.CodeListRemoveDepartment(intDepartmentID)) {
					cmbDepartment.Value = null;
				} else {
					CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "RemoveFailed", Globals.Mandate.Language,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}				
			}			
		}

		/// <summary>
		/// Reacts only to changes the user makes in the focused combo. The logic maps the new AHV
		/// value to an ALV value; if it throws, the exception is swallowed and ALV keeps its old
		/// value.
		/// </summary>
		private void cmbAHVcode_ValueChanged(object sender, EventArgs e) {
			if (!cmbAHVcode.Focused)
				return;
			try {
				cmbALVcode.SelectedValue = boEmployeesLogic.MutationAHVChanged(cmbAHVcode.SelectedValue);
			} catch {
				return;
			}
		}

		/// <summary>
		/// Empty text is not stored as a department, but the combo is still refreshed. After
		/// adding, pending messages are processed and the text is cleared and set again, so the
		/// combo matches the typed name against its list once more and can find the entry just
		/// added.
		/// </summary>
		private void cmbDepartment_ItemNotInList(object sender, ValidationErrorEventArgs e) {
			if (e.InvalidText != string.Empty) {
				boEmployeesLogic.CodeListAddDepartment(e.InvalidText);
			}
			Application.DoEvents();
			cmbDepartment.Update();
			cmbDepartment.Refresh();
			cmbDepartment.Text = "";
			cmbDepartment.Text = e.InvalidText;
		}

		/// <summary>
		/// Binds text boxes and check boxes the same way: employee columns through oBindingSource
		/// and zip, city, workplace and occupation grade through oBindingMutation. Zip and date
		/// fields get their own Validated or Validating handlers.
		/// </summary>
		private void Init_TextBoxes() {
			// Data bindings
			tbxPersonalNumber.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesPersonalNumber, true);
            cbxCurrentlyPayed.DataBindings.Add(CHECKED, oBindingSource, boEmployeesLogic.ColumnEmployeesCurrentlyPayed, true);
            cbxModel.DataBindings.Add(CHECKED, oBindingSource, boEmployeesLogic.ColumnEmployeesModel, true);
            cbxModel.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(cbxModel_ValidateCheckState);
			tbxTitle.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesTitle, true);
			tbxFirstName.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesFirstName, true);
			tbxLastName.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesLastName, true);
			tbxAddressLine1.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesAddressLine1, true);
			tbxAddressLine2.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesAddressLine2, true);
			// Residence zip and city live on the mutation row, next to the residence canton bound
			// in Init_ComboBoxes.
			tbxZip.DataBindings.Add(TEXT, oBindingMutation, boEmployeesLogic.ColumnMutationResidenceZip, true);
			tbxCity.DataBindings.Add(TEXT, oBindingMutation, boEmployeesLogic.ColumnMutationResidenceCity, true);
			tbxZip.Validated +=new EventHandler(tbxZip_Validated);
			tbxAddressLine5.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesNameAddressLine5, true);
			tbxPhone.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesPhone, true);
			tbxCellPhone.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesCellPhone, true);
			tbxEmail.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesEmail, true);
			// Birthday validation also chooses the AHV and ALV codes, see tbxBirthday_Validating.
			tbxBirthday.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesBirthday, true);
			tbxBirthday.Validating +=new CancelEventHandler(tbxBirthday_Validating);
			tbxAHVnumber.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesAHVNumber, true);
			tbxBVGnumber.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesBVGNumber, true);
			tbxSVNumber.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesSVNNumber, true);
            tbxOrigin.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesOrigin, true);
			cbxSingleParent.DataBindings.Add (CHECKED, oBindingSource, boEmployeesLogic.ColumnEmployeesSingleParent, true);
			tbxCertificateNotes.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesRemarks, true);
			tbxCertificateExpenses.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesExpenses, true);
			cbxFreeTransports.DataBindings.Add(CHECKED, oBindingSource, boEmployeesLogic.ColumnEmployeesFreeTransports, true);
			cbxLunchCheques.DataBindings.Add(CHECKED, oBindingSource, boEmployeesLogic.ColumnEmployeesLunchCheques, true);
			cbxTravelCharges.DataBindings.Add(CHECKED, oBindingSource, boEmployeesLogic.ColumnEmployeesTravelCharges, true);
			tbxEntryDate.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesEntryDate, true);
			tbxEntryDate.Validating +=new CancelEventHandler(tbxEntryDate_Validating);
			tbxRetireDate.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesRetireDate, true);
			tbxRetireDate.DataBindings[0].DataSourceNullValue = DBNull.Value; // from > (empty) > to -> set DB to null
			tbxRetireDate.Validating +=new CancelEventHandler(tbxRetireDate_Validating);
			tbxWorkplaceCity.DataBindings.Add(TEXT, oBindingMutation, boEmployeesLogic.ColumnMutationWorkingCity, true);			
			tbxWorkplaceZip.DataBindings.Add(TEXT, oBindingMutation, boEmployeesLogic.ColumnMutationWorkingZip, true);
			tbxWorkplaceZip.Validated +=new EventHandler(tbxWorkplaceZip_Validated);
            tbxOccupationGrade.DataBindings.Add(TEXT, oBindingMutation, boEmployeesLogic.ColumnMutationOccupationGrade, true);
            tbxOccupationGrade.Validating += new CancelEventHandler(tbxOccupationGrade_Validating);
			tbxEmployerNotes.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesNotes, true);
            cbxTrainee.DataBindings.Add(CHECKED, oBindingSource, boEmployeesLogic.ColumnEmployeesTrainee, true);
            tbxHoursPerWeek.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesHoursPerWeek, true);
            tbxLessonsPerWeek.DataBindings.Add(TEXT, oBindingSource, boEmployeesLogic.ColumnEmployeesLessonsPerWeek, true);            
        }

        /// <summary>
        /// Never cancels; it only resets the background to colorOk, whatever was entered.
        /// </summary>
        private void tbxOccupationGrade_Validating(object sender, CancelEventArgs e) {
            tbxOccupationGrade.BackColor = colorOk;             
        }

        /// <summary>
        /// When the box becomes checked and models are not shown, the show-models toggle is run and
        /// the box is checked again. Then the next model number is filled in and the entry date
        /// becomes the mandate start date, for example 01/01/2024 for a start on 1 January 2024.
        /// Unchecking clears the number, or puts back _B1DefaultPersonalNumber for B1 with external
        /// DB sync.
        /// </summary>
        private void cbxModel_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e) {
            // set personal number if checked
            if (e.NewCheckState == CheckState.Checked) {
                // unset distribute models if personal number is set manually
                if (!cmsItemShowModels.Checked) {
                    cmsItemShowModels_Click(null, null);
                    // Re-checks the box in case the show-models toggle changed it.
                    cbxModel.Checked = true;
                }
                // set next available dummy number
                tbxPersonalNumber.Text = boEmployeesLogic.EmployeesGetNewModelNumber();
                tbxEntryDate.Text = Globals.Mandate.StartDate.ToString("dd/MM/yyyy");
            }
            else {
                tbxPersonalNumber.Text = string.Empty;
                if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.B1 && Globals.Mandate.SychronizeExternalDB) {
                    tbxPersonalNumber.Text = _B1DefaultPersonalNumber;
                }
            }
        }
        /// <summary>
        /// The logic updates the mutation row from the workplace zip; the city and canton bindings
        /// are then re-read to show it. If the logic throws, the zip text is reloaded from the row,
        /// which drops what the user typed.
        /// </summary>
        private void tbxWorkplaceZip_Validated(object sender, EventArgs e) {
            try {
                boEmployeesLogic.MutationWorkingZipEntered(tbxWorkplaceZip.Text);
                tbxWorkplaceCity.DataBindings[0].ReadValue();
                cmbWorkingCanton.DataBindings[0].ReadValue();
            }
            catch {
                //If the entered zip code wasn't found, the workplace zip code default value is set.
                tbxWorkplaceZip.DataBindings[0].ReadValue();
                return;
            }
        }

        /// <summary>
        /// Same rules as cbxModel_ValidateCheckState, but skipped while LoadingData is set, so
        /// loading a record does not hand out a new model number.
        /// </summary>
        private void cbxModel_CheckedChanged(object sender, EventArgs e) {
            if (LoadingData)
                return;

            // set personal number if checked
            if (cbxModel.Checked) {
                // unset distribute models if personal number is set manually
                if (!cmsItemShowModels.Checked) {
                    LoadingData = true;
                    cmsItemShowModels_Click(null, null);
                    cbxModel.Checked = true;
                    LoadingData = false;
                }
                // set next available dummy number
                tbxPersonalNumber.Text = boEmployeesLogic.EmployeesGetNewModelNumber();
                tbxEntryDate.Text = Globals.Mandate.StartDate.ToString("dd/MM/yyyy");
            }
            else {
                tbxPersonalNumber.Text = string.Empty;
                if (Globals.ApplicationType == CALLAREL.Constants.General.ApplicationType.B1 && Globals.Mandate.SychronizeExternalDB) {
                    tbxPersonalNumber.Text = _B1DefaultPersonalNumber;
                }
            }
        }

		/// <summary>
		/// Same pattern as tbxWorkplaceZip_Validated, for the residence zip: city and tax canton
		/// are re-read after the lookup, and an unknown zip reloads the stored zip.
		/// </summary>
		private void tbxZip_Validated(object sender, EventArgs e) {
			try {
				boEmployeesLogic.EmployeesZipEntered(tbxZip.Text);
				tbxCity.DataBindings[0].ReadValue();
				cmbTaxCanton.DataBindings[0].ReadValue();
			} catch {
				//If the entered zip code wasn't found, the residence zip code default value is set.
				tbxZip.DataBindings[0].ReadValue();
				return;
			}
		}

		/// <summary>
		/// An empty text sets the entry date column to null. Other text is parsed as de-CH; a date
		/// that CalculationHelper.DateTimeValidating rejects cancels validation, and text that does
		/// not parse throws and is cancelled in the catch.
		/// </summary>
		private void tbxEntryDate_Validating(object sender, CancelEventArgs e) {
			e.Cancel = false;

			// check date
			try {
				if (tbxEntryDate.Text == string.Empty) {
					boEmployeesLogic.EmployeesSetValueNull(boEmployeesLogic.ColumnEmployeesEntryDate);
				}
				else if (!CalculationHelper.DateTimeValidating(DateTime.Parse(tbxEntryDate.Text, new CultureInfo("de-CH", true)))) {
					e.Cancel = true;
				}

				// set current if not payed yet
				if (!e.Cancel && !boEmployeesLogic.EmployeesCurrentlyPayed) {
					// The typed text is kept, then ReadValue reloads the stored date to compare.
					// Example: stored 01.03.2023, typed 01.04.2023: the texts differ, so the typed
					// text is restored, written to the row, and CurrentlyPayed is set. If the
					// texts match, nothing is written.
					string strCurrentText = tbxEntryDate.Text;
					tbxEntryDate.DataBindings[0].ReadValue();
					if (tbxEntryDate.Text != strCurrentText) {
						tbxEntryDate.Text = strCurrentText;
						tbxEntryDate.DataBindings[0].WriteValue();
						boEmployeesLogic.EmployeesCurrentlyPayed = true;
						CheckCurrentlyPayed();
					}
				}
			} catch {
				e.Cancel = true;
				return;
			}
		}
		
		/// <summary>
		/// An empty text sets the birthday column to null. A date accepted by
		/// CalculationHelper.DateTimeValidating is passed to the logic, which then supplies the
		/// list indexes for the AHV and ALV codes. A rejected or unparsable date cancels
		/// validation.
		/// </summary>
		private void tbxBirthday_Validating(object sender, CancelEventArgs e) {
			e.Cancel = false;

			// check date
			try {
				if (tbxBirthday.Text == string.Empty) {
					boEmployeesLogic.EmployeesSetValueNull(boEmployeesLogic.ColumnEmployeesBirthday);
				}
				else if (CalculationHelper.DateTimeValidating(DateTime.Parse(tbxBirthday.Text, new CultureInfo("de-CH", true)))) {
					boEmployeesLogic.EmployeesBirthdayChanged(DateTime.Parse(tbxBirthday.Text, new CultureInfo("de-CH", true)));
					cmbAHVcode.SelectedIndex = boEmployeesLogic.EmployeesAHVtoSelect;
					cmbALVcode.SelectedIndex = boEmployeesLogic.EmployeesALVtoSelect;
				}
				else {
					e.Cancel = true;
				}
			} catch {
				e.Cancel = true;
				return;
			}
		}
		
		/// <summary>
		/// An empty text first reloads the stored value. If that is blank too, there is nothing to
		/// clear and the method returns. Otherwise the retire date column is set to null through
		/// the logic. Non-empty text is only checked, and an invalid or unparsable date cancels
		/// validation.
		/// </summary>
		private void tbxRetireDate_Validating(object sender, CancelEventArgs e) {
			e.Cancel = false;

			// check date
			try {
				// set as empty if no valid date
				// databinding not set -> set as null
				if (tbxRetireDate.Text == string.Empty) {
					tbxRetireDate.DataBindings[0].ReadValue();
					if (tbxRetireDate.Text.Trim() == string.Empty)
						return;
					boEmployeesLogic.EmployeesSetValueNull(boEmployeesLogic.ColumnEmployeesRetireDate);
				}
				else if (!CalculationHelper.DateTimeValidating(DateTime.Parse(tbxRetireDate.Text, new CultureInfo("de-CH", true)))) {
					e.Cancel = true;
				}
			} catch {
				e.Cancel = true;
				return;
			}
		}
		#endregion

		#region Load picture

		/// <summary>
		/// The Image binding uses DataSourceUpdateMode.Never, so loading a picture into the box
		/// does not change the row; PictureDelete_Click writes back explicitly. The dialog accepts
		/// a single existing bmp, gif or jpg file.
		/// </summary>
		private void Init_Picture() {
			pbxEmployee.DataBindings.Add("Image", oBindingSource, boEmployeesLogic.ColumnEmployeesPicture, true, DataSourceUpdateMode.Never);

			fileDialogOpen.Multiselect = false ;
			fileDialogOpen.CheckFileExists= true;
			fileDialogOpen.Title = Globals.ShellWindow.Text;
			fileDialogOpen.AddExtension = true;
			fileDialogOpen.Filter = "(*.bmp, *.gif, *.jpg)|*.bmp; *.gif; *.jpg";
			fileDialogOpen.FileName = string.Empty;
			lblOpenPicture.LinkClicked +=new LinkLabelLinkClickedEventHandler(lblOpenPicture_LinkClicked);

			// Context menu
			cmsPicture = new CALLARELContextMenuStrip();
			cmsPicture.Name = "cmsPicture";
			cmsPicture.TranslationParentName = this.GetType().ToString();
			cmsPicture.Items.Add(cmsPicture.cmsItemModify);
			cmsPicture.Items.Add(cmsPicture.cmsItemDelete);
			// Modify and the link label both go through OpenPicture.
			cmsPicture.cmsItemModify.Click += new EventHandler(PictureModify_Click);
			cmsPicture.cmsItemDelete.Click += new EventHandler(PictureDelete_Click);
			pbxEmployee.ContextMenuStrip = cmsPicture;
		}

		/// <summary>
		/// Because the binding never updates the source on its own, WriteValue is needed here to
		/// store the cleared picture in the row.
		/// </summary>
		private void PictureDelete_Click(object sender, EventArgs e) {
			pbxEmployee.Image = null;
			pbxEmployee.DataBindings[0].WriteValue();
		}

		private void PictureModify_Click(object sender, EventArgs e) {
			OpenPicture();
		}
		private void lblOpenPicture_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			OpenPicture();
		}
		#endregion
	}
}
