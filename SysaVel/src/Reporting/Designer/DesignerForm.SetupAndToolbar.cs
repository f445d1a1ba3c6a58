/*
 * Builds the report designer window and keeps its menus, toolbars and tool window in step with the
 * ReportDesigner it hosts. Construction runs InitializeComponent, then adds the single-line script
 * editor to the expressions strip, then Initialize, which registers the form as a designer tool
 * and binds designer actions to menu items and buttons. The designer then calls UpdateTool with
 * DesignerToolArgs flags, and these flags decide which views are refreshed. Edits made in the font
 * and style combo boxes are written to the selection through SetSelectionPropertyValue. Each edit
 * passes a delegate that builds the new property value from the old one.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Reflection;

using SysaVel;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Utilities;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Framework.Windows.Forms.DesignSession;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.QWhale.Common;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.DOM.Design;
using SysaVel.Framework.Model.CommandsModel;

namespace SysaVel.Reporting.Designer
{
    public partial class DesignerForm : System.Windows.Forms.Form, IDesignerTool, ILocalize
    {		
        public DesignerForm()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it reads the style combo's font and
            // inserts into the expressions strip that InitializeComponent creates.
            InitializeToolStripEditor();
            Initialize();
            // Only the public constructor makes this call; the private constructor below skips it.
            reportDesigner.DoValidateLicense();
        }

        private void InitializeToolStripEditor()
        {
            // With no gutter, single-line mode, a fixed border and no scroll bars, the editor
            // looks like a plain toolbar text box sized 250 by 22.
            this.bindingScriptToolStripTextBox.Gutter.Width = 0;
            this.bindingScriptToolStripTextBox.SingleLineMode = true;
            this.bindingScriptToolStripTextBox.BorderStyle = EditBorderStyle.FixedSingle;
            this.bindingScriptToolStripTextBox.Scrolling.ScrollBars = RichTextBoxScrollBars.None;
            this.bindingScriptToolStripTextBox.Font = this.styleNameToolStripComboBox.Font;
            this.bindingScriptToolStripTextBox.Size = new System.Drawing.Size( 250, 22 );
            // A ToolStrip can only hold ToolStripItems, so the editor control is wrapped in a
            // ToolStripControlHost before it is inserted.
            ToolStripControlHost tc = new ToolStripControlHost( this.bindingScriptToolStripTextBox );

            this.expressionsToolStrip.SuspendLayout();
            // Inserting at Count - 1 places the editor just before the strip's last item. The
            // strip must already hold at least one item, or the index is -1 and the insert fails.
            this.expressionsToolStrip.Items.Insert( this.expressionsToolStrip.Items.Count - 1, tc );
            this.expressionsToolStrip.ResumeLayout();
        }

        /// <summary>
        /// The Type argument is never read; it only gives this constructor a signature distinct
        /// from the public one.
        /// </summary>
        private DesignerForm( System.Type t )
        {
            InitializeComponent();
            InitializeToolStripEditor();
            Initialize();
        }

        internal static DesignerForm CreateUnlicenseDesignerForm()
        {
            // Returns a form built through the private constructor, so DoValidateLicense is not
            // called.
            return new DesignerForm( typeof( DesignerForm ) );
        }

        /// <summary>
        /// Gets the size of standart toolstrip buttons. By default - ToolButtonsDisplayMode.Small.
        /// </summary>
        [DefaultValue(ToolButtonsDisplayMode.Small)]
        public ToolButtonsDisplayMode ToolButtonsDisplayMode
        {
            get
            {
                return toolButtonsDisplayMode;
            }
            set
            {
                // The Insert menu and palettes are rebuilt only on a real change, because the
                // palette button images depend on this mode.
                if (toolButtonsDisplayMode != value)
                {
                    toolButtonsDisplayMode = value;
                    PrepareInsertMenuAndTool();
                }
            }
        }

        /// <summary>
        /// Gets the caption of this form.
        /// </summary>
        private string FormCaption
        {
            get
            {				
                // Returns the localized caption for the current language and falls back to the
                // built-in English text when no translation is found.
                return Language.CurrentLanguage.GetString( "Reporting.Designer.DesignerForm", "ReportSharpShooterDesigner", "Report Sharp-Shooter Designer");				
            }
        }

        /// <summary>
        /// Gets or sets value indicating wheter to the error list is shown or not.
        /// </summary>
        public bool ShowErrorList
        {
            get
            {
                return showErrorList;
            }
            set
            {
                // The guard keeps the split panel, the list and the menu check mark from being
                // reset when the value does not change.
                if( showErrorList != value )
                {
                    showErrorList = value;					
                    // Collapsing Panel2 of the horizontal splitter is what hides the error area;
                    // the list's own Visible flag is kept in step with it.
                    horizontalSplitContainer.Panel2Collapsed = !value;
                    designerErrorList.Visible = value;					
                    this.errorListToolStripMenuItem.Checked = value;
                }
            }
        }

        public bool ShowToolWindow
        {
            get
            {
                // The getter reads the tab control's visibility, while the setter collapses or
                // shows the vertical splitter's second panel and sets the menu check mark.
                return toolWindowTabControl.Visible;
            }
            set
            {
                verticalSplitContainer.Panel2Collapsed = !value;				
                toolWindowToolStripMenuItem.Checked = value;
            }
        }

        #region IDesignerTool Members

        public ReportDesigner Designer
        {
            get
            {
                return reportDesigner;
            }			
        }

        /// <summary>
        /// Determines if the warning must be shown whenever the control from Obsolete palette is added to the report.
        /// </summary>
        public static bool IgnoreObsoleteWarning
        {
            get
            {
                return ignoreObsoleteWarning;
            }
            set
            {
                ignoreObsoleteWarning = value;
            }
        }

        public void UpdateTool( DesignerToolArgs arg )
        {
            this.SetDesignerCaption();
            // Each flag in the args triggers its own refresh, in this order: session init, error
            // list, document properties, selection, combined selection-or-document tool items,
            // then zoom and status. Several flags can be set at once.
            if( arg.Init )
                DesignSessionInit();
            if( arg.UpdateErrorList )
                UpdateErroList();
            // Document property changes refresh the style list and the expression lexer only while
            // the document object itself is the selected object.
            if( arg.DocumentChanged && (Designer.Document != null) && (Designer.Selection.SelectedObject == Designer.Document) )
                DocumentPropertiesChanged();
            if( arg.SelectionChange )
                SelectionChanged();
            // Tool items are refreshed when either the selection or the document changes, because
            // both affect the values shown for the current selection.
            if( arg.SelectionChange || arg.DocumentChanged )
                SelectionOrDocumentChanged();
            if( arg.UpdateView )
                UpdateView();
        }

        void IDesignerTool.SetStatusText( string text )
        {
            textToolStripStatusLabel.Text = text;
        }

        #endregion

        private void InstallToToolStrip()
        {
            // The toolbars are placed by hand in three rows below the menu. For example, with a
            // 24-pixel menu, a 200-pixel file strip, a 150-pixel view strip and 25-pixel strip
            // heights, view goes to (200,24), report to (350,24), properties to (0,49) and
            // expressions to (0,74).
            mainMenuStrip.Dock = DockStyle.Top;
            int y = mainMenuStrip.Size.Height;
            int x = fileEditToolStrip.Size.Width;
            fileEditToolStrip.Location = new Point( 0, y );
            viewToolStrip.Location = new Point( x, y );
            // The report strip follows the view strip on the first row, so x adds up the widths of
            // the strips before it.
            x += viewToolStrip.Size.Width;
            reportToolStrip.Location = new Point( x, y );
            // The row height is taken from the report strip alone, so the second row starts below
            // it.
            y += reportToolStrip.Size.Height;
            propertiesEditToolStrip.Location = new Point( 0, y );
            y += propertiesEditToolStrip.Size.Height;
            expressionsToolStrip.Location = new Point( 0, y );
        }

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );

            // Saved user settings are loaded before localization and before the toolbars are
            // filled, so the views start from the restored state.
            UserSettingsManager.LoadSettings( this );			
            lp.Localize();
            InitToolItems();

            // The "Properties" item action opens the tool window and then switches it to the
            // properties tab.
            Designer.ActionByItem[ "Properties" ].Execute += new EventHandler( toolWindow_Show );
            Designer.ActionByItem[ "Properties" ].Execute += new EventHandler( DesignerForm_DocumentProperties_Execute );
        }

        protected override void OnFormClosed( FormClosedEventArgs e )
        {
            base.OnFormClosed( e );
            // Settings are saved after the base close handling, so they capture the form's final
            // state.
            UserSettingsManager.SaveSettings( this );
        }

        private void Localize( object sender, EventArgs e )
        {			
            // Called on language and localization-property changes, because the binding view shows
            // localized text.
            UpdatePropertyBindingView();
        }

        private void Initialize()
        {			
            // Registers this form as a tool so the designer sends it UpdateTool calls.
            Designer.Tools.Add( this );
            // The toolbar rows are laid out before the language handlers are attached and before
            // any action is bound.
            InstallToToolStrip();

            lp.CurrentLangugeChanged += new EventHandler( Localize );
            lp.LocalizePropertiesChanged += new EventHandler( Localize );
            
            InitActions();
            Designer.Tools.Add( this );
            if( Designer != null && Designer.Document != null )
                SetDesignerCaption();
            // The Load handler rebuilds the expression lexer for the newly loaded document.
            Designer.Load += new EventHandler( Designer_Load );
            // Called once here with null arguments to apply localization and the language menu
            // label before the form is shown.
            SelectLanguageExecute( null, null );
            // Builds the Insert menu and palettes last, because the set of control types offered
            // depends on the current document.
            PrepareInsertMenuAndTool();
        }

        private void SelectionChanged()
        {
            UpdatePropertyBindingView();
        }

        private void UpdateView()
        {
            UpdateZoomFactorView();
            UpdateStatus();
        }

        private void SelectionOrDocumentChanged()
        {
            UpdateToolItems();
        }

        private void DocumentPropertiesChanged()
        {
            // The style list is rebuilt because document properties can change the document's
            // style sheet.
            InitStyleNameView();
            if (Designer.Document != null)
            {
                // A new expression lexer is built for the current document, so the script box
                // follows that document's scripting context.
                ScriptParser sp = new ScriptParser(Designer.Document, ScriptParserType.Expression);
                bindingScriptToolStripTextBox.Lexer = sp.CreateParser();
            }
        }

        private void UpdateErroList()
        {
            // The error list is shown exactly when the designer holds compiler results and is
            // hidden otherwise.
            if( Designer.CompilerResults != null )
                ShowErrorList = true;
            else
                ShowErrorList = false;
            // Update forces a repaint at once, so the change in layout shows before control
            // returns to the designer.
            Update();
        }

        private void DesignSessionInit()
        {
            // The insert menu and both control palettes are usable only while a document is open.
            insertToolStripMenuItem.Enabled = Designer.Document != null;
            paleteToolStrip.Enabled = Designer.Document != null;
            obsoleteToolStrip.Enabled = Designer.Document != null;
            UpdateToolWindowVisible();
		}

        private void InitActions()
        {									
            // Each call ties one named designer action to its menu item and, where one exists, its
            // toolbar button, so both controls share that action.
            BindAction( "SelectMode", this.selectToolStripMenuItem, this.selectToolToolStripButton );
            BindAction( "PanMode", this.panToolStripMenuItem, this.panToolToolStripButton );
            BindAction( "ZoomInMode", this.zoomInToolStripMenuItem, zoomInToolStripButton );
            BindAction( "ZoomOutMode", this.zoomOutToolStripMenuItem, this.zoomOutToolStripButton );
            BindAction( "WindowZoomMode", this.zoomToRectangleToolStripMenuItem, this.regionZoomToolStripButton );
            BindAction( "DynamicZoomMode", this.dynamicZoomToolStripMenuItem, this.dynamicZoomToolStripButton );									
            BindAction( "NewDocument", this.newToolStripMenuItem, this.newToolStripButton );
            BindAction( "Open", this.openToolStripMenuItem, this.openToolStripButton );
            BindAction( "Save", this.saveToolStripMenuItem, this.saveToolStripButton );
            BindAction( "SaveAs", this.saveAsToolStripMenuItem );
            BindAction( "DeleteObjects", this.deleteObjectsToolStripMenuItem, this.deleteObjectsToolStripButton );
            BindAction( "AddPage", this.addPageToolStripMenuItem, this.addPageToolStripButton );
            BindAction( "DeletePage", this.deletePageToolStripMenuItem, this.deletePageToolStripButton );
            BindAction( "DocumentProperties", this.documentPropertiesToolStripMenuItem, this.documentPropertiesToolStripButton );
            BindAction( "PageProperties", this.pagePropertiesToolStripMenuItem, this.pagePropertiesToolStripButton );
            BindAction( "CutObjects", this.cutObjectsToolStripMenuItem, this.cutObjectsToolStripButton );
            BindAction( "CopyObjects", this.copyObjectsToolStripMenuItem, this.copyObjectsToolStripButton );
            BindAction( "PasteObjects", this.pasteObjectsToolStripMenuItem, this.pasteObjectsToolStripButton );
            BindAction( "CustomZoom", this.customZoomToolStripMenuItem );															
            BindAction( "Undo", this.undoToolStripMenuItem, this.undoToolStripButton );
            BindAction( "Redo", this.redoToolStripMenuItem, this.redoToolStripButton );													
            BindAction( "Preview", this.previewReportToolStripMenuItem, this.previewReportToolStripButton );
            BindAction( "CheckScript", this.checkScriptToolStripMenuItem, this.checkScriptToolStripButton );
            BindAction( "BringToFront", this.bringToFrontToolStripMenuItem, this.bringToFrontToolStripButton );
            BindAction( "MoveForward", this.moveToForwardToolStripMenuItem, this.moveToForwardToolStripButton );
            BindAction( "MoveBack", this.moveToBackToolStripMenuItem, this.moveToBackToolStripButton );
            BindAction( "SendToBack", this.sendToBackToolStripMenuItem, this.sendToBackToolStripButton );
            BindAction( "PageWidth", this.fitToPageWidthToolStripMenuItem, this.fitToPageWidthToolStripButton );
            BindAction( "WholePage", this.fitWholePageToolStripMenuItem, this.fitWholePageToolStripButton );
            BindAction( "ActualSize", this.actualSizeToolStripMenuItem, this.actualSizeToolStripButton );
            BindAction( "ShowAlignForm", this.alignObjectsToolStripButton );
            BindAction( "ShowGrid", this.showGridToolStripMenuItem, this.showGridToolStripButton );
            BindAction( "SnapToGrid", this.snapToGridToolStripMenuItem, this.snapToGridToolStripButton );
            BindAction( "ShowObjectBounds", this.showObjectsBoundsToolStripMenuItem, this.showObjectBoundsToolStripButton );
            BindAction( "LayoutBands", this.layoutBandsToolStripMenuItem, this.layoutBandsToolStripButton );
            BindAction( "SelectLanguage", this.selectLanguageToolStripMenuItem );
            BindAction( "ShowRulers", this.showRulersToolStripMenuItem, this.showRulersToolStripButton );
            BindAction( "About", this.aboutToolStripMenuItem );
			BindAction( "DataSources", this.dataSourcesToolStripButton );

            // These handlers run in addition to the bound controls: document and page properties
            // switch the tool window to the properties tab.
            Designer.Actions[ "SelectLanguage" ].Execute += new EventHandler( SelectLanguageExecute );			
            Designer.Actions[ "DocumentProperties" ].Execute += new System.EventHandler( DesignerForm_DocumentProperties_Execute );
            Designer.Actions[ "PageProperties" ].Execute += new System.EventHandler( DesignerForm_DocumentProperties_Execute );			
            // New, Save and Open also go through Designer_Load, so localization and the expression
            // lexer follow the current document.
            Designer.Actions[ "NewDocument" ].Execute += new EventHandler( Designer_Load );
            Designer.Actions[ "Save" ].Execute += new EventHandler( Designer_Load );
            Designer.Actions[ "Open" ].Execute += new EventHandler( Designer_Load );
        }

        private void BindAction( string actionName, params object[] controls )
        {
            // The params array allows one or two controls. Every control passed is bound to the
            // same action, looked up by name each time.
            foreach( object control in controls )
                Designer.Actions[ actionName ].BindControl( control );
        }

        private void UpdateToolWindowVisible()
        {
            if (Designer.Document != null)
            {
                toolWindowTabControl.Enabled = true;
                // The data source tab is offered only for template documents. For other documents
                // it is taken out of the tab control and held in the form's component container.
                if (!Designer.Document.IsTemplate)
                {
                    toolWindowTabControl.TabPages.Remove(dataSourceTabPage);
                    this.components.Add(dataSourceTabPage);
                }
                else
                {
                    // The Contains check keeps a repeated call from adding the tab twice when it
                    // is already present.
                    if (!toolWindowTabControl.TabPages.Contains(dataSourceTabPage))
                    {
                        this.components.Remove(dataSourceTabPage);
                        toolWindowTabControl.TabPages.Add(dataSourceTabPage);
                    }
                }
            }
            else
            {
                // With no document the whole tool window is disabled, but its tabs are left as
                // they are.
                toolWindowTabControl.Enabled = false;
            }
            SetDesignerCaption();
        }

        /// <summary>
        /// Prepares the Insert menu and the sub toolbars.
        /// </summary>
        private void PrepareInsertMenuAndTool()
        {
            // All three targets are cleared first, so calling this again on a mode or document
            // change does not duplicate entries.
            insertToolStripMenuItem.DropDownItems.Clear();
            paleteToolStrip.Items.Clear();
            obsoleteToolStrip.Items.Clear();

            insertToolStripMenuItem.Enabled = Designer.Document != null;

            // This submenu collects obsolete control types. It is added to the Insert menu only if
            // at least one entry lands in it.
            ToolStripMenuItem tsmi = new ToolStripMenuItem();
            tsmi.Text = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "Obsolete", "Obsolete");
            tsmi.Name = Language.CurrentLanguage.GetString("Reporting.Designer.ReportDesigner", "Obsolete", "Obsolete");

            paleteToolStrip.Enabled = Designer.Document != null;
            obsoleteToolStrip.Enabled = Designer.Document != null;
            // Each registered report control type gets a menu item and a palette button, and both
            // carry the Type in Tag for the click handlers.
            foreach (System.Type t in SysaVel.Reporting.DOM.ReportControl.ControlTypes)
            {
                // Section subclasses are skipped only when an open document is not a template.
                // With no document or with a template, every type is listed.
                if (this.Designer.Document == null || this.Designer.Document.IsTemplate || !t.IsSubclassOf(typeof(Section)))
                {
                    // Allow controls to be placed on the template...
                    // Always allow it in case there is no Document (in order to prevent exceptions from occuring)
                    string controlName = Language.CurrentLanguage.GetString("Reporting.Controls", t.Name, t.Name);
                    ToolStripMenuItem toolStripItem = new ToolStripMenuItem();
                    toolStripItem.Tag = t;
                    toolStripItem.Text = controlName;
                    toolStripItem.ToolTipText = controlName;
                    toolStripItem.ImageTransparentColor = Color.Magenta;

                    // With inherit set to true, ObsoleteAttribute is also found when a base class
                    // is marked.
                    object[] obsolete = t.GetCustomAttributes(typeof(ObsoleteAttribute), true);
                    // Obsolete types go to the Obsolete submenu and strip only while
                    // IgnoreObsoleteWarning is false. When it is true they are listed with normal
                    // controls and insert without a warning.
                    if (obsolete.Length > 0 && !IgnoreObsoleteWarning)
                    {
                        toolStripItem.Click += new EventHandler(insertObsoleteReportControl);
                        tsmi.DropDownItems.Add(toolStripItem);
                    }
                    else
                    {
                        toolStripItem.Click += new EventHandler(insertReportControl);
                        insertToolStripMenuItem.DropDownItems.Add(toolStripItem);
                    }

                    ToolStripButton toolStripButton = new ToolStripButton();
                    toolStripButton.Tag = t;
                    toolStripButton.ToolTipText = controlName;
                    toolStripButton.ImageTransparentColor = Color.Magenta;
                    toolStripButton.Padding = new Padding(0, 0, 1, 0);
                    toolStripButton.ImageScaling = ToolStripItemImageScaling.None;
                    if (obsolete.Length > 0 && !IgnoreObsoleteWarning)
                    {
                        // The obsolete button's tooltip appends the localized reason, with the
                        // attribute's message as the fallback text.
                        toolStripButton.ToolTipText += ". " + Language.CurrentLanguage.GetString("Reporting.Obsolete", t.Name, ((ObsoleteAttribute)obsolete[0]).Message);
                        toolStripButton.Click += new EventHandler(insertObsoleteReportControl);
                        obsoleteToolStrip.Items.Add(toolStripButton);
                    }
                    else
                    {						
                        toolStripButton.Click += new EventHandler(insertReportControl);
                        paleteToolStrip.Items.Add(toolStripButton);
                    }											

                    // Menu items always use small images, while palette buttons follow
                    // ToolButtonsDisplayMode.
                    toolStripItem.Image = ToolboxImageAttribute.GetImage( t, ToolButtonsDisplayMode.Small );
                    toolStripButton.Image = ToolboxImageAttribute.GetImage( t, ToolButtonsDisplayMode );
                }
            }

            if (tsmi.DropDownItems.Count > 0)
            {
                insertToolStripMenuItem.DropDownItems.Add(tsmi);
                // The obsolete strip is shown only when it has buttons, which matches the case
                // where the submenu is added.
                obsoleteToolStrip.Visible = true;
            }
            else
                this.obsoleteToolStrip.Visible = false;
            
        }

        private void InitToolItems()
        {			
            // Each combo and view is filled once here; the Update methods below only set the
            // current value and the enabled state.
            InitZoomFactorView();
            InitFontNameView();
            InitFontSizeView();
            InitStyleNameView();
            InitBorderView();
            InitTextFillView();
            InitBackFillView();			
            InitMarginsView();
            InitTextFormatView();
            InitStatusBar();

            // After filling, the views are refreshed at once, so they show the current selection
            // instead of staying empty.
            UpdateToolItems();
            UpdatePropertyBindingView();
            InitPropertyBindingView();
        }

        private void UpdateToolItems()
        {						
            // Runs on every selection or document change and refreshes every toolbar view from the
            // current selection.
            UpdateZoomFactorView();
            UpdateFontNameView();
            UpdateFontSizeView();
            UpdateStyleNameView();
            UpdateBorderView();			
            UpdateFontBoldView();
            UpdateFontItalicView();
            UpdateFontUnderlineView();
            UpdateResetSettingsView();
            UpdateTextFormatView();			
            UpdateNameView();			
            UpdateDocumentStylesView();
            UpdateAlignView();
            UpdateMarginsView();
            UpdateBindingScriptView();
        }

        private void SelectLanguageExecute( object sender, EventArgs e )
        {
            Localize( sender, e );
            // Adds a "(Language)" suffix to the menu label unless the localized text already
            // contains "Language"; the check stops the suffix from repeating on later calls.
            if( selectLanguageToolStripMenuItem.Text.IndexOf( "Language" ) == -1 )			
                selectLanguageToolStripMenuItem.Text += " (Language)";
        }

        private void insertReportControl(object sender, EventArgs e)
        {
            InsertReportControl( sender );
        }

        private void InsertReportControl( object sender )
        {
            // Only ToolStripItem senders are handled, and their Tag must hold the control Type set
            // in PrepareInsertMenuAndTool.
            ToolStripItem toolStripItem = sender as ToolStripItem;
            if( toolStripItem != null )
                this.Designer.InsertControl( (System.Type)toolStripItem.Tag );
        }

        /// <summary>
        /// Inserts the control from Obsolete designer.
        /// </summary>
        private void insertObsoleteReportControl( object sender, EventArgs e )
        {
            // The warning is shown until MessageForm.Show returns true; after that, later obsolete
            // inserts skip it for this form. The control is inserted either way.
            if (againShow)
            {
                string msg = Language.CurrentLanguage.GetString("Reporting.Designer.DesignerForm", "ElementsPaletteObsolete.", "Elements of this palette are obsolete.");
                againShow = !MessageForm.Show(msg, FormCaption);
            }
            InsertReportControl(sender);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }        

        private void NewDesignerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when CheckSaveDocument returns false.
            e.Cancel = !this.Designer.CheckSaveDocument();
        }

        private void errorListMenuItem_Click(object sender, EventArgs e)
        {
            ShowErrorList = !ShowErrorList;
        }

        private void toolWindow_Show(object sender, EventArgs e)
        {
            ShowToolWindow = true;
        }		

        private void toolWindow_Click(object sender, EventArgs e)
        {			
            ShowToolWindow = !ShowToolWindow;
        }

		private void DesignerForm_DocumentProperties_Execute(object sender, EventArgs e)
		{
			// Switches the tool window to the properties tab; it does not change the tool window's
			// visibility.
			toolWindowTabControl.SelectedTab = propertiesTabPage;
		}

        private void Designer_Load(object sender, EventArgs e)
        {
            // Localization runs again after a document loads, then the script box gets a lexer
            // built for that document. With no document, the old lexer stays.
            lp.Localize();
            if (Designer.Document != null)
            {
                ScriptParser sp = new ScriptParser(Designer.Document, ScriptParserType.Expression);
                bindingScriptToolStripTextBox.Lexer = sp.CreateParser();
            }
        }
			
		private void DeselectAll()
		{								
			// Clears the check marks on the icon-size menu, so exactly one size is checked after
			// each of the three handlers below.
			foreach( ToolStripMenuItem item in contextMenuStrip1.Items)
				item.Checked = false;
		}

        private void smallIconToolStripMenuItem_Click(object sender, EventArgs e)
        {						
            DeselectAll();			
			this.smallIconsToolStripMenuItem.Checked = true;
            // Setting this property rebuilds the palettes only when the size actually changes.
            ToolButtonsDisplayMode = ToolButtonsDisplayMode.Small;			
        }

        private void mediumIconToolStripMenuItem_Click(object sender, EventArgs e)
        {			
            DeselectAll();
			this.mediumIconsToolStripMenuItem.Checked = true;
            ToolButtonsDisplayMode = ToolButtonsDisplayMode.Medium;			
        }

        private void largeIconToolStripMenuItem_Click(object sender, EventArgs e)
        {			
            DeselectAll();			
			this.largeIconsToolStripMenuItem.Checked = true;
            ToolButtonsDisplayMode = ToolButtonsDisplayMode.Large;			
        }

        protected virtual void SetDesignerCaption()
        {			
            // Shows "Name - caption" when a document is open and just the localized caption
            // otherwise.
            this.Text = ( Designer.Document != null ? Designer.Document.Name + " - " : "" ) + FormCaption;
        }

        #region Zoom

        private void InitZoomFactorView()
        {
            // Preset scales are shown as percent strings such as "125%", the format
            // SetNewZoomFactor parses back.
            int[] defaultScales = new int[] { 25, 50, 75, 100, 125, 150, 200, 300, 500 };
            foreach (int i in defaultScales)
                zoomFactorToolStripComboBox.Items.Add(i.ToString() + "%");            
        }

        private void UpdateZoomFactorView()
        {
            zoomFactorToolStripComboBox.Enabled = (this.Designer.Document != null);
            // The scale is shown as a whole percent; a scale of 1.25 becomes "125%", and 0.5
            // becomes "50%".
            zoomFactorToolStripComboBox.Text = Math.Round(Designer.Zoom.Scale * 100).ToString("0") + "%";
        }

        private void zoomFactorToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetNewZoomFactor();
        }

        private void zoomFactorToolStripComboBox_Leave(object sender, EventArgs e)
        {
            // On leaving the combo, any text that was not applied is replaced by the designer's
            // actual zoom.
            UpdateZoomFactorView();
        }

        private void zoomFactorToolStripComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the typed value, and Handled is set so the key is not processed
            // further.
            if (e.KeyData == Keys.Enter)
            {
                this.SetNewZoomFactor();
                e.Handled = true;
            }
        }

        private void SetNewZoomFactor()
        {
            // Typed text may come with or without a trailing percent sign; one "%" is stripped
            // before parsing.
            string item = zoomFactorToolStripComboBox.Text.Trim();

            if (item.EndsWith("%"))
                item = item.Remove(item.Length - 1);

            int zoom = 0;
            // Text that is not an integer, or any value of zero or below, shows a message and
            // leaves the zoom unchanged; "abc" or "0%" are rejected this way.
            if (!int.TryParse(item, out zoom) || (zoom <= 0))
            {
                string message = Language.CurrentLanguage.GetString("Reporting.Designer.DesignerForm", "NotValidMeasurementMessage", "This measurement is not valid.");                
                MessageBox.Show(message, FormCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The percent is turned into a scale factor, so "150%" becomes a Zoom of 1.5.
            Designer.Zoom = new View.Zoom((double)zoom / 100f);
        }

        #endregion

        #region Font

        #region FontName

        private void InitFontNameView()
        {
            fontNameToolStripComboBox.Items.Clear();
			// GetName(0) gives each family's language-neutral name. Sorting keeps the list
			// alphabetical, and SetNewFontName checks names against this list.
			foreach( FontFamily f in FontFamily.Families )
				fontNameToolStripComboBox.Items.Add( f.GetName( 0 ) );
            fontNameToolStripComboBox.Sorted = true;
        }

        private void UpdateFontNameView()
        {
            // Reads the font family shared by the selection. The combo is disabled when the merged
            // value reports IsEmpty.
            ReportDesigner.MergablePropertyValue mpv = this.Designer.GetSelectionMergablePropertyValue(string.Empty, "Font", typeof(FontDescriptor), "FamilyName", typeof(string));
            fontNameToolStripComboBox.Text = mpv.Value.ToString();
            fontNameToolStripComboBox.Enabled = !mpv.IsEmpty;
        }

        private void SetNewFontName()
        {
            string name = fontNameToolStripComboBox.Text.Trim();
            // Blank input is not applied; the view is reset to the selection's current family.
            if (name.Length == 0)
            {
                UpdateFontNameView();
                return;
            }

            // A name outside the installed-font list can still be used after confirmation; Cancel
            // restores the current value.
            if (!fontNameToolStripComboBox.Items.Contains(name))
            {
                string message = Language.CurrentLanguage.GetString("Reporting.Designer.DesignerForm", "FontIsNotInstaled", "The '{0}' font is not installed in the system. Still want to use it?", name);
                if (MessageBox.Show(message, FormCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    UpdateFontNameView();
                    return;
                }
            }
            this.Designer.SetSelectionPropertyValue(  
                "Font", 
                typeof(FontDescriptor), 
                new ReportDesigner.GetNewValueMethod(
                    delegate(object oldValue, object newValue) 
                    {
                        // The delegate runs with each selected object's current font. A new
                        // FontDescriptor is built from the old one only when the family differs;
                        // otherwise the same instance is returned.
                        if (((FontDescriptor)oldValue).FamilyName != (string)newValue)
                        {
                            FontDescriptor res = new FontDescriptor((FontDescriptor)oldValue);
                            res.FamilyName = (string)newValue;
                            return res;
                        }
                        else
                            return oldValue;
                    }), 
                name 
            );
        }

        private void fontNameToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetNewFontName();
        }

        private void fontNameToolStripComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                SetNewFontName();
                e.Handled = true;
            }
        }

        private void fontNameToolStripComboBox_Leave(object sender, EventArgs e)
        {
            // Leaving the combo drops text that was not applied and shows the selection's family
            // again.
            UpdateFontNameView();
        }

        #endregion

        #region FontSize

        private void InitFontSizeView()
        {
            fontSizeToolStripComboBox.Items.Clear();
            // These preset point sizes are suggestions only; SetNewFontSize accepts any text that
            // parses as a double.
            fontSizeToolStripComboBox.Items.AddRange(new object[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 });
        }

        private void UpdateFontSizeView()
        {
            // Reads the font size shared by the selection as a double and disables the combo when
            // the merged value reports IsEmpty.
            ReportDesigner.MergablePropertyValue mpv = this.Designer.GetSelectionMergablePropertyValue(string.Empty, "Font", typeof(FontDescriptor), "Size", typeof(double));
            fontSizeToolStripComboBox.Text = mpv.Value.ToString();
            fontSizeToolStripComboBox.Enabled = !mpv.IsEmpty;
        }

        private void SetNewFontSize()
        {
            double size = 0;
            // Parsing uses the current culture. Text that does not parse shows a message and
            // restores the combo to the selection's size.
            if (!double.TryParse(fontSizeToolStripComboBox.Text, out size))
            {
                string message = Language.CurrentLanguage.GetString("Reporting.Designer.DesignerForm", "WrongNumberSpecifiedMassage", "The wrong number is specified.");
                MessageBox.Show(message, FormCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                UpdateFontSizeView();
                return;
            }

            this.Designer.SetSelectionPropertyValue(
                "Font",
                typeof(FontDescriptor),
                new ReportDesigner.GetNewValueMethod(
                    delegate(object oldValue, object newValue)
                    {
                        // A new FontDescriptor is built only for objects whose size differs from
                        // the requested one; for example, 12 on a 12-point font returns the old
                        // descriptor.
                        if (((FontDescriptor)oldValue).Size != (double)newValue)
                        {
                            FontDescriptor res = new FontDescriptor((FontDescriptor)oldValue);
                            res.Size = (double)newValue;
                            return res;
                        }
                        else
                            return oldValue;
                    }),
                size
            );
        }

        private void fontSizeToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetNewFontSize();
        }

        private void fontSizeToolStripComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                SetNewFontSize();
                e.Handled = true;
            }
        }

        private void fontSizeToolStripComboBox_Leave(object sender, EventArgs e)
        {
            // Leaving the combo replaces any size that was not applied with the selection's
            // current value.
            UpdateFontSizeView();
        }

        #endregion

        #endregion

        #region Style

        private void InitStyleNameView()
        {
            styleNameToolStripComboBox.Items.Clear();
            if (Designer.Document != null)
            {
                // The document's own style names are listed first, in style sheet order.
                foreach (Style s in Designer.Document.StyleSheet.Styles)
                    styleNameToolStripComboBox.Items.Add(s.Name);

                // Add 'parent' styles if they are accessible
                if (Designer.reportSlot != null && Designer.reportSlot.Manager != null)
                {
                    // Parent template styles are added after the document's own, skipping blank
                    // names and names that are already listed.
                    DOM.Document parent = Designer.reportSlot.Manager.GetSubReportTemplate(Designer.Document.MasterReport);
                    if (parent != null && parent.StyleSheet != null)
                        foreach (Style s in parent.StyleSheet.Styles)
                            if (s.Name.Length>0 && !styleNameToolStripComboBox.Items.Contains(s.Name))
                                styleNameToolStripComboBox.Items.Add(s.Name);
                }
                
                // "None" is always added last, and only when a document is open. With no document
                // the list stays empty.
                styleNameToolStripComboBox.Items.Add("None");
            }
        }

        private void UpdateStyleNameView()
        {
            // Reads the style name shared by the selection and disables the combo when the merged
            // value reports IsEmpty.
            ReportDesigner.MergablePropertyValue mpv = this.Designer.GetSelectionMergablePropertyValue(string.Empty, "StyleName", typeof(string));
            styleNameToolStripComboBox.Text = mpv.Value.ToString();
            styleNameToolStripComboBox.Enabled = !mpv.IsEmpty;
        }

        private void UpdateDocumentStylesView()
        {						
            this.documentStylesToolStripButton.Enabled = this.Designer.Document != null;
            
        }

        private void ShowDocumentStyles()
        {
            // The editor works on the document's style sheet, and its result is used only when the
            // dialog returns OK.
            using (StyleSheetEditorForm form = new StyleSheetEditorForm( Designer.Document.StyleSheet, this.Designer ))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The undo command is recorded before the assignment, because it has to
                    // capture the old style sheet still held by the document.
                    Designer.AddCommand(new ChangePropertyCommand( Designer.Document, 
                        "StyleSheet", form.StyleSheet, Designer.Document.StyleSheet));
                    Designer.Document.StyleSheet = form.StyleSheet;
                    // The style list is rebuilt right away, then the designer is told the document
                    // changed so the other tools refresh too.
                    this.InitStyleNameView();
                    DesignerToolArgs arg = new DesignerToolArgs();
                    arg.DocumentChanged = true;
                    Designer.UpdateView( arg );                 
                }
            }
        }

        private void SetNewStyleName()
        {
            string name = styleNameToolStripComboBox.Text.Trim();
            // Blank input is not applied; the view is reset to the selection's current style name.
            if (string.IsNullOrEmpty( name ))
            {
                UpdateStyleNameView();
                return;
            }

            this.Designer.SetSelectionPropertyValue(
                "StyleName",
                typeof(string),
                new ReportDesigner.GetNewValueMethod(
                    delegate(object oldValue, object newValue)
                    {
                        // Unlike the font edits, the typed name replaces each object's StyleName
                        // without comparing it to the old value.
                        return newValue;
                    }), 
                name);
        }

        #endregion
    }
}
