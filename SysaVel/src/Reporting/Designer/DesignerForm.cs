/*
 * Declares the fields of the report designer window and its disposal logic; the window is a Form
 * that also implements IDesignerTool and ILocalize. The fields hold the window's building blocks:
 * tool strip panels and split containers for layout, a main menu, several tool strips and a status
 * strip, and a tab control whose pages carry a property grid, a data-source tree and a document
 * tree. They also hold the design surface and an error list. Dispose first detaches two event
 * handlers from the object-name text box, then releases the component container, then hands over
 * to the base Form. The detaching step runs on every call, whether disposing is true or false, and
 * its exceptions are caught so they do not stop the later steps.
 */
namespace SysaVel.Reporting.Designer
{
    using SysaVel.Reporting;
    using SysaVel.Reporting.QWhale;
    using SysaVel.Reporting.QWhale.Common;
    using SysaVel.Framework.Drawing;
    using SysaVel.Framework.Localization;
    using SysaVel.Reporting.QWhale.Editor;
    using static ReportDesigner;
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Media;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class DesignerForm : Form, IDesignerTool, ILocalize
    {
        /// <summary>
        /// This container is owned by the form and disposed in Dispose(bool). Any component added
        /// to it is released with the form.
        /// </summary>
        //private IContainer components;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStrip propertiesEditToolStrip;
        private ToolStrip viewToolStrip;
        private ToolStrip fileEditToolStrip;
        private MenuStrip mainMenuStrip;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private SplitContainer verticalSplitContainer;
        private ToolStripContainer toolStripContainer;
        private SplitContainer horizontalSplitContainer;
        private TabControl toolWindowTabControl;
        private TabPage propertiesTabPage;
        private DesignerPropertyGrid objectsPropertyGrid;
        private TabPage dataSourceTabPage;
        private DesignerDataSourcesTree designerDataSourcesTree1;
        private TabPage documentTreeTabPage;
        private DesignerDocumentTree designerDocumentTree1;
        private ToolStrip paleteToolStrip;
        /// <summary>
        /// The design surface is typed as UnlicensedReportDesigner; the static using of
        /// ReportDesigner at the top of the namespace lets that type's static members be named
        /// without qualification anywhere in this class.
        /// </summary>
        private UnlicensedReportDesigner reportDesigner;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem selectLanguageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exitDesignerToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem insertToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem reportToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem cutObjectsToolStripMenuItem;
        private ToolStripMenuItem copyObjectsToolStripMenuItem;
        private ToolStripMenuItem pasteObjectsToolStripMenuItem;
        private ToolStripMenuItem deleteObjectsToolStripMenuItem;
        private ToolStripMenuItem selectToolStripMenuItem;
        private ToolStripMenuItem panToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem fitToPageWidthToolStripMenuItem;
        private ToolStripMenuItem fitWholePageToolStripMenuItem;
        private ToolStripMenuItem actualSizeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem zoomToRectangleToolStripMenuItem;
        private ToolStripMenuItem dynamicZoomToolStripMenuItem;
        private ToolStripMenuItem customZoomToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem showGridToolStripMenuItem;
        private ToolStripMenuItem snapToGridToolStripMenuItem;
        private ToolStripMenuItem showObjectsBoundsToolStripMenuItem;
        private ToolStripMenuItem layoutBandsToolStripMenuItem;
        private ToolStripMenuItem showRulersToolStripMenuItem;
        private ToolStripMenuItem documentPropertiesToolStripMenuItem;
        private ToolStripMenuItem pagePropertiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem addPageToolStripMenuItem;
        private ToolStripMenuItem deletePageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem checkScriptToolStripMenuItem;
        private ToolStripMenuItem previewReportToolStripMenuItem;
        private ToolStripMenuItem errorListToolStripMenuItem;
        private ToolStripMenuItem toolWindowToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripButton newToolStripButton;
        private ToolStripButton openToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton cutObjectsToolStripButton;
        private ToolStripButton copyObjectsToolStripButton;
        private ToolStripButton pasteObjectsToolStripButton;
        private ToolStripButton deleteObjectsToolStripButton;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton undoToolStripButton;
        private ToolStripButton redoToolStripButton;
        private ToolStripButton selectToolToolStripButton;
        private ToolStripButton panToolToolStripButton;
        private ToolStripButton dynamicZoomToolStripButton;
        private ToolStripButton zoomInToolStripButton;
        private ToolStripButton zoomOutToolStripButton;
        private ToolStripButton regionZoomToolStripButton;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton fitToPageWidthToolStripButton;
        private ToolStripButton fitWholePageToolStripButton;
        private ToolStripButton actualSizeToolStripButton;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton showGridToolStripButton;
        private ToolStripButton snapToGridToolStripButton;
        private ToolStripButton showObjectBoundsToolStripButton;
        private ToolStripButton layoutBandsToolStripButton;
        private ToolStripButton showRulersToolStripButton;
        private ToolStripButton alignObjectsToolStripButton;
        private ToolStripButton moveToForwardToolStripButton;
        private ToolStripButton moveToBackToolStripButton;
        private ToolStripButton bringToFrontToolStripButton;
        private ToolStripButton sendToBackToolStripButton;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton addPageToolStripButton;
        private ToolStripButton deletePageToolStripButton;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton pagePropertiesToolStripButton;
        private ToolStripButton documentPropertiesToolStripButton;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton checkScriptToolStripButton;
        private ToolStripButton previewReportToolStripButton;
        /// <summary>
        /// Dispose does not touch this LocalizationProvider field itself; only the component
        /// container and the base Form are released there.
        /// </summary>
        private LocalizationProvider lp;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem arrangeToolStripMenuItem;
        private ToolStripMenuItem moveToForwardToolStripMenuItem;
        private ToolStripMenuItem moveToBackToolStripMenuItem;
        private ToolStripMenuItem bringToFrontToolStripMenuItem;
        private ToolStripMenuItem sendToBackToolStripMenuItem;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel textToolStripStatusLabel;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStrip reportToolStrip;
        private ToolStripComboBox fontNameToolStripComboBox;
        private ToolStripComboBox styleNameToolStripComboBox;
        private ToolStripComboBox fontSizeToolStripComboBox;
        private ToolStripButton fontBoldToolStripButton;
        private ToolStripButton fontItalicToolStripButton;
        private ToolStripButton fontUnderlineToolStripButton;
        private ToolStripButton resetSettingsToolStripButton;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton documentStylesToolStripButton;
        private ToolStripSplitButton textFillToolStripSplitButton;
        private ToolStripSplitButton backFillToolStripSplitButton;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton verticalTopAlignToolStripButton;
        private ToolStripButton verticalMidleAlignToolStripButton;
        private ToolStripButton verticalBottomAlignToolStripButton;
        private ToolStripButton horizontalLeftAlignToolStripButton;
        private ToolStripButton horizontalCenterAlignToolStripButton;
        private ToolStripButton horizontalRightAlignToolStripButton;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripDropDownButton marginsToolStripDropDownButton;
        private ToolStripDropDownButton textFormatToolStripDropDownButton;
        private ToolStripDropDownButton borderToolStripDropDownButton;
        private ToolStrip expressionsToolStrip;
        /// <summary>
        /// The object-name box is the only control whose event handlers Dispose detaches
        /// explicitly, namely KeyDown and Leave.
        /// </summary>
        private ToolStripTextBox nameToolStripTextBox;
        private ToolStripComboBox bindingsToolStripComboBox;
        /// <summary>
        /// Although named like a tool strip text box, this field is declared as a SyntaxEdit editor
        /// control, so only SyntaxEdit members are available on it, not those of ToolStripTextBox.
        /// </summary>
        private SyntaxEdit bindingScriptToolStripTextBox;
        private ToolStripButton showScriptEditorToolStripButton;
        private ToolStripDropDownButton pageNumberStatusToolStripDropDownButton;
        private ToolStripDropDownButton unitStatusToolStripDropDownButton;
        private ToolStripLabel nameObjectToolStripLabel;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripLabel expressionsToolStripLabel;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripLabel scriptToolStripLabel;
        private ToolStripComboBox zoomFactorToolStripComboBox;
        private ToolStripStatusLabel zoomStatusToolStripStatusLabel;
        private ToolStrip obsoleteToolStrip;
        private DesignerErrorList designerErrorList;
        private ToolStripButton dataSourcesToolStripButton;
        private ToolStripSeparator toolStripSeparator27;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem smallIconsToolStripMenuItem;
        private ToolStripMenuItem mediumIconsToolStripMenuItem;
        private ToolStripMenuItem largeIconsToolStripMenuItem;
        /// <summary>
        /// Until assigned, this enum field holds the enum's zero value, as C# fields start at their
        /// default.
        /// </summary>
        private ToolButtonsDisplayMode toolButtonsDisplayMode;
        /// <summary>
        /// Defaults to false until assigned, as every bool field does.
        /// </summary>
        private bool showErrorList;

        /// <summary>
        /// Overrides Form.Dispose(bool) in the standard pattern: true means the call comes from an
        /// explicit Dispose and managed objects may be released, false means it comes from
        /// finalization, where only unmanaged cleanup belongs. The steps run in a fixed order:
        /// unhook, release the container, then call the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // A failure while unhooking is swallowed by the empty catch, so disposal still reaches
            // the container and the base class. One example is a NullReferenceException when
            // nameToolStripTextBox was never assigned.
            try
            {
                // Removing with a freshly created delegate works because delegates compare equal
                // when they wrap the same method on the same instance. So this matches any KeyDown
                // handler bound to nameToolStripTextBox_KeyDown on this form; if none is attached,
                // the removal does nothing.
                this.nameToolStripTextBox.KeyDown -= new KeyEventHandler(this.nameToolStripTextBox_KeyDown);
                // Leave is detached the same way, but both removals share one try block, so if the
                // KeyDown removal throws, this line is skipped.
                this.nameToolStripTextBox.Leave -= new EventHandler(this.nameToolStripTextBox_Leave);
            }
            catch
            {
            }
            // The container is released only on the disposing path and only when it exists. On the
            // finalizer path (disposing false) managed objects are left alone, because they may
            // already have been finalized.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Called last and on both paths, so Form can release its window handle, and its child
            // controls when disposing, after this form's own cleanup has run.
            base.Dispose(disposing);
        }
    }
}
