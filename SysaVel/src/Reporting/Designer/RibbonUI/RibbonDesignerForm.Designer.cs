namespace SysaVel.Reporting.Designer.RibbonUI
{
    public partial class RibbonDesignerForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lp = new SysaVel.Framework.Localization.LocalizationProvider(this.components);
            this._kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this._statusStrip = new System.Windows.Forms.StatusStrip();
            this.pageNumberStatusToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.textToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.unitStatusToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this._ribbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this._btnHelp = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this._contextMenuMainNew = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._contextMenuMainOpen = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._contextMenuMainSave = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._contextMenuMainSaveAs = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this._contextMenuMainSelectLanguage = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._settingsButtonSpecAppMenu = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this._exitButtonSpecAppMenu = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this._rtHome = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this._rgClipboard = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnPaste = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnCut = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnCopy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnDelete = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgFont = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this._rgCbFontName = new SysaVel.Reporting.Designer.RibbonUI.Controls.KryptonRibbonGroupComboBoxP();
            this._rgCbFontSize = new SysaVel.Reporting.Designer.RibbonUI.Controls.KryptonRibbonGroupComboBoxP();
            this.kryptonRibbonGroupCluster1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster();
            this._rgBtnFontBold = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this._rgBtnFontItalic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this._rgBtnFontUnderline = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this.kryptonRibbonGroupCluster2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster();
            this._rgBtnFontIncSize = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this._rgBtnFontDecSize = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this.kryptonRibbonGroupCluster3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster();
            this.kryptonRibbonGroupCluster4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster();
            this._rgBtnClearFormat = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this._rgAlign = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnAlignTL = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnAlignML = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnAlignBL = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnAlignTC = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnAlignMC = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnAlignBC = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnAlignTR = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnAlignMR = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnAlignBR = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnRotate = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._contextMenuRotate = new SysaVel.Reporting.Designer.RibbonUI.Controls.KryptonContextMenuP();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this._contextMenuItem0 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._contextMenuItem90 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._contextMenuItem180 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._contextMenuItem270 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._rgBordersAndFill = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple32 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgStyles = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this._rgGalleryStyle = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupGallery();
            this._imageListStyles = new System.Windows.Forms.ImageList(this.components);
            this.kryptonRibbonGroupTriple7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnStyleEditor = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgSelect = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnSelect = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnSelectAll = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnExpanSelection = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rtInsert = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this._rgPage = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple9 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnNewPage = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnPageHeader = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnPageOverlay = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnPageFooter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgText = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple11 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnTextBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnAdvancedText = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnRichText = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgIllustration = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple12 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnPicture = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple13 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnShape = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnZipCode = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnBarCode = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple14 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnChart = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnWidget = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnWinFormControl = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgContainer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple15 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnDataBand = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnGroupBand = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnBandContainer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple16 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnSideBySide = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnCrossBand = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple18 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnHeader = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnDetail = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnFooter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple17 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnSubReport = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnContent = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnPivotTable = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgObsolete = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple19 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnGroupHeader = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnGroupFooter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rtLayout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this._rgPageLayout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple20 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnPageOrientation = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._pageOrientationContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this._orientationPortraitContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._orientationLandscapeContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._rgBtnPageSize = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._pageSizeContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this._pageSizeContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._rgBtnPageMargins = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgArrangement = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple21 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnSizeToGrid = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple22 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnMoveForward = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._moveForwardContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this._moveForwardContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._bringToFrontContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._rgBtnMoveBack = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._moveBackContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this._moveBackContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._sendToBackContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._rgBtnAlignObjects = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple23 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnSize = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._controlsResizeContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this._controlsSameWidthContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._controlsSameHeightContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._controlsSameSizeContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._rtView = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this._rgShowHide = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple33 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._showGridRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this._snapToGridRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this._showRulersRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.kryptonRibbonGroupTriple34 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._showObjectBoundsRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this._autoLayoutBandsRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this._rgZoomAndPan = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple31 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnZoom = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple26 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnZoomIn = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnZoomOut = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnPan = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple27 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnZoomRegion = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnZoomDynamic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple28 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnZoomActual = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupLines7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this._rgBtnFitToPageWidth = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnFitToWholePage = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroup3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple29 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnWindowProperties = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnWindowDocumentTree = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._rgBtnWindowDataSource = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple30 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this._rgBtnWindowErrorList = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this._contextMenuStripTextFill = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._contextMenuStripFill = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._bordersContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this._dockingManager = new ComponentFactory.Krypton.Docking.KryptonDockingManager();
            this._dockableWorkspace = new ComponentFactory.Krypton.Docking.KryptonDockableWorkspace();
            this._splitContainerMain = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this._ribbonBindingPanel = new SysaVel.Reporting.Designer.RibbonUI.Controls.RibbonBindingPanel();
            this._reportDesigner = new ReportDesigner.UnlicensedReportDesigner();
            this.kryptonContextMenuItem2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this._statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dockableWorkspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerMain)).BeginInit();
            this._splitContainerMain.Panel1.SuspendLayout();
            this._splitContainerMain.Panel2.SuspendLayout();
            this._splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lp
            // 
            this.lp.SetLocalization(this.lp, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _kryptonManager
            // 
            this._kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Blue;
            this.lp.SetLocalization(this._kryptonManager, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _statusStrip
            // 
            this._statusStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageNumberStatusToolStripDropDownButton,
            this.textToolStripStatusLabel,
            this.unitStatusToolStripDropDownButton});
            this.lp.SetLocalization(this._statusStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._statusStrip.Location = new System.Drawing.Point(0, 611);
            this._statusStrip.Name = "_statusStrip";
            this._statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this._statusStrip.Size = new System.Drawing.Size(892, 22);
            this._statusStrip.TabIndex = 2;
            this._statusStrip.Text = "statusStrip1";
            // 
            // pageNumberStatusToolStripDropDownButton
            // 
            this.pageNumberStatusToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pageNumberStatusToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.pageNumberStatusToolStripDropDownButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.pageNumberStatusToolStripDropDownButton.Name = "pageNumberStatusToolStripDropDownButton";
            this.pageNumberStatusToolStripDropDownButton.Size = new System.Drawing.Size(263, 20);
            this.pageNumberStatusToolStripDropDownButton.Text = "pageNumberStatusToolStripDropDownButton";
            this.pageNumberStatusToolStripDropDownButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textToolStripStatusLabel
            // 
            this.textToolStripStatusLabel.Enabled = false;
            this.lp.SetLocalization(this.textToolStripStatusLabel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.textToolStripStatusLabel.Name = "textToolStripStatusLabel";
            this.textToolStripStatusLabel.Size = new System.Drawing.Size(400, 17);
            this.textToolStripStatusLabel.Spring = true;
            this.textToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // unitStatusToolStripDropDownButton
            // 
            this.unitStatusToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.unitStatusToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.unitStatusToolStripDropDownButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.unitStatusToolStripDropDownButton.Name = "unitStatusToolStripDropDownButton";
            this.unitStatusToolStripDropDownButton.Size = new System.Drawing.Size(214, 20);
            this.unitStatusToolStripDropDownButton.Text = "unitStatusToolStripDropDownButton";
            this.unitStatusToolStripDropDownButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _ribbon
            // 
            this._ribbon.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this._btnHelp});
            this._ribbon.InDesignHelperMode = true;
            this.lp.SetLocalization(this._ribbon, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._ribbon.Name = "_ribbon";
            this._ribbon.RibbonAppButton.AppButtonImage = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AppButton24;
            this._ribbon.RibbonAppButton.AppButtonMenuItems.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this._contextMenuMainNew,
            this._contextMenuMainOpen,
            this._contextMenuMainSave,
            this._contextMenuMainSaveAs,
            this.kryptonContextMenuSeparator1,
            this._contextMenuMainSelectLanguage});
            this._ribbon.RibbonAppButton.AppButtonShowRecentDocs = false;
            this._ribbon.RibbonAppButton.AppButtonSpecs.AddRange(new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu[] {
            this._settingsButtonSpecAppMenu,
            this._exitButtonSpecAppMenu});
            this._ribbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this._rtHome,
            this._rtInsert,
            this._rtLayout,
            this._rtView});
            this._ribbon.SelectedContext = null;
            this._ribbon.SelectedTab = this._rtHome;
            this._ribbon.Size = new System.Drawing.Size(892, 115);
            this._ribbon.TabIndex = 1;
            // 
            // _btnHelp
            // 
            this.lp.SetLocalization(this._btnHelp, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._btnHelp.UniqueName = "3638E0F64BF340A3FF9BAF7144B0D6E0";
            // 
            // _contextMenuMainNew
            // 
            this.lp.SetLocalization(this._contextMenuMainNew, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._contextMenuMainNew.Text = "Menu Item";
            // 
            // _contextMenuMainOpen
            // 
            this.lp.SetLocalization(this._contextMenuMainOpen, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._contextMenuMainOpen.Text = "Menu Item";
            // 
            // _contextMenuMainSave
            // 
            this.lp.SetLocalization(this._contextMenuMainSave, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._contextMenuMainSave.Text = "Menu Item";
            // 
            // _contextMenuMainSaveAs
            // 
            this.lp.SetLocalization(this._contextMenuMainSaveAs, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._contextMenuMainSaveAs.Text = "Menu Item";
            // 
            // kryptonContextMenuSeparator1
            // 
            this.lp.SetLocalization(this.kryptonContextMenuSeparator1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _contextMenuMainSelectLanguage
            // 
            this.lp.SetLocalization(this._contextMenuMainSelectLanguage, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._contextMenuMainSelectLanguage.Text = "Menu Item";
            // 
            // _settingsButtonSpecAppMenu
            // 
            this._settingsButtonSpecAppMenu.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.Parameters16;
            this.lp.SetLocalization(this._settingsButtonSpecAppMenu, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextSettings", "Text", "Settings"),
            }));
            this._settingsButtonSpecAppMenu.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this._settingsButtonSpecAppMenu.Text = "Settings";
            this._settingsButtonSpecAppMenu.UniqueName = "207C245A70FA4BAD69A6632EFD7AA0CF";
            this._settingsButtonSpecAppMenu.Click += new System.EventHandler(this._settingsButtonSpecAppMenu_Click);
            // 
            // _exitButtonSpecAppMenu
            // 
            this.lp.SetLocalization(this._exitButtonSpecAppMenu, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextExitDesigner", "Text", "Exit Designer"),
            }));
            this._exitButtonSpecAppMenu.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this._exitButtonSpecAppMenu.Text = "Exit Designer";
            this._exitButtonSpecAppMenu.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this._exitButtonSpecAppMenu.UniqueName = "FC7411FF956A4E073897AE382512FC23";
            this._exitButtonSpecAppMenu.Click += new System.EventHandler(this._exitButtonSpecAppMenu_Click);
            // 
            // _rtHome
            // 
            this._rtHome.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this._rgClipboard,
            this._rgFont,
            this._rgAlign,
            this._rgBordersAndFill,
            this._rgStyles,
            this._rgSelect});
            this._rtHome.KeyTip = "H";
            this.lp.SetLocalization(this._rtHome, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TabHome", "Text", "Home")}));
            this._rtHome.Text = "Home";
            // 
            // _rgClipboard
            // 
            this._rgClipboard.AllowCollapsed = false;
            this._rgClipboard.DialogBoxLauncher = false;
            this._rgClipboard.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1,
            this.kryptonRibbonGroupTriple2});
            this.lp.SetLocalization(this._rgClipboard, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupClipboard", "TextLine1", "Clipboard")}));
            this._rgClipboard.TextLine1 = "Clipboard";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnPaste});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple1.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // _rgBtnPaste
            // 
            this._rgBtnPaste.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ClipboardPaste32;
            this._rgBtnPaste.KeyTip = "V";
            this.lp.SetLocalization(this._rgBtnPaste, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnPaste.TextLine1 = "Paste";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnCut,
            this._rgBtnCopy,
            this._rgBtnDelete});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple2, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple2.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnCut
            // 
            this._rgBtnCut.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ClipboardCut16;
            this._rgBtnCut.KeyTip = "X";
            this.lp.SetLocalization(this._rgBtnCut, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnCut.TextLine1 = "Cut";
            // 
            // _rgBtnCopy
            // 
            this._rgBtnCopy.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ClipboardCopy16;
            this._rgBtnCopy.KeyTip = "C";
            this.lp.SetLocalization(this._rgBtnCopy, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnCopy.TextLine1 = "Copy";
            // 
            // _rgBtnDelete
            // 
            this._rgBtnDelete.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ClipboardDelete16;
            this._rgBtnDelete.KeyTip = "D";
            this.lp.SetLocalization(this._rgBtnDelete, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnDelete.TextLine1 = "Delete";
            // 
            // _rgFont
            // 
            this._rgFont.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.FontTextColor16;
            this._rgFont.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines1});
            this._rgFont.KeyTipDialogLauncher = "FD";
            this.lp.SetLocalization(this._rgFont, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupFont", "TextLine1", "Font")}));
            this._rgFont.TextLine1 = "Font";
            this._rgFont.DialogBoxLauncherClick += new System.EventHandler(this._rgFont_DialogBoxLauncherClick);
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgCbFontName,
            this._rgCbFontSize,
            this.kryptonRibbonGroupCluster1,
            this.kryptonRibbonGroupCluster2,
            this.kryptonRibbonGroupCluster3,
            this.kryptonRibbonGroupCluster4});
            this.lp.SetLocalization(this.kryptonRibbonGroupLines1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _rgCbFontName
            // 
            this._rgCbFontName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._rgCbFontName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._rgCbFontName.DropDownWidth = 128;
            this._rgCbFontName.FormattingEnabled = false;
            this._rgCbFontName.ItemHeight = 15;
            this._rgCbFontName.KeyTip = "FN";
            this.lp.SetLocalization(this._rgCbFontName, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgCbFontName.MaximumSize = new System.Drawing.Size(128, 0);
            this._rgCbFontName.MinimumSize = new System.Drawing.Size(128, 0);
            this._rgCbFontName.Text = "";
            this._rgCbFontName.KeyDown += new System.Windows.Forms.KeyEventHandler(this._rgCbFontName_KeyDown);
            this._rgCbFontName.SelectedIndexChanged += new System.EventHandler(this._rgCbFontName_SelectedIndexChanged);
            // 
            // _rgCbFontSize
            // 
            this._rgCbFontSize.DropDownWidth = 45;
            this._rgCbFontSize.FormattingEnabled = false;
            this._rgCbFontSize.ItemHeight = 15;
            this._rgCbFontSize.KeyTip = "FS";
            this.lp.SetLocalization(this._rgCbFontSize, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgCbFontSize.MaximumSize = new System.Drawing.Size(45, 0);
            this._rgCbFontSize.MinimumSize = new System.Drawing.Size(45, 0);
            this._rgCbFontSize.Text = "";
            this._rgCbFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this._rgCbFontSize_KeyDown);
            this._rgCbFontSize.SelectedIndexChanged += new System.EventHandler(this._rgCbFontSize_SelectedIndexChanged);
            // 
            // kryptonRibbonGroupCluster1
            // 
            this.kryptonRibbonGroupCluster1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnFontBold,
            this._rgBtnFontItalic,
            this._rgBtnFontUnderline});
            this.lp.SetLocalization(this.kryptonRibbonGroupCluster1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _rgBtnFontBold
            // 
            this._rgBtnFontBold.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnFontBold.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.FontBold16;
            this._rgBtnFontBold.KeyTip = "1";
            this.lp.SetLocalization(this._rgBtnFontBold, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipFontBold", "ToolTipBody", "Bold")}));
            this._rgBtnFontBold.ToolTipBody = "Bold";
            this._rgBtnFontBold.Click += new System.EventHandler(this._rgBtnFontBold_Click);
            // 
            // _rgBtnFontItalic
            // 
            this._rgBtnFontItalic.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnFontItalic.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.FontItalic16;
            this._rgBtnFontItalic.KeyTip = "2";
            this.lp.SetLocalization(this._rgBtnFontItalic, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipFontItalic", "ToolTipBody", "Italic")}));
            this._rgBtnFontItalic.ToolTipBody = "Italic";
            this._rgBtnFontItalic.Click += new System.EventHandler(this._rgBtnFontItalic_Click);
            // 
            // _rgBtnFontUnderline
            // 
            this._rgBtnFontUnderline.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnFontUnderline.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.FontUnderline16;
            this._rgBtnFontUnderline.KeyTip = "3";
            this.lp.SetLocalization(this._rgBtnFontUnderline, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipFontUderline", "ToolTipBody", "Underline")}));
            this._rgBtnFontUnderline.ToolTipBody = "Underline";
            this._rgBtnFontUnderline.Click += new System.EventHandler(this._rgBtnFontUnderline_Click);
            // 
            // kryptonRibbonGroupCluster2
            // 
            this.kryptonRibbonGroupCluster2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnFontIncSize,
            this._rgBtnFontDecSize});
            this.lp.SetLocalization(this.kryptonRibbonGroupCluster2, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _rgBtnFontIncSize
            // 
            this._rgBtnFontIncSize.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.FontFontSizeIncrease16;
            this._rgBtnFontIncSize.KeyTip = "4";
            this.lp.SetLocalization(this._rgBtnFontIncSize, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipFontSizeIncrease", "ToolTipBody", "Increase font size")}));
            this._rgBtnFontIncSize.ToolTipBody = "Increase font size";
            this._rgBtnFontIncSize.Click += new System.EventHandler(this._rgBtnFontIncSize_Click);
            // 
            // _rgBtnFontDecSize
            // 
            this._rgBtnFontDecSize.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.FontFontSizeDecrease16;
            this._rgBtnFontDecSize.KeyTip = "5";
            this.lp.SetLocalization(this._rgBtnFontDecSize, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipFontSizeDecrease", "ToolTipBody", "Decrease font size")}));
            this._rgBtnFontDecSize.ToolTipBody = "Decrease font size";
            this._rgBtnFontDecSize.Click += new System.EventHandler(this._rgBtnFontDecSize_Click);
            // 
            // kryptonRibbonGroupCluster3
            // 
            this.lp.SetLocalization(this.kryptonRibbonGroupCluster3, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // kryptonRibbonGroupCluster4
            // 
            this.kryptonRibbonGroupCluster4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnClearFormat});
            this.lp.SetLocalization(this.kryptonRibbonGroupCluster4, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _rgBtnClearFormat
            // 
            this._rgBtnClearFormat.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.FontClearFormat16;
            this._rgBtnClearFormat.KeyTip = "FC";
            this.lp.SetLocalization(this._rgBtnClearFormat, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipClearFormat", "ToolTipBody", "Use style only")}));
            this._rgBtnClearFormat.ToolTipBody = "Use style only";
            // 
            // _rgAlign
            // 
            this._rgAlign.DialogBoxLauncher = false;
            this._rgAlign.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentMiddleCenter16;
            this._rgAlign.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3,
            this.kryptonRibbonGroupTriple4,
            this.kryptonRibbonGroupTriple5,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple6});
            this.lp.SetLocalization(this._rgAlign, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupAlignment", "TextLine1", "Alignment")}));
            this._rgAlign.TextLine1 = "Alignment";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnAlignTL,
            this._rgBtnAlignML,
            this._rgBtnAlignBL});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple3, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple3.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Small;
            // 
            // _rgBtnAlignTL
            // 
            this._rgBtnAlignTL.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnAlignTL.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentTopLeft16;
            this._rgBtnAlignTL.KeyTip = "TL";
            this.lp.SetLocalization(this._rgBtnAlignTL, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("DesignerForm.RibbonUI", "Alignment.AlignTopLeftToolTipBody", "ToolTipBody", "Align Top Left")}));
            this._rgBtnAlignTL.TextLine1 = "TopLeft";
            this._rgBtnAlignTL.ToolTipBody = "Align Top Left";
            this._rgBtnAlignTL.Click += new System.EventHandler(this._rgBtnAlign_Click);
            // 
            // _rgBtnAlignML
            // 
            this._rgBtnAlignML.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnAlignML.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentMiddleLeft16;
            this._rgBtnAlignML.KeyTip = "ML";
            this.lp.SetLocalization(this._rgBtnAlignML, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("DesignerForm.RibbonUI", "Alignment.AlignMiddleLeftToolTipBody", "ToolTipBody", "Align Middle Left")}));
            this._rgBtnAlignML.TextLine1 = "MiddleLeft";
            this._rgBtnAlignML.ToolTipBody = "Align Middle Left";
            this._rgBtnAlignML.Click += new System.EventHandler(this._rgBtnAlign_Click);
            // 
            // _rgBtnAlignBL
            // 
            this._rgBtnAlignBL.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnAlignBL.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentBottomLeft16;
            this._rgBtnAlignBL.KeyTip = "BL";
            this.lp.SetLocalization(this._rgBtnAlignBL, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("DesignerForm.RibbonUI", "Alignment.AlignBottomLeftToolTipBody", "ToolTipBody", "Align Bottom Left")}));
            this._rgBtnAlignBL.TextLine1 = "BottomLeft";
            this._rgBtnAlignBL.ToolTipBody = "Align Bottom Left";
            this._rgBtnAlignBL.Click += new System.EventHandler(this._rgBtnAlign_Click);
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnAlignTC,
            this._rgBtnAlignMC,
            this._rgBtnAlignBC});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple4, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple4.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Small;
            // 
            // _rgBtnAlignTC
            // 
            this._rgBtnAlignTC.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnAlignTC.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentTopCenter16;
            this._rgBtnAlignTC.KeyTip = "TC";
            this.lp.SetLocalization(this._rgBtnAlignTC, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("DesignerForm.RibbonUI", "Alignment.AlignTopCenterToolTipBody", "ToolTipBody", "Align Top Center")}));
            this._rgBtnAlignTC.TextLine1 = "TopCenter";
            this._rgBtnAlignTC.ToolTipBody = "Align Top Center";
            this._rgBtnAlignTC.Click += new System.EventHandler(this._rgBtnAlign_Click);
            // 
            // _rgBtnAlignMC
            // 
            this._rgBtnAlignMC.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnAlignMC.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentMiddleCenter16;
            this._rgBtnAlignMC.KeyTip = "MC";
            this.lp.SetLocalization(this._rgBtnAlignMC, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("DesignerForm.RibbonUI", "Alignment.AlignMiddleCenterToolTipBody", "ToolTipBody", "Align Middle Center")}));
            this._rgBtnAlignMC.TextLine1 = "MiddleCenter";
            this._rgBtnAlignMC.ToolTipBody = "Align Middle Center";
            this._rgBtnAlignMC.Click += new System.EventHandler(this._rgBtnAlign_Click);
            // 
            // _rgBtnAlignBC
            // 
            this._rgBtnAlignBC.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnAlignBC.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentBottomCenter16;
            this._rgBtnAlignBC.KeyTip = "BC";
            this.lp.SetLocalization(this._rgBtnAlignBC, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("DesignerForm.RibbonUI", "Alignment.AlignBottomCenterToolTipBody", "ToolTipBody", "Align Bottom Center")}));
            this._rgBtnAlignBC.TextLine1 = "BorromCenter";
            this._rgBtnAlignBC.ToolTipBody = "Align Bottom Center";
            this._rgBtnAlignBC.Click += new System.EventHandler(this._rgBtnAlign_Click);
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnAlignTR,
            this._rgBtnAlignMR,
            this._rgBtnAlignBR});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple5, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple5.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Small;
            // 
            // _rgBtnAlignTR
            // 
            this._rgBtnAlignTR.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnAlignTR.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentTopRight16;
            this._rgBtnAlignTR.KeyTip = "TR";
            this.lp.SetLocalization(this._rgBtnAlignTR, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("DesignerForm.RibbonUI", "Alignment.AlignTopRightToolTipBody", "ToolTipBody", "Align Top Right")}));
            this._rgBtnAlignTR.TextLine1 = "TopRight";
            this._rgBtnAlignTR.ToolTipBody = "Align Top Right";
            this._rgBtnAlignTR.Click += new System.EventHandler(this._rgBtnAlign_Click);
            // 
            // _rgBtnAlignMR
            // 
            this._rgBtnAlignMR.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnAlignMR.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentMiddleRight16;
            this._rgBtnAlignMR.KeyTip = "MR";
            this.lp.SetLocalization(this._rgBtnAlignMR, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("DesignerForm.RibbonUI", "Alignment.AlignBottomRightToolTipBody", "ToolTipBody", "Align Bottom Right")}));
            this._rgBtnAlignMR.TextLine1 = "MiddleRight";
            this._rgBtnAlignMR.ToolTipBody = "Align Bottom Right";
            this._rgBtnAlignMR.Click += new System.EventHandler(this._rgBtnAlign_Click);
            // 
            // _rgBtnAlignBR
            // 
            this._rgBtnAlignBR.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnAlignBR.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentBottomRight16;
            this._rgBtnAlignBR.KeyTip = "BR";
            this.lp.SetLocalization(this._rgBtnAlignBR, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("DesignerForm.RibbonUI", "Alignment.AlignBottomRightToolTipBody", "ToolTipBody", "Align Bottom Right")}));
            this._rgBtnAlignBR.TextLine1 = "BottomRight";
            this._rgBtnAlignBR.ToolTipBody = "Align Bottom Right";
            this._rgBtnAlignBR.Click += new System.EventHandler(this._rgBtnAlign_Click);
            // 
            // kryptonRibbonGroupSeparator1
            // 
            this.lp.SetLocalization(this.kryptonRibbonGroupSeparator1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // kryptonRibbonGroupTriple6
            // 
            this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnRotate});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple6, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple6.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // _rgBtnRotate
            // 
            this._rgBtnRotate.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this._rgBtnRotate.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.AlignContentRotate32;
            this._rgBtnRotate.KeyTip = "A";
            this._rgBtnRotate.KryptonContextMenu = this._contextMenuRotate;
            this.lp.SetLocalization(this._rgBtnRotate, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextAngle", "TextLine1", "Angle"),
            new SysaVel.Framework.Localization.LocalizationBind("DesignerForm.RibbonUI", "Appearance.AngleToolTipBody", "ToolTipBody", "Rotate content to angle")}));
            this._rgBtnRotate.TextLine1 = "Angle";
            this._rgBtnRotate.ToolTipBody = "Rotate content to angle";
            // 
            // _contextMenuRotate
            // 
            this._contextMenuRotate.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            this.lp.SetLocalization(this._contextMenuRotate, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this._contextMenuItem0,
            this._contextMenuItem90,
            this._contextMenuItem180,
            this._contextMenuItem270});
            this.lp.SetLocalization(this.kryptonContextMenuItems1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _contextMenuItem0
            // 
            this._contextMenuItem0.CheckOnClick = true;
            this.lp.SetLocalization(this._contextMenuItem0, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextAngle0", "Text", "0 Degree")}));
            this._contextMenuItem0.Text = "0 Degree";
            this._contextMenuItem0.Click += new System.EventHandler(this._contextMenuItemRotate_Click);
            // 
            // _contextMenuItem90
            // 
            this._contextMenuItem90.CheckOnClick = true;
            this.lp.SetLocalization(this._contextMenuItem90, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextAngle90", "Text", "90 Degrees")}));
            this._contextMenuItem90.Text = "90 Degrees";
            this._contextMenuItem90.Click += new System.EventHandler(this._contextMenuItemRotate_Click);
            // 
            // _contextMenuItem180
            // 
            this._contextMenuItem180.CheckOnClick = true;
            this.lp.SetLocalization(this._contextMenuItem180, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextAngle180", "Text", "180 Degrees")}));
            this._contextMenuItem180.Text = "180 Degrees";
            this._contextMenuItem180.Click += new System.EventHandler(this._contextMenuItemRotate_Click);
            // 
            // _contextMenuItem270
            // 
            this._contextMenuItem270.CheckOnClick = true;
            this.lp.SetLocalization(this._contextMenuItem270, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextAngle270", "Text", "270 Degrees")}));
            this._contextMenuItem270.Text = "270 Degrees";
            this._contextMenuItem270.Click += new System.EventHandler(this._contextMenuItemRotate_Click);
            // 
            // _rgBordersAndFill
            // 
            this._rgBordersAndFill.DialogBoxLauncher = false;
            this._rgBordersAndFill.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple32});
            this.lp.SetLocalization(this._rgBordersAndFill, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupBorder", "TextLine1", "Border & Fill")}));
            this._rgBordersAndFill.TextLine1 = "Border & Fill";
            // 
            // kryptonRibbonGroupTriple32
            // 
            this.kryptonRibbonGroupTriple32.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton3});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple32, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // kryptonRibbonGroupButton3
            // 
            this.kryptonRibbonGroupButton3.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.BorderMargins32;
            this.kryptonRibbonGroupButton3.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.BorderMargins16;
            this.kryptonRibbonGroupButton3.KeyTip = "MO";
            this.lp.SetLocalization(this.kryptonRibbonGroupButton3, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextMargins", "TextLine1", "Margin"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipMargins", "ToolTipBody", "Margins")}));
            this.kryptonRibbonGroupButton3.TextLine1 = "Margin";
            this.kryptonRibbonGroupButton3.ToolTipBody = "Margins";
            this.kryptonRibbonGroupButton3.Click += new System.EventHandler(this.kryptonRibbonGroupButton3_Click);
            // 
            // _rgStyles
            // 
            this._rgStyles.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.StyleEditor16;
            this._rgStyles.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this._rgGalleryStyle,
            this.kryptonRibbonGroupTriple7});
            this._rgStyles.KeyTipDialogLauncher = "SD";
            this.lp.SetLocalization(this._rgStyles, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupStyles", "TextLine1", "Styles")}));
            this._rgStyles.TextLine1 = "Styles";
            this._rgStyles.DialogBoxLauncherClick += new System.EventHandler(this._rgStyles_DialogBoxLauncherClick);
            // 
            // _rgGalleryStyle
            // 
            this._rgGalleryStyle.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.StyleGallery32;
            this._rgGalleryStyle.ImageList = this._imageListStyles;
            this._rgGalleryStyle.KeyTip = "G";
            this._rgGalleryStyle.LargeItemCount = 4;
            this.lp.SetLocalization(this._rgGalleryStyle, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgGalleryStyle.SelectedIndexChanged += new System.EventHandler(this._rgGalleryStyle_SelectedIndexChanged);
            this._rgGalleryStyle.TrackingImage += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ImageSelectEventArgs>(this._rgGalleryStyle_TrackingImage);
            this._rgGalleryStyle.GalleryDropMenu += new System.EventHandler<ComponentFactory.Krypton.Ribbon.GalleryDropMenuEventArgs>(this._rgGalleryStyle_GalleryDropMenu);
            // 
            // _imageListStyles
            // 
            this._imageListStyles.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this._imageListStyles.ImageSize = new System.Drawing.Size(64, 48);
            this.lp.SetLocalization(this._imageListStyles, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._imageListStyles.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // kryptonRibbonGroupTriple7
            // 
            this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnStyleEditor});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple7, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple7.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // _rgBtnStyleEditor
            // 
            this._rgBtnStyleEditor.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.StyleEditor32;
            this._rgBtnStyleEditor.KeyTip = "SE";
            this.lp.SetLocalization(this._rgBtnStyleEditor, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextEditStyleLine1", "TextLine1", "Edit"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextEditStyleLine2", "TextLine2", "Style"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipEditStyle", "ToolTipBody", "Edit document styles")}));
            this._rgBtnStyleEditor.TextLine1 = "Edit";
            this._rgBtnStyleEditor.TextLine2 = "Style";
            this._rgBtnStyleEditor.ToolTipBody = "Edit document styles";
            this._rgBtnStyleEditor.Click += new System.EventHandler(this._rgBtnStyleEditor_Click);
            // 
            // _rgSelect
            // 
            this._rgSelect.DialogBoxLauncher = false;
            this._rgSelect.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.SelectionSelect16;
            this._rgSelect.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple8});
            this.lp.SetLocalization(this._rgSelect, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupSelect", "TextLine1", "Select")}));
            this._rgSelect.TextLine1 = "Select";
            // 
            // kryptonRibbonGroupTriple8
            // 
            this.kryptonRibbonGroupTriple8.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnSelect,
            this._rgBtnSelectAll,
            this._rgBtnExpanSelection});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple8, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple8.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnSelect
            // 
            this._rgBtnSelect.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.SelectionSelect16;
            this._rgBtnSelect.KeyTip = "SS";
            this.lp.SetLocalization(this._rgBtnSelect, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnSelect.TextLine1 = "Select";
            // 
            // _rgBtnSelectAll
            // 
            this._rgBtnSelectAll.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.SelectionSelectAll16;
            this.lp.SetLocalization(this._rgBtnSelectAll, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnSelectAll.TextLine1 = "Select All";
            this._rgBtnSelectAll.Visible = false;
            // 
            // _rgBtnExpanSelection
            // 
            this.lp.SetLocalization(this._rgBtnExpanSelection, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnExpanSelection.TextLine1 = "Expand Selection";
            this._rgBtnExpanSelection.Visible = false;
            // 
            // _rtInsert
            // 
            this._rtInsert.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this._rgPage,
            this._rgText,
            this._rgIllustration,
            this._rgContainer,
            this._rgObsolete});
            this._rtInsert.KeyTip = "I";
            this.lp.SetLocalization(this._rtInsert, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TabInsert", "Text", "Insert")}));
            this._rtInsert.Text = "Insert";
            // 
            // _rgPage
            // 
            this._rgPage.AllowCollapsed = false;
            this._rgPage.DialogBoxLauncher = false;
            this._rgPage.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertNewPage16;
            this._rgPage.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple9,
            this.kryptonRibbonGroupTriple10});
            this.lp.SetLocalization(this._rgPage, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupPage", "TextLine1", "Page")}));
            this._rgPage.TextLine1 = "Page";
            // 
            // kryptonRibbonGroupTriple9
            // 
            this.kryptonRibbonGroupTriple9.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnNewPage});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple9, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple9.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // _rgBtnNewPage
            // 
            this._rgBtnNewPage.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertNewPage32;
            this._rgBtnNewPage.KeyTip = "PN";
            this.lp.SetLocalization(this._rgBtnNewPage, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "NewPageNew", "TextLine1", "New"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "NewPagePage", "TextLine2", "Page"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.ReportDesigner", "AddPage.ActionToolTip", "ToolTipBody", "Add new page")}));
            this._rgBtnNewPage.TextLine1 = "New";
            this._rgBtnNewPage.TextLine2 = "Page";
            // 
            // kryptonRibbonGroupTriple10
            // 
            this.kryptonRibbonGroupTriple10.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnPageHeader,
            this._rgBtnPageOverlay,
            this._rgBtnPageFooter});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple10, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple10.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnPageHeader
            // 
            this._rgBtnPageHeader.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertPageHeader16;
            this._rgBtnPageHeader.KeyTip = "PH";
            this.lp.SetLocalization(this._rgBtnPageHeader, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnPageHeader.TextLine1 = "Page Header";
            // 
            // _rgBtnPageOverlay
            // 
            this._rgBtnPageOverlay.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertPageOverlay16;
            this._rgBtnPageOverlay.KeyTip = "PO";
            this.lp.SetLocalization(this._rgBtnPageOverlay, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnPageOverlay.TextLine1 = "Page Overlay";
            // 
            // _rgBtnPageFooter
            // 
            this._rgBtnPageFooter.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertPageFooter16;
            this._rgBtnPageFooter.KeyTip = "PF";
            this.lp.SetLocalization(this._rgBtnPageFooter, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnPageFooter.TextLine1 = "Page Footer";
            // 
            // _rgText
            // 
            this._rgText.DialogBoxLauncher = false;
            this._rgText.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertTextBox16;
            this._rgText.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple11});
            this.lp.SetLocalization(this._rgText, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupText", "TextLine1", "Text")}));
            this._rgText.TextLine1 = "Text";
            // 
            // kryptonRibbonGroupTriple11
            // 
            this.kryptonRibbonGroupTriple11.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnTextBox,
            this._rgBtnAdvancedText,
            this._rgBtnRichText});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple11, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple11.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnTextBox
            // 
            this._rgBtnTextBox.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertTextBox16;
            this._rgBtnTextBox.KeyTip = "T";
            this.lp.SetLocalization(this._rgBtnTextBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnTextBox.TextLine1 = "TextBox";
            // 
            // _rgBtnAdvancedText
            // 
            this._rgBtnAdvancedText.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertAdvancedText16;
            this._rgBtnAdvancedText.KeyTip = "A";
            this.lp.SetLocalization(this._rgBtnAdvancedText, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnAdvancedText.TextLine1 = "AdvancedText";
            // 
            // _rgBtnRichText
            // 
            this._rgBtnRichText.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertRichText16;
            this._rgBtnRichText.KeyTip = "R";
            this.lp.SetLocalization(this._rgBtnRichText, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnRichText.TextLine1 = "RichText";
            // 
            // _rgIllustration
            // 
            this._rgIllustration.DialogBoxLauncher = false;
            this._rgIllustration.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertPicture16;
            this._rgIllustration.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple12,
            this.kryptonRibbonGroupTriple13,
            this.kryptonRibbonGroupTriple14});
            this.lp.SetLocalization(this._rgIllustration, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupIllustration", "TextLine1", "Illustration")}));
            this._rgIllustration.TextLine1 = "Illustration";
            // 
            // kryptonRibbonGroupTriple12
            // 
            this.kryptonRibbonGroupTriple12.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnPicture});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple12, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple12.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // _rgBtnPicture
            // 
            this._rgBtnPicture.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertPicture32;
            this._rgBtnPicture.KeyTip = "PI";
            this.lp.SetLocalization(this._rgBtnPicture, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnPicture.TextLine1 = "Picture";
            // 
            // kryptonRibbonGroupTriple13
            // 
            this.kryptonRibbonGroupTriple13.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnShape,
            this._rgBtnZipCode,
            this._rgBtnBarCode});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple13, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple13.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnShape
            // 
            this._rgBtnShape.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertShapes16;
            this._rgBtnShape.KeyTip = "S";
            this.lp.SetLocalization(this._rgBtnShape, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnShape.TextLine1 = "Shape";
            // 
            // _rgBtnZipCode
            // 
            this._rgBtnZipCode.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertZipCode16;
            this._rgBtnZipCode.KeyTip = "Z";
            this.lp.SetLocalization(this._rgBtnZipCode, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnZipCode.TextLine1 = "ZipCode";
            // 
            // _rgBtnBarCode
            // 
            this._rgBtnBarCode.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertBarCode16;
            this.lp.SetLocalization(this._rgBtnBarCode, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnBarCode.TextLine1 = "BarCode";
            // 
            // kryptonRibbonGroupTriple14
            // 
            this.kryptonRibbonGroupTriple14.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnChart,
            this._rgBtnWidget,
            this._rgBtnWinFormControl});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple14, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple14.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnChart
            // 
            this._rgBtnChart.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertChart16;
            this._rgBtnChart.KeyTip = "CH";
            this.lp.SetLocalization(this._rgBtnChart, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnChart.TextLine1 = "Chart";
            // 
            // _rgBtnWidget
            // 
            this._rgBtnWidget.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertWidget16;
            this._rgBtnWidget.KeyTip = "WG";
            this.lp.SetLocalization(this._rgBtnWidget, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnWidget.TextLine1 = "Widget";
            // 
            // _rgBtnWinFormControl
            // 
            this._rgBtnWinFormControl.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertWindowsControl16;
            this._rgBtnWinFormControl.KeyTip = "WF";
            this.lp.SetLocalization(this._rgBtnWinFormControl, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnWinFormControl.TextLine1 = "WinFormsControl";
            // 
            // _rgContainer
            // 
            this._rgContainer.DialogBoxLauncher = false;
            this._rgContainer.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertDataBand16;
            this._rgContainer.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple15,
            this.kryptonRibbonGroupTriple16,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonRibbonGroupTriple18,
            this.kryptonRibbonGroupSeparator3,
            this.kryptonRibbonGroupTriple17});
            this.lp.SetLocalization(this._rgContainer, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupContainer", "TextLine1", "Container")}));
            this._rgContainer.TextLine1 = "Container";
            // 
            // kryptonRibbonGroupTriple15
            // 
            this.kryptonRibbonGroupTriple15.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnDataBand,
            this._rgBtnGroupBand,
            this._rgBtnBandContainer});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple15, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple15.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnDataBand
            // 
            this._rgBtnDataBand.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertDataBand16;
            this._rgBtnDataBand.KeyTip = "DB";
            this.lp.SetLocalization(this._rgBtnDataBand, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnDataBand.TextLine1 = "DataBand";
            // 
            // _rgBtnGroupBand
            // 
            this._rgBtnGroupBand.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertGroupBand16;
            this._rgBtnGroupBand.KeyTip = "GB";
            this.lp.SetLocalization(this._rgBtnGroupBand, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnGroupBand.TextLine1 = "GroupBand";
            // 
            // _rgBtnBandContainer
            // 
            this._rgBtnBandContainer.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertBandContainer16;
            this._rgBtnBandContainer.KeyTip = "BC";
            this.lp.SetLocalization(this._rgBtnBandContainer, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnBandContainer.TextLine1 = "BandConatiner";
            // 
            // kryptonRibbonGroupTriple16
            // 
            this.kryptonRibbonGroupTriple16.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnSideBySide,
            this._rgBtnCrossBand});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple16, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple16.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnSideBySide
            // 
            this._rgBtnSideBySide.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertSideBySide16;
            this._rgBtnSideBySide.KeyTip = "SB";
            this.lp.SetLocalization(this._rgBtnSideBySide, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnSideBySide.TextLine1 = "SideBySide";
            // 
            // _rgBtnCrossBand
            // 
            this._rgBtnCrossBand.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertCrossBand16;
            this._rgBtnCrossBand.KeyTip = "CB";
            this.lp.SetLocalization(this._rgBtnCrossBand, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnCrossBand.TextLine1 = "CrossBand";
            // 
            // kryptonRibbonGroupSeparator2
            // 
            this.lp.SetLocalization(this.kryptonRibbonGroupSeparator2, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // kryptonRibbonGroupTriple18
            // 
            this.kryptonRibbonGroupTriple18.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnHeader,
            this._rgBtnDetail,
            this._rgBtnFooter});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple18, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple18.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnHeader
            // 
            this._rgBtnHeader.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertHeader16;
            this._rgBtnHeader.KeyTip = "H";
            this.lp.SetLocalization(this._rgBtnHeader, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnHeader.TextLine1 = "Header";
            // 
            // _rgBtnDetail
            // 
            this._rgBtnDetail.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertDetail16;
            this._rgBtnDetail.KeyTip = "DT";
            this.lp.SetLocalization(this._rgBtnDetail, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnDetail.TextLine1 = "Detail";
            // 
            // _rgBtnFooter
            // 
            this._rgBtnFooter.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertFooter16;
            this._rgBtnFooter.KeyTip = "F";
            this.lp.SetLocalization(this._rgBtnFooter, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnFooter.TextLine1 = "Footer";
            // 
            // kryptonRibbonGroupSeparator3
            // 
            this.lp.SetLocalization(this.kryptonRibbonGroupSeparator3, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // kryptonRibbonGroupTriple17
            // 
            this.kryptonRibbonGroupTriple17.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnSubReport,
            this._rgBtnContent,
            this._rgBtnPivotTable});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple17, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple17.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnSubReport
            // 
            this._rgBtnSubReport.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertSubReport16;
            this._rgBtnSubReport.KeyTip = "SR";
            this.lp.SetLocalization(this._rgBtnSubReport, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnSubReport.TextLine1 = "SubReport";
            // 
            // _rgBtnContent
            // 
            this._rgBtnContent.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertContent16;
            this._rgBtnContent.KeyTip = "CC";
            this.lp.SetLocalization(this._rgBtnContent, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnContent.TextLine1 = "Content";
            // 
            // _rgBtnPivotTable
            // 
            this._rgBtnPivotTable.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertPivotTable16;
            this._rgBtnPivotTable.KeyTip = "PT";
            this.lp.SetLocalization(this._rgBtnPivotTable, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnPivotTable.TextLine1 = "PivotTable";
            // 
            // _rgObsolete
            // 
            this._rgObsolete.AllowCollapsed = false;
            this._rgObsolete.DialogBoxLauncher = false;
            this._rgObsolete.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple19});
            this.lp.SetLocalization(this._rgObsolete, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupObsolete", "TextLine1", "Obsolete")}));
            this._rgObsolete.TextLine1 = "Obsolete";
            // 
            // kryptonRibbonGroupTriple19
            // 
            this.kryptonRibbonGroupTriple19.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnGroupHeader,
            this._rgBtnGroupFooter});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple19, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple19.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnGroupHeader
            // 
            this._rgBtnGroupHeader.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertGroupHeader16;
            this._rgBtnGroupHeader.KeyTip = "GH";
            this.lp.SetLocalization(this._rgBtnGroupHeader, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnGroupHeader.TextLine1 = "GroupHeader";
            // 
            // _rgBtnGroupFooter
            // 
            this._rgBtnGroupFooter.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertGroupFooter16;
            this._rgBtnGroupFooter.KeyTip = "GF";
            this.lp.SetLocalization(this._rgBtnGroupFooter, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnGroupFooter.TextLine1 = "GroupFooter";
            // 
            // _rtLayout
            // 
            this._rtLayout.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this._rgPageLayout,
            this._rgArrangement});
            this._rtLayout.KeyTip = "L";
            this.lp.SetLocalization(this._rtLayout, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TabLayout", "Text", "Layout")}));
            this._rtLayout.Text = "Layout";
            // 
            // _rgPageLayout
            // 
            this._rgPageLayout.DialogBoxLauncher = false;
            this._rgPageLayout.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.InsertNewPage16;
            this._rgPageLayout.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple20});
            this.lp.SetLocalization(this._rgPageLayout, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupPageLayout", "TextLine1", "Page Layout")}));
            this._rgPageLayout.TextLine1 = "Page Layout";
            // 
            // kryptonRibbonGroupTriple20
            // 
            this.kryptonRibbonGroupTriple20.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnPageOrientation,
            this._rgBtnPageSize,
            this._rgBtnPageMargins});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple20, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple20.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // _rgBtnPageOrientation
            // 
            this._rgBtnPageOrientation.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this._rgBtnPageOrientation.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.PageOrientation32;
            this._rgBtnPageOrientation.KryptonContextMenu = this._pageOrientationContextMenu;
            this.lp.SetLocalization(this._rgBtnPageOrientation, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Properties", "Orientation", "TextLine1", "Orientation"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Descriptions", "Page.Orientation", "ToolTipBody", "Determines the page orientation.")}));
            this._rgBtnPageOrientation.TextLine1 = "Orientation";
            this._rgBtnPageOrientation.ToolTipBody = "Determines the page orientation.";
            // 
            // _pageOrientationContextMenu
            // 
            this._pageOrientationContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems4});
            this.lp.SetLocalization(this._pageOrientationContextMenu, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this._orientationPortraitContextMenuItem,
            this._orientationLandscapeContextMenuItem});
            this.lp.SetLocalization(this.kryptonContextMenuItems4, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _orientationPortraitContextMenuItem
            // 
            this._orientationPortraitContextMenuItem.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.PageOrientationPortrait32;
            this.lp.SetLocalization(this._orientationPortraitContextMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Wizards.CommonWizardControl", "Portrait", "Text", "Portrait")}));
            this._orientationPortraitContextMenuItem.Text = "Portrait";
            this._orientationPortraitContextMenuItem.Click += new System.EventHandler(this._orientationPortraitContextMenuItem_Click);
            // 
            // _orientationLandscapeContextMenuItem
            // 
            this._orientationLandscapeContextMenuItem.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.PageOrientationLandscape32;
            this.lp.SetLocalization(this._orientationLandscapeContextMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Wizards.CommonWizardControl", "Landscape", "Text", "Landscape")}));
            this._orientationLandscapeContextMenuItem.Text = "Landscape";
            this._orientationLandscapeContextMenuItem.Click += new System.EventHandler(this._orientationLandscapeContextMenuItem_Click);
            // 
            // _rgBtnPageSize
            // 
            this._rgBtnPageSize.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this._rgBtnPageSize.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.PageSize32;
            this._rgBtnPageSize.KryptonContextMenu = this._pageSizeContextMenu;
            this.lp.SetLocalization(this._rgBtnPageSize, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Properties", "Size", "TextLine1", "Size"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Descriptions", "Page.Size", "ToolTipBody", "Determines the size of page")}));
            this._rgBtnPageSize.TextLine1 = "Size";
            this._rgBtnPageSize.ToolTipBody = "Determines the size of page";
            this._rgBtnPageSize.DropDown += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ContextMenuArgs>(this._rgBtnPageSize_DropDown);
            // 
            // _pageSizeContextMenu
            // 
            this._pageSizeContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this._pageSizeContextMenuItems});
            this.lp.SetLocalization(this._pageSizeContextMenu, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _pageSizeContextMenuItems
            // 
            this._pageSizeContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem1});
            this.lp.SetLocalization(this._pageSizeContextMenuItems, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._pageSizeContextMenuItems.StandardStyle = false;
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.ExtraText = "Extra text";
            this.kryptonContextMenuItem1.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.BlankImage32;
            this.lp.SetLocalization(this.kryptonContextMenuItem1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonContextMenuItem1.Text = "Text";
            // 
            // _rgBtnPageMargins
            // 
            this._rgBtnPageMargins.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this._rgBtnPageMargins.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.PageMargins32;
            this.lp.SetLocalization(this._rgBtnPageMargins, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnPageMargins.TextLine1 = "Margins";
            this._rgBtnPageMargins.Visible = false;
            // 
            // _rgArrangement
            // 
            this._rgArrangement.AllowCollapsed = false;
            this._rgArrangement.DialogBoxLauncher = false;
            this._rgArrangement.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple21,
            this.kryptonRibbonGroupTriple22,
            this.kryptonRibbonGroupTriple23});
            this.lp.SetLocalization(this._rgArrangement, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupArragement", "TextLine1", "Arragenment")}));
            this._rgArrangement.TextLine1 = "Arragenment";
            // 
            // kryptonRibbonGroupTriple21
            // 
            this.kryptonRibbonGroupTriple21.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnSizeToGrid});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple21, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple21.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // _rgBtnSizeToGrid
            // 
            this._rgBtnSizeToGrid.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutSizeToGrid32;
            this.lp.SetLocalization(this._rgBtnSizeToGrid, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextSizeToGridLine1", "TextLine1", "Size to"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextSizeToGridLine2", "TextLine2", "Grid"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Descriptions", "SizeToGris", "ToolTipBody", "Size to grid")}));
            this._rgBtnSizeToGrid.TextLine1 = "Size to";
            this._rgBtnSizeToGrid.TextLine2 = "Grid";
            this._rgBtnSizeToGrid.ToolTipBody = "Size to grid";
            this._rgBtnSizeToGrid.Click += new System.EventHandler(this._rgBtnSizeToGrid_Click);
            // 
            // kryptonRibbonGroupTriple22
            // 
            this.kryptonRibbonGroupTriple22.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnMoveForward,
            this._rgBtnMoveBack,
            this._rgBtnAlignObjects});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple22, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple22.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // _rgBtnMoveForward
            // 
            this._rgBtnMoveForward.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this._rgBtnMoveForward.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutMoveForward32;
            this._rgBtnMoveForward.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutMoveForward16;
            this._rgBtnMoveForward.KeyTip = "F";
            this._rgBtnMoveForward.KryptonContextMenu = this._moveForwardContextMenu;
            this.lp.SetLocalization(this._rgBtnMoveForward, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnMoveForward.TextLine1 = "Move Forward";
            // 
            // _moveForwardContextMenu
            // 
            this._moveForwardContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems2});
            this.lp.SetLocalization(this._moveForwardContextMenu, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this._moveForwardContextMenuItem,
            this._bringToFrontContextMenuItem});
            this.lp.SetLocalization(this.kryptonContextMenuItems2, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _moveForwardContextMenuItem
            // 
            this.lp.SetLocalization(this._moveForwardContextMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._moveForwardContextMenuItem.Text = "Move Forward";
            // 
            // _bringToFrontContextMenuItem
            // 
            this.lp.SetLocalization(this._bringToFrontContextMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._bringToFrontContextMenuItem.Text = "Bring to Front";
            // 
            // _rgBtnMoveBack
            // 
            this._rgBtnMoveBack.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this._rgBtnMoveBack.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutMoveBack32;
            this._rgBtnMoveBack.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutMoveBack16;
            this._rgBtnMoveBack.KryptonContextMenu = this._moveBackContextMenu;
            this.lp.SetLocalization(this._rgBtnMoveBack, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnMoveBack.TextLine1 = "Move Back";
            // 
            // _moveBackContextMenu
            // 
            this._moveBackContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3});
            this.lp.SetLocalization(this._moveBackContextMenu, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this._moveBackContextMenuItem,
            this._sendToBackContextMenuItem});
            this.lp.SetLocalization(this.kryptonContextMenuItems3, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _moveBackContextMenuItem
            // 
            this.lp.SetLocalization(this._moveBackContextMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._moveBackContextMenuItem.Text = "Move Back";
            // 
            // _sendToBackContextMenuItem
            // 
            this.lp.SetLocalization(this._sendToBackContextMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._sendToBackContextMenuItem.Text = "Send to Back";
            // 
            // _rgBtnAlignObjects
            // 
            this._rgBtnAlignObjects.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutAlign32;
            this._rgBtnAlignObjects.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutAlign16;
            this._rgBtnAlignObjects.KeyTip = "A";
            this.lp.SetLocalization(this._rgBtnAlignObjects, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnAlignObjects.TextLine1 = "Align Objects";
            // 
            // kryptonRibbonGroupTriple23
            // 
            this.kryptonRibbonGroupTriple23.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnSize});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple23, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple23.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // _rgBtnSize
            // 
            this._rgBtnSize.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
            this._rgBtnSize.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutSize32;
            this._rgBtnSize.KryptonContextMenu = this._controlsResizeContextMenu;
            this.lp.SetLocalization(this._rgBtnSize, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Properties", "Size", "TextLine1", "Size"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Descriptions", "Arangement.Size", "ToolTipBody", "Resize selected elements")}));
            this._rgBtnSize.TextLine1 = "Size";
            this._rgBtnSize.ToolTipBody = "Resize selected elements";
            // 
            // _controlsResizeContextMenu
            // 
            this._controlsResizeContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems5});
            this.lp.SetLocalization(this._controlsResizeContextMenu, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // kryptonContextMenuItems5
            // 
            this.kryptonContextMenuItems5.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this._controlsSameWidthContextMenuItem,
            this._controlsSameHeightContextMenuItem,
            this._controlsSameSizeContextMenuItem});
            this.lp.SetLocalization(this.kryptonContextMenuItems5, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _controlsSameWidthContextMenuItem
            // 
            this._controlsSameWidthContextMenuItem.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutSizeSameWidth16;
            this.lp.SetLocalization(this._controlsSameWidthContextMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._controlsSameWidthContextMenuItem.Text = "Same Width";
            this._controlsSameWidthContextMenuItem.Click += new System.EventHandler(this._controlsSameWidthContextMenuItem_Click);
            // 
            // _controlsSameHeightContextMenuItem
            // 
            this._controlsSameHeightContextMenuItem.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutSizeSameHeight16;
            this.lp.SetLocalization(this._controlsSameHeightContextMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._controlsSameHeightContextMenuItem.Text = "Same Height";
            this._controlsSameHeightContextMenuItem.Click += new System.EventHandler(this._controlsSameHeightContextMenuItem_Click);
            // 
            // _controlsSameSizeContextMenuItem
            // 
            this._controlsSameSizeContextMenuItem.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.LayoutSizeSameSize16;
            this.lp.SetLocalization(this._controlsSameSizeContextMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._controlsSameSizeContextMenuItem.Text = "Same Size";
            this._controlsSameSizeContextMenuItem.Click += new System.EventHandler(this._controlsSameSizeContextMenuItem_Click);
            // 
            // _rtView
            // 
            this._rtView.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this._rgShowHide,
            this._rgZoomAndPan,
            this.kryptonRibbonGroup3});
            this._rtView.KeyTip = "V";
            this.lp.SetLocalization(this._rtView, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TabView", "Text", "View")}));
            this._rtView.Text = "View";
            // 
            // _rgShowHide
            // 
            this._rgShowHide.DialogBoxLauncher = false;
            this._rgShowHide.Image = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ShowHideGroup16;
            this._rgShowHide.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple33,
            this.kryptonRibbonGroupTriple34});
            this.lp.SetLocalization(this._rgShowHide, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupShowHide", "TextLine1", "Show/Hide")}));
            this._rgShowHide.TextLine1 = "Show/Hide";
            // 
            // kryptonRibbonGroupTriple33
            // 
            this.kryptonRibbonGroupTriple33.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._showGridRibbonGroupCheckBox,
            this._snapToGridRibbonGroupCheckBox,
            this._showRulersRibbonGroupCheckBox});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple33, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple33.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _showGridRibbonGroupCheckBox
            // 
            this._showGridRibbonGroupCheckBox.KeyTip = "G";
            this.lp.SetLocalization(this._showGridRibbonGroupCheckBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._showGridRibbonGroupCheckBox.TextLine1 = "ShowGrid";
            // 
            // _snapToGridRibbonGroupCheckBox
            // 
            this._snapToGridRibbonGroupCheckBox.KeyTip = "S";
            this.lp.SetLocalization(this._snapToGridRibbonGroupCheckBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._snapToGridRibbonGroupCheckBox.TextLine1 = "SnapToGrid";
            // 
            // _showRulersRibbonGroupCheckBox
            // 
            this._showRulersRibbonGroupCheckBox.KeyTip = "R";
            this.lp.SetLocalization(this._showRulersRibbonGroupCheckBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._showRulersRibbonGroupCheckBox.TextLine1 = "ShowRules";
            // 
            // kryptonRibbonGroupTriple34
            // 
            this.kryptonRibbonGroupTriple34.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._showObjectBoundsRibbonGroupCheckBox,
            this._autoLayoutBandsRibbonGroupCheckBox});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple34, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple34.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _showObjectBoundsRibbonGroupCheckBox
            // 
            this._showObjectBoundsRibbonGroupCheckBox.KeyTip = "B";
            this.lp.SetLocalization(this._showObjectBoundsRibbonGroupCheckBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._showObjectBoundsRibbonGroupCheckBox.TextLine1 = "ShowObjectBounds";
            // 
            // _autoLayoutBandsRibbonGroupCheckBox
            // 
            this._autoLayoutBandsRibbonGroupCheckBox.KeyTip = "L";
            this.lp.SetLocalization(this._autoLayoutBandsRibbonGroupCheckBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._autoLayoutBandsRibbonGroupCheckBox.TextLine1 = "AutoLayoutBands";
            // 
            // _rgZoomAndPan
            // 
            this._rgZoomAndPan.DialogBoxLauncher = false;
            this._rgZoomAndPan.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple31,
            this.kryptonRibbonGroupTriple26,
            this.kryptonRibbonGroupTriple27,
            this.kryptonRibbonGroupTriple28,
            this.kryptonRibbonGroupLines7});
            this.lp.SetLocalization(this._rgZoomAndPan, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupZoom", "TextLine1", "Zoom & Pan")}));
            this._rgZoomAndPan.TextLine1 = "Zoom & Pan";
            // 
            // kryptonRibbonGroupTriple31
            // 
            this.kryptonRibbonGroupTriple31.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnZoom});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple31, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple31.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // _rgBtnZoom
            // 
            this._rgBtnZoom.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ZoomZoom32;
            this.lp.SetLocalization(this._rgBtnZoom, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnZoom.TextLine1 = "Zoom";
            this._rgBtnZoom.Visible = false;
            // 
            // kryptonRibbonGroupTriple26
            // 
            this.kryptonRibbonGroupTriple26.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnZoomIn,
            this._rgBtnZoomOut,
            this._rgBtnPan});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple26, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple26.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Small;
            // 
            // _rgBtnZoomIn
            // 
            this._rgBtnZoomIn.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnZoomIn.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ZoomZoomIn16;
            this._rgBtnZoomIn.KeyTip = "I";
            this.lp.SetLocalization(this._rgBtnZoomIn, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnZoomIn.TextLine1 = "Zoom in";
            // 
            // _rgBtnZoomOut
            // 
            this._rgBtnZoomOut.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnZoomOut.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ZoomZoomOut16;
            this._rgBtnZoomOut.KeyTip = "O";
            this.lp.SetLocalization(this._rgBtnZoomOut, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnZoomOut.TextLine1 = "Zoom out";
            // 
            // _rgBtnPan
            // 
            this._rgBtnPan.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnPan.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ZoomPan16;
            this._rgBtnPan.KeyTip = "P";
            this.lp.SetLocalization(this._rgBtnPan, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnPan.TextLine1 = "Pan";
            // 
            // kryptonRibbonGroupTriple27
            // 
            this.kryptonRibbonGroupTriple27.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnZoomRegion,
            this._rgBtnZoomDynamic});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple27, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple27.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Small;
            // 
            // _rgBtnZoomRegion
            // 
            this._rgBtnZoomRegion.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnZoomRegion.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ZoomRegionZoom16;
            this._rgBtnZoomRegion.KeyTip = "Y";
            this.lp.SetLocalization(this._rgBtnZoomRegion, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnZoomRegion.TextLine1 = "Zoom Region";
            // 
            // _rgBtnZoomDynamic
            // 
            this._rgBtnZoomDynamic.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnZoomDynamic.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ZoomZoomDynamic16;
            this._rgBtnZoomDynamic.KeyTip = "D";
            this.lp.SetLocalization(this._rgBtnZoomDynamic, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnZoomDynamic.TextLine1 = "Dynamic Zoom";
            // 
            // kryptonRibbonGroupTriple28
            // 
            this.kryptonRibbonGroupTriple28.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnZoomActual});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple28, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _rgBtnZoomActual
            // 
            this._rgBtnZoomActual.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnZoomActual.ImageLarge = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ZoomActualSize32;
            this._rgBtnZoomActual.KeyTip = "A";
            this.lp.SetLocalization(this._rgBtnZoomActual, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnZoomActual.TextLine1 = "100%";
            // 
            // kryptonRibbonGroupLines7
            // 
            this.kryptonRibbonGroupLines7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnFitToPageWidth,
            this._rgBtnFitToWholePage});
            this.lp.SetLocalization(this.kryptonRibbonGroupLines7, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _rgBtnFitToPageWidth
            // 
            this._rgBtnFitToPageWidth.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnFitToPageWidth.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ZoomFitToPageWidth16;
            this._rgBtnFitToPageWidth.KeyTip = "ZW";
            this.lp.SetLocalization(this._rgBtnFitToPageWidth, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnFitToPageWidth.TextLine1 = "Fit to Page Width";
            // 
            // _rgBtnFitToWholePage
            // 
            this._rgBtnFitToWholePage.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this._rgBtnFitToWholePage.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.ZoomFitToWholePage16;
            this._rgBtnFitToWholePage.KeyTip = "ZP";
            this.lp.SetLocalization(this._rgBtnFitToWholePage, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._rgBtnFitToWholePage.TextLine1 = "Fit to Whole Page";
            // 
            // kryptonRibbonGroup3
            // 
            this.kryptonRibbonGroup3.DialogBoxLauncher = false;
            this.kryptonRibbonGroup3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple29,
            this.kryptonRibbonGroupTriple30});
            this.lp.SetLocalization(this.kryptonRibbonGroup3, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "GroupWindows", "TextLine1", "Windows")}));
            this.kryptonRibbonGroup3.TextLine1 = "Windows";
            // 
            // kryptonRibbonGroupTriple29
            // 
            this.kryptonRibbonGroupTriple29.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnWindowProperties,
            this._rgBtnWindowDocumentTree,
            this._rgBtnWindowDataSource});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple29, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple29.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnWindowProperties
            // 
            this._rgBtnWindowProperties.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.WindowsProperties16;
            this._rgBtnWindowProperties.KeyTip = "1";
            this.lp.SetLocalization(this._rgBtnWindowProperties, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextProperties", "TextLine1", "Properties"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipProperties", "ToolTipBody", "Properties window")}));
            this._rgBtnWindowProperties.TextLine1 = "Properties";
            this._rgBtnWindowProperties.ToolTipBody = "Properties window";
            this._rgBtnWindowProperties.Click += new System.EventHandler(this._rgBtnWindowProperties_Click);
            // 
            // _rgBtnWindowDocumentTree
            // 
            this._rgBtnWindowDocumentTree.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.WindowsDocumentTree16;
            this._rgBtnWindowDocumentTree.KeyTip = "2";
            this.lp.SetLocalization(this._rgBtnWindowDocumentTree, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextDocumentTree", "TextLine1", "DocumentTree"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipDocumentTree", "ToolTipBody", "DocumentTree window")}));
            this._rgBtnWindowDocumentTree.TextLine1 = "DocumentTree";
            this._rgBtnWindowDocumentTree.ToolTipBody = "DocumentTree window";
            this._rgBtnWindowDocumentTree.Click += new System.EventHandler(this._rgBtnWindowDocumentTree_Click);
            // 
            // _rgBtnWindowDataSource
            // 
            this._rgBtnWindowDataSource.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.WindowsDatasSource16;
            this._rgBtnWindowDataSource.KeyTip = "3";
            this.lp.SetLocalization(this._rgBtnWindowDataSource, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextDataSources", "TextLine1", "DataSources"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipDataSources", "ToolTipBody", "DataSources window")}));
            this._rgBtnWindowDataSource.TextLine1 = "DataSources";
            this._rgBtnWindowDataSource.ToolTipBody = "DataSources window";
            this._rgBtnWindowDataSource.Click += new System.EventHandler(this._rgBtnWindowDataSource_Click);
            // 
            // kryptonRibbonGroupTriple30
            // 
            this.kryptonRibbonGroupTriple30.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this._rgBtnWindowErrorList});
            this.lp.SetLocalization(this.kryptonRibbonGroupTriple30, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonRibbonGroupTriple30.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // _rgBtnWindowErrorList
            // 
            this._rgBtnWindowErrorList.ImageSmall = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.WindowsErrorList16;
            this._rgBtnWindowErrorList.KeyTip = "4";
            this.lp.SetLocalization(this._rgBtnWindowErrorList, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "TextErrorList", "TextLine1", "ErrorList"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.RibbonDesignerForm", "ToolTipErrorList", "ToolTipBody", "ErrorList window")}));
            this._rgBtnWindowErrorList.TextLine1 = "ErrorList";
            this._rgBtnWindowErrorList.ToolTipBody = "ErrorList window";
            this._rgBtnWindowErrorList.Click += new System.EventHandler(this._rgBtnWindowErrorList_Click);
            // 
            // _contextMenuStripTextFill
            // 
            this._contextMenuStripTextFill.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lp.SetLocalization(this._contextMenuStripTextFill, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._contextMenuStripTextFill.Name = "contextMenuStrip1";
            this._contextMenuStripTextFill.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._contextMenuStripTextFill.ShowImageMargin = false;
            this._contextMenuStripTextFill.Size = new System.Drawing.Size(36, 4);
            // 
            // _contextMenuStripFill
            // 
            this._contextMenuStripFill.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lp.SetLocalization(this._contextMenuStripFill, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._contextMenuStripFill.Name = "contextMenuStrip1";
            this._contextMenuStripFill.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this._contextMenuStripFill.ShowImageMargin = false;
            this._contextMenuStripFill.Size = new System.Drawing.Size(36, 4);
            // 
            // _bordersContextMenu
            // 
            this.lp.SetLocalization(this._bordersContextMenu, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _dockingManager
            // 
            this.lp.SetLocalization(this._dockingManager, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            // 
            // _dockableWorkspace
            // 
            this._dockableWorkspace.AutoHiddenHost = false;
            this._dockableWorkspace.CompactFlags = ((ComponentFactory.Krypton.Workspace.CompactFlags)((ComponentFactory.Krypton.Workspace.CompactFlags.RemoveEmptyCells | ComponentFactory.Krypton.Workspace.CompactFlags.RemoveEmptySequences | ComponentFactory.Krypton.Workspace.CompactFlags.PromoteLeafs)));
            this._dockableWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this._dockableWorkspace, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._dockableWorkspace.Location = new System.Drawing.Point(0, 0);
            this._dockableWorkspace.Name = "_dockableWorkspace";
            this._dockableWorkspace.Root.UniqueName = "671FDC8DE0D74A30F29FD75A5DD4E5E5";
            this._dockableWorkspace.Root.WorkspaceControl = this._dockableWorkspace;
            this._dockableWorkspace.ShowMaximizeButton = false;
            this._dockableWorkspace.Size = new System.Drawing.Size(892, 463);
            this._dockableWorkspace.TabIndex = 0;
            this._dockableWorkspace.TabStop = true;
            // 
            // _splitContainerMain
            // 
            this._splitContainerMain.Cursor = System.Windows.Forms.Cursors.Default;
            this._splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.lp.SetLocalization(this._splitContainerMain, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._splitContainerMain.Location = new System.Drawing.Point(0, 115);
            this._splitContainerMain.Name = "_splitContainerMain";
            this._splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this._splitContainerMain.Panel1.Controls.Add(this._ribbonBindingPanel);
            this.lp.SetLocalization(this._splitContainerMain.Panel1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._splitContainerMain.Panel1MinSize = 26;
            this._splitContainerMain.Panel2.Controls.Add(this._reportDesigner);
            this._splitContainerMain.Panel2.Controls.Add(this._dockableWorkspace);
            this.lp.SetLocalization(this._splitContainerMain.Panel2, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._splitContainerMain.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this._splitContainerMain.Size = new System.Drawing.Size(892, 496);
            this._splitContainerMain.SplitterDistance = 26;
            this._splitContainerMain.SplitterWidth = 7;
            this._splitContainerMain.StateCommon.Separator.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this._splitContainerMain.StateCommon.Separator.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottom;
            this._splitContainerMain.StateCommon.Separator.Border.Width = 1;
            this._splitContainerMain.TabIndex = 0;
            // 
            // _ribbonBindingPanel
            // 
            this._ribbonBindingPanel.Designer = this._reportDesigner;
            this._ribbonBindingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this._ribbonBindingPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._ribbonBindingPanel.Location = new System.Drawing.Point(0, 0);
            this._ribbonBindingPanel.MinimumSize = new System.Drawing.Size(0, 26);
            this._ribbonBindingPanel.Name = "_ribbonBindingPanel";
            this._ribbonBindingPanel.Size = new System.Drawing.Size(892, 26);
            this._ribbonBindingPanel.TabIndex = 0;
            // 
            // _reportDesigner
            // 
            this._reportDesigner.DataSourceResolver = null;
            this._reportDesigner.Document = null;
            this.lp.SetLocalization(this._reportDesigner, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this._reportDesigner.Location = new System.Drawing.Point(0, 0);
            this._reportDesigner.Name = "_reportDesigner";
            this._reportDesigner.PageNumber = 0;
            this._reportDesigner.Size = new System.Drawing.Size(512, 320);
            this._reportDesigner.TabIndex = 0;
            // 
            // kryptonContextMenuItem2
            // 
            this.lp.SetLocalization(this.kryptonContextMenuItem2, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.kryptonContextMenuItem2.Text = "Menu Item";
            // 
            // RibbonDesignerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 633);
            this.Controls.Add(this._splitContainerMain);
            this.Controls.Add(this._ribbon);
            this.Controls.Add(this._statusStrip);
            this.Icon = global::SysaVel.Reporting.Designer.RibbonUI.RibbonResources.RSS_icon;
            this.lp.SetLocalization(this, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            }));
            this.Name = "RibbonDesignerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RibbonDesignerForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RibbonDesignerForm_FormClosing);
            this.Load += new System.EventHandler(this.RibbonDesignerForm_Load);
            this._statusStrip.ResumeLayout(false);
            this._statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dockableWorkspace)).EndInit();
            this._splitContainerMain.Panel1.ResumeLayout(false);
            this._splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainerMain)).EndInit();
            this._splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
