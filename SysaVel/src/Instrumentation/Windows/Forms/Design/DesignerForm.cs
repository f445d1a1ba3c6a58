using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Export.Windows.Forms;
using SysaVel.Framework.Expressions;
using SysaVel.Framework.Expressions.Design;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Model.Windows.Forms;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Framework.Localization;
using Action = SysaVel.Framework.Windows.Forms.Action;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
    /// <summary>
    /// Represents a designer form.
    /// </summary>
    [ExcludeDocumentation]
    public partial class DesignerForm : Form, IExpressionDataService, IServiceProvider
    {
        #region Constructors
              
        private ToolStripMenuItem[] recentToolStripMenuItems;
        private LocalizationProvider lp;

        #region Hide_Show
        private ToolStripContainer toolStripContainer1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem blankToolStripMenuItem;
        private ToolStripMenuItem wizardToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem openAndMergeToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem duplicateElementToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem showRulersToolStripMenuItem;
        private ToolStripMenuItem showGridToolStripMenuItem;
        private ToolStripMenuItem snapeGridToolStripMenuItem;
        private ToolStripMenuItem toolToolStripMenuItem;
        private ToolStripMenuItem insertToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem selectToolStripMenuItem;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem panToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem regionZoomToolStripMenuItem;
        private ToolStripMenuItem dinamicZoomToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton newToolStripButton;
        private ToolStripButton wizardToolStripButton;
        private ToolStripButton OpenToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton cutToolStripButton;
        private ToolStripButton copyToolStripButton;
        private ToolStripButton pasteToolStripButton;
        private ToolStripButton deletToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton undoToolStripButton;
        private ToolStripButton redoToolStripButton;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton selectToolStripButton1;
        private ToolStripButton testToolStripButton;
        private ToolStripButton panToolStripButton;
        private ToolStripButton dinamicZoomToolStripButton;
        private ToolStripButton zoomOutToolStripButton;
        private ToolStripButton regionZoomToolStripButton;
        private ToolStripButton zoomInToolStripButton;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButton19;
        private ToolStripButton toolStripButton20;
        private ToolStripButton toolStripButton21;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton moveForwardToolStripButton;
        private ToolStripButton moveBackToolStripButton;
        private ToolStripButton sendForwardToolStripButton;
        private ToolStripButton sendBackToolStripButton;
        private ToolStripButton checkScripttoolStripButton;
        private ToolStripButton toolStripButton8;
        private ToolStrip elementToolStrip;
        private ToolStrip elementToolStrip2;
        private SplitContainer splitContainer1;
        private ToolStrip toolStrip2;
        private ToolStripComboBox fontNameToolStripComboBox;
        private ToolStripComboBox fontSizeToolStripComboBox;
        private ToolStripSplitButton fillToolStripSplitButton;
        private ToolStripSplitButton strokeToolStripSplitButton;
        private ToolStripTextBox nameToolStripTextBox;
        private ToolStripButton activeToolStripButton;
        private ToolStripButton visibleToolStripButton;
        private ToolStripButton smoothToolStripButton;
        private ToolStripComboBox styleNameToolStripComboBox;
        private ToolStripLabel styleToolStripLabel;
        private ToolStripLabel fontToolStripLabel;
        private ToolStripLabel nameToolStripLabel;
        private ToolStripMenuItem openWithWizardAndMergeToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripSeparator recentFilesToolStripSeparator;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStripComboBox zoomFactorToolStripComboBox;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem smallIconsToolStripMenuItem;
        private ToolStripMenuItem mediumIconsToolStripMenuItem;
        private ToolStripMenuItem largeIconsToolStripMenuItem;
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private ActionList actionList1;
        private Action newBlankAction;
        private Action newWizardAction;
        private Action openAction;
        private Action openRecentAction;
        private Action saveAction;
        private Action saveAsAction;
        private Action exportAction;
        private Action duplicateAction;
        private Action undoAction;
        private Action redoAction;
        private Action cutAction;
        private Action copyAction;
        private Action pasteAction;
        private Action deleteAction;
        private Action showRulersAction;
        private Action showGridAction;
        private Action selectAction;
        private Action testAction;
        private Action panAction;
        private Action zoomInAction;
        private Action zoomOutAction;
        private Action dynamicZoomAction;
        private Action aboutAction;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private SaveFileDialog saveAsImageFileDialog;
        private Button cancelButton;
        private Button okButton;
        private DesignerPropertyGrid propertyGrid1;
        private Action regionZoomAction;
        private Action snapToGridAction;
        private Action moveForwardAction;
        private Action moveBackAction;
        private Action sendForwardAction;
        private Action sendBackAction;
#if REPEATED_MEMBERS // repeats members of DesignerForm.ToolbarAndLayout.cs and DesignerForm.PropertiesAndHelpers.cs
        private TreeViewControl treeView1;
#endif
        private ViewFrame viewFrame1;
        private Action actualSizeAction;
        private Action openAndMergeAction;
        private Action openWithWizardAndMergeAction;
#if REPEATED_MEMBERS // repeats members of DesignerForm.ToolbarAndLayout.cs and DesignerForm.PropertiesAndHelpers.cs
        private Instrument instrument;
#endif
        private ListBox errorListBox;
        private Action checkScriptAction;
        private InstrumentationDesignerService designerService;
        private Panel errorListPanel;
        private Splitter splitter1;
        private Panel panel5;
        private Panel panel4;
        private Splitter splitter5;
        private Panel panel6;
        private Panel panel7;
        private Splitter splitter6;
#if REPEATED_MEMBERS // repeats members of DesignerForm.ToolbarAndLayout.cs and DesignerForm.PropertiesAndHelpers.cs
        private DesignerPropertyGrid expressionsPropertyGrid;
        private ExportDialog exportDialog;
#endif
        #endregion

        public DesignerForm()
        {
            InitializeComponent();

            // The form is its own IExpressionDataService; this must be set before Init runs, since
            // anything built from designerService in Init may ask for expression data.
            designerService.ExpressionData = this;

            // The grids need the designer service before Init, so that later selection changes
            // reach a grid that is already wired up.
            propertyGrid1.DesignerService = designerService;
            propertyGrid1.PropertyGrid.PropertySort = PropertySort.Alphabetical;

            // The designer grid's default tab is removed and replaced by UndoPropertyTab, so
            // property edits made here go through that tab; the default tab's type must be read
            // before any tabs are added.
            propertyGrid1.PropertyGrid.PropertyTabs.RemoveTabType(propertyGrid1.PropertyGrid.SelectedTab.GetType());
            propertyGrid1.PropertyGrid.PropertyTabs.AddTabType(typeof(UndoPropertyTab), PropertyTabScope.Static);
            propertyGrid1.PropertyGrid.CommandsVisibleIfAvailable = true;

            expressionsPropertyGrid.DesignerService = designerService;
            expressionsPropertyGrid.PropertyGrid.HelpVisible = false;
            expressionsPropertyGrid.PropertyGrid.ToolbarVisible = false;
            expressionsPropertyGrid.PropertyGrid.PropertySort = PropertySort.Alphabetical;

            // Same swap for the expressions grid: its default tab gives way to
            // ExpressionPropertyTab, so this grid shows only what that tab exposes.
            expressionsPropertyGrid.PropertyGrid.PropertyTabs.RemoveTabType(expressionsPropertyGrid.PropertyGrid.SelectedTab.GetType());
            expressionsPropertyGrid.PropertyGrid.PropertyTabs.AddTabType(typeof(ExpressionPropertyTab), PropertyTabScope.Static);
            

            // Init runs only after both grids are configured, because it may select objects that
            // are shown in them at once.
            Init();
            
            InitRecentFiles();          

            // The handler is added last, after the form is built, so a language change never
            // reaches half-built controls. Dispose removes it, since the static event would
            // otherwise keep this form alive.
            Language.CurrentLangugeChanged += new EventHandler(Language_CurrentLangugeChanged);
        }        

        #endregion

        #region IServiceProvider Members

        /// <summary>
        /// Services come from the designer service first and fall back to the form's own container
        /// only when it returns null, so designer services take precedence over site services with
        /// the same type.
        /// </summary>
        protected override object GetService(Type service)
        {
            object result = ((IServiceProvider)designerService).GetService(service);

            if (result != null)
            {
                return result;
            }

            return base.GetService(service);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing runs whether or not disposing is true, because a static event keeps a
            // reference to this form until the handler is removed.
            Language.CurrentLangugeChanged -= new EventHandler(Language_CurrentLangugeChanged);

            // The selection service is fetched again rather than cached; if the designer service
            // no longer provides it, the lookup returns null and the unsubscribe is skipped.
            ISelectionService selectionService = (ISelectionService)((IServiceProvider)designerService).GetService(typeof(ISelectionService));

            if (selectionService != null)
            {
                selectionService.SelectionChanged -= new EventHandler(Selection_SelectionChanged);
            }

            // Managed children are released only when disposing is true; on the finalizer path
            // they may already be finalized.
            if (disposing)
            {
                // exportDialog is disposed explicitly, apart from components, so it must stay out
                // of the components container or it would be disposed twice.
                if (exportDialog != null)
                {
                    exportDialog.Dispose();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Fields
        
        public EventHandler AboutFormShow;

#if REPEATED_MEMBERS // repeats members of DesignerForm.ToolbarAndLayout.cs and DesignerForm.PropertiesAndHelpers.cs
        /// <summary>
        /// Stays Vector.Empty until a size is given.
        /// </summary>
        private Vector widgetSize = Vector.Empty;

        public Instrument Instrument { get; set; }

        /// <summary>
        /// An empty string, not null, stands for a document that has never been saved.
        /// </summary>
        private string fileName = string.Empty;

        private CategoryTypeCollection toolBarElements = new CategoryTypeCollection();
        /// <summary>
        /// The type created by a blank new document; it is Instrument unless changed.
        /// </summary>
        private Type newElementType = typeof(Instrument);

        /// <summary>
        /// Relative key for stored settings such as the recent-file list.
        /// </summary>
        private string registryPath = @"Instrumentation ModelKit\Settings";
        /// <summary>
        /// Stored without the leading dot and must match the pattern in dialogFilter.
        /// </summary>
        private string defaultExtention = "imk";
        private string defaultInstrumentName = "Instrument";
        /// <summary>
        /// Uses the standard file dialog filter format of description and pattern pairs separated
        /// by '|'.
        /// </summary>
        private string dialogFilter = "Instrumentation ModelKit (*.imk)|*.imk| All files (*.*)|*.*";
        private string caption = "Instrumentation ModelKit";

        private Type wizardType = typeof(WizardForm);       
#endif
        
        /// <summary>
        /// Static delegates are shared by every DesignerForm in the process, so a value set by one
        /// instance is seen by all of them.
        /// </summary>
        static GetNewValueMethod getNumberValueMethod;

        static GetNewValueMethod setIncorrectCastMethod;

        static PaintEventHandler paintHandler;

        static GetNewValueMethod getDoubleValueMethod;
        
        #endregion 

        #region Variables

        Parser parser = new Parser();

#if REPEATED_MEMBERS // repeats members of DesignerForm.ToolbarAndLayout.cs and DesignerForm.PropertiesAndHelpers.cs
        IDataContext dataContext;

        ToolButtonsDisplayMode toolButtonsDisplayMode;
#endif
        #endregion

    }
}
