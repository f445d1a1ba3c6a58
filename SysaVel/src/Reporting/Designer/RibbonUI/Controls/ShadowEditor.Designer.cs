namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
    partial class ShadowEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbDY = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lbDYunit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btFill = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.lbDXunit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lbDX = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.udDX = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.btOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.udDY = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonContextMenuColorColumns1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuColorColumns();
            this.lp = new SysaVel.Framework.Localization.LocalizationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomToolStripPanel
            // 
            this.lp.SetLocalization(this.BottomToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // TopToolStripPanel
            // 
            this.lp.SetLocalization(this.TopToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // RightToolStripPanel
            // 
            this.lp.SetLocalization(this.RightToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftToolStripPanel
            // 
            this.lp.SetLocalization(this.LeftToolStripPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // ContentPanel
            // 
            this.lp.SetLocalization(this.ContentPanel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.ContentPanel.Size = new System.Drawing.Size(292, 241);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lp.SetLocalization(this.kryptonPanel1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(267, 124);
            this.kryptonPanel1.TabIndex = 0;
            this.kryptonPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonPanel1_Paint);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lbDY, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbDYunit, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btFill, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbDXunit, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbDX, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btCancel, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.udDX, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btOk, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.udDY, 1, 1);
            this.lp.SetLocalization(this.tableLayoutPanel1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(266, 122);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // lbDY
            // 
            this.lbDY.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lp.SetLocalization(this.lbDY, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.lbDY.Location = new System.Drawing.Point(3, 31);
            this.lbDY.Name = "lbDY";
            this.lbDY.Size = new System.Drawing.Size(26, 20);
            this.lbDY.TabIndex = 3;
            this.lbDY.Values.Text = "DY";
            // 
            // lbDYunit
            // 
            this.lbDYunit.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lp.SetLocalization(this.lbDYunit, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.lbDYunit.Location = new System.Drawing.Point(173, 31);
            this.lbDYunit.Name = "lbDYunit";
            this.lbDYunit.Size = new System.Drawing.Size(32, 20);
            this.lbDYunit.TabIndex = 9;
            this.lbDYunit.Values.Text = "unit";
            // 
            // btFill
            // 
            this.btFill.AutoSize = true;
            this.btFill.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lp.SetLocalization(this.btFill, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.ShadowEditor", "ShadowFill", "Text", "Shadow Fill")}));
            this.btFill.Location = new System.Drawing.Point(35, 59);
            this.btFill.Name = "btFill";
            this.btFill.Size = new System.Drawing.Size(101, 24);
            this.btFill.Splitter = false;
            this.btFill.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.btFill.TabIndex = 10;
            this.btFill.Values.Image = RibbonResources.AlignContentBottomLeft16;
            this.btFill.Values.Text = "Shadow Fill";
            this.btFill.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ShadowEditor_KeyUp);
            // 
            // lbDXunit
            // 
            this.lbDXunit.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lp.SetLocalization(this.lbDXunit, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.lbDXunit.Location = new System.Drawing.Point(173, 3);
            this.lbDXunit.Name = "lbDXunit";
            this.lbDXunit.Size = new System.Drawing.Size(32, 20);
            this.lbDXunit.TabIndex = 8;
            this.lbDXunit.Values.Text = "unit";
            // 
            // lbDX
            // 
            this.lbDX.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lp.SetLocalization(this.lbDX, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.lbDX.Location = new System.Drawing.Point(3, 3);
            this.lbDX.Name = "lbDX";
            this.lbDX.Size = new System.Drawing.Size(26, 20);
            this.lbDX.TabIndex = 2;
            this.lbDX.Values.Text = "DX";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.lp.SetLocalization(this.btCancel, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "Cancel", "Text", "Cancel")}));
            this.btCancel.Location = new System.Drawing.Point(173, 89);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 25);
            this.btCancel.TabIndex = 1;
            this.btCancel.Values.Text = "Cancel";
            // 
            // udDX
            // 
            this.udDX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.udDX.DecimalPlaces = 3;
            this.lp.SetLocalization(this.udDX, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.udDX.Location = new System.Drawing.Point(35, 3);
            this.udDX.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.udDX.Minimum = new decimal(new int[] {
            30000,
            0,
            0,
            -2147483648});
            this.udDX.Name = "udDX";
            this.udDX.Size = new System.Drawing.Size(132, 22);
            this.udDX.TabIndex = 4;
            this.udDX.ValueChanged += new System.EventHandler(this.udDX_ValueChanged);
            this.udDX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ShadowEditor_KeyUp);
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lp.SetLocalization(this.btOk, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Common.Dialogs", "OK", "Text", "OK")}));
            this.btOk.Location = new System.Drawing.Point(35, 89);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(90, 25);
            this.btOk.TabIndex = 0;
            this.btOk.Values.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // udDY
            // 
            this.udDY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.udDY.DecimalPlaces = 3;
            this.lp.SetLocalization(this.udDY, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            this.udDY.Location = new System.Drawing.Point(35, 31);
            this.udDY.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.udDY.Minimum = new decimal(new int[] {
            30000,
            0,
            0,
            -2147483648});
            this.udDY.Name = "udDY";
            this.udDY.Size = new System.Drawing.Size(132, 22);
            this.udDY.TabIndex = 7;
            this.udDY.ValueChanged += new System.EventHandler(this.udDY_ValueChanged);
            this.udDY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ShadowEditor_KeyUp);
            // 
            // kryptonContextMenuColorColumns1
            // 
            this.kryptonContextMenuColorColumns1.ColorScheme = ComponentFactory.Krypton.Toolkit.ColorScheme.Mono2;
            this.lp.SetLocalization(this.kryptonContextMenuColorColumns1, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            // 
            // lp
            // 
            this.lp.SetLocalization(this.lp, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[0]));
            // 
            // ShadowEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(267, 124);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.lp.SetLocalization(this, new SysaVel.Framework.Localization.LocalizationBindCollection(this.lp, new SysaVel.Framework.Localization.LocalizationBind[] {
            new SysaVel.Framework.Localization.LocalizationBind("Reporting.Designer.RibbonUI.ShadowEditor", "ShadowEditorFormCaption", "Text", "Shadow Editor")}));
            this.MaximizeBox = false;
            this.Name = "ShadowEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Shadow Editor";
            this.Shown += new System.EventHandler(this.ShadowEditor_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btOk;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton btFill;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lbDYunit;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lbDXunit;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown udDY;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown udDX;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lbDY;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lbDX;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuColorColumns kryptonContextMenuColorColumns1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SysaVel.Framework.Localization.LocalizationProvider lp;
    }
}
