/*
 * Hosts a window split by spctrBase into a left browser panel and a right detail panel, both
 * handed to one ShellPanelManager that the constructor also stores in
 * CALLAREL.Library.Globals.ShellWindow.PanelManager. SetRightPanel sizes the split for the chosen
 * B1FormType, then lets the panel manager load the given control type on the right. Both CloseForm
 * and a close from the window go through ClearPanels, and a false result keeps the window open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALLAREL.Library.Controls;
using coresuiteFramework.UI.Components.Windows;

namespace CALLAREL.SalaryGUIB1
{
	/// <summary>
    /// Form mit einem Browser- und einem Detailbereich
	/// </summary>
	public class DataBrowserDetailForm : coresuiteFramework.UI.Components.Windows.SAPDotNetForm
	{
		private System.Windows.Forms.SplitContainer spctrBase;
		/// <summary>
		/// Required designer variable
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ShellPanelManager panelManager;

		/// <summary>
		/// Constructor
		/// </summary>
		public DataBrowserDetailForm() : base("CALLAREL_DataBrowserDetailForm")
		{
			InitializeComponent();
			this.AffectedByCloseForms = true;
			this.AffectedByFormCascade = true;

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;

			// Must follow InitializeComponent, because spctrBase is only created there.
			panelManager = new ShellPanelManager(spctrBase.Panel1,
				spctrBase.Panel2);
			CALLAREL.Library.Globals.ShellWindow.PanelManager = panelManager;
		}

        private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ClearPanels returning false cancels the close and shows the window again.
            if (!panelManager.ClearPanels())
            {
                e.Cancel = true;
                this.Show();
            }
        }

		public void SetRightPanel(Type pType, B1FormType pFormType)
		{
			switch (pFormType)
			{
				case B1FormType.DataBrowserDetail:
					spctrBase.Panel1Collapsed = false;
					// 234 and 832 by 422 repeat the designer's initial layout.
					spctrBase.SplitterDistance = 234;
					this.ClientSize = new System.Drawing.Size(832, 422);
					break;
				case B1FormType.DataDetailOnly:
					spctrBase.Panel1Collapsed = true;
					// SplitterDistance may not go below Panel1MinSize, so the minimum drops to 0
					// before the distance is set to 0; the width 598 is 832 minus 234, which keeps
					// the right side as wide as in the browser layout.
					spctrBase.Panel1MinSize = 0;
					spctrBase.Panel1Collapsed = false;
					spctrBase.SplitterDistance = 0;
					this.ClientSize = new System.Drawing.Size(598, 422);
					break;
			}
			panelManager.SetRightPanel(pType);
		}

		/// <summary>
		/// Returns true only when the panels cleared and Close was called; Close raises
		/// FormClosing, which asks ClearPanels once more.
		/// </summary>
		public bool CloseForm()
		{
			if (panelManager.ClearPanels())
			{
				this.Close();
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                
				if (components != null)
				{
					components.Dispose();
				}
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
            this.spctrBase = new System.Windows.Forms.SplitContainer();
            this.spctrBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // spctrBase
            // 
            this.spctrBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spctrBase.Location = new System.Drawing.Point(0, 0);
            this.spctrBase.Name = "spctrBase";
            this.spctrBase.Size = new System.Drawing.Size(832, 422);
            this.spctrBase.SplitterDistance = 234;
            this.spctrBase.TabIndex = 0;
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 422);
            this.Controls.Add(this.spctrBase);
            this.Name = "BaseForm";
            this.Text = "BaseForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseForm_FormClosing);
            this.spctrBase.ResumeLayout(false);
            this.ResumeLayout(false);
 
		}
		#endregion

        
	}
}
