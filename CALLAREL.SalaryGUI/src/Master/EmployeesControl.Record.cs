#region namespace ...
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using static CALLAREL.Constants.General;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;

using Infragistics.Win.UltraWinGrid;
#endregion

namespace CALLAREL.SalaryGUI.Master
{
	public partial class EmployeesControl : CALLAREL.Library.Controls.CALLARELDataDetailControl
	{

		#region Functions of Context Menu
		private void OpenPicture()
		{
			try
			{
				if (this.fileDialogOpen.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}

				// The file's bytes are re-encoded through Image.Save in the image's own RawFormat,
				// so the stored array is what GDI+ writes, not the file read raw from disk.
				MemoryStream memStream = new MemoryStream();
				System.Drawing.Image image = System.Drawing.Image.FromFile(this.fileDialogOpen.FileName);
				image.Save(memStream, image.RawFormat);	

				boEmployeesLogic.EmployeesImageChange(memStream.ToArray());

				// Refresh Picture
				this.pbxEmployee.Refresh();
				// ReadValue pulls the new bytes from the data source into the picture box; Refresh
				// alone would keep showing the old image.
				this.pbxEmployee.DataBindings[0].ReadValue();
			}
			catch (Exception)
			{
				// Any failure, whether an unreadable file, a format GDI+ cannot decode or an error
				// while storing, ends here with one generic message; nothing is rethrown.
				CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "UnableToStoreTheImage", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				pbxEmployee.Refresh();
			}
		}
		#endregion


		#region Handlers/Actions ...


		#region Handlers ...

