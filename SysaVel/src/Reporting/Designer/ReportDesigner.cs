/*
 * Declares the fields and a few members of a Windows Forms user control that hosts the report
 * designer. The fields cover the drawing surface, scroll bars, rulers, context menus, file
 * dialogs, the report document and its view controller, editing services and many designer Action
 * objects. The DesignerPageTab property swaps the page tab strip in and out of panel3 and moves
 * its event subscriptions with it. Dispose releases the actions, the non-null entries of the
 * action map, the language-change subscription and the components container, and then the base
 * control. Licensing attributes link the control to ReportLicenseProvider with the run-time
 * designer option.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Reporting.Designer.Actions;
using SysaVel.Reporting.Designer.ContextMenuModel;
using SysaVel.Reporting.Designer.HotKeys;
using SysaVel.Reporting.Designer.Listeners;
using SysaVel.Reporting.Designer.Services;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Licensing;
using SysaVel.Reporting.View;
using SysaVel.Reporting.Windows.Forms;
using Action = SysaVel.Reporting.Windows.Forms.Action;
using SysaVel.Framework.Licensing;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Components.Design;
using SysaVel.Reporting.Rendering;
using SysaVel.Framework.Drawing.Design;


namespace SysaVel.Reporting.Designer
{
	[
		LicenseProviderAttribute(typeof(ReportLicenseProvider)),
		ToolboxBitmap(typeof(ReportDesigner)),
		LicenseOption("RSS.RunTimeDesigner")	
	]
	public partial class ReportDesigner : 
		System.Windows.Forms.UserControl, 
		IReportDesignerService,
		IServiceProvider,
        IMeasureUnitService,
        ILocalize
	{
		internal HotKeyManager hotKeyManager;
		private ArrangeService arrangeService;
		private PropertyAssignerService assignerService;
		private DialogService dialogService;
		private System.ComponentModel.IContainer components;
		private Brush _backgroundBrush;		
		/// <summary>
		/// Product name constant, kept as a literal in the control.
		/// </summary>
		private const string productName = "Report Sharp-Shooter";

        private System.Windows.Forms.Panel panel2;
		private SysaVel.Reporting.View.PaintBox paintBox;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.HScrollBar hScrollBar;
		private System.Windows.Forms.Panel panel4;
		private LocalizationProvider lp;
		private System.Windows.Forms.ContextMenuStrip zoomContextMenuStrip;
		private System.Windows.Forms.ToolTip toolTip;
		private DesignerPageTabBase designerPageTab;

		/// <summary>
		/// Hidden from the property grid and from IntelliSense, so it can only be set from code in
		/// the same assembly.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		internal DesignerPageTabBase DesignerPageTab
		{
			get
			{
				return designerPageTab;
			}
			set
			{
				// Layout is suspended so the removal, the docking and the adding of the tab happen
				// in one layout pass when ResumeLayout runs.
				SuspendLayout();
				// The old tab is detached first, so it stops raising IndexChanged and OrderChanged
				// into this control and is no longer a child of panel3. Assigning null only does
				// this step.
				if (designerPageTab != null)
				{
					designerPageTab.IndexChanged -= new EventHandler(designerPageTab_IndexChanged);
					designerPageTab.OrderChanged -= new PageOrderEventHandler(designerPageTab_OrderChanged);
					panel3.Controls.Remove(designerPageTab);
				}
				designerPageTab = value;
				if (designerPageTab != null)
				{
					designerPageTab.IndexChanged += new EventHandler(designerPageTab_IndexChanged);
					designerPageTab.OrderChanged += new PageOrderEventHandler(designerPageTab_OrderChanged);
					// The new tab shares the page-tab context menu and is docked to the left edge
					// of panel3.
					designerPageTab.ContextMenuStrip = pageTabContextMenuStrip;		
					designerPageTab.Dock = System.Windows.Forms.DockStyle.Left;
					designerPageTab.Name = "designerPageTab";
					designerPageTab.TabIndex = 3;
					// Every assigned tab is reset to a single tab labelled page1, whatever tabs it
					// showed before.
					designerPageTab.Tabs = new string[]{"page1"};
					panel3.Controls.Add(designerPageTab);
				}
				ResumeLayout();
			}
		}

		/// <summary>
		/// Plain storage: the setter keeps the given reference with no checks.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		internal Brush BackgroundBrush
		{
			get
			{
				return _backgroundBrush;
			}
			set
			{
				_backgroundBrush = value;
			}
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only elements of actions that implement IDisposable are disposed. Other elements
				// are left alone.
				foreach(var control in actions)
                {
				    if (control is IDisposable)
				        ((IDisposable) control).Dispose();
                }

			    // Null values in the map are skipped. Each non-null ReportAction is cast to
			    // IDisposable and disposed.
			    foreach (var pair in actionByItem)
			    {
			        if (pair.Value != null)
			        {
			            ((IDisposable)pair.Value).Dispose();
			        }
			    }

			    // Detaches from the Language change event, so later language switches no longer
			    // call into this disposed control.
			    Language.CurrentLangugeChanged -= Language_CurrentLangugeChanged;

				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base control is disposed for both values of disposing, after the managed cleanup
			// above.
			base.Dispose( disposing );
		}

		private System.Windows.Forms.MenuItem panPopUpMenuItem;
		private System.Windows.Forms.Splitter pageTabSplitter;
	    private SysaVel.Reporting.Windows.Forms.VRuler vRuler;
		private SysaVel.Reporting.Windows.Forms.HRuler hRuler;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ContextMenuStrip metricUnitContextMenuStrip;
		private System.Windows.Forms.ContextMenuStrip mouseModeContextMenuStrip;
		private ToolStripMenuItem cutObjectToolStripMenuItem;
		private ToolStripMenuItem copyObjectToolStripMenuItem;
		private ToolStripMenuItem pasteObjectToolStripMenuItem;
		private ToolStripMenuItem deleteObjectToolStripMenuItem;
		private ToolStripMenuItem selectToolStripMenuItem;
		private ToolStripMenuItem panToolStripMenuItem;
		private ToolStripMenuItem zoomInToolStripMenuItem;
		private ToolStripMenuItem zoomOutToolStripMenuItem;
		private ToolStripMenuItem dynamicZoomToolStripMenuItem;
		private ToolStripMenuItem windowZoomToolStripMenuItem;
		private ContextMenuStrip pageTabContextMenuStrip;
		private ToolStripMenuItem copyCurrentPageToolStripMenuItem;
		private ToolStripMenuItem deletePageToolStripMenuItem;
		private ToolStripMenuItem addPageToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog openFileDialog;

		private Document document;
		private ViewController viewController;
		private IDataSourceManager dataSourceManager;
		private IResolveSubReport subReportsResolver;
		private IResolveDataSource dataSourceResolver;

	    /// <summary>
	    /// Through the using alias, Action here is the designer's
	    /// SysaVel.Reporting.Windows.Forms.Action and not System.Action.
	    /// </summary>
	    private Action aboutAction;
	    private Action copyPageAction;
	    private Action selectModeAction;
	    private Action panModeAction;
	    private Action zoomInModeAction;
	    private Action zoomOutModeAction;
	    private Action windowZoomModeAction;
	    private Action dynamicZoomModeAction;
	    private Action showRulersAction;
	    private Action showAlignFormAction;
	    private AlignForm alignForm;
	    private Action selectLanguage;
	    private Action showObjectBoundsAction;
	    private Action pageWidthAction;
	    private Action wholePageAction;
	    private Action actualSizeAction;
	    private Action previewAction;
	    private Action testScriptAction;
	    private Action customZoomAction;
	    private Action documentPropertiesAction;
	    private Action pagePropertiesAction;
	    private Action newDocumentAction;
	    private Action openAction;
	    private Action saveAction;
	    private Action saveAsAction;
	    private Action undoAction;
	    private Action redoAction;
	    private Action addPageAction;
	    private Action deletePageAction;
	    private Action deleteObjectsAction;
	    private Action cutObjectsAction;
	    private Action copyObjectsAction;
	    private Action pasteObjectsAction;
	    private Action sendToBackAction;
	    private Action bringToFrontAction;
	    private Action moveBackAction;
	    private Action moveForwardAction;
	    private Action showGridAction;
	    private Action snapToGridAction;
	    private Action layoutBandsAction;
		private Action dataSourcesAction;

		#region General Variables
		private CompositeCommand propsUpdate;
		private bool newFile;
		private bool saveRequired;
		#endregion
		internal ReportSlot reportSlot;
		#region Command model
		private CompositeCommand compositeCommnad;
		private int inCommand;
		#endregion
		#region report objects
		/// <summary>
		/// Fully qualified because both SysaVel.Reporting.DOM and System.Windows.Forms are
		/// imported, so a bare TextBox would be ambiguous.
		/// </summary>
		private SysaVel.Reporting.DOM.TextBox dragTextBox;
		#endregion

		#region Report Document and Components Methods
    	/// <summary>
    	/// Starts false, so the control begins in design mode rather than preview.
    	/// </summary>
    	private bool isPreview=false;
		#endregion
		#region local variables
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button showHideRulerButton;
		private ResetService resetService;
		private FontSizeChangeService fontSizeChangeService;
		private FontService fontStyleService;
		private TextAlignService textAlignService;
		private InsertElementsService insertElementsService;

		#endregion
		#region Code generation properties

		[Editor(typeof(AboutEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string About
		{
			get
			{
				return AboutForm.Copyright;
			}
		}
		#endregion
		
		/// <summary>
		/// Maps a string key to its ReportAction. Values may be null, and Dispose skips those.
		/// </summary>
		private Dictionary<string, ReportAction> actionByItem = new Dictionary<string, ReportAction>();

		ActionSwitcherSelectionListener listener;
		ContextMenuManager contextMenuManager;

        /// <summary>
        /// Because only System.Windows.Forms supplies a Timer among the imports, this is the
        /// Windows Forms timer, and its Tick event runs on the UI thread.
        /// </summary>
        private Timer timer;
        private bool shouldReturnToSelectMode;
        private bool controlIsPressed;
        #region Drawing Code Helpers
        private System.CodeDom.Compiler.CompilerResults compilerResults;

        #endregion

        private bool _increaseSectionsHeightDuringLayout;
        private bool autoLayoutBands;
	}
}
