namespace CALLAREL.Library.Controls
{
    partial class CALLARELWorkBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Infragistics.Win.UltraWinTree.UltraTree trvMenus;
        private CALLARELLabelNormal lblToolTipTitle;
        private CALLARELLabelNormal lblToolTipText;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALLARELWorkBrowser));

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.trvMenus = new Infragistics.Win.UltraWinTree.UltraTree();
            this.lblToolTipTitle = new CALLARELLabelNormal();
            this.lblToolTipText = new CALLARELLabelNormal();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.trvMenus)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // trvMenus
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.BorderColor = System.Drawing.Color.White;
            this.trvMenus.Appearance = appearance1;
            this.trvMenus.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            ultraTreeColumnSet1.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Raised;
            this.trvMenus.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.trvMenus.FullRowSelect = true;
            this.trvMenus.HideSelection = false;
            this.trvMenus.Indent = 15;
            this.trvMenus.Location = new System.Drawing.Point(2, 3);
            this.trvMenus.Name = "trvMenus";
            this.trvMenus.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            ultraTreeNode2.Text = "VariableData";
            ultraTreeNode3.Text = "PrintPaySlip";
            ultraTreeNode1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode2,
            ultraTreeNode3});
            ultraTreeNode1.Text = "MonthlyProcessing";
            ultraTreeNode4.Text = "YearlyProcessing";
            this.trvMenus.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1,
            ultraTreeNode4});
            _override1.ReserveCheckBoxSpace = Infragistics.Win.DefaultableBoolean.False;
            _override1.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.ItalicAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Navy;
            _override1.SelectedNodeAppearance = appearance2;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            _override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
            this.trvMenus.Override = _override1;
            this.trvMenus.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.ShowIfNeeded;
            this.trvMenus.ShowLines = false;
            this.trvMenus.Size = new System.Drawing.Size(179, 258);
            this.trvMenus.TabIndex = 0;
            this.trvMenus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblToolTipTitle
            // 
            this.lblToolTipTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblToolTipTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblToolTipTitle.Location = new System.Drawing.Point(5, 264);
            this.lblToolTipTitle.Name = "lblToolTipTitle";
            this.lblToolTipTitle.Size = new System.Drawing.Size(170, 13);
            this.lblToolTipTitle.TabIndex = 1;
            this.lblToolTipTitle.Text = "ToolTipTitle";
            this.lblToolTipTitle.UseWaitCursor = true;
            // 
            // lblToolTipText
            // 
            this.lblToolTipText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblToolTipText.ForeColor = System.Drawing.Color.DimGray;
            this.lblToolTipText.Location = new System.Drawing.Point(5, 48);
            this.lblToolTipText.Name = "lblToolTipText";
            this.lblToolTipText.Size = new System.Drawing.Size(170, 162);
            this.lblToolTipText.TabIndex = 2;
            this.lblToolTipText.Text = "ToolTipText";
            this.lblToolTipText.UseWaitCursor = true;
            this.lblToolTipText.Click += new System.EventHandler(this.lblToolTipText_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblToolTipText);
            this.groupBox1.Location = new System.Drawing.Point(2, 235);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(179, 213);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.UseWaitCursor = true;
            // 
            // CALLARELWorkBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblToolTipTitle);
            this.Controls.Add(this.trvMenus);
            this.Controls.Add(this.groupBox1);
            this.Name = "CALLARELWorkBrowser";
            this.Size = new System.Drawing.Size(184, 521);
            ((System.ComponentModel.ISupportInitialize)(this.trvMenus)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
