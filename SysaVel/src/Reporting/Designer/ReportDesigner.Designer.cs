namespace SysaVel.Reporting.Designer
{
  using System.Drawing;
  using System.Windows.Forms;
  
  public partial class ReportDesigner 
  {
    /// <summary>
    /// Метод, инициализирующие компоненты дизайнера.
    /// </summary>
    private void InitializeComponent() 
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDesigner));

      this.panel2 = new System.Windows.Forms.Panel();
      this.paintBox = new SysaVel.Reporting.View.PaintBox();
      this.vRuler = new SysaVel.Reporting.Windows.Forms.VRuler();
      this.hRuler = new SysaVel.Reporting.Windows.Forms.HRuler();
      this.panel1 = new System.Windows.Forms.Panel();
      this.vScrollBar = new System.Windows.Forms.VScrollBar();
      this.showHideRulerButton = new System.Windows.Forms.Button();
      this.panel3 = new System.Windows.Forms.Panel();
      this.hScrollBar = new System.Windows.Forms.HScrollBar();
      this.pageTabSplitter = new System.Windows.Forms.Splitter();
      this.panel4 = new System.Windows.Forms.Panel();
      this.designerPageTab = new DesignerPageTab();
      this.pageTabContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.copyCurrentPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deletePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mouseModeContextMenuStrip = new ContextMenuStrip(this.components);
      this.cutObjectToolStripMenuItem = new ToolStripMenuItem();
      this.copyObjectToolStripMenuItem = new ToolStripMenuItem();
      this.pasteObjectToolStripMenuItem = new ToolStripMenuItem();
      this.deleteObjectToolStripMenuItem = new ToolStripMenuItem();
      this.selectToolStripMenuItem = new ToolStripMenuItem();
      this.panToolStripMenuItem = new ToolStripMenuItem();
      this.zoomInToolStripMenuItem = new ToolStripMenuItem();
      this.zoomOutToolStripMenuItem = new ToolStripMenuItem();
      this.dynamicZoomToolStripMenuItem = new ToolStripMenuItem();
      this.windowZoomToolStripMenuItem = new ToolStripMenuItem();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.panPopUpMenuItem = new MenuItem();
      this.lp = new SysaVel.Framework.Localization.LocalizationProvider(this.components);
      this.zoomContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.metricUnitContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel3.SuspendLayout();
      this.pageTabContextMenuStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel2
      // 
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel2.Controls.Add(this.paintBox);
      this.panel2.Controls.Add(this.vRuler);
      this.panel2.Controls.Add(this.hRuler);
      this.panel2.Controls.Add(this.panel1);
      this.panel2.Controls.Add(this.panel3);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lp.SetLocalization(this.panel2, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(512, 320);
      this.panel2.TabIndex = 1;
      // 
      // paintBox
      // 
      this.paintBox.AllowDrop = true;
      this.paintBox.BackColor = System.Drawing.SystemColors.GrayText;
      this.paintBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lp.SetLocalization(this.paintBox, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.paintBox.Location = new System.Drawing.Point(24, 24);
      this.paintBox.Name = "paintBox";
      this.paintBox.Size = new System.Drawing.Size(467, 274);
      this.paintBox.TabIndex = 0;
      this.paintBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.paintBox_DragDrop);
      this.paintBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.paintBox_DragEnter);
      this.paintBox.DragOver += new System.Windows.Forms.DragEventHandler(this.paintBox_DragOver);
      this.paintBox.Paint += new System.Windows.Forms.PaintEventHandler(this.paintBox_Paint);
      this.paintBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.paintBox_KeyDown);
      this.paintBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.paintBox_KeyUp);
      this.paintBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.paintBox_MouseDown);
      this.paintBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.paintBox_MouseMove);
      this.paintBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.paintBox_MouseUp);
      this.paintBox.Resize += new System.EventHandler(this.paintBox_Resize);
      // 
      // vRuler
      // 
      this.vRuler.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
      this.vRuler.Divisions = 0;
      this.vRuler.Dock = System.Windows.Forms.DockStyle.Left;
      this.vRuler.FarMargin = 0;
      this.vRuler.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.lp.SetLocalization(this.vRuler, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.vRuler.Location = new System.Drawing.Point(0, 24);
      this.vRuler.MarginBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(232)), ((System.Byte)(225)));
      this.vRuler.MarginColor = System.Drawing.Color.FromArgb(((System.Byte)(234)), ((System.Byte)(230)), ((System.Byte)(222)));
      this.vRuler.Name = "vRuler";
      this.vRuler.NearMargin = 0;
      this.vRuler.PageContentBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(234)), ((System.Byte)(230)), ((System.Byte)(222)));
      this.vRuler.PageLenght = 0;
      this.vRuler.SelectionEnd = 0;
      this.vRuler.SelectionStart = 0;
      this.vRuler.Size = new System.Drawing.Size(24, 274);
      this.vRuler.StartPage = 0;
      this.vRuler.Step = 0;
      this.vRuler.TabIndex = 5;
      this.vRuler.TextColor = System.Drawing.Color.Black;
      this.vRuler.UnitSize = 0;
      // 
      // hRuler
      // 
      this.hRuler.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
      this.hRuler.Divisions = 0;
      this.hRuler.Dock = System.Windows.Forms.DockStyle.Top;
      this.hRuler.FarMargin = 0;
      this.hRuler.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.hRuler.FreeSpace = 24;
      this.lp.SetLocalization(this.hRuler, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.hRuler.Location = new System.Drawing.Point(0, 0);
      this.hRuler.MarginBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(232)), ((System.Byte)(225)));
      this.hRuler.MarginColor = System.Drawing.Color.FromArgb(((System.Byte)(234)), ((System.Byte)(230)), ((System.Byte)(222)));
      this.hRuler.Name = "hRuler";
      this.hRuler.NearMargin = 0;
      this.hRuler.PageContentBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(234)), ((System.Byte)(230)), ((System.Byte)(222)));
      this.hRuler.PageLenght = 0;
      this.hRuler.SelectionEnd = 0;
      this.hRuler.SelectionStart = 0;
      this.hRuler.Size = new System.Drawing.Size(491, 24);
      this.hRuler.StartPage = 15;
      this.hRuler.Step = 0;
      this.hRuler.TabIndex = 4;
      this.hRuler.TextColor = System.Drawing.Color.Black;
      this.hRuler.UnitSize = 0;
      this.hRuler.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hRuler_MouseDown);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.vScrollBar);
      this.panel1.Controls.Add(this.showHideRulerButton);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
      this.lp.SetLocalization(this.panel1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.panel1.Location = new System.Drawing.Point(491, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(17, 298);
      this.panel1.TabIndex = 6;
      // 
      // vScrollBar
      // 
      this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
      this.vScrollBar.Enabled = false;
      this.vScrollBar.LargeChange = 1;
      this.lp.SetLocalization(this.vScrollBar, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.vScrollBar.Location = new System.Drawing.Point(0, 24);
      this.vScrollBar.Name = "vScrollBar";
      this.vScrollBar.Size = new System.Drawing.Size(17, 274);
      this.vScrollBar.TabIndex = 1;
      this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
      // 
      // showHideRulerButton
      // 
      this.showHideRulerButton.Dock = System.Windows.Forms.DockStyle.Top;
      this.showHideRulerButton.Image = global::SysaVel.Reporting.Properties.Resources.ShowHideRulers;
      this.lp.SetLocalization(this.showHideRulerButton, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.showHideRulerButton.Location = new System.Drawing.Point(0, 0);
      this.showHideRulerButton.Name = "showHideRulerButton";
      this.showHideRulerButton.Size = new System.Drawing.Size(17, 24);
      this.showHideRulerButton.TabIndex = 2;
      this.showHideRulerButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.showHideRulerButton.UseVisualStyleBackColor = true;
      this.showHideRulerButton.Click += new System.EventHandler(this.OnShowHideRulerClick);
      // 
      // panel3
      // 
      this.panel3.AutoSize = true;
      this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panel3.Controls.Add(this.hScrollBar);
      this.panel3.Controls.Add(this.pageTabSplitter);
      this.panel3.Controls.Add(this.panel4);
      this.panel3.Controls.Add(this.designerPageTab);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.lp.SetLocalization(this.panel3, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.panel3.Location = new System.Drawing.Point(0, 298);
      this.panel3.MinimumSize = new System.Drawing.Size(100, 18);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(508, 18);
      this.panel3.TabIndex = 0;
      // 
      // hScrollBar
      // 
      this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Fill;
      this.hScrollBar.Enabled = false;
      this.hScrollBar.LargeChange = 1;
      this.lp.SetLocalization(this.hScrollBar, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.hScrollBar.Location = new System.Drawing.Point(115, 0);
      this.hScrollBar.MinimumSize = new System.Drawing.Size(40, 18);
      this.hScrollBar.Name = "hScrollBar";
      this.hScrollBar.Size = new System.Drawing.Size(376, 18);
      this.hScrollBar.TabIndex = 1;
      this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
      // 
      // pageTabSplitter
      // 
      this.lp.SetLocalization(this.pageTabSplitter, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.pageTabSplitter.Location = new System.Drawing.Point(110, 0);
      this.pageTabSplitter.MinExtra = 100;
      this.pageTabSplitter.MinSize = 85;
      this.pageTabSplitter.Name = "pageTabSplitter";
      this.pageTabSplitter.Size = new System.Drawing.Size(5, 18);
      this.pageTabSplitter.TabIndex = 2;
      this.pageTabSplitter.TabStop = false;
      // 
      // panel4
      // 
      this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
      this.lp.SetLocalization(this.panel4, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.panel4.Location = new System.Drawing.Point(491, 0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(17, 18);
      this.panel4.TabIndex = 0;
      // 
      // designerPageTab
      // 
      this.designerPageTab.ContextMenuStrip = this.pageTabContextMenuStrip;
      this.designerPageTab.Dock = System.Windows.Forms.DockStyle.Left;
      this.lp.SetLocalization(this.designerPageTab, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.designerPageTab.Location = new System.Drawing.Point(0, 0);
      this.designerPageTab.MinimumSize = new System.Drawing.Size(110, 18);
      this.designerPageTab.Name = "designerPageTab";
      this.designerPageTab.Size = new System.Drawing.Size(110, 18);
      this.designerPageTab.TabIndex = 3;
      this.designerPageTab.Tabs = new string[] {
        "page1"};
      // 
      // pageTabContextMenuStrip
      // 
      this.pageTabContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCurrentPageToolStripMenuItem,
            this.deletePageToolStripMenuItem,
            this.addPageToolStripMenuItem});
      this.lp.SetLocalization(this.pageTabContextMenuStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.pageTabContextMenuStrip.Name = "pageTabContextMenuStrip";
      this.pageTabContextMenuStrip.Size = new System.Drawing.Size(161, 70);
      // 
      // copyCurrentPageToolStripMenuItem
      // 
      this.copyCurrentPageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyCurrentPageToolStripMenuItem.Image")));
      this.copyCurrentPageToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.copyCurrentPageToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.copyCurrentPageToolStripMenuItem.Name = "copyCurrentPageToolStripMenuItem";
      this.copyCurrentPageToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.copyCurrentPageToolStripMenuItem.Text = "CopyCurrentPage";
      // 
      // deletePageToolStripMenuItem
      // 
      this.deletePageToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.DeletePage;
      this.deletePageToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.deletePageToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.deletePageToolStripMenuItem.Name = "deletePageToolStripMenuItem";
      this.deletePageToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.deletePageToolStripMenuItem.Text = "DeletePage";
      // 
      // addPageToolStripMenuItem
      // 
      this.addPageToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.AddPage;
      this.addPageToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.addPageToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.addPageToolStripMenuItem.Name = "addPageToolStripMenuItem";
      this.addPageToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
      this.addPageToolStripMenuItem.Text = "AddPage";
      // 
      // mouseModeContextMenuStrip
      // 
      this.lp.SetLocalization(this.mouseModeContextMenuStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.mouseModeContextMenuStrip.Name = "mouseModeContextMenuStrip";
      this.mouseModeContextMenuStrip.Size = new System.Drawing.Size(61, 4);
      this.mouseModeContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.mouseModeContextMenuStrip_Opening);
      // 
      // cutObjectToolStripMenuItem
      // 
      this.cutObjectToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Cut;
      this.cutObjectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.cutObjectToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.cutObjectToolStripMenuItem.Name = "cutObjectToolStripMenuItem";
      this.cutObjectToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.cutObjectToolStripMenuItem.Text = "Cut";
      // 
      // copyObjectToolStripMenuItem
      // 
      this.copyObjectToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Copy;
      this.copyObjectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.copyObjectToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.copyObjectToolStripMenuItem.Name = "copyObjectToolStripMenuItem";
      this.copyObjectToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.copyObjectToolStripMenuItem.Text = "Copy";
      // 
      // pasteObjectToolStripMenuItem
      // 
      this.pasteObjectToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Paste;
      this.pasteObjectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.pasteObjectToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.pasteObjectToolStripMenuItem.Name = "pasteObjectToolStripMenuItem";
      this.pasteObjectToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.pasteObjectToolStripMenuItem.Text = "Paste";
      // 
      // deleteObjectToolStripMenuItem
      // 
      this.deleteObjectToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.Delete;
      this.deleteObjectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.deleteObjectToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.deleteObjectToolStripMenuItem.Name = "deleteObjectToolStripMenuItem";
      this.deleteObjectToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.deleteObjectToolStripMenuItem.Text = "Delete";
      // 
      // selectToolStripMenuItem
      // 
      this.selectToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.SelectTool;
      this.selectToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.selectToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
      this.selectToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.selectToolStripMenuItem.Text = "Select";
      // 
      // panToolStripMenuItem
      // 
      this.panToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.PanTool;
      this.panToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.panToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.panToolStripMenuItem.Name = "panToolStripMenuItem";
      this.panToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.panToolStripMenuItem.Text = "Pan";
      // 
      // zoomInToolStripMenuItem
      // 
      this.zoomInToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.ZoomIn;
      this.zoomInToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.zoomInToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
      this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.zoomInToolStripMenuItem.Text = "ZoomIn";
      // 
      // zoomOutToolStripMenuItem
      // 
      this.zoomOutToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.ZoomOut;
      this.zoomOutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.zoomOutToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
      this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.zoomOutToolStripMenuItem.Text = "ZoomOut";
      // 
      // dynamicZoomToolStripMenuItem
      // 
      this.dynamicZoomToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.DynamicZoom;
      this.dynamicZoomToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.dynamicZoomToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.dynamicZoomToolStripMenuItem.Name = "dynamicZoomToolStripMenuItem";
      this.dynamicZoomToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.dynamicZoomToolStripMenuItem.Text = "DynamicZoom";
      // 
      // windowZoomToolStripMenuItem
      // 
      this.windowZoomToolStripMenuItem.Image = global::SysaVel.Reporting.Properties.Resources.RegionZoom;
      this.windowZoomToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.lp.SetLocalization(this.windowZoomToolStripMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.windowZoomToolStripMenuItem.Name = "windowZoomToolStripMenuItem";
      this.windowZoomToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
      this.windowZoomToolStripMenuItem.Text = "WindowZoom";
      // 
      // toolTip
      // 
      this.lp.SetLocalization(this.toolTip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      // 
      // helpProvider
      // 
      this.lp.SetLocalization(this.helpProvider, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      // 
      // saveFileDialog
      // 
      this.saveFileDialog.DefaultExt = "rst";
      this.saveFileDialog.FileName = "doc1";
      this.saveFileDialog.Filter = "Report Sharp-Shooter templates(*.rst)|*.rst|Report Sharp-Shooter Documents(*.rsd)|" +
          "*.rsd|xml files(*.xml)|*.xml|All files(*.*)|*.*";
      this.lp.SetLocalization(this.saveFileDialog, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.saveFileDialog.Title = "Save Template";
      this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
      // 
      // openFileDialog
      // 
      this.openFileDialog.DefaultExt = "rst";
      this.openFileDialog.Filter = "Report Sharp-Shooter templates(*.rst)|*.rst|Report Sharp-Shooter Documents(*.rsd)|" +
          "*.rsd|xml files(*.xml)|*.xml|All files(*.*)|*.*";
      this.lp.SetLocalization(this.openFileDialog, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.openFileDialog.Title = "Open Template";
      // 
      // panPopUpMenuItem
      // 
      this.panPopUpMenuItem.Index = -1;
      this.lp.SetLocalization(this.panPopUpMenuItem, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.panPopUpMenuItem.Text = "Pan";
      // 
      // lp
      // 
      this.lp.SetLocalization(this.lp, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      // 
      // zoomContextMenuStrip
      // 
      this.lp.SetLocalization(this.zoomContextMenuStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.zoomContextMenuStrip.Name = "zoomContextMenuStrip";
      this.zoomContextMenuStrip.Size = new System.Drawing.Size(61, 4);
      // 
      // metricUnitContextMenuStrip
      // 
      this.lp.SetLocalization(this.metricUnitContextMenuStrip, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.metricUnitContextMenuStrip.Name = "metricUnitContextMenuStrip";
      this.metricUnitContextMenuStrip.Size = new System.Drawing.Size(61, 4);
      // 
      // ReportDesigner
      // 
      this.Controls.Add(this.panel2);
      this.lp.SetLocalization(this, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, (System.Collections.IList)new SysaVel.Framework.Localization.LocalizationBind[0]));
      this.Name = "ReportDesigner";
      this.Size = new System.Drawing.Size(512, 320);
      this.VisibleChanged += new System.EventHandler(this.ReportDesigner_VisibleChanged);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.pageTabContextMenuStrip.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Метод, инициализирующие клавиши быстрого доступа
    /// </summary>
    private void InitHotKeys() 
    {
      this.hotKeyManager = new SysaVel.Reporting.Designer.HotKeys.HotKeyManager(this);
      this.hotKeyManager.InitializeHotKeys();
    }

    /// <summary>
    /// Метод, инициализирующие сервисы дизайнера
    /// </summary>
    private void InitServices()
    {
      this.arrangeService = new SysaVel.Reporting.Designer.Services.ArrangeService();
      this.assignerService = new SysaVel.Reporting.Designer.Services.PropertyAssignerService();
      this.dialogService = new SysaVel.Reporting.Designer.Services.DialogService();
      this.resetService = new SysaVel.Reporting.Designer.Services.ResetService();
      this.fontSizeChangeService = new SysaVel.Reporting.Designer.Services.FontSizeChangeService();
      this.fontStyleService = new SysaVel.Reporting.Designer.Services.FontService();
      this.textAlignService = new SysaVel.Reporting.Designer.Services.TextAlignService();
      this.insertElementsService = new SysaVel.Reporting.Designer.Services.InsertElementsService();
    }
    internal System.Collections.Generic.Dictionary<string, SysaVel.Reporting.Designer.Actions.ReportAction> ActionByItem
    {
      get
      {
        return this.actionByItem;
      }
    }
  }
}
