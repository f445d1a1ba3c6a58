/*
 * Shows and edits one mandate record at a time (number, name, address, ZIP and city, country, BUR,
 * UID, language, currency and logo), together with a grid of users holding read and write rights
 * on it. Every field is bound through oMandatesBindingSource to a column named by
 * MandateControlLogic, and saving goes through ValidateRecord, EndEdit and the logic's
 * UpdateRecord. The control runs in two modes. In the wizard it creates a new row on Load and
 * saves through ValidateControl; otherwise it pairs with the data browser, and LoadRecord enables
 * fields according to the user's rights. The constructor raises the write right on the active
 * mandate and Dispose sets it back, while the shell's Add New handler is attached in InitControls
 * and detached in Dispose, so each instance must be disposed to undo both.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using CALLAREL.Library.Controls;
using CALLAREL.Constants;
using CALLAREL.Library.Data;
using CALLAREL.Library.Mandate.Logic;
using CALLAREL.Library.Messages;
using CALLAREL.Library;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.DOM;
using ApplicationType = CALLAREL.Constants.General.ApplicationType;

namespace CALLAREL.Library.Mandate.GUI
{
	/// <summary>
	///  This is the class is for the Mandate GUI.  It has all the methods for displaying imformation regarding mandates
	/// </summary>	
	public class MandateControl : CALLARELDataDetailControl
	{
		#region Class and Instance Attributes
		/// <summary>
		/// Every binding, validation, save and activation in this control goes through this object,
		/// and its column-name properties are the keys for the field bindings and the user-grid
		/// columns.
		/// </summary>
		protected MandateControlLogic boMandateLogic;
		private IContainer components;
		/// <summary>
		/// Set once in the constructor. It chooses between wizard and browser behaviour in
		/// InitControls, on Load and in Dispose.
		/// </summary>
		protected bool lInWizard;
		/// <summary>
		/// Source for all field bindings on this control. EndEdit and CancelEdit on it commit or
		/// drop the field edits, while the base class's oBindingSource holds the browser position
		/// used for saving and activating.
		/// </summary>
		protected BindingSource oMandatesBindingSource;
		/// <summary>
		/// Built in code rather than by the designer. It reuses its own Modify and Delete items for
		/// the logo picture.
		/// </summary>
		private CALLAREL.Library.Controls.CALLARELContextMenuStrip cmsPicture;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private CALLAREL.Library.Controls.CALLARELLabel lblFirstPeriod;
        private System.Windows.Forms.PictureBox pbxLogo;
        private CALLAREL.Library.Controls.CALLARELLabel label1;
        private CALLAREL.Library.Controls.CALLARELButton btnActivateMandate;
        private CALLAREL.Library.Controls.CALLARELButton btnCancel;
        private CALLAREL.Library.Controls.CALLARELButton btnApply;
        private CALLAREL.Library.Controls.CALLARELLabel lblTemplate;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxAddressLine2;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxAddressLine1;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxName;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxZIP;
        private CALLAREL.Library.Controls.CALLARELLabel lblLanguage;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxCity;
        private CALLAREL.Library.Controls.CALLARELLabel lblBaseCurrency;
        private CALLAREL.Library.Controls.CALLARELLabel lblZIPCity;
        private CALLAREL.Library.Controls.CALLARELLabel lblNumber;
        private CALLAREL.Library.Controls.CALLARELLabel lblAddress2;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxMandateID;
        private CALLAREL.Library.Controls.CALLARELLabel lblName;
        private CALLAREL.Library.Controls.CALLARELLabel lbsAddress1;
        private CALLAREL.Library.Controls.CALLARELLabel label7;
        private CALLAREL.Library.Controls.CALLARELButton btnClose;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbLanguage;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbCurrency;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbTemplate;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxBUR;
        private CALLAREL.Library.Controls.CALLARELLabel lblBUR;
        private CALLAREL.Library.Controls.CALLARELMaskedTextBox tbxUID;
        private CALLAREL.Library.Controls.CALLARELLabel lblUID;
        private CALLAREL.Library.Controls.CALLARELLabelTitle lblSecurity;
        private CALLAREL.Library.Controls.CALLARELCombobox cmbCountry;
        private CALLAREL.Library.Controls.CALLARELLabel lblCountry;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblAuthorizedUsers;
        private CALLAREL.Library.Controls.CALLARELTextBox tbxFirstPeriod;
        private CALLAREL.Library.Controls.CALLARELLabelLink lblOpenPicture;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblSample;
        private CALLAREL.Library.Controls.CALLARELLabelNormal lblLogo;
        /// <summary>
        /// Grid of authorized users. Its data comes from the logic in InitControls, and
        /// SetUserGridColumns decides which columns are visible and editable.
        /// </summary>
        private CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics dgrdAuthorizedUsers_1011124;
		#endregion

        /// <summary>
        /// Creates the control for normal use with the data browser, not for the wizard.
        /// </summary>
        public MandateControl()
            : this(false)
        {
        }

        /// <summary>
        /// No data is bound here. The bindings are made in InitControls, which needs boMandateLogic
        /// and oMandatesBindingSource to be set first.
        /// </summary>
        public MandateControl(bool pInWizard)
        {
            // Grants write right on the active mandate while this control is open. Dispose sets it
            // back from CheckWriteRightOnCurrentMandate.
            if (Globals.Mandate != null)
            {
                Globals.Mandate.SetWriteRight(true);
            }

            this.SaveLastUsedFunction = false;
            // The translation key is built from the runtime type, so a derived class gets its own
            // key. For this class it is "File.MandateControl".
            this.TranslationName = "File." + this.GetType().Name;
            // Must run before the lines below, because they all use controls that the designer
            // code creates.
            InitializeComponent();

            lInWizard = pInWizard;
            // Keeps the first period to a four-digit year, so the Substring(2, 2) in
            // ValidateRecord always picks the last two digits.
            tbxFirstPeriod.MaxLength = 4;
            
            // Starts with the first-period, sample and template fields hidden and the currency
            // combo disabled. AddNewElement reverses this when a new row is added.
            SetControlsForNewMandate(false);
            this.lblOpenPicture.Click += new EventHandler(lblOpenPicture_Click);
            this.cmbTemplate.ValueChanged += new EventHandler(cmbTemplate_ValueChanged);
            this.Load += new EventHandler(MandateControl_Load);
            this.VisibleChanged += new EventHandler(MandateControl_VisibleChanged);

            // Language cannot be changed in this application type.
            if (Globals.ApplicationType == ApplicationType.MANDANTENCENTER)
            {
                cmbLanguage.Enabled = false;
            }

            btnClose.Hide();

            // The Modify item leads to the same OpenPicture as the "..." link. The Delete item
            // clears the stored logo.
            cmsPicture = new CALLARELContextMenuStrip();
            cmsPicture.Items.Add(this.cmsPicture.cmsItemModify);
            cmsPicture.Items.Add(this.cmsPicture.cmsItemDelete);

            this.cmsPicture.cmsItemDelete.Click += new EventHandler(PictureDelete_Click);
            this.cmsPicture.cmsItemModify.Click += new EventHandler(PictureModify_Click);

            // Right-clicking the logo is the only way shown here to reach Delete for the picture.
            pbxLogo.ContextMenuStrip = this.cmsPicture;

            // The lookup runs on Validated, that is, after the ZIP box loses focus and its
            // validation has passed.
            this.tbxZIP.Validated += new EventHandler(tbxZIP_Validated);
        }

        void tbxZIP_Validated(object sender, EventArgs e)
        {
            // The logic may fill the city from the entered ZIP. The city binding is re-read so the
            // text box shows that value.
            try
            {
                boMandateLogic.ZipEntered(tbxZIP.Text);
                // DataBindings[0] is the single Text binding added in InitControls, so this call
                // needs InitControls to have run first.
                this.tbxCity.DataBindings[0].ReadValue();
            }
            catch
            {
                // When the lookup throws, the ZIP box is reset to the value still held in the data
                // row.
                this.tbxZIP.DataBindings[0].ReadValue();
            }
        }

		/// <summary>
		/// Gives callers the same logic instance that the control's bindings and saves use.
		/// </summary>
		public MandateControlLogic MandateLogic
		{
			get { return boMandateLogic; }
		}

		/// <summary>
		/// Binds every field to the current mandate row and sets up the user grid and the browser
		/// or wizard mode. Adding a second binding to the same property throws in Windows Forms, so
		/// this should run only once per control.
		/// </summary>
		protected virtual void InitControls()
		{
			// These are control property names: text boxes bind "Text", and combos bind "Value".
			string loTextValue = "Text";
			string loValue = "Value";
			
            // The fourth argument turns on formatting for the text bindings. The combo bindings
            // below are added without it.
            tbxMandateID.DataBindings.Add(loTextValue, oMandatesBindingSource, boMandateLogic.MandateIDColumn, true);
            tbxName.DataBindings.Add(loTextValue, oMandatesBindingSource, boMandateLogic.NameColumn, true);
			tbxAddressLine1.DataBindings.Add(loTextValue, oMandatesBindingSource, boMandateLogic.AddressLine1Column, true);
			tbxAddressLine2.DataBindings.Add(loTextValue, oMandatesBindingSource, boMandateLogic.AddressLine2Column, true);
			tbxZIP.DataBindings.Add(loTextValue, oMandatesBindingSource, boMandateLogic.PostalColumn, true);
			tbxCity.DataBindings.Add(loTextValue, oMandatesBindingSource, boMandateLogic.CityColumn, true);
			tbxBUR.DataBindings.Add(loTextValue, oMandatesBindingSource, boMandateLogic.BURColumn, true);
			
            tbxUID.DataBindings.Add(loTextValue, oMandatesBindingSource, boMandateLogic.UIDColumn, true);
			// Raw data mode stores the UID without the mask literals, while the display shows both
			// the literals and the prompt characters.
			tbxUID.InputMask = ">AA-###.#.###.###-#";
			tbxUID.DataMode = MaskMode.Raw;
			tbxUID.DisplayMode = MaskMode.IncludeBoth;

			cmbLanguage.DataSource = CALLAREL.Constants.Languages.getApplicationLanguages();
			// The designer sets ValueMember to "Key" on these combos, so the row column receives
			// the selected item's key, not its display text.
			cmbLanguage.DataBindings.Add(loValue, oMandatesBindingSource, boMandateLogic.LanguageColumn);
			
            cmbCurrency.DataSource = Currencies.getCurrencies();
			cmbCurrency.DataBindings.Add(loValue, oMandatesBindingSource, boMandateLogic.CurrencyColumn);

            cmbCountry.DataBindings.Add(loValue, oMandatesBindingSource, boMandateLogic.CountryColumn);
			cmbCountry.DataSource = Countries.getCountries();

			// DataSourceUpdateMode.Never means the picture box never writes the image back by
			// itself. Changes reach the row only through the explicit WriteValue in
			// PictureDelete_Click, or through ImageChange followed by ReadValue in OpenPicture.
			// Mono's Binding constructor drops formattingEnabled; set again, a mandate without a logo shows none.
			pbxLogo.DataBindings.Add(new Binding("Image", oMandatesBindingSource, boMandateLogic.PictureColumn, true,DataSourceUpdateMode.Never) { FormattingEnabled = true });

			dgrdAuthorizedUsers_1011124.InitializeAppearances();
			dgrdAuthorizedUsers_1011124.SetHeadersForDetailPane();

			// The grid shows the users returned by the logic for the current mandate. Which
			// columns are visible is decided later in SetUserGridColumns.
			dgrdAuthorizedUsers_1011124.DataSource = boMandateLogic.GetAuthirzedUses();
			dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
			dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			dgrdAuthorizedUsers_1011124.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			
            // This overrides the designer's single-row selection, so clicking in the grid does not
            // select rows.
            dgrdAuthorizedUsers_1011124.DisplayLayout.Override.SelectTypeRow = SelectType.None;

			dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
			dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
			dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            
            //default value for all cell
			dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
			// Clearing this drops the highlight appearance that the designer assigned to the
			// active row.
			dgrdAuthorizedUsers_1011124.DisplayLayout.Override.ActiveRowAppearance = null;
			
            dgrdAuthorizedUsers_1011124.AfterEnterEditMode += new EventHandler(dgrdAuthorizedUsers_1011124_AfterEnterEditMode);

            //set actual item, so that it shows the title of the group (firma)
            oBindingSource.Position = boMandateLogic.ActualMandatsBindingPosition();
			
            // Outside the wizard, the control works with the data browser and text panel. Inside
            // the wizard, only the new-mandate fields are shown.
            if (lInWizard == false)
			{
                // Connects the base class's data browser to the logic and limits it to the columns
                // the logic lists.
                SetDataBrowser(boMandateLogic);
                ctrDataBrowser.ShowColumns(boMandateLogic.ColumnsToShow);
				ctrDataBrowser.dgridDataGridView.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

				// These three menu items start enabled. LoadRecord later switches Copy and Delete
				// on or off for each mandate.
				this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemAdd.Enabled = true;
				this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = true;
				this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = true;

                //Show Text panel
                oTextPanel = new CALLARELTextPanelControl();
                oTextPanel.Header = "Mandates";
                oTextPanel.TextLabel = "Please select form the left a mandate to edit its information. \n\nTo open a new mandate, select the empty row at the end of the data browser on the left.";
                this.TextPanel.TranslationName = this.GetType().FullName;
                // The help panel is placed in the shell's right-hand panel, outside this control.
                Globals.ShellWindow.PanelManager.RighPanel.Controls.Add(oTextPanel);

			}
			else
			{
                tbxFirstPeriod.Visible = true;
                this.lblFirstPeriod.Visible = true;
                this.lblTemplate.Visible = true;
                cmbTemplate.Visible = true;
                // Without a browser, the logic is handed straight to the base class.
                this.SetBusinessLogic(boMandateLogic);
            }

            // Add New is enabled in both modes. Its click always goes to the data browser through
            // AddNewButton_Click.
            Globals.ShellWindow.AddNewButton.Enabled = true;
            // Pairs with the unsubscribe in CleanUpToolStripButtons, which Dispose calls.
            Globals.ShellWindow.AddNewButton.Click += new EventHandler(AddNewButton_Click);
        }

        void dgrdAuthorizedUsers_1011124_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Entering edit mode in the user grid counts as a change, so Apply becomes available.
            this.ApplyButtonEvent(dgrdAuthorizedUsers_1011124, e);
        }

        /// <summary>
        /// true shows and enables the fields needed only for a new mandate. false hides them again
        /// and disables the currency combo. It is called by the constructor, AddNewElement,
        /// LoadRecord, btnCancel_Click and, for hiding, matched by UpdateRecord.
        /// </summary>
        protected void SetControlsForNewMandate(bool pVisible)
        {
            if (pVisible)
            {
                cmbCurrency.Enabled = true;

                // Enables every direct child except the currency combo, Apply and Cancel. The
                // currency combo is enabled separately just above, and the two buttons are left as
                // they are.
                foreach (Control lControl in this.Controls)
                {
                    if (lControl != cmbCurrency && lControl != this.btnApply && lControl != this.btnCancel)
                    {
                        lControl.Enabled = true;
                    }
                }
                tbxFirstPeriod.Visible = true;
                this.lblFirstPeriod.Visible = true;
                // Defaults the first period to the current year.
                this.tbxFirstPeriod.Text = (DateTime.Today.Year).ToString();
                this.lblSample.Visible = true;

                // The sample label is built from a translated prefix plus the current year and a
                // closing parenthesis. It falls back to the last used language when no mandate is
                // active.
                lblSample.Text = Globals.Translator.searchTranslation(this.GetType().Name, lblSample.Name,
                    Globals.Mandate != null ? Globals.Mandate.Language : Globals.Config.LastUsedLanguage)
                    + DateTime.Today.Year.ToString() + ")";

                cmbTemplate.Visible = true;
                this.lblTemplate.Visible = true;
            }
            else
            {
                // The false branch leaves every other control's Enabled state alone. LoadRecord
                // sets those according to the user's rights.
                cmbCurrency.Enabled = false;
                tbxFirstPeriod.Visible = false;
                lblFirstPeriod.Visible = false;
                lblSample.Visible = false;
                lblTemplate.Visible = false;
                cmbTemplate.Visible = false;
            }

        }

        /// <summary>
        /// Each time the control becomes visible, focus goes to the mandate number box.
        /// </summary>
        private void MandateControl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                SetFocusOnFirstControl();
            }
        }

		/// <summary>
		/// Runs from Dispose. It disables every shell tool button that this control may have
		/// enabled.
		/// </summary>
		private void CleanUpToolStripButtons()
		{
            Globals.ShellWindow.DisableAllButtons();
            // Detaches the shell's Add New handler. Without this, every new instance of the
            // control would add another subscription.
            Globals.ShellWindow.AddNewButton.Click -= new EventHandler(AddNewButton_Click);
		}

        void cmbTemplate_ValueChanged(object sender, EventArgs e)
        {
            if (cmbTemplate.Value != null)
            {
                // Only a non-null choice is passed on; clearing the combo keeps the previously
                // chosen template ID.
                boMandateLogic.TemplateMandateID = cmbTemplate.Value.ToString();
            }
        }

        

		/// <summary>
		/// In the wizard, the logic creates the row first, AddNewElement then prepares the
		/// new-mandate fields and templates for it, and the user grid is configured last.
		/// </summary>
		private void MandateControl_Load(object sender, EventArgs e)
		{ 
			if(lInWizard)
			{
				// In the wizard a new row is created at once, because there is no browser to pick
				// one from.
				boMandateLogic.AddNew();
				AddNewElement();
                SetUserGridColumns();
			}
			else 
			{
				this.ShowTextPanel = true;
			}

            // Hooks the child controls so that editing them enables Apply.
            base.SetApplyButtonEnabledEvent(this.Controls, this.btnApply);
        }

        /// <summary>
        /// Every name in AuthorizedUserColumnToShow, plus ReadRightColumn and WriteRightColumn,
        /// must exist in band 0 of the grid. The listed columns become read-only and select the row
        /// on click, while the two right columns become editable cells.
        /// </summary>
        private void SetUserGridColumns()
        {
            // All user-grid columns are hidden first; only the listed ones and the two right
            // columns are shown again.
            foreach (UltraGridColumn loColumn in dgrdAuthorizedUsers_1011124.DisplayLayout.Bands[0].Columns)
            {
                loColumn.Hidden = true;
            }

            // The two branches differ only in how the loop treats the literal names "ReadRight"
            // and "WriteRight". The rest of the setup is the same.
            if(Globals.ApplicationType == ApplicationType.MANDANTENCENTER)
            {
                foreach (string lColumn in boMandateLogic.AuthorizedUserColumnToShow)
                {
                    // In this application type the read and write columns are skipped in the loop
                    // and set up only below, as editable cells.
                    if (lColumn != "ReadRight" && lColumn != "WriteRight")
                    {
                        UltraGridColumn loNewColumn = dgrdAuthorizedUsers_1011124.DisplayLayout.Bands[0].Columns[lColumn];
                        loNewColumn.Hidden = false;

                        // The listed columns are shown read-only, and clicking them selects the
                        // row instead of editing.
                        loNewColumn.CellActivation = Activation.Disabled;
                        loNewColumn.CellClickAction = CellClickAction.RowSelect;
                    }
                }

                UltraGridColumn loReadRightColumn = dgrdAuthorizedUsers_1011124.DisplayLayout.Bands[0].Columns[boMandateLogic.ReadRightColumn];
                loReadRightColumn.CellClickAction = CellClickAction.CellSelect;
                loReadRightColumn.CellActivation = Activation.AllowEdit;
                loReadRightColumn.CellAppearance.TextVAlign = VAlign.Bottom;

                UltraGridColumn loWriteRightColumn = dgrdAuthorizedUsers_1011124.DisplayLayout.Bands[0].Columns[boMandateLogic.WriteRightColumn];
                loWriteRightColumn.CellClickAction = CellClickAction.CellSelect;
                loWriteRightColumn.CellActivation = Activation.AllowEdit;
                loWriteRightColumn.CellAppearance.TextVAlign = VAlign.Bottom;

                // Headers are translated after visibility is set, and PerformLayout redraws the
                // grid with the new column settings.
                dgrdAuthorizedUsers_1011124.TranslateColumns();

                dgrdAuthorizedUsers_1011124.PerformLayout();
            }
            else
            {
                foreach (string lColumn in boMandateLogic.AuthorizedUserColumnToShow)
                {
                    UltraGridColumn loNewColumn = dgrdAuthorizedUsers_1011124.DisplayLayout.Bands[0].Columns[lColumn];
                    loNewColumn.Hidden = false;

                    loNewColumn.CellActivation = Activation.Disabled;
                    loNewColumn.CellClickAction = CellClickAction.RowSelect;
                }

                UltraGridColumn loReadRightColumn = dgrdAuthorizedUsers_1011124.DisplayLayout.Bands[0].Columns[boMandateLogic.ReadRightColumn];
                loReadRightColumn.CellClickAction = CellClickAction.CellSelect;
                loReadRightColumn.CellActivation = Activation.AllowEdit;
                loReadRightColumn.CellAppearance.TextVAlign = VAlign.Bottom;

                UltraGridColumn loWriteRightColumn = dgrdAuthorizedUsers_1011124.DisplayLayout.Bands[0].Columns[boMandateLogic.WriteRightColumn];
                loWriteRightColumn.CellClickAction = CellClickAction.CellSelect;
                loWriteRightColumn.CellActivation = Activation.AllowEdit;
                loWriteRightColumn.CellAppearance.TextVAlign = VAlign.Bottom;
                dgrdAuthorizedUsers_1011124.TranslateColumns();

                dgrdAuthorizedUsers_1011124.PerformLayout();
            }
        }
        #region Context menu user
        /// <summary>
        /// The false argument to DeleteSelectedRows removes the rows without a confirmation prompt.
        /// </summary>
        private void cmsItemDelete_Click(object sender, EventArgs e)
        {
            // When nothing is selected, the active row is selected, so DeleteSelectedRows has a
            // row to act on.
            if ((dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowAddNew == AllowAddNew.Yes) && (dgrdAuthorizedUsers_1011124.Selected.Rows.Count == 0))
            {
                dgrdAuthorizedUsers_1011124.ActiveRow.Selected = true;
            }

            dgrdAuthorizedUsers_1011124.DeleteSelectedRows(false);
        }
        #endregion

        #region Context menu Picture

        /// <summary>
        /// Clears the logo on screen and in the bound row. The row is only written to the database
        /// when the record is saved.
        /// </summary>
        private void PictureDelete_Click(object sender, EventArgs e)
        {
            pbxLogo.Image = null;
            // Pushes the null image to the bound picture column explicitly, because the binding is
            // set never to update the source.
            pbxLogo.DataBindings[0].WriteValue();
        }

        private void PictureModify_Click(object sender, EventArgs e)
        {
            OpenPicture();
        }

        private void lblOpenPicture_Click(object sender, EventArgs e)
        {
            OpenPicture();
        }

        /// <summary>
        /// Lets the user choose one existing bmp, gif or jpg file and stores it as the mandate
        /// logo. Cancelling the dialog returns without a message, while any failure in loading,
        /// saving to memory or ImageChange shows the "UnableToStoreTheImage" message instead.
        /// </summary>
        private void OpenPicture()
        {

            OpenFileDialog loOpenFileDialog = new OpenFileDialog();
            loOpenFileDialog.Multiselect = false;
            loOpenFileDialog.CheckFileExists = true;
            loOpenFileDialog.Title = Globals.ShellWindow.Text;
            loOpenFileDialog.AddExtension = true;
            // The filter has the form "description|patterns", with the patterns separated by
            // semicolons, so the dialog lists only these three extensions.
            loOpenFileDialog.Filter = "(*.bmp, *.gif, *.jpg)|*.bmp; *.gif; *.jpg";

            try
            {
                if (loOpenFileDialog.ShowDialog() == DialogResult.Cancel)
                    return;

                MemoryStream loStream = new MemoryStream();
                // Loads the chosen file and saves it into memory in its own raw format, so the
                // stored bytes keep the original encoding (bmp, gif or jpg).
                System.Drawing.Image.FromFile(loOpenFileDialog.FileName).Save(loStream, System.Drawing.Image.FromFile(loOpenFileDialog.FileName).RawFormat);
                // The logic receives the encoded bytes, so whatever it stores keeps the file's own
                // format.
                boMandateLogic.ImageChange(loStream.ToArray());

                // Pulls the new image back from the row, since ImageChange wrote to the data and
                // not to the control.
                pbxLogo.DataBindings[0].ReadValue();
            }
            catch (Exception)
            {
                // The message is translated into the active mandate's language.
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "UnableToStoreTheImage", Globals.Mandate.Language, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        #endregion Context menu Picture

		#region DetailControlFunction
        /// <summary>
        /// base.AddNewElement adds the row first. Then the new-mandate fields are shown and the
        /// template combo is filled for that row.
        /// </summary>
        public override void AddNewElement()
        {
            base.AddNewElement();
            this.SetControlsForNewMandate(true);

            // The display and value members are set before the data source so that the combo shows
            // names and returns mandate IDs.
            this.cmbTemplate.DisplayMember = boMandateLogic.DisplayValueColumn;
            this.cmbTemplate.ValueMember = boMandateLogic.MandateIDColumn;
            // The template list comes from the logic. With three templates, for example, the index
            // set below is 2, and that item's mandate ID is the value cmbTemplate_ValueChanged
            // passes to the logic.
            this.cmbTemplate.DataSource = boMandateLogic.GetTemplates();
            // Preselects the last template in the list. With an empty list the index is -1, which
            // means no selection.
            this.cmbTemplate.SelectedIndex = this.cmbTemplate.Items.Count - 1;
        }

		/// <summary>
		/// Commits only the field edits held in oMandatesBindingSource, not the base class's
		/// oBindingSource.
		/// </summary>
		public override void BindingEndEdit()
		{
            oMandatesBindingSource.EndEdit();
		}

		/// <summary>
		/// Refreshes the detail pane for the record selected in the browser. Mandate "0999" is
		/// locked, other mandates follow the user's write and read rights, and in MANDANTENCENTER
		/// the fields are always enabled. Each loop skips the currency combo, Apply and Cancel.
		/// </summary>
		public override void LoadRecord()
		{
            this.LoadingData = true;
            // Mono's bindings write the values they show in the number boxes (updated on each change)
            // back into the loaded mandate, which .NET does not: that edit is dropped.
            oMandatesBindingSource.CancelEdit();

            // A loaded record is an existing mandate, so the new-mandate fields are hidden.
            this.SetControlsForNewMandate(false);
            this.SetUserGridColumns();

            // The mandate with ID "0999" cannot be deleted, and its user grid is disabled.
            if (boMandateLogic.CurrentMandate.Trim() == "0999")
            {
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = false;
                this.dgrdAuthorizedUsers_1011124.Enabled = false;
            }
            else
            {
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = true;
                this.dgrdAuthorizedUsers_1011124.Enabled = true;
            }

            // Trim lets a padded stored ID such as "0999 " match as well.
            if (boMandateLogic.CurrentMandate.Trim() == "0999")
            {
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = false;
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = false;
                foreach (Control lControl in this.Controls)
                {
                    if (lControl != this.cmbCurrency && lControl != this.btnApply && lControl != this.btnCancel)
                    {
                        lControl.Enabled = false;
                    }
                }

                // The demo mandate's fields are read-only, but it can still be activated.
                btnActivateMandate.Enabled = true;
            }
            else if (Globals.ApplicationType != ApplicationType.MANDANTENCENTER)
            {
                // With write right, Copy and Delete are offered and the fields are editable.
                // Without it, both are turned off and the fields become read-only.
                if (boMandateLogic.CanWriteSelectedMandate)
                {
                    this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = true;
                    this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = true;
                    foreach (Control lControl in this.Controls)
                    {
                        if (lControl != this.cmbCurrency && lControl != this.btnApply && lControl != this.btnCancel)
                        {
                            lControl.Enabled = true;
                        }
                    }
                }
                else
                {
                    this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = false;
                    this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = false;
                    foreach (Control lControl in this.Controls)
                    {
                        if (lControl != this.cmbCurrency && lControl != this.btnApply && lControl != this.btnCancel)
                        {
                            lControl.Enabled = false;
                        }
                    }
                }

                // The Activate button follows the user's read right on the selected mandate.
                btnActivateMandate.Enabled = boMandateLogic.CanReadSelectedMandate;
            }
            else
            {
                // In MANDANTENCENTER, Copy stays off, Delete is on, and btnActivateMandate keeps
                // whatever state it already had.
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemCopy.Enabled = false;
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = true;
                foreach (Control lControl in this.Controls)
                {
                    if (lControl != this.cmbCurrency && lControl != this.btnApply && lControl != this.btnCancel)
                    {
                        lControl.Enabled = true;
                    }
                }
            }
            
            // LoadingData is cleared before Apply is disabled, so loading a record never leaves
            // Apply enabled.
            this.LoadingData = false;
            this.btnApply.Enabled = false;
        }

		/// <summary>
		/// The base class prepares the report manager and slot first. This override then adds the
		/// mandate table as a data source named "Mandates" and points the slot at the report file.
		/// </summary>
		public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
		{
            try
            {
                base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

                oReportManager.DataSources.Add("Mandates", boMandateLogic.Mandates);

                // The report file is resolved relative to the application root.
                oFileReportSlot.FilePath = Globals.RootPath + "/Reports/Salary/Mandates.rst";
                oFileReportSlot.ReportName = "Mandates";
                oFileReportSlot.StyleSheet = null;

                // The translations the logic returns are handed to PrintReport with the report.
                PrintReport(boMandateLogic.SetReportTranslations());
            }
            catch(Exception loEx)
            {
                // A cancelled print dialog arrives as an exception with this message and is
                // ignored; any other error is wrapped and thrown again.
                if(loEx.Message != "ReportPrintDialogCancel")
                {
                    throw new Exception("Report error", loEx);
                }
            }
		}

		public override void SetFocusOnFirstControl()
		{
			tbxMandateID.Focus();
		}
		
        /// <summary>
        /// Reloads the authorized users each time the wizard shows this page, then focuses the
        /// number field.
        /// </summary>
        public override void ShowInWizard()
		{
			boMandateLogic.ReloadUsers();
			tbxMandateID.Focus();
		}

		/// <summary>
		/// Saves the edited mandate. The steps are: validate, commit the field edits, save at the
		/// browser position, hide the new-mandate fields, let the base class finish, restore the
		/// position and refresh the bindings. If nothing passes validation, nothing is saved and
		/// the wrong fields stay coloured.
		/// </summary>
		public override void UpdateRecord()
		{
			// Position and the old mandate ID are captured before saving, because the save and
			// ResetBindings below can move the binding position.
			int liPosition = oBindingSource.Position;
            string loOldMandate = tbxMandateID.Text.Trim();

			if(ValidateRecord())
			{
                this.Cursor = Cursors.WaitCursor;
                oMandatesBindingSource.EndEdit();
				boMandateLogic.UpdateRecord(oBindingSource.Position);

                tbxFirstPeriod.Visible = false;
                lblFirstPeriod.Visible = false;
                lblSample.Visible = false;
                lblTemplate.Visible = false;
                cmbTemplate.Visible = false;
				base.UpdateRecord();
				
                // Restores the old position only if it still lies within the list, since the save
                // can change the row count.
                if (liPosition < oBindingSource.Count && liPosition >= 0)
                {
                    oBindingSource.Position = liPosition;
                }

                // Passing false refreshes the bound values only, because the column layout has not
                // changed.
                oBindingSource.ResetBindings(false);

                // If the edited mandate is the active one, it is activated again so the running
                // session uses the saved data. This also disposes the control.
                if (loOldMandate == Globals.Mandate.MandateID.Trim())
                {
                    // The click handler is called directly. It runs CheckCurrentForLeave and, if
                    // that passes, activates the mandate and disposes this control.
                    btnActivateMandate_Click(null, null);
                }
                this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The wizard's accept step. It returns true only after validation passes and the record is
		/// saved. On false the page stays editable and the wrong fields stay coloured.
		/// </summary>
		public override bool ValidateControl()
		{
            if (ValidateRecord())
            {
                this.Cursor = Cursors.WaitCursor;
                oBindingSource.EndEdit();
                // In the wizard the record is saved with position -1. All controls are then
                // disabled, so the page cannot be edited after it has been accepted.
                boMandateLogic.UpdateRecord(-1);
                this.Cursor = Cursors.Default;

                // This also disables Apply and Cancel, unlike the loops in LoadRecord.
                foreach (object lControl in this.Controls)
                {
                    ((Control)lControl).Enabled = false;
                }

                return true;
            }
            return false;
		}

		/// <summary>
		/// Starts from the base class's result. The first-period and template checks run only while
		/// tbxFirstPeriod is visible, that is, for a new mandate, and an error there returns early,
		/// so the UID and constraint checks are skipped.
		/// </summary>
		public override bool ValidateRecord()
		{
            bool lValidarion = base.ValidateRecord();

            // for first period
            if (tbxFirstPeriod.Visible)
            {
                bool lError = false;
                tbxFirstPeriod.BackColor = colorOk;
                //Base currency and first period are needed only for new entries.
                if (tbxFirstPeriod.Text == string.Empty)
                {
                    tbxFirstPeriod.BackColor = colorWrong;
                    tbxFirstPeriod.Focus();
                    lError = true;
                }
                else
                {
                    // int.Parse throws on text such as "20x4". The catch then marks the field
                    // wrong, just as a year like "999" is marked wrong by the check against 1950.
                    try
                    {
                        // Years before 1950 are rejected and no period code is set for the new
                        // mandate.
                        if (int.Parse(tbxFirstPeriod.Text) < 1950)
                        {
                            tbxFirstPeriod.BackColor = colorWrong;
                            lError = true;
                        }
                        else
                        {
                            // Takes the last two digits of the four-digit year and builds a
                            // whole-year period code. For example, "2024" gives "24", so the code
                            // is "240101241231". This relies on MaxLength = 4 and on the check
                            // below that rejects years under 1950.
                            string lsYear = tbxFirstPeriod.Text.Substring(2, 2);
                            boMandateLogic.PeriodForNewMandate = lsYear + "0101" + lsYear + "1231";
                        }
                    }
                    catch
                    {
                        tbxFirstPeriod.BackColor = colorWrong;
                        lError = true;
                    }

                }

                // A new mandate must name a template; an empty choice fails validation.
                if (cmbTemplate.Text == string.Empty)
                {
                    cmbTemplate.Appearance.BackColor = colorWrong;
                    cmbTemplate.Focus();
                    lError = true;
                }
                else
                {
                    cmbTemplate.Appearance.BackColor = colorOk;
                }
                if (lError)
                {
                    return false;
                }
            }

            // The UID check only colours the field and marks the result as failed; the remaining
            // checks still run.
            if (boMandateLogic.CheckUID(this.tbxUID.Text.Trim()))
            {
                this.tbxUID.BackColor = colorOk;
            }
            else
            {
                this.tbxUID.BackColor = colorWrong;
                lValidarion = false;
            }

            // CheckConstraints returning true stops the save and shows a message, whatever the
            // other checks found.
            if (boMandateLogic.CheckConstraints(tbxMandateID.Text))
            {
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "MandateNumberRequired", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return false;
            }


            // Reached only when CheckConstraints returned false. The result is the base validation
            // combined with the UID check.
            return lValidarion;
		}
		#endregion DetailControlFunction
        /// <summary>
        /// Copies the mandate at the given browser position through the base class. It then
        /// activates and selects the browser row whose ID matches LastAddedMandate. An empty
        /// LastAddedMandate leaves the selection alone.
        /// </summary>
        public override void CopyElement(int pBindingPosition)
        {
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;
            base.CopyElement(pBindingPosition);

            if (boMandateLogic.LastAddedMandate != string.Empty)
            {
                // The loop stops at the first matching row.
                foreach (UltraGridRow lRow in this.ctrDataBrowser.dgridDataGridView.Rows)
                {
                    // IDs are compared trimmed, so padded database values still match the newly
                    // copied mandate.
                    if (lRow.Cells[boMandateLogic.MandateIDColumn].Value.ToString().Trim() == boMandateLogic.LastAddedMandate.Trim())
                    {
                        lRow.Activate();
                        lRow.Selected = true;
                        break;
                    }
                }
            }
            Globals.ShellWindow.Cursor = Cursors.Default;
        }
		
        /// <summary>
        /// Runs in this order: reset the write right, which needs boMandateLogic; hide the shell
        /// for the MANDANTENCENTER wizard; clear the shell buttons and the Add New handler; dispose
        /// child components outside MANDANTENCENTER; and finally call the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            // Resets the active mandate's write right to what the user actually holds, undoing the
            // grant made in the constructor.
            if (Globals.Mandate != null)
            {
                Globals.Mandate.SetWriteRight(boMandateLogic.CheckWriteRightOnCurrentMandate());
            }
            if (Globals.ApplicationType == ApplicationType.MANDANTENCENTER && lInWizard)
            {
                Globals.ShellWindow.Hide();
            }
			CleanUpToolStripButtons();

            if (Globals.ApplicationType != ApplicationType.MANDANTENCENTER)
            {
                // Child components are disposed only outside this application type.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
			base.Dispose(disposing);
		}

		/// <summary>
		/// Attached to the shell's Add New button in InitControls. It starts a new mandate through
		/// the data browser.
		/// </summary>
		private void AddNewButton_Click(object sender, EventArgs e)
		{
			ctrDataBrowser.AddNewElement();
		}

		/// <summary>
		/// When CheckCurrentForLeave returns false, nothing is activated and the control stays
		/// open.
		/// </summary>
		private void btnActivateMandate_Click(object sender, EventArgs e)
		{
            // Taken before a save of the changes reads the mandates anew, which moves the browser
            // back to its first row.
            int liPosition = oBindingSource.Position;
            if (CheckCurrentForLeave())
            {
                // Activates the mandate at the browser position it was chosen at and then closes
                // this control.
                boMandateLogic.ActivateRecord(liPosition);
                Dispose();
            }
		}

		/// <summary>
		/// Validation and saving both happen inside UpdateRecord. Apply does nothing more.
		/// </summary>
		private void btnApply_Click (object sender, EventArgs e)
		{
            UpdateRecord();
		}

		/// <summary>
		/// Drops all pending edits in both the logic and the two binding sources. It then returns
		/// the view to the help panel with the new-mandate fields hidden.
		/// </summary>
		private void btnCancel_Click (object sender, EventArgs e)
		{
            ResetRequiredControls(this.Controls);
			boMandateLogic.DiscardChanges();
			// Both binding sources cancel after the logic discards its changes, so the controls
			// show the restored values.
			oBindingSource.CancelEdit();
			oMandatesBindingSource.CancelEdit();
            this.ShowTextPanel = true;
            this.SetControlsForNewMandate(false);
		}

		/// <summary>
		/// As with Activate, the control stays open when CheckCurrentForLeave returns false.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
            if (CheckCurrentForLeave())
            {
                // Close activates the current mandate and period again before disposing.
                boMandateLogic.ActivateMandate(Globals.Mandate.MandateID, Globals.Mandate.Period);
                Dispose();
            }
        }


        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALLAREL.Library.Mandate.GUI.MandateControl));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbxAddressLine2 = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxAddressLine1 = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxName = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxZIP = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxCity = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxMandateID = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.cmbLanguage = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.cmbCurrency = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.cmbTemplate = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.tbxBUR = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tbxUID = new CALLAREL.Library.Controls.CALLARELMaskedTextBox();
            this.lblSecurity = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.cmbCountry = new CALLAREL.Library.Controls.CALLARELCombobox();
            this.lblAuthorizedUsers = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.tbxFirstPeriod = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblOpenPicture = new CALLAREL.Library.Controls.CALLARELLabelLink();
            this.lblSample = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.lblLogo = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.lblCountry = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblUID = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblBUR = new CALLAREL.Library.Controls.CALLARELLabel();
            this.btnClose = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblFirstPeriod = new CALLAREL.Library.Controls.CALLARELLabel();
            this.label1 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.btnActivateMandate = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnCancel = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnApply = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblTemplate = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblLanguage = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblBaseCurrency = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblZIPCity = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblNumber = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblAddress2 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblName = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lbsAddress1 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.label7 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.dgrdAuthorizedUsers_1011124 = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.pbxLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAddressLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAddressLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxZIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxMandateID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBUR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxFirstPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdAuthorizedUsers_1011124)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel2.Location = new System.Drawing.Point(15, 384);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(570, 3);
            this.panel2.TabIndex = 285;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Location = new System.Drawing.Point(15, 245);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 3);
            this.panel1.TabIndex = 276;
            // 
            // tbxAddressLine2
            // 
            appearance70.BackColor = System.Drawing.Color.White;
            appearance70.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance70.TextHAlignAsString = "Left";
            this.tbxAddressLine2.Appearance = appearance70;
            this.tbxAddressLine2.AutoSize = false;
            this.tbxAddressLine2.BackColor = System.Drawing.Color.White;
            this.tbxAddressLine2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxAddressLine2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxAddressLine2.Location = new System.Drawing.Point(135, 55);
            this.tbxAddressLine2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxAddressLine2.Name = "tbxAddressLine2";
            this.tbxAddressLine2.PrefToSave = "";
            this.tbxAddressLine2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxAddressLine2.Size = new System.Drawing.Size(153, 14);
            this.tbxAddressLine2.TabIndex = 3;
            this.tbxAddressLine2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxAddressLine2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxAddressLine1
            // 
            appearance71.BackColor = System.Drawing.Color.White;
            appearance71.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance71.TextHAlignAsString = "Left";
            this.tbxAddressLine1.Appearance = appearance71;
            this.tbxAddressLine1.AutoSize = false;
            this.tbxAddressLine1.BackColor = System.Drawing.Color.White;
            this.tbxAddressLine1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxAddressLine1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxAddressLine1.Location = new System.Drawing.Point(135, 40);
            this.tbxAddressLine1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxAddressLine1.Name = "tbxAddressLine1";
            this.tbxAddressLine1.PrefToSave = "";
            this.tbxAddressLine1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxAddressLine1.Size = new System.Drawing.Size(153, 14);
            this.tbxAddressLine1.TabIndex = 2;
            this.tbxAddressLine1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxAddressLine1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxName
            // 
            appearance73.BackColor = System.Drawing.Color.White;
            appearance73.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance73.TextHAlignAsString = "Left";
            this.tbxName.Appearance = appearance73;
            this.tbxName.AutoSize = false;
            this.tbxName.BackColor = System.Drawing.Color.White;
            this.tbxName.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxName.Location = new System.Drawing.Point(135, 25);
            this.tbxName.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxName.Name = "tbxName";
            this.tbxName.PrefToSave = "";
            this.tbxName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxName.Size = new System.Drawing.Size(153, 14);
            this.tbxName.TabIndex = 1;
            this.tbxName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxName.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxZIP
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance4.TextHAlignAsString = "Left";
            this.tbxZIP.Appearance = appearance4;
            this.tbxZIP.AutoSize = false;
            this.tbxZIP.BackColor = System.Drawing.Color.White;
            this.tbxZIP.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxZIP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxZIP.Location = new System.Drawing.Point(135, 70);
            this.tbxZIP.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxZIP.Name = "tbxZIP";
            this.tbxZIP.PrefToSave = "";
            this.tbxZIP.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxZIP.Size = new System.Drawing.Size(40, 14);
            this.tbxZIP.TabIndex = 4;
            this.tbxZIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxZIP.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxCity
            // 
            appearance64.BackColor = System.Drawing.Color.White;
            appearance64.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance64.TextHAlignAsString = "Left";
            this.tbxCity.Appearance = appearance64;
            this.tbxCity.AutoSize = false;
            this.tbxCity.BackColor = System.Drawing.Color.White;
            this.tbxCity.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxCity.Location = new System.Drawing.Point(178, 70);
            this.tbxCity.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxCity.Name = "tbxCity";
            this.tbxCity.PrefToSave = "";
            this.tbxCity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxCity.Size = new System.Drawing.Size(110, 14);
            this.tbxCity.TabIndex = 5;
            this.tbxCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxCity.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxMandateID
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance1.TextHAlignAsString = "Left";
            this.tbxMandateID.Appearance = appearance1;
            this.tbxMandateID.AutoSize = false;
            this.tbxMandateID.BackColor = System.Drawing.Color.White;
            this.tbxMandateID.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxMandateID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxMandateID.Location = new System.Drawing.Point(135, 10);
            this.tbxMandateID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxMandateID.Name = "tbxMandateID";
            this.tbxMandateID.PrefToSave = "";
            this.tbxMandateID.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxMandateID.Size = new System.Drawing.Size(153, 14);
            this.tbxMandateID.TabIndex = 0;
            this.tbxMandateID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxMandateID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmbLanguage
            // 
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbLanguage.Appearance = appearance5;
            this.cmbLanguage.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbLanguage.AutoSize = false;
            this.cmbLanguage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbLanguage.Location = new System.Drawing.Point(135, 153);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.PrefToSave = "";
            this.cmbLanguage.SelectedValue = null;
            this.cmbLanguage.Size = new System.Drawing.Size(153, 14);
            this.cmbLanguage.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbLanguage.TabIndex = 9;
            this.cmbLanguage.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbLanguage.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbLanguage.ValueMember = "Key";
            // 
            // cmbCurrency
            // 
            appearance72.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbCurrency.Appearance = appearance72;
            this.cmbCurrency.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbCurrency.AutoSize = false;
            this.cmbCurrency.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbCurrency.Location = new System.Drawing.Point(135, 168);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.PrefToSave = "";
            this.cmbCurrency.SelectedValue = null;
            this.cmbCurrency.Size = new System.Drawing.Size(153, 14);
            this.cmbCurrency.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbCurrency.TabIndex = 10;
            this.cmbCurrency.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCurrency.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbCurrency.ValueMember = "Key";
            // 
            // cmbTemplate
            // 
            appearance65.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbTemplate.Appearance = appearance65;
            this.cmbTemplate.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbTemplate.AutoSize = false;
            this.cmbTemplate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbTemplate.Location = new System.Drawing.Point(420, 168);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.PrefToSave = "";
            this.cmbTemplate.SelectedValue = null;
            this.cmbTemplate.Size = new System.Drawing.Size(155, 14);
            this.cmbTemplate.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbTemplate.TabIndex = 22;
            this.cmbTemplate.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbTemplate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbTemplate.ValueMember = "Key";
            // 
            // tbxBUR
            // 
            appearance66.BackColor = System.Drawing.Color.White;
            appearance66.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance66.TextHAlignAsString = "Left";
            this.tbxBUR.Appearance = appearance66;
            this.tbxBUR.AutoSize = false;
            this.tbxBUR.BackColor = System.Drawing.Color.White;
            this.tbxBUR.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxBUR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxBUR.Location = new System.Drawing.Point(135, 111);
            this.tbxBUR.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxBUR.Name = "tbxBUR";
            this.tbxBUR.PrefToSave = "";
            this.tbxBUR.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxBUR.Size = new System.Drawing.Size(153, 14);
            this.tbxBUR.TabIndex = 7;
            this.tbxBUR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxBUR.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tbxUID
            // 
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.tbxUID.Appearance = appearance12;
            this.tbxUID.AutoSize = false;
            this.tbxUID.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxUID.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            this.tbxUID.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.tbxUID.Location = new System.Drawing.Point(135, 126);
            this.tbxUID.Margin = new System.Windows.Forms.Padding(1);
            this.tbxUID.Name = "tbxUID";
            this.tbxUID.PrefToSave = "";
            this.tbxUID.PromptChar = ' ';
            this.tbxUID.Size = new System.Drawing.Size(153, 14);
            this.tbxUID.TabIndex = 8;
            this.tbxUID.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.tbxUID.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblSecurity
            // 
            this.lblSecurity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblSecurity.ForeColor = System.Drawing.Color.DimGray;
            this.lblSecurity.Location = new System.Drawing.Point(15, 251);
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Size = new System.Drawing.Size(120, 14);
            this.lblSecurity.TabIndex = 290;
            this.lblSecurity.Text = "Security";
            this.lblSecurity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCountry
            // 
            appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            this.cmbCountry.Appearance = appearance9;
            this.cmbCountry.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbCountry.AutoSize = false;
            this.cmbCountry.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbCountry.Location = new System.Drawing.Point(135, 85);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.PrefToSave = "";
            this.cmbCountry.SelectedValue = null;
            this.cmbCountry.Size = new System.Drawing.Size(153, 14);
            this.cmbCountry.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.cmbCountry.TabIndex = 6;
            this.cmbCountry.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCountry.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmbCountry.ValueMember = "Key";
            // 
            // lblAuthorizedUsers
            // 
            this.lblAuthorizedUsers.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAuthorizedUsers.ForeColor = System.Drawing.Color.DimGray;
            this.lblAuthorizedUsers.Location = new System.Drawing.Point(15, 267);
            this.lblAuthorizedUsers.Name = "lblAuthorizedUsers";
            this.lblAuthorizedUsers.Size = new System.Drawing.Size(120, 14);
            this.lblAuthorizedUsers.TabIndex = 293;
            this.lblAuthorizedUsers.Text = "AuthorizedUsers";
            this.lblAuthorizedUsers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxFirstPeriod
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(230)))));
            appearance19.TextHAlignAsString = "Left";
            this.tbxFirstPeriod.Appearance = appearance19;
            this.tbxFirstPeriod.AutoSize = false;
            this.tbxFirstPeriod.BackColor = System.Drawing.Color.White;
            this.tbxFirstPeriod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxFirstPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxFirstPeriod.Location = new System.Drawing.Point(420, 153);
            this.tbxFirstPeriod.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxFirstPeriod.Name = "tbxFirstPeriod";
            this.tbxFirstPeriod.PrefToSave = "";
            this.tbxFirstPeriod.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxFirstPeriod.Size = new System.Drawing.Size(65, 14);
            this.tbxFirstPeriod.TabIndex = 21;
            this.tbxFirstPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxFirstPeriod.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblOpenPicture
            // 
            this.lblOpenPicture.AutoSize = true;
            this.lblOpenPicture.Location = new System.Drawing.Point(559, 128);
            this.lblOpenPicture.Name = "lblOpenPicture";
            this.lblOpenPicture.Size = new System.Drawing.Size(16, 13);
            this.lblOpenPicture.TabIndex = 20;
            this.lblOpenPicture.TabStop = true;
            this.lblOpenPicture.Text = "...";
            // 
            // lblSample
            // 
            this.lblSample.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSample.ForeColor = System.Drawing.Color.DimGray;
            this.lblSample.Location = new System.Drawing.Point(488, 153);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new System.Drawing.Size(85, 14);
            this.lblSample.TabIndex = 296;
            this.lblSample.Text = "(ex. 2011)";
            // 
            // lblLogo
            // 
            this.lblLogo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLogo.ForeColor = System.Drawing.Color.DimGray;
            this.lblLogo.Location = new System.Drawing.Point(307, 11);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(120, 14);
            this.lblLogo.TabIndex = 297;
            this.lblLogo.Text = "Logo";
            // 
            // lblCountry
            // 
            this.lblCountry.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCountry.ForeColor = System.Drawing.Color.DimGray;
            this.lblCountry.Image = ((System.Drawing.Image)(resources.GetObject("lblCountry.Image")));
            this.lblCountry.Location = new System.Drawing.Point(15, 85);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(120, 15);
            this.lblCountry.TabIndex = 292;
            this.lblCountry.Text = "Country";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUID
            // 
            this.lblUID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblUID.ForeColor = System.Drawing.Color.DimGray;
            this.lblUID.Image = ((System.Drawing.Image)(resources.GetObject("lblUID.Image")));
            this.lblUID.Location = new System.Drawing.Point(15, 126);
            this.lblUID.Name = "lblUID";
            this.lblUID.Size = new System.Drawing.Size(120, 15);
            this.lblUID.TabIndex = 289;
            this.lblUID.Text = "UID";
            this.lblUID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBUR
            // 
            this.lblBUR.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBUR.ForeColor = System.Drawing.Color.DimGray;
            this.lblBUR.Image = ((System.Drawing.Image)(resources.GetObject("lblBUR.Image")));
            this.lblBUR.Location = new System.Drawing.Point(15, 111);
            this.lblBUR.Name = "lblBUR";
            this.lblBUR.Size = new System.Drawing.Size(120, 15);
            this.lblBUR.TabIndex = 287;
            this.lblBUR.Text = "BUR";
            this.lblBUR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(324, 395);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 22);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblFirstPeriod
            // 
            this.lblFirstPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFirstPeriod.ForeColor = System.Drawing.Color.DimGray;
            this.lblFirstPeriod.Image = ((System.Drawing.Image)(resources.GetObject("lblFirstPeriod.Image")));
            this.lblFirstPeriod.Location = new System.Drawing.Point(300, 153);
            this.lblFirstPeriod.Name = "lblFirstPeriod";
            this.lblFirstPeriod.Size = new System.Drawing.Size(120, 15);
            this.lblFirstPeriod.TabIndex = 283;
            this.lblFirstPeriod.Text = "FirstPeriod";
            this.lblFirstPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(15, 356);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 15);
            this.label1.TabIndex = 277;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnActivateMandate
            // 
            this.btnActivateMandate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnActivateMandate.BackgroundImage")));
            this.btnActivateMandate.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnActivateMandate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActivateMandate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivateMandate.Location = new System.Drawing.Point(15, 395);
            this.btnActivateMandate.Name = "btnActivateMandate";
            this.btnActivateMandate.Size = new System.Drawing.Size(80, 22);
            this.btnActivateMandate.TabIndex = 31;
            this.btnActivateMandate.Text = "Activate";
            this.btnActivateMandate.UseVisualStyleBackColor = true;
            this.btnActivateMandate.Click += new System.EventHandler(this.btnActivateMandate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(495, 395);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApply.BackgroundImage")));
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(410, 395);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 22);
            this.btnApply.TabIndex = 32;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblTemplate
            // 
            this.lblTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTemplate.ForeColor = System.Drawing.Color.DimGray;
            this.lblTemplate.Image = ((System.Drawing.Image)(resources.GetObject("lblTemplate.Image")));
            this.lblTemplate.Location = new System.Drawing.Point(300, 168);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(120, 15);
            this.lblTemplate.TabIndex = 272;
            this.lblTemplate.Text = "Template";
            this.lblTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLanguage.ForeColor = System.Drawing.Color.DimGray;
            this.lblLanguage.Image = ((System.Drawing.Image)(resources.GetObject("lblLanguage.Image")));
            this.lblLanguage.Location = new System.Drawing.Point(15, 153);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(120, 16);
            this.lblLanguage.TabIndex = 263;
            this.lblLanguage.Text = "Language";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBaseCurrency
            // 
            this.lblBaseCurrency.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBaseCurrency.ForeColor = System.Drawing.Color.DimGray;
            this.lblBaseCurrency.Image = ((System.Drawing.Image)(resources.GetObject("lblBaseCurrency.Image")));
            this.lblBaseCurrency.Location = new System.Drawing.Point(15, 168);
            this.lblBaseCurrency.Name = "lblBaseCurrency";
            this.lblBaseCurrency.Size = new System.Drawing.Size(120, 15);
            this.lblBaseCurrency.TabIndex = 265;
            this.lblBaseCurrency.Text = "Base currency";
            this.lblBaseCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblZIPCity
            // 
            this.lblZIPCity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblZIPCity.ForeColor = System.Drawing.Color.DimGray;
            this.lblZIPCity.Image = ((System.Drawing.Image)(resources.GetObject("lblZIPCity.Image")));
            this.lblZIPCity.Location = new System.Drawing.Point(15, 70);
            this.lblZIPCity.Name = "lblZIPCity";
            this.lblZIPCity.Size = new System.Drawing.Size(120, 15);
            this.lblZIPCity.TabIndex = 257;
            this.lblZIPCity.Text = "ZIP / City";
            this.lblZIPCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNumber
            // 
            this.lblNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblNumber.ForeColor = System.Drawing.Color.DimGray;
            this.lblNumber.Image = ((System.Drawing.Image)(resources.GetObject("lblNumber.Image")));
            this.lblNumber.Location = new System.Drawing.Point(15, 10);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(120, 15);
            this.lblNumber.TabIndex = 253;
            this.lblNumber.Text = "Number";
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAddress2.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress2.Image = ((System.Drawing.Image)(resources.GetObject("lblAddress2.Image")));
            this.lblAddress2.Location = new System.Drawing.Point(15, 55);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(120, 15);
            this.lblAddress2.TabIndex = 262;
            this.lblAddress2.Text = "Address 2";
            this.lblAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblName.ForeColor = System.Drawing.Color.DimGray;
            this.lblName.Image = ((System.Drawing.Image)(resources.GetObject("lblName.Image")));
            this.lblName.Location = new System.Drawing.Point(15, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(120, 15);
            this.lblName.TabIndex = 255;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbsAddress1
            // 
            this.lbsAddress1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbsAddress1.ForeColor = System.Drawing.Color.DimGray;
            this.lbsAddress1.Image = ((System.Drawing.Image)(resources.GetObject("lbsAddress1.Image")));
            this.lbsAddress1.Location = new System.Drawing.Point(15, 40);
            this.lbsAddress1.Name = "lbsAddress1";
            this.lbsAddress1.Size = new System.Drawing.Size(120, 15);
            this.lbsAddress1.TabIndex = 260;
            this.lbsAddress1.Text = "Address 1";
            this.lbsAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
            this.label7.Location = new System.Drawing.Point(307, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 15);
            this.label7.TabIndex = 282;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgrdAuthorizedUsers_1011124
            // 
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Appearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand4.Header.Appearance = appearance8;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand5.Header.Appearance = appearance10;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.GroupByBox.Appearance = appearance11;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.MaxBandDepth = 5;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.MaxColScrollRegions = 1;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance25.BackColor = System.Drawing.SystemColors.Highlight;
            appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.ActiveRowAppearance = appearance25;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.CardAreaAppearance = appearance26;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.CellAppearance = appearance27;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.CellPadding = 0;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.FilterClearButtonAppearance = appearance28;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.FilterRowSelectorAppearance = appearance29;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.FixedHeaderAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.GroupByRowAppearance = appearance31;
            appearance32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance32.TextHAlignAsString = "Left";
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.HeaderAppearance = appearance32;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.MinRowHeight = 16;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.RowAppearance = appearance33;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            appearance34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.RowSelectorAppearance = appearance34;
            appearance35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance35;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook1.Appearance = appearance14;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgrdAuthorizedUsers_1011124.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgrdAuthorizedUsers_1011124.HeadersHeigth = 0;
            this.dgrdAuthorizedUsers_1011124.Location = new System.Drawing.Point(135, 267);
            this.dgrdAuthorizedUsers_1011124.Name = "dgrdAuthorizedUsers_1011124";
            this.dgrdAuthorizedUsers_1011124.Size = new System.Drawing.Size(440, 103);
            this.dgrdAuthorizedUsers_1011124.TabIndex = 30;
            this.dgrdAuthorizedUsers_1011124.Text = "callarelDataGrid_Infragistics1";
            this.dgrdAuthorizedUsers_1011124.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // pbxLogo
            // 
            this.pbxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbxLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbxLogo.BackgroundImage")));
            this.pbxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxLogo.Location = new System.Drawing.Point(420, 10);
            this.pbxLogo.Name = "pbxLogo";
            this.pbxLogo.Size = new System.Drawing.Size(138, 131);
            this.pbxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxLogo.TabIndex = 280;
            this.pbxLogo.TabStop = false;
            // 
            // MandateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lblSample);
            this.Controls.Add(this.lblOpenPicture);
            this.Controls.Add(this.tbxFirstPeriod);
            this.Controls.Add(this.lblAuthorizedUsers);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.cmbCountry);
            this.Controls.Add(this.lblSecurity);
            this.Controls.Add(this.tbxUID);
            this.Controls.Add(this.lblUID);
            this.Controls.Add(this.tbxBUR);
            this.Controls.Add(this.lblBUR);
            this.Controls.Add(this.cmbTemplate);
            this.Controls.Add(this.cmbCurrency);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblFirstPeriod);
            this.Controls.Add(this.pbxLogo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnActivateMandate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.tbxAddressLine2);
            this.Controls.Add(this.tbxAddressLine1);
            this.Controls.Add(this.tbxName);
            this.Controls.Add(this.tbxZIP);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.tbxCity);
            this.Controls.Add(this.lblBaseCurrency);
            this.Controls.Add(this.lblZIPCity);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblAddress2);
            this.Controls.Add(this.tbxMandateID);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lbsAddress1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.dgrdAuthorizedUsers_1011124);
            this.Name = "MandateControl";
            ((System.ComponentModel.ISupportInitialize)(this.tbxAddressLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAddressLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxZIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxMandateID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBUR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxFirstPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdAuthorizedUsers_1011124)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

    }
}
