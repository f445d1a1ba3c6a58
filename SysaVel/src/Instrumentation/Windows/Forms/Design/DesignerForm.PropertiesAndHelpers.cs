/*
 * Holds the designer form's state and helper logic: the instrument being edited, the view size,
 * the file name, registry-backed settings and the recent-file list, and the toolbar and menu
 * contents built from ToolBarElements. Assigning Instrument is the central path: it detaches style
 * handlers from the old instrument, makes sure a default style exists, clears the selection and
 * undo stack, rebuilds the view, then refreshes actions and the title through UpdateAll. Every
 * service use here goes through GetService and checks for null. Template and recent-file values
 * live under RegistryPath. Z-order helpers collect the primary selection's selected siblings and
 * hand them to a delegate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Expressions;
using SysaVel.Framework.Expressions.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model.Runtime;
using SysaVel.Framework.Model.Viewing;
using SysaVel.Framework.Utilities;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Instrumentation.Properties;
using SysaVel.Instrumentation.Styles;
using SysaVel.Framework.Export.Windows.Forms;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
	public partial class DesignerForm : Form, IExpressionDataService, IServiceProvider
	{
		#region Private Declarations.

		/// <summary>
		/// Backing field for Instrument; assign through the property so the style handlers, view
		/// and tree stay in step.
		/// </summary>
		private SysaVel.Instrumentation.Model.Instrument instrument;

		public SysaVel.Instrumentation.Model.Instrument Instrument {
			get {
				return instrument;
			}
			set {
				// Reassigning the same instance does nothing, so the view, selection and undo
				// history are kept.
				if (instrument != value) {
					// Handlers are removed from the old instrument first, so style changes in a
					// discarded instrument no longer rebuild the style name view.
					if (instrument != null) { 
						instrument.Styles.StyleAdded -= 
							new StyleCollection.CollectionChanged(InitStyleNameView);
						instrument.Styles.StyleRemoved -=
							new StyleCollection.CollectionChanged(InitStyleNameView);
					}

					instrument = value;
					
					// A style named DefaultStyleName is guaranteed; a loaded instrument lacking it
					// gets one from CreateDefaultStyle.
					if (instrument != null && instrument.Styles[SysaVel.Instrumentation.Model.Instrument.DefaultStyleName] == null)
						instrument.Styles.Add(CreateDefaultStyle());
					
					if (instrument != null)
						instrument.Recalculate();
 	
					// Selection and undo history refer to elements of the previous instrument, so
					// both are cleared before the view is rebuilt.
					ClearSelection();
					ClearCommand();
					// ShowInstrument reads the Instrument property, which already returns the new
					// value at this point.
					ShowInstrument();

					treeView1.Instrument = value;

					InitStyle();
 					
					UpdateAll();

					// Handlers are attached only after the default style was added above, so that
					// addition does not fire InitStyleNameView.
					if (instrument != null) {
						instrument.Styles.StyleAdded +=
							new StyleCollection.CollectionChanged(InitStyleNameView);
						instrument.Styles.StyleRemoved +=
							new StyleCollection.CollectionChanged(InitStyleNameView);
					}
				}
			}
		}

		/// <summary>
		/// Passed to InstrumentView as ControlSize; 300 by 200 until changed.
		/// </summary>
		private Vector widgetSize = new Vector(300, 200);

		public Vector WidgetSize {
			get {
				return widgetSize;
			}
			set {
				// A changed size rebuilds the whole view through ShowInstrument, which also resets
				// the tool to the select tool, then repaints.
				if (widgetSize != value) {
					widgetSize = value;
					ShowInstrument();
					Refresh();
				}
			}
		}

		private string fileName = string.Empty;

		/// <summary>
		/// Setting the name refreshes the window title through UpdateAction; an empty name leaves
		/// only Caption and the zoom percentage in the title.
		/// </summary>
		private string FileName {
			get {
				return fileName;
			}
			set {
				fileName = value;
				UpdateAction();
			}
		}

		#region ExportDialog

		ExportDialog exportDialog = null;

		/// <summary>
		/// Created on first use and then reused, so the same dialog instance is shown for every
		/// export.
		/// </summary>
		private ExportDialog ExportDialog {
			get {
				if (exportDialog == null) {
					exportDialog = new ExportDialog();
				}
				return exportDialog;
			}
		}

		#endregion
		
		#region Templates.

		/// <summary>
		/// Returns the chosen folder, or an empty string when the dialog is cancelled.
		/// </summary>
		private string NewTemplatePath() {
			string s = String.Empty;
			using (FolderBrowserDialog f = new FolderBrowserDialog()) {
				if (f.ShowDialog(this) == DialogResult.OK)
					s = f.SelectedPath;
			}
			return s;
		}

		/// <summary>
		/// Reads the TemplatesPath value under RegistryPath; a missing value or a directory that no
		/// longer exists counts as empty, and the user is offered to pick a folder, which is
		/// written back. Returns an empty string if the user declines or cancels.
		/// </summary>
		private string GetTemplatePath() {
			string s = string.Empty;
			// A missing value casts to null; Directory.Exists returns false for null, so s becomes
			// empty rather than staying null.
			s = (string)RegistryAccessor.GetValue(String.Format("{0}\\{1}", RegistryPath, "TemplatesPath"));
			if (!Directory.Exists(s))
				s = string.Empty;
			if (s.Length == 0) {
				string question = Language.CurrentLanguage.GetString(
										 "Instrumentation.Windows.Forms.Design.DesignerForm",
										 "TemplatePathWasNotFoundMessage",
										 "Template path was not found. Set a new path?");
				if (MessageBox.Show(question,
                                    Caption,
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Question) == DialogResult.OK) {
					using (FolderBrowserDialog f = new FolderBrowserDialog()) {
						if (f.ShowDialog(this) == DialogResult.OK) {
							s = f.SelectedPath;
							// A failed registry write is reported, but the chosen folder is still
							// returned for this call.
							try {
								RegistryAccessor.SetValue(String.Format("{0}\\{1}",
									RegistryPath, "TemplatesPath"), s);
								}
							catch (Exception e) {
								MessageBox.Show(e.Message, e.GetType().ToString(),
									MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}
					}
				}
			return s;
		}

		/// <summary>
		/// Each read calls GetTemplatePath anew and can therefore show dialogs; nothing is cached.
		/// </summary>
		private string TemplatePath {
			get {
				return GetTemplatePath();
			}
		}

		#endregion

		#endregion

		#region Public Declarations.

		#region DataContext

		private IDataContext dataContext = null;
		
		/// <summary>
		/// The context is also pushed into the current instrument; New gives it to each new
		/// instrument, while the Instrument setter does not assign it.
		/// </summary>
		public IDataContext DataContext {
			get {
				return dataContext;
			}
			set {
				dataContext = value;
				if (Instrument != null)
					Instrument.DataContext = DataContext;
			}
		}

		#endregion

		#region ToolButtons

		private ToolButtonsDisplayMode toolButtonsDisplayMode = ToolButtonsDisplayMode.Small;

		/// <summary>
		/// Changing the mode rebuilds the element buttons so their images are fetched for the new
		/// mode.
		/// </summary>
		[DefaultValue(ToolButtonsDisplayMode.Small)]
		public ToolButtonsDisplayMode ToolButtonsDisplayMode {
			get {
				return toolButtonsDisplayMode;
			}
			set {
				if (toolButtonsDisplayMode != value) {
					toolButtonsDisplayMode = value;
					AddElementButtons();
				}
			}
		}

		#endregion

		#region Toolbar elements.

		/// <summary>
		/// Element types offered in the element toolbars and the Insert menu; each entry's Priority
		/// must be 0 or 1 for AddElementButtons.
		/// </summary>
		private CategoryTypeCollection toolBarElements = new CategoryTypeCollection();

		public CategoryTypeCollection ToolBarElements {
			get {
				return toolBarElements;
			}
		}

		#endregion

		#region NewElementType

		private Type newElementType;

		/// <summary>
		/// Must be Instrument or a subclass, otherwise the setter throws; ConvertInstrumnet
		/// converts loaded objects to it. The new-blank and new-wizard actions are enabled only
		/// while it is non-null.
		/// </summary>
		public Type NewElementType {
			get {
				return newElementType;
			}
			set {
				if (newElementType != value) {
					if (value != null) {
						Type ownerType = typeof(SysaVel.Instrumentation.Model.Instrument);
						if (value != ownerType && !value.IsSubclassOf(ownerType))
							throw InstrumentationExceptionBuilder.WrongInheritorType(value.Name, ownerType.Name);
					}
					newElementType = value;
					newBlankAction.Enabled = NewElementType != null;
					newWizardAction.Enabled = NewElementType != null;
				}
			}
		}
		#endregion

		#region RegistryPath

		/// <summary>
		/// Registry key under which the template path and recent-file values are stored.
		/// </summary>
		private string registryPath = @"Software\CALLAREL\Instrumentation\MainForm";
		
		public string RegistryPath {
			get {
				return registryPath;
			}
			// Changing the key reloads the recent-file menu from the new location.
			set {
				registryPath = value;
				InitRecentFiles();
			}
		}

		#endregion

		#region DefaultExtention

		private string defaultExtention = string.Empty;

		public string DefaultExtention {
			get {
				return defaultExtention;
			}
			set {
				// Null is stored as an empty string, so both file dialogs always receive a
				// non-null DefaultExt.
				defaultExtention = value == null ? string.Empty : value;
				openFileDialog1.DefaultExt = DefaultExtention;
				saveFileDialog1.DefaultExt = DefaultExtention;
				InitRecentFiles();
			}
		}

		#endregion

		#region DefaultInstrumentName

		private string defaultInstrumentName = "CustomInstrument";

		public string DefaultInstrumentName {
			get {
				return defaultInstrumentName;
			}
			set {
				defaultInstrumentName = value;
			}
		}

		#endregion

		#region ShowTestToolButton

		/// <summary>
		/// Visibility is read from the toolbar button only; the setter keeps the menu item in step.
		/// </summary>
		public bool ShowTestToolButton {
			get {
				return testToolStripButton.Visible;
			}
			set {
				testToolStripButton.Visible = value;
				testToolStripMenuItem.Visible = value;
			}
		}

		#endregion

		#region ShowExpressionsPropertyGrid 

		/// <summary>
		/// Hiding the expressions panel also disables the two splitters tied to it.
		/// </summary>
		public bool ShowExpressionsPropertyGrid {
			get {
				return panel7.Visible;
			}
			set {
				panel7.Visible = value;
				splitter1.Enabled = value;
				splitter6.Enabled = value;
			}
		}

		#endregion

		#region DialogFilter

		private string dialogFilter = String.Empty;
		
		/// <summary>
		/// One filter string is shared by the open and save dialogs.
		/// </summary>
		public string DialogFilter {
			get {
				return dialogFilter;
			}
			set {
				dialogFilter = value;
				saveFileDialog1.Filter = DialogFilter;
				openFileDialog1.Filter = DialogFilter;
			}
		}

		#endregion

		#region Caption

		private string caption = String.Empty;

		/// <summary>
		/// Used in the window title and as the caption of message boxes.
		/// </summary>
		public string Caption {
			get {
				return caption;
			}
			set {
				caption = value;
			}
		}

		#endregion

		#region Wizard

		private Type wizardType;

		/// <summary>
		/// Only stored here; nothing in this code validates or instantiates the type.
		/// </summary>
		public Type WizardType {
			get {
				return wizardType;
			}
			set {
				wizardType = value;
			}
		}

		#endregion

		#endregion

		#region Private methods.

		/// <summary>
		/// Collects script errors from an element and, recursively, its nested elements: each
		/// expression binding is parsed, parse failures become a ScriptError, and bindings that
		/// parse are evaluated against their property's type so calculation failures are caught as
		/// well.
		/// </summary>
		private void AddError(Element element, ArrayList errors) {
			foreach (ExpressionBinding binding in element.Expressions) {
				ErrorExp error = parser.Parse(binding.Expression) as ErrorExp;
				if (error != null)
					errors.Add(new ScriptError(element, binding.PropertyName, error.ErrorMessage + ":" + error.ErrorPosition));
				else {
					// Evaluate binding.
					Type type = element.GetType();
					// The property is looked up by name on the runtime type, so evaluation targets
					// the type that property declares.
					PropertyInfo info = type.GetProperty(binding.PropertyName);
					try {
						binding.Evaluate(info.PropertyType, element);
					} 
					catch (CalculateException e) {
						errors.Add(new ScriptError(element, binding.PropertyName, e.Message));
					} 
					catch (Exception e) {
						string resString = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm", 
																			"UnknowErrorWithMessage", 
																			"Unknow error with message : ");
						errors.Add(new ScriptError(element, binding.PropertyName, resString + e.Message));
					}
				}
			}

			{ // element is composite ?
				// Composite elements are descended into, so a single call checks the whole
				// subtree.
				Composite composite = element as Composite;
				if (composite != null)
					foreach (Element child in composite.Elements)
						AddError(child, errors);
			}
		}

        /// <summary>
        /// Refreshes everything that depends on the instrument: action states and title,
        /// recalculation, grid settings copied into designerService, the view, the tree and both
        /// property grids.
        /// </summary>
        private void UpdateAll()
		{
			UpdateAction();
			if (Instrument != null)
			{
				Instrument.Recalculate();

				//designerService improve data from instrument 
				designerService.GridStep = Instrument.GridStep;
				designerService.MeasureUnit = Instrument.MeasureUnit;
				designerService.SnapToGrid = Instrument.SnapToGrid;
				designerService.ShowGrid = Instrument.ShowGrid;
			}

			viewFrame1.Manager.Invalidate();

			treeView1.UpdateTreeView();

			propertyGrid1.UpdateSelectedObject();
			expressionsPropertyGrid.UpdateSelectedObject();
		}

		/// <summary>
		/// Derives every action's checked or enabled state from the current tool, zoom, undo stack
		/// and selection, then rebuilds the title.
		/// </summary>
		private void UpdateAction()
		{
			testAction.Checked =
				viewFrame1.Tool is PickTool;

			selectAction.Checked =
				viewFrame1.Tool is SelectTool;

			panAction.Checked =
				viewFrame1.Tool is PanTool;

			zoomInAction.Checked =
				viewFrame1.Tool is ZoomInTool;

			zoomOutAction.Checked =
				viewFrame1.Tool is ZoomOutTool;

			regionZoomAction.Checked =
				viewFrame1.Tool is RegionZoomTool;

			dynamicZoomAction.Checked =
				viewFrame1.Tool is DynamicZoomTool;

			// Checked only at exactly 100% zoom.
			actualSizeAction.Checked =
				viewFrame1.View.Zoom.Scale == 1;

			undoAction.Enabled =
				CanUndo();

			redoAction.Enabled =
				CanRedo();

			cutAction.Enabled =
				CanCut();

			copyAction.Enabled =
				CanCopy();

			pasteAction.Enabled =
				CanPaste();

			deleteAction.Enabled =
				CanDelete();

			duplicateAction.Enabled =
				CanDuplicate();

			showRulersAction.Checked =
				RulersVisible;

			showGridAction.Checked =
				GridVisible;

			snapToGridAction.Checked =
				SnapToGrid;

			moveForwardAction.Enabled =
				CanMoveForward();

			moveBackAction.Enabled =
				CanMoveBack();

			// The send actions reuse the move checks, so each pair is enabled together.
			sendForwardAction.Enabled =
				CanMoveForward();

			sendBackAction.Enabled =
				CanMoveBack();

			propertyGrid1.Update();

			string fileName = "";
			// Path.GetFileName can throw on invalid path characters; such a name simply leaves the
			// file part out of the title.
			try {
				fileName = Path.GetFileName(FileName);
			} 
			catch {}

			if (fileName.Length > 0)
				fileName += " - ";
			fileName += Caption;
			// E.g. file "panel.ins", Caption "Designer" and scale 1.5 give "panel.ins - Designer :
			// 150%"; the percentage is truncated by the int cast, not rounded.
			Text = fileName + " : " + ((int)(viewFrame1.View.Zoom.Scale * 100)).ToString() + "%";
		}

		/// <summary>
		/// Returns OK when there is no undo stack or nothing is modified; otherwise asks the user
		/// and returns the pressed button, so callers go on only on OK.
		/// </summary>
		private DialogResult IsChagingInstrument() {
			IUndoStack stack = (IUndoStack)(GetService(typeof(IUndoStack)));

			if (stack != null && stack.IsModified()) {
				string message = Language.CurrentLanguage.GetString(
										 "Common.Dialogs",
										 "DocumentHasBeenChangedWarning",
										 "Document has been changed. Changes will be lost.\nDo you want to continue?");
				return MessageBox.Show(message,
										Caption + " Designer",
										MessageBoxButtons.OKCancel,
										MessageBoxIcon.Warning);						  
			}
			return DialogResult.OK;
		}

		/// <summary>
		/// Installs a tool that creates elements of the given type and hands over to the select
		/// tool afterwards.
		/// </summary>
		private void SetNewTool(Type type) {
			InstrumentationNewTool tool = new InstrumentationNewTool(viewFrame1.Manager, type);
			tool.SwitchedTool = GetSelectTool();
			viewFrame1.Manager.Tool = tool;
		}

		private void ClearSelection() {
			ISelection s = (ISelection)GetService(typeof(ISelection));
			if (s != null)
				s.Clear();
		}

		private void ClearCommand() {
			IUndoStack stack = (IUndoStack)GetService(typeof(IUndoStack));
			if (stack != null)
				stack.Clear();
		}

		/// <summary>
		/// Returns null when no ISelectionDesignerService is registered.
		/// </summary>
		private SelectionDesigner GetSelectionDesigner() {
			ISelectionDesignerService service = (ISelectionDesignerService)GetService(typeof(ISelectionDesignerService));
			if (service != null)
				return service.GetSelectionDesigner();
			return null;
		}

		private bool IsNonEmptySelection() {
			bool res = false;
			ISelection s = (ISelection)GetService(typeof(ISelection));
			if (s != null && s.SelectedObjects.Count > 0)
				res = true;
			return res;
		}


		/// <summary>
		///    Show instrumetn object into View.
		/// </summary>
		private void ShowInstrument() {
			// Without an instrument the view becomes an empty view with a disabled tool.
			if ( Instrument == null ) {
				viewFrame1.Manager.View = new EmptyView(viewFrame1.Manager);
				viewFrame1.Manager.Tool = new DisabledTool();
				return;
			}
			// The previous tool is replaced by a disabled one before the view is swapped.
			viewFrame1.Manager.Tool = new DisabledTool();
			// The zoom handler moves from the old view to the new one; without the removal the old
			// view would keep calling View_ZoomChanged.
			if ( viewFrame1.View != null )
				viewFrame1.View.ZoomChanged -= new SysaVel.Framework.Model.PropertyEventHandler(View_ZoomChanged);
			InstrumentView instView = new InstrumentView(Instrument, viewFrame1.Manager);
			instView.ControlSize = WidgetSize;
			viewFrame1.Manager.View = instView;
			viewFrame1.View.ZoomChanged += new SysaVel.Framework.Model.PropertyEventHandler(View_ZoomChanged);
			viewFrame1.Manager.Tool = GetSelectTool();
		}

		/// <summary>
		/// Looks the name up as its own key with itself as fallback; without a translation the name
		/// is returned unchanged, otherwise both are shown, e.g. translation "X" for "Gauge" gives
		/// "X(Gauge)".
		/// </summary>
		private string GetLocalizeElementName(string name) {
			string key = name;
			string locName = Language.CurrentLanguage.GetString("Instrumentation.ElemntsNameAndCategories",
																key,
																key);
			if (locName == key) return name;

			return String.Format("{0}({1})", locName, name);
		}

		/// <summary>
		/// Rebuilds both element strips: Priority 1 goes to the first strip, 0 to the second, and
		/// any other value throws ArgumentException after earlier buttons were already added. Each
		/// button's Tag holds the element type that item_Click uses.
		/// </summary>
		private void AddElementButtons() {
			elementToolStrip.Items.Clear();
			elementToolStrip2.Items.Clear();
			for (int i = 0; i < ToolBarElements.Count; i++) {
				Type type = ToolBarElements[i].Type;
				Image image = GetImageByToolBoxElementType(type);
				ToolStripButton button = new ToolStripButton(string.Empty, image);
				button.DisplayStyle = ToolStripItemDisplayStyle.Image;
				button.Tag = type;
				button.ImageScaling = ToolStripItemImageScaling.None;
				button.ToolTipText = GetLocalizeElementName(type.Name);
				button.Padding = new Padding(0, 0, 1, 0);
				button.Click += new EventHandler(item_Click);
				switch (ToolBarElements[i].Priority) {
					case 1:
						elementToolStrip.Items.Add(button);
						break;
					case 0: 
						elementToolStrip2.Items.Add(button);
						break;
					default :
						throw new ArgumentException("Priority");
				}
			}
		}

		/// <summary>
		/// Rebuilds the Insert menu grouped by category: a submenu is created the first time each
		/// non-empty category name appears, and types without a category go directly under Insert.
		/// The hashtable maps category names to menus, with the empty string mapped to the Insert
		/// item itself.
		/// </summary>
		private void AddInsertMenuItems() {
			insertToolStripMenuItem.DropDownItems.Clear();
			Hashtable hash = new Hashtable();
			hash.Add(String.Empty, insertToolStripMenuItem);
			foreach (Element.CategoryType type in ToolBarElements) {
				if (type.CategoryName != null && type.CategoryName != string.Empty &&
					!hash.Contains(type.CategoryName)) {
					ToolStripMenuItem item = new ToolStripMenuItem();
					item.Text = Language.CurrentLanguage.GetString("Instrumentation.ElemntsNameAndCategories",
																	type.CategoryName,
																	type.CategoryName);
					hash.Add(type.CategoryName, item);
					insertToolStripMenuItem.DropDownItems.Add(item);
				}
				InsertToolStripMenuItem it = new InsertToolStripMenuItem(type.Type);
				it.Click +=new EventHandler(item_Click);
				it.Image = GetImageByToolBoxElementType(type.Type);
				it.Text = GetLocalizeElementName(type.Type.Name);
				((ToolStripMenuItem)hash[type.CategoryName == null ? String.Empty : type.CategoryName]).DropDownItems.Add(it);
			}
		}

		/// <summary>
		/// Returns null for a null type; otherwise the toolbox image for the current
		/// ToolButtonsDisplayMode.
		/// </summary>
		private Image GetImageByToolBoxElementType(Type elementType) {
			Image image = null;
			if (elementType != null)
				image = ToolboxImageAttribute.GetImage(elementType, ToolButtonsDisplayMode);
			return image;
		}

		/// <summary>
		/// Registers designerService with the view frame and tree before resolving services; a
		/// missing selection or undo service just leaves its handler unattached.
		/// </summary>
		private void Init() {
			Text = caption;
			viewFrame1.AddServiceProvider(designerService);
			treeView1.ServiceProvider = designerService;
			treeView1.Manager = viewFrame1.Manager;

			ISelection selection = (ISelection)GetService(typeof(ISelection));

			if (selection != null)
				selection.SelectionChanged += new EventHandler(Selection_SelectionChanged);

			IUndoStack s = (IUndoStack)GetService(typeof(IUndoStack));
			if (s != null)
				s.CommandStackChanged += 
					new CommandStackEventHandler(undoStack_CommandStackChanged);
		}

		#region RecentFiles

		/// <summary>
		/// Value names run Recent0, Recent1 and so on, index 0 being the most recent file.
		/// </summary>
		private string GetRecentRegistryValueName(int index) {
			return "Recent" + index.ToString();
		}

		/// <summary>
		/// Reads up to recentFilesCount values and skips missing ones, so the result can be
		/// shorter; any registry error ends the read and returns what was collected so far.
		/// </summary>
		private string[] GetRecentFileNames() {
			List<string> items = new List<string>();

			try {
				for (int i = 0; i < recentFilesCount; i++) {
					string val = (string)RegistryAccessor.GetValue(String.Format("{0}\\{1}",
						RegistryPath, GetRecentRegistryValueName(i)));

					if (val != null) items.Add(val);
				}
			}
			catch {}
			return items.ToArray();
		}

		/// <summary>
		/// Clears the old values and rewrites the list from index 0; registry errors are ignored.
		/// </summary>
		private void SetRecentFileNames(string[] items) {
			try {
				ClearRecentFileNamesKey();
				for (int i = 0; i < items.Length; i++) {
					RegistryAccessor.SetValue(String.Format("{0}\\{1}",
						RegistryPath, GetRecentRegistryValueName(i)), items[i]);
				}
			}
			catch {}
		}

		/// <summary>
		/// Deletes RecentN values for N from 0 up to the number of entries GetKeys returns for the
		/// key.
		/// </summary>
		private void ClearRecentFileNamesKey() {
			string[] items = RegistryAccessor.GetKeys(RegistryPath);
			for (int i = 0; i < items.Length; i++) {
				RegistryAccessor.DeleteValue(String.Format("{0}\\{1}",
					RegistryPath, GetRecentRegistryValueName(i)));
			}
		}

		/// <summary>
		/// Rebuilds the recent-file entries of the File menu: items added last time are removed,
		/// and each non-empty name gets an item bound to openRecentAction with the path in Tag. The
		/// separator shows only when at least one name exists.
		/// </summary>
		private void InitRecentFiles() {
			string[] items = GetRecentFileNames();

			if (items.Length > 0)
				recentFilesToolStripSeparator.Visible = true;
			else
				recentFilesToolStripSeparator.Visible = false;

			if (recentToolStripMenuItems != null)
				foreach (ToolStripMenuItem item in recentToolStripMenuItems)
					fileToolStripMenuItem.DropDownItems.Remove(item);

			recentToolStripMenuItems = new ToolStripMenuItem[items.Length];
			for (int i = 0; i < items.Length; i++) {
				if (items[i] != null && items[i] != string.Empty) {
					ToolStripMenuItem item = new ToolStripMenuItem(items[i]);
					recentToolStripMenuItems[i] = item;
					item.Tag = items[i];
					fileToolStripMenuItem.DropDownItems.Add(item);
					actionList1.SetAction(item, openRecentAction);
					item.Text = items[i];
				}
			}
		}

		/// <summary>
		/// Moves the current file name to the top of the recent list. A name already present,
		/// compared ignoring case and surrounding spaces, is moved to index 0 and the entries
		/// before it shift down one; a name already first changes nothing.
		/// </summary>
		private void UpdateRecentFiles() {
			if (FileName == string.Empty || FileName == null)
				return;

			string[] items = GetRecentFileNames();
			for (int i = 0; i < items.Length; i++) {
				if (items[i].Trim().ToLower() == this.FileName.Trim().ToLower()) {
					if (i != 0) {
						for (int j = i; j > 0; j--)
							items[j] = items[j - 1];
						items[0] = this.FileName;
						SetRecentFileNames(items);
						InitRecentFiles();
					}
					return;
				}
			}
			// A new name is prepended and the list capped at recentFilesCount, dropping the
			// oldest; e.g. with a limit of 4 and A,B,C,D stored, saving F gives F,A,B,C.
			string[] newItems = new string[Math.Min(items.Length + 1, recentFilesCount)];
			newItems[0] = this.FileName;
			for (int i = 0; i < items.Length && i < newItems.Length - 1; i++)
				newItems[i + 1] = items[i];
			SetRecentFileNames(newItems);
			InitRecentFiles();
		}

		#endregion

		#region ZOrder

		/// <summary>
		/// Applies a z-order change to the selected elements sharing the primary selection's
		/// parent; selected elements under other parents are left out. Nothing happens without both
		/// services, or when the primary selection is not an element or has no parent.
		/// </summary>
		private void ModifyZOrder(ZOrderModifierHandler modifier) {
			ISelection selection =
				(ISelection)GetService(typeof(ISelection));

			IUndoStack stack =
				(IUndoStack)GetService(typeof(IUndoStack));

			if (selection != null && stack != null &&
				 selection.Primary is IElement) {
				ICompositeElement parent =
					((IElement)selection.Primary).Parent;

				if (parent != null) {
					IElementCollection list =
						new IElementCollection();

					foreach (Element item in selection.SelectedObjects) {
						if (parent == item.Parent)
							list.Add(item);
					}
					modifier(parent, list, stack);
				}
			}
		}

		/// <summary>
		/// Uses the same filtering as ModifyZOrder and asks the checker instead; returns false in
		/// every case where ModifyZOrder would do nothing.
		/// </summary>
		private bool CheckZOrder(ZOrderCheckerHandler checker) {
			ISelection selection =
				(ISelection)GetService(typeof(ISelection));

			IUndoStack stack =
				(IUndoStack)GetService(typeof(IUndoStack));

			if (selection != null && stack != null &&
				selection.Primary is IElement) {
				ICompositeElement parent =
					((IElement)selection.Primary).Parent;

				if (parent != null) {
					IElementCollection list =
						new IElementCollection();

					foreach (Element item in selection.SelectedObjects) {
						if (parent == item.Parent)
							list.Add(item);
					}
					return checker(parent, list);
				}
			}
			return false;
		}

        #endregion

        #region Merge and Converting

        /// <summary>
        /// Adds another instrument's elements and styles to the current one; with no current
        /// instrument the given one simply becomes current.
        /// </summary>
        private void Merge(SysaVel.Instrumentation.Model.Instrument instr)
		{
			if (Instrument == null)
			{
				Instrument = instr;
				return;
			}

			IElementDesignerHost host = (IElementDesignerHost)GetService(typeof(IElementDesignerHost));

			if (host != null)
			{
				// Elements are moved only when a designer host exists, because each is renamed
				// through its designer once added; styles are copied either way.
				foreach (SysaVel.Instrumentation.Model.Element element in instr.Elements)
				{
					Instrument.Elements.Add(element);
					InstrumentationElementDesigner designer = host.GetDesigner(element) as InstrumentationElementDesigner;
					designer.SetNewName();
				}
			}
			
			foreach (SysaVel.Instrumentation.Styles.Style style in instr.Styles)
				Instrument.Styles.Add(style);
			// Only the source's elements are cleared; its styles stay in its collection.
			instr.Elements.Clear();
		}

		/// <summary>
		/// Returns the object as an Instrument of NewElementType, asking before converting another
		/// type through TypeUtilities.CastType. Returns null when the user declines, the cast fails
		/// or the input is null; the cannot-convert warning appears in the last two cases but not
		/// after a decline.
		/// </summary>
		private SysaVel.Instrumentation.Model.Instrument ConvertInstrumnet(object instr) {
			SysaVel.Instrumentation.Model.Instrument res = null;
			bool convert = true;
			if (instr != null &&
				instr.GetType() != NewElementType &&
				!instr.GetType().IsSubclassOf(NewElementType)) {
				string message = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm",
					                                                "ConvertToRequiredTypeQuestion",
						                                            "Convert to '{0}' ?",
							                                        new object[] {NewElementType.Name});
				if (MessageBox.Show(message, caption, 
					                MessageBoxButtons.OKCancel, 
					                MessageBoxIcon.Question) == DialogResult.OK) {
					res = TypeUtilities.CastType(instr, NewElementType) as SysaVel.Instrumentation.Model.Instrument;
				}
				else
					convert = false;
			}
			else
				res = instr as SysaVel.Instrumentation.Model.Instrument;
			if (res == null) {
				if (convert) {
					string message = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design.DesignerForm",
						                                                "CanNotConvert",
						                                                "Can not convert to '{0}'.",
						                                                new object[] {NewElementType.Name});
					MessageBox.Show(message,
					                Caption,
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Warning);
				}
			}
			return res;
		}

		#endregion


		#region Actions

		#region CreateDefaultStyle.

		/// <summary>
		/// Builds the style every instrument is given: named DefaultStyleName, a solid black stroke
		/// of width 1 and a default font descriptor.
		/// </summary>
		private SysaVel.Instrumentation.Styles.Style CreateDefaultStyle() {
			SysaVel.Instrumentation.Styles.Style style = new SysaVel.Instrumentation.Styles.Style();
			style.Name = SysaVel.Instrumentation.Model.Instrument.DefaultStyleName;
			style.Stroke = new SimpleStroke(LineStyle.Solid, Color.Black, 1);
			style.Font = new FontDescriptor();
			return style;
		}

		#endregion

		#region New.

		/// <summary>
		/// Starts a new document after confirming unsaved changes: clears the file name, creates an
		/// instrument with the default name, data context and default style, makes it current and
		/// lets its designer initialise it.
		/// </summary>
		private void New() {
			if (IsChagingInstrument() != DialogResult.OK)
				return;

			FileName = string.Empty;

			SysaVel.Instrumentation.Model.Instrument instrument = CreateNewInstrument();
			instrument.Name = DefaultInstrumentName;

            //По приниципу Dependency injection
            instrument.DataContext = DataContext;
			    
			// Adding the default style before assignment lets the Instrument setter find it, so no
			// second default style is added.
			instrument.Styles.Add(CreateDefaultStyle());
			Instrument = instrument;

			// The host is fetched only after assignment, so InitNew runs on the instrument that is
			// now current.
			IElementDesignerHost host = (IElementDesignerHost)((IServiceProvider)designerService).
																GetService(typeof(IElementDesignerHost));
			if (host != null)
				host.GetDesigner(instrument).InitNew();

			UpdateAction();
		}

		#endregion

		#endregion

		#endregion

	    #region Nested type: ZOrderModifierHandler

	    /// <summary>
	    /// Performs a z-order change on sibling elements of one parent, given the undo stack to
	    /// use.
	    /// </summary>
	    private delegate void ZOrderModifierHandler(
	        ICompositeElement parent, IElementCollection list, IUndoStack stack);

	    #endregion

	    #region Nested type: ZOrderCheckerHandler

	    /// <summary>
	    /// Tells whether a z-order change is possible for the listed siblings of the parent.
	    /// </summary>
	    private delegate bool ZOrderCheckerHandler(
	        ICompositeElement parent, IElementCollection list);

	    #endregion

	}
}
