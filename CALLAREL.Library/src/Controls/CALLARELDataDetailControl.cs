/*
 * A base detail-editing control paired with a data browser list; both use the same business object
 * and binding source. A derived control assigns oBindingSource, calls SetDataBrowser to build and
 * bind the browser, and calls SetApplyButtonEnabledEvent to tie its editors' change events to the
 * Apply button. ValidateRecord commits the edits and highlights the required fields that the
 * business object reports. CheckCurrentForLeave asks whether to save, discard or stay before the
 * user leaves a record. The LoadingData flag keeps Apply from being enabled while data is loading,
 * and Dispose stores the control type as the last used function.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using CALLAREL.Constants;
using CALLAREL.Data;
using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;

namespace CALLAREL.Library.Controls
{
	/// <summary>
	/// Base class for detail browser
	/// </summary>
	public class CALLARELDataDetailControl : CALLARELUserControl
	{
		#region variables
		
		/// <summary>
		/// This is the Apply button of the hosting form and stays null until
		/// SetApplyButtonEnabledEvent assigns it, so most uses check for null first.
		/// </summary>
		protected CALLARELButton btnApplyButtonReferenceForEvent;
		protected Color colorOk = General.TextBoxNormalColor;
		protected Color colorWrong = General.TextBoxErrorColor;
		/// <summary>
		/// While this is true, change events do not enable Apply, so values written during loading
		/// are not taken as user edits.
		/// </summary>
		private bool lLoadingData = false;
		public CALLARELDataBrowserControl ctrDataBrowser;
		protected BindingSource oBindingSource;
		/// <summary>
		/// This is set by SetDataBrowser or SetBusinessLogic, and most record operations use it
		/// without a null check, so one of those must run first.
		/// </summary>
		private ISCSBusinessObject oBusinessLogic;
		protected CALLARELTextPanelControl oTextPanel;
		
		/// <summary>
		/// true if the function must save its last position
		/// </summary>
		protected bool SaveLastUsedFunction = true;
        
		#endregion

		public CALLARELDataDetailControl()
		{
		}

		#region properties
		
		public bool LoadingData
		{
			get { return lLoadingData; }
			set
			{
				// Only setting true disables Apply; setting false leaves the button as it is until
				// the next user change enables it.
				if(value & btnApplyButtonReferenceForEvent != null)
				{
					btnApplyButtonReferenceForEvent.Enabled = false;
				}
				lLoadingData = value;
			}
		}

		public bool ShowTextPanel
		{
            set
			{
				// This swaps which of the two controls is visible in the right panel, looked up by
				// control name, and does nothing when there is no text panel.
				if(oTextPanel != null)
				{
					if(value == true)
					{
						Globals.ShellWindow.PanelManager.RighPanel.Controls[oTextPanel.Name].Visible = true;
						Globals.ShellWindow.PanelManager.RighPanel.Controls[this.Name].Visible = false;
					} 
					else
					{
						Globals.ShellWindow.PanelManager.RighPanel.Controls[oTextPanel.Name].Visible = false;
						Globals.ShellWindow.PanelManager.RighPanel.Controls[this.Name].Visible = true;
					}
				}
			}
		}
		
        /// <summary>
		/// oTextPanel is a reference to a CALLARELTextPanelControl
		/// </summary>
		public CALLARELTextPanelControl TextPanel
		{
			get { return oTextPanel; }
		}

		#endregion

		#region events
		
		public virtual void LoadRecord()
		{
			
		}

		/// <summary>
		/// Sets the focus to the first control
		/// </summary>
		public virtual void SetFocusOnFirstControl()
		{
			
		}

		/// <summary>
		/// updates the selected record
		/// </summary>
		public virtual void UpdateRecord()
		{
			if (btnApplyButtonReferenceForEvent != null)
			{
				// After a save there are no pending edits, so Apply is greyed out again.
				btnApplyButtonReferenceForEvent.Enabled = false;
			}
		}

		/// <summary>
		/// creates a new, empty record
		/// </summary>
		public virtual void AddNewElement()
		{
			// A new record is edited in this control, so the text panel is hidden.
			ShowTextPanel = false;
		}

		/// <summary>
		/// Copies the element which is choosen in the navigator
		/// </summary>
		public virtual void CopyElement(int pBindingPosition)
		{
			oBusinessLogic.CopyRecord(pBindingPosition);
		}

		/// <summary>
		/// Deletes the element which is choosen in the navigator
		/// </summary>
		public virtual void DeleteElement(int pBindingPosition)
		{
			// Nothing is deleted unless the user confirms, and the record removed is the binding
			// source's current position.
			if(CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "AskRemoveItemPermanently", Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
			{
				try
				{
					Globals.ShellWindow.Cursor = Cursors.WaitCursor;
					oBusinessLogic.DeleteRecord(oBindingSource.Position);
				}
				catch (CALLARELErrorException err)
				{
					CALLARELMessageBox.Show(err.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (CALLARELWarningException err)
				{
					CALLARELMessageBox.Show(err.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				catch (Exception E)
				{
					// Any other exception shows a translated message, or the raw exception message
					// when debug mode is on.
					if(!Globals.Config.Debug)
						CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(),"RemoveFailed", Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
					else
						CALLARELMessageBox.Show("Debug mode. Delete error:\n "+E.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// Every catch handles its exception, so the cursor is reset after both success and
				// failure.
				Globals.ShellWindow.Cursor = Cursors.Default;
			}
		}

		public bool CheckCurrentForLeave()
		{
			// This shows the save dialog when there are pending changes.
			return CheckCurrentForLeave(true);
		}
		
		/// <summary>
		/// Returns true when it is fine to move off the current record; with pending changes and
		/// pShowDialog false no case runs, so the result stays false and the caller stays on the
		/// record.
		/// </summary>
		public bool CheckCurrentForLeave(bool pShowDialog)
		{
			// Users without write rights cannot save, so pending edits are dropped and leaving is
			// allowed.
			if(!Globals.Mandate.HasWriteRights)
			{
				oBusinessLogic.DiscardChanges();
				return true;
			}

			bool lCheckResult = false;

			try
			{
				// This commits the pending control edits so that HasChanges sees them, and a
				// failed commit keeps the user on the record.
				BindingEndEdit();
			}
			catch
			{
				return false;
			}

			if(!oBusinessLogic.HasChanges())
			{
				return true;
			}
			
			if(pShowDialog)
			{
				switch(CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(),"AskSave",Globals.Mandate.Language,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning))
				{
					case DialogResult.Yes:
						try
						{
							// A save happens only after validation passes, and a failed validation
							// keeps the user on the record.
							if(ValidateRecord())
							{
								Globals.ShellWindow.Cursor = Cursors.WaitCursor;
								oBusinessLogic.UpdateRecord(oBindingSource.Position);
								lCheckResult = true;
								Globals.ShellWindow.Cursor = Cursors.Default;
							}
							else
							{
								lCheckResult = false;
							}
						}
						catch(CALLARELErrorException err)
						{
							CALLARELMessageBox.Show(err.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
							lCheckResult = false;
							Globals.ShellWindow.Cursor = Cursors.Default;
						}
						catch
						{
							// Other save failures show nothing here and only block leaving.
							lCheckResult = false;
							Globals.ShellWindow.Cursor = Cursors.Default;
						}
						break;
					case DialogResult.No:
						// No drops the edits and allows leaving, while Cancel keeps the user on
						// the record.
						oBusinessLogic.DiscardChanges();
						lCheckResult = true;
						break;
					case DialogResult.Cancel:
						lCheckResult = false;
						break;
				}
			}

			return lCheckResult;
		}

		public virtual bool ValidateRecord()
		{
			// Position -1 means the binding source has no current record, so there is nothing to
			// check.
			if(oBindingSource.Position == -1)
			{
				return true;
			}

			// This clears earlier highlights and disables Apply before the new check.
			ResetRequiredControls(this.Controls);
			bool lResult = false;

			try
			{
				int lTryCounter=0;
				// EndEdit is tried up to three times: failures with lTryCounter 0 and 1 retry, and
				// the third failure, at counter 2, is rethrown to the catches below.
				while(true)
				{
					try
					{
						oBindingSource.EndEdit();
						break;
					}
					catch(Exception E)
					{
						if(lTryCounter >= 2)
							throw E;
					}
					lTryCounter++;
				}

				// The business object returns the binding member names of required fields that are
				// missing, and an empty list means the record is valid.
				ArrayList lRequiredFields = oBusinessLogic.ValidateRecord(oBindingSource.Position);

				if(lRequiredFields.Count > 0)
				{
					SetRequiredFields(this.Controls, lRequiredFields, true);
					lResult = false;
				}
				else
				{
					lResult = true;
				}
			}
			catch(ConstraintException E)
			{
				// A constraint violation, such as a duplicate unique value, is reported as a value
				// that already exists, followed by the exception text.
				CALLARELMessageBox.Show(Globals.Translator.TranslateMessage(this.GetType().ToString(), "ValueAlreadyExists", Globals.Mandate.Language) + "\n" + E.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				lResult = false;
			}
			catch(NoNullAllowedException E)
			{
				string lMessage = Globals.Translator.TranslateMessage(this.GetType().ToString(), "EnterRequiredValue", Globals.Mandate.Language);

				// Each key and value carried in the exception's Data dictionary is appended on its
				// own line.
				foreach(DictionaryEntry de in E.Data)
				{
					lMessage +="\n" + de.Key.ToString() + " " + de.Value.ToString();
				}

				CALLARELMessageBox.Show(lMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				lResult = false;
			}
			catch(Exception E)
			{
				// Any other failure shows a generic translated message and marks the record
				// invalid.
				CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(),"CouldNotValidate",Globals.Mandate.Language,MessageBoxButtons.OK, MessageBoxIcon.Warning);
				lResult = false;
			}

			return lResult;
		}
        
		/// <summary>
		/// sets background color for missing required fields
		/// </summary>
		#region SetRequiredFields
		protected bool SetRequiredFields(Control.ControlCollection pControls, ArrayList pRequiredFields, bool pAutoselectTabs)
		{
			// The walk goes down the control tree recursively, but the return value covers only
			// controls directly in pControls, because the results of nested calls are not used.
			bool lSomeSet = false;
			Control ctToFocus = null;
			
			foreach(Control ct in pControls)
			{
				if(ct.Controls.Count >0)
				{
					SetRequiredFields(ct.Controls, pRequiredFields, pAutoselectTabs);
				}
				
   			    // Exact type comparison means subclasses of these controls keep their current
   			    // colour, and controls showing the disabled colour are left alone.
   			    if( ct.GetType().Equals(typeof(CALLARELTextBox)) || 
						ct.GetType().Equals(typeof(CALLARELMaskedTextBox)) ||
						ct.GetType().Equals(typeof(CALLARELCombobox)) ||
						ct.GetType().Equals(typeof(CALLARELDatagrid_Net))
					)
				{
					if(ct.BackColor != General.TextBoxDisabledColor)
						ct.BackColor = colorOk;
				}
				
				if(ct.GetType().Equals(typeof(CALLARELDataGrid_Infragistics)))
				{
					((CALLARELDataGrid_Infragistics) ct).SetRowsBackColor(colorOk);
				}
                
				if(ct.DataBindings.Count != 0)
				{
					// Only a control's first binding is compared with the required names.
					if(pRequiredFields.Contains(ct.DataBindings[0].BindingMemberInfo.BindingMember))
					{	
						if( ct.GetType().Equals(typeof(CALLARELDataGrid_Infragistics)))
						{
							((CALLARELDataGrid_Infragistics) ct).SetRowsBackColor(colorWrong);
						}
						else
						{
							ct.BackColor = colorWrong;								
						}

						lSomeSet = true;

						// Switches to the tab holding the missing field so the highlight is
						// visible; the parent's parent is expected to be a CALLARELTabContainer.
						if(ct.Parent.GetType().Equals(typeof(CALLAREL.Library.Controls.CALLARELTabPage))  & pAutoselectTabs)
						{
							((ct.Parent.Parent as CALLARELTabContainer).SelectedTab) = (ct.Parent as TabPage);
						}
						// The last match in this collection gets the focus; nested calls focus
						// their own matches separately.
						ctToFocus = ct;

						// In the ASP_IFRAME application type, a highlighted field is enabled so
						// that it can be filled in.
						if(Globals.ApplicationType == General.ApplicationType.ASP_IFRAME)
						{
							ct.Enabled = true;
						}
					}
				}
			}
			if(ctToFocus != null & pAutoselectTabs)
			{
				ctToFocus.Focus();
			}
			return lSomeSet;
		}

		public void ResetRequiredControls(Control.ControlCollection pControls)
		{
			// The colours are reset only when Mandate.ActualPeriod is true. The empty list and
			// false highlight nothing, switch no tabs and move no focus.
			if(Globals.Mandate.ActualPeriod)
				SetRequiredFields(pControls, new ArrayList(), false);

			if (btnApplyButtonReferenceForEvent != null)
			{
				btnApplyButtonReferenceForEvent.Enabled = false;
			}
		}

		#endregion

		public virtual void BindingEndEdit()
		{
			// CheckCurrentForLeave commits through this overridable method, while ValidateRecord
			// calls oBindingSource.EndEdit directly.
			oBindingSource.EndEdit();
		}

        /// <summary>
		/// Do all the things which are relevant for the business logic of the detailcontrol
		/// </summary>
		public void SetDataBrowser(ISCSBusinessObject poBusinesObject)
		{	
			// Instantiate objects
            oBusinessLogic = poBusinesObject;
			// The browser gets the binding source held at this moment, so a derived class must
			// assign oBindingSource before this call.
			ctrDataBrowser = new CALLARELDataBrowserControl(this);
			ctrDataBrowser.SetBindingSource(oBusinessLogic, oBindingSource);
			
			Globals.ShellWindow.PanelManager.SetLeftPanel(ctrDataBrowser);

			// Only the first band's columns are checked, and DateTime columns get the date-time
			// editor style.
			foreach (UltraGridColumn oColumn in ctrDataBrowser.dgridDataGridView.DisplayLayout.Bands[0].Columns)
			{
				if(oColumn.DataType.Equals(typeof(System.DateTime)))
				{
					oColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
				}
			}

			// The Load handler is attached here, so it runs only if this method is called before
			// the control loads.
			this.Load += new EventHandler(CALLARELDataDetailControl_Load);
		}

		protected virtual void CALLARELDataDetailControl_Load(object sender, EventArgs e)
		{
			// BeginInvoke queues the call, so focusing happens after Load handling has finished.
			this.BeginInvoke(new MethodInvoker(SetFocusToFirstFilterCell));
		}

		protected void SetFocusToFirstFilterCell()
		{
			// This does nothing unless the browser grid has row filtering on. Otherwise it
			// activates the filter cell of the first visible column and enters edit mode so the
			// user can type a filter at once.
			if (ctrDataBrowser.dgridDataGridView.DisplayLayout.Override.AllowRowFiltering == Infragistics.Win.DefaultableBoolean.True)
			{
				ctrDataBrowser.dgridDataGridView.Focus();
				ctrDataBrowser.dgridDataGridView.Rows.FilterRow.Cells[ctrDataBrowser.dgridDataGridView.FirstVisibleColumn].Activate();
				ctrDataBrowser.dgridDataGridView.PerformAction(UltraGridAction.EnterEditMode, false, false);
			}
		}

		public void SetBusinessLogic(ISCSBusinessObject pBusinessLogic)
		{
			// This sets the business object without creating a data browser.
			oBusinessLogic = pBusinessLogic;
		}

		public ArrayList GetSelectedRows(string pColumName)
		{
			ArrayList lList = new ArrayList();

			// The result holds the named column's value from each selected browser row, in
			// selection order, and is empty when nothing is selected.
			for(int i=0; i < ctrDataBrowser.dgridDataGridView.Selected.Rows.Count;i++)
			{
				lList.Add(ctrDataBrowser.dgridDataGridView.Selected.Rows[i].Cells[pColumName].Value);
			}

			return lList;
		}

		/// <summary>
		/// Appplies the applyButtonEvent to each Control
		/// </summary>
		public virtual void SetApplyButtonEnabledEvent(Control.ControlCollection pControls, CALLARELButton pApplyButton)
		{
			// Each call attaches the handlers again without removing earlier ones. They only set
			// Enabled, so repeated calls give the same result through extra calls.
			btnApplyButtonReferenceForEvent = pApplyButton;

			foreach (Control ct in pControls)
			{
				if(ct.Controls.Count >0)
				{
					SetApplyButtonEnabledEvent(ct.Controls, pApplyButton);
				}
				
				// Text boxes go through ctrl_TextChanged, and the other kinds below reach
				// ApplyButtonEvent directly or through small wrappers.
				if (ct.GetType().IsSubclassOf(typeof(TextBoxBase)) ||
					ct.GetType().Equals(typeof(CALLARELMaskedTextBox)) ||
					ct.GetType().Equals(typeof(CALLARELTextBox))
					)
				{
					ct.TextChanged += new EventHandler(ctrl_TextChanged);
				}

				if(ct.GetType().IsSubclassOf(typeof(UltraCombo)))
				{
					(ct as UltraCombo).ValueChanged += new EventHandler(ApplyButtonEvent);
				}

				if(ct.GetType().IsSubclassOf(typeof(Infragistics.Win.UltraWinEditors.UltraComboEditor)))
				{
					(ct as Infragistics.Win.UltraWinEditors.UltraComboEditor).ValueChanged += new EventHandler(ApplyButtonEvent);
				}

				if (ct.GetType().Equals(typeof(CALLARELCheckBox)))
				{
					(ct as CALLARELCheckBox).CheckedChanged += new EventHandler(ApplyButtonEvent);
				}
                
				if(ct.GetType().IsSubclassOf(typeof(DataGridView)))
				{
					(ct as DataGridView).CellValueChanged += new DataGridViewCellEventHandler(ctGrid_CellValueChanged);
					(ct as DataGridView).RowsAdded += new DataGridViewRowsAddedEventHandler(ctGrid_RowsAdded);
					(ct as DataGridView).RowsRemoved += new DataGridViewRowsRemovedEventHandler(ctGrid_RowsRemoved);
					(ct as DataGridView).GotFocus += new EventHandler(ctGrid_GotFocus);
				}

				if (ct.GetType().IsSubclassOf(typeof(UltraGrid)))
				{
					(ct as UltraGrid).AfterCellUpdate += new CellEventHandler(CALLARELDataDetailControl_AfterCellUpdate);
					(ct as UltraGrid).AfterRowsDeleted += new EventHandler(CALLARELDataDetailControl_AfterRowsDeleted);
				}

				// For a bound PictureBox, completion of its first binding triggers the check.
				if (ct.GetType().Equals(typeof(PictureBox)) && (ct as PictureBox).DataBindings.Count > 0)
				{
					(ct as PictureBox).DataBindings[0].BindingComplete += new BindingCompleteEventHandler(CALLARELDataDetailControl_BindingComplete);
				}
			}
		}

		void CALLARELDataDetailControl_AfterRowsDeleted(object sender, EventArgs e)
		{
			// The wrappers pass null event args because ApplyButtonEvent looks only at the sender.
			ApplyButtonEvent(sender, null);
		}

		void ctGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			ApplyButtonEvent(sender, null);
		}

		void ctGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			ApplyButtonEvent(sender, null);
		}

		void CALLARELDataDetailControl_BindingComplete(object sender, BindingCompleteEventArgs e)
		{
			// This acts only when the business object reports pending changes: Apply is then
			// enabled outside loading and disabled during it.
			if(oBusinessLogic.HasChanges() && btnApplyButtonReferenceForEvent != null)
			{
				if(!lLoadingData)
				{
					btnApplyButtonReferenceForEvent.Enabled = true;
				}
				else
				{
					btnApplyButtonReferenceForEvent.Enabled = false;
				}
			}
		}

		void CALLARELDataDetailControl_AfterCellUpdate(object sender, CellEventArgs e)
		{
			ApplyButtonEvent(sender, null);
		}
		
		void ctrl_TextChanged(object sender, EventArgs e)
		{
			ApplyButtonEvent(sender, null);
		}

		void ctGrid_GotFocus(object sender, EventArgs e)
		{
			// Entering a grid while changes are pending enables Apply even without a new edit.
			if(oBusinessLogic.HasChanges())
			{
				ApplyButtonEvent(sender, e);
			}
		}

		void ctGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			ApplyButtonEvent(sender, null);
		}

		public void ApplyButtonEvent(object sender, EventArgs e)
		{
			// Without write rights Apply is disabled and nothing else is checked.
			if(!Globals.Mandate.HasWriteRights)
			{
				btnApplyButtonReferenceForEvent.Enabled = false;
				return;
			}

			// Grid events enable Apply whenever data is not loading, whatever control has the
			// focus.
			if (sender.GetType().IsSubclassOf(typeof(UltraGrid)))
			{
				if (!lLoadingData && btnApplyButtonReferenceForEvent != null)
				{
					btnApplyButtonReferenceForEvent.Enabled = true;
				}
			}
			else if(sender.GetType().IsSubclassOf(typeof(DataGridView)))
			{
				if (!lLoadingData && btnApplyButtonReferenceForEvent != null)
				{
					btnApplyButtonReferenceForEvent.Enabled = true;
				}
			} 
			else 
			{
				// For other controls the sender must have the focus. Changes made by code while a
				// control is unfocused, such as data binding, therefore do not enable Apply.
				if (btnApplyButtonReferenceForEvent != null && !lLoadingData && ((Control)sender).Focused)
				{
					btnApplyButtonReferenceForEvent.Enabled = true;
				}
			}
		}

        #endregion
        #region Dispose
        protected override void Dispose(bool disposing)
		{
            // This runs whether or not disposing is true and stores this control's full type name
            // as the user's last used function. Any error is ignored so that disposal continues.
            if (SaveLastUsedFunction)
            {
                //ein Surwey um die aktuell ausgewählte Funktion für den Benutzer zu speichern
                try
                {
                    Globals.Mandate.User.SetPreference(new UserPreference(General.ActivateMandate, General.LastUsedFunction, string.Empty, this.GetType().FullName), General.ActivateMandate);
                }
                catch
                {
                }
            }
			if (ctrDataBrowser != null)
			{
				// The data browser is created by this control, so it is disposed with it.
				ctrDataBrowser.Dispose();
			}
			base.Dispose (disposing);
		}
		#endregion

		/// <summary>
		/// Only the name and scaling are set here, because the base class has no designer controls
		/// of its own.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "CALLARELDataDetailControl";
			this.ResumeLayout(false);
		}
    }
}
