/*
 * Loads and saves the contributions master screen. LoadRecord copies contribution rates, wage
 * limits and ages, six insurance records and eight wage-type bases from boContributionLogic into
 * text boxes and combos, keeping each Insurance object in one text box's Tag. BindingEndEdit goes
 * the other way: it parses the texts back, writes only values that differ, and hands each changed
 * Insurance back through SetInsurance. UpdateRecord drives saving: it runs BindingEndEdit, then
 * ValidateRecord, then the logic object's UpdateRecord and the base class's. LoadRecord must run
 * before BindingEndEdit, because the Tag objects it stores are cast back and written to, and a
 * base of 0 and an empty combo selection stand for each other in both directions.
 */
using System.Windows.Forms;

namespace CALLAREL.SalaryGUI.Master
{
	public partial class ContributionsControl : CALLAREL.Library.Controls.CALLARELDataDetailControl
	{
        /// <summary>
        /// Twin method to LoadControl, to be overridden by each inherting control
        /// </summary>
        public override void LoadRecord()
        {
            // LoadingData stays true for every assignment below and is cleared only after the
            // enable rules at the end have run.
            base.LoadingData = true;

            // Contributions
            tbxAHVPaymentDutyAge.Text = boContributionLogic.Contributions.AHVDutyAge.ToString("N0");
            // N0 shows whole numbers, N4 four decimals for rates and N2 two for amounts, and
            // BindingEndEdit parses these strings back. A rate stored with more places, such as
            // 0.05127, therefore displays as 0.0513, and if left unedited it is written back as
            // 0.0513.
            tbxAHVEmployee.Text = boContributionLogic.Contributions.AHVEmployee.ToString("N4");
            tbxAHVEmployer.Text = boContributionLogic.Contributions.AHVEmployer.ToString("N4");
            tbxAHVFreeAmount.Text = boContributionLogic.Contributions.AHVFreeAmount.ToString("N2");
            tbxAHVPensionAgeMan.Text = boContributionLogic.Contributions.AHVPensionAgeMan.ToString("N0");
            tbxAHVPensionAgeWoman.Text = boContributionLogic.Contributions.AHVPensionAgeWoman.ToString("N0");
            tbxALV1Employee.Text = boContributionLogic.Contributions.ALV1Employee.ToString("N4");
            tbxALV1Employer.Text = boContributionLogic.Contributions.ALV1Employer.ToString("N4");
            tbxALV1MaxWage.Text = boContributionLogic.Contributions.ALV1MaxWage.ToString("N2");
            tbxALV2Employee.Text = boContributionLogic.Contributions.ALV2Employee.ToString("N4");
            tbxALV2Employer.Text = boContributionLogic.Contributions.ALV2Employer.ToString("N4");
            tbxALV2MaxWage.Text = boContributionLogic.Contributions.ALV2MaxWage.ToString("N2");

            // Insurance
            // AHV
            CALLAREL.SalaryLogic.Master.Insurance oInsurance = boContributionLogic.Insurances.GetInsuranceByType("AHV");
            // The Insurance object is kept in the Tag of the AHV ID box. BindingEndEdit casts this
            // Tag back and edits that same object, so this assignment links the screen to the
            // record that gets saved. A null result from GetInsuranceByType would throw on the
            // next line.
            tbxAHVInsuranceID.Tag = oInsurance;
            tbxAHVInsuranceID.Text = oInsurance.InsuranceID;
            tbxAHVCustomerID.Text = oInsurance.CustomerID;

            // SUVA
            oInsurance = boContributionLogic.Insurances.GetInsuranceByType("SUVA");
            // SUVA has no insurance ID box, so its object is tagged on the customer number box.
            // Only the customer ID and the contract ID are shown, and the contract ID goes into
            // the sub number box.
            tbxSUVACustomerID.Tag = oInsurance;
            tbxSUVACustomerID.Text = oInsurance.CustomerID;
            tbxSuvaSubNumber.Text = oInsurance.ContractID;

            // UVG
            oInsurance = boContributionLogic.Insurances.GetInsuranceByType("UVG");
            // UVG, UVGZ, BVG and KTG follow one pattern: the object goes into the insurance ID
            // box's Tag and all eight fields are shown.
            tbxUVGInsuranceID.Tag = oInsurance;
            tbxUVGInsuranceID.Text = oInsurance.InsuranceID;
            tbxUVGCustomerID.Text = oInsurance.CustomerID;
            tbxUVGContractID.Text = oInsurance.ContractID;
            tbxUVGName.Text = oInsurance.CompanyName;
            tbxUVGAddressLine1.Text = oInsurance.AddressLine1;
            tbxUVGAddressLine2.Text = oInsurance.AddressLine2;
            tbxUVGPostalCode.Text = oInsurance.PostalCode;
            tbxUVGCity.Text = oInsurance.City;

            // UVGZ
            oInsurance = boContributionLogic.Insurances.GetInsuranceByType("UVGZ");
            tbxUVGZInsuranceID.Tag = oInsurance;
            tbxUVGZInsuranceID.Text = oInsurance.InsuranceID;
            tbxUVGZCustomerID.Text = oInsurance.CustomerID;
            tbxUVGZContractID.Text = oInsurance.ContractID;
            tbxUVGZName.Text = oInsurance.CompanyName;
            tbxUVGZAddressLine1.Text = oInsurance.AddressLine1;
            tbxUVGZAddressLine2.Text = oInsurance.AddressLine2;
            tbxUVGZPostalCode.Text = oInsurance.PostalCode;
            tbxUVGZCity.Text = oInsurance.City;

            // BVG
            oInsurance = boContributionLogic.Insurances.GetInsuranceByType("BVG");
            tbxBVGInsuranceID.Tag = oInsurance;
            tbxBVGInsuranceID.Text = oInsurance.InsuranceID;
            tbxBVGCusomterID.Text = oInsurance.CustomerID;
            tbxBVGContractID.Text = oInsurance.ContractID;
            tbxBVGInsuranceName.Text = oInsurance.CompanyName;
            tbxBVGAddressLine1.Text = oInsurance.AddressLine1;
            tbxBVGAddressLine2.Text = oInsurance.AddressLine2;
            tbxBVGPostalCode.Text = oInsurance.PostalCode;
            tbxBVGCity.Text = oInsurance.City;

            // KTG
            oInsurance = boContributionLogic.Insurances.GetInsuranceByType("KTG");
            tbxKTGInsuranceID.Tag = oInsurance;
            tbxKTGInsuranceID.Text = oInsurance.InsuranceID;
            tbxKTGCustomerID.Text = oInsurance.CustomerID;
            tbxKTGContractID.Text = oInsurance.ContractID;
            tbxKTGInsuranceName.Text = oInsurance.CompanyName;
            tbxKTGAddressLine1.Text = oInsurance.AddressLine1;
            tbxKTGAddressLine2.Text = oInsurance.AddressLine2;
            tbxKTGPostalCode.Text = oInsurance.PostalCode;
            tbxKTGCity.Text = oInsurance.City;

            // Bases
            if (boContributionLogic.WageTypeBases.AHVBase != 0)
            {
                // A base of 0 means no wage type is chosen, so instead of setting Value to 0 the
                // combo is cleared with SelectedIndex -1, and BindingEndEdit turns -1 back into 0.
                // For example, AHVBase 0 gives an empty combo, while AHVBase 12 selects the entry
                // whose value is 12.
                cmbAHVBase.Value = boContributionLogic.WageTypeBases.AHVBase;
            }
            else
            {
                cmbAHVBase.SelectedIndex = -1;
            }
            // The same 0-to-empty mapping repeats for the remaining seven bases.
            if (boContributionLogic.WageTypeBases.UVGBase != 0)
            {
                cmbUVGBase.Value = boContributionLogic.WageTypeBases.UVGBase;
            }
            else
            {
                cmbUVGBase.SelectedIndex = -1;
            }
            if (boContributionLogic.WageTypeBases.WithHoldBase != 0)
            {
                cmbWithHoldTaxBase.Value = boContributionLogic.WageTypeBases.WithHoldBase;
            }
            else
            {
                cmbWithHoldTaxBase.SelectedIndex = -1;
            }
            if (boContributionLogic.WageTypeBases.Wage13Base != 0)
            {
                cmb13WageBase.Value = boContributionLogic.WageTypeBases.Wage13Base;
            }
            else
            {
                cmb13WageBase.SelectedIndex = -1;
            }
            if (boContributionLogic.WageTypeBases.GrossWagBase != 0)
            {
                cmbGrossWage.Value = boContributionLogic.WageTypeBases.GrossWagBase;
            }
            else
            {
                cmbGrossWage.SelectedIndex = -1;
            }
            if (boContributionLogic.WageTypeBases.UVGZBase != 0)
            {
                cmbUVGZ.Value = boContributionLogic.WageTypeBases.UVGZBase;
            }
            else
            {
                cmbUVGZ.SelectedIndex = -1;
            }
            if (boContributionLogic.WageTypeBases.KTGBase != 0)
            {
                cmbKTG.Value = boContributionLogic.WageTypeBases.KTGBase;
            }
            else
            {
                cmbKTG.SelectedIndex = -1;
            }
            if (boContributionLogic.WageTypeBases.BVGBase != 0)
            {
                cmbBVG.Value = boContributionLogic.WageTypeBases.BVGBase;
            }
            else
            {
                cmbBVG.SelectedIndex = -1;
            }

            // Activate settings that depend to the above 
            this.EnableTabPageControls(true);
            // Enabling every tab page control must come before the SUVA/UVG rules below, which
            // switch some boxes off again; in the reverse order this call would re-enable them.
            // Apply is turned on here but off again at the very end, so a freshly loaded record
            // always leaves Apply disabled.
            btnApply.Enabled = true;
            // SUVA and UVG customer numbers exclude each other. If UVG holds "A1" and SUVA is
            // empty, the SUVA boxes are disabled and UVG stays editable. If both are filled, this
            // check disables SUVA, then the next one disables UVG and clears its text, so neither
            // box is editable. If both are empty, all three boxes stay editable.
            if (tbxUVGCustomerID.Text == string.Empty)
            {
                tbxSUVACustomerID.Enabled = true;
                tbxSuvaSubNumber.Enabled = true;
            }
            else
            {
                tbxSUVACustomerID.Enabled = false;
                tbxSuvaSubNumber.Enabled = false;
            }

            if (tbxSUVACustomerID.Text == string.Empty)
            {
                tbxUVGCustomerID.Enabled = true;
            }
            else
            {
                tbxUVGCustomerID.Enabled = false;
                // Only the box is cleared here, while LoadingData is still true. The stored UVG
                // customer ID changes only if BindingEndEdit later compares this empty text with
                // it.
                tbxUVGCustomerID.Text = string.Empty;
            }

            base.LoadingData = false; 
            // Whichever branches ran above, Apply ends disabled after the loading flag is cleared.
            btnApply.Enabled = false; 
		}