		/// <summary>
		/// Locks every subcontrol for previous salary periods first, then re-enables the tax
		/// certificate tab, so that tab stays usable whatever the period.
		/// </summary>
		private void EmployeesControl_Load(object sender, System.EventArgs e)
		{
			// Previous salary periods are read only
			if (!Globals.Mandate.ActualPeriod)
			{
				((CALLARELForm)Globals.ShellWindow).SetAllSubcontrolReadOnly(this.Controls);
			}

			this.tabpageTaxCertificate.Enabled = true;
			// Only direct children of the tab are re-enabled; controls nested inside containers
			// keep the read-only state set above.
			foreach (Control c in this.tabpageTaxCertificate.Controls)
			{
				c.Enabled = true;
			}

			if (Globals.Mandate.ActualPeriod)
			{
				oShellWindow.ToolStripBindingAddNew.Enabled = true;
			}
			else
			{
				// If it is a previously opened salary period we don't allow the 
				// creation of new employees
				cmsDatagrids.Enabled = false;
				oShellWindow.ToolStripBindingAddNew.Enabled = false;
			}

			oAccountsAddBrowser.Text = lblAccountDistribution.Text;
			oCostCenterAddBrowser.Text = lblCostCenterDistribution.Text;

			// Printing not working
			oShellWindow.ToolStripFilePrint.Enabled = false;
			oShellWindow.ToolStripFilePrintPreview.Enabled = false;
			oShellWindow.ToolStripFilePrintPdf.Enabled = false;
			oShellWindow.ToolStripFilePrintExcel.Enabled = false;

			// Show models in DataBrowser		
			cmsItemShowModels.Checked = this.cbxShowModels.Checked;
			// The business logic must be told the initial filter state here, since the click
			// handler is only attached below and does not run for the initial value.
			boEmployeesLogic.EmployeesShowModels(cmsItemShowModels.Checked);
			// Attached in Load, so loading the control a second time would attach the handler
			// twice and one click would toggle the checkbox back.
			cmsItemShowModels.Click += new EventHandler(this.cmsItemShowModels_Click);

			this.tpcTextPanel.Show();
			this.tpcTextPanel.BringToFront();

			// Set to disabled, picture underneath
			this.tbxRelocation.Enabled = false;
			this.tbxIncomesThirdParties.Enabled = false;

			this.oShellWindow.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Toggles the "show models" filter by hand, keeps the checkbox on the page in step and
		/// then restores a current row, because changing the filter can leave the grid without an
		/// active row.
		/// </summary>
		private void cmsItemShowModels_Click(object sender, EventArgs e)
		{
			if (cmsItemShowModels.Checked == true)
			{
				cmsItemShowModels.Checked = false;
			}
			else
			{
				cmsItemShowModels.Checked = true;
			}

			this.cbxShowModels.Checked = cmsItemShowModels.Checked;
			boEmployeesLogic.EmployeesShowModels(cmsItemShowModels.Checked);

			if (ctrDataBrowser.dgridDataGridView.ActiveRow == null)
			{
				try
				{
					// Visible index 0 may be the grid's filter row, which cannot stand for a
					// record, so the first data row is then at index 1.
					if (ctrDataBrowser.dgridDataGridView.Rows.GetRowAtVisibleIndex(0).IsFilterRow == true)
					{
						ctrDataBrowser.dgridDataGridView.Rows.GetRowAtVisibleIndex(1).Activate();
					}
					else
					{
						ctrDataBrowser.dgridDataGridView.Rows.GetRowAtVisibleIndex(0).Activate();
					}
					ctrDataBrowser.dgridDataGridView.ActiveRow.Selected = true;
				}
				catch{}
			}
			else
			{
				// Keeps the binding source pointing at the same record the grid shows after the
				// filter changed.
				oBindingSource.Position = ctrDataBrowser.dgridDataGridView.ActiveRow.Index;
			}
		}

		#endregion

		#region Contextmenue Folder

		/// <summary>
		/// Discards every pending edit of the employee and its dated changes and returns to the
		/// record that was loaded last.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Reset all colors to notRequired
			base.ResetRequiredControls(this.Controls);

			// Cancel Changes, no undo of data available
			oBindingSource.CancelEdit();
			// Both binding sources must be cancelled before DiscardChanges; otherwise pending
			// values still held in the bindings would be written back after the reset.
			oBindingMutation.CancelEdit();
			boEmployeesLogic.DiscardChanges();
			dgridBancs_SetAccountColumn();

			dgridChildren.Update();

			// When the position did not change, setting it again raises no change event, so the
			// grid row is activated by hand to reload it.
			if (oBindingSource.Position == iLastBindingPosition)
			{
				ctrDataBrowser.dgridDataGridView.Rows[iLastBindingPosition].Activate();
			}
			oBindingSource.Position = iLastBindingPosition;

			// Update the filter iteration
			this.ctrDataBrowser.dgridDataGridView.ClearSelection();
			
			try
			{
				// Errors are ignored so that Cancel always completes, even when no employee is
				// current.
				CheckCurrentlyPayed();
			}
			catch{}

			this.tpcTextPanel.TranslationName = strTextTranslationInitial;
			this.tpcTextPanel.TranslateControls();
			this.tpcTextPanel.LoadPicture();
			this.tpcTextPanel.BringToFront();
			base.SendToBack();
			
			this.btnApply.Enabled = false;

		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Validation and saving both happen inside UpdateRecord.
			UpdateRecord();
		}
		#endregion

		#endregion


		#region Procedures ...

