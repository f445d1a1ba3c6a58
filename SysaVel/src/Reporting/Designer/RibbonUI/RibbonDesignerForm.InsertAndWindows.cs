/*
 * Drives the Insert, style, margins, page-setup and window parts of the report designer's ribbon,
 * plus its status bar and saved settings. On load the form localizes itself, builds its views,
 * then maps every report control type to a ribbon button whose Tag holds the Type; a click passes
 * that Type to Designer.InsertControl. UpdateTool is the refresh entry point: the designer calls
 * it with DesignerToolArgs, and it re-syncs the ribbon and status bar from the current selection
 * and document. The property grid, document tree, data-source tree and error list live on docking
 * pages that are built once and can be re-laid out or brought forward. Theme, docking layout and
 * Quick Access Toolbar state are written to the per-user registry when a close is allowed and read
 * back by LoadSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.Designer.RibbonUI.Forms;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.View;
using Document=SysaVel.Reporting.DOM.Document;
using TextBox=SysaVel.Reporting.DOM.TextBox;

namespace SysaVel.Reporting.Designer.RibbonUI {
    ///<summary>
    /// Represents window of report designer.
    ///</summary>
    public partial class RibbonDesignerForm : KryptonForm, IDesignerTool {
        /// <summary>
        /// Style names in the same order as the style gallery's items. SetNewStyleName indexes this
        /// list with the gallery's SelectedIndex, so it must hold one name per gallery item;
        /// otherwise a wrong name is applied or the lookup throws ArgumentOutOfRangeException.
        /// </summary>
        List<string> _styles = new List<string>();

        /// <summary>
        /// Applies the gallery's selected style name to every selected element. It gives up when
        /// there is no designer or document, or when the style sheet has no styles. When nothing is
        /// selected (index -1) or the name is empty, it re-syncs the gallery through
        /// UpdateStyleNameView and does not clear the property.
        /// </summary>
        void SetNewStyleName() {
            ResetPreview();
            if (Designer == null || Designer.Document == null || Designer.Document.StyleSheet.Styles.Count <= 0) return;

            string styleName = null;
            if (_rgGalleryStyle.SelectedIndex != -1)
                styleName = _styles[_rgGalleryStyle.SelectedIndex];

            // An empty or unset name is treated as "no choice", so the gallery is redrawn from the
            // selection's current StyleName.
            if (string.IsNullOrEmpty(styleName)) {
                UpdateStyleNameView();
            }
            else {
                // The delegate ignores the old value and returns the new one, so each selected
                // element gets the same style name.
                Designer.SetSelectionPropertyValue("StyleName", typeof(string),
                    delegate(object oldValue, object newValue){ return newValue;}, styleName);
            }
        }

        void _rgBtnStyleEditor_Click(object sender, EventArgs e) {
            ShowDocumentStyles();
        }

        void _rgGalleryStyle_SelectedIndexChanged(object sender, EventArgs e) {
            SetNewStyleName();
        }

        /// <summary>
        /// Unlike the style editor button, the dialog launcher opens the styles editor only when a
        /// document is loaded.
        /// </summary>
        void _rgStyles_DialogBoxLauncherClick(object sender, EventArgs e) {
            if (Designer.Document != null)
                ShowDocumentStyles();
        }

        /// <summary>
        /// Shared by all designer forms. It is read only while PrepareInsertMenuAndTool wires the
        /// buttons, so changing it afterwards does not rewire buttons that are already set up.
        /// </summary>
        private static bool ignoreObsoleteWarning = false;
        public static bool IgnoreObsoleteWarning {
            get { return RibbonDesignerForm.ignoreObsoleteWarning; }
            set { RibbonDesignerForm.ignoreObsoleteWarning = value; }
        }

        /// <summary>
        /// Rebuilds the Insert tab from ReportControl.ControlTypes. Each type that has a predefined
        /// button in _controlToButton gets that button's text, Tag and click handler. Any other
        /// type gets a generated small button in the custom-controls group. Button captions are
        /// localized with the type name as both the key and the fallback text.
        /// </summary>
        void PrepareInsertMenuAndTool() {
            // The custom group and its map are cleared first, so generated buttons from an earlier
            // build do not pile up.
            _customReportControls.Items.Clear();
            _customControlToButton.Clear();
            AssociateControlAndButtons();
            foreach (Type type in ReportControl.ControlTypes) {
                string textLine = Language.CurrentLanguage.GetString("Reporting.Controls", type.Name, type.Name);
                KryptonRibbonGroupButton button;
                if (_controlToButton.TryGetValue(type, out button)) {
                    button.Tag = type;
                    button.TextLine1 = textLine;
                    button.ToolTipBody = textLine;
                    // Types marked [Obsolete] get a handler that warns before inserting, unless
                    // IgnoreObsoleteWarning is set.
                    object[] obsolete = type.GetCustomAttributes(typeof (ObsoleteAttribute), true);
                    if (obsolete.Length > 0 && !IgnoreObsoleteWarning) {
                        button.Click += insertObsoleteReportControl;
                    }
                    else {
                        button.Click += insertReportControl;
                    }
                }
                else {
                    // A single lines container is created lazily for the first unmatched type.
                    // Every generated button goes into Items[0], and UpdateInsertView relies on
                    // that same position.
                    if (_customReportControls.Items.Count == 0) {
                        _customReportControls.Items.Add(new KryptonRibbonGroupLines());
                    }
                    button = new KryptonRibbonGroupButton();
                    ((KryptonRibbonGroupLines) _customReportControls.Items[0]).Items.Add(button);
                    _customControlToButton.Add(type, button);
                    button.Tag = type;
                    button.TextLine1 = textLine;
                    button.ToolTipBody = textLine;
                    // The small icon comes from the type's ToolboxBitmapAttribute when it has one.
                    // Otherwise the default attribute looks up an image for the type.
                    object[] toolbox = type.GetCustomAttributes(typeof (ToolboxBitmapAttribute), true);
                    if (toolbox.Length > 0) {
                        button.ImageSmall = ((ToolboxBitmapAttribute) toolbox[0]).GetImage(type);
                    }
                    else {
                        button.ImageSmall = ToolboxBitmapAttribute.Default.GetImage(type);
                    }
                    button.Click += insertReportControl;
                }
            }
            // Sets the new buttons' enabled state at once, so they match whether a document is
            // open.
            UpdateInsertView();
        }

        /// <summary>
        /// Hides the custom-controls group when it has no lines container or the container is
        /// empty. Each control button is enabled only while a document is open. A type is looked up
        /// in the predefined map first, then in the generated map. A type found in neither leaves
        /// button null and is skipped.
        /// </summary>
        void UpdateInsertView() {
            _customReportControls.Visible = _customReportControls.Items.Count != 0 && ((KryptonRibbonGroupLines)_customReportControls.Items[0]).Items.Count > 0;
            foreach (Type type in ReportControl.ControlTypes) {
                KryptonRibbonGroupButton button;
                if (!_controlToButton.TryGetValue(type, out button)) {
                    _customControlToButton.TryGetValue(type, out button);
                }
                if (button != null)
                    button.Enabled = Designer.Document != null;
            }
        }

        /// <summary>
        /// Fixed map from DOM element types to the designer's built-in Insert buttons; each type is
        /// listed once. Any type in ReportControl.ControlTypes that is not listed here gets a
        /// generated button instead.
        /// </summary>
        void AssociateControlAndButtons() {
            _controlToButton.Clear();
            _controlToButton.Add(typeof(TextBox), _rgBtnTextBox);
            _controlToButton.Add(typeof(AdvancedText), _rgBtnAdvancedText);
            _controlToButton.Add(typeof(Picture), _rgBtnPicture);
            _controlToButton.Add(typeof(Shape), _rgBtnShape);
            _controlToButton.Add(typeof(ZipCode), this._rgBtnZipCode);
            _controlToButton.Add(typeof(BarCode), _rgBtnBarCode);
            _controlToButton.Add(typeof(RichText), _rgBtnRichText);
            _controlToButton.Add(typeof(WinFormsControl), _rgBtnWinFormControl);
            _controlToButton.Add(typeof(ChartControl), this._rgBtnChart);
            _controlToButton.Add(typeof(Widget), this._rgBtnWidget);

            // Band and container element types, mapped the same way as the plain controls above.
            _controlToButton.Add(typeof(PageHeader), _rgBtnPageHeader);
            _controlToButton.Add(typeof(DataBand), _rgBtnDataBand);
            _controlToButton.Add(typeof(BandContainer), _rgBtnBandContainer);
            _controlToButton.Add(typeof(Header), _rgBtnHeader);
            _controlToButton.Add(typeof(Detail), _rgBtnDetail);
            _controlToButton.Add(typeof(GroupBand), _rgBtnGroupBand);
            _controlToButton.Add(typeof(SideBySide), _rgBtnSideBySide);
            _controlToButton.Add(typeof(SubReport), _rgBtnSubReport);
            _controlToButton.Add(typeof(Content), _rgBtnContent);
            _controlToButton.Add(typeof(Footer), _rgBtnFooter);
            _controlToButton.Add(typeof(PageFooter), _rgBtnPageFooter);
            _controlToButton.Add(typeof(PageOverlay), _rgBtnPageOverlay);
            _controlToButton.Add(typeof(CrossBand), _rgBtnCrossBand);
            _controlToButton.Add(typeof(SysaVel.Reporting.DOM.Olap.PivotTable), _rgBtnPivotTable);
            _controlToButton.Add(typeof(GroupHeader), _rgBtnGroupHeader);
            _controlToButton.Add(typeof(GroupFooter), _rgBtnGroupFooter);
        }

        void insertReportControl(object sender, EventArgs e) {
            InsertReportControl(sender);
        }

        /// <summary>
        /// Shows the obsolete warning while againShow is true. The negated result of
        /// MessageForm.Show becomes the new againShow, so once Show returns true the warning is not
        /// shown again. The control is inserted whatever the message result.
        /// </summary>
        void insertObsoleteReportControl(object sender, EventArgs e) {
            if (againShow) {
                string message = Language.CurrentLanguage.GetString("Reporting.Designer.DesignerForm", "ElementsPaletteObsolete.", "Elements of this palette are obsolete.");
                againShow = !MessageForm.Show(message, FormCaption);
            }
            InsertReportControl(sender);
        }

        /// <summary>
        /// The Tag was set to the control's Type by PrepareInsertMenuAndTool. A sender that is not
        /// a ribbon group button inserts nothing.
        /// </summary>
        void InsertReportControl(object sender) {
            KryptonRibbonGroupButton button = sender as KryptonRibbonGroupButton;
            if (button != null) {
                Designer.InsertControl((Type) button.Tag);
            }
        }

        /// <summary>
        /// Opens the margins editor pre-filled with the document's unit and the selection's merged
        /// Margins value. Only an OK result applies the edited margins; Cancel leaves the selection
        /// untouched.
        /// </summary>
        void kryptonRibbonGroupButton3_Click(object sender, EventArgs e) {
            MarginsEditorForm form = new MarginsEditorForm();
            form.Unit = Designer.Document.MetricUnit;
            form.Margins = (Margins) Designer.GetSelectionMergablePropertyValue(new Margins(), "Margins", typeof (Margins)).Value;
            if (form.ShowDialog() == DialogResult.OK) {
                SetNewMargins(form.Margins);
            }
        }

        /// <summary>
        /// The margins button is enabled only when the selection's merged Margins value is not
        /// empty.
        /// </summary>
        void UpdateMarginsView() {
            kryptonRibbonGroupButton3.Enabled = !Designer.GetSelectionMergablePropertyValue(null, "Margins", typeof (Margins)).IsEmpty;
        }

        void SetNewMargins(Margins margins) {
            this.Designer.SetSelectionPropertyValue("Margins", typeof(Margins), margins);
        }

        /// <summary>
        /// Binds the status-bar drop-downs. The designer's page number is zero-based, while the
        /// page-number control is one-based. For example, on the third page Designer.PageNumber is
        /// 2 and the control shows 3; entering 5 sets PageNumber to 4. With no document, both
        /// Maximum and PageNumber fall back to 1.
        /// </summary>
        void InitializeStatusBar() {
            ToolStripDropDownFormControl<PageNumberControl> pageNumberControl = new ToolStripDropDownFormControl<PageNumberControl>();
            pageNumberControl.InitControl += delegate(object sender, ToolStripDropDownFormControl<PageNumberControl>.ControlEventArgs e) {
                e.Control.Maximum = Designer.Document != null ? Designer.Document.Pages.Count : 1;
                e.Control.PageNumber = Designer.Document != null ? Designer.PageNumber + 1 : 1;
            };
            pageNumberControl.EnterControl += delegate(object sender, ToolStripDropDownFormControl<PageNumberControl>.ControlEventArgs e) {
                Designer.PageNumber = e.Control.PageNumber - 1;
            };
            pageNumberStatusToolStripDropDownButton.DropDown = pageNumberControl;
            components.Add(pageNumberControl);
            // The unit drop-down reuses the designer's own metric-unit menu rather than building a
            // new one.
            unitStatusToolStripDropDownButton.DropDown = Designer.MetricUnitMenu;
            components.Add(Designer.MetricUnitMenu);
        }

        /// <summary>
        /// The zoom arrives as a percentage and is turned into a factor, so 150 becomes 1.5. The
        /// view is then redrawn and the tools refreshed so their zoom displays agree.
        /// </summary>
        void SetNewZoom(int zoom) {
            Designer.Zoom = new Zoom((double)zoom / 100);
            Designer.UpdateView();
            Designer.UpdateTools();
        }

        /// <summary>
        /// With no document, both labels are blank, the page label is hidden and the whole strip is
        /// disabled. Because `enabled` is tested first, Document is never dereferenced when it is
        /// null. Templates hide the page label, since "Page x of y" is shown only for non-template
        /// documents.
        /// </summary>
        void UpdateStatus() {
            bool enabled = Designer.Document != null;
            pageNumberStatusToolStripDropDownButton.Text = enabled && !Designer.Document.IsTemplate
                                                                ? Language.CurrentLanguage.GetString("Reporting.CommonStrings", "PageNumPattern", "Page {0} of {1}", new string[] { (Designer.PageNumber + 1).ToString(), Designer.Document.Pages.Count.ToString() })
                                                                : "";
            pageNumberStatusToolStripDropDownButton.Visible = enabled && !Designer.Document.IsTemplate;
            unitStatusToolStripDropDownButton.Text = enabled ? Language.CurrentLanguage.GetString("Reporting.CommonStrings", "UnitsPattern", "Units = {0}", new string[] { Designer.Document.MetricUnit.ToString() }) : "";
            _statusStrip.Enabled = enabled;
        }

        /// <summary>
        /// Puts the docking manager in charge of the workspace, of Panel2 of the main splitter as
        /// the docking target, and of floating windows owned by this form. It then builds four
        /// pages, each filled by a tool control bound to the same report designer.
        /// ClearFlags(DockingAllowWorkspace) keeps these pages out of the workspace area. The lp
        /// bindings localize each page's Text, TextTitle and TextDescription, with English
        /// fallbacks.
        /// </summary>
        void InitializeDockWindows() {
            _dockingWorkspace = _dockingManager.ManageWorkspace(_dockableWorkspace);
            _dockingManager.ManageControl(_splitContainerMain.Panel2, _dockingWorkspace);
            _dockingManager.ManageFloating(this);
            _pagePropertyGrid = new KryptonPage();
            DesignerPropertyGrid propertyGrid = new DesignerPropertyGrid();
            _pagePropertyGrid.Text = "Properties";
            _pagePropertyGrid.TextTitle = "Properties";
            _pagePropertyGrid.TextDescription = "Properties";
            _pagePropertyGrid.ImageSmall = RibbonResources.WindowsProperties16;
            // ShowDockWindow finds the page by this UniqueName through FindPageLocation and
            // FindPageElement.
            _pagePropertyGrid.UniqueName = "_pagePropertyGrid";
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.Designer = _reportDesigner;
            _pagePropertyGrid.Controls.Add(propertyGrid);
            _pagePropertyGrid.ClearFlags(KryptonPageFlags.DockingAllowWorkspace);
            lp.SetLocalization(this._pagePropertyGrid, new LocalizationBindCollection(lp, new LocalizationBind[]{
                                                                                                                   new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextProperties", "Text", "Properties"),
                                                                                                                   new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextProperties", "TextTitle", "Properties"),
                                                                                                                   new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextProperties", "TextDescription", "Properties")}));
            _pageDocumentTree = new KryptonPage();
            _pageDocumentTree.Text = "Document Tree";
            _pageDocumentTree.TextTitle = "Document Tree";
            _pageDocumentTree.TextDescription = "Document Tree";
            _pageDocumentTree.ImageSmall = RibbonResources.WindowsDocumentTree16;
            _pageDocumentTree.UniqueName = "_pageDocumentTree";
            DesignerDocumentTree documentTree = new DesignerDocumentTree();
            documentTree.Dock = DockStyle.Fill;
            documentTree.Designer = _reportDesigner;
            _pageDocumentTree.Controls.Add(documentTree);
            _pageDocumentTree.ClearFlags(KryptonPageFlags.DockingAllowWorkspace);
            lp.SetLocalization(this._pageDocumentTree, new LocalizationBindCollection(lp, new LocalizationBind[]{
                                                                                                                   new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextDocumentTree", "Text", "DocumentTree"),
                                                                                                                   new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextDocumentTree", "TextTitle", "DocumentTree"),
                                                                                                                   new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextDocumentTree", "TextDescription", "DocumentTree")}));
            _pageDataSources = new KryptonPage();
            _pageDataSources.Text = "Data Sources";
            _pageDataSources.TextTitle = "Data Sources";
            _pageDataSources.TextDescription = "Data Sources";
            _pageDataSources.ImageSmall = RibbonResources.WindowsDatasSource16;
            _pageDataSources.UniqueName = "_pageDataSources";
            DesignerDataSourcesTree dataSourcesTree = new DesignerDataSourcesTree();
            dataSourcesTree.Dock = DockStyle.Fill;
            dataSourcesTree.Designer = _reportDesigner;
            _pageDataSources.Controls.Add(dataSourcesTree);
            _pageDataSources.ClearFlags(KryptonPageFlags.DockingAllowWorkspace);
            lp.SetLocalization(this._pageDataSources, new LocalizationBindCollection(lp, new LocalizationBind[]{
                                                                                                                    new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextDataSources", "Text", "DataSources"),
                                                                                                                    new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextDataSources", "TextTitle", "DataSources"),
                                                                                                                    new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextDataSources", "TextDescription", "DataSources")}));
            _pageErrorList = new KryptonPage();
            _pageErrorList.Text = "Error List";
            _pageErrorList.TextTitle = "Error List";
            _pageErrorList.TextDescription = "Error List";
            _pageErrorList.ImageSmall = RibbonResources.WindowsErrorList16;
            _pageErrorList.UniqueName = "_pageErrorList";
            DesignerErrorList errorList = new DesignerErrorList();
            errorList.Dock = DockStyle.Fill;
            errorList.Designer = _reportDesigner;
            _pageErrorList.Controls.Add(errorList);
            _pageErrorList.ClearFlags(KryptonPageFlags.DockingAllowWorkspace);
            lp.SetLocalization(this._pageErrorList, new LocalizationBindCollection(lp, new LocalizationBind[]{
                                                                                                                 new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextErrorList", "Text", "ErrorList"),
                                                                                                                 new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextErrorList", "TextTitle", "ErrorList"),
                                                                                                                 new LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextErrorList", "TextDescription", "ErrorList")}));
            // The initial layout is the same one ResetDockWindows restores later.
            ResetDockWindows();
        }

        /// <summary>
        /// Removes every page without disposing it (false), so the same page objects can be
        /// re-added. The property grid, data sources and document tree are put into one dockspace
        /// on the right, and the error list into an auto-hidden group at the bottom.
        /// </summary>
        private void ResetDockWindows() {
            _dockingManager.RemoveAllPages(false);
            _dockingManager.AddDockspace("Control", DockingEdge.Right, new KryptonPage[] {
                                                                                             _pagePropertyGrid,
                                                                                             _pageDataSources,
                                                                                             _pageDocumentTree
                                                                                         });
            _dockingManager.AddAutoHiddenGroup("Control", DockingEdge.Bottom, new KryptonPage[] {
                                                                                                    _pageErrorList
                                                                                                });
        }

        void _rgBtnWindowProperties_Click(object sender, EventArgs e) {
            ShowDockWindow(_pagePropertyGrid);
        }

        void _rgBtnWindowDocumentTree_Click(object sender, EventArgs e) {
            ShowDockWindow(_pageDocumentTree);
        }

        void _rgBtnWindowDataSource_Click(object sender, EventArgs e) {
            ShowDockWindow(_pageDataSources);
        }

        void _rgBtnWindowErrorList_Click(object sender, EventArgs e) {
            ShowDockWindow(_pageErrorList);
        }

        /// <summary>
        /// Makes the page visible if it is hidden, then brings it forward according to where it now
        /// lives: docked and floating pages are selected in their container, and auto-hidden pages
        /// are slid out. Any other location only gets focus.
        /// </summary>
        private void ShowDockWindow(KryptonPage page) {
            if (!_dockingManager.IsPageShowing(page)) {
                _dockingManager.ShowPage(page);
            }

            DockingLocation location = _dockingManager.FindPageLocation(page.UniqueName);
            switch (location) {
                case DockingLocation.Docked:
                    KryptonDockingDockspace dockspace = _dockingManager.FindPageElement(page.UniqueName) as KryptonDockingDockspace;
                    dockspace.SelectPage(page.UniqueName);
                    break;
                case DockingLocation.Floating:
                    KryptonDockingFloatspace floatspace = _dockingManager.FindPageElement(page.UniqueName) as KryptonDockingFloatspace;
                    floatspace.SelectPage(page.UniqueName);
                    break;
                case DockingLocation.AutoHidden:
                    KryptonDockingAutoHiddenGroup autoHiddenGroup = _dockingManager.FindPageElement(page.UniqueName) as KryptonDockingAutoHiddenGroup;
                    KryptonDockingEdgeAutoHidden edgeAutoHidden = _dockingManager.FindDockingEdgeAutoHidden(page.UniqueName);
                    Type dockingEdgeAutoHiddenType = typeof (KryptonDockingEdgeAutoHidden);
                    // The edge's slide panel is not exposed publicly, so it is read by reflection
                    // from the private _slidePanel field. If the value is not a slide panel,
                    // nothing slides out.
                    FieldInfo panelFieldInfo = dockingEdgeAutoHiddenType.GetField("_slidePanel", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);
                    KryptonAutoHiddenSlidePanel slidePanel = panelFieldInfo.GetValue(edgeAutoHidden) as KryptonAutoHiddenSlidePanel;
                    if (slidePanel != null) {
                        slidePanel.SlideOut(page, autoHiddenGroup.AutoHiddenGroupControl, true);
                    }
                    break;
            }
            page.Focus();
        }

        /// <summary>
        /// Writes three values under DesignerFormSettings in the per-user application registry key.
        /// The docking layout is serialized to Unicode bytes and decoded back into a string so it
        /// can be stored as a string value. LoadSettings reverses this with the same encoding. The
        /// theme is stored as the enum name, and the QAT state as its own string.
        /// </summary>
        void SaveSettings() {
            RegistryKey rootKey = Application.UserAppDataRegistry;
            if (rootKey != null) {
                RegistryKey designerKey = rootKey.CreateSubKey("DesignerFormSettings");
                if (designerKey != null) {
                    string dockedWindows = Encoding.Unicode.GetString(_dockingManager.SaveConfigToArray(Encoding.Unicode));
                    designerKey.SetValue("DockedWindows", dockedWindows);
                    designerKey.SetValue("Theme", _kryptonManager.GlobalPaletteMode.ToString());
                    designerKey.SetValue("QAT", _QATButtons.SaveSettins());
                }
            }
        }


        /// <summary>
        /// Restores the theme, docking layout and QAT state saved by SaveSettings, skipping theme
        /// and layout when their values are missing or empty. The QAT string is passed on even when
        /// it is null. The ruler style and designer background are applied whether or not any
        /// settings were found.
        /// </summary>
        void LoadSettings() {
            RegistryKey rootKey = Application.UserAppDataRegistry;
            if (rootKey != null) {
                RegistryKey designerKey = rootKey.OpenSubKey("DesignerFormSettings");
                if (designerKey != null) {
                    string theme = (string)designerKey.GetValue("Theme");
                    if (!string.IsNullOrEmpty(theme)) {
                        // Enum.Parse throws ArgumentException when the stored name matches no
                        // PaletteModeManager member.
                        PaletteModeManager themeType = (PaletteModeManager)Enum.Parse(typeof(PaletteModeManager), theme);
                        _kryptonManager.GlobalPaletteMode = themeType;
                    }

                    string dockedWindows = (string)designerKey.GetValue("DockedWindows");
                    if (!string.IsNullOrEmpty(dockedWindows))
                        _dockingManager.LoadConfigFromArray(Encoding.Unicode.GetBytes(dockedWindows));


                    string qatSettings = (string)designerKey.GetValue("QAT");
                    _QATButtons.LoadSettings(qatSettings);
                }
            }
            SetRulerStyle();
            SetDesignerBackgrounBrush();
        }

        /// <summary>
        /// Refresh callback from the designer. The error list is checked first. A selection or
        /// document change re-syncs the font, alignment, style, margins, status, page and resize
        /// views. Size-to-grid needs a non-empty selection whose main element is not a Page. Only a
        /// document change rebuilds the style gallery and the window caption.
        /// </summary>
        public void UpdateTool(DesignerToolArgs arg) {
            if (arg.UpdateErrorList)
                UpdateErroList();

            if (arg.SelectionChange || arg.DocumentChanged) {
                UpdateFontNameView();
                UpdateFontSizeView();
                UpdateFontBoldView();
                UpdateFontItalicView();
                UpdateFontUnderlineView();
                UpdateContentAlignView();
                UpdateAngle();
                UpdateDocumentStylesView();
                UpdateStyleNameView();
                UpdateMarginsView();
                UpdateStatus();
                UpdatePageOrientationView();
                UpdatePageSizeView();
                UpdateResizeControls();
                _rgBtnSizeToGrid.Enabled = Designer != null && Designer.Document != null && !Designer.Selection.IsEmpty && !(Designer.Selection.Main is Page);
                _rgBtnNewPage.Enabled = Designer != null && Designer.Document != null;
            }
            if (arg.DocumentChanged) {
                InitializeStyleNameView();
                SetDesignerCaption();
            }
        }

        /// <summary>
        /// Brings the error list forward whenever compiler results exist, whether or not they hold
        /// errors.
        /// </summary>
        void UpdateErroList() {
            if (Designer.CompilerResults != null)
                ShowDockWindow(_pageErrorList);
        }

        public void SetStatusText(string text) {
            textToolStripStatusLabel.Text = text;
        }

        /// <summary>
        /// PrepareInsertMenuAndTool ends with UpdateInsertView, so at load the Insert buttons
        /// already reflect whether a document is open.
        /// </summary>
        void RibbonDesignerForm_Load(object sender, EventArgs e) {
            lp.Localize();
            InitializeView();
            PrepareInsertMenuAndTool();
        }

        /// <summary>
        /// The close is cancelled when CheckSaveDocument returns false. Settings are saved before
        /// the palette is reset, so the stored theme is the user's choice and not
        /// ProfessionalSystem.
        /// </summary>
        void RibbonDesignerForm_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel = !Designer.CheckSaveDocument();
            if (!e.Cancel) {
                SaveSettings();
                //Restore default palete at closing
                _kryptonManager.GlobalPaletteMode = PaletteModeManager.ProfessionalSystem ;
            }
        }

        /// <summary>
        /// With a current page, enables the orientation button and checks the menu item that
        /// matches the page. An orientation other than Portrait or Landscape leaves both check
        /// marks as they were. With no current page, the button is disabled.
        /// </summary>
        void UpdatePageOrientationView() {
            if (Designer != null && Designer.CurrentPage != null) {
                _rgBtnPageOrientation.Enabled = true;
                switch (Designer.CurrentPage.Orientation) {
                    case PageOrientation.Portrait:
                        _orientationPortraitContextMenuItem.Checked = true;
                        _orientationLandscapeContextMenuItem.Checked = false;
                        break;
                    case PageOrientation.Landscape:
                        _orientationPortraitContextMenuItem.Checked = false;
                        _orientationLandscapeContextMenuItem.Checked = true;
                        break;
                }
            }
            else {
                _rgBtnPageOrientation.Enabled = false;
            }
        }

        /// <summary>
        /// The command is built before the assignment because it captures the page's current
        /// orientation as the old value. Assigning first would record the new orientation twice.
        /// The page is then changed and the view redrawn.
        /// </summary>
        void SetNewPageOrientation(PageOrientation orientation) {
            if (Designer != null && Designer.CurrentPage != null) {
                ChangePropertyCommand command = new ChangePropertyCommand(Designer.CurrentPage, "Orientation", orientation, Designer.CurrentPage.Orientation);
                Designer.AddCommand(command);
                Designer.CurrentPage.Orientation = orientation;
                Designer.UpdateView();
            }
        }

        /// <summary>
        /// Clicking the orientation the page already has does nothing, so no command is recorded
        /// for a no-op.
        /// </summary>
        void _orientationPortraitContextMenuItem_Click(object sender, EventArgs e) {
            if (Designer != null && Designer.CurrentPage != null && Designer.CurrentPage.Orientation != PageOrientation.Portrait) {
                SetNewPageOrientation(PageOrientation.Portrait);
            }
        }

        void _orientationLandscapeContextMenuItem_Click(object sender, EventArgs e) {
            if (Designer != null && Designer.CurrentPage != null && Designer.CurrentPage.Orientation != PageOrientation.Landscape) {
                SetNewPageOrientation(PageOrientation.Landscape);
            }
        }

        /// <summary>
        /// Fills the page-size menu with one checkable item per PaperKind, in enum order. Sizes are
        /// shown in the document's unit, or in centimeters when no document is open. Each item's
        /// Tag holds its PaperKind for the click handler.
        /// </summary>
        void InitializePageSizeView() {
            Unit unit;
            if (Designer != null && Designer.Document != null) {
                unit = Designer.Document.MetricUnit;
            }
            else {
                unit = Unit.Centimeter;
            }
            _pageSizeContextMenuItems.Items.Clear();
            foreach (PaperKind paperKind in Enum.GetValues(typeof(PaperKind))) {
                KryptonContextMenuItem paperKindContextMenuItem = new KryptonContextMenuItem();
                string name = Enum.GetName(typeof(PaperKind), paperKind);
                paperKindContextMenuItem.Text = Language.CurrentLanguage.GetString("Reporting.Enums", name, name);
                paperKindContextMenuItem.Image = RibbonResources.BlankImage32;
                paperKindContextMenuItem.Tag = paperKind;
                paperKindContextMenuItem.CheckOnClick = true;
                // Custom has no fixed size, so it gets no dimension text.
                if (paperKind != PaperKind.Custom) {
                    Vector size = Page.GetPageSize(paperKind);
                    // The unit is repeated after each number. For example, a width of 21 and a
                    // height of 29.7 in centimeters shows "21 cm x 29.7 cm".
                    paperKindContextMenuItem.ExtraText = string.Format("{0} {2} x {1} {2}", Unit.Convert(size.Width, Unit.InternalUnit, unit), Unit.Convert(size.Height, Unit.InternalUnit, unit), unit.ShortName);
                }
                paperKindContextMenuItem.Click += paperKindContextMenuItem_Click;
                _pageSizeContextMenuItems.Items.Add(paperKindContextMenuItem);
            }
        }
    }
}
