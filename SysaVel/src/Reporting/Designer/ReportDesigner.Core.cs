/*
 * Ties the designer's parts together around one document. Paint-box mouse events go to the current
 * DesignerMouseMode, and key presses go to the hot keys or to arrow-key moves. Changes enter the
 * undo stack through BeginCommand, AddCommand and EndCommand. The CommandStack's version counter
 * and the saveRequired flag decide IsModified, and setting Document clears the selection and view
 * and shows its first page. Handlers rarely refresh tools directly; they set flags in toolsArgs
 * and call UpdateView. Construction order matters: the controls exist before the actions bind to
 * them, and actionByItem is built before the listener and context menu manager that take it.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.Designer.Actions;
using SysaVel.Reporting.Designer.ContextMenuModel;
using SysaVel.Reporting.Designer.Listeners;
using SysaVel.Reporting.Designer.Services;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Rendering;
using SysaVel.Reporting.View;
using Action = SysaVel.Reporting.Windows.Forms.Action;
using ActionCollection = SysaVel.Reporting.Windows.Forms.ActionCollection;

namespace SysaVel.Reporting.Designer
{
	/// <summary>
	/// The part of the report designer that joins the others: its construction, the document and
	/// the page shown, the selection, the undo stack, the mouse modes, the designer's own
	/// actions (file, edit, view, zoom), the tools it updates and the events of its paint box.
	/// </summary>
	public partial class ReportDesigner
	{
		/// <summary>Makes a new value of a property from its old value and the value chosen.</summary>
		public delegate object GetNewValueMethod(object oldValue, object newValue);

		/// <summary>Makes the value a dialog shows from a property's value.</summary>
		public delegate object GetOldValueMethod(object oldValue);

		/// <summary>
		/// The designer of an unregistered copy: it starts without asking the licence provider.
		/// The designer forms hold one; the form's public constructor then asks the provider
		/// (DoValidateLicense), so only the unregistered path (CreateUnlicenseDesignerForm) opens it.
		/// </summary>
		[ToolboxItem(false)]
		internal class UnlicensedReportDesigner : ReportDesigner
		{
			public UnlicensedReportDesigner()
				: base(typeof(UnlicensedReportDesigner))
			{
			}
		}

		/// <summary>A value of a property merged over the selection: the common value, else the default; empty when no selected control has the property.</summary>
		public class MergablePropertyValue
		{
			/// <summary>
			/// When isEmpty is true, no selected control has the property, and value holds the
			/// default that was passed in.
			/// </summary>
			private readonly object value;
			private readonly bool isEmpty;

			public MergablePropertyValue(object value, bool isEmpty)
			{
				this.value = value;
				this.isEmpty = isEmpty;
			}

			public object Value
			{
				get { return value; }
			}

			public bool IsEmpty
			{
				get { return isEmpty; }
			}
		}

		/// <summary>The undo stack: the commands done, the position of the last one done and the position saved.</summary>
		private class CommandStack
		{
			/// <summary>
			/// Commands below position are done; those from position on were undone and can be
			/// redone.
			/// </summary>
			private readonly List<Command> list = new List<Command>();
			private int position;
			/// <summary>
			/// Set to -1 when Add cuts off the saved state, which then cannot be reached again, so
			/// IsModified stays true until the next save or clear.
			/// </summary>
			private int savedPosition;
			/// <summary>
			/// Grows on every add, undo, redo and clear, so it tells states apart even when
			/// position returns to an earlier number.
			/// </summary>
			private int version;
			private int savedVersion;

			/// <summary>
			/// Gives the version rather than the index, so a caller holding an older value sees a
			/// change after any add, undo, redo or clear.
			/// </summary>
			public int Position
			{
				get { return version; }
			}

			public void Add(Command command)
			{
				// Adding after undos drops the redo tail. With 5 commands and 2 undone, position
				// is 3: the last two are removed and the new command becomes the fourth.
				list.RemoveRange(position, list.Count - position);
				if (savedPosition > position)
					savedPosition = -1;
				list.Add(command);
				position++;
				version++;
			}

			public bool CanUndo()
			{
				return position > 0;
			}

			public bool CanRedo()
			{
				return position < list.Count;
			}

			public void Undo()
			{
				if (!CanUndo())
					return;
				// Position is lowered first and then names the command to undo; Redo reads at
				// position and then raises it, so an undo followed by a redo acts on the same
				// command.
				list[--position].Undo();
				version++;
			}

			public void Redo()
			{
				if (!CanRedo())
					return;
				list[position++].Redo();
				version++;
			}

			public void Save()
			{
				savedPosition = position;
				savedVersion = version;
			}

			public void Clear()
			{
				list.Clear();
				// The empty stack is marked as saved, while the version still grows so that
				// Position reports a change.
				position = savedPosition = 0;
				version++;
				savedVersion = version;
			}

			public bool IsModified
			{
				// Both must differ from their saved values. After a save at position 3 and version
				// 7, an add gives 4 and 8 (modified); an undo then gives 3 and 9, back at the
				// saved position, so not modified.
				get { return position != savedPosition && version != savedVersion; }
			}
		}

		/// <summary>
		/// Percentages of the zoom menu; InitActions makes a ZoomN action for each.
		/// </summary>
		private static readonly int[] standardZooms = { 25, 50, 75, 100, 150, 200, 300, 400 };
		private static readonly Unit[] standardUnits = { Unit.Millimeter, Unit.Centimeter, Unit.Inch, Unit.Point, Unit.Pixel };
		private static readonly Type[] _sectionTypes = { typeof(PageHeader), typeof(PageFooter), typeof(PageOverlay), typeof(Header), typeof(Footer),
			typeof(Detail), typeof(GroupHeader), typeof(GroupFooter), typeof(Content) };

		private readonly CommandStack commands = new CommandStack();
		private readonly ActionCollection actions = new ActionCollection();
		private readonly DesignerSelection selection = new DesignerSelection();
		private readonly List<IDesignerTool> tools = new List<IDesignerTool>();
		private readonly Hashtable nameList = new Hashtable();
		private readonly ArrayList badNames = new ArrayList();
		/// <summary>
		/// Flags collected between updates telling the tools what changed; handlers set them and
		/// then call UpdateView.
		/// </summary>
		private DesignerToolArgs toolsArgs = new DesignerToolArgs();
		private int lastPos = -1;
		/// <summary>
		/// Empty while the document has no file name; saveFileDialog_FileOk stores the name chosen.
		/// </summary>
		private string docFileName = string.Empty;
		private DesignerMouseMode mouseMode;
		/// <summary>
		/// paintBox_MouseUp returns to this mode after an insertion only when it is not the select
		/// mode.
		/// </summary>
		private DesignerMouseMode prevMouseMode;
		private bool showRulers = true;
		private License license;

		/// <summary>A designer of a licensed copy; the licence provider must grant it.</summary>
		public ReportDesigner()
			: this(typeof(ReportDesigner))
		{
			// Runs after the chained constructor has built the whole designer;
			// LicenseManager.Validate throws LicenseException when no licence is granted, and
			// construction then fails.
			license = LicenseManager.Validate(typeof(ReportDesigner), this);
		}

		/// <summary>Builds the designer without asking the licence provider (the type only tells this constructor apart).</summary>
		protected ReportDesigner(Type unlicensed)
		{
			// The controls come first because the actions bind to their menus; the action list
			// must exist before the listener and context menu manager take actionByItem.
			InitializeComponent();
			InitServices();
			InitActions();
			InitActionList();
			listener = new ActionSwitcherSelectionListener(this, actionByItem);
			contextMenuManager = new ContextMenuManager(actionByItem);
			InitHotKeys();
			InitDesigner();
			paintBox.ContextMenuStrip = mouseModeContextMenuStrip;
			mouseMode = DesignerMouseMode.Select;
			mouseMode.Designer = this;
			// A NullViewController is in place from the start, so Zoom, PageNumber and the
			// handlers that read viewController have an object before a real controller is
			// assigned.
			ViewController = new NullViewController();
			ShowRulers = true;
			// A static event: every designer built re-localizes when the current language changes.
			Language.CurrentLangugeChanged += Language_CurrentLangugeChanged;
			// The actions take their texts in the current language (the context menu's Edit sets none of its own).
			Localize();
		}

		/// <summary>Asks the licence provider for the designer's licence; throws when it grants none.</summary>
		public void DoValidateLicense()
		{
			// The same check as the public constructor; the licence granted goes into the same
			// field.
			license = LicenseManager.Validate(typeof(ReportDesigner), this);
		}

		#region actions
		/// <summary>
		/// The text is looked up by name in this class's section of the current language, with the
		/// given text passed as the default. The tooltip copies it, and the action joins Actions so
		/// it can be found by name.
		/// </summary>
		private Action AddAction(string name, string text, EventHandler execute)
		{
			Action action = new Action(name);
			action.Text = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", name, text);
			action.ToolTip = action.Text;
			action.ShowTextInToolBar = false;
			action.Execute += execute;
			actions.Add(action);
			return action;
		}

		/// <summary>Makes the designer's own actions (those the forms bind to their menus and tool bars).</summary>
		private void InitActions()
		{
			aboutAction = AddAction("About", "About", delegate { using (Components.Design.AboutForm form = new Components.Design.AboutForm()) form.ShowDialog(this); });
			copyPageAction = AddAction("CopyPage", "Copy page", CopyPageEvent);
			selectModeAction = AddAction("SelectMode", "Select", SelectModeEvent);
			panModeAction = AddAction("PanMode", "Pan", PanModeEvent);
			zoomInModeAction = AddAction("ZoomInMode", "Zoom in", ZoomInModeEvent);
			zoomOutModeAction = AddAction("ZoomOutMode", "Zoom out", ZoomOutModeEvent);
			windowZoomModeAction = AddAction("WindowZoomMode", "Zoom to rectangle", WindowZoomModeEvent);
			dynamicZoomModeAction = AddAction("DynamicZoomMode", "Dynamic zoom", DynamicZoomModeEvent);
			showRulersAction = AddAction("ShowRulers", "Show rulers", ShowRulersActionEvent);
			showAlignFormAction = AddAction("ShowAlignForm", "Align objects", ShowAlignFormActionEvent);
			selectLanguage = AddAction("SelectLanguage", "Select language", SelectLanguageEvent);
			showObjectBoundsAction = AddAction("ShowObjectBounds", "Show object bounds", ShowObjectBoundsEvent);
			pageWidthAction = AddAction("PageWidth", "Fit to page width", PageWidthEvent);
			wholePageAction = AddAction("WholePage", "Fit whole page", WholePageEvent);
			actualSizeAction = AddAction("ActualSize", "Actual size", ActualSizeEvent);
			previewAction = AddAction("Preview", "Preview report", PreviewEvent);
			testScriptAction = AddAction("CheckScript", "Check script", CheckScriptEvent);
			customZoomAction = AddAction("CustomZoom", "Custom zoom", CustomZoomEvent);
			documentPropertiesAction = AddAction("DocumentProperties", "Document properties", DocumentPropertiesEvent);
			pagePropertiesAction = AddAction("PageProperties", "Page properties", PagePropertiesEvent);
			newDocumentAction = AddAction("NewDocument", "New", NewDocumentEvent);
			openAction = AddAction("Open", "Open", OpenEvent);
			saveAction = AddAction("Save", "Save", SaveEvent);
			saveAsAction = AddAction("SaveAs", "Save as", SaveAsEvent);
			undoAction = AddAction("Undo", "Undo", UndoEvent);
			redoAction = AddAction("Redo", "Redo", RedoEvent);
			addPageAction = AddAction("AddPage", "Add page", AddPageEvent);
			deletePageAction = AddAction("DeletePage", "Delete page", DeletePageEvent);
			deleteObjectsAction = AddAction("DeleteObjects", "Delete", DeleteObjectsEvent);
			cutObjectsAction = AddAction("CutObjects", "Cut", CutObjectsEvent);
			copyObjectsAction = AddAction("CopyObjects", "Copy", CopyObjectsEvent);
			pasteObjectsAction = AddAction("PasteObjects", "Paste", PasteObjectsEvent);
			sendToBackAction = AddAction("SendToBack", "Send to back", SendToBackEvent);
			bringToFrontAction = AddAction("BringToFront", "Bring to front", BringToFrontEvent);
			moveBackAction = AddAction("MoveBack", "Move back", MoveBackEvent);
			moveForwardAction = AddAction("MoveForward", "Move forward", MoveForwardEvent);
			showGridAction = AddAction("ShowGrid", "Show grid", ShowGridEvent);
			snapToGridAction = AddAction("SnapToGrid", "Snap to grid", SnapToGridEvent);
			layoutBandsAction = AddAction("LayoutBands", "Layout bands", LayoutBandsEvent);
			dataSourcesAction = AddAction("DataSources", "Data sources", DataSourcesEvent);
			undoAction.Shortcut = Shortcut.CtrlZ;
			redoAction.Shortcut = Shortcut.CtrlY;
			saveAction.Shortcut = Shortcut.CtrlS;
			openAction.Shortcut = Shortcut.CtrlO;
			newDocumentAction.Shortcut = Shortcut.CtrlN;
			deleteObjectsAction.Shortcut = Shortcut.Del;

			copyPageAction.BindControl(copyCurrentPageToolStripMenuItem);
			deletePageAction.BindControl(deletePageToolStripMenuItem);
			addPageAction.BindControl(addPageToolStripMenuItem);
			foreach (int zoom in standardZooms)
			{
				// For example, Zoom150 has the text 150%; Tag holds the percentage for ZoomEvent.
				// The action is bound to the item just appended, which is the strip's last.
				Action action = AddAction("Zoom" + zoom, zoom + "%", ZoomEvent);
				action.Tag = zoom;
				zoomContextMenuStrip.Items.Add(new ToolStripMenuItem(action.Text));
				action.BindControl(zoomContextMenuStrip.Items[zoomContextMenuStrip.Items.Count - 1]);
			}
			foreach (Unit unit in standardUnits)
			{
				// Same pattern as the zooms: named Unit plus the unit's name, with the Unit itself
				// as Tag.
				Action action = AddAction("Unit" + unit.Name, unit.Name, UnitEvent);
				action.Tag = unit;
				metricUnitContextMenuStrip.Items.Add(new ToolStripMenuItem(action.Text));
				action.BindControl(metricUnitContextMenuStrip.Items[metricUnitContextMenuStrip.Items.Count - 1]);
			}
		}
		#endregion

		#region properties
		/// <summary>The template (or rendered document) designed.</summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public Document Document
		{
			get { return document; }
			set
			{
				// A newly set document has no file name, so the next save must ask for one. It
				// counts as new only when no report slot supplies it, and the selection is cleared
				// because its controls belong to the old document.
				document = value;
				docFileName = string.Empty;
				newFile = value != null && reportSlot == null;
				saveRequired = false;
				selection.Clear();
				ResetView();
				// Page 0 is chosen only when the document has pages.
				if (document != null && document.Pages.Count > 0)
					PageNumber = 0;
			}
		}

		[Browsable(false)]
		public DesignerSelection Selection
		{
			get { return selection; }
		}

		/// <summary>The designer's actions by name.</summary>
		[Browsable(false)]
		public ActionCollection Actions
		{
			get { return actions; }
		}

		[Browsable(false)]
		public ViewController ViewController
		{
			get { return viewController; }
			set
			{
				// The old controller is unhooked so it no longer repaints this paint box; the new
				// one is sized to the paint box at once.
				if (viewController != null)
					viewController.Invalidated -= InvalidatePaintBox;
				viewController = value;
				if (viewController != null)
				{
					viewController.Invalidated += InvalidatePaintBox;
					viewController.ClientSize = paintBox.Size;
					viewController.PageNumber = PageNumber;
				}
			}
		}

		/// <summary>The tools (the form, its tool windows) the designer updates.</summary>
		[Browsable(false)]
		public IList<IDesignerTool> Tools
		{
			get { return tools; }
		}

		/// <summary>The page shown.</summary>
		[Browsable(false)]
		public Page CurrentPage
		{
			// Null when no document is loaded or the index is outside the pages, as in a document
			// with none.
			get { return document != null && PageNumber >= 0 && PageNumber < document.Pages.Count ? document.Pages[PageNumber] : null; }
		}

		/// <summary>The index of the page shown.</summary>
		[DefaultValue(0)]
		public int PageNumber
		{
			get { return viewController == null ? 0 : viewController.PageNumber; }
			set
			{
				if (viewController == null)
					return;
				int count = document == null ? 0 : document.Pages.Count;
				// Clamped to existing pages: with 5 pages, 9 gives 4 and -3 gives 0. With no
				// pages, Min gives -1 and Max raises it to 0, so CurrentPage is null.
				viewController.PageNumber = Math.Max(0, Math.Min(value, count - 1));
				// A page change alters what the tools show, so it is reported as a selection
				// change.
				toolsArgs.SelectionChange = true;
				UpdateView();
			}
		}

		[Browsable(false)]
		public DesignerMouseMode MouseMode
		{
			get { return mouseMode; }
			set
			{
				// Null falls back to a new select mode; the mode is attached and the cursor
				// refreshed immediately.
				mouseMode = value ?? DesignerMouseMode.Select;
				mouseMode.Designer = this;
				RefreshCursor();
				toolsArgs.UpdateActions = true;
				if (viewController != null)
					UpdateView();
			}
		}

		/// <summary>The mouse mode an insertion returns to.</summary>
		internal DesignerMouseMode PrevMouseMode
		{
			get { return prevMouseMode; }
			set { prevMouseMode = value; }
		}

		[Browsable(false)]
		public Zoom Zoom
		{
			get { return viewController.Zoom; }
			set
			{
				viewController.Zoom = value;
				UpdateView();
			}
		}

		[DefaultValue(true)]
		public bool ShowRulers
		{
			get { return showRulers; }
			set
			{
				showRulers = value;
				hRuler.Visible = value;
				vRuler.Visible = value;
				if (viewController != null)
					UpdateView();
			}
		}

		/// <summary>Whether the bands are laid out (stacked) after every change.</summary>
		[DefaultValue(false)]
		public bool AutoLayoutBands
		{
			get { return autoLayoutBands; }
			set { autoLayoutBands = value; }
		}

		/// <summary>Whether laying out makes the page bands (headers, footers, details) taller to fit their controls.</summary>
		[DefaultValue(false)]
		public bool IcreaseSectionsHeightDuringLayout
		{
			get { return _increaseSectionsHeightDuringLayout; }
			set { _increaseSectionsHeightDuringLayout = value; }
		}

		internal double GridStep
		{
			get { return document == null ? 1 : document.GridStep; }
		}

		internal bool GridEnabled
		{
			// A step of zero or less turns snapping off, so Quant never gets a zero step.
			get { return document != null && document.SnapToGrid && document.GridStep > 0; }
		}

		/// <summary>Whether the document changed since it was opened or saved.</summary>
		[Browsable(false)]
		public bool IsModified
		{
			// saveRequired covers changes made outside the undo stack; without a document nothing
			// counts as modified.
			get { return document != null && (commands.IsModified || saveRequired); }
		}

		[Browsable(false)]
		public IDataSourceManager DataSourceManager
		{
			// A manager set explicitly wins; otherwise the report slot's manager is used, else
			// null.
			get { return dataSourceManager ?? (reportSlot == null ? null : reportSlot.Manager); }
			set { dataSourceManager = value; }
		}

		[DefaultValue(null)]
		public IResolveDataSource DataSourceResolver
		{
			get { return dataSourceResolver; }
			set { dataSourceResolver = value; }
		}

		[Browsable(false)]
		[DefaultValue(null)]
		public IResolveSubReport SubReportsResolver
		{
			get { return subReportsResolver; }
			set { subReportsResolver = value; }
		}

		/// <summary>The results of the last script check that failed, else null.</summary>
		[Browsable(false)]
		public CompilerResults CompilerResults
		{
			get { return compilerResults; }
		}

		[Browsable(false)]
		public ReportControl ReportControl
		{
			get { return selection.Main; }
		}

		internal PropertyAssignerService AssignerService
		{
			get { return assignerService; }
		}

		/// <summary>The context menu of the selection, built from the actions legal for it.</summary>
		internal ContextMenuStrip MouseModeContextMenu
		{
			get { return mouseModeContextMenuStrip; }
		}

		Unit IMeasureUnitService.MeasureUnit
		{
			// Millimetres when no document is loaded.
			get { return document == null ? Unit.Millimeter : document.MetricUnit; }
		}
		#endregion

		#region events
		public event ElementAddingEventHandler ElementAdding;
		public event ElementAddedEventHandler ElementAdded;
		public event DesignerMouseEventHandler DesignerMouseDown;

		protected virtual void OnElementAdding(ElementAddingEventArgs args)
		{
			if (ElementAdding != null)
				ElementAdding(this, args);
		}

		protected virtual void OnElementAdded(ElementAddedEventArgs args)
		{
			if (ElementAdded != null)
				ElementAdded(this, args);
		}

		protected virtual void OnDesignerMouseDown(DesignerMouseEventArgs args)
		{
			if (DesignerMouseDown != null)
				DesignerMouseDown(this, args);
		}
		#endregion

		#region selection properties
		private PropertyDescriptor FindSelectionProperty(ReportControl control, string name, Type type)
		{
			return PropertyAssignerService.FindProperty(control, name, type);
		}

		/// <summary>The value of the property (and of its sub-property) common to the selected controls; the default when they differ.</summary>
		public MergablePropertyValue GetSelectionMergablePropertyValue(object defaultValue, string propertyName, Type propertyType)
		{
			return GetSelectionMergablePropertyValue(defaultValue, propertyName, propertyType, null, null);
		}

		public MergablePropertyValue GetSelectionMergablePropertyValue(object defaultValue, string propertyName, Type propertyType, string subPropertyName, Type subPropertyType)
		{
			// The first control with the property gives the value, and any later different value
			// makes them unequal. Widths 10, 10 and a control without Width give 10. Widths 10 and
			// 20 give the default. No control with the property gives the default with IsEmpty
			// true, and a null common value also yields the default.
			bool found = false, same = true;
			object value = null;
			foreach (ReportControl control in selection.Selection)
			{
				PropertyDescriptor pd = FindSelectionProperty(control, propertyName, propertyType);
				if (pd == null)
					continue;
				object v = pd.GetValue(control);
				if (subPropertyName != null && v != null)
				{
					// The sub-property is read from the property's value; a missing sub-property
					// counts as null.
					PropertyDescriptor sub = TypeDescriptor.GetProperties(v)[subPropertyName];
					v = sub == null ? null : sub.GetValue(v);
				}
				if (!found)
					value = v;
				else if (!Equals(value, v))
					same = false;
				found = true;
			}
			return new MergablePropertyValue(found && same && value != null ? value : defaultValue, !found);
		}

		public void SetSelectionPropertyValue(string propertyName, Type propertyType, object value)
		{
			assignerService.SetSelectionPropertyValue(propertyName, propertyType, null, this, value);
		}

		public void SetSelectionPropertyValue(string propertyName, Type propertyType, GetNewValueMethod method, object value)
		{
			assignerService.SetSelectionPropertyValue(propertyName, propertyType, method, this, value);
		}

		/// <summary>Whether a selected control has the property set (so it can be reset to its style's).</summary>
		public bool CanResetSelectionProperty(string propertyName, Type propertyType)
		{
			// True at the first selected control whose property can be reset; false for an empty
			// selection.
			foreach (ReportControl control in selection.Selection)
			{
				PropertyDescriptor pd = FindSelectionProperty(control, propertyName, propertyType);
				if (pd != null && pd.CanResetValue(control))
					return true;
			}
			return false;
		}
		#endregion

		#region commands of the actions
		/// <summary>Drops from the selection the controls an undo or redo took out of the document.</summary>
		private void ValidateSelection()
		{
			// A control stays selected only while its page is still one of this document's pages;
			// without a document everything is dropped.
			foreach (ReportControl control in selection.SelectedObjects)
				if (document == null || control.Page == null || control.Page.Document != document || document.Pages.IndexOf(control.Page) < 0)
					selection.Remove(control);
			// An undo can remove the page shown; the view then moves to the last page.
			if (document != null && PageNumber >= document.Pages.Count)
				PageNumber = document.Pages.Count - 1;
		}

		/// <summary>Compiles the document's scripts; false (and the errors in CompilerResults) when they have errors.</summary>
		public bool CheckScript()
		{
			// This return comes before the try, so the error list and view are not updated without
			// a document.
			if (document == null)
				return false;
			try
			{
				// Compile errors arrive as ScriptException; success clears the errors of an
				// earlier check.
				ScriptGenerator.CreateScript(document);
				compilerResults = null;
				return true;
			}
			catch (ScriptException ex)
			{
				// Made without temp files only to carry the exception's errors.
				compilerResults = new CompilerResults(null);
				compilerResults.Errors.AddRange(ex.Errors);
				return false;
			}
			finally
			{
				// The error list is refreshed after success as well as failure.
				toolsArgs.UpdateErrorList = true;
				UpdateView();
			}
		}

		private void ShowCustomZoomDialog()
		{
			using (Form form = new Form())
			using (NumericUpDown box = new NumericUpDown())
			using (Button ok = new Button())
			{
				form.Text = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "CustomZoom", "Custom zoom");
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.ClientSize = new Size(200, 70);
				box.Minimum = 5;
				box.Maximum = 1600;
				// The zoom in percent, rounded and kept within the box's 5 to 1600, since
				// NumericUpDown throws on a value outside its range; a zoom of 0.333 shows 33.
				box.Value = (decimal)Math.Max(5, Math.Min(1600, Math.Round(viewController.Scale / viewController.ScaleFactor * 100)));
				box.SetBounds(10, 10, 100, 20);
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(115, 38, 75, 25);
				form.Controls.Add(box);
				form.Controls.Add(ok);
				form.AcceptButton = ok;
				// Dividing by 100 makes the box's range match the 0.05 to 16 limits the mouse
				// modes use.
				if (form.ShowDialog(this) == DialogResult.OK)
					Zoom = new Zoom((double)box.Value / 100);
			}
		}

		/// <summary>Takes the language of a localization file (RSS-&lt;language&gt;.xml) the user picks.</summary>
		private void SelectLanguage()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "SelectLanguage", "Select language");
				dialog.Filter = "Localization files (*.xml)|*.xml";
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				// The new language holds only the file picked, and it becomes the one the
				// designer's text lookups read.
				LocalizationFile file = new LocalizationFile();
				file.Read(dialog.FileName);
				Language language = new Language();
				language.AddLocalizationFile(file);
				Language.CurrentLanguage = language;
			}
		}

		private void ShowAlignForm()
		{
			// One align form is reused while open; a closed, disposed one is replaced. It is shown
			// modeless and owned by the form holding the designer.
			if (alignForm == null || alignForm.IsDisposed)
				alignForm = new AlignForm(this);
			alignForm.Show(FindForm());
		}

		/// <summary>Renders the document designed (with the data of the slot's manager) and shows it in the preview.</summary>
		private void Preview()
		{
			if (document == null)
				return;
			// Rendering goes through a new InlineReportSlot that takes the designer slot's manager
			// and report name, or the document's name when there is no slot.
			InlineReportSlot slot = new InlineReportSlot();
			slot.Manager = reportSlot == null ? null : reportSlot.Manager;
			slot.ReportName = reportSlot == null ? document.Name : reportSlot.ReportName;
			slot.SaveReport(document);
			if (reportSlot != null)
				slot.GetReportParameter += delegate(object sender, GetReportParameterEventArgs e) { reportSlot.OnGetReportParameter(e); };
			slot.RenderCompleted += slot_RenderCompleted;
			try
			{
				slot.RenderDocument();
			}
			catch (Exception ex)
			{
				// A render failure is shown in a message box instead of propagating out of the
				// action.
				MessageBox.Show(ex.Message, productName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>Looks the master report up again after its name changed (its styles are offered).</summary>
		private void ResolveMasterReport()
		{
			// Only raises the document-changed flag for the next update.
			toolsArgs.DocumentChanged = true;
		}
		#endregion

		#region event handlers
		private void SelectionChanged(object sender, EventArgs e)
		{
			toolsArgs.SelectionChange = true;
		}

		private void Language_CurrentLangugeChanged(object sender, EventArgs e)
		{
			Localize();
		}

		/// <summary>Takes the texts of the actions and menus in the current language.</summary>
		public void Localize()
		{
			lp.Localize();
			// Entries of actionByItem with no action are skipped.
			foreach (ReportAction action in actionByItem.Values)
				if (action != null)
					action.Localize();
			toolsArgs.UpdateView = true;
			if (viewController != null)
				UpdateView();
		}

		private void paintBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (document != null)
			{
				mouseMode.MouseMove(new MouseModeArgs(e, ModifierKeys));
				Vector p = viewController.ScreenToPage(e.Location);
				Unit unit = document.MetricUnit;
				// The pointer is shown in the document's unit, converted from the internal unit
				// with at most two decimals, for example 12.35; 40 followed by the unit's short
				// name.
				SetStatusText(string.Format("{0:0.##}; {1:0.##} {2}", Unit.Convert(p.X, Unit.InternalUnit, unit), Unit.Convert(p.Y, Unit.InternalUnit, unit), unit.ShortName));
			}
			// Refreshed after the mode's MouseMove, because SelectMouseMode picks a resize cursor
			// while hovering.
			RefreshCursor();
		}

		private void paintBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (document != null)
			{
				// Captured before MouseUp, so the added event and the return below refer to the
				// mode that handled this release even if MouseUp changed MouseMode.
				DesignerMouseMode mode = mouseMode;
				bool adding = mode is AddMouseMode;
				mode.MouseUp(new MouseModeArgs(e, ModifierKeys));
				if (adding)
					OnElementAdded(new ElementAddedEventArgs(((AddMouseMode)mode).newObject));
				// Only a previous mode other than select is restored here.
				if (adding && prevMouseMode != null && !(prevMouseMode is SelectMouseMode))
					MouseMode = prevMouseMode;
			}
			RefreshCursor();
			paintBox.Invalidate();
		}

		private void paintBox_MouseWheel(object sender, MouseEventArgs e)
		{
			if (viewController == null || document == null)
				return;
			if (controlIsPressed)
				Zoom = new Zoom(Math.Max(0.05, Math.Min(16, viewController.Scale / viewController.ScaleFactor * (e.Delta > 0 ? 1.1 : 1 / 1.1))));
			else
				viewController.VScrollBarPosition -= e.Delta;
			UpdateScrollBars();
		}

		private void paintBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Tracked before the document check, so the wheel sees Ctrl even while no document is
			// loaded.
			controlIsPressed = e.Control;
			if (document == null)
				return;
			// Hot keys go first and consume the key when they handle it.
			if (hotKeyManager != null && !hotKeyManager.IgnoreKeys && hotKeyManager.HandleKeyDown(e.KeyData, false))
			{
				e.Handled = true;
				return;
			}
			if (e.KeyCode == Keys.Escape && mouseMode is AddMouseMode)
			{
				MouseMode = DesignerMouseMode.Select;
				e.Handled = true;
				return;
			}
			bool moved = false;
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				// All arrow-key moves from one press share one command bracket; the key is marked
				// handled even when nothing moved, as when only the page is selected.
				BeginCommand();
				foreach (ReportControl r in selection.SelectedObjects)
					if (!(r is Page))
						moved |= ProcessKey(r, e);
				EndCommand();
				e.Handled = true;
			}
			if (moved)
			{
				// Bands are laid out and the view refreshed only when some control moved.
				LayoutBands();
				UpdateView();
			}
		}

		private void paintBox_KeyUp(object sender, KeyEventArgs e)
		{
			controlIsPressed = e.Control;
		}

		/// <summary>Runs the designer's hot keys that act wherever the focus is in its form.</summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Returning true consumes the key before the focused control sees it.
			if (document != null && hotKeyManager != null && !hotKeyManager.IgnoreKeys && hotKeyManager.HandleKeyDown(keyData, true))
				return true;
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void hRuler_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				metricUnitContextMenuStrip.Show(hRuler, e.Location);
		}

		private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			viewController.VScrollBarPosition = e.NewValue;
		}

		private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			viewController.HScrollBarPosition = e.NewValue;
		}

		private void OnShowHideRulerClick(object sender, EventArgs e)
		{
			ShowRulers = !ShowRulers;
		}

		/// <summary>Fills the context menu with the items the selection's actions give.</summary>
		private void mouseModeContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Rebuilt on every opening, and cancelled when there is no document, no selection, or
			// no item left after filtering.
			mouseModeContextMenuStrip.Items.Clear();
			if (document == null || selection.IsEmpty)
			{
				e.Cancel = true;
				return;
			}
			listener.UpdateElements();
			ContextMenuItemModel model = contextMenuManager.BuildModel(this, dialogService, assignerService);
			ToolStripMenuItem root = new ToolStripMenuItem();
			foreach (TreeNode node in model.Nodes)
				FilterAllContext(root, mouseModeContextMenuStrip.Items, node);
			e.Cancel = mouseModeContextMenuStrip.Items.Count == 0;
		}

		private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
		{
			// Runs only when the user confirms a file, so a cancelled dialog leaves the name
			// unchanged.
			docFileName = saveFileDialog.FileName;
		}

		private void ReportDesigner_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible && viewController != null)
				UpdateView();
		}
		#endregion
	}
}