		/// <summary>
		/// Creates a new employee and loads the related data.
		/// </summary>
		public override void AddNewElement()
		{
			try
			{
				// Reset all colors to notRequired
				base.ResetRequiredControls(this.Controls);
				// LoadingData stays true while the new record is built so handlers can ignore the
				// intermediate values; it is reset after the try, even when an exception is
				// swallowed.
				this.LoadingData = true;

				// Creates a new record
				base.AddNewElement();
				
				this.BringToFront();

				// Hide AHV-Number as this will be set automatically
				this.lblAHVnumber.Hide();
				this.tbxAHVnumber.Hide();

				// update the filter iteration
				this.ctrDataBrowser.dgridDataGridView.ClearSelection();

				// Mark this emplyoee as "selected" when he has been added
				this.ctrDataBrowser.dgridDataGridView.Rows[0].Selected = true;


				// set partially personalnumber (CompanyInfo for BrireLio)
				if (Globals.ApplicationType == ApplicationType.BrireLio && Globals.Mandate.SychronizeExternalDB == true)
				{
					// With a synchronized external database the personal number starts from a
					// preset value and is not entered freely.
					this.tbxPersonalNumber.Text = _B1DefaultPersonalNumber;
				}

				// Printing not working
				oShellWindow.ToolStripFilePrint.Enabled = false;
				oShellWindow.ToolStripFilePrintPreview.Enabled = false;
				oShellWindow.ToolStripFilePrintPdf.Enabled = false;
				oShellWindow.ToolStripFilePrintExcel.Enabled = false;

				CheckCurrentlyPayed();
			}
			catch {}


			this.LoadingData = false;
		}

