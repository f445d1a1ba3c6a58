/*
 * Edits one bank payment row of an employee in a modal dialog: either a transfer by IBAN or postal
 * account, or a cash payment. The caller passes a DataRow to ShowDialog(DataRow), which binds
 * every field to that row through one BindingSource and opens an edit on it. While the dialog is
 * open, the cash box and the two account fields enable or lock each other's fields, the zip fields
 * fill in their cities, and the method combo proposes an amount. OK runs ApplyChanges, which
 * validates through FirstValidation and adds a new, still detached row through the logic object.
 * OnClosing never destroys the form but only hides it, so one instance is reused for each row; on
 * an unsaved change it asks whether to save or roll the row back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

using CALLAREL.SalaryLogic.Master;

using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.Data.Potpurri;
using CALLAREL.Library.Potpourri;

namespace CALLAREL.SalaryGUI.Master
{
    /// <summary>
    /// EmployeesBancDetail is used to Add/Update banc informations
    /// </summary>
    public class EmployeesBancDetail : CALLARELForm
    {
        // this flag is used to know if we can exit the form without
        // repeatedly ask to save or not
        private bool lCanExitWithoutAsk;

        // this is used to set the datacontext of a combobox
        private const string TEXT  = "Text";
        /// <summary>
        /// The bound property name for the combo boxes.
        /// </summary>
        private const string VALUE = "Value";

        #region Data fields

        // Logic
        private EmployeesLogic boEmployeesLogic;

        /// <summary>
        /// The single binding source between all controls and the row being edited. Its DataSource
        /// is that DataRow, and the DataSource property, Cancel, FirstValidation, ApplyChanges and
        /// OnClosing all read the row back from it, so a row must be bound before any of them runs.
        /// </summary>
        private BindingSource oBindingBancs;
        /// <summary>
        /// The method key last seen for the row, kept as a string. ShowDialog(DataRow) sets it, and
        /// cmbMethod_ValueChanged compares the combo's key with it and updates it.
        /// </summary>
        private string CurrentMethod;

        // colors constants
        private System.Drawing.Color ColorWrong = CALLAREL.Constants.General.TextBoxErrorColor;
        /// <summary>
        /// ColorWrong marks a field that failed a check in FirstValidation, and ResetRequiredValues
        /// puts ColorOk back.
        /// </summary>
        private System.Drawing.Color ColorOk    = CALLAREL.Constants.General.TextBoxNormalColor;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;

        private CALLARELMaskedTextBox tbxPostalAccount;
        private CALLARELLabel  lblPostalAccount;
        private CALLARELMaskedTextBox tbxIBAN;
        private CALLARELLabelTitle  lblBeneficiaryDetails;
        private CALLARELLabel  lblBeneficiaryName;
        private CALLARELLabel  lblBeneficiaryAddress;
        private CALLARELTextBox tbxBeneficiaryName;
        private CALLARELTextBox tbxBeneficiaryAddress;
        private CALLARELLabel  lblBeneficiaryZipAndCity;
        private CALLARELTextBox tbxBeneficiaryCity;
        private CALLARELTextBox tbxBeneficiaryZip;
        private CALLARELLabelTitle  lblBancDetails;
        private CALLARELTextBox tbxPaymentReference;
        private CALLARELLabelTitle  lblPaymentReference;
        private CALLARELCombobox cmbMethod;
        private CALLARELNumberBox tbxAmount;
        private CALLARELLabel  lblAmount;
        private CALLARELLabel  lblMethod;
        private CALLARELLabel  lblBic;
        private CALLARELTextBox tbxBancCity;
        private CALLARELTextBox tbxBancZip;
        private CALLARELLabel  lblZipAndCity;
        private CALLARELTextBox tbxBancName;
        private CALLARELLabel  lblBancName;
        private CALLARELLabelTitle  lblIban;
        private CALLARELButton btnCancel;
        private CALLARELButton btnOk;
        private CALLARELLabel  lblCash;
        private CALLARELCheckBox cbxCash;
        private CALLARELMaskedTextBox tbxBic;
        private CALLARELLabel lblBeneficiaryCountry;
        private CALLARELLabel lblBeneficiaryStreetAndNumber;
        private CALLARELTextBox tbxBeneficiaryStreet;
        private CALLARELTextBox tbxBeneficiaryBuildingNumber;
        private CALLARELCombobox cmbBeneficiaryCountry;

        #endregion


        #region Constructor/destructor

        /// <summary>
        /// Build a new detail form
        /// </summary>
        public EmployeesBancDetail(EmployeesLogic pLogic)
        {
            // The logic object must be stored before Init_Bancs_Bindings runs, because every
            // binding takes its column name from it.
            boEmployeesLogic = pLogic;

            // The controls must exist before the bindings, masks and handlers below are attached
            // to them.
            InitializeComponent();

            Init_Bancs_Bindings();

            // set title bar
            this.Text = Globals.ShellWindow.Text;

            // set false for real swiss account or another country
            tbxPostalAccount.SetForPostalAccount(true);
            // The amount is shown with four decimals.
            tbxAmount.format = "0.0000";

            // Set the appearance of tbxIBAN
            this.tbxIBAN.InputMask        = ">AA## aaaa aaaa aaaa aaaa aaaa aaaa aaaa aa";
            // Raw data mode stores the IBAN without the mask spaces, while the display shows them.
            this.tbxIBAN.DataMode         = MaskMode.Raw;
            // The display shows the mask's literal spaces, so the IBAN appears in groups of four.
            this.tbxIBAN.DisplayMode      = MaskMode.IncludeBoth;

            // Set the appearance of tbxBic
            this.tbxBic.InputMask   = ">aaaaaaaaaaa";
            // The BIC uses the same split: raw value in the row, mask literals only on screen. The
            // leading > turns the input to upper case.
            this.tbxBic.DataMode    = MaskMode.Raw;
            this.tbxBic.DisplayMode = MaskMode.IncludeBoth;

            #region Event handlers
            
            // Event handlers of the textbox which enable the textbox depended of the data input
            tbxIBAN.TextChanged          += new EventHandler(tbxIBAN_TextChanged);
            // Each account field has its handler attached to both TextChanged and
            // AfterTextChanged, so the handler runs for either event.
            tbxPostalAccount.TextChanged += new EventHandler(tbxPostalAccount_TextChanged);
            tbxIBAN.AfterTextChanged     += new EventHandler(tbxIBAN_TextChanged);
            tbxPostalAccount.AfterTextChanged += new EventHandler(tbxPostalAccount_TextChanged);

            btnOk.Click     += new EventHandler(btnOk_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            this.Load += new EventHandler(EmployeesBancDetail_Load);

            // The after-state event means the handler reads the new Checked value.
            this.cbxCash.AfterCheckStateChanged += new Infragistics.Win.CheckEditor.AfterCheckStateChangedHandler(cbxCash_AfterCheckStateChanged);

            // Validated runs when the zip field is left after its validation, so the city is
            // filled in when the user moves on, not on each keystroke.
            this.tbxBeneficiaryZip.Validated += new EventHandler(tbxBeneficiaryZip_Validated);
            this.tbxBancZip.Validated        += new EventHandler(tbxBancZip_Validated);

            #endregion
        }

        /// <summary>
        /// Fills the beneficiary city from the zip. A new lookup object is built from the
        /// application root path on each call, and whatever GetCityByZip returns replaces the city
        /// text.
        /// </summary>
        private void tbxBeneficiaryZip_Validated(object sender, EventArgs e)
        {
            SwissZip oZip = new SwissZip(Globals.RootPath);
            // The city is overwritten with the lookup result for the trimmed zip each time the zip
            // field is validated.
            this.tbxBeneficiaryCity.Text = oZip.GetCityByZip(this.tbxBeneficiaryZip.Text.Trim());
        }

        private void tbxBancZip_Validated(object sender, EventArgs e)
        {
            SwissZip oZip = new SwissZip(Globals.RootPath);
            // Same as for the beneficiary zip: the bank city follows the bank zip on validation.
            this.tbxBancCity.Text = oZip.GetCityByZip(this.tbxBancZip.Text.Trim());
        }

        /// <summary>
        /// Reached by the Cancel button and by the Escape key, because the form's CancelButton is
        /// btnCancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only a modified row is rolled back. A detached new row is left as it is and simply
            // not added.
            DataRow oRow = (oBindingBancs.DataSource as DataRow);

            if (oRow.RowState == DataRowState.Modified)
            {
                oRow.CancelEdit();
            }

            // Set before Close so that OnClosing hides the form without asking to save.
            lCanExitWithoutAsk = true;
            this.Close();
        }

        /// <summary>
        /// Runs before the form is first displayed. The designer gives the check box the caption
        /// "checkBox1", so the caption is cleared here and only the Cash payment label beside it is
        /// seen.
        /// </summary>
        private void EmployeesBancDetail_Load(object sender, EventArgs e)
        {
            // not very smart ... but
            this.cbxCash.Text = string.Empty;

            // Focus is put on the cash box at load time. OnShown then moves it to an account field
            // when cash is not checked.
            this.cbxCash.Focus();
            if (cbxCash.Checked)
            {
                this.cbxCash.Focus();
            }
        }

        /// <summary>
        /// Runs when the form is shown, after ShowDialog(DataRow) has bound the row. By then the
        /// account handlers have set the enabled states that decide where the caret goes.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (cbxCash.Checked)
            {
                this.cbxCash.Focus();
            }
            else
            {
                // Focus goes to whichever account field is enabled. An IBAN that is present
                // disables the postal account, and the reverse.
                if (tbxIBAN.Enabled)
                {
                    tbxIBAN.Focus();
                    tbxIBAN.SelectAll();
                }
                else
                {
                    tbxPostalAccount.Focus();
                    tbxPostalAccount.SelectAll();
                }
            }
            base.OnShown(e);
        }

        // Cash is used?
        private void cbxCash_AfterCheckStateChanged(object sender, EventArgs e)
        {
            // Update the cash data
            this.cbxCash.UpdateData();

            // Reset the required values and colors
            this.ResetRequiredValues();

            // With cash, the account and bank fields are cleared and locked. WriteValue pushes
            // each cleared value into the row at once, so the row does not keep the old bank data.
            if (cbxCash.Checked)
            {
                // Reset tbxIBAN value and binding when cash check box is checked
                this.tbxIBAN.Text = string.Empty;
                this.tbxIBAN.Enabled = false;
                // Each field has exactly one binding, added in Init_Bancs_Bindings, so
                // DataBindings[0] is the binding to that field's own row column.
                this.tbxIBAN.DataBindings[0].WriteValue();

                // Reset tbxPostalAccount value and binding when cash check box is checked
                this.tbxPostalAccount.Text = string.Empty;
                this.tbxPostalAccount.Enabled = false;
                this.tbxPostalAccount.DataBindings[0].WriteValue();

                // Reset tbxBancCity value and binding when cash check box is checked
                this.tbxBancCity.Text = string.Empty;
                this.tbxBancCity.DataBindings[0].WriteValue();
                this.tbxBancCity.Enabled = false;

                // Set the value and binding from tbxBancName when cash check box is checked
                // The value is Cash
                this.tbxBancName.Text = CALLAREL.Library.Globals.Translator.TranslateMessage(this.GetType().ToString(),"Cash",Globals.Mandate.Language);
                // The translation is looked up under this form's full type name, in the mandate's
                // language.
                this.tbxBancName.DataBindings[0].WriteValue();
                this.tbxBancName.Enabled = false;

                // Reset tbxBancZip value and binding when cash check box is checked
                this.tbxBancZip.Text = string.Empty;
                this.tbxBancZip.DataBindings[0].WriteValue();
                this.tbxBancZip.Enabled = false;

                // Reset tbxBic value and binding when cash check box is checked
                this.tbxBic.Text = string.Empty;
                this.tbxBic.DataBindings[0].WriteValue();
                this.tbxBic.Enabled = false;
            }
            else
            {
                // Set the enabled property  to true because cash check box is uncheck
                this.tbxIBAN.Enabled        = true;
                this.tbxPostalAccount.Enabled = true;
                this.tbxBancCity.Enabled    = true;

                // Reset tbxBancName value and binding when cash check box is unchecked
                this.tbxBancName.Enabled    = true;
                // When cash is unchecked, the cash bank name is cleared from both the field and
                // the row. The IBAN, postal account, zip, city and BIC stay empty until they are
                // typed in again.
                this.tbxBancName.Text = string.Empty;
                this.tbxBancName.DataBindings[0].WriteValue();

                // Enable tbxBancZip when cash check box is unchecked
                this.tbxBancZip.Enabled  = true;

                // Enable tbxBic when cash check box is unchecked
                this.tbxBic.Enabled = true;
            }
        }

        #endregion


        #region CALLAREL.Data.Master.DataSource (get/set)

        /// <summary>
        /// Gives direct access to the bound row. Setting it rebinds every field, but unlike
        /// ShowDialog(DataRow) it does not call BeginEdit, reset the colours or set the cash box.
        /// </summary>
        public DataRow DataSource
            {
                get
                {
                return (oBindingBancs.DataSource as DataRow);
                }
            set
                {
                oBindingBancs.DataSource = value;
                }
            }

        #endregion

        #region Methods

        /// <summary>
        /// Make the form visible
        /// </summary>
        public void ShowDialog(DataRow pRowData)
            {
            const int Shift   = 50;

            this.CenterToScreen();
            // This overrides the centring above and places the dialog 50 pixels right of and below
            // the shell window's top-left corner.
            this.Location = new Point(Globals.ShellWindow.Location.X + Shift, Globals.ShellWindow.Location.Y + Shift);

            // Reset on every opening. The same hidden instance is reused, and the previous close
            // left this flag set to true.
            lCanExitWithoutAsk = false;

            // reset old binding and then reset required values
            oBindingBancs.DataSource = null;
            // Recolouring happens while no row is bound, so red marks left by an earlier failed
            // validation do not carry over to the next row.
            ResetRequiredValues();
            oBindingBancs.DataSource = pRowData;

            // Opens an edit on the row so that Cancel, or answering No to the save prompt, can
            // roll the row back with CancelEdit.
            pRowData.BeginEdit();

            // Set cash check box if the cash is checked
            if ((bool)pRowData[boEmployeesLogic.ColumnBancsCash])
            {
                // Setting Checked runs cbxCash_AfterCheckStateChanged, which locks the bank fields
                // and writes cash values into the row. The cash column is cast straight to bool,
                // so it must hold a boolean and not DBNull.
                this.cbxCash.Checked = true;
            }

            this.Refresh();

            // Remembered so that the ValueChanged handler for the method can ignore a method that
            // has not really changed. The handler listens only while the dialog shows, so the
            // values that the binding pushes in when the dialog opens never reach it; the amount
            // is locked here as the handler locks it for the rest method.
            CurrentMethod = pRowData[boEmployeesLogic.ColumnBancsMethod].ToString();
            tbxAmount.Enabled = CurrentMethod != SalaryConstants.methodRest;
            cmbMethod.ValueChanged += new EventHandler(cmbMethod_ValueChanged);
            // This call blocks until the form is hidden, so the method handler is attached only
            // while the user works in the dialog.
            this.ShowDialog(Globals.ShellWindow);
            // Removing it with a new delegate works, because delegates to the same method on the
            // same instance compare equal.
            cmbMethod.ValueChanged -= new EventHandler(cmbMethod_ValueChanged);
        }

        #region Event handlers

        /// <summary>
        /// Reached by the OK button and by the Enter key, because the form's AcceptButton is btnOk.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
            {
            // ApplyChanges closes the form only when validation passes. A failed OK keeps the
            // dialog open with the failing fields marked.
            ApplyChanges();
            }

        private void cmbMethod_ValueChanged(object sender, EventArgs e)
            {
            // Returns early when the method is unchanged, so an amount that was already stored is
            // not overwritten.
            if (CurrentMethod == cmbMethod.SelectedValue.ToString())
                {
                return;
                }
                // Stored before the amount changes, so a repeated ValueChanged that carries the
                // same key returns early.
                CurrentMethod = cmbMethod.SelectedValue.ToString();

                // The rest method carries no amount of its own, so the amount is forced to 0 and
                // locked.
                if (cmbMethod.Value.Equals(SalaryConstants.methodRest))
                {
                    // decimal.Zero.ToString() gives the text "0", which goes into the bound amount
                    // field.
                    tbxAmount.Text = decimal.Zero.ToString();
                    tbxAmount.Enabled = false;
                }
                else if (cmbMethod.Value.Equals(SalaryConstants.methodPercent))
                    {
                    tbxAmount.Enabled = true;

                    // The new line gets the percentage still left. For example, if 60 is already
                    // used, 40 is proposed. A result of -1 proposes the full 100.
                    decimal percent = boEmployeesLogic.BancsCurrentAmountRepartition();

                    if (percent == -1)
                        {
                        tbxAmount.Text = "100";
                        }
                    else
                        {
                        // No limit is applied to the result. Example: a used total of 120 proposes
                        // -20.
                        tbxAmount.Text = (100 - percent).ToString();
                        }
                    }
                 else
                    {
                    // Any other method is reset to 0 and left open for the user to type the
                    // amount.
                    tbxAmount.Enabled = true;
                    tbxAmount.Text = decimal.Zero.ToString();
                    }
                    // Update and Refresh repaint the number box at once, so the proposed amount
                    // shows right away.
                    tbxAmount.Update();
                    tbxAmount.Refresh();
                }

        /// <summary>
        /// An IBAN and a postal account exclude each other: text in one disables the other. This
        /// handler is wired to both TextChanged and AfterTextChanged. It does nothing while cash is
        /// checked, because cash keeps both fields disabled.
        /// </summary>
        private void tbxPostalAccount_TextChanged(object sender, EventArgs e)
            {
            if (cbxCash.Checked)
                {
                return;
                }

            // Trim makes a field of blanks count as empty. This matters because the masked editors
            // use a space as the prompt character.
            if (tbxPostalAccount.Text.Trim() != string.Empty)
                {
                tbxIBAN.Enabled = false;
                }
            else
                {
                tbxIBAN.Enabled = true;
                }
            }

        /// <summary>
        /// This mirrors the postal account handler. A filled IBAN disables the postal account, and
        /// an empty one enables it again.
        /// </summary>
        private void tbxIBAN_TextChanged(object sender, EventArgs e)
            {
            if (cbxCash.Checked)
                {
                return;
                }

            // The same blank handling as for the postal account applies to the IBAN mask's prompt
            // spaces.
            if (tbxIBAN.Text.Trim() != string.Empty)
                {
                tbxPostalAccount.Enabled = false;
                }
            else
                {
                tbxPostalAccount.Enabled = true;
                }
            }

        /// <summary>
        /// Reset the required values
        /// </summary>
        private void ResetRequiredValues()
            {
            // Only direct children of the form, of exactly these two types and enabled, get their
            // colour reset. Disabled fields keep whatever colour they had.
            foreach (Control oControl in this.Controls)
                {
                // Types are compared exactly, so subclasses and both combo boxes, the country
                // combo included, are not recoloured here.
                if ((oControl.GetType().Equals(typeof(CALLARELTextBox)) ||
                    oControl.GetType().Equals(typeof(CALLARELMaskedTextBox))) && oControl.Enabled)
                    {
                    oControl.BackColor = ColorOk;
                    }
                }
            }

        #endregion
        /// <summary>
        /// Checks the entries before saving. When cash is chosen, nothing is checked. Each failing
        /// field is coloured, and focus ends on the last one that failed.
        /// </summary>
        private bool FirstValidation()
            {
            (oBindingBancs.DataSource as DataRow).EndEdit();
            // With the row's edit ended on the line above, all enabled fields go back to the
            // normal colour, so only the fields that fail this run end up marked.
            ResetRequiredValues();

            // The checks do not stop at the first failure. Each failing field is coloured and
            // given focus in turn, so the last failing field in the order below keeps the focus.
            bool isOk = true;
            // validate the data in first time cause sql raise null error if some values are null or saisi hors autorisation

            if (!this.cbxCash.Checked)
            {
                // check the name integrity
                if (this.tbxBeneficiaryName.Text.Trim() == string.Empty)
                {
                    isOk = false;
                    tbxBeneficiaryName.BackColor = ColorWrong;
                    this.tbxBeneficiaryName.Focus();
                }

                // The zip and the city are checked separately. A zip whose lookup gave no city
                // still fails on the city check.
                if (this.tbxBeneficiaryZip.Text.Trim() == string.Empty)
                {
                    isOk = false;
                    tbxBeneficiaryZip.BackColor = ColorWrong;
                    this.tbxBeneficiaryZip.Focus();
                }

                if (this.tbxBeneficiaryCity.Text.Trim() == string.Empty)
                {
                    isOk = false;
                    this.tbxBeneficiaryCity.BackColor = ColorWrong;
                    this.tbxBeneficiaryCity.Focus();
                }

                // check the beneficiary address
                if (this.tbxBeneficiaryStreet.Text.Trim() == string.Empty && this.tbxBeneficiaryAddress.Text.Trim() == string.Empty)
                {
                    // they are both empty then isOk=false
                    isOk                               = false;
                    // Exactly one of the street and the free address line must be filled. When
                    // both are empty, only the street is marked.
                    this.tbxBeneficiaryStreet.BackColor = ColorWrong;
                    this.tbxBeneficiaryStreet.Focus();
                }
                else if (this.tbxBeneficiaryStreet.Text.Trim() != string.Empty && this.tbxBeneficiaryAddress.Text.Trim() != string.Empty)
                {
                    // they are both filled then isOk=false
                    isOk                                  = false;
                    this.tbxBeneficiaryAddress.BackColor = ColorWrong;
                    this.tbxBeneficiaryAddress.Focus();
                }
                else if (this.tbxBeneficiaryStreet.Text.Trim() != string.Empty && this.tbxBeneficiaryBuildingNumber.Text.Trim() == string.Empty)
                {
                    // tbxBeneficiaryStreet is filled but tbxBeneficiaryBuildingNumber is empty then isOk=false
                    isOk                                        = false;
                    // A street needs a building number, while the free address line has no partner
                    // field. Example: street filled, address empty and number empty fails here.
                    this.tbxBeneficiaryBuildingNumber.BackColor = ColorWrong;
                    this.tbxBeneficiaryBuildingNumber.Focus();
                }
                else if (this.tbxIBAN.Text.Trim() != string.Empty && !this.tbxIBAN.Text.StartsWith("CH", StringComparison.Ordinal) && this.cmbBeneficiaryCountry.Text == string.Empty)
                {
                    // The beneficiery country is empty but it must be contained in SWIFT Code
                    isOk                             = false;
                    // This country check is part of the same else-if chain as the address checks,
                    // so it runs only when the address passed. Example: an IBAN starting with DE
                    // and no country fails, while an IBAN starting with CH needs no country. The
                    // prefix test is ordinal and case-sensitive, and the combo text is not
                    // trimmed.
                    this.cmbBeneficiaryCountry.BackColor = ColorWrong;
                    this.cmbBeneficiaryCountry.Focus();
                }

                // check if the bank name is good
                if (this.tbxBancName.Text.Trim() == string.Empty)
                {
                    isOk = false;
                    this.tbxBancName.BackColor = ColorWrong;
                    this.tbxBancName.Focus();
                }

                // Either an IBAN or a postal account is required. When an IBAN is given, only the
                // IBAN is checked and the postal account is not.
                if (this.tbxIBAN.Text.Trim() == string.Empty && tbxPostalAccount.Text.Trim() == string.Empty)
                {
                    isOk = false;
                    this.tbxIBAN.Focus();
                    // Both account fields are marked, because filling either one would satisfy the
                    // rule.
                    this.tbxIBAN.BackColor           = ColorWrong;
                    this.tbxPostalAccount.BackColor  = ColorWrong;
                }
                else if (this.tbxIBAN.Text.Trim() != string.Empty)      // check the IBAN is Corret
                {
                    if (!CalculationHelper.CheckIBAN(this.tbxIBAN.Text))
                    {
                        isOk = false;
                        this.tbxIBAN.BackColor = ColorWrong;
                        this.tbxIBAN.Focus();
                    }
                }
                else if (this.tbxPostalAccount.Text.Trim() != string.Empty && !CalculationHelper.CheckPostAccount(this.tbxPostalAccount.Text))
                {
                    // The postal account is checked only when the IBAN is empty. CheckPostAccount
                    // decides whether the number is accepted.
                    isOk = false;
                    this.tbxPostalAccount.BackColor = ColorWrong;
                    this.tbxPostalAccount.Focus();
                }
            }

            // With cash checked, this returns true without checking anything, after the edit has
            // been ended and the colours reset.
            return (isOk);
            }

        #region Binding

        /// <summary>
        /// Initialize the binding
        /// </summary>
        private void Init_Bancs_Bindings()
            {
            // Every field uses this one source, so replacing its DataSource in ShowDialog(DataRow)
            // moves all bindings to the new row together.
            oBindingBancs = new BindingSource();

            // The last argument turns formatting on for each binding. The combos bind Value, and
            // their lists are assigned after the binding is added.
            this.cbxCash.DataBindings.Add(new Binding("Checked", oBindingBancs, boEmployeesLogic.ColumnBancsCash, true));
            this.tbxIBAN.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsIBAN, true));
            this.tbxPostalAccount.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsPostaAccount, true));
            this.tbxBancName.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsName, true));
            this.tbxBancZip.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsZip, true));
            this.tbxBancCity.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsCity, true));
            this.tbxBic.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsBic, true));


            this.cmbMethod.DataBindings.Add(new Binding(VALUE, oBindingBancs, boEmployeesLogic.ColumnBancsMethod, true));
            // ValueMember is set to Key in InitializeComponent, so the key of the selected item is
            // what goes into the method column. It is also what is compared with the
            // SalaryConstants method keys.
            this.cmbMethod.DataSource = SalaryConstants.getRepartitionMethods();

            this.tbxAmount.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsAmount, true));
            this.tbxBeneficiaryName.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsBeneficiaryName, true));
            this.tbxBeneficiaryAddress.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsBeneficiaryAddress, true));
            this.tbxBeneficiaryZip.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsBeneficiaryZip, true));
            this.tbxBeneficiaryCity.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsBeneficiaryCity, true));
            this.tbxPaymentReference.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsReference, true));

            this.tbxBeneficiaryStreet.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsBeneficiaryStreet, true));
            this.tbxBeneficiaryBuildingNumber.DataBindings.Add(new Binding(TEXT, oBindingBancs, boEmployeesLogic.ColumnBancsBeneficiaryBuildingNumber, true));

            this.cmbBeneficiaryCountry.DataBindings.Add(new Binding(VALUE, oBindingBancs, boEmployeesLogic.ColumnBancsBeneficiaryCountry, true));
            // The country list is bound the same way, and the selected key goes into the country
            // column.
            this.cmbBeneficiaryCountry.DataSource = Countries.getCountries();
            }

        #endregion

        #region Data handling
        private void ApplyChanges()
            {
            try
                {
                // Pushes pending field values into the row before FirstValidation reads the
                // controls.
                oBindingBancs.EndEdit();

                DataRow oNewRow = oBindingBancs.DataSource as DataRow;


                if (FirstValidation())
                    {
                    // A row that is not yet in a table is added only after it passes validation.
                    // Rows that already exist were edited in place through the binding.
                    if (oNewRow.RowState == DataRowState.Detached)
                        {
                        boEmployeesLogic.BancsAddRow(oNewRow);
                        }

                    // Set before Close so that OnClosing hides the form without asking to save.
                    lCanExitWithoutAsk = true;
                    this.Close();
                    }
                }
            catch (ConstraintException)
                {
                // A ConstraintException from ending the edit or from adding the row shows a
                // translated warning. The dialog stays open so the entry can be corrected.
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "BancsConstraint", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, this);
                }
            }
        #endregion

        protected override void OnClosing(CancelEventArgs e)
            {
            // Closing is always cancelled so the form only hides and the same instance can be
            // reopened through ShowDialog(DataRow). Every path below then ends with the CancelEdit
            // call at the bottom.
            e.Cancel = true;   // do not destroy the window
            DataRow oRow = (oBindingBancs.DataSource as DataRow);

            // A row that is unchanged, or detached (new and not yet added), closes without asking.
            // So does any close started by OK or Cancel, which set lCanExitWithoutAsk first.
            if ((oRow.RowState == DataRowState.Unchanged) || (oRow.RowState == DataRowState.Detached) || lCanExitWithoutAsk)    // first quit !
                {
                this.Hide();
                }
            else
                {
                DialogResult oResult;
                // The prompt text comes from the AskSave key. Any answer other than Yes or No
                // falls to the default case and leaves the form visible.
                oResult = CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "AskSave", Globals.Mandate.Language, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, this);


                switch (oResult)
                    {
                    // yes
                    case DialogResult.Yes:
                        // If validation fails, ApplyChanges leaves the form visible, and the row
                        // is still reset by the CancelEdit below.
                        ApplyChanges();
                        break;
                    // no
                    case DialogResult.No:
                        // rollback the row !
                        if (oRow.RowState == DataRowState.Modified)
                            {
                            oRow.CancelEdit();
                            }
                        // Set so that a further close of this instance does not ask again until
                        // ShowDialog(DataRow) resets the flag.
                        lCanExitWithoutAsk = true;
                        this.Hide();
                        break;
                    default:
                        break;
                    }
                }
            // This runs on every path, including after a save or a rollback, and ends the edit
            // opened by BeginEdit in ShowDialog(DataRow).
            oRow.CancelEdit();
            }

        #endregion

        #region Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            // Only the designer's component container is released here. The base form then
            // releases its own resources.
            if (disposing)
                {
                if (components != null)
                    {
                    components.Dispose();
                    }
                }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. The constructor then applies the masks, the bindings and
        /// the handlers, and replaces the empty amount format set here with four decimals.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesBancDetail));
            this.tbxPostalAccount = new CALLAREL.Library.Controls.CALLARELMaskedTextBox();
            this.lblPostalAccount = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxIBAN = new CALLAREL.Library.Controls.CALLARELMaskedTextBox();
            this.lblBeneficiaryDetails = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.lblBeneficiaryName = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblBeneficiaryAddress = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBeneficiaryName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxBeneficiaryAddress = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblBeneficiaryZipAndCity = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBeneficiaryCity = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxBeneficiaryZip = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblBancDetails = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.tbxPaymentReference = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblPaymentReference = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.cmbMethod = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.tbxAmount = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblAmount = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblMethod = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblBic = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBancCity = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxBancZip = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblZipAndCity = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBancName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblBancName = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblIban = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnOk = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblCash = new CALLAREL.Library.Controls.CALLARELLabel();
            this.cbxCash = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.tbxBic = new CALLAREL.Library.Controls.CALLARELMaskedTextBox();
            this.lblBeneficiaryCountry = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblBeneficiaryStreetAndNumber = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBeneficiaryStreet = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxBeneficiaryBuildingNumber = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.cmbBeneficiaryCountry = new CALLAREL.Library.Controls.CALLARELCombobox();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPaymentReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryBuildingNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBeneficiaryCountry)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxPostalAccount
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxPostalAccount.Appearance = appearance1;
            this.tbxPostalAccount.AutoSize = false;
            this.tbxPostalAccount.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPostalAccount.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.tbxPostalAccount.Location = new System.Drawing.Point(135, 79);
            this.tbxPostalAccount.Margin = new System.Windows.Forms.Padding(1);
            this.tbxPostalAccount.Name = "tbxPostalAccount";
            this.tbxPostalAccount.PrefToSave = "";
            this.tbxPostalAccount.PromptChar = ' ';
            this.tbxPostalAccount.Size = new System.Drawing.Size(75, 14);
            this.tbxPostalAccount.TabIndex = 5;
            this.tbxPostalAccount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbxPostalAccount.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPostalAccount
            // 
            this.lblPostalAccount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPostalAccount.ForeColor = System.Drawing.Color.DimGray;
            this.lblPostalAccount.Location = new System.Drawing.Point(15, 80);
            this.lblPostalAccount.Name = "lblPostalAccount";
            this.lblPostalAccount.Size = new System.Drawing.Size(120, 14);
            this.lblPostalAccount.TabIndex = 4;
            this.lblPostalAccount.Text = "Postal Account";
            this.lblPostalAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxIBAN
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxIBAN.Appearance = appearance2;
            this.tbxIBAN.AutoSize = false;
            this.tbxIBAN.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxIBAN.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.tbxIBAN.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.tbxIBAN.Location = new System.Drawing.Point(18, 54);
            this.tbxIBAN.Margin = new System.Windows.Forms.Padding(1);
            this.tbxIBAN.Name = "tbxIBAN";
            this.tbxIBAN.PrefToSave = "";
            this.tbxIBAN.PromptChar = ' ';
            this.tbxIBAN.Size = new System.Drawing.Size(272, 14);
            this.tbxIBAN.TabIndex = 3;
            this.tbxIBAN.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbxIBAN.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblBeneficiaryDetails
            // 
            this.lblBeneficiaryDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblBeneficiaryDetails.ForeColor = System.Drawing.Color.DimGray;
            this.lblBeneficiaryDetails.Location = new System.Drawing.Point(15, 185);
            this.lblBeneficiaryDetails.Name = "lblBeneficiaryDetails";
            this.lblBeneficiaryDetails.Size = new System.Drawing.Size(275, 14);
            this.lblBeneficiaryDetails.TabIndex = 14;
            this.lblBeneficiaryDetails.Text = "Beneficiary details";
            this.lblBeneficiaryDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBeneficiaryName
            // 
            this.lblBeneficiaryName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBeneficiaryName.ForeColor = System.Drawing.Color.DimGray;
            this.lblBeneficiaryName.Location = new System.Drawing.Point(15, 210);
            this.lblBeneficiaryName.Name = "lblBeneficiaryName";
            this.lblBeneficiaryName.Size = new System.Drawing.Size(120, 14);
            this.lblBeneficiaryName.TabIndex = 15;
            this.lblBeneficiaryName.Text = "Beneficiary Name";
            this.lblBeneficiaryName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBeneficiaryAddress
            // 
            this.lblBeneficiaryAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBeneficiaryAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblBeneficiaryAddress.Location = new System.Drawing.Point(15, 225);
            this.lblBeneficiaryAddress.Name = "lblBeneficiaryAddress";
            this.lblBeneficiaryAddress.Size = new System.Drawing.Size(120, 14);
            this.lblBeneficiaryAddress.TabIndex = 17;
            this.lblBeneficiaryAddress.Text = "Address";
            this.lblBeneficiaryAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxBeneficiaryName
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance3.TextHAlignAsString = "Left";
            this.tbxBeneficiaryName.Appearance = appearance3;
            this.tbxBeneficiaryName.AutoSize = false;
            this.tbxBeneficiaryName.BackColor = System.Drawing.Color.White;
            this.tbxBeneficiaryName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBeneficiaryName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBeneficiaryName.Location = new System.Drawing.Point(135, 209);
            this.tbxBeneficiaryName.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBeneficiaryName.MaxLength = 24;
            this.tbxBeneficiaryName.Name = "tbxBeneficiaryName";
            this.tbxBeneficiaryName.PrefToSave = "";
            this.tbxBeneficiaryName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBeneficiaryName.Size = new System.Drawing.Size(155, 14);
            this.tbxBeneficiaryName.TabIndex = 16;
            this.tbxBeneficiaryName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBeneficiaryName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxBeneficiaryAddress
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance4.TextHAlignAsString = "Left";
            this.tbxBeneficiaryAddress.Appearance = appearance4;
            this.tbxBeneficiaryAddress.AutoSize = false;
            this.tbxBeneficiaryAddress.BackColor = System.Drawing.Color.White;
            this.tbxBeneficiaryAddress.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBeneficiaryAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBeneficiaryAddress.Location = new System.Drawing.Point(135, 224);
            this.tbxBeneficiaryAddress.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBeneficiaryAddress.MaxLength = 24;
            this.tbxBeneficiaryAddress.Name = "tbxBeneficiaryAddress";
            this.tbxBeneficiaryAddress.PrefToSave = "";
            this.tbxBeneficiaryAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBeneficiaryAddress.Size = new System.Drawing.Size(155, 14);
            this.tbxBeneficiaryAddress.TabIndex = 18;
            this.tbxBeneficiaryAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBeneficiaryAddress.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblBeneficiaryZipAndCity
            // 
            this.lblBeneficiaryZipAndCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBeneficiaryZipAndCity.ForeColor = System.Drawing.Color.DimGray;
            this.lblBeneficiaryZipAndCity.Location = new System.Drawing.Point(15, 255);
            this.lblBeneficiaryZipAndCity.Name = "lblBeneficiaryZipAndCity";
            this.lblBeneficiaryZipAndCity.Size = new System.Drawing.Size(120, 14);
            this.lblBeneficiaryZipAndCity.TabIndex = 22;
            this.lblBeneficiaryZipAndCity.Text = "Zip / City";
            this.lblBeneficiaryZipAndCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxBeneficiaryCity
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance5.TextHAlignAsString = "Left";
            this.tbxBeneficiaryCity.Appearance = appearance5;
            this.tbxBeneficiaryCity.AutoSize = false;
            this.tbxBeneficiaryCity.BackColor = System.Drawing.Color.White;
            this.tbxBeneficiaryCity.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBeneficiaryCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBeneficiaryCity.Location = new System.Drawing.Point(178, 254);
            this.tbxBeneficiaryCity.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBeneficiaryCity.MaxLength = 48;
            this.tbxBeneficiaryCity.Name = "tbxBeneficiaryCity";
            this.tbxBeneficiaryCity.PrefToSave = "";
            this.tbxBeneficiaryCity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBeneficiaryCity.Size = new System.Drawing.Size(112, 14);
            this.tbxBeneficiaryCity.TabIndex = 24;
            this.tbxBeneficiaryCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBeneficiaryCity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxBeneficiaryZip
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance6.TextHAlignAsString = "Left";
            this.tbxBeneficiaryZip.Appearance = appearance6;
            this.tbxBeneficiaryZip.AutoSize = false;
            this.tbxBeneficiaryZip.BackColor = System.Drawing.Color.White;
            this.tbxBeneficiaryZip.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBeneficiaryZip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBeneficiaryZip.Location = new System.Drawing.Point(135, 254);
            this.tbxBeneficiaryZip.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBeneficiaryZip.MaxLength = 16;
            this.tbxBeneficiaryZip.Name = "tbxBeneficiaryZip";
            this.tbxBeneficiaryZip.PrefToSave = "";
            this.tbxBeneficiaryZip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBeneficiaryZip.Size = new System.Drawing.Size(40, 14);
            this.tbxBeneficiaryZip.TabIndex = 23;
            this.tbxBeneficiaryZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBeneficiaryZip.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblBancDetails
            // 
            this.lblBancDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblBancDetails.ForeColor = System.Drawing.Color.DimGray;
            this.lblBancDetails.Location = new System.Drawing.Point(15, 105);
            this.lblBancDetails.Name = "lblBancDetails";
            this.lblBancDetails.Size = new System.Drawing.Size(275, 14);
            this.lblBancDetails.TabIndex = 6;
            this.lblBancDetails.Text = "Banc Detail";
            this.lblBancDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxPaymentReference
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance7.TextHAlignAsString = "Left";
            this.tbxPaymentReference.Appearance = appearance7;
            this.tbxPaymentReference.AutoSize = false;
            this.tbxPaymentReference.BackColor = System.Drawing.Color.White;
            this.tbxPaymentReference.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPaymentReference.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxPaymentReference.Location = new System.Drawing.Point(18, 315);
            this.tbxPaymentReference.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxPaymentReference.MaxLength = 256;
            this.tbxPaymentReference.Multiline = true;
            this.tbxPaymentReference.Name = "tbxPaymentReference";
            this.tbxPaymentReference.PrefToSave = "";
            this.tbxPaymentReference.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxPaymentReference.Size = new System.Drawing.Size(272, 29);
            this.tbxPaymentReference.TabIndex = 28;
            this.tbxPaymentReference.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxPaymentReference.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPaymentReference
            // 
            this.lblPaymentReference.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblPaymentReference.ForeColor = System.Drawing.Color.DimGray;
            this.lblPaymentReference.Location = new System.Drawing.Point(15, 300);
            this.lblPaymentReference.Name = "lblPaymentReference";
            this.lblPaymentReference.Size = new System.Drawing.Size(275, 14);
            this.lblPaymentReference.TabIndex = 27;
            this.lblPaymentReference.Text = "Payment Reference";
            this.lblPaymentReference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMethod
            // 
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbMethod.Appearance = appearance8;
            this.cmbMethod.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbMethod.AutoSize = false;
            this.cmbMethod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbMethod.Location = new System.Drawing.Point(135, 359);
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.PrefToSave = "";
            this.cmbMethod.SelectedValue = null;
            this.cmbMethod.Size = new System.Drawing.Size(155, 14);
            this.cmbMethod.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbMethod.TabIndex = 30;
            this.cmbMethod.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbMethod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbMethod.ValueMember = "Key";
            // 
            // tbxAmount
            // 
            this.tbxAmount.BackColor = System.Drawing.Color.White;
            this.tbxAmount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxAmount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAmount.format = "";
            this.tbxAmount.Location = new System.Drawing.Point(135, 374);
            this.tbxAmount.Margin = new System.Windows.Forms.Padding(1);
            this.tbxAmount.Name = "tbxAmount";
            this.tbxAmount.PrefToSave = "";
            this.tbxAmount.Size = new System.Drawing.Size(155, 14);
            this.tbxAmount.TabIndex = 32;
            this.tbxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmount
            // 
            this.lblAmount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAmount.ForeColor = System.Drawing.Color.DimGray;
            this.lblAmount.Location = new System.Drawing.Point(15, 375);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(120, 14);
            this.lblAmount.TabIndex = 31;
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMethod
            // 
            this.lblMethod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblMethod.ForeColor = System.Drawing.Color.DimGray;
            this.lblMethod.Location = new System.Drawing.Point(15, 360);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(120, 14);
            this.lblMethod.TabIndex = 29;
            this.lblMethod.Text = "Distribution method";
            this.lblMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBic
            // 
            this.lblBic.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBic.ForeColor = System.Drawing.Color.DimGray;
            this.lblBic.Location = new System.Drawing.Point(15, 160);
            this.lblBic.Name = "lblBic";
            this.lblBic.Size = new System.Drawing.Size(120, 14);
            this.lblBic.TabIndex = 12;
            this.lblBic.Text = "Bic";
            this.lblBic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxBancCity
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance9.TextHAlignAsString = "Left";
            this.tbxBancCity.Appearance = appearance9;
            this.tbxBancCity.AutoSize = false;
            this.tbxBancCity.BackColor = System.Drawing.Color.White;
            this.tbxBancCity.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBancCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBancCity.Location = new System.Drawing.Point(178, 144);
            this.tbxBancCity.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBancCity.MaxLength = 48;
            this.tbxBancCity.Name = "tbxBancCity";
            this.tbxBancCity.PrefToSave = "";
            this.tbxBancCity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBancCity.Size = new System.Drawing.Size(112, 14);
            this.tbxBancCity.TabIndex = 11;
            this.tbxBancCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBancCity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxBancZip
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance10.TextHAlignAsString = "Left";
            this.tbxBancZip.Appearance = appearance10;
            this.tbxBancZip.AutoSize = false;
            this.tbxBancZip.BackColor = System.Drawing.Color.White;
            this.tbxBancZip.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBancZip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBancZip.Location = new System.Drawing.Point(135, 144);
            this.tbxBancZip.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBancZip.MaxLength = 16;
            this.tbxBancZip.Name = "tbxBancZip";
            this.tbxBancZip.PrefToSave = "";
            this.tbxBancZip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBancZip.Size = new System.Drawing.Size(40, 14);
            this.tbxBancZip.TabIndex = 10;
            this.tbxBancZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBancZip.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblZipAndCity
            // 
            this.lblZipAndCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblZipAndCity.ForeColor = System.Drawing.Color.DimGray;
            this.lblZipAndCity.Location = new System.Drawing.Point(15, 145);
            this.lblZipAndCity.Name = "lblZipAndCity";
            this.lblZipAndCity.Size = new System.Drawing.Size(120, 14);
            this.lblZipAndCity.TabIndex = 9;
            this.lblZipAndCity.Text = "Zip / City";
            this.lblZipAndCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxBancName
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance11.TextHAlignAsString = "Left";
            this.tbxBancName.Appearance = appearance11;
            this.tbxBancName.AutoSize = false;
            this.tbxBancName.BackColor = System.Drawing.Color.White;
            this.tbxBancName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBancName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBancName.Location = new System.Drawing.Point(135, 129);
            this.tbxBancName.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBancName.MaxLength = 24;
            this.tbxBancName.Name = "tbxBancName";
            this.tbxBancName.PrefToSave = "";
            this.tbxBancName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBancName.Size = new System.Drawing.Size(155, 14);
            this.tbxBancName.TabIndex = 8;
            this.tbxBancName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBancName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblBancName
            // 
            this.lblBancName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBancName.ForeColor = System.Drawing.Color.DimGray;
            this.lblBancName.Location = new System.Drawing.Point(15, 130);
            this.lblBancName.Name = "lblBancName";
            this.lblBancName.Size = new System.Drawing.Size(120, 14);
            this.lblBancName.TabIndex = 7;
            this.lblBancName.Text = "Financial Institute";
            this.lblBancName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIban
            // 
            this.lblIban.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblIban.ForeColor = System.Drawing.Color.DimGray;
            this.lblIban.Location = new System.Drawing.Point(15, 40);
            this.lblIban.Name = "lblIban";
            this.lblIban.Size = new System.Drawing.Size(275, 14);
            this.lblIban.TabIndex = 2;
            this.lblIban.Text = "IBAN";
            this.lblIban.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(214, 405);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(128, 405);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 22);
            this.btnOk.TabIndex = 33;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblCash
            // 
            this.lblCash.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCash.ForeColor = System.Drawing.Color.DimGray;
            this.lblCash.Location = new System.Drawing.Point(15, 15);
            this.lblCash.Name = "lblCash";
            this.lblCash.Size = new System.Drawing.Size(120, 14);
            this.lblCash.TabIndex = 0;
            this.lblCash.Text = "Cash payment";
            this.lblCash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxCash
            // 
            appearance12.ForeColor = System.Drawing.Color.DimGray;
            this.cbxCash.Appearance = appearance12;
            this.cbxCash.ForeColor = System.Drawing.Color.DimGray;
            this.cbxCash.Location = new System.Drawing.Point(135, 16);
            this.cbxCash.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxCash.Name = "cbxCash";
            this.cbxCash.PrefToSave = "";
            this.cbxCash.Size = new System.Drawing.Size(155, 15);
            this.cbxCash.TabIndex = 1;
            this.cbxCash.Text = "checkBox1";
            this.cbxCash.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxCash.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxBic
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxBic.Appearance = appearance13;
            this.tbxBic.AutoSize = false;
            this.tbxBic.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBic.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.tbxBic.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.tbxBic.Location = new System.Drawing.Point(135, 160);
            this.tbxBic.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBic.Name = "tbxBic";
            this.tbxBic.PrefToSave = "";
            this.tbxBic.PromptChar = ' ';
            this.tbxBic.Size = new System.Drawing.Size(155, 14);
            this.tbxBic.TabIndex = 13;
            this.tbxBic.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbxBic.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblBeneficiaryCountry
            // 
            this.lblBeneficiaryCountry.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBeneficiaryCountry.ForeColor = System.Drawing.Color.DimGray;
            this.lblBeneficiaryCountry.Location = new System.Drawing.Point(15, 270);
            this.lblBeneficiaryCountry.Name = "lblBeneficiaryCountry";
            this.lblBeneficiaryCountry.Size = new System.Drawing.Size(120, 14);
            this.lblBeneficiaryCountry.TabIndex = 25;
            this.lblBeneficiaryCountry.Text = "Country";
            this.lblBeneficiaryCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBeneficiaryStreetAndNumber
            // 
            this.lblBeneficiaryStreetAndNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBeneficiaryStreetAndNumber.ForeColor = System.Drawing.Color.DimGray;
            this.lblBeneficiaryStreetAndNumber.Location = new System.Drawing.Point(15, 240);
            this.lblBeneficiaryStreetAndNumber.Name = "lblBeneficiaryStreetAndNumber";
            this.lblBeneficiaryStreetAndNumber.Size = new System.Drawing.Size(120, 14);
            this.lblBeneficiaryStreetAndNumber.TabIndex = 19;
            this.lblBeneficiaryStreetAndNumber.Text = "Street / Number";
            this.lblBeneficiaryStreetAndNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxBeneficiaryStreet
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance14.TextHAlignAsString = "Left";
            this.tbxBeneficiaryStreet.Appearance = appearance14;
            this.tbxBeneficiaryStreet.AutoSize = false;
            this.tbxBeneficiaryStreet.BackColor = System.Drawing.Color.White;
            this.tbxBeneficiaryStreet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBeneficiaryStreet.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBeneficiaryStreet.Location = new System.Drawing.Point(135, 239);
            this.tbxBeneficiaryStreet.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBeneficiaryStreet.MaxLength = 48;
            this.tbxBeneficiaryStreet.Name = "tbxBeneficiaryStreet";
            this.tbxBeneficiaryStreet.PrefToSave = "";
            this.tbxBeneficiaryStreet.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBeneficiaryStreet.Size = new System.Drawing.Size(112, 14);
            this.tbxBeneficiaryStreet.TabIndex = 20;
            this.tbxBeneficiaryStreet.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBeneficiaryStreet.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxBeneficiaryBuildingNumber
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance15.TextHAlignAsString = "Left";
            this.tbxBeneficiaryBuildingNumber.Appearance = appearance15;
            this.tbxBeneficiaryBuildingNumber.AutoSize = false;
            this.tbxBeneficiaryBuildingNumber.BackColor = System.Drawing.Color.White;
            this.tbxBeneficiaryBuildingNumber.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBeneficiaryBuildingNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBeneficiaryBuildingNumber.Location = new System.Drawing.Point(250, 239);
            this.tbxBeneficiaryBuildingNumber.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBeneficiaryBuildingNumber.MaxLength = 16;
            this.tbxBeneficiaryBuildingNumber.Name = "tbxBeneficiaryBuildingNumber";
            this.tbxBeneficiaryBuildingNumber.PrefToSave = "";
            this.tbxBeneficiaryBuildingNumber.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBeneficiaryBuildingNumber.Size = new System.Drawing.Size(40, 14);
            this.tbxBeneficiaryBuildingNumber.TabIndex = 21;
            this.tbxBeneficiaryBuildingNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBeneficiaryBuildingNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmbBeneficiaryCountry
            // 
            appearance16.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbBeneficiaryCountry.Appearance = appearance16;
            this.cmbBeneficiaryCountry.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbBeneficiaryCountry.AutoSize = false;
            this.cmbBeneficiaryCountry.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance17.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance17.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            this.cmbBeneficiaryCountry.ButtonAppearance = appearance17;
            this.cmbBeneficiaryCountry.Location = new System.Drawing.Point(135, 270);
            this.cmbBeneficiaryCountry.Name = "cmbBeneficiaryCountry";
            this.cmbBeneficiaryCountry.PrefToSave = "";
            this.cmbBeneficiaryCountry.SelectedValue = null;
            this.cmbBeneficiaryCountry.Size = new System.Drawing.Size(155, 14);
            this.cmbBeneficiaryCountry.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbBeneficiaryCountry.TabIndex = 26;
            this.cmbBeneficiaryCountry.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbBeneficiaryCountry.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbBeneficiaryCountry.ValueMember = "Key";
            // 
            // EmployeesBancDetail
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(306, 443);
            this.Controls.Add(this.cmbBeneficiaryCountry);
            this.Controls.Add(this.lblBeneficiaryStreetAndNumber);
            this.Controls.Add(this.tbxBeneficiaryStreet);
            this.Controls.Add(this.tbxBeneficiaryBuildingNumber);
            this.Controls.Add(this.lblBeneficiaryCountry);
            this.Controls.Add(this.tbxBic);
            this.Controls.Add(this.cbxCash);
            this.Controls.Add(this.lblCash);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblIban);
            this.Controls.Add(this.tbxPostalAccount);
            this.Controls.Add(this.lblPostalAccount);
            this.Controls.Add(this.tbxIBAN);
            this.Controls.Add(this.lblBeneficiaryDetails);
            this.Controls.Add(this.lblBeneficiaryName);
            this.Controls.Add(this.lblBeneficiaryAddress);
            this.Controls.Add(this.tbxBeneficiaryName);
            this.Controls.Add(this.tbxBeneficiaryAddress);
            this.Controls.Add(this.lblBeneficiaryZipAndCity);
            this.Controls.Add(this.tbxBeneficiaryCity);
            this.Controls.Add(this.tbxBeneficiaryZip);
            this.Controls.Add(this.lblBancDetails);
            this.Controls.Add(this.tbxPaymentReference);
            this.Controls.Add(this.lblPaymentReference);
            this.Controls.Add(this.cmbMethod);
            this.Controls.Add(this.tbxAmount);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblMethod);
            this.Controls.Add(this.lblBic);
            this.Controls.Add(this.tbxBancCity);
            this.Controls.Add(this.tbxBancZip);
            this.Controls.Add(this.lblZipAndCity);
            this.Controls.Add(this.tbxBancName);
            this.Controls.Add(this.lblBancName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EmployeesBancDetail";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPaymentReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBeneficiaryBuildingNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBeneficiaryCountry)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
