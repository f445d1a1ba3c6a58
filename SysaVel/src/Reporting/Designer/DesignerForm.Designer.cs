namespace SysaVel.Reporting.Designer
{
    partial class DesignerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignerForm));
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.propertiesEditToolStrip = new System.Windows.Forms.ToolStrip();
            this.documentStylesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.styleNameToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.resetSettingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.fontNameToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.fontSizeToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.fontBoldToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fontItalicToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fontUnderlineToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.horizontalLeftAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.horizontalCenterAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.horizontalRightAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.verticalTopAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.verticalMidleAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.verticalBottomAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.borderToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.marginsToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.backFillToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.textFillToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.textFormatToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.alignObjectsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.moveToForwardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.moveToBackToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.bringToFrontToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.sendToBackToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.addPageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deletePageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.pagePropertiesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.documentPropertiesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.checkScriptToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.previewReportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fileEditToolStrip = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.cutObjectsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyObjectsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteObjectsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteObjectsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.redoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitDesignerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cutObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.arrangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToForwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToBackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bringToFrontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToBackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.fitToPageWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitWholePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actualSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToRectangleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dynamicZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.showGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapToGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showObjectsBoundsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutBandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showRulersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pagePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.addPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.checkScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.expressionsToolStrip = new System.Windows.Forms.ToolStrip();
            this.nameObjectToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.nameToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.expressionsToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.bindingsToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.scriptToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.showScriptEditorToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.pageNumberStatusToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.zoomStatusToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.textToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.unitStatusToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.horizontalSplitContainer = new System.Windows.Forms.SplitContainer();
            this.verticalSplitContainer = new System.Windows.Forms.SplitContainer();
            this.reportDesigner = new ReportDesigner.UnlicensedReportDesigner();
            this.toolWindowTabControl = new System.Windows.Forms.TabControl();
            this.propertiesTabPage = new System.Windows.Forms.TabPage();
            this.objectsPropertyGrid = new SysaVel.Reporting.Designer.DesignerPropertyGrid();
            this.dataSourceTabPage = new System.Windows.Forms.TabPage();
            this.designerDataSourcesTree1 = new SysaVel.Reporting.Designer.DesignerDataSourcesTree();
            this.documentTreeTabPage = new System.Windows.Forms.TabPage();
            this.designerDocumentTree1 = new SysaVel.Reporting.Designer.DesignerDocumentTree();
            this.designerErrorList = new SysaVel.Reporting.Designer.DesignerErrorList();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smallIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paleteToolStrip = new System.Windows.Forms.ToolStrip();
            this.obsoleteToolStrip = new System.Windows.Forms.ToolStrip();
            this.viewToolStrip = new System.Windows.Forms.ToolStrip();
            this.selectToolToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.panToolToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dynamicZoomToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomInToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomOutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.regionZoomToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.fitToPageWidthToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fitWholePageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.actualSizeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.zoomFactorToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.showGridToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.snapToGridToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.showObjectBoundsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.showRulersToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.layoutBandsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.reportToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.dataSourcesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.lp = new SysaVel.Framework.Localization.LocalizationProvider(this.components);
            this.bindingScriptToolStripTextBox = new SysaVel.Reporting.QWhale.Editor.SyntaxEdit(this.components);
            this.propertiesEditToolStrip.SuspendLayout();
            this.fileEditToolStrip.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.expressionsToolStrip.SuspendLayout();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.LeftToolStripPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.horizontalSplitContainer.Panel1.SuspendLayout();
            this.horizontalSplitContainer.Panel2.SuspendLayout();
            this.horizontalSplitContainer.SuspendLayout();
            this.verticalSplitContainer.Panel1.SuspendLayout();
            this.verticalSplitContainer.Panel2.SuspendLayout();
            this.verticalSplitContainer.SuspendLayout();
            this.toolWindowTabControl.SuspendLayout();
            this.propertiesTabPage.SuspendLayout();
            this.dataSourceTabPage.SuspendLayout();
            this.documentTreeTabPage.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.viewToolStrip.SuspendLayout();
            this.reportToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomToolStripPanel
            // 
            this.lp.SetLocalization(this.BottomToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // TopToolStripPanel
            // 
            this.lp.SetLocalization(this.TopToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // propertiesEditToolStrip
            // 
            this.propertiesEditToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.propertiesEditToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.documentStylesToolStripButton,
            this.styleNameToolStripComboBox,
            this.resetSettingsToolStripButton,
            this.toolStripSeparator29,
            this.fontNameToolStripComboBox,
            this.fontSizeToolStripComboBox,
            this.fontBoldToolStripButton,
            this.fontItalicToolStripButton,
            this.fontUnderlineToolStripButton,
            this.toolStripSeparator30,
            this.horizontalLeftAlignToolStripButton,
            this.horizontalCenterAlignToolStripButton,
            this.horizontalRightAlignToolStripButton,
            this.verticalTopAlignToolStripButton,
            this.verticalMidleAlignToolStripButton,
            this.verticalBottomAlignToolStripButton,
            this.toolStripSeparator31,
            this.borderToolStripDropDownButton,
            this.marginsToolStripDropDownButton,
            this.backFillToolStripSplitButton,
            this.textFillToolStripSplitButton,
            this.toolStripSeparator32,
            this.textFormatToolStripDropDownButton});
            this.lp.SetLocalization(this.propertiesEditToolStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.propertiesEditToolStrip.Location = new System.Drawing.Point(3, 25);
            this.propertiesEditToolStrip.Name = "propertiesEditToolStrip";
            this.propertiesEditToolStrip.Size = new System.Drawing.Size(859, 25);
            this.propertiesEditToolStrip.TabIndex = 3;
            // 
            // documentStylesToolStripButton
            // 
            this.documentStylesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.documentStylesToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.style;
            this.documentStylesToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.documentStylesToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "DocumentStylesEditor", "ToolTipText", "Documnet styles editor")}));
            this.documentStylesToolStripButton.Name = "documentStylesToolStripButton";
            this.documentStylesToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.documentStylesToolStripButton.Text = "toolStripButton1";
            this.documentStylesToolStripButton.ToolTipText = "Documnet styles editor";
            this.documentStylesToolStripButton.Click += new System.EventHandler(this.documentStylesToolStripButton_Click);
            // 
            // styleNameToolStripComboBox
            // 
            this.lp.SetLocalization(this.styleNameToolStripComboBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "DocumentStyles", "ToolTipText", "Document styles")}));
            this.styleNameToolStripComboBox.Name = "styleNameToolStripComboBox";
            this.styleNameToolStripComboBox.Size = new System.Drawing.Size(150, 25);
            this.styleNameToolStripComboBox.ToolTipText = "Document styles";
            this.styleNameToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.styleToolStripComboBox_SelectedIndexChanged);
            this.styleNameToolStripComboBox.Leave += new System.EventHandler(this.styleNameToolStripComboBox_Leave);
            this.styleNameToolStripComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.styleNameToolStripComboBox_KeyDown);
            // 
            // resetSettingsToolStripButton
            // 
            this.resetSettingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.resetSettingsToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.useStyle;
            this.resetSettingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.resetSettingsToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "UseStyleOnly", "ToolTipText", "Use style only")}));
            this.resetSettingsToolStripButton.Name = "resetSettingsToolStripButton";
            this.resetSettingsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.resetSettingsToolStripButton.Text = "toolStripButton1";
            this.resetSettingsToolStripButton.ToolTipText = "Use style only";
            this.resetSettingsToolStripButton.Click += new System.EventHandler(this.resetSettingsToolStripButton_Click);
            // 
            // toolStripSeparator29
            // 
            this.lp.SetLocalization(this.toolStripSeparator29, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(6, 25);
            // 
            // fontNameToolStripComboBox
            // 
            this.fontNameToolStripComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.fontNameToolStripComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lp.SetLocalization(this.fontNameToolStripComboBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "FontName", "ToolTipText", "Font name")}));
            this.fontNameToolStripComboBox.Name = "fontNameToolStripComboBox";
            this.fontNameToolStripComboBox.Size = new System.Drawing.Size(190, 25);
            this.fontNameToolStripComboBox.ToolTipText = "Font name";
            this.fontNameToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.fontNameToolStripComboBox_SelectedIndexChanged);
            this.fontNameToolStripComboBox.Leave += new System.EventHandler(this.fontNameToolStripComboBox_Leave);
            this.fontNameToolStripComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fontNameToolStripComboBox_KeyDown);
            // 
            // fontSizeToolStripComboBox
            // 
            this.lp.SetLocalization(this.fontSizeToolStripComboBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "FontSize", "ToolTipText", "Font size")}));
            this.fontSizeToolStripComboBox.Name = "fontSizeToolStripComboBox";
            this.fontSizeToolStripComboBox.Size = new System.Drawing.Size(75, 25);
            this.fontSizeToolStripComboBox.ToolTipText = "Font size";
            this.fontSizeToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.fontSizeToolStripComboBox_SelectedIndexChanged);
            this.fontSizeToolStripComboBox.Leave += new System.EventHandler(this.fontSizeToolStripComboBox_Leave);
            this.fontSizeToolStripComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fontSizeToolStripComboBox_KeyDown);
            // 
            // fontBoldToolStripButton
            // 
            this.fontBoldToolStripButton.CheckOnClick = true;
            this.fontBoldToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fontBoldToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.bold;
            this.fontBoldToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.fontBoldToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "FontBold", "ToolTipText", "Bold")}));
            this.fontBoldToolStripButton.Name = "fontBoldToolStripButton";
            this.fontBoldToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.fontBoldToolStripButton.Text = "toolStripButton1";
            this.fontBoldToolStripButton.ToolTipText = "Bold";
            this.fontBoldToolStripButton.Click += new System.EventHandler(this.fontBoldToolStripButton_Click);
            // 
            // fontItalicToolStripButton
            // 
            this.fontItalicToolStripButton.CheckOnClick = true;
            this.fontItalicToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fontItalicToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.italic;
            this.fontItalicToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.fontItalicToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "FonyItalic", "ToolTipText", "Italic")}));
            this.fontItalicToolStripButton.Name = "fontItalicToolStripButton";
            this.fontItalicToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.fontItalicToolStripButton.Text = "toolStripButton2";
            this.fontItalicToolStripButton.ToolTipText = "Italic";
            this.fontItalicToolStripButton.Click += new System.EventHandler(this.fontItalicToolStripButton_Click);
            // 
            // fontUnderlineToolStripButton
            // 
            this.fontUnderlineToolStripButton.CheckOnClick = true;
            this.fontUnderlineToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fontUnderlineToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.underline;
            this.fontUnderlineToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.fontUnderlineToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "FontUnderline", "ToolTipText", "Underline")}));
            this.fontUnderlineToolStripButton.Name = "fontUnderlineToolStripButton";
            this.fontUnderlineToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.fontUnderlineToolStripButton.Text = "toolStripButton3";
            this.fontUnderlineToolStripButton.ToolTipText = "Underline";
            this.fontUnderlineToolStripButton.Click += new System.EventHandler(this.fontUnderlineToolStripButton_Click);
            // 
            // toolStripSeparator30
            // 
            this.lp.SetLocalization(this.toolStripSeparator30, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(6, 25);
            // 
            // horizontalLeftAlignToolStripButton
            // 
            this.horizontalLeftAlignToolStripButton.CheckOnClick = true;
            this.horizontalLeftAlignToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.horizontalLeftAlignToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.leftalign;
            this.horizontalLeftAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.horizontalLeftAlignToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "LeftAlignment", "ToolTipText", "Left alignment")}));
            this.horizontalLeftAlignToolStripButton.Name = "horizontalLeftAlignToolStripButton";
            this.horizontalLeftAlignToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.horizontalLeftAlignToolStripButton.Text = "toolStripButton4";
            this.horizontalLeftAlignToolStripButton.ToolTipText = "Left alignment";
            this.horizontalLeftAlignToolStripButton.Click += new System.EventHandler(this.horizontalAlignToolStripButton_Click);
            // 
            // horizontalCenterAlignToolStripButton
            // 
            this.horizontalCenterAlignToolStripButton.CheckOnClick = true;
            this.horizontalCenterAlignToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.horizontalCenterAlignToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.centeralign;
            this.horizontalCenterAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.horizontalCenterAlignToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "CenterAlignment", "ToolTipText", "Center alignment")}));
            this.horizontalCenterAlignToolStripButton.Name = "horizontalCenterAlignToolStripButton";
            this.horizontalCenterAlignToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.horizontalCenterAlignToolStripButton.Text = "toolStripButton5";
            this.horizontalCenterAlignToolStripButton.ToolTipText = "Center alignment";
            this.horizontalCenterAlignToolStripButton.Click += new System.EventHandler(this.horizontalAlignToolStripButton_Click);
            // 
            // horizontalRightAlignToolStripButton
            // 
            this.horizontalRightAlignToolStripButton.CheckOnClick = true;
            this.horizontalRightAlignToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.horizontalRightAlignToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.rightalign;
            this.horizontalRightAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.horizontalRightAlignToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "RightAlignment", "ToolTipText", "Right alignment")}));
            this.horizontalRightAlignToolStripButton.Name = "horizontalRightAlignToolStripButton";
            this.horizontalRightAlignToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.horizontalRightAlignToolStripButton.Text = "toolStripButton6";
            this.horizontalRightAlignToolStripButton.ToolTipText = "Right alignment";
            this.horizontalRightAlignToolStripButton.Click += new System.EventHandler(this.horizontalAlignToolStripButton_Click);
            // 
            // verticalTopAlignToolStripButton
            // 
            this.verticalTopAlignToolStripButton.CheckOnClick = true;
            this.verticalTopAlignToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.verticalTopAlignToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.topAlign;
            this.verticalTopAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.verticalTopAlignToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "TopAlignment", "ToolTipText", "Top alignment")}));
            this.verticalTopAlignToolStripButton.Name = "verticalTopAlignToolStripButton";
            this.verticalTopAlignToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.verticalTopAlignToolStripButton.Text = "toolStripButton1";
            this.verticalTopAlignToolStripButton.ToolTipText = "Top alignment";
            this.verticalTopAlignToolStripButton.Click += new System.EventHandler(this.verticalAlignToolStripButton_Click);
            // 
            // verticalMidleAlignToolStripButton
            // 
            this.verticalMidleAlignToolStripButton.CheckOnClick = true;
            this.verticalMidleAlignToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.verticalMidleAlignToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.midleAlign;
            this.verticalMidleAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.verticalMidleAlignToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "MiddleAlignment", "ToolTipText", "Middle alignment")}));
            this.verticalMidleAlignToolStripButton.Name = "verticalMidleAlignToolStripButton";
            this.verticalMidleAlignToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.verticalMidleAlignToolStripButton.Text = "toolStripButton2";
            this.verticalMidleAlignToolStripButton.ToolTipText = "Middle alignment";
            this.verticalMidleAlignToolStripButton.Click += new System.EventHandler(this.verticalAlignToolStripButton_Click);
            // 
            // verticalBottomAlignToolStripButton
            // 
            this.verticalBottomAlignToolStripButton.CheckOnClick = true;
            this.verticalBottomAlignToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.verticalBottomAlignToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.bottomAlign;
            this.verticalBottomAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.verticalBottomAlignToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "BottomAlignment", "ToolTipText", "Bottom alignment")}));
            this.verticalBottomAlignToolStripButton.Name = "verticalBottomAlignToolStripButton";
            this.verticalBottomAlignToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.verticalBottomAlignToolStripButton.Text = "toolStripButton3";
            this.verticalBottomAlignToolStripButton.ToolTipText = "Bottom alignment";
            this.verticalBottomAlignToolStripButton.Click += new System.EventHandler(this.verticalAlignToolStripButton_Click);
            // 
            // toolStripSeparator31
            // 
            this.lp.SetLocalization(this.toolStripSeparator31, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(6, 25);
            // 
            // borderToolStripDropDownButton
            // 
            this.borderToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.borderToolStripDropDownButton.Image = global::SysaVel.Reporting.Properties.Resources.Border;
            this.borderToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.borderToolStripDropDownButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Border", "ToolTipText", "Border")}));
            this.borderToolStripDropDownButton.Name = "borderToolStripDropDownButton";
            this.borderToolStripDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.borderToolStripDropDownButton.Text = "toolStripDropDownButton1";
            this.borderToolStripDropDownButton.ToolTipText = "Border";
            // 
            // marginsToolStripDropDownButton 
            // 
            this.marginsToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.marginsToolStripDropDownButton.Image = global::SysaVel.Reporting.Properties.Resources.marginsEditor;
            this.marginsToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.marginsToolStripDropDownButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Margins", "ToolTipText", "Margins")}));
            this.marginsToolStripDropDownButton.Name = "marginsToolStripDropDownButton";
            this.marginsToolStripDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.marginsToolStripDropDownButton.Text = "toolStripDropDownButton1";
            this.marginsToolStripDropDownButton.ToolTipText = "Margins";
            // 
            // backFillToolStripSplitButton
            // 
            this.backFillToolStripSplitButton.AutoSize = false;
            this.backFillToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.backFillToolStripSplitButton.Image = global::SysaVel.Reporting.Properties.Resources.backFill;
            this.backFillToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.backFillToolStripSplitButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "BackgroundFill", "ToolTipText", "Background fill")}));
            this.backFillToolStripSplitButton.Name = "backFillToolStripSplitButton";
            this.backFillToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.backFillToolStripSplitButton.Text = "toolStripSplitButton1";
            this.backFillToolStripSplitButton.ToolTipText = "Background fill";
            this.backFillToolStripSplitButton.ButtonClick += new System.EventHandler(this.backFillToolStripSplitButton_ButtonClick);
            // 
            // textFillToolStripSplitButton
            // 
            this.textFillToolStripSplitButton.AutoSize = false;
            this.textFillToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.textFillToolStripSplitButton.Image = global::SysaVel.Reporting.Properties.Resources.textFill;
            this.textFillToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.textFillToolStripSplitButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "TextFill", "ToolTipText", "Text fill")}));
            this.textFillToolStripSplitButton.Name = "textFillToolStripSplitButton";
            this.textFillToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.textFillToolStripSplitButton.Text = "toolStripSplitButton1";
            this.textFillToolStripSplitButton.ToolTipText = "Text fill";
            this.textFillToolStripSplitButton.ButtonClick += new System.EventHandler(this.textFillToolStripSplitButton_ButtonClick);
            // 
            // toolStripSeparator32
            // 
            this.lp.SetLocalization(this.toolStripSeparator32, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(6, 25);
            // 
            // textFormatToolStripDropDownButton
            // 
            this.textFormatToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.textFormatToolStripDropDownButton.Image = global::SysaVel.Reporting.Properties.Resources.textFormat;
            this.textFormatToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.textFormatToolStripDropDownButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "TextFormat", "ToolTipText", "Text format")}));
            this.textFormatToolStripDropDownButton.Name = "textFormatToolStripDropDownButton";
            this.textFormatToolStripDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.textFormatToolStripDropDownButton.Text = "toolStripDropDownButton1";
            this.textFormatToolStripDropDownButton.ToolTipText = "Text format";
            // 
            // alignObjectsToolStripButton
            // 
            this.alignObjectsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.alignObjectsToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.AlignObject;
            this.alignObjectsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.alignObjectsToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.alignObjectsToolStripButton.Name = "alignObjectsToolStripButton";
            this.alignObjectsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.alignObjectsToolStripButton.Text = "toolStripButton1";
            // 
            // moveToForwardToolStripButton
            // 
            this.moveToForwardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveToForwardToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.MoveToForward;
            this.moveToForwardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.moveToForwardToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.moveToForwardToolStripButton.Name = "moveToForwardToolStripButton";
            this.moveToForwardToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.moveToForwardToolStripButton.Text = "toolStripButton2";
            // 
            // moveToBackToolStripButton
            // 
            this.moveToBackToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveToBackToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.MoveToBack;
            this.moveToBackToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.moveToBackToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.moveToBackToolStripButton.Name = "moveToBackToolStripButton";
            this.moveToBackToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.moveToBackToolStripButton.Text = "toolStripButton3";
            // 
            // bringToFrontToolStripButton
            // 
            this.bringToFrontToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bringToFrontToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.BringToFront;
            this.bringToFrontToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.bringToFrontToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.bringToFrontToolStripButton.Name = "bringToFrontToolStripButton";
            this.bringToFrontToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.bringToFrontToolStripButton.Text = "toolStripButton4";
            // 
            // sendToBackToolStripButton
            // 
            this.sendToBackToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sendToBackToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.SendToBack;
            this.sendToBackToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.sendToBackToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.sendToBackToolStripButton.Name = "sendToBackToolStripButton";
            this.sendToBackToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.sendToBackToolStripButton.Text = "toolStripButton5";
            // 
            // toolStripSeparator13
            // 
            this.lp.SetLocalization(this.toolStripSeparator13, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // addPageToolStripButton
            // 
            this.addPageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addPageToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.AddPage;
            this.addPageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.addPageToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.addPageToolStripButton.Name = "addPageToolStripButton";
            this.addPageToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.addPageToolStripButton.Text = "toolStripButton6";
            // 
            // deletePageToolStripButton
            // 
            this.deletePageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deletePageToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.DeletePage;
            this.deletePageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.deletePageToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.deletePageToolStripButton.Name = "deletePageToolStripButton";
            this.deletePageToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.deletePageToolStripButton.Text = "toolStripButton7";
            // 
            // toolStripSeparator14
            // 
            this.lp.SetLocalization(this.toolStripSeparator14, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // pagePropertiesToolStripButton
            // 
            this.pagePropertiesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pagePropertiesToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.PageProperties;
            this.pagePropertiesToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.pagePropertiesToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.pagePropertiesToolStripButton.Name = "pagePropertiesToolStripButton";
            this.pagePropertiesToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.pagePropertiesToolStripButton.Text = "toolStripButton8";
            // 
            // documentPropertiesToolStripButton
            // 
            this.documentPropertiesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.documentPropertiesToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.DocumentProperties;
            this.documentPropertiesToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.documentPropertiesToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.documentPropertiesToolStripButton.Name = "documentPropertiesToolStripButton";
            this.documentPropertiesToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.documentPropertiesToolStripButton.Text = "toolStripButton9";
            // 
            // toolStripSeparator15
            // 
            this.lp.SetLocalization(this.toolStripSeparator15, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // checkScriptToolStripButton
            // 
            this.checkScriptToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.checkScriptToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.CheckScript;
            this.checkScriptToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.checkScriptToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.checkScriptToolStripButton.Name = "checkScriptToolStripButton";
            this.checkScriptToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.checkScriptToolStripButton.Text = "toolStripButton10";
            // 
            // previewReportToolStripButton
            // 
            this.previewReportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewReportToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.PreviewReport;
            this.previewReportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.previewReportToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.previewReportToolStripButton.Name = "previewReportToolStripButton";
            this.previewReportToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.previewReportToolStripButton.Text = "toolStripButton11";
            // 
            // fileEditToolStrip
            // 
            this.fileEditToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.fileEditToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.saveToolStripButton,
            this.openToolStripButton,
            this.toolStripSeparator20,
            this.cutObjectsToolStripButton,
            this.copyObjectsToolStripButton,
            this.pasteObjectsToolStripButton,
            this.deleteObjectsToolStripButton,
            this.toolStripSeparator21,
            this.undoToolStripButton,
            this.redoToolStripButton});
            this.lp.SetLocalization(this.fileEditToolStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.fileEditToolStrip.Location = new System.Drawing.Point(3, 0);
            this.fileEditToolStrip.Name = "fileEditToolStrip";
            this.fileEditToolStrip.Size = new System.Drawing.Size(229, 25);
            this.fileEditToolStrip.TabIndex = 1;
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.New;
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.newToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolStripButton.Text = "toolStripButton1";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.Save;
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.saveToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "toolStripButton3";
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.Open;
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.openToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "toolStripButton2";
            // 
            // toolStripSeparator20
            // 
            this.lp.SetLocalization(this.toolStripSeparator20, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 25);
            // 
            // cutObjectsToolStripButton
            // 
            this.cutObjectsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutObjectsToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.Cut;
            this.cutObjectsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.cutObjectsToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.cutObjectsToolStripButton.Name = "cutObjectsToolStripButton";
            this.cutObjectsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.cutObjectsToolStripButton.Text = "toolStripButton4";
            // 
            // copyObjectsToolStripButton
            // 
            this.copyObjectsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyObjectsToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.Copy;
            this.copyObjectsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.copyObjectsToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.copyObjectsToolStripButton.Name = "copyObjectsToolStripButton";
            this.copyObjectsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.copyObjectsToolStripButton.Text = "toolStripButton5";
            // 
            // pasteObjectsToolStripButton
            // 
            this.pasteObjectsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteObjectsToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.Paste;
            this.pasteObjectsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.pasteObjectsToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.pasteObjectsToolStripButton.Name = "pasteObjectsToolStripButton";
            this.pasteObjectsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.pasteObjectsToolStripButton.Text = "toolStripButton6";
            // 
            // deleteObjectsToolStripButton
            // 
            this.deleteObjectsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteObjectsToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.Delete;
            this.deleteObjectsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.deleteObjectsToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.deleteObjectsToolStripButton.Name = "deleteObjectsToolStripButton";
            this.deleteObjectsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.deleteObjectsToolStripButton.Text = "toolStripButton7";
            // 
            // toolStripSeparator21
            // 
            this.lp.SetLocalization(this.toolStripSeparator21, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 25);
            // 
            // undoToolStripButton
            // 
            this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.Undo;
            this.undoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.undoToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.undoToolStripButton.Name = "undoToolStripButton";
            this.undoToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.undoToolStripButton.Text = "toolStripButton8";
            // 
            // redoToolStripButton
            // 
            this.redoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.Redo;
            this.redoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.redoToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.redoToolStripButton.Name = "redoToolStripButton";
            this.redoToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.redoToolStripButton.Text = "toolStripButton9";
            // 
            // toolStripSeparator9
            // 
            this.lp.SetLocalization(this.toolStripSeparator9, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator10
            // 
            this.lp.SetLocalization(this.toolStripSeparator10, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.lp.SetLocalization(this.mainMenuStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(999, 21);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.selectLanguageToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitDesignerToolStripMenuItem});
            this.fileToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.fileToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "File", "Text", "File"),
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "File", "ToolTipText", "File")}));
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 17);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.ToolTipText = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.New;
            this.newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.newToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "New", "Text", "New")}));
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.ToolTipText = "New";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Open;
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.openToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Open", "Text", "Open")}));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.ToolTipText = "Open";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Save;
            this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.saveToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Save", "Text", "Save")}));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.ToolTipText = "Save";
            // 
            // saveAsToolStripMenuItem
            // 
            this.lp.SetLocalization(this.saveAsToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "SaveAsDialog", "Text", "Save as ...")}));
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.saveAsToolStripMenuItem.Text = "Save as ...";
            this.saveAsToolStripMenuItem.ToolTipText = "Save as ...";
            // 
            // toolStripSeparator1
            // 
            this.lp.SetLocalization(this.toolStripSeparator1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(147, 6);
            // 
            // selectLanguageToolStripMenuItem
            // 
            this.lp.SetLocalization(this.selectLanguageToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.SamplesCenter", "SelectLanguage", "Text", "Select language")}));
            this.selectLanguageToolStripMenuItem.Name = "selectLanguageToolStripMenuItem";
            this.selectLanguageToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.selectLanguageToolStripMenuItem.Text = "Select language";
            this.selectLanguageToolStripMenuItem.ToolTipText = "Select language";
            // 
            // toolStripSeparator2
            // 
            this.lp.SetLocalization(this.toolStripSeparator2, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(147, 6);
            // 
            // exitDesignerToolStripMenuItem
            // 
            this.lp.SetLocalization(this.exitDesignerToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "ExitDesigner", "Text", "E&xit designer"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "ExitDesignerToolTip", "ToolTipText", "Exit designer")}));
            this.exitDesignerToolStripMenuItem.Name = "exitDesignerToolStripMenuItem";
            this.exitDesignerToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.exitDesignerToolStripMenuItem.Text = "E&xit designer";
            this.exitDesignerToolStripMenuItem.ToolTipText = "Exit designer";
            this.exitDesignerToolStripMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator3,
            this.cutObjectsToolStripMenuItem,
            this.copyObjectsToolStripMenuItem,
            this.pasteObjectsToolStripMenuItem,
            this.deleteObjectsToolStripMenuItem,
            this.toolStripSeparator16,
            this.arrangeToolStripMenuItem});
            this.editToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.editToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Edit", "Text", "&Edit"),
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Edit", "ToolTipText", "&Edit")}));
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 17);
            this.editToolStripMenuItem.Text = "&Edit";
            this.editToolStripMenuItem.ToolTipText = "&Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Undo;
            this.undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.undoToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Undo", "Text", "Undo")}));
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.ToolTipText = "Undo";
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Redo;
            this.redoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.redoToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Redo", "Text", "Redo")}));
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            // 
            // toolStripSeparator3
            // 
            this.lp.SetLocalization(this.toolStripSeparator3, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(110, 6);
            // 
            // cutObjectsToolStripMenuItem
            // 
            this.cutObjectsToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Cut;
            this.cutObjectsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.cutObjectsToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Cut", "Text", "Cut")}));
            this.cutObjectsToolStripMenuItem.Name = "cutObjectsToolStripMenuItem";
            this.cutObjectsToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.cutObjectsToolStripMenuItem.Text = "Cut";
            // 
            // copyObjectsToolStripMenuItem
            // 
            this.copyObjectsToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Copy;
            this.copyObjectsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.copyObjectsToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Copy", "Text", "Copy")}));
            this.copyObjectsToolStripMenuItem.Name = "copyObjectsToolStripMenuItem";
            this.copyObjectsToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.copyObjectsToolStripMenuItem.Text = "Copy";
            // 
            // pasteObjectsToolStripMenuItem
            // 
            this.pasteObjectsToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Paste;
            this.pasteObjectsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.pasteObjectsToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Paste", "Text", "Paste")}));
            this.pasteObjectsToolStripMenuItem.Name = "pasteObjectsToolStripMenuItem";
            this.pasteObjectsToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.pasteObjectsToolStripMenuItem.Text = "Paste";
            // 
            // deleteObjectsToolStripMenuItem
            // 
            this.deleteObjectsToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Delete;
            this.deleteObjectsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.deleteObjectsToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Delete", "Text", "&Delete")}));
            this.deleteObjectsToolStripMenuItem.Name = "deleteObjectsToolStripMenuItem";
            this.deleteObjectsToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.deleteObjectsToolStripMenuItem.Text = "&Delete";
            // 
            // toolStripSeparator16
            // 
            this.lp.SetLocalization(this.toolStripSeparator16, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(110, 6);
            // 
            // arrangeToolStripMenuItem
            // 
            this.arrangeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveToForwardToolStripMenuItem,
            this.moveToBackToolStripMenuItem,
            this.bringToFrontToolStripMenuItem,
            this.sendToBackToolStripMenuItem});
            this.arrangeToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.arrangeToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Arrange", "Text", "Arrange"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Arrange", "ToolTipText", "Arrange")}));
            this.arrangeToolStripMenuItem.Name = "arrangeToolStripMenuItem";
            this.arrangeToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.arrangeToolStripMenuItem.Text = "Arrange";
            this.arrangeToolStripMenuItem.ToolTipText = "Arrange";
            // 
            // moveToForwardToolStripMenuItem
            // 
            this.moveToForwardToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.MoveToForward;
            this.moveToForwardToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.moveToForwardToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.moveToForwardToolStripMenuItem.Name = "moveToForwardToolStripMenuItem";
            this.moveToForwardToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.moveToForwardToolStripMenuItem.Text = "MoveToForward";
            // 
            // moveToBackToolStripMenuItem
            // 
            this.moveToBackToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.MoveToBack;
            this.moveToBackToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.moveToBackToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.moveToBackToolStripMenuItem.Name = "moveToBackToolStripMenuItem";
            this.moveToBackToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.moveToBackToolStripMenuItem.Text = "MoveToBack";
            // 
            // bringToFrontToolStripMenuItem
            // 
            this.bringToFrontToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.BringToFront;
            this.bringToFrontToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.bringToFrontToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.bringToFrontToolStripMenuItem.Name = "bringToFrontToolStripMenuItem";
            this.bringToFrontToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.bringToFrontToolStripMenuItem.Text = "BringToFront";
            // 
            // sendToBackToolStripMenuItem
            // 
            this.sendToBackToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.SendToBack;
            this.sendToBackToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.sendToBackToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.sendToBackToolStripMenuItem.Name = "sendToBackToolStripMenuItem";
            this.sendToBackToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.sendToBackToolStripMenuItem.Text = "SendToBack";
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.insertToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Insert", "Text", "Insert"),
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Insert", "ToolTipText", "Insert")}));
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size(48, 17);
            this.insertToolStripMenuItem.Text = "Insert";
            this.insertToolStripMenuItem.ToolTipText = "Insert";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem,
            this.panToolStripMenuItem,
            this.toolStripSeparator4,
            this.fitToPageWidthToolStripMenuItem,
            this.fitWholePageToolStripMenuItem,
            this.actualSizeToolStripMenuItem,
            this.toolStripSeparator5,
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.zoomToRectangleToolStripMenuItem,
            this.dynamicZoomToolStripMenuItem,
            this.customZoomToolStripMenuItem,
            this.toolStripSeparator6,
            this.showGridToolStripMenuItem,
            this.snapToGridToolStripMenuItem,
            this.showObjectsBoundsToolStripMenuItem,
            this.layoutBandsToolStripMenuItem,
            this.showRulersToolStripMenuItem});
            this.viewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.viewToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "View", "Text", "View"),
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "View", "ToolTipText", "View")}));
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 17);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.ToolTipText = "View";
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.SelectTool;
            this.selectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.selectToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.selectToolStripMenuItem.Text = "Select";
            // 
            // panToolStripMenuItem
            // 
            this.panToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.PanTool;
            this.panToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.panToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.panToolStripMenuItem.Name = "panToolStripMenuItem";
            this.panToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.panToolStripMenuItem.Text = "Pan";
            // 
            // toolStripSeparator4
            // 
            this.lp.SetLocalization(this.toolStripSeparator4, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(169, 6);
            // 
            // fitToPageWidthToolStripMenuItem
            // 
            this.fitToPageWidthToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.FitToPageWidth;
            this.fitToPageWidthToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.fitToPageWidthToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.fitToPageWidthToolStripMenuItem.Name = "fitToPageWidthToolStripMenuItem";
            this.fitToPageWidthToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.fitToPageWidthToolStripMenuItem.Text = "PageWidth";
            // 
            // fitWholePageToolStripMenuItem
            // 
            this.fitWholePageToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.FitWholePage;
            this.fitWholePageToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.fitWholePageToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.fitWholePageToolStripMenuItem.Name = "fitWholePageToolStripMenuItem";
            this.fitWholePageToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.fitWholePageToolStripMenuItem.Text = "WholePage";
            // 
            // actualSizeToolStripMenuItem
            // 
            this.actualSizeToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.ActualSize;
            this.actualSizeToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.actualSizeToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.actualSizeToolStripMenuItem.Name = "actualSizeToolStripMenuItem";
            this.actualSizeToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.actualSizeToolStripMenuItem.Text = "ActualSize";
            // 
            // toolStripSeparator5
            // 
            this.lp.SetLocalization(this.toolStripSeparator5, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(169, 6);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.ZoomIn;
            this.zoomInToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.zoomInToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.zoomInToolStripMenuItem.Text = "ZoomIn";
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.ZoomOut;
            this.zoomOutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.zoomOutToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.zoomOutToolStripMenuItem.Text = "ZoomOut";
            // 
            // zoomToRectangleToolStripMenuItem
            // 
            this.zoomToRectangleToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.RegionZoom;
            this.zoomToRectangleToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.zoomToRectangleToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.zoomToRectangleToolStripMenuItem.Name = "zoomToRectangleToolStripMenuItem";
            this.zoomToRectangleToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.zoomToRectangleToolStripMenuItem.Text = "ZoomToRectangle";
            // 
            // dynamicZoomToolStripMenuItem
            // 
            this.dynamicZoomToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.DynamicZoom;
            this.dynamicZoomToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.dynamicZoomToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.dynamicZoomToolStripMenuItem.Name = "dynamicZoomToolStripMenuItem";
            this.dynamicZoomToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.dynamicZoomToolStripMenuItem.Text = "DynamicZoom";
            // 
            // customZoomToolStripMenuItem
            // 
            this.lp.SetLocalization(this.customZoomToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.customZoomToolStripMenuItem.Name = "customZoomToolStripMenuItem";
            this.customZoomToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.customZoomToolStripMenuItem.Text = "CustomZoom";
            // 
            // toolStripSeparator6
            // 
            this.lp.SetLocalization(this.toolStripSeparator6, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(169, 6);
            // 
            // showGridToolStripMenuItem
            // 
            this.showGridToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.ShowGrid;
            this.showGridToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.showGridToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.showGridToolStripMenuItem.Name = "showGridToolStripMenuItem";
            this.showGridToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.showGridToolStripMenuItem.Text = "ShowGrid";
            // 
            // snapToGridToolStripMenuItem
            // 
            this.snapToGridToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.SnapToGrid;
            this.snapToGridToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.snapToGridToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.snapToGridToolStripMenuItem.Name = "snapToGridToolStripMenuItem";
            this.snapToGridToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.snapToGridToolStripMenuItem.Text = "SnapToGrid";
            // 
            // showObjectsBoundsToolStripMenuItem
            // 
            this.showObjectsBoundsToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.ObjectBounds;
            this.showObjectsBoundsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.showObjectsBoundsToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.showObjectsBoundsToolStripMenuItem.Name = "showObjectsBoundsToolStripMenuItem";
            this.showObjectsBoundsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.showObjectsBoundsToolStripMenuItem.Text = "ShowObjectsBounds";
            // 
            // layoutBandsToolStripMenuItem
            // 
            this.layoutBandsToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.LayoutBands;
            this.layoutBandsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.layoutBandsToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.layoutBandsToolStripMenuItem.Name = "layoutBandsToolStripMenuItem";
            this.layoutBandsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.layoutBandsToolStripMenuItem.Text = "LayoutBands";
            // 
            // showRulersToolStripMenuItem
            // 
            this.showRulersToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.ShowRulers;
            this.showRulersToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.showRulersToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.showRulersToolStripMenuItem.Name = "showRulersToolStripMenuItem";
            this.showRulersToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.showRulersToolStripMenuItem.Text = "ShowRulers";
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.documentPropertiesToolStripMenuItem,
            this.pagePropertiesToolStripMenuItem,
            this.toolStripSeparator7,
            this.addPageToolStripMenuItem,
            this.deletePageToolStripMenuItem,
            this.toolStripSeparator8,
            this.checkScriptToolStripMenuItem,
            this.previewReportToolStripMenuItem});
            this.reportToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.reportToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Report", "Text", "&Report"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Report", "ToolTipText", "&Report")}));
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(52, 17);
            this.reportToolStripMenuItem.Text = "&Report";
            this.reportToolStripMenuItem.ToolTipText = "&Report";
            // 
            // documentPropertiesToolStripMenuItem
            // 
            this.documentPropertiesToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.DocumentProperties;
            this.documentPropertiesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.documentPropertiesToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.documentPropertiesToolStripMenuItem.Name = "documentPropertiesToolStripMenuItem";
            this.documentPropertiesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.documentPropertiesToolStripMenuItem.Text = "DocumentProperties";
            // 
            // pagePropertiesToolStripMenuItem
            // 
            this.pagePropertiesToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.PageProperties;
            this.pagePropertiesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.pagePropertiesToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.pagePropertiesToolStripMenuItem.Name = "pagePropertiesToolStripMenuItem";
            this.pagePropertiesToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.pagePropertiesToolStripMenuItem.Text = "PageProperties";
            // 
            // toolStripSeparator7
            // 
            this.lp.SetLocalization(this.toolStripSeparator7, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(168, 6);
            // 
            // addPageToolStripMenuItem
            // 
            this.addPageToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.AddPage;
            this.addPageToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.addPageToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.addPageToolStripMenuItem.Name = "addPageToolStripMenuItem";
            this.addPageToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.addPageToolStripMenuItem.Text = "AddPage";
            // 
            // deletePageToolStripMenuItem
            // 
            this.deletePageToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.DeletePage;
            this.deletePageToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.deletePageToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.deletePageToolStripMenuItem.Name = "deletePageToolStripMenuItem";
            this.deletePageToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.deletePageToolStripMenuItem.Text = "DeletePage";
            // 
            // toolStripSeparator8
            // 
            this.lp.SetLocalization(this.toolStripSeparator8, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(168, 6);
            // 
            // checkScriptToolStripMenuItem
            // 
            this.checkScriptToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.CheckScript;
            this.checkScriptToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.checkScriptToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.checkScriptToolStripMenuItem.Name = "checkScriptToolStripMenuItem";
            this.checkScriptToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.checkScriptToolStripMenuItem.Text = "CheckScript";
            // 
            // previewReportToolStripMenuItem
            // 
            this.previewReportToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.PreviewReport;
            this.previewReportToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.previewReportToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.previewReportToolStripMenuItem.Name = "previewReportToolStripMenuItem";
            this.previewReportToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.previewReportToolStripMenuItem.Text = "PreviewReport";
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.errorListToolStripMenuItem,
            this.toolWindowToolStripMenuItem});
            this.windowToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.windowToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Window", "Text", "&Window"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Window", "ToolTipText", "&Window")}));
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(57, 17);
            this.windowToolStripMenuItem.Text = "&Window";
            this.windowToolStripMenuItem.ToolTipText = "&Window";
            // 
            // errorListToolStripMenuItem
            // 
            this.lp.SetLocalization(this.errorListToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "ErrorList", "Text", "&Error List"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "ErrorListToolTip", "ToolTipText", "Error List")}));
            this.errorListToolStripMenuItem.Name = "errorListToolStripMenuItem";
            this.errorListToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.errorListToolStripMenuItem.Text = "&Error List";
            this.errorListToolStripMenuItem.ToolTipText = "Error List";
            this.errorListToolStripMenuItem.Click += new System.EventHandler(this.errorListMenuItem_Click);
            // 
            // toolWindowToolStripMenuItem
            // 
            this.toolWindowToolStripMenuItem.Checked = true;
            this.toolWindowToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lp.SetLocalization(this.toolWindowToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "ToolWindow", "Text", "&Tool Window"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "ToolWindowToolTip", "ToolTipText", "Tool Window")}));
            this.toolWindowToolStripMenuItem.Name = "toolWindowToolStripMenuItem";
            this.toolWindowToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.toolWindowToolStripMenuItem.Text = "&Tool Window";
            this.toolWindowToolStripMenuItem.ToolTipText = "Tool Window";
            this.toolWindowToolStripMenuItem.Click += new System.EventHandler(this.toolWindow_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.helpToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Help", "Text", "&Help"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Help", "ToolTipText", "&Help")}));
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 17);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.ToolTipText = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.aboutToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // RightToolStripPanel
            // 
            this.lp.SetLocalization(this.RightToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftToolStripPanel
            // 
            this.lp.SetLocalization(this.LeftToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // ContentPanel
            // 
            this.lp.SetLocalization(this.ContentPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.ContentPanel.Size = new System.Drawing.Size(916, 504);
            // 
            // expressionsToolStrip
            // 
            this.expressionsToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.expressionsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nameObjectToolStripLabel,
            this.nameToolStripTextBox,
            this.toolStripSeparator28,
            this.expressionsToolStripLabel,
            this.bindingsToolStripComboBox,
            this.scriptToolStripLabel,
            this.showScriptEditorToolStripButton});
            this.lp.SetLocalization(this.expressionsToolStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.expressionsToolStrip.Location = new System.Drawing.Point(3, 50);
            this.expressionsToolStrip.Name = "expressionsToolStrip";
            this.expressionsToolStrip.Size = new System.Drawing.Size(447, 25);
            this.expressionsToolStrip.TabIndex = 5;
            // 
            // nameObjectToolStripLabel
            // 
            this.lp.SetLocalization(this.nameObjectToolStripLabel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Name", "Text", "Name"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Name", "ToolTipText", "Name")}));
            this.nameObjectToolStripLabel.Name = "nameObjectToolStripLabel";
            this.nameObjectToolStripLabel.Size = new System.Drawing.Size(34, 22);
            this.nameObjectToolStripLabel.Text = "Name";
            this.nameObjectToolStripLabel.ToolTipText = "Name";
            // 
            // nameToolStripTextBox
            // 
            this.lp.SetLocalization(this.nameToolStripTextBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "ControlName", "ToolTipText", "Control name")}));
            this.nameToolStripTextBox.Name = "nameToolStripTextBox";
            this.nameToolStripTextBox.Size = new System.Drawing.Size(150, 25);
            this.nameToolStripTextBox.ToolTipText = "Control name";
            this.nameToolStripTextBox.Leave += new System.EventHandler(this.nameToolStripTextBox_Leave);
            this.nameToolStripTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nameToolStripTextBox_KeyDown);
            // 
            // toolStripSeparator28
            // 
            this.lp.SetLocalization(this.toolStripSeparator28, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(6, 25);
            // 
            // expressionsToolStripLabel
            // 
            this.lp.SetLocalization(this.expressionsToolStripLabel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Binding", "Text", "Binding"),
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Binding", "ToolTipText", "Binding")}));
            this.expressionsToolStripLabel.Name = "expressionsToolStripLabel";
            this.expressionsToolStripLabel.Size = new System.Drawing.Size(41, 22);
            this.expressionsToolStripLabel.Text = "Binding";
            this.expressionsToolStripLabel.ToolTipText = "Binding";
            // 
            // bindingsToolStripComboBox
            // 
            this.bindingsToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lp.SetLocalization(this.bindingsToolStripComboBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Binding", "ToolTipText", "Binding")}));
            this.bindingsToolStripComboBox.Name = "bindingsToolStripComboBox";
            this.bindingsToolStripComboBox.Size = new System.Drawing.Size(150, 25);
            this.bindingsToolStripComboBox.Sorted = true;
            this.bindingsToolStripComboBox.ToolTipText = "Binding";
            this.bindingsToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.bindingsToolStripComboBox_SelectedIndexChanged);
            // 
            // scriptToolStripLabel
            // 
            this.scriptToolStripLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lp.SetLocalization(this.scriptToolStripLabel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.scriptToolStripLabel.Name = "scriptToolStripLabel";
            this.scriptToolStripLabel.Size = new System.Drawing.Size(27, 22);
            this.scriptToolStripLabel.Text = "F(x)";
            this.scriptToolStripLabel.ToolTipText = "F(x)";
            // 
            // showScriptEditorToolStripButton
            // 
            this.showScriptEditorToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showScriptEditorToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.ScriptEditor;
            this.showScriptEditorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.showScriptEditorToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "ScriptEditor", "ToolTipText", "Script editor")}));
            this.showScriptEditorToolStripButton.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.showScriptEditorToolStripButton.Name = "showScriptEditorToolStripButton";
            this.showScriptEditorToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.showScriptEditorToolStripButton.Text = "toolStripButton1";
            this.showScriptEditorToolStripButton.ToolTipText = "Script editor";
            this.showScriptEditorToolStripButton.Click += new System.EventHandler(this.showScriptEditorToolStripButton_Click);
            // 
            // toolStripContainer
            // 
            this.lp.SetLocalization(this.toolStripContainer.BottomToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip);
            this.lp.SetLocalization(this.toolStripContainer.ContentPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripContainer.ContentPanel.Controls.Add(this.horizontalSplitContainer);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(973, 431);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.toolStripContainer.LeftToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripContainer.LeftToolStripPanel.ContextMenuStrip = this.contextMenuStrip1;
            this.toolStripContainer.LeftToolStripPanel.Controls.Add(this.paleteToolStrip);
            this.toolStripContainer.LeftToolStripPanel.Controls.Add(this.obsoleteToolStrip);
            this.lp.SetLocalization(this.toolStripContainer, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripContainer.Location = new System.Drawing.Point(0, 21);
            this.toolStripContainer.Name = "toolStripContainer";
            this.lp.SetLocalization(this.toolStripContainer.RightToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripContainer.Size = new System.Drawing.Size(999, 528);
            this.toolStripContainer.TabIndex = 0;
            this.toolStripContainer.Text = "toolStripContainer1";
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.reportToolStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.fileEditToolStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.propertiesEditToolStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.viewToolStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.expressionsToolStrip);
            this.lp.SetLocalization(this.toolStripContainer.TopToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageNumberStatusToolStripDropDownButton,
            this.zoomStatusToolStripStatusLabel,
            this.textToolStripStatusLabel,
            this.unitStatusToolStripDropDownButton});
            this.lp.SetLocalization(this.statusStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new System.Drawing.Size(999, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // pageNumberStatusToolStripDropDownButton
            // 
            this.pageNumberStatusToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pageNumberStatusToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.pageNumberStatusToolStripDropDownButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "PageNumber", "ToolTipText", "Page number")}));
            this.pageNumberStatusToolStripDropDownButton.Margin = new System.Windows.Forms.Padding(6, 2, 3, 0);
            this.pageNumberStatusToolStripDropDownButton.Name = "pageNumberStatusToolStripDropDownButton";
            this.pageNumberStatusToolStripDropDownButton.Size = new System.Drawing.Size(148, 20);
            this.pageNumberStatusToolStripDropDownButton.Text = "toolStripDropDownButton1";
            this.pageNumberStatusToolStripDropDownButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pageNumberStatusToolStripDropDownButton.ToolTipText = "Page number";
            // 
            // zoomStatusToolStripStatusLabel
            // 
            this.lp.SetLocalization(this.zoomStatusToolStripStatusLabel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "ZoomScale", "ToolTipText", "Zoom scale")}));
            this.zoomStatusToolStripStatusLabel.Name = "zoomStatusToolStripStatusLabel";
            this.zoomStatusToolStripStatusLabel.Size = new System.Drawing.Size(109, 17);
            this.zoomStatusToolStripStatusLabel.Text = "toolStripStatusLabel2";
            this.zoomStatusToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.zoomStatusToolStripStatusLabel.ToolTipText = "Zoom scale";
            // 
            // textToolStripStatusLabel
            // 
            this.lp.SetLocalization(this.textToolStripStatusLabel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.textToolStripStatusLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.textToolStripStatusLabel.Name = "textToolStripStatusLabel";
            this.textToolStripStatusLabel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.textToolStripStatusLabel.Size = new System.Drawing.Size(561, 19);
            this.textToolStripStatusLabel.Spring = true;
            this.textToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // unitStatusToolStripDropDownButton
            // 
            this.unitStatusToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.unitStatusToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.unitStatusToolStripDropDownButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "MetricUnit", "ToolTipText", "Metric unit")}));
            this.unitStatusToolStripDropDownButton.Margin = new System.Windows.Forms.Padding(0, 2, 6, 0);
            this.unitStatusToolStripDropDownButton.Name = "unitStatusToolStripDropDownButton";
            this.unitStatusToolStripDropDownButton.Size = new System.Drawing.Size(148, 20);
            this.unitStatusToolStripDropDownButton.Text = "toolStripDropDownButton1";
            this.unitStatusToolStripDropDownButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.unitStatusToolStripDropDownButton.ToolTipText = "Metric unit";
            // 
            // horizontalSplitContainer
            // 
            this.horizontalSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.horizontalSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.lp.SetLocalization(this.horizontalSplitContainer, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.horizontalSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.horizontalSplitContainer.Name = "horizontalSplitContainer";
            this.horizontalSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lp.SetLocalization(this.horizontalSplitContainer.Panel1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.horizontalSplitContainer.Panel1.AutoScroll = true;
            this.horizontalSplitContainer.Panel1.AutoScrollMinSize = new System.Drawing.Size(100, 100);
            this.horizontalSplitContainer.Panel1.Controls.Add(this.verticalSplitContainer);
            this.horizontalSplitContainer.Panel1MinSize = 200;
            this.lp.SetLocalization(this.horizontalSplitContainer.Panel2, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.horizontalSplitContainer.Panel2.Controls.Add(this.designerErrorList);
            this.horizontalSplitContainer.Panel2Collapsed = true;
            this.horizontalSplitContainer.Panel2MinSize = 10;
            this.horizontalSplitContainer.Size = new System.Drawing.Size(973, 431);
            this.horizontalSplitContainer.SplitterDistance = 275;
            this.horizontalSplitContainer.TabIndex = 1;
            // 
            // verticalSplitContainer
            // 
            this.verticalSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.lp.SetLocalization(this.verticalSplitContainer, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.verticalSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.verticalSplitContainer.Name = "verticalSplitContainer";
            this.lp.SetLocalization(this.verticalSplitContainer.Panel1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.verticalSplitContainer.Panel1.Controls.Add(this.reportDesigner);
            this.verticalSplitContainer.Panel1MinSize = 200;
            this.lp.SetLocalization(this.verticalSplitContainer.Panel2, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.verticalSplitContainer.Panel2.Controls.Add(this.toolWindowTabControl);
            this.verticalSplitContainer.Panel2MinSize = 100;
            this.verticalSplitContainer.Size = new System.Drawing.Size(973, 431);
            this.verticalSplitContainer.SplitterDistance = 621;
            this.verticalSplitContainer.TabIndex = 0;
            // 
            // reportDesigner
            // 
            this.reportDesigner.AutoSize = true;
            this.reportDesigner.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.reportDesigner.DataSourceResolver = null;
            this.reportDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportDesigner.Document = null;
            this.lp.SetLocalization(this.reportDesigner, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.reportDesigner.Location = new System.Drawing.Point(0, 0);
            this.reportDesigner.MinimumSize = new System.Drawing.Size(300, 200);
            this.reportDesigner.Name = "reportDesigner";
            this.reportDesigner.PageNumber = 0;
            this.reportDesigner.ShowRulers = false;
            this.reportDesigner.Size = new System.Drawing.Size(621, 431);
            this.reportDesigner.TabIndex = 13;
            // 
            // toolWindowTabControl
            // 
            this.toolWindowTabControl.Controls.Add(this.propertiesTabPage);
            this.toolWindowTabControl.Controls.Add(this.dataSourceTabPage);
            this.toolWindowTabControl.Controls.Add(this.documentTreeTabPage);
            this.toolWindowTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolWindowTabControl.ItemSize = new System.Drawing.Size(58, 18);
            this.lp.SetLocalization(this.toolWindowTabControl, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolWindowTabControl.Location = new System.Drawing.Point(0, 0);
            this.toolWindowTabControl.Name = "toolWindowTabControl";
            this.toolWindowTabControl.SelectedIndex = 0;
            this.toolWindowTabControl.Size = new System.Drawing.Size(348, 431);
            this.toolWindowTabControl.TabIndex = 8;
            this.toolWindowTabControl.Text = "Properties";
            // 
            // propertiesTabPage
            // 
            this.propertiesTabPage.Controls.Add(this.objectsPropertyGrid);
            this.lp.SetLocalization(this.propertiesTabPage, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "Properties", "Text", "Properties")}));
            this.propertiesTabPage.Location = new System.Drawing.Point(4, 22);
            this.propertiesTabPage.Name = "propertiesTabPage";
            this.propertiesTabPage.Size = new System.Drawing.Size(340, 405);
            this.propertiesTabPage.TabIndex = 0;
            this.propertiesTabPage.Text = "Properties";
            this.propertiesTabPage.ToolTipText = "Properties";
            this.propertiesTabPage.UseVisualStyleBackColor = true;
            // 
            // objectsPropertyGrid
            // 
            this.objectsPropertyGrid.Designer = this.reportDesigner;
            this.objectsPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.objectsPropertyGrid, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.objectsPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.objectsPropertyGrid.Name = "objectsPropertyGrid";
            this.objectsPropertyGrid.Padding = new System.Windows.Forms.Padding(2);
            this.objectsPropertyGrid.Size = new System.Drawing.Size(340, 405);
            this.objectsPropertyGrid.TabIndex = 4;
            // 
            // dataSourceTabPage
            // 
            this.dataSourceTabPage.Controls.Add(this.designerDataSourcesTree1);
            this.lp.SetLocalization(this.dataSourceTabPage, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "DataSources", "Text", "Data sources")}));
            this.dataSourceTabPage.Location = new System.Drawing.Point(4, 22);
            this.dataSourceTabPage.Name = "dataSourceTabPage";
            this.dataSourceTabPage.Size = new System.Drawing.Size(340, 380);
            this.dataSourceTabPage.TabIndex = 2;
            this.dataSourceTabPage.Text = "Data sources";
            this.dataSourceTabPage.ToolTipText = "Data sources";
            this.dataSourceTabPage.UseVisualStyleBackColor = true;
            this.dataSourceTabPage.Visible = false;
            // 
            // designerDataSourcesTree1
            // 
            this.designerDataSourcesTree1.AutoScroll = true;
            this.designerDataSourcesTree1.Designer = this.reportDesigner;
            this.designerDataSourcesTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.designerDataSourcesTree1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.designerDataSourcesTree1.Location = new System.Drawing.Point(0, 0);
            this.designerDataSourcesTree1.MinimumSize = new System.Drawing.Size(230, 250);
            this.designerDataSourcesTree1.Name = "designerDataSourcesTree1";
            this.designerDataSourcesTree1.Size = new System.Drawing.Size(340, 405);
            this.designerDataSourcesTree1.TabIndex = 0;
            // 
            // documentTreeTabPage
            // 
            this.documentTreeTabPage.Controls.Add(this.designerDocumentTree1);
            this.lp.SetLocalization(this.documentTreeTabPage, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "DocumentTree", "Text", "Document tree")}));
            this.documentTreeTabPage.Location = new System.Drawing.Point(4, 22);
            this.documentTreeTabPage.Name = "documentTreeTabPage";
            this.documentTreeTabPage.Size = new System.Drawing.Size(340, 380);
            this.documentTreeTabPage.TabIndex = 3;
            this.documentTreeTabPage.Text = "Document tree";
            this.documentTreeTabPage.ToolTipText = "Document tree";
            this.documentTreeTabPage.UseVisualStyleBackColor = true;
            this.documentTreeTabPage.Visible = false;
            // 
            // designerDocumentTree1
            // 
            this.designerDocumentTree1.Caption = "Document tree";
            this.designerDocumentTree1.Designer = this.reportDesigner;
            this.designerDocumentTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.designerDocumentTree1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.designerDocumentTree1.Location = new System.Drawing.Point(0, 0);
            this.designerDocumentTree1.Name = "designerDocumentTree1";
            this.designerDocumentTree1.Size = new System.Drawing.Size(340, 405);
            this.designerDocumentTree1.TabIndex = 6;
            // 
            // designerErrorList
            // 
            this.designerErrorList.Designer = this.reportDesigner;
            this.designerErrorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.designerErrorList, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.designerErrorList.Location = new System.Drawing.Point(0, 0);
            this.designerErrorList.Name = "designerErrorList";
            this.designerErrorList.Size = new System.Drawing.Size(150, 25);
            this.designerErrorList.TabIndex = 10;
            this.designerErrorList.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.lp.SetLocalization(this.contextMenuStrip1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smallIconsToolStripMenuItem,
            this.mediumIconsToolStripMenuItem,
            this.largeIconsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 70);
            // 
            // smallIconsToolStripMenuItem
            // 
            this.smallIconsToolStripMenuItem.Checked = true;
            this.smallIconsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lp.SetLocalization(this.smallIconsToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer", "SmallIcons", "Text", "Small Icons")}));
            this.smallIconsToolStripMenuItem.Name = "smallIconsToolStripMenuItem";
            this.smallIconsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.smallIconsToolStripMenuItem.Text = "Small Icons";
            this.smallIconsToolStripMenuItem.Click += new System.EventHandler(this.smallIconToolStripMenuItem_Click);
            // 
            // mediumIconsToolStripMenuItem
            // 
            this.lp.SetLocalization(this.mediumIconsToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer", "MediumIcons", "Text", "Medium Icons")}));
            this.mediumIconsToolStripMenuItem.Name = "mediumIconsToolStripMenuItem";
            this.mediumIconsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.mediumIconsToolStripMenuItem.Text = "Medium Icons";
            this.mediumIconsToolStripMenuItem.Click += new System.EventHandler(this.mediumIconToolStripMenuItem_Click);
            // 
            // largeIconsToolStripMenuItem
            // 
            this.lp.SetLocalization(this.largeIconsToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer", "LargeIcons", "Text", "Large Icons")}));
            this.largeIconsToolStripMenuItem.Name = "largeIconsToolStripMenuItem";
            this.largeIconsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.largeIconsToolStripMenuItem.Text = "Large Icons";
            this.largeIconsToolStripMenuItem.Click += new System.EventHandler(this.largeIconToolStripMenuItem_Click);
            // 
            // paleteToolStrip
            // 
            this.paleteToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.lp.SetLocalization(this.paleteToolStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.paleteToolStrip.Location = new System.Drawing.Point(0, 3);
            this.paleteToolStrip.Name = "paleteToolStrip";
            this.paleteToolStrip.Size = new System.Drawing.Size(26, 109);
            this.paleteToolStrip.TabIndex = 0;
            // 
            // obsoleteToolStrip
            // 
            this.obsoleteToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.lp.SetLocalization(this.obsoleteToolStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.obsoleteToolStrip.Location = new System.Drawing.Point(0, 112);
            this.obsoleteToolStrip.Name = "obsoleteToolStrip";
            this.obsoleteToolStrip.Size = new System.Drawing.Size(26, 109);
            this.obsoleteToolStrip.TabIndex = 1;
            // 
            // viewToolStrip
            // 
            this.viewToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.viewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolToolStripButton,
            this.panToolToolStripButton,
            this.dynamicZoomToolStripButton,
            this.zoomInToolStripButton,
            this.zoomOutToolStripButton,
            this.regionZoomToolStripButton,
            this.toolStripSeparator22,
            this.fitToPageWidthToolStripButton,
            this.fitWholePageToolStripButton,
            this.actualSizeToolStripButton,
            this.zoomFactorToolStripComboBox,
            this.toolStripSeparator23,
            this.showGridToolStripButton,
            this.snapToGridToolStripButton,
            this.showObjectBoundsToolStripButton,
            this.showRulersToolStripButton,
            this.layoutBandsToolStripButton});
            this.lp.SetLocalization(this.viewToolStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.viewToolStrip.Location = new System.Drawing.Point(232, 0);
            this.viewToolStrip.Name = "viewToolStrip";
            this.viewToolStrip.Size = new System.Drawing.Size(421, 25);
            this.viewToolStrip.TabIndex = 2;
            // 
            // selectToolToolStripButton
            // 
            this.selectToolToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectToolToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.SelectTool;
            this.selectToolToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.selectToolToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.selectToolToolStripButton.Name = "selectToolToolStripButton";
            this.selectToolToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.selectToolToolStripButton.Text = "toolStripButton1";
            // 
            // panToolToolStripButton
            // 
            this.panToolToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.panToolToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.PanTool;
            this.panToolToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.panToolToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.panToolToolStripButton.Name = "panToolToolStripButton";
            this.panToolToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.panToolToolStripButton.Text = "toolStripButton2";
            // 
            // dynamicZoomToolStripButton
            // 
            this.dynamicZoomToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dynamicZoomToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.DynamicZoom;
            this.dynamicZoomToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.dynamicZoomToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.dynamicZoomToolStripButton.Name = "dynamicZoomToolStripButton";
            this.dynamicZoomToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.dynamicZoomToolStripButton.Text = "toolStripButton3";
            // 
            // zoomInToolStripButton
            // 
            this.zoomInToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.ZoomIn;
            this.zoomInToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.zoomInToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.zoomInToolStripButton.Name = "zoomInToolStripButton";
            this.zoomInToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.zoomInToolStripButton.Text = "toolStripButton4";
            // 
            // zoomOutToolStripButton
            // 
            this.zoomOutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.ZoomOut;
            this.zoomOutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.zoomOutToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.zoomOutToolStripButton.Name = "zoomOutToolStripButton";
            this.zoomOutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.zoomOutToolStripButton.Text = "toolStripButton5";
            // 
            // regionZoomToolStripButton
            // 
            this.regionZoomToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.regionZoomToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.RegionZoom;
            this.regionZoomToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.regionZoomToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.regionZoomToolStripButton.Name = "regionZoomToolStripButton";
            this.regionZoomToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.regionZoomToolStripButton.Text = "toolStripButton6";
            // 
            // toolStripSeparator22
            // 
            this.lp.SetLocalization(this.toolStripSeparator22, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 25);
            // 
            // fitToPageWidthToolStripButton
            // 
            this.fitToPageWidthToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitToPageWidthToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.FitToPageWidth;
            this.fitToPageWidthToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.fitToPageWidthToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.fitToPageWidthToolStripButton.Name = "fitToPageWidthToolStripButton";
            this.fitToPageWidthToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.fitToPageWidthToolStripButton.Text = "toolStripButton7";
            // 
            // fitWholePageToolStripButton
            // 
            this.fitWholePageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitWholePageToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.FitWholePage;
            this.fitWholePageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.fitWholePageToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.fitWholePageToolStripButton.Name = "fitWholePageToolStripButton";
            this.fitWholePageToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.fitWholePageToolStripButton.Text = "toolStripButton8";
            // 
            // actualSizeToolStripButton
            // 
            this.actualSizeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.actualSizeToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.ActualSize;
            this.actualSizeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.actualSizeToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.actualSizeToolStripButton.Name = "actualSizeToolStripButton";
            this.actualSizeToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.actualSizeToolStripButton.Text = "toolStripButton9";
            // 
            // zoomFactorToolStripComboBox
            // 
            this.lp.SetLocalization(this.zoomFactorToolStripComboBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.DesignerForm", "ZoomScale", "ToolTipText", "Zoom scale")}));
            this.zoomFactorToolStripComboBox.Name = "zoomFactorToolStripComboBox";
            this.zoomFactorToolStripComboBox.Size = new System.Drawing.Size(75, 25);
            this.zoomFactorToolStripComboBox.ToolTipText = "Zoom scale";
            this.zoomFactorToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.zoomFactorToolStripComboBox_SelectedIndexChanged);
            this.zoomFactorToolStripComboBox.Leave += new System.EventHandler(this.zoomFactorToolStripComboBox_Leave);
            this.zoomFactorToolStripComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.zoomFactorToolStripComboBox_KeyDown);
            // 
            // toolStripSeparator23
            // 
            this.lp.SetLocalization(this.toolStripSeparator23, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(6, 25);
            // 
            // showGridToolStripButton
            // 
            this.showGridToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showGridToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.ShowGrid;
            this.showGridToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.showGridToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.showGridToolStripButton.Name = "showGridToolStripButton";
            this.showGridToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.showGridToolStripButton.Text = "toolStripButton10";
            // 
            // snapToGridToolStripButton
            // 
            this.snapToGridToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.snapToGridToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.SnapToGrid;
            this.snapToGridToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.snapToGridToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.snapToGridToolStripButton.Name = "snapToGridToolStripButton";
            this.snapToGridToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.snapToGridToolStripButton.Text = "toolStripButton11";
            // 
            // showObjectBoundsToolStripButton
            // 
            this.showObjectBoundsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showObjectBoundsToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.ObjectBounds;
            this.showObjectBoundsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.showObjectBoundsToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.showObjectBoundsToolStripButton.Name = "showObjectBoundsToolStripButton";
            this.showObjectBoundsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.showObjectBoundsToolStripButton.Text = "toolStripButton12";
            // 
            // showRulersToolStripButton
            // 
            this.showRulersToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showRulersToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.ShowRulers;
            this.showRulersToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.showRulersToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.showRulersToolStripButton.Name = "showRulersToolStripButton";
            this.showRulersToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.showRulersToolStripButton.Text = "toolStripButton15";
            // 
            // layoutBandsToolStripButton
            // 
            this.layoutBandsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.layoutBandsToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.LayoutBands;
            this.layoutBandsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.layoutBandsToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.layoutBandsToolStripButton.Name = "layoutBandsToolStripButton";
            this.layoutBandsToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.layoutBandsToolStripButton.Text = "toolStripButton13";
            // 
            // reportToolStrip
            // 
            this.reportToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.reportToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alignObjectsToolStripButton,
            this.moveToForwardToolStripButton,
            this.moveToBackToolStripButton,
            this.bringToFrontToolStripButton,
            this.sendToBackToolStripButton,
            this.toolStripSeparator24,
            this.addPageToolStripButton,
            this.deletePageToolStripButton,
            this.toolStripSeparator25,
            this.pagePropertiesToolStripButton,
            this.documentPropertiesToolStripButton,
            this.toolStripSeparator26,
            this.dataSourcesToolStripButton,
            this.toolStripSeparator27,
            this.checkScriptToolStripButton,
            this.previewReportToolStripButton});
            this.lp.SetLocalization(this.reportToolStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.reportToolStrip.Location = new System.Drawing.Point(653, 0);
            this.reportToolStrip.Name = "reportToolStrip";
            this.reportToolStrip.Size = new System.Drawing.Size(310, 25);
            this.reportToolStrip.TabIndex = 4;
            // 
            // toolStripSeparator24
            // 
            this.lp.SetLocalization(this.toolStripSeparator24, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator25
            // 
            this.lp.SetLocalization(this.toolStripSeparator25, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator26
            // 
            this.lp.SetLocalization(this.toolStripSeparator26, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(6, 25);
            // 
            // dataSourcesToolStripButton
            // 
            this.dataSourcesToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dataSourcesToolStripButton.Image = global::SysaVel.Reporting.Properties.Resources.DataSources;
            this.dataSourcesToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lp.SetLocalization(this.dataSourcesToolStripButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.dataSourcesToolStripButton.Name = "dataSourcesToolStripButton";
            this.dataSourcesToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.dataSourcesToolStripButton.Text = "toolStripButton1";
            // 
            // toolStripSeparator27
            // 
            this.lp.SetLocalization(this.toolStripSeparator27, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripStatusLabel1
            // 
            this.lp.SetLocalization(this.toolStripStatusLabel1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(43, 17);
            this.toolStripStatusLabel1.Text = "            ";
            // 
            // toolStripSeparator17
            // 
            this.lp.SetLocalization(this.toolStripSeparator17, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator18
            // 
            this.lp.SetLocalization(this.toolStripSeparator18, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator19
            // 
            this.lp.SetLocalization(this.toolStripSeparator19, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator11
            // 
            this.lp.SetLocalization(this.toolStripSeparator11, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator12
            // 
            this.lp.SetLocalization(this.toolStripSeparator12, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // lp
            // 
            this.lp.SetLocalization(this.lp, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            // 
            // bindingScriptToolStripTextBox
            // 
            this.bindingScriptToolStripTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.bindingScriptToolStripTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.bindingScriptToolStripTextBox.Font = new System.Drawing.Font("Courier New", 10F);
            this.lp.SetLocalization(this.bindingScriptToolStripTextBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.bindingScriptToolStripTextBox.Location = new System.Drawing.Point(0, 0);
            this.bindingScriptToolStripTextBox.Name = "bindingScriptToolStripTextBox";
            this.bindingScriptToolStripTextBox.Size = new System.Drawing.Size(250, 25);
            this.bindingScriptToolStripTextBox.TabIndex = 0;
            this.bindingScriptToolStripTextBox.Text = "";
            this.bindingScriptToolStripTextBox.Leave += new System.EventHandler(this.bindingScriptToolStripTextBox_Leave);
            // 
            // DesignerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 549);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.mainMenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.lp.SetLocalization(this, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {}));
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "DesignerForm";
            this.Text = "NewDesignerForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DesignerForm_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewDesignerForm_FormClosing);
            this.propertiesEditToolStrip.ResumeLayout(false);
            this.propertiesEditToolStrip.PerformLayout();
            this.fileEditToolStrip.ResumeLayout(false);
            this.fileEditToolStrip.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.expressionsToolStrip.ResumeLayout(false);
            this.expressionsToolStrip.PerformLayout();
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.LeftToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.LeftToolStripPanel.PerformLayout();
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.horizontalSplitContainer.Panel1.ResumeLayout(false);
            this.horizontalSplitContainer.Panel2.ResumeLayout(false);
            this.horizontalSplitContainer.ResumeLayout(false);
            this.verticalSplitContainer.Panel1.ResumeLayout(false);
            this.verticalSplitContainer.Panel1.PerformLayout();
            this.verticalSplitContainer.Panel2.ResumeLayout(false);
            this.verticalSplitContainer.ResumeLayout(false);
            this.toolWindowTabControl.ResumeLayout(false);
            this.propertiesTabPage.ResumeLayout(false);
            this.dataSourceTabPage.ResumeLayout(false);
            this.documentTreeTabPage.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.viewToolStrip.ResumeLayout(false);
            this.viewToolStrip.PerformLayout();
            this.reportToolStrip.ResumeLayout(false);
            this.reportToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
