/*
 * Shows a top-most grid window, hidden from the taskbar and placed beside the shell window, whose
 * selected rows can be dragged out as a drag-drop payload. Callers set up columns with
 * ShowColumns, or HideAllColumns plus ShowSingleColumn, and reach the grid through DataGrid.
 * SetEditable turns on single-row editing: selecting a row unlocks its cells, activating an
 * unlocked cell starts editing, and leaving edit mode reselects the row. Closing or losing focus
 * only hides the form, so the same instance is reused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infra = Infragistics.Win.UltraWinGrid;
using Infrasec = Infragistics.Shared;
using CALLAREL.Library;

namespace CALLAREL.Library.Controls
{
    public class CALLARELAddBrowser : CALLARELForm
    {
        /// <summary>
        /// Column name stored by ShowSingleColumn; when the add-new row is selected in editable
        /// mode, the cell under this key is the one put into edit mode.
        /// </summary>
        string strSingleVisible;
        private System.ComponentModel.IContainer components;
        private CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics dgridBrowser;


        public CALLARELAddBrowser()
        {
            this.InitializeComponent();

            // Offsets the window 50 pixels right of and below the shell window's corner, so a
            // shell at (100, 80) puts this form at (150, 130).
            int lOffset = 50;
            this.Location = new Point(Globals.ShellWindow.Location.X + lOffset, Globals.ShellWindow.Location.Y + lOffset);
            this.dgridBrowser.DisplayLayout.Override.SelectTypeRow = Infra.SelectType.ExtendedAutoDrag;
            this.dgridBrowser.DisplayLayout.Override.AllowAddNew = Infra.AllowAddNew.Yes;

            // The drag payload is the grid's selected-rows collection with every drag effect
            // allowed, so drop targets receive the rows themselves.
            this.dgridBrowser.SelectionDrag += new CancelEventHandler(dgridBrowser_SelectionDrag);

            this.TopMost = true;

            this.ParentChanged += new EventHandler(CALLARELAddBrowser_ParentChanged);
            // Losing activation hides the form, so clicking elsewhere dismisses the browser
            // without closing it.
            this.Deactivate += new EventHandler(CALLARELAddBrowser_Deactivate);
        }

        void CALLARELAddBrowser_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }

        // Wird geändert zur Laufzeit erhält CenterToParent falsche
        // Werte und das Formular wird am falschen Ort zentriert
        void CALLARELAddBrowser_ParentChanged(object sender, EventArgs e)
        {
            this.CenterToParent();
        }

        #region public Methods
        /// <summary>
        /// Each call adds one more subscription to each of the five grid events, so calling it
        /// twice makes every handler run twice per event.
        /// </summary>
        public void SetEditable()
        {
            this.dgridBrowser.BeforeSelectChange += new Infra.BeforeSelectChangeEventHandler(dgridBrowser_BeforeSelectChange);
            this.dgridBrowser.AfterExitEditMode += new EventHandler(dgridBrowser_AfterExitEditMode);
            this.dgridBrowser.BeforeExitEditMode += new Infra.BeforeExitEditModeEventHandler(dgridBrowser_BeforeExitEditMode);
            this.dgridBrowser.BeforeRowsDeleted += new Infra.BeforeRowsDeletedEventHandler(dgridBrowser_BeforeRowsDeleted);
            this.dgridBrowser.BeforeCellActivate += new Infra.CancelableCellEventHandler(dgridBrowser_BeforeCellActivate);
        }
        
	    void dgridBrowser_BeforeExitEditMode(object sender, Infra.BeforeExitEditModeEventArgs e)
	    {

            // When editing of the add-new row is cancelled, the row's pending changes are
            // discarded as well, so the abandoned entry is not kept.
            if (e.CancellingEditOperation == true
                && dgridBrowser.ActiveRow.IsAddRow == true
                && dgridBrowser.ActiveRow != null)
            {
                this.dgridBrowser.ActiveRow.CancelUpdate();
            }
	    }
        

        void dgridBrowser_BeforeCellActivate(object sender, Infra.CancelableCellEventArgs e)
        {
            // Only cells unlocked by dgridBrowser_BeforeSelectChange are AllowEdit, so activating
            // one of them starts editing at once.
            if (e.Cell.Activation == Infra.Activation.AllowEdit)
            {
                this.dgridBrowser.PerformAction(Infra.UltraGridAction.EnterEditMode);
            }
        }

        void dgridBrowser_BeforeRowsDeleted(object sender, Infra.BeforeRowsDeletedEventArgs e)
        {
            // Rows are deleted without the grid's own confirmation prompt.
            e.DisplayPromptMsg = false;
        }
        

        void dgridBrowser_AfterExitEditMode(object sender, EventArgs e)
        {            
            // Selects the edited row and clears the active cell, leaving the row highlighted
            // rather than a cell focused.
            if (this.dgridBrowser.ActiveCell != null)
            {                
                this.dgridBrowser.ActiveCell.Row.Selected = true;
            }
            this.dgridBrowser.ActiveCell = null;
        }



        void dgridBrowser_DoubleClickCell(object sender, Infra.DoubleClickCellEventArgs e)
        {
            this.dgridBrowser.ActiveCell = e.Cell;
            this.dgridBrowser.PerformAction(Infra.UltraGridAction.EnterEditMode);
        }
        void dgridBrowser_BeforeSelectChange(object sender, Infra.BeforeSelectChangeEventArgs e)
        {
            // Only the first row of the new selection counts. An add-new row goes straight into
            // editing in the single visible column; otherwise the first previously selected row is
            // locked back to ActivateOnly and the new row unlocked, so the editable row follows
            // the selection.
            if (e.NewSelections.Rows.Count > 0)
            {
                if (e.NewSelections.Rows[0].IsAddRow == true)
                {
                    this.dgridBrowser.ActiveCell = e.NewSelections.Rows[0].Cells[strSingleVisible];
                    this.dgridBrowser.PerformAction(Infra.UltraGridAction.EnterEditMode);
                }
                else
                {
                    if (this.dgridBrowser.Selected.Rows.Count > 0)
                    {
                        foreach (Infra.UltraGridCell lC in dgridBrowser.Selected.Rows[0].Cells)
                        {
                            lC.Activation = Infra.Activation.ActivateOnly;
                        }
                    }
                    foreach (Infra.UltraGridCell lC in e.NewSelections.Rows[0].Cells)
                    {
                        lC.Activation = Infra.Activation.AllowEdit;
                    }
                }
            }
        }

        #endregion

        #region private Methods

        void dgridBrowser_SelectionDrag(object sender, CancelEventArgs e)
        {
            this.dgridBrowser.DoDragDrop(this.dgridBrowser.Selected.Rows, DragDropEffects.All);
        }

        /// <summary>
        /// Exposes the grid so callers can bind data and change its layout.
        /// </summary>
        public CALLARELDataGrid_Infragistics DataGrid
        {
            get { return dgridBrowser; }
        }

        /// <summary>
        /// Overrides the base classes method called when the form is closing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling keeps the instance alive; it is hidden instead and focus returns to the
            // shell window, so later shows reuse the same grid.
            e.Cancel = true;
            this.Hide();
            Globals.ShellWindow.Activate();
        }


        public void HideAllColumns()
        {
            // Only columns of the first band are affected.
            foreach (Infra.UltraGridColumn lC in this.dgridBrowser.DisplayLayout.Bands[0].Columns)
            {
                lC.Hidden = true;
            }
        }
        public void ShowSingleColumn(string pColumnName)
        {
            // Unhides this column without hiding others, extends the last column to the grid
            // width, and stores the name for add-row editing.
            this.dgridBrowser.DisplayLayout.Bands[0].Columns[pColumnName].Hidden = false;
            this.dgridBrowser.DisplayLayout.AutoFitStyle = Infra.AutoFitStyle.ExtendLastColumn;
            this.dgridBrowser.DisplayLayout.Bands[0].Columns[pColumnName].PerformAutoResize();
            this.strSingleVisible = pColumnName;
        }

        public void ShowColumns(string[] pColumnsToShow)
        {
            // Hides every column, then reveals the named ones in array order with positions
            // counting from 1; for { "Name", "City" } Name gets 1 and City 2. Each gets a minimum
            // width of 50 and is sized to the visible rows.
            int position = 1;
            this.HideAllColumns();
            foreach (string lColumnName in pColumnsToShow)
            {
                this.dgridBrowser.DisplayLayout.Bands[0].Columns[lColumnName].Hidden = false;
                this.dgridBrowser.DisplayLayout.Bands[0].Columns[lColumnName].Header.VisiblePosition = position;
                this.dgridBrowser.DisplayLayout.Bands[0].Columns[lColumnName].MinWidth = 50;
                this.dgridBrowser.DisplayLayout.Bands[0].Columns[lColumnName].PerformAutoResize(Infra.PerformAutoSizeType.VisibleRows, true);
                position++;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // Brings the window in front before the base class raises Shown.
            this.BringToFront();
            base.OnShown(e);
        }







        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

		#region Vom Designer erzeugter Code

		private void InitializeComponent()
		{
            this.dgridBrowser = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            ((System.ComponentModel.ISupportInitialize)(this.dgridBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // dgridBrowser
            // 
            this.dgridBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgridBrowser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgridBrowser.Location = new System.Drawing.Point(0, 0);
            this.dgridBrowser.Name = "dgridBrowser";
            this.dgridBrowser.Size = new System.Drawing.Size(292, 399);
            this.dgridBrowser.TabIndex = 1;
            this.dgridBrowser.Text = "callarelDataGrid_Infragistics1";
            // 
            // CALLARELAddBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 399);
            this.Controls.Add(this.dgridBrowser);
            this.MinimizeBox = false;
            this.Name = "CALLARELAddBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dgridBrowser)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion


    }
}
