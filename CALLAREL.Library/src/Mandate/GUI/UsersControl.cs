using System;
using System.Windows.Forms;
using CALLAREL.Constants;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Mandate.Logic;
using CALLAREL.Library.Messages;
using Infragistics.Win.UltraWinEditors;

namespace CALLAREL.Library.Mandate.GUI
{
    /// <summary>
    /// This UserControl is used to show the Users in the Window UsersView.
    /// </summary>
    public partial class UsersControl : CALLARELDataDetailControl
    {
        #region Attributes
        private CALLAREL.Library.Mandate.Logic.UsersControlLogic boUsersLogic;
        #endregion

        #region Properties
        /// <summary>
        /// If the control is used in the wizards, the buttons add new and delete, shouldn't be there. So we set this bool to true only when we use the control in the wizard.
        /// It is used in logic.WindowAddUsers.
        /// </summary>
        private bool lInWizard;

        /// <summary>
        /// This tool strip button is used in the wizards, when we use this control.
        /// </summary>
        private ToolStripButton tspbDelete = null;
        /// <summary>
        /// This tool strip button is used in the wizards, when we use this control.
        /// </summary>
        private ToolStripButton tspbAddNew = null;

        #endregion

        /// <summary>
        /// Constructor, initialices components, databind and for the wizard sets different buttons that for the normal UsersView are visible.
        /// Creates the binding source of the data control.
        /// </summary>
		public UsersControl()
			: this(false)
        {
        }

        /// <summary>
        /// Constructor, initialices components, databind and for the wizard sets different buttons that for the normal UsersView are visible.
        /// Creates the binding source of the data control.
        /// </summary>
        /// <param name="pInWizard">Wizards/WindowAddUsers works with other buttons.</param>
        public UsersControl(bool pInWizard)
        {
            // The translation key is built from the runtime type name, so a subclass gets its own
            // key.
            this.TranslationName = "Tools." + this.GetType().Name;
            this.SaveLastUsedFunction = false;

            // The flag must be set before the branches below, which build the two modes
            // differently.
            this.lInWizard = pInWizard;
            
            // Initializes the controls in the desired way.
            this.InitializeComponent();

            // When Search is used, it is necessary to recreate the UsersControlLogic.
            this.boUsersLogic = new CALLAREL.Library.Mandate.Logic.UsersControlLogic();            

            // Create binding source.
            this.oBindingSource = new BindingSource();
            // The binding source is filled in both modes, but only the non-wizard branch binds
            // controls to it. In the wizard the text boxes stay unbound and are read directly in
            // btnAdd_Click.
            this.oBindingSource.DataSource = this.boUsersLogic.GetAllRecords();            

            // For the Window AddUsers the user control is created and works in other ways as the normal view UsersView
            if (this.lInWizard)
            {
                this.lblInstructions.Hide();// not lblInstrucionsWithWizard, since both have the same location what changes the position.

                this.btnAdd.Click += this.btnAdd_Click;

                // The list box gets the result of its own GetAllRecords call, separate from the
                // binding source, and shows the users collected so far.
                this.lbUsers.DataSource = this.boUsersLogic.GetAllRecords();
                this.lbUsers.DisplayMember = boUsersLogic.DisplayValueColmun;

                // maxlength of the TextBox
                this.tbxFirstName.MaxLength = this.boUsersLogic.FirstNameColumn.MaxLength;
                this.tbxLastName.MaxLength = this.boUsersLogic.LastNameColumn.MaxLength;
                this.tbxPassword.MaxLength = this.boUsersLogic.PasswordColumn.MaxLength;
                this.tbxConfirmPassword.MaxLength = this.boUsersLogic.PasswordColumn.MaxLength;

                //set the language for the combobox
                this.cmbLanguage.DataSource = CALLAREL.Constants.Languages.getApplicationLanguagesForUsers();
                // In the wizard the language starts on this fixed value, and btnAdd_Click sets it
                // again after each add.
                this.cmbLanguage.Value = "MM"; 
            }
            else
            {
                this.lblInstrucionsWithWizard.Hide();
                this.lbUsers.Hide();
                this.lblOpenedUsers.Hide();
                this.btnAdd.Hide();

                // Set the DataBrowser.
                this.SetDataBrowser(this.boUsersLogic);
                // The grid hides the logic's internal columns before its column widths are fitted
                // below.
                this.ctrDataBrowser.HideColumns(this.boUsersLogic.ColumnsToHide);

                this.ctrDataBrowser.dgridDataGridView.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                this.ctrDataBrowser.dgridDataGridView.PerformLayout();

                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemAdd.Enabled = true;
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = true;

                // DataBindings.
                this.tbxFirstName.DataBindings.Add("Text", this.oBindingSource, this.boUsersLogic.FirstNameColumn.ColumnName, true);
                this.tbxLastName.DataBindings.Add("Text", this.oBindingSource, this.boUsersLogic.LastNameColumn.ColumnName, true);
                this.tbxPassword.DataBindings.Add("Text", this.oBindingSource, this.boUsersLogic.PasswordColumn.ColumnName, true);
                // Both password boxes are bound to the same column. An existing record therefore
                // loads with matching values and passes the comparison in ValidateRequiredFields
                // until one of the boxes is edited.
                this.tbxConfirmPassword.DataBindings.Add("Text", this.oBindingSource, this.boUsersLogic.PasswordColumn.ColumnName, true);                
                this.cmbLanguage.DataBindings.Add("Value", this.oBindingSource, this.boUsersLogic.LanguageColumn.ColumnName, false);
                
                // when the view is reopened the databindings doesn't work.
                this.cmbLanguage.DataSource = CALLAREL.Constants.Languages.getApplicationLanguagesForUsers();

                // Only in the grid view does Enter in the shell window trigger Apply.
                Globals.ShellWindow.AcceptButton = this.btnApply;

                this.SetApplyButtonEnabledEvent(this.Controls, this.btnApply);                
            }

            // this button is only used in the plugin later
            this.btnClose.Hide();
        
            // Register events.
            this.VisibleChanged += this.UsersControl_VisibleChanged;

            // SetDataBrowser is called only in the non-wizard branch of this constructor, hence
            // the null check before the context menu is used.
            if (this.ctrDataBrowser != null)
            {
                this.ctrDataBrowser.ContextMenuStripDataGrid.Opening += this.ContextMenuStripDataGrid_Opening;
            }
        }

