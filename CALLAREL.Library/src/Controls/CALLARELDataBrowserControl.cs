/*
 * Shows the records of a binding source in an Infragistics grid and passes record work to a detail
 * control, given to the constructor, and to a business object. SetBindingSource must run before
 * the grid is used: it binds the grid and the shell's navigator to the source and hooks the grid's
 * row events. Activating a row loads that record, first through the business object and then into
 * the detail control. Leaving a row is cancelled when the detail control refuses. Adding, copying
 * and deleting, whether started from the grid or its context menu, go through AddNewElement,
 * CopyElement and DeleteItem, and lInsertingNew mutes the row handlers while a record is added.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;

using CALLAREL.Library.Messages;
using CALLAREL.Library.Potpourri;

namespace CALLAREL.Library.Controls
{
    public class CALLARELDataBrowserControl : CALLARELUserControl
    {
        int nCurrentPosition = 0;
        /// <summary>
        /// Stays null until SetBindingSource runs, and GetDataSource and the row handlers read it
        /// without a check.
        /// </summary>
        private BindingSource oBindingSource = null;
        private ISCSBusinessObject oBusinessLogic = null;
        private CALLARELDataDetailControl oDataDetailControl;
        /// <summary>
        /// True only inside AddNewElement, from AddNew until the new row is activated, so the
        /// activate and deactivate handlers skip loading and leave checks for a record that is
        /// still being built.
        /// </summary>
        private bool lInsertingNew;
        private System.ComponentModel.IContainer components;
        private CALLARELContextMenuStrip cmsMenuStrip;
        /// <summary>
        /// The first AfterRowActivate leaves the text panel as it is; each later one hides it and
        /// shows the detail control.
        /// </summary>
        private bool lFirstTimeCalled = true;
        public CALLARELDataGrid_Infragistics dgridDataGridView;

        public CALLARELContextMenuStrip ContextMenuStripDataGrid
        {
            get { return cmsMenuStrip; }
        }

        /// <summary>
        /// Row selection is off from the start, which also keeps Select all disabled when the
        /// context menu opens; a copy started in the grid runs CopyElement.
        /// </summary>
        public CALLARELDataBrowserControl(CALLARELDataDetailControl pDataDetail)
        {
            oDataDetailControl = pDataDetail;
            InitializeComponent();
            dgridDataGridView.ContextMenuStrip = cmsMenuStrip;
            lInsertingNew = false;
            dgridDataGridView.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            dgridDataGridView.BeforePerformCopy += new System.ComponentModel.CancelEventHandler(dgridDataGridView_BeforeCopy);
            Init_ContextMenu();

            dgridDataGridView.KeyDown +=new KeyEventHandler(dgridDataGridView_KeyDown);
        }

        private void dgridDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The checks compare exact types, so a null source, a type derived from DataView or
        /// DataTable, or any other list gives a new empty table, never null. A DataView source
        /// gives the table under the view, not only the rows the view shows.
        /// </summary>
        public DataTable GetDataSource()
        {
            DataTable oDataTable = new DataTable();
            if (this.oBindingSource.DataSource != null)
            {
                if (this.oBindingSource.DataSource.GetType() == typeof(DataView))
                {
                    oDataTable = ((DataView)this.oBindingSource.DataSource).Table;
                }
                else if (this.oBindingSource.DataSource.GetType() == typeof(DataTable))
                {
                    oDataTable = (DataTable)this.oBindingSource.DataSource;                    
                }
            }
            return oDataTable;
        }

        /// <summary>
        /// Each name must be a column of the first band.
        /// </summary>
        public void HideColumns(string[] columns)
        {
            foreach (string column_name in columns)
            {
                this.dgridDataGridView.DisplayLayout.Bands[0].Columns[column_name].Hidden = true;
            }
        }

        /// <summary>
        /// Every column of the first band is hidden first, so only the named ones stay visible,
        /// placed in array order: {"Name","City"} puts Name at position 0 and City at 1. Each is at
        /// least 50 wide and sized to fit the visible rows.
        /// </summary>
        public void ShowColumns(string[] pColumnsToShow)
        {
            foreach (UltraGridColumn column in dgridDataGridView.DisplayLayout.Bands[0].Columns)
                column.Hidden = true;

            for (int count = 0; count < pColumnsToShow.Length; count++)
            {
                dgridDataGridView.DisplayLayout.Bands[0].Columns[pColumnsToShow[count]].Hidden = false;
                dgridDataGridView.DisplayLayout.Bands[0].Columns[pColumnsToShow[count]].Header.VisiblePosition = count;
                dgridDataGridView.DisplayLayout.Bands[0].Columns[pColumnsToShow[count]].MinWidth = 50;
                dgridDataGridView.DisplayLayout.Bands[0].Columns[pColumnsToShow[count]].PerformAutoResize(PerformAutoSizeType.VisibleRows, false);
            }
        }
        
        /// <summary>
        /// The grid and the shell's navigator share one binding source, so both move together when
        /// the position changes.
        /// </summary>
        public void SetBindingSource(ISCSBusinessObject pBusinessLogic, BindingSource pBindingSource)
        {
            this.oBusinessLogic = pBusinessLogic;
            this.oBindingSource = pBindingSource;
            this.dgridDataGridView.DataSource = this.oBindingSource;

            Globals.ShellWindow.CALLARELBindingNavigator.BindingSource = oBindingSource;            

            dgridDataGridView.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(dgridDataGridView_BeforeRowDeactivate);
            dgridDataGridView.BeforeRowInsert += new BeforeRowInsertEventHandler(dgridDataGridView_BeforeRowInsert);
            dgridDataGridView.AfterRowActivate += new EventHandler(dgridDataGridView_AfterRowActivate);
            dgridDataGridView.DoubleClickCell += new DoubleClickCellEventHandler(dgridDataGridView_DoubleClickCell);
            
            dgridDataGridView.Click +=new EventHandler(dgridDataGridView_Click);

            dgridDataGridView.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dgridDataGridView_BeforeRowsDeleted);
            oBindingSource.ListChanged += new ListChangedEventHandler(oBindingSource_ListChanged);

            // Rows selected under an earlier source are cleared.
            foreach (UltraGridRow oRow in dgridDataGridView.Selected.Rows)
            {
                oRow.Selected = false;
            }

            this.nCurrentPosition = this.oBindingSource.Position;                      
        }

        /// <summary>
        /// The grid never deletes rows itself; DeleteItem does, and only when the Delete menu item
        /// is enabled.
        /// </summary>
        void dgridDataGridView_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {            
            e.Cancel = true;            
            this.DeleteItem();            
        }

        /// <summary>
        /// The position follows the current record when the list moves it (a committed record goes to its sorted place),
        /// as .NET's currency manager does and Mono's does not.
        /// </summary>
        void oBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Example: the current record at position 4, once committed, is moved to index 1, so
            // the position becomes 1.
            if (e.ListChangedType == ListChangedType.ItemMoved && e.OldIndex == oBindingSource.Position)
                oBindingSource.Position = e.NewIndex;
        }

        void dgridDataGridView_Click(object sender, EventArgs e)
        {
            // With an empty grid the click changes nothing.
            if (this.oDataDetailControl.TextPanel != null && dgridDataGridView.Rows.Count != 0)
            {                
                this.oDataDetailControl.TextPanel.Visible = false;
                this.oDataDetailControl.Visible = true;
            }
        }

        void dgridDataGridView_AfterRowActivate(object sender, EventArgs e)
        {
            if (lInsertingNew)
            {
                return;
            }

            // The grid's add row and an empty list load nothing.
            if ((!dgridDataGridView.ActiveRow.IsAddRow) && oBindingSource.Count > 0)
            {
                // Kept so the clicked record can be made current again if the load moves the
                // position.
                int nPosition = oBindingSource.Position;
                try
                {
                    // LoadingData stays true while the business object and the detail control
                    // load, and the finally block clears it even after a failed load.
                    this.oDataDetailControl.LoadingData = true;

                    oBusinessLogic.LoadRecord(oBindingSource.Position);                    
                }
                catch (CALLARELErrorException ex)
                {
                    // On an error or warning the selection is cleared and the message shown, but
                    // the detail control still reloads in the finally block.
                    this.dgridDataGridView.ClearSelection();                    
                    CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (CALLARELWarningException ex)
                {
                    this.dgridDataGridView.ClearSelection();
                    CALLARELMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    oDataDetailControl.LoadRecord();
                    oDataDetailControl.LoadingData = false;
                }
                // A load that reads the list anew (the first look at the demo mandate gives every user his rights on it)
                // moves the position to the first record, whose fields, shown meanwhile, took the focus: the focus goes back to
                // the list, and the record clicked is made current again, and so loaded.
                if (oBindingSource.Position != nPosition)
                {
                    dgridDataGridView.Focus();
                    oBindingSource.Position = nPosition;
                }
            }

            // Shows the detail control instead of the text panel, from the second activation on.
            if (!lFirstTimeCalled && this.oDataDetailControl.TextPanel != null)
            {                
                this.oDataDetailControl.TextPanel.Visible = false;
                this.oDataDetailControl.Visible = true;                
            }
            lFirstTimeCalled = false;
        }

        void dgridDataGridView_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (lInsertingNew)
            {
                return;
            }

            // Cancelling keeps the current row active while the detail control holds changes it
            // won't leave.
            if (!oDataDetailControl.CheckCurrentForLeave())
            {
                e.Cancel = true;
            }
        }

        void dgridDataGridView_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            // The grid's own add row is cancelled; the record is added as Add new does.
            e.Cancel = true;
            // Keeps every insert on one path, with its leave check and the position handling.
            this.AddNewElement();
        }

        void dgridDataGridView_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // The record is activated only when the current one may be left.
            if (oDataDetailControl.CheckCurrentForLeave())
                this.oBusinessLogic.ActivateRecord(oBindingSource.Position);
        }

        void dgridDataGridView_BeforeCopy(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CopyElement();
        }

        /// <summary>
        /// Add, Copy and Delete start disabled; CopyElement and DeleteItem test these flags, so
        /// copy and delete do nothing until the items are enabled.
        /// </summary>
        private void Init_ContextMenu()
        {
            this.cmsMenuStrip.Items.Add(cmsMenuStrip.cmsItemAdd);
            this.cmsMenuStrip.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            this.cmsMenuStrip.Items.Add(cmsMenuStrip.cmsItemCopy);
            this.cmsMenuStrip.Items.Add(cmsMenuStrip.cmsItemDelete);
            this.cmsMenuStrip.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            this.cmsMenuStrip.Items.Add(cmsMenuStrip.cmsItemSelectAll);

            this.cmsMenuStrip.cmsItemAdd.Click += new EventHandler(MenuStripAdd_Click);
            this.cmsMenuStrip.cmsItemCopy.Click += new EventHandler(cmsItemCopy_Click);
            this.cmsMenuStrip.cmsItemDelete.Click += new EventHandler(MenuStripDelete_Click);
            this.cmsMenuStrip.cmsItemSelectAll.Click += new EventHandler(MenuStripSelectAll_Click);

            cmsMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip_Opening);

            cmsMenuStrip.cmsItemAdd.Enabled = false;
            cmsMenuStrip.cmsItemCopy.Enabled = false;
            cmsMenuStrip.cmsItemDelete.Enabled = false;            
        }

        void cmsItemCopy_Click(object sender, EventArgs e)
        {
            dgridDataGridView.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.Copy);
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Select all is offered only when rows can be selected, which the constructor turns
            // off.
            if (dgridDataGridView.DisplayLayout.Override.SelectTypeRow == SelectType.None)
            {
                cmsMenuStrip.cmsItemSelectAll.Enabled = false;
                return;
            }

            cmsMenuStrip.cmsItemSelectAll.Enabled = true;
        }

        private void MenuStripSelectAll_Click(object sender, EventArgs e)
        {
            dgridDataGridView.SelectAllRows();
        }

        private void MenuStripAdd_Click(object sender, EventArgs e)
        {            
            this.AddNewElement();
        }

        private void MenuStripDelete_Click(object sender, EventArgs e)
        {            
            DeleteItem();
        }

        public void AddNewElement()
        {
            // Nothing is added while the current record may not be left.
            if (this.oDataDetailControl.CheckCurrentForLeave())
            {
                this.lInsertingNew = true;
                this.oBusinessLogic.AddNew();

                // The new record's place depends on the source: a sorted DataView or any other
                // source moves to the last record, an unsorted DataView moves to the first.
                // DatagridSorted is static, so it is shared by every grid of this type.
                if (dgridDataGridView.DataSource == oBindingSource)
                {
                    if (oBindingSource.DataSource.GetType().Equals(typeof(DataView)))
                    {
                        if (CALLARELDataGrid_Infragistics.DatagridSorted)
                        {
                            oBindingSource.MoveLast();
                        }
                        else
                        {
                            oBindingSource.MoveFirst();
                        }
                    }
                    else
                    {
                        oBindingSource.MoveLast();
                    }
                }

                this.oDataDetailControl.AddNewElement();
                // Activating the grid row at the binding source's position makes it current;
                // lInsertingNew is still true here, so the activate handler does not load it as a
                // stored record.
                if (dgridDataGridView.Rows != null)
                    dgridDataGridView.Rows[this.oBindingSource.Position].Activate();
                lInsertingNew = false;
                this.oDataDetailControl.SetFocusOnFirstControl();
            }
        }

        private void CopyElement()
        {
            // Copies the current record only while the Copy menu item is enabled.
            if (cmsMenuStrip.cmsItemCopy.Enabled)
            {
                oDataDetailControl.CopyElement(oBindingSource.Position);
            }
        }

        private void DeleteItem()
        {
            // Deletes the current record only while the Delete menu item is enabled.
            if (cmsMenuStrip.cmsItemDelete.Enabled)
            {                                
                oDataDetailControl.DeleteElement(oBindingSource.Position);                
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's container, which is created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsMenuStrip = new CALLAREL.Library.Controls.CALLARELContextMenuStrip();
            this.dgridDataGridView = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.cmsMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsMenuStrip
            // 
            this.cmsMenuStrip.Name = "cmsMenuStrip";
            // 
            // dgridDataGridView
            // 
            this.dgridDataGridView.Location = new System.Drawing.Point(3, 3);
            this.dgridDataGridView.Name = "dgridDataGridView";
            this.dgridDataGridView.Size = new System.Drawing.Size(229, 390);
            this.dgridDataGridView.TabIndex = 0;
            // 
            // CALLARELDataBrowserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.dgridDataGridView);
            this.Name = "CALLARELDataBrowserControl";
            this.Size = new System.Drawing.Size(235, 426);
            this.cmsMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
