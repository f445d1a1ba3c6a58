/*
 * Wires the designer's toolbar and menu actions to its operations and keeps each action's Enabled
 * and Checked state in line with the current document, selection, zoom, metric unit and mouse
 * mode. UpdateActions recomputes those states, while the event handlers mostly hand off to other
 * designer methods; toggle handlers flip a document flag, record a ChangePropertyCommand for undo
 * and call UpdateView. The IReportDesignerService members collect binding, property and
 * caller-supplied changes into the shared propsUpdate composite command, creating it on first use,
 * and a Name change is validated before it is recorded. GetService hands out the designer itself
 * for two service interfaces, and InsertControl switches to an add mode while remembering the mode
 * it replaced.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System;

using SysaVel.Reporting.DOM;
using SysaVel.Reporting.View;
using SysaVel.Reporting.Components;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.Windows.Forms;
using SysaVel.Reporting.Licensing;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Licensing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Drawing.Design;

using Action = SysaVel.Reporting.Windows.Forms.Action;
using IContainerControl = SysaVel.Reporting.DOM.IContainerControl;


namespace SysaVel.Reporting.Designer
{
	#region ReportDesigner
	/// <summary>
	///   Provides a GUI for report designing.
	/// </summary>
	/// <remarks>
	///   <para>
	///     <see cref="SysaVel.Reporting.Designer.ReportDesigner">ReportDesigner</see>
	///     provides a graphical user interface for document designing.
	///     It allow add, delete, move controls on report pages, edit controls
	///     properties and data.
	///   </para>
	///   <para>
	///     In addition <see cref="SysaVel.Reporting.Designer.ReportDesigner">ReportDesigner</see>
	///     has built-in capability to provide context menus for different objects
	///     and operations also, as usual, one may use default keyboard operations
	///     for copy, paste, undo/redo, etc.
	///   </para>
	/// </remarks>
	public partial class ReportDesigner : System.Windows.Forms.UserControl, IReportDesignerService, IServiceProvider, IMeasureUnitService, ILocalize
	{
		#region Private methods
		/// <summary>
		/// Recomputes action state from the current document, selection, zoom, unit and mouse mode;
		/// with no document most actions end up disabled and unchecked because every test is
		/// combined with en.
		/// </summary>
		private void UpdateActions()
		{
			bool en = (Document != null);

			selectModeAction.Enabled = en;
			panModeAction.Enabled = en;
			zoomInModeAction.Enabled = en;
			zoomOutModeAction.Enabled = en;
			windowZoomModeAction.Enabled = en;
			dynamicZoomModeAction.Enabled = en;
			undoAction.Enabled = commands.CanUndo() && en;
			redoAction.Enabled = commands.CanRedo() && en;
			// Save is offered when there are unsaved changes, or when the document has no file
			// name and no report slot, so a new, unchanged document can still be saved for the
			// first time.
			saveAction.Enabled = en && (IsModified || docFileName == string.Empty && reportSlot == null);
			saveAsAction.Enabled = en;
			documentPropertiesAction.Enabled = en;
			pagePropertiesAction.Enabled = en;
			addPageAction.Enabled = en;
			// Requiring more than one page keeps a document from losing its last page.
			deletePageAction.Enabled = en && Document.Pages != null && Document.Pages.Count > 1;
			// Objects can be deleted when something is selected and the main selection is not the
			// page being shown, or when a single page is selected and another page remains.
			deleteObjectsAction.Enabled = en && Document.Pages != null && (Selection.Selection.Count > 0 && Selection.Main != Document.Pages[PageNumber] || (Selection.Single is Page && Document.Pages.Count > 1));
			cutObjectsAction.Enabled = en && Document.Pages != null && Selection.Selection.Count > 0 && Selection.Main != Document.Pages[PageNumber];
			copyObjectsAction.Enabled = en && Document.Pages != null && Selection.Selection.Count > 0 && Selection.Main != Document.Pages[PageNumber];
			// Reading the clipboard can throw ExternalException, for example while another process
			// holds it open; paste is then disabled. Only string data counts as pasteable.
			try
			{
                pasteObjectsAction.Enabled =
                    en && Clipboard.GetDataObject()?.GetDataPresent(typeof(string)) == true;
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
				pasteObjectsAction.Enabled = false;
			}
			showGridAction.Enabled = en;
			snapToGridAction.Enabled = en;
			showObjectBoundsAction.Enabled = en;
			layoutBandsAction.Enabled = en && Document.IsTemplate;
			dataSourcesAction.Enabled = en;

	
			// The z-order actions need exactly one selected object whose parent is an
			// IContainerControl; container stays null otherwise, and the short-circuiting && below
			// keeps it from being dereferenced.
			bool isenSndBringToFrontActions = en && Selection.IsSingle;
			IContainerControl container = null;

			if(isenSndBringToFrontActions)
				container = Selection.Single.Parent as IContainerControl;

			isenSndBringToFrontActions = isenSndBringToFrontActions && container != null;

			// The selected control's index in its container's Controls gives its z-order position:
			// with three controls, index 2 disables bring-to-front and move-forward, index 0
			// disables send-to-back and move-back.
			bringToFrontAction.Enabled = isenSndBringToFrontActions && container.Controls.IndexOf(Selection.Single) != container.Controls.Count-1;
			sendToBackAction.Enabled = isenSndBringToFrontActions && container.Controls.IndexOf(Selection.Single) != 0;
			moveBackAction.Enabled = isenSndBringToFrontActions && container.Controls.IndexOf(Selection.Single) != 0;
			moveForwardAction.Enabled = isenSndBringToFrontActions && container.Controls.IndexOf(Selection.Single) != container.Controls.Count-1;

			previewAction.Enabled = en && Document.IsTemplate;
			testScriptAction.Enabled = en && Document.IsTemplate;
			showAlignFormAction.Enabled = en;

			showRulersAction.Enabled = en;

			wholePageAction.Enabled = en;
			pageWidthAction.Enabled = en;
			actualSizeAction.Enabled = en;
			zoomContextMenuStrip.Enabled = en;
			// Each preset action is keyed "Zoom" plus its percent and is checked only in Scale
			// mode at the matching factor, e.g. 150 matches a scale of 1.5.
			foreach (int zoom in standardZooms)
				Actions["Zoom"+zoom.ToString()].Checked = en && Zoom.Scale == zoom/100f && Zoom.Mode == ZoomMode.Scale;

			metricUnitContextMenuStrip.Enabled = en;
			// Each unit action is keyed "Unit" plus the unit name and carries the Unit in its Tag,
			// which is compared with the document's unit.
			foreach (Unit unit in standardUnits)
			{
				Action unitAction = Actions["Unit"+unit.Name];
				unitAction.Checked = en && (Document.MetricUnit == (Unit)unitAction.Tag);
			}

			wholePageAction.Checked = en && ViewController.Zoom.Mode == ZoomMode.WholePage;
			pageWidthAction.Checked = en && ViewController.Zoom.Mode == ZoomMode.PageWidth;
			actualSizeAction.Checked = en && (ViewController.Zoom.Scale == 1 && ViewController.Zoom.Mode == ZoomMode.Scale);

			showRulersAction.Checked = en && ShowRulers;
            
			// An exact type test, unlike the is checks below, so a subclass of SelectMouseMode
			// does not check the select action.
			selectModeAction.Checked = MouseMode.GetType() == typeof(SelectMouseMode) && en;
			panModeAction.Checked = MouseMode is PanMouseMode && en;
			zoomInModeAction.Checked = MouseMode is ZoomInMouseMode && en;
			zoomOutModeAction.Checked = MouseMode is ZoomOutMouseMode && en;
			windowZoomModeAction.Checked = MouseMode is WindowZoomMouseMode && en;
			dynamicZoomModeAction.Checked = MouseMode is DynamicZoomMouseMode && en;
			showGridAction.Checked = en && Document.ShowGrid;
			showObjectBoundsAction.Checked = en && Document.ShowObjectBounds;
			snapToGridAction.Checked = en && Document.SnapToGrid;
			layoutBandsAction.Checked = en && autoLayoutBands;
			
            
            // This final assignment replaces the value set from Document.ShowObjectBounds above;
            // the check state follows the designer view controller and is false for any other
            // controller.
            DesignerViewController dvc = ViewController as DesignerViewController;
            if (dvc != null)
			    showObjectBoundsAction.Checked = dvc.ShowObjectBounds;
			else
				showObjectBoundsAction.Checked = false;
		}    

	
		private void CopyPageEvent(object sender, System.EventArgs e)
		{
			CopyPage();
		}

		private void SelectModeEvent(object sender, System.EventArgs e)
		{
			MouseMode = DesignerMouseMode.Select;
		}

		private void PanModeEvent(object sender, System.EventArgs e)
		{
			MouseMode = DesignerMouseMode.Pan;
		}

		private void ZoomInModeEvent(object sender, System.EventArgs e)
		{
			MouseMode = DesignerMouseMode.ZoomIn;
		}

		private void ZoomOutModeEvent(object sender, System.EventArgs e)
		{
			MouseMode = DesignerMouseMode.ZoomOut;
		}

		private void WindowZoomModeEvent(object sender, System.EventArgs e)
		{
			MouseMode = DesignerMouseMode.WindowZoom;
		}

		private void DynamicZoomModeEvent(object sender, System.EventArgs e)
		{
			MouseMode = DesignerMouseMode.DynamicZoom;
		}

		private void ShowRulersActionEvent(object sender, System.EventArgs e)
		{
			ShowRulers = !ShowRulers;
		}

		private void ShowAlignFormActionEvent(object sender, System.EventArgs e)
		{
			ShowAlignForm();
		}

        private void SelectLanguageEvent(Object sender, EventArgs e)
        {
            SelectLanguage();
        }

		/// <summary>
		/// The flag is flipped first, so the command receives the new value followed by its
		/// negation as the previous value.
		/// </summary>
		private void ShowObjectBoundsEvent(object sender, System.EventArgs e)
		{
			if (Document != null)
			{
				Document.ShowObjectBounds = !Document.ShowObjectBounds;
				AddCommand(new ChangePropertyCommand(Document, "ShowObjectBounds", Document.ShowObjectBounds, !Document.ShowObjectBounds));
				UpdateView();
			}
		}

		private void PageWidthEvent(object sender, System.EventArgs e)
		{
			ViewController.Zoom = new Zoom(ZoomMode.PageWidth);
		}

		private void WholePageEvent(object sender, System.EventArgs e)
		{
			ViewController.Zoom = new Zoom(ZoomMode.WholePage);
		}

		private void ActualSizeEvent(object sender, System.EventArgs e)
		{
			// A scale of 1 is what actualSizeAction's check state tests for.
			ViewController.Zoom = new Zoom(1);
		}

		private void PreviewEvent(object sender, System.EventArgs e)
		{
			Preview();
		}
        private void CheckScriptEvent(Object sender, EventArgs e)
        {
            if (CheckScript())
            {
                string message = Language.CurrentLanguage.GetString("Reporting.CommonScripts", "ScriptIsCorrect", "Script is correct");
                MessageBox.Show(message, productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void CustomZoomEvent(Object sender, EventArgs e)
        {
            ShowCustomZoomDialog();
        }

        private void ZoomEvent(Object sender, EventArgs e)
        {
            // The action's Tag holds an integer percent; 200 gives a factor of 2.0.
            double scaleFactor = (int)(sender as Action).Tag / 100f;
            ViewController.Zoom = new Zoom(scaleFactor);
        }

        private void UnitEvent(Object sender, EventArgs e)
        {
            if (Document != null)
            {
                // The Tag holds the Unit to apply; choosing the unit already in use does nothing.
                Unit newValueUnit = (Unit)(sender as Action).Tag;
                Unit oldValueUnit = Document.MetricUnit;

                if (newValueUnit != oldValueUnit)
                {
                    Document.MetricUnit = newValueUnit;
                    (this as IReportDesignerService).ObjectPropertyChanged(Document, "MetricUnit", oldValueUnit, newValueUnit);

                    UpdateView();
                    UpdateTools();
                }
            }
        }

		private void DocumentPropertiesEvent(object sender, System.EventArgs e)
		{
            // Selecting the document and raising the selection-change flag before UpdateView lets
            // the property tools show the document itself.
            Selection.SelectedObject = Document; 

			toolsArgs.SelectionChange = true;
			UpdateView();
		}
		
		private void PagePropertiesEvent(object sender, System.EventArgs e)
		{
			// The page shown by the view controller is selected; with no pages only the view is
			// refreshed.
			if (Document != null && Document.Pages != null && Document.Pages.Count > 0)
			{
				Selection.Select(Document.Pages[ViewController.PageNumber]);
			}

			UpdateView();
		}

		private void NewDocumentEvent(object sender, System.EventArgs e)
		{
			NewDocument();
		}

		private void OpenEvent(object sender, System.EventArgs e)
		{
			OpenTemplate();
		}

		private void SaveEvent(object sender, System.EventArgs e)
		{
			SaveDocument();
		}

		private void SaveAsEvent(object sender, System.EventArgs e)
		{
			SaveDocumentAs();
		}

		private void UndoEvent(object sender, System.EventArgs e)
		{
			Undo();
		}

		private void RedoEvent(object sender, System.EventArgs e)
		{
			Redo();
		}

		private void AddPageEvent(object sender, System.EventArgs e)
		{
			AddPage();
		}

        private void DeletePageEvent(Object sender, EventArgs e)
        {
            DeletePage();
        }

        private void DeleteObjectsEvent(Object sender, EventArgs e)
        {
            DeleteSelectedObjects();
        }

        private void CutObjectsEvent(Object sender, EventArgs e)
        {
            CutToClipboard();
        }

        private void CopyObjectsEvent(Object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        private void PasteObjectsEvent(Object sender, EventArgs e)
        {
            // Commands from pasting each object are collected into one list and added as a single
            // composite, so a multi-object paste undoes in one step.
            List<Command> cmds = new List<Command>();

            PasteFromClipboard(
                (IContainerControl)GetSelectContainer(),
                -1, cmds);

            AddCompositeCommand(cmds);
        }

		private void SendToBackEvent(object sender, System.EventArgs e)
		{
			SendSelectionToBack();
		}

		private void BringToFrontEvent(object sender, System.EventArgs e)
		{
			BringSelectionToFront();
		}

		private void MoveBackEvent(object sender, System.EventArgs e)
		{
			MoveSelectionBack();
		}

		private void MoveForwardEvent(object sender, System.EventArgs e)
		{
			MoveSelectionForward();
		}

		private void ShowGridEvent(object sender, System.EventArgs e)
		{
			if (Document != null)
			{
				Document.ShowGrid = !Document.ShowGrid;
				AddCommand(new ChangePropertyCommand(Document, "ShowGrid", Document.ShowGrid, !Document.ShowGrid));
				UpdateView();
			}
		}

		/// <summary>
		/// Same flip-then-record pattern as ShowGridEvent.
		/// </summary>
		private void SnapToGridEvent(object sender, System.EventArgs e)
		{
			Document.SnapToGrid = !Document.SnapToGrid;
			AddCommand(new ChangePropertyCommand(Document, "SnapToGrid", Document.SnapToGrid, !Document.SnapToGrid));
			UpdateView();
		}

		private void LayoutBandsEvent(object sender, System.EventArgs e)
		{
			try
			{
				// BeginCommand and EndCommand bracket the layout so the commands it produces in
				// compositeCommnad are grouped together.
				BeginCommand();
				autoLayoutBands = !autoLayoutBands;
                LayoutBands();
				// The AutoLayoutBands change is recorded only when the relayout actually produced
				// commands.
				if (compositeCommnad.Commands.Count > 0)
				{
					AddCommand(new ChangePropertyCommand(this, "AutoLayoutBands", autoLayoutBands, !autoLayoutBands));
				}
				EndCommand();
				UpdateView();
			}
			catch (Exception ex)
			{
                // On failure the stack trace is shown with a localized caption and the exception
                // is thrown again.
                string message = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "PleaseSendScreenShoot", "Please do the screenshot and send it me!");
				MessageBox.Show(ex.StackTrace, message);
				throw ex;
			}
		}

		private void DataSourcesEvent(object sender, System.EventArgs e)
		{
			ShowDataSourcesEditor();
		}
		#endregion
		#region Implementations of IServiceProvider
		/// <summary>
		/// Returns the designer for IReportDesignerService and IMeasureUnitService and null for any
		/// other type.
		/// </summary>
		object IServiceProvider.GetService(Type serviceType)
		{
			if (serviceType == typeof(IReportDesignerService) || serviceType == typeof(IMeasureUnitService))
			{
				return this;
			}
			return null;
		}
		#endregion
		#region Implementation of IReportDesignerService
        /// <summary>
        /// Exposes the report slot, which is null when the designer has none.
        /// </summary>
        IReportSource IReportDesignerService.ReportSource
        {
            get 
            { 
                return reportSlot; 
            }
        }

        /// <summary>
        /// Records the undo step for a data-binding edit on a ReportControl; the current binding is
        /// looked up by property name to tell which of three cases happened.
        /// </summary>
        void IReportDesignerService.ObjectBindingChanged(Object component, string name, 
			string oldValue, string newValue)
		{
			if (propsUpdate == null)
                propsUpdate = new CompositeCommand();

            ReportControl reportControl = component as ReportControl;
            ReportDataBinding dataBinding = reportControl.DataBindings.FindBinding(name);

			if (dataBinding != null)
			{
				// An empty old value means the binding was just created, so undo removes it from
				// its current index.
				if (oldValue == String.Empty)
					propsUpdate.Commands.Add(
						new AddCommand(dataBinding, reportControl.DataBindings, 
						reportControl.DataBindings.IndexOf(dataBinding)));
				else
					propsUpdate.Commands.Add(
						new ChangePropertyCommand(dataBinding, "Expression", dataBinding.Expression, oldValue));
			}
			else // dataBinding == null
			{
                // No binding any more means it was removed; an equivalent binding with the old
                // expression is rebuilt so undo can reinsert it, at index 0.
                dataBinding = new ReportDataBinding();
                dataBinding.Expression = oldValue;
                dataBinding.PropertyName = name;

				propsUpdate.Commands.Add(
					new DeleteCommand(dataBinding, reportControl.DataBindings, 0));
			}

			UpdateView();
		}

		/// <summary>
		/// Validates and records a property edit inside a BeginCommand/EndCommand bracket;
		/// EndCommand runs in finally, so the bracket closes even if a check throws. GridStep and
		/// MasterReport edits also trigger follow-up work.
		/// </summary>
		void IReportDesignerService.ObjectPropertyChanged(object component, string name, object oldValue, object newValue)
        {
            BeginCommand();
			try
			{
				bool good = true;

				if (component is ReportComponent && name == "Name")
				{
					ReportComponent comp = component as ReportComponent;
					string newName = (string)newValue;
					// The old name is restored first, so the component keeps it unless the new
					// name passes both CheckName and CheckExistName.
					comp.Name = (string)oldValue;

					if (CheckName(newName))
					{
						if (CheckExistName(newName))
						{
							comp.Name = newName;
						}
						else
						{
                            string message = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "NameAlreadyExists", "Name \"{0}\" already exists.");
							message = String.Format(message, newName);

							MessageBox.Show(message, productName, MessageBoxButtons.OK, MessageBoxIcon.Hand);

							good = false;
						}
					}
					else
					{
                        string message = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "NameIsBadName", "Name \"{0}\" is bad name.");
						message = String.Format(message, newName);

						MessageBox.Show(message, productName, MessageBoxButtons.OK, MessageBoxIcon.Hand);

						good = false;					}
				}

				// A rejected name records nothing; every other edit is recorded with new and old
				// values so it can be undone.
				if (good)
				{
					if (propsUpdate == null)
						propsUpdate = new CompositeCommand();

					propsUpdate.Commands.Add(new ChangePropertyCommand(component, name, newValue, oldValue));
				}

				// A new grid step changes band layout, so bands are laid out again inside the same
				// command bracket.
				if (component is Document && name == "GridStep")
				{
					LayoutBands();
				}

				if (component is Document && name == "MasterReport")
				{
					ResolveMasterReport();
				}
			}
			finally
			{
				EndCommand();
			}	

			UpdateView();
		}

	    /// <summary>
	    /// Appends a caller-built command to propsUpdate, creating it first when needed, then
	    /// refreshes the view.
	    /// </summary>
	    void IReportDesignerService.AddCommand(Command command)
	    {
            if (propsUpdate == null)
                propsUpdate = new CompositeCommand();

	        propsUpdate.Commands.Add(command);
	        
            UpdateView();
	    }
		#endregion
		/// <summary>
		/// Enters in "control insert" mode.
		/// </summary>
		/// <param name="type">The type of inserted control.</param>
		public void InsertControl(System.Type type)
		{
			// IsSubclassOf is false for ReportControl itself, so only derived types are accepted.
			if (!type.IsSubclassOf(typeof(ReportControl)))
			{
				throw ExceptionBuilder.TypeMustBeDerrivedFrom("ReportControl");
			}

			// The previous mode is kept only when not already adding, so repeated inserts still
			// return to the mode used before the first insert.
			if (!(MouseMode is AddMouseMode))
			{
				PrevMouseMode = MouseMode;
			}				

			MouseMode = new AddMouseMode(type);
		}
	}
	#endregion
}