        /// <summary>        
        /// Constructor for the calls of the control out of a plug-in. Calls the constructor with the wizard flag and sets the tool strip buttons.
        /// </summary>
        /// <param name="pInWizard">Wizards/WindowAddUsers works with other buttons.</param>
        /// <param name="pToolDeleteButton">Calling the pToolDeleteButton method some buttons are placed in the menu, that call the Delete/AddNew button and others</param>
        /// <param name="pToolAddNewButton">Calling the pToolAddNewButton method some buttons are placed in the menu, that call the Delete/AddNew button and others</param>
        public UsersControl(bool pInWizard, ToolStripButton pToolDeleteButton, ToolStripButton pToolAddNewButton)
            : this(pInWizard)
        {
            // The buttons are wired after the full constructor chain has run. Both must be
            // non-null, and their handlers are removed again in Dispose.
            this.SetToolStripButtons(pToolDeleteButton, pToolAddNewButton);
        }

        /// <summary>
        /// Occurs before the ContextMenuStrip is displayed.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">PArameters of the event.</param>
        private void ContextMenuStripDataGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Deleting is blocked for the record whose id is "000" and for the logged-in user, so
            // neither can be removed from the grid's context menu. This runs on every opening, so
            // the flag always follows the row that is selected at that moment.
            if (boUsersLogic.CurrentSelectedId(this.oBindingSource.Position) == "000" 
                || boUsersLogic.CurrentSelectedId(this.oBindingSource.Position) == Globals.Mandate.User.UserID)
            {
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = false;
            }
            else
            {
                this.ctrDataBrowser.ContextMenuStripDataGrid.cmsItemDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Occurs when clicking btnAdd.Checks for the two passwords and for the values.
        /// </summary>
        /// <param name="sender">Object that fires the event</param>
        /// <param name="e">Parameters of the event</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // First check that the user has entered a value for all required and valid fields.
            if (!this.ValidateRequiredFields())
            {
                return;
            }
            // Uniqueness is checked on first and last name together before any User is built. On a
            // duplicate the fields keep their contents so the entry can be corrected.
            if (this.boUsersLogic.CheckIfUserExist(this.tbxFirstName.Text, this.tbxLastName.Text))
            {
                CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "UsersAlreadyDefined", Globals.Mandate.Language), MessageBoxButtons.OK, MessageBoxIcon.Error); 
                this.tbxFirstName.Focus();
            }
            else
            {
                User boUser = new User(this.tbxFirstName.Text, this.tbxLastName.Text, this.cmbLanguage.Value.ToString(), this.tbxPassword.Text);
                
                // Add user to user list.
                this.boUsersLogic.AddNew(boUser, true);

                // Clear controls.
                this.tbxFirstName.Text = string.Empty;
                this.tbxLastName.Text = string.Empty;
                // The combo text is cleared before its Value is set below, so the control ends on
                // the default language and not on a blank entry.
                this.cmbLanguage.Text = string.Empty;
                this.tbxPassword.Text = string.Empty;
                this.tbxConfirmPassword.Text = string.Empty;
                this.cmbLanguage.Value = "MM";
            }
        }

        #region Event Handler [private] [void]
        /// <summary>
        /// Validates the record.
        /// </summary>
        /// <returns>True for logic.ControlTemplate</returns>
        public override bool ValidateRecord()
        {
            // Validation here is only the required-field check; the duplicate-name check is done
            // separately by the callers.
            return this.ValidateRequiredFields();
        }
	      
        /// <summary>
        /// Method that searches and sets the displayed element - only used in the not wizard view.
        /// </summary>
        public override void AddNewElement()
        {
            // The new user's language defaults to the mandate's current language, and the password
            // boxes start empty.
            this.cmbLanguage.Value = Globals.Mandate.Language;
            this.tbxPassword.Text = "";
            this.tbxConfirmPassword.Text = "";
            base.AddNewElement();
            // The focus is set after base.AddNewElement so that it lands on the new record's first
            // name.
            this.tbxFirstName.Focus();
        }  
        #endregion

        /// <summary>
        /// This method receives the two buttons that are created out of a plug-in in order to call the addnew and delete methods.
        /// For this there are some other methods. This buttons are only used in non wizard case.
        /// </summary>
        /// <param name="pToolDelete">Delete Button</param>
        /// <param name="pToolAddNew">AddNew Button</param>
        public void SetToolStripButtons(ToolStripButton pToolDelete, ToolStripButton pToolAddNew)
        {
            // Passing null for either button throws here, before any handler is attached.
            pToolDelete.Enabled = true;
            pToolDelete.Click += this.pToolDelete_Click;
            this.tspbDelete = pToolDelete;

            pToolAddNew.Enabled = true;
            pToolAddNew.Click += this.pToolAddNew_Click;
            this.tspbAddNew = pToolAddNew;
        }

        #region Event Handler [private] [void]
        /// <summary>
        /// Method used to call the AddNew method of the DataBrowser control. Only used through a plug-in out of the navigation in the UsersView only in the non wizard case.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Parameters of the event.</param>
		private void pToolAddNew_Click(object sender, EventArgs e)
        {
            this.ctrDataBrowser.AddNewElement();
        }

        /// <summary>
        /// Method used to call the delete method of the DataBrowser control. Only used through a plug-in out of the navigation in the UsersView only in the non wizard case.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Parameters of the event.</param>
		private void pToolDelete_Click(object sender, EventArgs e)
        {
            // This deletes the row at the current binding position. It does not check for the
            // logged-in user, unlike the context menu.
            this.DeleteElement(this.oBindingSource.Position);            
        }	    

        /// <summary>
        /// Occurs when control visibility.
        /// </summary>
        /// <param name="sender">Object that fires the event.</param>
        /// <param name="e">Parameters of the event.</param>
		private void UsersControl_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the control becomes visible, the first-name box gets the focus.
            if (Visible)
            {
                this.tbxFirstName.Focus();
            }
        }

        /// <summary>
        /// Occurs when clicking btnCancel.
        /// </summary>
        /// <param name="sender">Object that fires the event</param>
        /// <param name="e">Parameters of the event</param>
		private void btnCancel_Click(object sender, EventArgs e)
        {
            // Restore color of required fields. 
            this.ResetRequiredControls(this.Controls);

            // Clean up passwords.
            if (this.lInWizard)
            {
                // In the wizard the password boxes are unbound, so they are cleared by hand. In
                // the grid view CancelEdit restores the bound values.
                this.tbxPassword.Text = "";
                this.tbxConfirmPassword.Text = "";
            }

            // Cancel changes.
            oBindingSource.CancelEdit();
            // DiscardChanges runs after CancelEdit, so pending edits are dropped both in the
            // binding and in the logic layer.
            boUsersLogic.DiscardChanges();
        }

        /// <summary>
        /// Occurs when clicking btnClose.
        /// </summary>
        /// <param name="sender">Object that fires the event</param>
        /// <param name="e">Parameters of the event</param>
		private void btnClose_Click(object sender, EventArgs e)
        {
            // The control is disposed only when CheckCurrentForLeave allows leaving the current
            // record.
            if (this.CheckCurrentForLeave())
            {
                Dispose();
            }
        }

        /// <summary>
        /// Occurs when clicking btnApply.
        /// </summary>
        /// <param name="sender">Object that fires the event</param>
        /// <param name="e">Parameters of the event</param>
		private void btnApply_Click(object sender, EventArgs e)
        {
            UpdateRecord();
        }

        /// <summary>
        /// Method used to update the current record.
        /// </summary>
        public override void UpdateRecord()
        {
            // The wait cursor covers validation, the duplicate check and the save, and it is reset
            // on every path that returns normally.
            Globals.ShellWindow.Cursor = Cursors.WaitCursor;
            if (ValidateRecord())
            {
                // The duplicate check comes before boUsersLogic.UpdateRecord, so a duplicate name
                // is never passed to the logic layer. The base UpdateRecord runs only after the
                // logic has saved the row.
                if (this.boUsersLogic.CheckIfUserExist(this.oBindingSource.Position))
                {
                    CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "UsersAlreadyDefined", Globals.Mandate.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.tbxFirstName.Focus();
                }
                else
                {
                    boUsersLogic.UpdateRecord(oBindingSource.Position);
                    base.UpdateRecord();
                }
            }
            Globals.ShellWindow.Cursor = Cursors.Default;
        }
        #endregion

        #region Methods [private] [bool]
        private bool ValidateRequiredFields()
        {
            bool lValidate = true;

            // First restore colors.
            this.ResetRequiredControls(this.Controls);

            // Every check runs and each one takes the focus, so the last failing check keeps it.
            // First name is checked last, so it wins over language and password. Last name is not
            // required, and two empty passwords count as matching.
            if (this.tbxPassword.Text != this.tbxConfirmPassword.Text)
            {
                this.tbxPassword.BackColor = this.colorWrong;
                this.tbxConfirmPassword.BackColor = this.colorWrong;
                this.tbxPassword.Focus();
                lValidate = false;
            }
            if (this.cmbLanguage.Text == string.Empty)
            {
                this.cmbLanguage.Appearance.BackColor = this.colorWrong;
                this.cmbLanguage.Focus();
                lValidate = false;
            }

            if (this.tbxFirstName.Text == string.Empty)
            {
                this.tbxFirstName.BackColor = this.colorWrong;
                this.tbxFirstName.Focus();
                lValidate = false;
            }           

            return lValidate;
        }        
        #endregion        
    }
}