        /// <summary>
        /// Enable or diable all the controls on all the tab pages
        /// </summary>
        /// <param name="oEnable">True = Enable control else disable them</param>
        private void EnableTabPageControls(bool oEnable)
        {
            // Only direct children of each tab page are set. Controls inside a container on a page
            // follow their container's Enabled state rather than being set one by one.
            foreach (TabPage oTab in tabctrlContributions.TabPages)
            {
                foreach (Control oControl in oTab.Controls)
                {
                    oControl.Enabled = oEnable;
                }
            }
        }

		/// <summary>
		/// Update the database with the control values
		/// </summary>
		public override void UpdateRecord()
		{
            // Show the "wait" cursor
            CALLAREL.Library.Globals.ShellWindow.Cursor = Cursors.WaitCursor;

            // Any exception from copying, validating or saving ends the attempt and is shown to
            // the user. The cursor reset after the catch blocks runs on both the success path and
            // the caught-error path.
            try
            {
                // The edited controls are copied into the business objects first, so validation
                // and the save act on the current screen values. Text that does not parse, such as
                // "abc" in a rate box, throws FormatException here and lands in the general catch.
                BindingEndEdit();

                // When validation fails, nothing is saved and this method shows no message of its
                // own.
                if (ValidateRecord())
                {
                    // Save our data
					boContributionLogic.UpdateRecord(oBindingSource.Position);
                    // The logic object saves first, using the binding source's current position,
                    // and then the base class's UpdateRecord runs; neither runs when validation
                    // fails.
                    base.UpdateRecord();
                }
            }
            catch (CALLAREL.Library.Potpourri.CALLARELErrorException e)
            {
                // The library's own error type shows only its message. This catch must stay ahead
                // of the System.Exception one, which would otherwise take these errors, and C#
                // rejects that order anyway.
                CALLAREL.Library.Messages.CALLARELMessageBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception e)
            {
                // Every other exception, including parse and cast failures from BindingEndEdit,
                // gets the detailed error dialog titled for this update.
                new CALLAREL.Library.Messages.ErrorMessageBox(e, "Update contribution Error").ShowDialog();
            }

            // Restore the cusor to it's default
            CALLAREL.Library.Globals.ShellWindow.Cursor = Cursors.Default;
        }

