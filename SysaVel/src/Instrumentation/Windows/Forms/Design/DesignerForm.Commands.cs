/*
 * Implements the designer form's commands: building an instrument from a wizard, opening, merging,
 * saving and exporting files, clipboard and undo operations, z-order changes, tool switching,
 * script checking and toolbar font editing. Each action Execute handler forwards to one private
 * command method, and most commands end with UpdateAction so action states stay current. The undo
 * stack, selection and designer host are fetched through GetService, and the methods that use them
 * skip that work when a service is missing. Duplicate and Cut are composed from Copy, Paste and
 * Delete. NewWithWizard and Open first call IsChagingInstrument, while the merge commands do not.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Export;
using SysaVel.Framework.Export.Windows.Forms;
using SysaVel.Framework.Expressions.Design;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model.Viewing;
using SysaVel.Framework.Model.Windows.Forms;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Utilities;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
	public partial class DesignerForm : Form, IExpressionDataService, IServiceProvider
	{
		/// <summary>
		/// Replaces the current instrument with one built by a wizard created by reflection from
		/// WizardType. If the created object is not an IWizard, nothing is built, but it is still
		/// disposed when it implements IDisposable.
		/// </summary>
		private void NewWithWizard()
		{
            // Any result other than OK cancels the command and leaves the current instrument in
            // place.
            if (IsChagingInstrument() != DialogResult.OK)
                return;
			string path = TemplatePath;
            // Both a non-empty template path and a wizard type are needed; otherwise the localized
            // error below is shown.
            if (path.Length > 0 && WizardType != null)
			{
                // Activator.CreateInstance needs a public parameterless constructor on WizardType
                // and throws without one.
                object obj = Activator.CreateInstance(WizardType);
                IWizard wizard = obj as IWizard;
                if (wizard != null)
				{
					wizard.Path = path;
                    if (wizard.RunWizard() == DialogResult.OK)
					{
						// A null conversion result leaves the current instrument untouched and
						// skips the data context and size setup.
						var obj2 = ConvertInstrumnet(wizard.GetInstrument());
						
						if (obj2 != null)
						{
							Instrument = obj2;
                            // The new instrument is bound to the form's data context immediately
                            // after assignment.
                            Instrument.DataContext = DataContext;
							// When a widget size is set, the instrument is resized to it,
							// converted from pixels to internal units.
							if (widgetSize != Vector.Empty)
								Instrument.Size = WidgetSize.ConvertUnits(Unit.Pixel, Unit.InternalUnit);
							UpdateAction();
						}
					}
				}
                // The wizard is disposed whether the user accepted or cancelled it.
                IDisposable disposable = obj as IDisposable;
                if (disposable != null)
					disposable.Dispose();
			}
			else
			{
			    // The lookup takes a resource section, a key and fallback text.
			    string s = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm", "TemplatePathWasNotFound.", "Template path was not found.");
				MessageBox.Show(s, Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Same wizard flow as NewWithWizard, but the result is merged into the current instrument
		/// instead of replacing it. There is no unsaved-changes prompt.
		/// </summary>
		private void NewWithWizardAndMerge()
		{
			string path = TemplatePath;
			if (path.Length > 0 && WizardType != null)
			{
                object obj = Activator.CreateInstance(WizardType);
                IWizard wizard = obj as IWizard;
                if (wizard != null)
				{
					wizard.Path = path;
                    if (wizard.RunWizard() == DialogResult.OK)
					{
                        Merge(wizard.GetInstrument());
                        // The data context is reassigned after the merge so the instrument is
                        // bound again with its merged content.
                        Instrument.DataContext = DataContext;
					}
				}
                IDisposable disposable = obj as IDisposable;
                if (disposable != null)
					disposable.Dispose();
				// Tree, repaint and action refresh run even when the wizard was cancelled or was
				// not an IWizard.
				treeView1.UpdateTreeView();
				Refresh();
				UpdateAction();	
				
			}
			else
			{
                string s = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm", "TemplatePathWasNotFound.", "Template path was not found.");
				MessageBox.Show(s, Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Loads an instrument either from a file picked in the open dialog or from a given path,
		/// as the recent-files handler does. A read failure is reported in a message box and leaves
		/// the current instrument and FileName unchanged.
		/// </summary>
		private void Open(bool showOpenDialog, string fileName)
		{
            if (IsChagingInstrument() != DialogResult.OK)
                return;
			string fileNameToOpen = null;
            if (showOpenDialog)
			{
                // Cancelling the dialog returns before anything is read.
                if (showOpenDialog && openFileDialog1.ShowDialog(this) == DialogResult.OK)
					fileNameToOpen = openFileDialog1.FileName;
				else
					return;
			}
			else
				fileNameToOpen = fileName;
			object obj = null;
			try
			{
				obj = XSerializationManager.Read(fileNameToOpen);
			}
            catch(Exception ex)
			{
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
			}
			
			// The file content is passed to ConvertInstrumnet; a null result leaves the current
			// document and FileName unchanged.
			var obj2 = ConvertInstrumnet(obj);

			if (obj2 != null)
			{
			    Instrument = obj2;
	            if (Instrument != null)
				{
	                Instrument.DataContext = DataContext;
	                // Recalculate runs after the data context is assigned, so the calculation sees
	                // the new context.
	                Instrument.Recalculate();
				}
				// FileName changes only after a successful conversion, and the recent-file list is
				// refreshed after that.
				FileName = fileNameToOpen;
				UpdateAction();
				UpdateRecentFiles();
			}
		}

		private void Open()
		{
			Open(true, null);
		}

		/// <summary>
		/// Reads a second file and merges it into the current instrument without changing FileName.
		/// The direct cast sits inside the try, so a file whose root is not an Instrument raises
		/// InvalidCastException and is reported like any other read error.
		/// </summary>
		private void OpenAndMerge()
		{
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				Instrument obj = null;
			    try
			    {
			        obj = (Instrument) XSerializationManager.Read(openFileDialog1.FileName);
			    }
			    catch (Exception ex)
			    {
			        MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			        return;
			    }


				// Recalculate follows the merge so the merged elements get computed values.
				Merge(obj);
				treeView1.UpdateTreeView();
                if (Instrument != null)
                    Instrument.Recalculate();
				Refresh();
				UpdateAction();		 
			}
		}

        /// <summary>
        /// Writes to the current FileName when one is set, otherwise defers to SaveAs. Returns OK
        /// after a direct write, or the dialog result from SaveAs, so callers can detect a cancel.
        /// A write exception propagates and ClearCommand is not reached.
        /// </summary>
        private DialogResult Save()
        {
            DialogResult result = DialogResult.OK;
            if (FileName != null &&  FileName != string.Empty )
            {
                XSerializationManager.Write(Instrument, FileName);
                ClearCommand();
            }
            else
            {
                result = SaveAs();
            }
			UpdateAction();
			UpdateRecentFiles();

            return result;
        }

        /// <summary>
        /// Always shows the save dialog, preset to the first filter and to a file name prepared
        /// from DefaultInstrumentName.
        /// </summary>
        private DialogResult SaveAs()
        {
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.FileName = FileSystemUtilities.PrepareFileName(DefaultInstrumentName);
            DialogResult result = saveFileDialog1.ShowDialog(this);
            if(result == DialogResult.OK)
            {
                // FileName is updated before writing, so later Save calls target the chosen path.
                FileName = saveFileDialog1.FileName;
                XSerializationManager.Write(Instrument, FileName);
                ClearCommand();
				UpdateAction();
            }
			// The recent-file list is refreshed even when the dialog was cancelled.
			UpdateRecentFiles();

            return result;
        }

        /// <summary>
        /// Serves as the export paint callback: the exporter supplies the GraphicStream and the
        /// whole instrument paints itself into it.
        /// </summary>
        private void PaintInstrument(GraphicStream gs)
        {
            Instrument.Paint(new PaintArguments(gs, VectorRectangle.Empty, null));
        }

		/// <summary>
		/// Two dialogs run in order: first the export format, then the target file. The file
		/// dialog's filter comes from the chosen export and its name is cleared. The export size is
		/// Instrument.Size.
		/// </summary>
		private void Export()
		{
			if (ExportDialog.ShowDialog(this) == DialogResult.OK)
			{
				Export export = ExportDialog.GetExport();
				saveAsImageFileDialog.Filter = export.Filter;
				saveAsImageFileDialog.FileName = "";
				if (saveAsImageFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					export.Save(saveAsImageFileDialog.FileName, new Export.PaintCallBack(PaintInstrument), Instrument.Size);
				}
			}
		}

		/// <summary>
		/// Copy and Paste both go through the system clipboard. The clipboard's previous content is
		/// therefore loaded first and written back in the finally block, even if copying or pasting
		/// throws.
		/// </summary>
		private void Duplicate()
		{
			ClipboardAdapter clipboardData = null;
			try
			{
				clipboardData = ClipboardAdapter.LoadFromClipboard();
				Copy();
				// Passing true makes a selected composite element's parent the paste target, so
				// copies land beside the originals rather than inside them.
				Paste(true);
			}
			finally
			{
				// When nothing loadable was on the clipboard beforehand, the duplicated elements
				// stay on it.
				if (clipboardData != null)
					clipboardData.SaveToClipboard();
			}
		}

		/// <summary>
		/// Returns false when no undo stack service is available.
		/// </summary>
		private bool CanUndo()
		{
			bool result = false;
			IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
			if (undoStack != null)
				result = undoStack.CanUndo();
			return result;
		}

		/// <summary>
		/// Remembers the selection, clears it, undoes, then reselects only the remembered elements
		/// that still have a parent. Elements removed by the undo are dropped from the selection.
		/// </summary>
		private void Undo()
		{
			IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
			if (undoStack != null && undoStack.CanUndo())
			{
				ArrayList objects = new ArrayList();

				ISelection selection = (ISelection)GetService(typeof(ISelection));
				if (selection != null)
					objects.AddRange(selection.SelectedObjects);
				ClearSelection();
				undoStack.Undo();
				if (selection != null)
							foreach (object obj in objects)
							{
								// Each remembered object is cast to IElement before its Parent is
								// checked.
								IElement el = (IElement)obj;
								if (el != null)
									if (el.Parent != null)
										selection.SelectedObjects.Add(el);

							}
				UpdateAction();
			}
		}

		private bool CanRedo()
		{
			bool result = false;
			IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
			if (undoStack != null)
				result = undoStack.CanRedo();
			return result;
		}

		/// <summary>
		/// Mirrors Undo, with the same selection save, clear and restore around Redo.
		/// </summary>
		private void Redo()
		{
			IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
			if (undoStack != null && undoStack.CanRedo())
			{
				ArrayList objects = new ArrayList();
				ISelection selection = (ISelection)GetService(typeof(ISelection));
				if (selection != null)
					objects.AddRange(selection.SelectedObjects);
				ClearSelection();
				undoStack.Redo();
				if (selection != null)
							foreach (object obj in objects)
							{
								IElement el = (IElement)obj;
								if (el != null)
									if (el.Parent != null)
										selection.SelectedObjects.Add(el);

							}
				UpdateAction();
			}
		}

		/// <summary>
		/// Cutting needs a selection that is both deletable and copyable.
		/// </summary>
		private bool CanCut()
		{
			return CanDelete() && CanCopy();
		}

		/// <summary>
		/// Copy runs first so the clipboard holds the elements before Delete removes them.
		/// </summary>
		private void Cut()
		{
			Copy();
			Delete();
		}

		/// <summary>
		/// Clipboard.GetDataObject throws ExternalException when the clipboard cannot be opened;
		/// that case counts as nothing to paste. Only the Text format is checked, so Paste itself
		/// reports when the text holds no loadable elements.
		/// </summary>
		private bool CanPaste()
		{
			IDataObject data = null;
			try
			{
				data = Clipboard.GetDataObject();
			}
			catch (ExternalException)
			{
			}
			return data != null && data.GetDataPresent(DataFormats.Text);
		}

		/// <summary>
		/// All additions are wrapped between BeginTransaction and Commit, so they form one undo
		/// transaction. Without an undo stack the elements are added directly. Each element's
		/// designer adds it to the destination list.
		/// </summary>
		private void AddElements(IElementDesignerHost host, ArrayList elements, IList destination)
		{
			IUndoStack undoStack = (IUndoStack)GetService(typeof(IUndoStack));
			if (undoStack != null)
				undoStack.BeginTransaction();

			foreach (IElement element in elements)
			{
				ElementDesigner designer = host.GetDesigner(element);
				designer.Add(destination);
			}

			if (undoStack != null)
				undoStack.Commit();
		}

		private void Paste(bool toParent)
		{
            ClipboardAdapter clipboardAdapter = ClipboardAdapter.LoadFromClipboard();

			IElementDesignerHost host = (IElementDesignerHost)GetService(typeof(IElementDesignerHost));


            if (clipboardAdapter != null &&  clipboardAdapter.Elements.Count > 0 && host != null)
			{
				ISelection selection = (ISelection)GetService(typeof(ISelection));
				ICompositeElement compositeElement = null; // where to paste
				if (selection != null && selection.Primary != null)
				{
					if (selection.Primary is ICompositeElement)
					{
						compositeElement = selection.Primary as ICompositeElement;
						if (toParent)
							compositeElement = compositeElement.Parent;
					}
					else
					{
						compositeElement = ((IElement)selection.Primary).Parent;
					}
				}
				else
				{
					compositeElement = Instrument;
				}


				ArrayList childElements = new ArrayList();
				for (int i = 0; i < clipboardAdapter.Elements.Count; i++)
				{
					// Clipboard items that are not Element instances are skipped.
					Element element = clipboardAdapter.Elements[i] as Element;
					if (element != null)
					{
						childElements.Add(element);
						InstrumentationElementDesigner designer = host.GetDesigner(element) as InstrumentationElementDesigner;
						// SetNewName is called on each element before it is added.
						if (designer != null)
							designer.SetNewName();
					}
				}

				AddElements(host, childElements, compositeElement.Elements);
				
			}
			else
			{
			    string s = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm", "CaNotPasteDataFromClipboard", "Can't paste data from clipboard");
				MessageBox.Show(s, Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			// Runs after both the successful paste and the error message.
			UpdateAction();
		}

		/// <summary>
		/// Copy is allowed only when something is selected and the instrument root itself is not
		/// part of the selection.
		/// </summary>
		private bool CanCopy()
		{
			ISelection selection = (ISelection)GetService(typeof(ISelection));
			if (selection != null && selection.SelectedObjects.Count > 0 && !selection.SelectedObjects.Contains(Instrument))
			{
				return true;
			}
			return false; 
		}


		/// <summary>
		/// Orders the selected elements by descending index within their own parent before writing
		/// them to the clipboard. Each element is inserted before the first placed element with a
		/// smaller index. Example: indexes selected as 2, 5, 3 give [2], then [5,2], then [5,3,2].
		/// </summary>
		private void Copy()
		{
			ISelection selection = (ISelection)GetService(typeof(ISelection));
			if (selection != null && selection.SelectedObjects.Count > 0)
			{
                ClipboardAdapter adapter = new ClipboardAdapter();
				ArrayList objects = new ArrayList();
				for (int i = 0; i < selection.SelectedObjects.Count; i++)
				{
					Element element = selection.SelectedObjects[i] as Element;
					int index = 0;
					for (; index < objects.Count; index++)
					{
						if (element.Parent.Elements.IndexOf(element) > (objects[index] as Element).Parent.Elements.IndexOf(objects[index] as Element))
							break;
					}
					objects.Insert(index, element);
				}

				for (int i = 0; i < objects.Count; i++)
				{
					adapter.Elements.Add(objects[i]);
				}
				// The clipboard is written once, after every element has been added to the
				// adapter.
				adapter.SaveToClipboard();
				UpdateAction();
			}
		}

		/// <summary>
		/// Deletability is decided by the selection designer; false when there is none.
		/// </summary>
		private bool CanDelete()
		{
			SelectionDesigner designer = GetSelectionDesigner();

			return designer != null && designer.CanDelete;
		}

		/// <summary>
		/// Duplicating uses the same rule as deleting.
		/// </summary>
		private bool CanDuplicate()
		{
			return CanDelete();
		}

		/// <summary>
		/// The selection is cleared before the designer deletes, so no deleted element stays
		/// selected.
		/// </summary>
		private void Delete()
		{
			SelectionDesigner designer = GetSelectionDesigner();
			if (designer != null && designer.CanDelete)
			{
				ClearSelection();
				designer.Delete();
			}
		}

		/// <summary>
		/// Ruler visibility lives on the view frame, while grid and snap settings are stored on the
		/// Instrument.
		/// </summary>
		private bool RulersVisible
		{
			get
			{
				return viewFrame1.RulersVisible;
			}
			set
			{
				viewFrame1.RulersVisible = value;
				UpdateAction();
			}
		}

		/// <summary>
		/// Reads false and ignores writes while no instrument is loaded. A change triggers
		/// UpdateAll so the grid is redrawn.
		/// </summary>
		private bool GridVisible
		{
			get
			{
				return Instrument != null && Instrument.ShowGrid;
			}
			set
			{
				if (Instrument != null)
				{
					Instrument.ShowGrid = value;
                    UpdateAll();
				}
			}
		}

		/// <summary>
		/// Same null handling as GridVisible, stored on the instrument's SnapToGrid.
		/// </summary>
		private bool SnapToGrid
		{
			get
			{
				return Instrument != null && Instrument.SnapToGrid;
			}
			set
			{
				if (Instrument != null)
				{
					Instrument.SnapToGrid = value;
                    UpdateAll();
				}
			}
		}

		/// <summary>
		/// Builds a fresh select tool bound to the view manager, with adornments enabled.
		/// </summary>
		private Tool GetSelectTool()
		{
			SelectTool tool = new InstrumentationSelectTool(viewFrame1.Manager);
			tool.CanShowAdornments = true;

			return tool;
		}

		private void SetSelectTool()
		{
			viewFrame1.Manager.Tool = GetSelectTool();			
			UpdateAction();
		}

        /// <summary>
        /// Checks scripts first and shows the errors in the error panel. When errors exist, the
        /// user must confirm. The pick tool is installed only on OK; otherwise the current tool
        /// stays.
        /// </summary>
        private void SetTestTool()
        {
            ArrayList errors = GetScriptErrors();
            FormErrorList(errors);
            DialogResult result = DialogResult.OK;
            if (errors.Count != 0)
            {
                string s = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm", "OneOrMoreScriptsContainErrorsWarning", "One or more scripts contain errors." + "\n" + "Do you want to continue?");
                result = MessageBox.Show(s, Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
            if (result == DialogResult.OK)
            {
                viewFrame1.Manager.Tool = new InstrumentationPickTool(viewFrame1.Manager);
            }

			UpdateAction();

		}

		/// <summary>
		/// Each tool setter installs a new tool instance bound to the view manager and refreshes
		/// actions.
		/// </summary>
		private void SetPanTool()
		{            
			viewFrame1.Manager.Tool = new PanTool(viewFrame1.Manager);
			UpdateAction();
		}

		private void SetZoomInTool()
		{			
			viewFrame1.Manager.Tool = new ZoomInTool(viewFrame1.Manager);
			UpdateAction();
		}

		private void SetZoomOutTool()
		{			
			viewFrame1.Manager.Tool = new ZoomOutTool(viewFrame1.Manager);
			UpdateAction();
		}

		private void SetZoomToRectangleTool()
		{			
			viewFrame1.Manager.Tool = new RegionZoomTool(viewFrame1.Manager);
			UpdateAction();
		}

		private void SetDynamicZoom()
		{
			viewFrame1.Manager.Tool = new DynamicZoomTool(viewFrame1.Manager);
			UpdateAction();
		}

		private void SetActualSize()
		{
			// Sets the view zoom factor to 1 without changing the active tool.
			viewFrame1.View.Zoom = new Zoom(1);
			UpdateAction();
		}

		/// <summary>
		/// Raises AboutFormShow; nothing happens when it has no subscribers.
		/// </summary>
		private void ShowAbout()
		{
            if (AboutFormShow != null)
                AboutFormShow(this, new EventArgs());
		}

		private bool CanMoveBack()
		{
			// CheckZOrder receives the ZOrderModifier test as a delegate, so each z-order command
			// pairs a check with a matching modifier.
			return CheckZOrder(new ZOrderCheckerHandler(ZOrderModifier.CanMoveBack));
		}

		private bool CanMoveForward()
		{
			return CheckZOrder(new ZOrderCheckerHandler(ZOrderModifier.CanMoveForward));
		}

		private void MoveForwardSelection()
		{
			// ModifyZOrder applies the given ZOrderModifier operation to the selection.
			ModifyZOrder(new ZOrderModifierHandler(ZOrderModifier.MoveForward));
			UpdateAction();
		}

		private void MoveBackwardSelection()
		{
			ModifyZOrder(new ZOrderModifierHandler(ZOrderModifier.MoveBackward));
			UpdateAction();
		}


		private void PutToBackSelection()
		{
			ModifyZOrder(new ZOrderModifierHandler(ZOrderModifier.SendToBack));
			UpdateAction();
		}

		private void BringToFrontSelection()
		{
			ModifyZOrder(new ZOrderModifierHandler(ZOrderModifier.BringToFront));
			UpdateAction();
		}

		/// <summary>
		/// AddError starts at the instrument root and collects script errors into the list.
		/// </summary>
		private ArrayList GetScriptErrors()
		{
			ArrayList errors = new ArrayList();
            AddError(Instrument, errors);
			return errors;
		}

		/// <summary>
		/// The list box is cleared first so stale errors disappear. The panel and its splitter are
		/// visible only while errors exist.
		/// </summary>
		private void FormErrorList(ArrayList errors)
		{
            errorListBox.Items.Clear();
			if (errors.Count > 0)
			{
				splitter6.Visible = true;
				errorListPanel.Visible = true;
			
				foreach (object obj in errors)
					errorListBox.Items.Add(obj);
			}
			else
			{
				errorListPanel.Visible = false;
				splitter6.Visible = false;
			}
		}

		/// <summary>
		/// Shows a confirmation only when no errors were found; otherwise the error panel is the
		/// only feedback.
		/// </summary>
		private void CheckScript()
		{
            ArrayList errors = GetScriptErrors();
            FormErrorList(errors);

			if (errors.Count == 0)
			{
                string s = Language.CurrentLanguage.GetString("Common.Strings", "ScriptIsCorrectMessage", "Script is correct");
                MessageBox.Show(s, Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void actionList1_Update(object sender, EventArgs e)
		{
			UpdateAction();
		}

		private void newBlankAction_Execute(object sender, EventArgs e)
		{
			New();
		}

		private void openAction_Execute(object sender, EventArgs e)
		{
			Open();
		}

		/// <summary>
		/// Acts only when the event is an ExecEventArgs whose original sender is a
		/// ToolStripMenuItem. The item's Tag supplies the file path.
		/// </summary>
		private void openRecentActionAction_Execute(object sender, EventArgs e)
		{
			if (!(e is ExecEventArgs)) 
				return;

			ExecEventArgs args = (ExecEventArgs) e;
			object o = args.OriginalSender;

			if (!(o is ToolStripMenuItem))
				return;

			string fileName = ((ToolStripMenuItem) o).Tag as string;
			Open(false, fileName);
		}

		private void saveAction_Execute(object sender, EventArgs e)
		{
			Save();
		}

		private void newWizardAction_Execute(object sender, EventArgs e)
		{
			NewWithWizard();
		}

		private void saveAsAction_Execute(object sender, EventArgs e)
		{
			SaveAs();
		}

		private void exportAction_Execute(object sender, EventArgs e)
		{
			Export();
		}

		private void duplicateAction_Execute(object sender, EventArgs e)
		{
			Duplicate();
		}

		private void undoAction_Execute(object sender, EventArgs e)
		{
			Undo();
		}

		private void redoAction_Execute(object sender, EventArgs e)
		{
			Redo();
		}

		private void cutAction_Execute(object sender, EventArgs e)
		{
			Cut();
		}

		private void copyAction_Execute(object sender, EventArgs e)
		{
			Copy();
		}

		/// <summary>
		/// Menu paste targets the selected composite itself, unlike Duplicate, which pastes into
		/// its parent.
		/// </summary>
		private void pasteAction_Execute(object sender, EventArgs e)
		{
			Paste(false);
		}

		private void deleteAction_Execute(object sender, EventArgs e)
		{
			Delete();
		}

		private void showRulersAction_Execute(object sender, EventArgs e)
		{
			RulersVisible = !RulersVisible;
		}

		private void showGridAction_Execute(object sender, EventArgs e)
		{
			GridVisible = !GridVisible;
		}

		private void snapToGridAction_Execute(object sender, EventArgs e)
		{
			SnapToGrid = !SnapToGrid;
		}

		private void selectAction_Execute(object sender, EventArgs e)
		{
			SetSelectTool();
		}

		private void testAction_Execute(object sender, EventArgs e)
		{
			SetTestTool();
		}

		private void panAction_Execute(object sender, EventArgs e)
		{
			SetPanTool();
		}

		private void zoomInAction_Execute(object sender, EventArgs e)
		{
			SetZoomInTool();
		}

		private void zoomOutAction_Execute(object sender, EventArgs e)
		{
			SetZoomOutTool();
		}

		private void zoomToRectangleAction_Execute(object sender, EventArgs e)
		{
			SetZoomToRectangleTool();
		}

		private void dynamicZoomAction_Execute(object sender, EventArgs e)
		{
			SetDynamicZoom();
		}

		private void actualSizeAction_Execute(object sender, EventArgs e)
		{
			SetActualSize();
		}

		private void aboutAction_Execute(object sender, EventArgs e)
		{
			ShowAbout();
		}

		private void moveForwardAction_Execute(object sender, EventArgs e)
		{
			MoveForwardSelection();
		}

		private void moveBackAction_Execute(object sender, EventArgs e)
		{
			MoveBackwardSelection();
		}

		/// <summary>
		/// The sendForward action maps to BringToFrontSelection and sendBack to PutToBackSelection,
		/// not to single-step moves.
		/// </summary>
		private void sendForwardAction_Execute(object sender, EventArgs e)
		{
			BringToFrontSelection();
		}

		private void sendBackAction_Execute(object sender, EventArgs e)
		{
			PutToBackSelection();
		}

		private void openAndMergeAction_Execute(object sender, EventArgs e)
		{
			OpenAndMerge();
		}

		private void newWithWizardAndMergeaction_Execute(object sender, EventArgs e)
		{
			NewWithWizardAndMerge();
		}

		private void checkScriptAction_Execute(object sender, EventArgs e)
		{
			CheckScript();
		}

		/// <summary>
		/// KeyData must equal Keys.Delete exactly, so Delete combined with a modifier key does not
		/// delete.
		/// </summary>
		private void viewFrame1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Delete)
			{
				Delete();
			}
		}

		/// <summary>
		/// Refreshes the toolbar so its font combos follow edits made in the property grid.
		/// </summary>
		private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			UpdateToolStrip();
			UpdateAll();
		}

        
		/// <summary>
		/// Keeps the tree, canvas, action states and font toolbar in step with the new selection.
		/// </summary>
		private void Selection_SelectionChanged(object sender, EventArgs e)
		{
			treeView1.UpdateTreeView();
			viewFrame1.Invalidate();
			UpdateAction();
		    UpdateToolStrip();
		}


        /// <summary>
        /// Applies the typed or chosen font family to the selection. Empty text restores the combo
        /// from the selection. A name missing from the installed list needs confirmation, and
        /// Cancel restores the combo.
        /// </summary>
        private void SetNewFontName()
        {
            string fontName = fontNameToolStripComboBox.Text.Trim();
            if (fontName.Length == 0)
            {
                UpdateFontNameView();
                return;
            }

            if (!fontNameToolStripComboBox.Items.Contains(fontName))
            {
                string s = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm", "FontIsNotInstaled", "The '{0}' font is not installed in the system. Still want to use it?", new object[] { fontName });
                if (MessageBox.Show(s, Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    UpdateFontNameView();
                    return;
                }
            }

            // The callback returns a changed copy of the old FontDescriptor only when the family
            // differs, otherwise the same old object. The original descriptor is never mutated.
            SetSelectionPropertyValue("Font", typeof (FontDescriptor), delegate(object oldValue, object newValue)
            {
                if (((FontDescriptor)oldValue).FamilyName != (string)newValue)
                {
                    FontDescriptor fd = new FontDescriptor((FontDescriptor)oldValue);
                    fd.FamilyName = (string)newValue;
                    return fd;
                }
                return oldValue;
            }, fontName);
        }

        private void fontNameToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetNewFontName();
        }

        private void fontNameToolStripComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Enter as handled keeps the combo from processing the key further before the
            // name is applied.
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
                SetNewFontName();
            }
        }

        private void fontNameToolStripComboBox_Leave(object sender, EventArgs e)
        {
            // Leaving the combo discards uncommitted text by reloading the value from the
            // selection.
            UpdateFontNameView();
        }

        /// <summary>
        /// Fills the combo with installed font families; GetName(0) requests each name in the
        /// neutral language. Sorting makes Items.Contains in SetNewFontName a plain lookup on these
        /// names.
        /// </summary>
        public void InitFontNameView()
        {
            fontNameToolStripComboBox.Items.Clear();
            foreach (FontFamily fontFamily in FontFamily.Families)
            {
                fontNameToolStripComboBox.Items.Add(fontFamily.GetName(0));
            }
            fontNameToolStripComboBox.Sorted = true;
        }

        /// <summary>
        /// Reads the font family merged across the selection; an empty merge disables the combo.
        /// </summary>
        private void UpdateFontNameView()
        {
            MergablePropertyValue mergablePropertyValue = GetSelectionMergablePropertyValue(string.Empty, "Font", typeof(FontDescriptor), "FamilyName", typeof(string));

            fontNameToolStripComboBox.Text = mergablePropertyValue.Value.ToString();
            fontNameToolStripComboBox.Enabled = !mergablePropertyValue.IsEmpty;
        }

        public void InitFontSizeView()
        {
            fontSizeToolStripComboBox.Items.Clear();
            // A fixed list of preset sizes; any other number can still be typed.
            fontSizeToolStripComboBox.Items.AddRange(new object[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 });
        }

        private void UpdateFontSizeView()
        {
            MergablePropertyValue mergablePropertyValue = GetSelectionMergablePropertyValue(string.Empty, "Font", typeof(FontDescriptor), "Size", typeof(double));
            fontSizeToolStripComboBox.Text = mergablePropertyValue.Value.ToString();
            fontSizeToolStripComboBox.Enabled = !mergablePropertyValue.IsEmpty;
        }

        /// <summary>
        /// double.TryParse uses the current culture. On failure a warning is shown and the combo is
        /// restored from the selection. Otherwise the size is applied through the same
        /// copy-on-change callback used for the family.
        /// </summary>
        private void SetNewFontSize()
        {
            double size = 0.0;
            if (!double.TryParse(fontSizeToolStripComboBox.Text, out size))
            {
                string s = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm", "WrongNumberSpecifiedMassage", "The wrong number is specified.");
                MessageBox.Show(s, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                UpdateFontSizeView();
                return;
            }
            SetSelectionPropertyValue("Font", typeof (FontDescriptor), delegate(object oldValue, object newValue)
            {
                if (((FontDescriptor)oldValue).Size != (double)newValue)
                {
                    FontDescriptor fd = new FontDescriptor((FontDescriptor)oldValue);
                    fd.Size = (double)newValue;
                    return fd;
                }
                return oldValue;
            }, size);
        }

        private void fontSizeToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetNewFontSize();
        }
	}
}
