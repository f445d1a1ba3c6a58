/*
 * Edits one bank or postal account row through a single BindingSource, then validates it and saves
 * it through the order logic. ShowDialog binds the given row, opens an edit on it and shows the
 * form modally over the shell window. Ok runs ApplyChanges, which checks the fields with
 * FirstValidation, adds a detached row to the logic's table, calls Update and closes. OnClosing
 * turns every close into a hide and, for a changed row, asks whether to save, discard or stay. The
 * shared flag lCanExitWithoutAsk lets Cancel, a successful save or a reported error skip that
 * prompt. ShowDialog clears the flag each time it shows the form.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using CALLAREL.Library;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Potpourri;
using CALLAREL.SalaryLogic.Processing;
using CALLAREL.Data.Potpurri;

namespace CALLAREL.SalaryGUI.Processing
{
  /// <summary>
  /// Detail dialog for one bank or postal institution row. The instance is meant to be reused,
  /// because closing only hides it.
  /// </summary>
  public class PaymentOrderBancDetail : CALLARELForm
  {
    /// <summary>
    /// Set once a save or discard has been settled, so OnClosing hides the form without asking
    /// about unsaved changes.
    /// </summary>
    bool lCanExitWithoutAsk;
    /// <summary>
    /// These are the control property names passed as the first argument of each Binding in
    /// Init_Bancs_Bindings.
    /// </summary>
    const string TEXT = "Text";
    const string VALUE = "Value";
    const string CHECKED = "Checked";

    /// <summary>
    /// Supplies every bound column name and performs AddBancRow and Update when saving.
    /// </summary>
    PaymentOrderLogic boOrderLogic;
    /// <summary>
    /// Holds the one DataRow being edited. Every field binds through it, so replacing its
    /// DataSource changes what all the fields show at once.
    /// </summary>
    BindingSource oBindingBancs;

    private System.ComponentModel.IContainer components;
    private CALLARELLabel lblAddress;
    private CALLARELTextBox tbxAddress;
    private CALLARELTextBox tbxBancCity;
    private CALLARELTextBox tbxBancZip;
    private CALLARELLabel lblZipAndCity;
    private CALLARELTextBox tbxBancName;
    private CALLARELLabel lblBancName;
    private CALLARELButton btnCancel;
    private CALLARELButton btnOk;
    private Panel panel1;
    private CALLARELMaskedTextBox tbxIBAN;
    private CALLARELLabelTitle lblPostal;
    private CALLARELMaskedTextBox tbxPostalAccount;
    private CALLARELLabel lblPostalAccount;
    private CALLARELMaskedTextBox tbxPostalTax;
    private CALLARELLabel lblPostalTax;
    private CALLARELLabel lbIban;
    private CALLARELLabel lbBic;
    private CALLARELMaskedTextBox tbxBic;
    private CALLARELCheckBox cbxIso20022;
    /// <summary>
    /// Yellow marks a field that failed FirstValidation, and ResetRequiredValues puts white back.
    /// </summary>
    Color ColorWrong = Color.Yellow;
    Color ColorOk = Color.White;
    
    /// <summary>
    /// The logic is stored before Init_Bancs_Bindings runs because the bindings read their column
    /// names from it. The bindings are added after InitializeComponent because they attach to
    /// controls created there.
    /// </summary>
    public PaymentOrderBancDetail(PaymentOrderLogic pLogic)
    {

      boOrderLogic = pLogic;


      InitializeComponent();

      Init_Bancs_Bindings();
      Text = Globals.ShellWindow.Text;

      // The mask is four leading characters followed by eight groups of four and a final two, so 4
      // + 32 + 2 = 34 characters, the IBAN maximum length. The leading '>' upper-cases the input.
      tbxIBAN.InputMask = ">AA## aaaa aaaa aaaa aaaa aaaa aaaa aaaa aa";
      // Raw data mode keeps the mask's display spacing out of the bound column, while the display
      // still shows the separators.
      tbxIBAN.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
      tbxIBAN.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
      
      // Eleven positions, matching the longest BIC form. The leading '>' upper-cases the input.
      tbxBic.InputMask = ">aaaaaaaaaaa";
      tbxBic.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
      tbxBic.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;


      // Immer diese Daten einegeben können
      tbxIBAN.Enabled = true;
      tbxBic.Enabled = true;
      tbxPostalTax.Enabled = true;
      tbxPostalAccount.Enabled = true;

      tbxPostalAccount.SetForPostalAccount(true);
      tbxPostalTax.SetForPostalAccount(true);


      btnOk.Click += new System.EventHandler(btnOk_Click);
      btnCancel.Click += new System.EventHandler(btnCancel_Click);

      Load += new EventHandler(EmployeesBancDetail_Load);
      // Validated fires after the postcode field loses focus and passes validation, so the town is
      // filled in when the user leaves the field.
      tbxBancZip.Validated += new EventHandler(tbxBancZip_Validated);

      // Without write rights, fields stay editable but saving through Ok is disabled.
      if (!Library.Globals.Mandate.HasWriteRights)
      {
        btnOk.Enabled = false;
      }

    }

    private void CbxIso_CheckedValueChanged(object sender, EventArgs e)
    {
    }

    private void tbxBancZip_Validated(object sender, EventArgs e)
    {
      // A new lookup object is created with the application root path on each validation.
      SwissZip swissZip = new SwissZip(Library.Globals.RootPath);
      // Whatever the postcode lookup returns overwrites the town each time the postcode field is
      // validated, including any town typed by hand.
      tbxBancCity.Text = swissZip.GetCityByZip(tbxBancZip.Text.Trim());
    }

    private void tbxPostal_AfterTextChanged(object sender, EventArgs e)
    {
    }

    private void tbxIBAN_AfterTextChanged(object sender, EventArgs e)
    {
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Only a modified row is rolled back. The flag then lets OnClosing hide without asking.
      DataRow currentRow = oBindingBancs.DataSource as DataRow;
      // An unchanged or detached row needs no rollback. A detached row is simply never added to
      // the logic's table.
      if (currentRow.RowState == DataRowState.Modified)
      {
        currentRow.RejectChanges();
      }
      lCanExitWithoutAsk = true;
      Close();
    }

    /// <summary>
    /// Load fires only before the first showing. Because closing just hides the form, later
    /// showings get their focus from ShowDialog instead.
    /// </summary>
    private void EmployeesBancDetail_Load(object sender, EventArgs e)
    {
      tbxIBAN.Focus();
      tbxIBAN.SelectAll();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      ApplyChanges();
    }

    private void ResetRequiredValues()
    {
      // Only direct children of the form are reset, and disabled fields keep their colour.
      foreach (Control o in Controls)
      {
        // The test matches subclasses of TextBox or the exact CALLARELMaskedTextBox type, so both
        // plain and masked entry fields are reset.
        if (o.GetType().IsSubclassOf(typeof(TextBox)) || o.GetType().Equals(typeof(CALLARELMaskedTextBox)))
        {
          if (o.Enabled)
          {
            o.BackColor = ColorOk;
          }
        }
      }
    }

    /// <summary>
    /// Returns true only when every check passes. EndEdit first commits the edit that ShowDialog
    /// began, so the bound row holds the typed values. The checks themselves read the controls'
    /// Text.
    /// </summary>
    bool FirstValidation()
    {
      ((DataRow)oBindingBancs.DataSource).EndEdit();
      // Backcolor für Eingabefelder zurücksetzen
      ResetRequiredValues();

      // All checks run even after one fails, so every bad field turns yellow. Focus ends on the
      // last failing field in check order.
      bool lbVal = true;
      if (tbxBancZip.Text.Trim() == string.Empty)
      {
        lbVal = false;
        tbxBancZip.BackColor = ColorWrong;
        tbxBancZip.Focus();
      }
      if (tbxBancCity.Text.Trim() == string.Empty)
      {
        lbVal = false;
        tbxBancCity.BackColor = ColorWrong;
        tbxBancCity.Focus();
      }
      if (tbxBancName.Text.Trim() == string.Empty)
      {
        lbVal = false;
        tbxBancName.BackColor = ColorWrong;
        tbxBancName.Focus();
      }

      // Postalkonto und Iban dürfen nicht gleichzeitig eingegeben werden
      if (tbxIBAN.Text.Trim() != string.Empty && tbxPostalAccount.Text.Trim() != string.Empty)
      {
        lbVal = false;
        tbxPostalAccount.BackColor = ColorWrong;
        tbxPostalAccount.Focus();
      }

      // Postalkonto und Iban dürfen nicht gleichzeitig eingegeben werden
      if (tbxIBAN.Text.Trim() != string.Empty && tbxPostalTax.Text.Trim() != string.Empty)
      {
        // Example: IBAN and both postal fields filled turns both postal fields yellow. Focus lands
        // on the tax field, the later of the two checks.
        lbVal = false;
        tbxPostalTax.BackColor = ColorWrong;
        tbxPostalTax.Focus();
      }

      // With ISO 20022, a valid IBAN and a BIC are both required, whatever the postal fields hold.
      if (cbxIso20022.Checked)
      {
        // Prüfung ISO-20022
        if (tbxIBAN.Text.Trim() == string.Empty)
        {
          lbVal = false;
          tbxIBAN.BackColor = ColorWrong;
          tbxIBAN.Focus();
        }
        else
        { // IBAN prüfen
          // The check-digit test runs only on a non-empty IBAN, so an empty one is marked once and
          // not twice.
          if (!CalculationHelper.CheckIBAN(tbxIBAN.Text))
          {
            lbVal = false;
            tbxIBAN.BackColor = ColorWrong;
            tbxIBAN.Focus();
          }
        }
        // Only presence is checked here. The BIC's shape is limited only by the input mask.
        if (tbxBic.Text.Trim() == string.Empty)
        {
          lbVal = false;
          tbxBic.BackColor = ColorWrong;
          tbxBic.Focus();
        }
      }
      else
      {
        // Without ISO 20022, either a valid IBAN or both postal fields must be given. One postal
        // field alone fails.
        if (tbxIBAN.Text.Trim() == string.Empty)
        {
          // bei nicht ISO muss IBAN oder Post / PostSteuernummer eingegeben werden
          if (tbxPostalAccount.Text.Trim() == string.Empty && tbxPostalTax.Text.Trim() == string.Empty)
          {
            lbVal = false;
            tbxIBAN.BackColor = ColorWrong;
            tbxPostalTax.BackColor = ColorWrong;
            tbxPostalAccount.BackColor = ColorWrong;
            tbxIBAN.Focus();
          }
          else
          {
            // Example: IBAN empty, postal account filled and tax account empty marks only the tax
            // field and returns false.
            if (tbxPostalAccount.Text.Trim() == string.Empty)
            {
              lbVal = false;
              tbxPostalAccount.BackColor = ColorWrong;
              tbxPostalAccount.Focus();
            }
            if (tbxPostalTax.Text.Trim() == string.Empty)
            {
              lbVal = false;
              tbxPostalTax.BackColor = ColorWrong;
              tbxPostalTax.Focus();
            }
          }
        }
        else
        {
          // IBAN prüfen
          if (!CalculationHelper.CheckIBAN(tbxIBAN.Text))
          {
            lbVal = false;
            tbxIBAN.BackColor = ColorWrong;
            tbxIBAN.Focus();
          }
        }

      }

      return lbVal;
    }

    /// <summary>
    /// Each field binds to a column named by the logic through the one BindingSource. The final
    /// true enables formatting, so database nulls display as empty text.
    /// </summary>
    void Init_Bancs_Bindings()
    {

      this.oBindingBancs = new System.Windows.Forms.BindingSource();

      this.tbxIBAN.DataBindings.Add(new Binding(TEXT, oBindingBancs, boOrderLogic.ColumnBancsIban, true));
      
      this.tbxPostalAccount.DataBindings.Add(new Binding(TEXT, oBindingBancs, boOrderLogic.ColumnBancsPostalAccount, true));
      this.tbxPostalTax.DataBindings.Add(new Binding(TEXT, oBindingBancs, boOrderLogic.ColumnBancsPostalTaxAccount, true));

      this.tbxBic.DataBindings.Add(new Binding(TEXT, oBindingBancs, boOrderLogic.ColumnBancsBic, true));
      // The checkbox binds Checked and not Text. The stored value therefore chooses which branch
      // FirstValidation takes.
      this.cbxIso20022.DataBindings.Add(new Binding(CHECKED, oBindingBancs, boOrderLogic.ColumnBancsIso20022, true));

      tbxBancName.DataBindings.Add(new Binding(TEXT, oBindingBancs, boOrderLogic.ColumnBancsName, true));
      tbxAddress.DataBindings.Add(new Binding(TEXT, oBindingBancs, boOrderLogic.ColumnBancsAddress, true));
      tbxBancZip.DataBindings.Add(new Binding(TEXT, oBindingBancs, boOrderLogic.ColumnBancsPostalCode, true));
      tbxBancCity.DataBindings.Add(new Binding(TEXT, oBindingBancs, boOrderLogic.ColumnBancsCity, true));
    }

    /// <summary>
    /// To receive the current DataSource
    /// </summary>
    public DataRow DataSource
    {
      // Returns null when no row is bound.
      get { return oBindingBancs.DataSource as DataRow; }
      // Setting this rebinds all fields to the new row, but without the positioning, colour reset
      // and BeginEdit that ShowDialog performs.
      set { oBindingBancs.DataSource = value; }
    }

    /// <summary>
    /// For Display of financial institutes and account numbers.
    /// </summary>
    public void ShowDialog(DataRow pRowData)
    {
      // hier gibt es verschiedene Möglichkeiten:
      /*
         - fiBanc leeres Datarow
         - fiBanc nicht leeres Datarow aber: Postalkonto, Steuerkonto und IBAN sind leer: zeige nichts an
         - Postalkonto, Steuerkonto oder IBAN sind gefüllt: zeige an
       */
      if (pRowData[boOrderLogic.ColumnBancsPostalAccount].ToString().Trim() == string.Empty && 
          pRowData[boOrderLogic.ColumnBancsPostalTaxAccount].ToString().Trim() == string.Empty && 
          pRowData[boOrderLogic.ColumnBancsIban].ToString().Trim() == string.Empty &&
          pRowData.RowState != DataRowState.Detached)
          return;

      int liInitSize = 50;

      // Centering first and then overriding Location places the dialog 50 px right of and below
      // the shell window. For example, a shell at (100, 80) puts the dialog at (150, 130).
      CenterToScreen();
      Location = new Point(Globals.ShellWindow.Location.X + liInitSize, Globals.ShellWindow.Location.Y + liInitSize);
      // Reset on every showing because a previous Cancel, save or error left it true.
      lCanExitWithoutAsk = false;

      // Clearing the source before resetting colours means no old row's values are shown while the
      // yellow markers from a previous run are removed.
      oBindingBancs.DataSource = null;
      ResetRequiredValues();

      oBindingBancs.DataSource = pRowData;
      // BeginEdit verhält sich in diesem Zusammenhang wie ein RejectChanges :(  ...was schon nicht via bind gephased worden wahr...
      // also das Event, wenn sich der Wert ändert functioniert nicht wirklich korrekt.
      // Abhilfe: nochmalige, explizite BeginEdit Anwendung
      pRowData.BeginEdit();

      tbxBancName.Focus();
      tbxBancName.Focus();
      this.Refresh();
      // Shows the form modally with the shell as owner. It returns once OnClosing hides the form.
      base.ShowDialog(Globals.ShellWindow);
    }

    /// <summary>
    /// A failed validation leaves the dialog open with the bad fields marked and nothing saved. A
    /// concurrency or constraint error shows a translated message and also leaves the dialog open
    /// with the flag still false, so the user can correct the entry and try again.
    /// </summary>
    void ApplyChanges()
    {
      try
      {
        DataRow currentRow = oBindingBancs.DataSource as DataRow;
        if (FirstValidation())
        {
          // A new row is added to the logic's table before Update, so it gets saved. If adding
          // throws InvalidOperationException, the error is logged and Update still runs.
          if (currentRow.RowState == DataRowState.Detached)
          {
            try
            {
              boOrderLogic.AddBancRow(currentRow);
            }
            catch (InvalidOperationException ex)
            {
              CALLARELErrorLogging.WriteToErrorLog(ex);
            }
          }
          // Update saves the logic's data, which includes the row edited here.
          boOrderLogic.Update();
          lCanExitWithoutAsk = true;
          Close();
        }
      }
      catch (DBConcurrencyException)
      {
        // Messages are looked up by this class's type name and a key, then translated into the
        // mandate language.
        CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "DbConcurrency", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      catch (ConstraintException)
      {
        CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "BancsConstraint", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, this);
      }
      catch (CALLARELErrorException e)
      {
        CALLARELMessageBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        // On a CALLARELErrorException, the row's changes are rejected and the dialog closes.
        DataSource.RejectChanges();
        lCanExitWithoutAsk = true;
        Close();
      }

    }

    protected override void OnClosing(CancelEventArgs e)
    {
      // The close is always cancelled and the form only hidden, so the instance and its bindings
      // stay usable for the next ShowDialog call.
      e.Cancel = true;
      DataRow currentRow = oBindingBancs.DataSource as DataRow;
      // Detached rows (new, never added) and unchanged rows close without the save prompt.
      if (currentRow.RowState == DataRowState.Unchanged || currentRow.RowState == DataRowState.Detached || lCanExitWithoutAsk)
      {
        Hide();
      }
      else
      {
        // Yes saves through ApplyChanges, which hides the form only if validation and the update
        // succeed. Cancel leaves the dialog open.
        switch (CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "AskSave", Globals.Mandate.Language, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, this))
        {
          case DialogResult.Yes:
            // Without write rights Yes does nothing further, so the dialog stays open just as with
            // Cancel.
            if (Library.Globals.Mandate.HasWriteRights)
            {
              ApplyChanges();
            }
            break;

          case DialogResult.No:
            // Änderungen im UnterMenü verwerfen
            if (currentRow.RowState == DataRowState.Modified)
            {
              currentRow.RejectChanges();
            }
            lCanExitWithoutAsk = true;
            Hide();
            break;

          default:
            break;
        }
      }

      // This runs on every close attempt, including Cancel in the prompt, and ends the edit that
      // ShowDialog opened.
      currentRow.CancelEdit();
     }
    /// <summary>
    /// Disposes the designer's component container and then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout that creates the fields, labels and buttons and sets their positions,
    /// maximum lengths and tab order. Ok becomes the accept button and Cancel the cancel button, so
    /// Enter runs ApplyChanges and Escape runs btnCancel_Click.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentOrderBancDetail));
            Infragistics.Win.Appearance _appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lblAddress = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxAddress = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxBancCity = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxBancZip = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblZipAndCity = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBancName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblBancName = new CALLAREL.Library.Controls.CALLARELLabel();
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnOk = new CALLAREL.Library.Controls.CALLARELButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbxIBAN = new CALLAREL.Library.Controls.CALLARELMaskedTextBox();
            this.lblPostal = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.tbxPostalAccount = new CALLAREL.Library.Controls.CALLARELMaskedTextBox();
            this.lblPostalAccount = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxPostalTax = new CALLAREL.Library.Controls.CALLARELMaskedTextBox();
            this.lblPostalTax = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lbIban = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lbBic = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxBic = new CALLAREL.Library.Controls.CALLARELMaskedTextBox();
            this.cbxIso20022 = new CALLAREL.Library.Controls.CALLARELCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancName)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress.Image = ((System.Drawing.Image)(resources.GetObject("lblAddress.Image")));
            this.lblAddress.Location = new System.Drawing.Point(15, 30);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(120, 14);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxAddress
            // 
            _appearance1.BackColor = System.Drawing.Color.White;
            _appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            _appearance1.TextHAlignAsString = "Left";
            this.tbxAddress.Appearance = _appearance1;
            this.tbxAddress.AutoSize = false;
            this.tbxAddress.BackColor = System.Drawing.Color.White;
            this.tbxAddress.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxAddress.Location = new System.Drawing.Point(135, 29);
            this.tbxAddress.Margin = new System.Windows.Forms.Padding(1);
            this.tbxAddress.MaxLength = 24;
            this.tbxAddress.Name = "tbxAddress";
            this.tbxAddress.PrefToSave = "";
            this.tbxAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxAddress.Size = new System.Drawing.Size(155, 14);
            this.tbxAddress.TabIndex = 3;
            this.tbxAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxAddress.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxBancCity
            // 
            _appearance2.BackColor = System.Drawing.Color.White;
            _appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            _appearance2.TextHAlignAsString = "Left";
            this.tbxBancCity.Appearance = _appearance2;
            this.tbxBancCity.AutoSize = false;
            this.tbxBancCity.BackColor = System.Drawing.Color.White;
            this.tbxBancCity.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBancCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBancCity.Location = new System.Drawing.Point(178, 44);
            this.tbxBancCity.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBancCity.MaxLength = 48;
            this.tbxBancCity.Name = "tbxBancCity";
            this.tbxBancCity.PrefToSave = "";
            this.tbxBancCity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBancCity.Size = new System.Drawing.Size(112, 14);
            this.tbxBancCity.TabIndex = 6;
            this.tbxBancCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBancCity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxBancZip
            // 
            _appearance3.BackColor = System.Drawing.Color.White;
            _appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            _appearance3.TextHAlignAsString = "Left";
            this.tbxBancZip.Appearance = _appearance3;
            this.tbxBancZip.AutoSize = false;
            this.tbxBancZip.BackColor = System.Drawing.Color.White;
            this.tbxBancZip.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBancZip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBancZip.Location = new System.Drawing.Point(135, 44);
            this.tbxBancZip.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBancZip.MaxLength = 16;
            this.tbxBancZip.Name = "tbxBancZip";
            this.tbxBancZip.PrefToSave = "";
            this.tbxBancZip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBancZip.Size = new System.Drawing.Size(40, 14);
            this.tbxBancZip.TabIndex = 5;
            this.tbxBancZip.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBancZip.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblZipAndCity
            // 
            this.lblZipAndCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblZipAndCity.ForeColor = System.Drawing.Color.DimGray;
            this.lblZipAndCity.Image = ((System.Drawing.Image)(resources.GetObject("lblZipAndCity.Image")));
            this.lblZipAndCity.Location = new System.Drawing.Point(15, 45);
            this.lblZipAndCity.Name = "lblZipAndCity";
            this.lblZipAndCity.Size = new System.Drawing.Size(120, 14);
            this.lblZipAndCity.TabIndex = 4;
            this.lblZipAndCity.Text = "Zip / City";
            this.lblZipAndCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxBancName
            // 
            _appearance4.BackColor = System.Drawing.Color.White;
            _appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            _appearance4.TextHAlignAsString = "Left";
            this.tbxBancName.Appearance = _appearance4;
            this.tbxBancName.AutoSize = false;
            this.tbxBancName.BackColor = System.Drawing.Color.White;
            this.tbxBancName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBancName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxBancName.Location = new System.Drawing.Point(135, 14);
            this.tbxBancName.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBancName.MaxLength = 24;
            this.tbxBancName.Name = "tbxBancName";
            this.tbxBancName.PrefToSave = "";
            this.tbxBancName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBancName.Size = new System.Drawing.Size(155, 14);
            this.tbxBancName.TabIndex = 1;
            this.tbxBancName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBancName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblBancName
            // 
            this.lblBancName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBancName.ForeColor = System.Drawing.Color.DimGray;
            this.lblBancName.Image = ((System.Drawing.Image)(resources.GetObject("lblBancName.Image")));
            this.lblBancName.Location = new System.Drawing.Point(15, 15);
            this.lblBancName.Name = "lblBancName";
            this.lblBancName.Size = new System.Drawing.Size(120, 14);
            this.lblBancName.TabIndex = 0;
            this.lblBancName.Text = "Financial Institute";
            this.lblBancName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(210, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(124, 212);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 22);
            this.btnOk.TabIndex = 18;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Location = new System.Drawing.Point(12, 194);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(282, 3);
            this.panel1.TabIndex = 17;
            // 
            // tbxIBAN
            // 
            _appearance5.BackColor = System.Drawing.Color.White;
            _appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxIBAN.Appearance = _appearance5;
            this.tbxIBAN.AutoSize = false;
            this.tbxIBAN.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxIBAN.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.tbxIBAN.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.tbxIBAN.Location = new System.Drawing.Point(135, 94);
            this.tbxIBAN.Margin = new System.Windows.Forms.Padding(1);
            this.tbxIBAN.Name = "tbxIBAN";
            this.tbxIBAN.PrefToSave = "";
            this.tbxIBAN.PromptChar = ' ';
            this.tbxIBAN.Size = new System.Drawing.Size(155, 14);
            this.tbxIBAN.TabIndex = 9;
            this.tbxIBAN.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbxIBAN.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPostal
            // 
            this.lblPostal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblPostal.ForeColor = System.Drawing.Color.DimGray;
            this.lblPostal.Location = new System.Drawing.Point(15, 139);
            this.lblPostal.Name = "lblPostal";
            this.lblPostal.Size = new System.Drawing.Size(275, 14);
            this.lblPostal.TabIndex = 12;
            this.lblPostal.Text = "Postal Accounts";
            this.lblPostal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxPostalAccount
            // 
            _appearance7.BackColor = System.Drawing.Color.White;
            _appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxPostalAccount.Appearance = _appearance7;
            this.tbxPostalAccount.AutoSize = false;
            this.tbxPostalAccount.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPostalAccount.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.tbxPostalAccount.Location = new System.Drawing.Point(135, 154);
            this.tbxPostalAccount.Margin = new System.Windows.Forms.Padding(1);
            this.tbxPostalAccount.Name = "tbxPostalAccount";
            this.tbxPostalAccount.PrefToSave = "";
            this.tbxPostalAccount.Size = new System.Drawing.Size(155, 14);
            this.tbxPostalAccount.TabIndex = 14;
            this.tbxPostalAccount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbxPostalAccount.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPostalAccount
            // 
            this.lblPostalAccount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPostalAccount.ForeColor = System.Drawing.Color.DimGray;
            this.lblPostalAccount.Image = ((System.Drawing.Image)(resources.GetObject("lblPostalAccount.Image")));
            this.lblPostalAccount.Location = new System.Drawing.Point(15, 155);
            this.lblPostalAccount.Name = "lblPostalAccount";
            this.lblPostalAccount.Size = new System.Drawing.Size(120, 14);
            this.lblPostalAccount.TabIndex = 13;
            this.lblPostalAccount.Text = "Postal account";
            this.lblPostalAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxPostalTax
            // 
            _appearance8.BackColor = System.Drawing.Color.White;
            _appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxPostalTax.Appearance = _appearance8;
            this.tbxPostalTax.AutoSize = false;
            this.tbxPostalTax.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPostalTax.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.tbxPostalTax.Location = new System.Drawing.Point(135, 169);
            this.tbxPostalTax.Margin = new System.Windows.Forms.Padding(1);
            this.tbxPostalTax.Name = "tbxPostalTax";
            this.tbxPostalTax.PrefToSave = "";
            this.tbxPostalTax.Size = new System.Drawing.Size(155, 14);
            this.tbxPostalTax.TabIndex = 16;
            this.tbxPostalTax.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbxPostalTax.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPostalTax
            // 
            this.lblPostalTax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPostalTax.ForeColor = System.Drawing.Color.DimGray;
            this.lblPostalTax.Image = ((System.Drawing.Image)(resources.GetObject("lblPostalTax.Image")));
            this.lblPostalTax.Location = new System.Drawing.Point(15, 170);
            this.lblPostalTax.Name = "lblPostalTax";
            this.lblPostalTax.Size = new System.Drawing.Size(120, 14);
            this.lblPostalTax.TabIndex = 15;
            this.lblPostalTax.Text = "Postal tax account";
            this.lblPostalTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbIban
            // 
            this.lbIban.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbIban.ForeColor = System.Drawing.Color.DimGray;
            this.lbIban.Image = ((System.Drawing.Image)(resources.GetObject("lbIban.Image")));
            this.lbIban.Location = new System.Drawing.Point(15, 94);
            this.lbIban.Name = "lbIban";
            this.lbIban.Size = new System.Drawing.Size(120, 14);
            this.lbIban.TabIndex = 8;
            this.lbIban.Text = "IBAN";
            this.lbIban.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBic
            // 
            this.lbBic.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbBic.ForeColor = System.Drawing.Color.DimGray;
            this.lbBic.Image = ((System.Drawing.Image)(resources.GetObject("lbBic.Image")));
            this.lbBic.Location = new System.Drawing.Point(15, 109);
            this.lbBic.Name = "lbBic";
            this.lbBic.Size = new System.Drawing.Size(120, 14);
            this.lbBic.TabIndex = 10;
            this.lbBic.Text = "BIC";
            this.lbBic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxBic
            // 
            _appearance6.BackColor = System.Drawing.Color.White;
            _appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxBic.Appearance = _appearance6;
            this.tbxBic.AutoSize = false;
            this.tbxBic.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBic.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.tbxBic.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.tbxBic.Location = new System.Drawing.Point(135, 109);
            this.tbxBic.Margin = new System.Windows.Forms.Padding(1);
            this.tbxBic.Name = "tbxBic";
            this.tbxBic.PrefToSave = "";
            this.tbxBic.PromptChar = ' ';
            this.tbxBic.Size = new System.Drawing.Size(155, 14);
            this.tbxBic.TabIndex = 11;
            this.tbxBic.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tbxBic.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbxIso20022
            // 
            appearance2.ForeColor = System.Drawing.Color.DimGray;
            this.cbxIso20022.Appearance = appearance2;
            this.cbxIso20022.ForeColor = System.Drawing.Color.DimGray;
            this.cbxIso20022.Location = new System.Drawing.Point(135, 78);
            this.cbxIso20022.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.cbxIso20022.Name = "cbxIso20022";
            this.cbxIso20022.PrefToSave = "";
            this.cbxIso20022.Size = new System.Drawing.Size(155, 15);
            this.cbxIso20022.TabIndex = 7;
            this.cbxIso20022.Text = "Standard ISO20022";
            this.cbxIso20022.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxIso20022.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PaymentOrderBancDetail
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(309, 237);
            this.Controls.Add(this.cbxIso20022);
            this.Controls.Add(this.tbxBic);
            this.Controls.Add(this.lbBic);
            this.Controls.Add(this.lbIban);
            this.Controls.Add(this.tbxPostalTax);
            this.Controls.Add(this.lblPostalTax);
            this.Controls.Add(this.tbxPostalAccount);
            this.Controls.Add(this.lblPostalAccount);
            this.Controls.Add(this.lblPostal);
            this.Controls.Add(this.tbxIBAN);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.tbxAddress);
            this.Controls.Add(this.tbxBancCity);
            this.Controls.Add(this.tbxBancZip);
            this.Controls.Add(this.lblZipAndCity);
            this.Controls.Add(this.tbxBancName);
            this.Controls.Add(this.lblBancName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PaymentOrderBancDetail";
            this.ShowInTaskbar = false;
            this.Text = "PaymentOrderBancDetail";
            ((System.ComponentModel.ISupportInitialize)(this.tbxAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBancName)).EndInit();
            this.ResumeLayout(false);

    }

  }
}