		/// <summary>
		/// Copy all the values from the controls to the database objects
		/// </summary>
		public override void BindingEndEdit()
		{
			// No period is loaded yet (the screen was made while the add-on's window was hidden):
			// the fields hold nothing to copy.
			if (boContributionLogic.Contributions == null)
			{
				return;
			}
			// Contributions
			if (boContributionLogic.Contributions.AHVDutyAge != int.Parse(tbxAHVPaymentDutyAge.Text))
			{
				// Each value is parsed from its text and assigned only when it differs from the
				// stored one. int.Parse with default styles does not accept group separators,
				// while decimal.Parse below does, so grouped text such as "1,000" parses for the
				// decimal fields but not here.
				boContributionLogic.Contributions.AHVDutyAge = int.Parse(tbxAHVPaymentDutyAge.Text);
			}
			// Parsing uses the current culture, as ToString did in LoadRecord, so unedited text
			// round-trips. For example, "0.0525" parses to 0.0525, equals the stored rate and
			// causes no assignment. The pension ages are held as decimal and compared the same
			// way.
			if (decimal.Parse(tbxAHVEmployee.Text) != boContributionLogic.Contributions.AHVEmployee)
			{
				boContributionLogic.Contributions.AHVEmployee = decimal.Parse(tbxAHVEmployee.Text);
			}
			if (decimal.Parse(tbxAHVEmployer.Text) != boContributionLogic.Contributions.AHVEmployer)
			{
				boContributionLogic.Contributions.AHVEmployer = decimal.Parse(tbxAHVEmployer.Text);
			}
			if (decimal.Parse(tbxAHVFreeAmount.Text) != boContributionLogic.Contributions.AHVFreeAmount)
			{
				boContributionLogic.Contributions.AHVFreeAmount = decimal.Parse(tbxAHVFreeAmount.Text);
			}
			if (decimal.Parse(tbxAHVPensionAgeMan.Text) != boContributionLogic.Contributions.AHVPensionAgeMan)
			{
				boContributionLogic.Contributions.AHVPensionAgeMan = decimal.Parse(tbxAHVPensionAgeMan.Text);
			}
			if (decimal.Parse(tbxAHVPensionAgeWoman.Text) != boContributionLogic.Contributions.AHVPensionAgeWoman)
			{
				boContributionLogic.Contributions.AHVPensionAgeWoman = decimal.Parse(tbxAHVPensionAgeWoman.Text);
			}
			if (decimal.Parse(tbxALV1Employee.Text) != boContributionLogic.Contributions.ALV1Employee)
			{
				boContributionLogic.Contributions.ALV1Employee = decimal.Parse(tbxALV1Employee.Text);
			}
			if (decimal.Parse(tbxALV1Employer.Text) != boContributionLogic.Contributions.ALV1Employer)
			{
				boContributionLogic.Contributions.ALV1Employer = decimal.Parse(tbxALV1Employer.Text);
			}
			if (decimal.Parse(tbxALV1MaxWage.Text) != boContributionLogic.Contributions.ALV1MaxWage)
			{
				boContributionLogic.Contributions.ALV1MaxWage = decimal.Parse(tbxALV1MaxWage.Text);
			}
			if (decimal.Parse(tbxALV2Employee.Text) != boContributionLogic.Contributions.ALV2Employee)
			{
				boContributionLogic.Contributions.ALV2Employee = decimal.Parse(tbxALV2Employee.Text);
			}
			if (decimal.Parse(tbxALV2Employer.Text) != boContributionLogic.Contributions.ALV2Employer)
			{
				boContributionLogic.Contributions.ALV2Employer = decimal.Parse(tbxALV2Employer.Text);
			}
			if (decimal.Parse(tbxALV2MaxWage.Text) != boContributionLogic.Contributions.ALV2MaxWage)
			{
				boContributionLogic.Contributions.ALV2MaxWage = decimal.Parse(tbxALV2MaxWage.Text);
			}
							
			// Insurance
			// UVG
            bool lChanged = false;
			// Tag holds the Insurance object that LoadRecord stored; without a prior LoadRecord
			// the cast yields null and the first property read throws. Edits go straight into that
			// object, and lChanged only decides whether SetInsurance is called.
			CALLAREL.SalaryLogic.Master.Insurance oInsurance = (CALLAREL.SalaryLogic.Master.Insurance)tbxUVGInsuranceID.Tag;
			// Comparisons use the raw text but the stored value is trimmed. Text "ABC " against a
			// stored "ABC" therefore counts as a change, stores "ABC" and sets lChanged.
			if (tbxUVGInsuranceID.Text != oInsurance.InsuranceID)
			{
				oInsurance.InsuranceID = tbxUVGInsuranceID.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGCustomerID.Text != oInsurance.CustomerID)
			{
				oInsurance.CustomerID = tbxUVGCustomerID.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGContractID.Text != oInsurance.ContractID)
			{
				oInsurance.ContractID = tbxUVGContractID.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGName.Text != oInsurance.CompanyName)
			{
				oInsurance.CompanyName = tbxUVGName.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGAddressLine1.Text != oInsurance.AddressLine1)
			{
				oInsurance.AddressLine1 = tbxUVGAddressLine1.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGAddressLine2.Text != oInsurance.AddressLine2)
			{
				oInsurance.AddressLine2 = tbxUVGAddressLine2.Text;
				lChanged = true;
			}
			if (tbxUVGPostalCode.Text != oInsurance.PostalCode)
			{
				oInsurance.PostalCode = tbxUVGPostalCode.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGCity.Text != oInsurance.City)
			{
				oInsurance.City = tbxUVGCity.Text.Trim();
				lChanged = true;
			}
			// SetInsurance is called once per insurance, and only when at least one of its fields
			// changed.
			if (lChanged)
			{
				boContributionLogic.Insurances.SetInsurance(oInsurance);
			}

			// UVGZ
			lChanged = false;
			// UVGZ, AHV, BVG and KTG repeat the UVG pattern, each with its own boxes.
			oInsurance = (CALLAREL.SalaryLogic.Master.Insurance)tbxUVGZInsuranceID.Tag;
			if (tbxUVGZInsuranceID.Text != oInsurance.InsuranceID)
			{
				oInsurance.InsuranceID = tbxUVGZInsuranceID.Text;
				lChanged = true;
			}
			if (tbxUVGZCustomerID.Text != oInsurance.CustomerID)
			{
				oInsurance.CustomerID = tbxUVGZCustomerID.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGZContractID.Text != oInsurance.ContractID)
			{
				oInsurance.ContractID = tbxUVGZContractID.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGZName.Text != oInsurance.CompanyName)
			{
				oInsurance.CompanyName = tbxUVGZName.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGZAddressLine1.Text != oInsurance.AddressLine1)
			{
				oInsurance.AddressLine1 = tbxUVGZAddressLine1.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGZAddressLine2.Text != oInsurance.AddressLine2)
			{
				oInsurance.AddressLine2 = tbxUVGZAddressLine2.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGZPostalCode.Text != oInsurance.PostalCode)
			{
				oInsurance.PostalCode = tbxUVGZPostalCode.Text.Trim();
				lChanged = true;
			}
			if (tbxUVGZCity.Text != oInsurance.City)
			{
				oInsurance.City = tbxUVGZCity.Text.Trim();
				lChanged = true;
			}
			if (lChanged)
			{
				boContributionLogic.Insurances.SetInsurance(oInsurance);
			}

			// AHV
			lChanged = false;
			oInsurance = (CALLAREL.SalaryLogic.Master.Insurance)tbxAHVInsuranceID.Tag;
			if (tbxAHVInsuranceID.Text != oInsurance.InsuranceID)
			{
				oInsurance.InsuranceID = tbxAHVInsuranceID.Text.Trim();
				lChanged = true;
			}
			if (tbxAHVCustomerID.Text != oInsurance.CustomerID)
			{
				oInsurance.CustomerID = tbxAHVCustomerID.Text.Trim();
				lChanged = true;
			}
			if (lChanged)
			{
				boContributionLogic.Insurances.SetInsurance(oInsurance);
			}

			// SUVA
			lChanged = false;
			oInsurance = (CALLAREL.SalaryLogic.Master.Insurance)tbxSUVACustomerID.Tag;
            // The masked box reads in IncludeLiterals mode for the customer comparison and returns
            // to Raw right after it. The text read here therefore contains the mask's literal
            // characters, and the "-." checks below apply to this form only.
            tbxSUVACustomerID.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			if (tbxSUVACustomerID.Text != oInsurance.CustomerID)
			{
				// Text "-." counts as an empty entry. When text and stored value differ, text "-."
				// with an empty stored value changes nothing. Text "-." or empty with a stored
				// "123" makes the stored value empty. Any other text is stored as read, literals
				// included.
				if ((tbxSUVACustomerID.Text != "-.") || (oInsurance.CustomerID != string.Empty))
				{
					if (tbxSUVACustomerID.Text != "-." && tbxSUVACustomerID.Text != string.Empty)
					{
						oInsurance.CustomerID = tbxSUVACustomerID.Text;
					}
					else
					{
						oInsurance.CustomerID = string.Empty;
					}
					lChanged = true;
				}
			}
            // From here on the box is back in Raw mode, so the emptiness test on the customer
            // number below reads the raw form.
            tbxSUVACustomerID.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;

			// A sub number is kept only alongside a customer number; with the customer box empty,
			// the contract ID is stored as empty. For example, sub number "5", stored "" and an
			// empty customer box leave the stored value at "", but lChanged is set and
			// SetInsurance runs.
			if (tbxSuvaSubNumber.Text != oInsurance.ContractID)
			{
				if (tbxSUVACustomerID.Text != string.Empty)
				{
					oInsurance.ContractID = tbxSuvaSubNumber.Text;
				}
				else
				{
					oInsurance.ContractID = string.Empty;
				}

				lChanged = true;
			}

			if (lChanged)
			{
				boContributionLogic.Insurances.SetInsurance(oInsurance);
			}

			// BVG
			lChanged = false;
			oInsurance = (CALLAREL.SalaryLogic.Master.Insurance)tbxBVGInsuranceID.Tag;
			if (tbxBVGInsuranceID.Text != oInsurance.InsuranceID)
			{
				oInsurance.InsuranceID = tbxBVGInsuranceID.Text.Trim();
				lChanged = true;
			}
			if (tbxBVGCusomterID.Text != oInsurance.CustomerID)
			{
				oInsurance.CustomerID = tbxBVGCusomterID.Text.Trim();
				lChanged = true;
			}
			if (tbxBVGContractID.Text != oInsurance.ContractID)
			{
				oInsurance.ContractID = tbxBVGContractID.Text.Trim();
				lChanged = true;
			}
			if (tbxBVGInsuranceName.Text != oInsurance.CompanyName)
			{
				oInsurance.CompanyName = tbxBVGInsuranceName.Text.Trim();
				lChanged = true;
			}
			if (tbxBVGAddressLine1.Text != oInsurance.AddressLine1)
			{
				oInsurance.AddressLine1 = tbxBVGAddressLine1.Text.Trim();
				lChanged = true;
			}
			if (tbxBVGAddressLine2.Text != oInsurance.AddressLine2)
			{
				oInsurance.AddressLine2 = tbxBVGAddressLine2.Text.Trim();
				lChanged = true;
			}
			if (tbxBVGPostalCode.Text != oInsurance.PostalCode)
			{
				oInsurance.PostalCode = tbxBVGPostalCode.Text.Trim();
				lChanged = true;
			}
			if (tbxBVGCity.Text != oInsurance.City)
			{
				oInsurance.City = tbxBVGCity.Text.Trim();
				lChanged = true;
			}
			
			if (lChanged)
			{
				boContributionLogic.Insurances.SetInsurance(oInsurance);
			}

			// KTG
			lChanged = false;
			oInsurance = (CALLAREL.SalaryLogic.Master.Insurance)tbxKTGInsuranceID.Tag;
			if (tbxKTGInsuranceID.Text != oInsurance.InsuranceID)
			{
				oInsurance.InsuranceID = tbxKTGInsuranceID.Text.Trim();
				lChanged = true;
			}
			if (tbxKTGCustomerID.Text != oInsurance.CustomerID)
			{
				oInsurance.CustomerID = tbxKTGCustomerID.Text.Trim();
				lChanged = true;
			}
			if (tbxKTGContractID.Text != oInsurance.ContractID)
			{
				oInsurance.ContractID = tbxKTGContractID.Text.Trim();
                lChanged = true;
			}
			if (tbxKTGInsuranceName.Text != oInsurance.CompanyName)
			{
				oInsurance.CompanyName = tbxKTGInsuranceName.Text.Trim();
                lChanged = true;
			}
			if (tbxKTGAddressLine1.Text != oInsurance.AddressLine1)
			{
				oInsurance.AddressLine1 = tbxKTGAddressLine1.Text.Trim();
                lChanged = true;
			}
			if (tbxKTGAddressLine2.Text != oInsurance.AddressLine2)
			{
				oInsurance.AddressLine2 = tbxKTGAddressLine2.Text.Trim();
                lChanged = true;
			}
			if (tbxKTGPostalCode.Text != oInsurance.PostalCode)
			{
				oInsurance.PostalCode = tbxKTGPostalCode.Text.Trim();
                lChanged = true;
			}
			if (tbxKTGCity.Text != oInsurance.City)
			{
				oInsurance.City = tbxKTGCity.Text.Trim();
                lChanged = true;
			}
			if (lChanged)
			{
				boContributionLogic.Insurances.SetInsurance(oInsurance);
			}

			// Base
			if (cmbAHVBase.SelectedIndex == -1)
			{
				// An empty selection maps back to 0, the inverse of LoadRecord, and 0 is written
				// only if the stored base is not already 0.
				if (boContributionLogic.WageTypeBases.AHVBase != 0)
				{
					boContributionLogic.WageTypeBases.AHVBase = 0;
				}
			}
			else
			{
				// Value is unboxed straight to int, so the combo must hold int values; a Value of
				// another type throws InvalidCastException, which UpdateRecord reports as a
				// general error. A selection is written only when it differs from the stored base.
				if ((int)cmbAHVBase.Value != boContributionLogic.WageTypeBases.AHVBase)
				{
					boContributionLogic.WageTypeBases.AHVBase = (int)cmbAHVBase.Value;
				}
			}
			// The same empty-to-0 and unboxing rules repeat for the remaining seven bases.
			if (cmbUVGBase.SelectedIndex == -1)
			{
				if (boContributionLogic.WageTypeBases.UVGBase != 0)
				{
					boContributionLogic.WageTypeBases.UVGBase = 0;
				}
			}
			else
			{
				if ((int)cmbUVGBase.Value != boContributionLogic.WageTypeBases.UVGBase)
				{
					boContributionLogic.WageTypeBases.UVGBase = (int)cmbUVGBase.Value;
				}
			}
			if (cmbWithHoldTaxBase.SelectedIndex == -1)
			{
				if (boContributionLogic.WageTypeBases.WithHoldBase != 0)
				{
					boContributionLogic.WageTypeBases.WithHoldBase = 0;
				}
			}
			else
			{
				if ((int)cmbWithHoldTaxBase.Value != boContributionLogic.WageTypeBases.WithHoldBase)
				{
					boContributionLogic.WageTypeBases.WithHoldBase = (int)cmbWithHoldTaxBase.Value;
				}
			}
			if (cmb13WageBase.SelectedIndex == -1)
			{
				if (boContributionLogic.WageTypeBases.Wage13Base != 0)
				{
					boContributionLogic.WageTypeBases.Wage13Base = 0;
				}
			}
			else
			{
				if ((int)cmb13WageBase.Value != boContributionLogic.WageTypeBases.Wage13Base)
				{
					boContributionLogic.WageTypeBases.Wage13Base = (int)cmb13WageBase.Value;
				}
			}
			if (cmbGrossWage.SelectedIndex == -1)
			{
				if (boContributionLogic.WageTypeBases.GrossWagBase != 0)
				{
					boContributionLogic.WageTypeBases.GrossWagBase = 0;
				}
			}
			else
			{
				if ((int)cmbGrossWage.Value != boContributionLogic.WageTypeBases.GrossWagBase)
				{
					boContributionLogic.WageTypeBases.GrossWagBase = (int)cmbGrossWage.Value;
				}
			}
			if (cmbUVGZ.SelectedIndex == -1)
			{
				if (boContributionLogic.WageTypeBases.UVGZBase != 0)
				{
					boContributionLogic.WageTypeBases.UVGZBase = 0;
				}
			}
			else
			{
				if ((int)cmbUVGZ.Value != boContributionLogic.WageTypeBases.UVGZBase)
				{
					boContributionLogic.WageTypeBases.UVGZBase = (int)cmbUVGZ.Value;
				}
			}
			if (cmbKTG.SelectedIndex == -1)
			{
				if (boContributionLogic.WageTypeBases.KTGBase != 0)
				{
					boContributionLogic.WageTypeBases.KTGBase = 0;
				}
			}
			else
			{
				if ((int)cmbKTG.Value != boContributionLogic.WageTypeBases.KTGBase)
				{
					boContributionLogic.WageTypeBases.KTGBase = (int)cmbKTG.Value;
				}
			}
			if (cmbBVG.SelectedIndex == -1)
			{
				if (boContributionLogic.WageTypeBases.BVGBase != 0)
				{
					boContributionLogic.WageTypeBases.BVGBase = 0;
				}
			}
			else
			{
				if ((int)cmbBVG.Value != boContributionLogic.WageTypeBases.BVGBase)
				{
					boContributionLogic.WageTypeBases.BVGBase = (int)cmbBVG.Value;
				}
			}
            
            // Update multiline grids
            this.dgridBVG.UpdateData();
            // The five grids are updated last, after every single value and insurance has been
            // copied. When Contributions is null, the early return at the top of the method skips
            // them as well.
            this.dgridFAK.UpdateData();
            this.dgridKTG.UpdateData();
            this.dgridUVG.UpdateData();
            this.dgridUVGZ.UpdateData();
		}
	}
}