		/// <summary>
		/// Update a record
		/// </summary>
		public override void UpdateRecord()
		{
			// Order matters: validation may show dialogs and delete created wages before anything
			// is written; on failure Apply stays enabled so the user can retry.
			this.oShellWindow.Cursor = Cursors.WaitCursor;

			if (!ValidateRecord())
			{
				this.btnApply.Enabled = true;
				this.oShellWindow.Cursor = Cursors.Default;
				return;
			}

			try
			{
				boEmployeesLogic.UpdateRecord(oBindingSource.Position);

				// Printing working again
				oShellWindow.ToolStripFilePrint.Enabled = true;
				oShellWindow.ToolStripFilePrintPreview.Enabled = true;
				oShellWindow.ToolStripFilePrintPdf.Enabled = true;
				oShellWindow.ToolStripFilePrintExcel.Enabled = true;

				// Update all changes
				base.UpdateRecord();
				// The browser sorts the saved employee in by his number: the employee binding
				// follows him there, as his change records do.
				oBindingSource.Position = boEmployeesLogic.EmployeesCurrentPosition;
				// After a save the first dated change becomes current again.
				oBindingMutation.Position = 0;
			}
			catch (CALLARELErrorException eException)
			{
				// Errors and warnings from the save are shown only; the record stays in the edited
				// state and the method goes on to restore the cursor.
				CALLARELMessageBox.Show(eException.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (CALLARELWarningException eWarning)
			{
				CALLARELMessageBox.Show(eWarning.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			// The retire date can only be edited while the current dated change has no end date,
			// and that can change with the save.
			tbxRetireDate.Enabled=boEmployeesLogic.MutationIsToDateEmpty;
			this.oShellWindow.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Validate data before it is saved to the database
		/// </summary>
		public override bool ValidateRecord()
		{
			base.SuspendLayout();
			
			// Reset all colors to notRequired
			base.ResetRequiredControls(this.Controls);
			
			// Reset validation indicator
			bool validateOk = true;
			try
			{
				// Apply changed values to the boObject library
				BindingEndEdit();
				
				//Nothing to save. Do not update it
				if (boEmployeesLogic.HasChanges() == false)
				{
					// The early returns resume the layout before leaving.
					base.ResumeLayout();
					return true;
				}

				// No validation for previous salary periods
				if (Globals.Mandate.ActualPeriod == false)
				{
					base.ResumeLayout();
					return true;
				}

				#region .. AHV ..

                // The old AHV number and the new SV number must not both be filled; the user has
                // to clear the old one.
                if (!this.tbxAHVnumber.Text.Trim().Equals(string.Empty) && !this.tbxSVNumber.Text.Equals(string.Empty))
                {
                    base.ResumeLayout();
                    CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(),
                                                                "PleaseEmptyAHVnumber",
                                                                Globals.Mandate.Language,
                                                                MessageBoxButtons.OKCancel,
                                                                MessageBoxIcon.Warning);
                    this.tabctrlEmployees.SelectedTab = this.tabPageEmployee;
                    this.tbxAHVnumber.Focus();

                    return false;
                }

                // Ask if empty SV-number is ok when leaving the master
                if (this.tbxSVNumber.Text.Trim().Equals(string.Empty))
                {
                    if (CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(),
                                                        "SVnumberWarning",
                                                        Globals.Mandate.Language,
                                                        MessageBoxButtons.OKCancel,
                                                        MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        this.tabctrlEmployees.SelectedTab = this.tabPageEmployee;
                        this.tbxSVNumber.Focus();
                        base.ResumeLayout();

                        return false;
                    }
                }

				// Check for AHV-Number is either empty or has 11 digits (000.0000.0000)
                if ((this.tbxAHVnumber.Text.Trim().Replace(".", "").Length) > 0 && (this.tbxAHVnumber.Text.Trim().Replace(".", "").Length) <
                   11)
                {
                    base.ResumeLayout();
                    CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(),
                                                                "AHVnumberInvalid",
                                                                Globals.Mandate.Language,
                                                                MessageBoxButtons.OK,
                                                                MessageBoxIcon.Error);
                    this.tabctrlEmployees.SelectedTab = this.tabPageEmployee;
                    this.tbxAHVnumber.Focus();
                    
					return false;
				}
				#endregion

				#region .. Set tabPage ..
				//Set General as initial selected tabPage
                int errorTabIndex = this.tabctrlEmployees.SelectedIndex;

                string extraText = String.Empty;
				#endregion

				#region .. Field Validation ..
                ArrayList validationErrors = boEmployeesLogic.ValidateRecord(this.oBindingSource.Position);

                // Check for Error (-Warning)
                validateOk = (validationErrors.Count == 0);

				if (!validateOk)
                {
                    foreach (string validationError in validationErrors)
                    {
                        // Only these four keys carry a message of their own and they all point to
                        // tab 4; other keys only mark fields in red.
                        if (validationError == "ExpenseGuidance52alone" || validationError == "ExpenseGuidance52" || validationError == "LessonsPerWeek" || validationError == "ExpenseRegulation")
                        {
                            extraText = Globals.Translator.TranslateMessage(this.GetType().ToString(), validationError, Globals.Mandate.Language);
                            errorTabIndex = 4;
                        }
                    }
                }

                // Reset Grid colors
                this.dgridAccounts.SetRowsBackColor(this.colorOk);
				int accountsResult = boEmployeesLogic.AccountsValidate();
				// Result 0 means the account distribution is valid; 1 and 2 or 3 pick the message,
				// and any other nonzero value fails with no message.
				switch (accountsResult)
				{
					case 1:
						extraText = Globals.Translator.TranslateMessage(this.GetType().ToString(), "ValidateAccounts1",Globals.Mandate.Language);
						break;
					case 2:
					case 3:
						extraText = Globals.Translator.TranslateMessage(this.GetType().ToString(), "ValidateAccounts2",Globals.Mandate.Language);
						break;
				}

				if (accountsResult != 0)
				{
					// Set validation failure
					errorTabIndex = 3;
					this.dgridAccounts.SetRowsBackColor(this.colorWrong);
					validateOk = false;
				}

				// Reset Grid colors
				this.dgridCostCenter.SetRowsBackColor(this.colorOk);
				int costCenterResult = boEmployeesLogic.CostCenterValidate();
				switch (costCenterResult)
				{
					case 1:
						extraText = Globals.Translator.TranslateMessage(this.GetType().ToString(),"CostCenterValidate1",Globals.Mandate.Language);
						break;
					case 2:
						extraText = Globals.Translator.TranslateMessage(this.GetType().ToString(),"CostCenterValidate2",Globals.Mandate.Language);
						break;
				}

				if (costCenterResult != 0)
				{
					// Set validation failure
					errorTabIndex = 3;
					this.dgridCostCenter.SetRowsBackColor(this.colorWrong);
					validateOk = false;
				}

                // The tabs are checked from the last to the first, so the leftmost tab with a
                // marked field wins.
                if (SetRequiredFields(this.tabpageEmployer.Controls, validationErrors, false))
                {
					errorTabIndex = 2;
				}

                if (SetRequiredFields(this.tabPageDuties.Controls, validationErrors, false))
                {
					errorTabIndex = 1;
				}


                if (SetRequiredFields(this.tabPageEmployee.Controls, validationErrors, false))
				{
					errorTabIndex = 0;
				}

				// Reset Grid colors
				this.dgridBancs.SetRowsBackColor(this.colorOk);
				if (boEmployeesLogic.BancsValidate() == false)
				{
					// Set validation failure
					validateOk = false;

					errorTabIndex = 0;
					this.dgridBancs.SetRowsBackColor(this.colorWrong);
				}

                // Reset Grid colors
                this.dgridChildren.SetRowsBackColor(this.colorOk);
				if (boEmployeesLogic.ChildrenValidate() == false)
				{
					this.dgridChildren.SetRowsBackColor(this.colorWrong);
                    extraText = Globals.Translator.TranslateMessage(this.GetType().ToString(),
                                                                       "ChildrenNameMissing",
                                                                       Globals.Mandate.Language);

					// Set validation failure
					validateOk = false;
					errorTabIndex = 0;
				}

				string checkPersonalNumber = boEmployeesLogic.EmployeesCheckPesonalNumber();
				// A non-empty result lists where the personal number is already used and is
				// appended to the message.
				if (checkPersonalNumber != String.Empty)
				{
					this.tbxPersonalNumber.BackColor = this.colorWrong;
					this.tabctrlEmployees.SelectedIndex = 0;
					errorTabIndex = 0;
					extraText = Globals.Translator.TranslateMessage(this.GetType().ToString(),
                                                                       "PersonalNumberAlreadyInUse",
                                                                       Globals.Mandate.Language) + "\n" + checkPersonalNumber;

					// Set validation failure
					validateOk = false;
				}
				#endregion

				#region .. Do not validate further if no success ..
				// Nothing is deleted or registered while any plain field check fails.
				if (!validateOk)
				{
					this.tabctrlEmployees.SelectedIndex = errorTabIndex;

                    if (extraText != String.Empty)
					{
						CALLARELMessageBox.Show(extraText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					// Resume Layout
					base.ResumeLayout();
					return false;
				}
				#endregion

				#region .. Created Wages ..
				// Check if created wages do exist
				if (boEmployeesLogic.CreatedWagesCheckIfMustDelete())
				{
					// Cancel resumes the layout and returns. Confirming deletes the created wages
					// right away, before the dated changes below are checked, so a later failure
					// does not bring them back.
					if(DialogResult.Cancel == CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(),"EmployeeEmptyCreatedWages", Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
					{
						base.ResumeLayout();
						return false;
					}

					// Change the menu the parent to the previous parameters
					oShellWindow.MenuSetProcessingItems(boEmployeesLogic.CreatedWagesDelete());
				}
				#endregion

				#region .. Mutations ..
				try
				{
					// The code decides what has to happen: 0 valid, 1 and 2 date errors, 5 to 8 a
					// new dated change or a reason must be confirmed, anything else fails
					// silently.
					switch (boEmployeesLogic.MutationsValidate())
					{
#region OK
						case 0:	// No date failures, but we have to check the changes rules (this one is called internally)
							
							// Some finishing touches for saving and activating the actual mutation
							oBindingMutation.Position = 0;

							this.tbxEntryDate.BackColor = this.colorOk;
							this.tbxRetireDate.BackColor = this.colorOk;
							break;
#endregion
#region Messege = towards...
						case 1:	// Inconsistent Dates
							this.tbxEntryDate.BackColor = this.colorWrong;
							// The message and focus are set only when no earlier check pointed to
							// a tab at or below index 3.
							if (errorTabIndex > 3 && this.tabctrlEmployees.SelectedIndex != 3)
							{
								this.tbxEntryDate.Focus();
								errorTabIndex = 2;
								extraText = Globals.Translator.TranslateMessage(this.GetType().ToString(), "ValidateMutation1",Globals.Mandate.Language);
							}
							validateOk = false;
							break;
#endregion
#region Messege = back
						case 2:	// End date is defined prior to the last entered date
							this.tbxRetireDate.BackColor = this.colorWrong;
							if (errorTabIndex > 2 && this.tabctrlEmployees.SelectedIndex != 2)
							{
								this.tbxRetireDate.Focus();
								errorTabIndex = 2;
							}
							extraText = String.Empty;
							validateOk = false;
							break;
#endregion
						// Creates the new dated change without asking for a date, using the
						// suggested date and an empty reason.
						case 5:
							// create a new sufix for "obsolete" lines
							if (CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(),"ConfirmReturned",Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
							{
								validateOk = false;
								break;
							}
							else
							{
								try
								{
									boEmployeesLogic.MutationCreateNewSuffix(true, boEmployeesLogic.MutationSuggestDateToRegister(), String.Empty);
									break;
								}
								catch (Exception exceptText)
								{
									extraText = exceptText.Message;
									validateOk = false;
									break;
								}
							}

						case 6:
						{
							// create a new sufix for "obsolete" lines
							EmployeesMessageForm Dial = new EmployeesMessageForm(boEmployeesLogic.MutationSuggestDateToRegister(),boEmployeesLogic.MutationGetMinDateToRegister());
							// The dialog offers the suggested date, with the earliest allowed date
							// as its lower bound, and a reason prefilled from the current code
							// labels; the final false means the start of a new period.
							Dial.Reason =	boEmployeesLogic.MutationSuggestChangeReason(this.lblAHVcode.Text,this.lblALVcode.Text,this.lblUVGcode.Text,this.lblUVGCat.Text,this.lblUVGZcode1.Text,this.lblUVGZcode2.Text,this.lblKTGCode.Text,this.lblBVGcode.Text,this.lblWithHoldTax.Text,this.lblOccupationGrade.Text,this.lblZipCity.Text,this.lblPlaceOfWork.Text,this.lblTaxCanton.Text,false);

							if (Dial.ShowDialog() == DialogResult.Cancel)
							{
								validateOk = false;
							}
							else
							{
								try
								{
									boEmployeesLogic.MutationCreateNewSuffix(false, Dial.SelectedDate, Dial.Reason);
									oBindingMutation.Position = 0;
								}
								catch (Exception exceptText)
								{
									extraText = exceptText.Message;
									validateOk = false;
								}
							}
							// Disposed by hand because ShowDialog does not dispose the form.
							Dial.Dispose();
							break;
						}

						case 7:
						{
							// create a new sufix for "obsolete" lines
							EmployeesMessageForm Dial = new EmployeesMessageForm(boEmployeesLogic.MutationGetLastFromDate(), boEmployeesLogic.MutationGetLastFromDate().AddDays(-1));
							Dial.Reason = boEmployeesLogic.MutationSuggestChangeReason(this.lblAHVcode.Text,this.lblALVcode.Text,this.lblUVGcode.Text,this.lblUVGCat.Text,this.lblUVGZcode1.Text,this.lblUVGZcode2.Text,this.lblKTGCode.Text,this.lblBVGcode.Text,this.lblWithHoldTax.Text,this.lblOccupationGrade.Text,this.lblZipCity.Text,this.lblPlaceOfWork.Text,this.lblTaxCanton.Text,true);
							Dial.DateEnabled = false;
							if (Dial.ShowDialog() == DialogResult.Cancel)
							{
								validateOk = false;
							}
							else
							{
								boEmployeesLogic.MutationSetChangeReason(Dial.Reason);
							}
							Dial.Dispose();
							break;
						}

						case 8:
						{
							// create a new sufix for "obsolete" lines
							EmployeesMessageForm Dial = new EmployeesMessageForm(boEmployeesLogic.MutationSuggestDateToRegister(), boEmployeesLogic.MutationGetMinDateToRegister());

							Dial.Reason =	boEmployeesLogic.MutationSuggestChangeReason(this.lblAHVcode.Text,this.lblALVcode.Text,this.lblUVGcode.Text,this.lblUVGCat.Text,this.lblUVGZcode1.Text,this.lblUVGZcode2.Text,this.lblKTGCode.Text,this.lblBVGcode.Text,this.lblWithHoldTax.Text,this.lblOccupationGrade.Text,this.lblZipCity.Text,this.lblPlaceOfWork.Text,this.lblTaxCanton.Text,false);
							Dial.DateEnabled = false;

							if (Dial.ShowDialog() == DialogResult.Cancel)
							{
								validateOk = false;
							}
							else
							{
								try
								{
									// Same as case 6 but with a fixed date; the extra true is
									// passed through to MutationCreateNewSuffix.
									boEmployeesLogic.MutationCreateNewSuffix(false, Dial.SelectedDate, Dial.Reason, true);
									oBindingMutation.Position = 0;
								}
								catch (Exception exceptText)
								{
									extraText = exceptText.Message;
									validateOk = false;
								}
							}
							Dial.Dispose();
							break;
						}

						default:
							extraText = String.Empty;
							validateOk = false;
							break;
					}
				}

				catch (Exception e)
				{
					// An exception here provides the message and marks the validation as failed.
					extraText = e.Message;
					validateOk = false;
				}
				#endregion

				// Show Message if Validate has failed
				if (extraText != String.Empty || !validateOk)
				{
					this.tabctrlEmployees.SelectedIndex = errorTabIndex;

					if (extraText != String.Empty)
					{
						CALLARELMessageBox.Show(extraText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
			#region .. catch...

			catch (System.Data.ConstraintException eConstraintException)
			{
				CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "ValueAlreadyExists",Globals.Mandate.Language) + eConstraintException.Message,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				validateOk = false;
			}
			catch (System.Data.NoNullAllowedException eNoNullAllowedException)
			{
				string errorText = Globals.Translator.TranslateMessage(this.GetType().ToString(), "EnterRequiredValue",Globals.Mandate.Language);

				// The data entries of the exception are appended as key and value lines to name
				// the missing values.
				foreach (DictionaryEntry entry in eNoNullAllowedException.Data)
				{
					errorText += "\n" + entry.Key.ToString() + " " + entry.Value.ToString();
				}

				CALLARELMessageBox.Show(errorText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				validateOk = false;
			}
			catch (Exception)
			{             
				CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "CouldNotValidate", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				validateOk = false;
			}
			#endregion

			base.ResumeLayout();
			return validateOk;
		}

		/// <summary>
		/// Tries to end the edit on data bound layout controls.
		/// </summary>
		public override void BindingEndEdit()
		{
			oBindingSource.EndEdit();
			oBindingMutation.EndEdit();
			dgridAccounts.UpdateData();
			dgridBancs.UpdateData();
			dgridChildren.UpdateData();
			dgridCostCenter.UpdateData();
			dgridEvents.UpdateData();
		}

		/// <summary>
		/// Sets the focus on the right field
		/// </summary>
		public override void SetFocusOnFirstControl()
		{
			this.tabctrlEmployees.SelectedIndex = 0;
			this.tbxPersonalNumber.Focus();
		}

		/// <summary>
		/// Populate the GUI controls with the values from the businessObject
		/// </summary>
		public override void LoadRecord()
		{
			//Reset Color
			base.ResetRequiredControls(this.Controls);

			//To save time update the dataset only one time after the binding is complete
			this.ctrDataBrowser.dgridDataGridView.BeforeSelectChange -= new BeforeSelectChangeEventHandler(this.dgridDataGridView_BeforeSelectChange);

			// Save the actual position for eventual resets
			iLastBindingPosition = oBindingSource.Position;


			#region .. Clear Child Selection ..
			try
			{
				this.dgridChildren.ClearSelection();
				this.dgridAccounts.ClearSelection();
				this.dgridCostCenter.ClearSelection();
				this.dgridEvents.ClearSelection();			
			}
			catch(Exception)
			{}

			#endregion

			#region .. AHV-Number ..
			// Hide AHV-Number when empty
			if (this.tbxAHVnumber.Text.Trim().Equals(string.Empty))
			{
				this.lblAHVnumber.Hide();
				this.tbxAHVnumber.Hide();
			}
			else
			{
				this.lblAHVnumber.Show();
				this.tbxAHVnumber.Show();
			}
			#endregion
            
			// Enable the changes in the retire date only when mutation tells
			this.tbxRetireDate.Enabled = boEmployeesLogic.MutationIsToDateEmpty;

			// disable Personalnumber (connected with external database BrireLioDB)
			if (Globals.ApplicationType == ApplicationType.BrireLio && Globals.Mandate.SychronizeExternalDB == true)
			{
				this.tbxPersonalNumber.Enabled = false;
			}

			// Define ENABLED for EntryDate and all fields that can be modified. After a registration it has not to be changed anymore
			CheckCurrentlyPayed();
			
			dgridBancs_SetAccountColumn();

			//Update Dataset only one time. 
			this.ctrDataBrowser.dgridDataGridView.BeforeSelectChange += new BeforeSelectChangeEventHandler(this.dgridDataGridView_BeforeSelectChange);

		}
		#endregion

		private void CheckCurrentlyPayed()
		{
			// Mark the box that the user is inactive
			if (boEmployeesLogic.EmployeesCurrentlyPayed)
			{
				this.lblInactive.Visible = false;
			}
			else
			{
				this.lblInactive.Visible = true;
			}

			// Lock the change of the model if some values are available in created wages
			if (boEmployeesLogic.EmployeesHasEntries)
			{
				this.cbxModel.Enabled=false;
			}
			else
			{
				this.cbxModel.Enabled = true;
			}

			// Enable all further editing with exception of the selected fields when actual period. Open salary periods should not be editable
			if (Globals.Mandate.ActualPeriod != false)
			{
				foreach(CALLARELTabPage sourceTabPage in this.tabctrlEmployees.TabPages)
				{
					// Don't enable tabPage tabpageTaxCertificate
					if (sourceTabPage != tabpageTaxCertificate)
					{
						foreach(Control sourceControl in sourceTabPage.Controls)
						{
							// Control if employee is currently payed or not (view or not field = tbxEntryDate)
							if (boEmployeesLogic.EmployeesCurrentlyPayed && (sourceControl == this.cbxModel || sourceControl == this.cmbALVcode || sourceControl == this.tbxRetireDate || sourceControl == this.tbxEntryDate))
							{
								continue;
							}

							// Empty Personalnumner only when local running
							if (Globals.ApplicationType == ApplicationType.BrireLio && Globals.Mandate.SychronizeExternalDB == true)
							{
								if (sourceControl == this.tbxPersonalNumber)
								{
									continue;
								}
							}
							
							// else set all to enabled for modification
							sourceControl.Enabled = boEmployeesLogic.EmployeesCurrentlyPayed;
						}
					}
				}
			}

			// EntryDate alwas true if Payed is true
			if (boEmployeesLogic.EmployeesCurrentlyPayed)
			{
				this.tbxEntryDate.Enabled = true;

				// KTG and UVGZ Code are only enabled when allowed
				this.cmbKTGcode.Enabled=boEmployeesLogic.AllowKTG;
				this.cmbUVGZcode1.Enabled=boEmployeesLogic.AllowUVGZ;
				this.cmbUVGZcode2.Enabled=boEmployeesLogic.AllowUVGZ;
			}
			else
			{
				if (boEmployeesLogic.EmployeesHasCompletelyRetired)
				{
					this.tbxEntryDate.Enabled = true;
				}
				else
				{
					this.tbxEntryDate.Enabled = false;
				}
			}
		}
	}
}
