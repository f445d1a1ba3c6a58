/*
 * Shows employees, wage types and models in three filterable, single-select grids on tabs, and
 * passes every selection change to the VariableDataControl given at construction. The caller binds
 * data through SetEmployees, SetWageTypes and SetModels, and calls SetEvents to attach the
 * handlers. The public BindingClick flag is shared by all three BeforeRowActivate handlers: the
 * next row activation in any grid makes that row the only selection, then clears the flag. The
 * employee grid's layout is saved to and loaded from XML files under the user's application data
 * folder.
 */
using System;
using CALLAREL.Library.Controls;
using System.Windows.Forms;
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace CALLAREL.SalaryGUI.Processing
{
    /// <summary>
    /// The owner keeps the details control in sync by passing itself in, and reads back the
    /// selected rows through SelectedEmployees, SelectedWageTypes and SelectedModel.
    /// </summary>
    public class VariableDataBrowser : CALLARELUserControl
    {
        private CALLARELTabContainer tabctrlDataBrowser;
        private CALLAREL.Library.Controls.CALLARELTabPage tabPageEmployees;
        private CALLAREL.Library.Controls.CALLARELTabPage tabPageWageTypes;
        private CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics dgridEmployees;
        private VariableDataControl oDataDetails;
        private CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics dgridWageTypes;
        private CALLAREL.Library.Controls.CALLARELTabPage tabPageModels;
        private CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics dgridModels;
        /// <summary>
        /// Ends in a backslash, so the layout methods can append a file name directly.
        /// </summary>
        private string sApplicationDataPath;
        /// <summary>
        /// Set only by SetEmployees. RestoreDisplayLayout and RestoreDefaultLayout call
        /// TranslateColumns on it, so they depend on SetEmployees having run first.
        /// </summary>
        private EmployeesDataBrowserHelper dbHelper;
        /// <summary>
        /// Single-shot flag: the first BeforeRowActivate in any of the three grids consumes it and
        /// resets it to false.
        /// </summary>
        private bool lBindingClick = false;

        public bool BindingClick
        {
            get { return lBindingClick; }
            set { lBindingClick = value; }
        }


        public VariableDataBrowser(VariableDataControl pDataDetails)
        {
            InitializeComponent();
            oDataDetails = pDataDetails;
            sApplicationDataPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + CALLAREL.Library.Globals.AppDataOwner.ToString() + "\\";
        }

        /// <summary>
        /// Attaching handlers is not guarded, so each extra call would attach them again and notify
        /// the details control more than once. The VisibleChanged handlers are attached to the
        /// grids, which change visibility when their tab page is shown or hidden.
        /// </summary>
        internal void SetEvents()
        {
            this.dgridEmployees.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(dgridEmployees_AfterSelectChange);
            this.dgridWageTypes.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(dgridWageTypes_AfterSelectChange);

            this.dgridEmployees.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(dgridEmployees_BeforeRowActivate);
            this.dgridWageTypes.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(dgridWageTypes_BeforeRowActivate);
            this.dgridModels.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(dgridModels_AfterSelectChange);
            this.dgridModels.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(dgridModels_BeforeRowActivate);
            this.dgridModels.VisibleChanged += new EventHandler(tabPageModels_VisibleChanged);

            this.dgridEmployees.VisibleChanged += new EventHandler(tabPageEmployees_VisibleChanged);
            this.dgridWageTypes.VisibleChanged += new EventHandler(tabPageWageTypes_VisibleChanged);
        }

        public void SetEmployees(BindingSource pBindingSource, CALLAREL.SalaryLogic.EmployeesDatabrowserLogic pHelperLogic)
        {
            this.dgridEmployees.DataSource = pBindingSource;
            dbHelper = new EmployeesDataBrowserHelper(dgridEmployees, pHelperLogic);
            dbHelper.SetDataBrowserForEmployees(true, false, new ArrayList());

            // Leaves the employee grid with no selected row after binding and helper setup, so no
            // employee is selected before the user picks one.
            this.dgridEmployees.Selected.Rows.Clear();
        }

        public void SetEmployeesContextMenu(CALLARELContextMenuStrip pContextMenu)
        {
            this.dgridEmployees.ContextMenuStrip = pContextMenu;
        }

        public void SetWageTypes(BindingSource pBindingSource, CALLAREL.SalaryLogic.EmployeesDatabrowserLogic pHelperLogic)
        {
            this.dgridWageTypes.DataSource = pBindingSource;
            EmployeesDataBrowserHelper oHelper = new EmployeesDataBrowserHelper(dgridWageTypes, pHelperLogic);
            oHelper.SetDataBroserForWageTypes(false, false);
            
            this.dgridWageTypes.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
           
            this.dgridEmployees.Selected.Rows.Clear(); 

            // The count check avoids indexing an empty grid. Once SetEvents has run, selecting row
            // 0 raises AfterSelectChange, which calls DataBrowser_WageTypeSelected.
            if (dgridWageTypes.Rows.Count > 0)
                dgridWageTypes.DisplayLayout.Rows[0].Selected = true;
        }


        /// <summary>
        /// Shows only the named columns, in the order given. For example, {"Code","Name"} makes
        /// Code visible at position 0 and Name at position 1; every other column stays hidden.
        /// </summary>
        public void SetWageTypes(BindingSource pBindingSource, string[] pColumns)
        {
            this.dgridWageTypes.DataSource = pBindingSource;

            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn oColumn in this.dgridWageTypes.DisplayLayout.Bands[0].Columns)
            {
                oColumn.Hidden=true;
            }

            for (int i = 0; i < pColumns.Length; i++)
            {
                this.dgridWageTypes.DisplayLayout.Bands[0].Columns[pColumns[i]].Hidden = false;
                this.dgridWageTypes.DisplayLayout.Bands[0].Columns[pColumns[i]].Header.VisiblePosition = i;
                this.dgridWageTypes.DisplayLayout.Bands[0].Columns[pColumns[i]].MinWidth = 50;
                // Each column is sized to fit the rows currently visible, but never narrower than
                // the 50 set on the previous line.
                this.dgridWageTypes.DisplayLayout.Bands[0].Columns[pColumns[i]].PerformAutoResize(PerformAutoSizeType.VisibleRows, false);
            }

            this.dgridWageTypes.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.dgridWageTypes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;

            if (dgridWageTypes.Rows.Count > 0)
                dgridWageTypes.DisplayLayout.Rows[0].Selected = true;
        }


        /// <summary>
        /// Selects no row here; tabPageModels_VisibleChanged selects the first model once the
        /// Models tab is shown.
        /// </summary>
        public void SetModels(BindingSource pBindingSource, CALLAREL.SalaryLogic.EmployeesDatabrowserLogic pHelperLogic)
        {
            this.dgridModels.DataSource = pBindingSource;

            EmployeesDataBrowserHelper oHelper = new EmployeesDataBrowserHelper(dgridModels, pHelperLogic);
            oHelper.SetDataBrowserForEmployees(false, false, new ArrayList());
        }

        /// <summary>
        /// The file name is built as type, dot, trimmed mandate ID, language, ".xml". For example,
        /// type "Var", mandate " 12 " and language "DE" give "Var.12DE.xml". Any exception is
        /// caught and only reported through ShowDebug.
        /// </summary>
        public void SaveDisplayLayout(string pType)
        {
            try
            {
                if (dgridEmployees.DisplayLayout != null)
                    dgridEmployees.DisplayLayout.SaveAsXml(sApplicationDataPath + pType + "." + CALLAREL.Library.Globals.Mandate.MandateID.Trim() + CALLAREL.Library.Globals.Mandate.Language + ".xml");
            }
            catch
            {
                CALLAREL.Library.Messages.CALLARELMessageBox.ShowDebug("20121026f - Catch Write XML: " + sApplicationDataPath);
            }
        }

        public void RestoreDisplayLayout(string pType)
        {
            try
            {
                // On the first call for a type/mandate/language, the current layout is saved as
                // the ".Original.xml" snapshot and the user's saved layout is not loaded. Later
                // calls find that snapshot and load the user's ".xml" instead.
                if (!System.IO.File.Exists(sApplicationDataPath + pType + "." + CALLAREL.Library.Globals.Mandate.MandateID.Trim() + CALLAREL.Library.Globals.Mandate.Language + ".Original.xml"))
                    dgridEmployees.DisplayLayout.SaveAsXml(sApplicationDataPath + pType + "." + CALLAREL.Library.Globals.Mandate.MandateID.Trim() + CALLAREL.Library.Globals.Mandate.Language + ".Original.xml");
                else
                    dgridEmployees.DisplayLayout.LoadFromXml(sApplicationDataPath + pType + "." + CALLAREL.Library.Globals.Mandate.MandateID.Trim() + CALLAREL.Library.Globals.Mandate.Language + ".xml");
                // Runs after either branch, so column captions are translated again after a layout
                // has been saved or loaded.
                dbHelper.TranslateColumns();
            }
            catch
            {
                CALLAREL.Library.Messages.CALLARELMessageBox.ShowDebug("20121026eb - Catch Write XML: " + sApplicationDataPath);
            }
        }

        public void RestoreDefaultLayout(string pType)
        {
            try
            {
                // Reads the snapshot written by RestoreDisplayLayout. If no snapshot exists yet,
                // the load throws and only a debug message is shown.
                dgridEmployees.DisplayLayout.LoadFromXml(sApplicationDataPath + pType + "." + CALLAREL.Library.Globals.Mandate.MandateID.Trim() + CALLAREL.Library.Globals.Mandate.Language + ".Original.xml");
                dbHelper.TranslateColumns();
            }
            catch
            {
                CALLAREL.Library.Messages.CALLARELMessageBox.ShowDebug("20121026d - Catch Restore XML: " + sApplicationDataPath);
            }
        }

        internal CALLARELDataGrid_Infragistics WageTypes
        {
            get { return dgridWageTypes; }
        }

        internal CALLARELDataGrid_Infragistics Employees
        {
            get { return this.dgridEmployees; }
        }

        internal CALLARELDataGrid_Infragistics Models
        {
            get { return this.dgridModels; }
        }


        #region Events
        #region ligging row

        /// <summary>
        /// Only acts while BindingClick is true. The activated row then replaces whatever was
        /// selected, which raises AfterSelectChange and notifies the details control.
        /// </summary>
        void dgridEmployees_BeforeRowActivate(object sender, RowEventArgs e)
        {
            if (this.lBindingClick)
            {
                dgridEmployees.Selected.Rows.Clear();
                e.Row.Selected = true;
                this.lBindingClick = false; 
            }
        }

        void dgridWageTypes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            if (this.lBindingClick)
            {
                dgridWageTypes.Selected.Rows.Clear();
                e.Row.Selected = true;
                this.lBindingClick = false; 
            }
        }

        void dgridModels_BeforeRowActivate(object sender, RowEventArgs e)
        {
            if (this.lBindingClick)
            {
                dgridModels.Selected.Rows.Clear();
                e.Row.Selected = true;
                this.lBindingClick = false;
            }
        }
        #endregion ligging row

        /// <summary>
        /// Runs on every selection change, including the ones made from code in SetWageTypes and
        /// the VisibleChanged handlers, as long as SetEvents has run.
        /// </summary>
        private void dgridEmployees_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            oDataDetails.DataBrowser_EmployeeSelected();
        }

        private void dgridWageTypes_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            oDataDetails.DataBrowser_WageTypeSelected();
        }

        private void dgridModels_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            oDataDetails.DataBrowser_ModelSelected();
        }

        private void tabPageEmployees_VisibleChanged(object sender, EventArgs e)
        {
            // Passes the current employee selection on again when the Employees tab becomes
            // visible, but only if a row is selected.
            if (this.dgridEmployees.Visible && dgridEmployees.Selected.Rows.Count > 0)
            {
                oDataDetails.DataBrowser_EmployeeSelected();
            }
        }

        private void tabPageWageTypes_VisibleChanged(object sender, EventArgs e)
        {
            if (this.dgridWageTypes.Visible)
            {
                // If no employee is selected, the first employee is selected here. That raises the
                // employee AfterSelectChange, so DataBrowser_EmployeeSelected runs before
                // DataBrowser_WageTypeSelected.
                if (dgridEmployees.Selected.Rows.Count == 0 && dgridEmployees.Rows.Count > 0)
                    dgridEmployees.Rows[0].Selected = true;
                oDataDetails.DataBrowser_WageTypeSelected();
            }
        }

        private void tabPageModels_VisibleChanged(object sender, EventArgs e)
        {
            if (this.dgridModels.Visible)
            {
                // Makes sure a model is selected, and then an employee, before the models
                // notification. Selecting either one here also raises that grid's own
                // AfterSelectChange.
                if (dgridModels.Selected.Rows.Count == 0 && dgridModels.Rows.Count > 0)
                    dgridModels.Rows[0].Selected = true;
                if (dgridEmployees.Selected.Rows.Count == 0 && dgridEmployees.Rows.Count > 0)
                    dgridEmployees.Rows[0].Selected = true;
                oDataDetails.DataBrowser_ModelSelected();
            }
        }

        #endregion Events



        /// <summary>
        /// Returns the grid's live selection collection, so it reflects later selection changes.
        /// </summary>
        public SelectedRowsCollection SelectedEmployees
        {
            get { return this.dgridEmployees.Selected.Rows; }
        }

        public SelectedRowsCollection SelectedWageTypes
        {
            get { return dgridWageTypes.Selected.Rows; }
        }

        public SelectedRowsCollection SelectedModel
        {
            get { return dgridModels.Selected.Rows; }
        }





        /// <summary>
        /// All three grids are set up alike: a click selects the whole row, one row at a time; a
        /// filter row hides non-matching rows; a header click adds multi-column sorting; adding and
        /// deleting rows are off.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            this.tabctrlDataBrowser = new CALLAREL.Library.Controls.CALLARELTabContainer();
            this.tabPageEmployees = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.dgridEmployees = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.tabPageWageTypes = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.dgridWageTypes = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.tabPageModels = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.dgridModels = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.tabctrlDataBrowser.SuspendLayout();
            this.tabPageEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridEmployees)).BeginInit();
            this.tabPageWageTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridWageTypes)).BeginInit();
            this.tabPageModels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridModels)).BeginInit();
            this.SuspendLayout();
            // 
            // tabctrlDataBrowser
            // 
            this.tabctrlDataBrowser.Controls.Add(this.tabPageEmployees);
            this.tabctrlDataBrowser.Controls.Add(this.tabPageWageTypes);
            this.tabctrlDataBrowser.Controls.Add(this.tabPageModels);
            this.tabctrlDataBrowser.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tabctrlDataBrowser.ItemSize = new System.Drawing.Size(20, 18);
            this.tabctrlDataBrowser.Location = new System.Drawing.Point(3, 3);
            this.tabctrlDataBrowser.Name = "tabctrlDataBrowser";
            this.tabctrlDataBrowser.SelectedIndex = 0;
            this.tabctrlDataBrowser.Size = new System.Drawing.Size(229, 390);
            this.tabctrlDataBrowser.TabIndex = 0;
            // 
            // tabPageEmployees
            // 
            this.tabPageEmployees.Controls.Add(this.dgridEmployees);
            this.tabPageEmployees.Location = new System.Drawing.Point(4, 22);
            this.tabPageEmployees.Name = "tabPageEmployees";
            this.tabPageEmployees.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEmployees.Size = new System.Drawing.Size(221, 364);
            this.tabPageEmployees.TabIndex = 0;
            this.tabPageEmployees.Text = "Employees";
            this.tabPageEmployees.UseVisualStyleBackColor = true;
            // 
            // dgridEmployees
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridEmployees.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand2.Header.Appearance = appearance2;
            this.dgridEmployees.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgridEmployees.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgridEmployees.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridEmployees.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridEmployees.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridEmployees.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridEmployees.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.dgridEmployees.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridEmployees.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.dgridEmployees.DisplayLayout.MaxBandDepth = 5;
            this.dgridEmployees.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridEmployees.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridEmployees.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridEmployees.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.dgridEmployees.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridEmployees.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridEmployees.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEmployees.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridEmployees.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEmployees.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridEmployees.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.dgridEmployees.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridEmployees.DisplayLayout.Override.CellAppearance = appearance9;
            this.dgridEmployees.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridEmployees.DisplayLayout.Override.CellPadding = 0;
            this.dgridEmployees.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridEmployees.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEmployees.DisplayLayout.Override.FilterClearButtonAppearance = appearance10;
            this.dgridEmployees.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.dgridEmployees.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEmployees.DisplayLayout.Override.FilterRowSelectorAppearance = appearance11;
            this.dgridEmployees.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEmployees.DisplayLayout.Override.FixedHeaderAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridEmployees.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            appearance14.TextHAlignAsString = "Left";
            this.dgridEmployees.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.dgridEmployees.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridEmployees.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridEmployees.DisplayLayout.Override.MinRowHeight = 16;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.dgridEmployees.DisplayLayout.Override.RowAppearance = appearance15;
            this.dgridEmployees.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance16.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridEmployees.DisplayLayout.Override.RowSelectorAppearance = appearance16;
            appearance17.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridEmployees.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance17;
            this.dgridEmployees.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.dgridEmployees.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridEmployees.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEmployees.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridEmployees.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridEmployees.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridEmployees.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance18.BackColor = System.Drawing.Color.White;
            this.dgridEmployees.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.dgridEmployees.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridEmployees.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridEmployees.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance19.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            scrollBarLook1.Appearance = appearance19;
            this.dgridEmployees.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgridEmployees.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridEmployees.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridEmployees.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridEmployees.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgridEmployees.HeadersHeigth = 0;
            this.dgridEmployees.Location = new System.Drawing.Point(3, 3);
            this.dgridEmployees.Name = "dgridEmployees";
            this.dgridEmployees.Size = new System.Drawing.Size(215, 358);
            this.dgridEmployees.TabIndex = 0;
            this.dgridEmployees.Text = "callarelDataGrid1";
            this.dgridEmployees.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tabPageWageTypes
            // 
            this.tabPageWageTypes.Controls.Add(this.dgridWageTypes);
            this.tabPageWageTypes.Location = new System.Drawing.Point(4, 22);
            this.tabPageWageTypes.Name = "tabPageWageTypes";
            this.tabPageWageTypes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWageTypes.Size = new System.Drawing.Size(221, 364);
            this.tabPageWageTypes.TabIndex = 1;
            this.tabPageWageTypes.Text = "Wage Types";
            this.tabPageWageTypes.UseVisualStyleBackColor = true;
            // 
            // dgridWageTypes
            // 
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridWageTypes.DisplayLayout.Appearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand4.Header.Appearance = appearance21;
            this.dgridWageTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgridWageTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.dgridWageTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridWageTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridWageTypes.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridWageTypes.DisplayLayout.GroupByBox.Appearance = appearance22;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridWageTypes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
            this.dgridWageTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridWageTypes.DisplayLayout.GroupByBox.PromptAppearance = appearance24;
            this.dgridWageTypes.DisplayLayout.MaxBandDepth = 5;
            this.dgridWageTypes.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridWageTypes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridWageTypes.DisplayLayout.Override.ActiveCellAppearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Highlight;
            appearance26.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridWageTypes.DisplayLayout.Override.ActiveRowAppearance = appearance26;
            this.dgridWageTypes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridWageTypes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridWageTypes.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridWageTypes.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridWageTypes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridWageTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridWageTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            this.dgridWageTypes.DisplayLayout.Override.CardAreaAppearance = appearance27;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridWageTypes.DisplayLayout.Override.CellAppearance = appearance28;
            this.dgridWageTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridWageTypes.DisplayLayout.Override.CellPadding = 0;
            this.dgridWageTypes.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridWageTypes.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            this.dgridWageTypes.DisplayLayout.Override.FilterClearButtonAppearance = appearance29;
            this.dgridWageTypes.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.dgridWageTypes.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            this.dgridWageTypes.DisplayLayout.Override.FilterRowSelectorAppearance = appearance30;
            this.dgridWageTypes.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            this.dgridWageTypes.DisplayLayout.Override.FixedHeaderAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridWageTypes.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            appearance33.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            appearance33.TextHAlignAsString = "Left";
            this.dgridWageTypes.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.dgridWageTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridWageTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridWageTypes.DisplayLayout.Override.MinRowHeight = 16;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            this.dgridWageTypes.DisplayLayout.Override.RowAppearance = appearance34;
            this.dgridWageTypes.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance35.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridWageTypes.DisplayLayout.Override.RowSelectorAppearance = appearance35;
            appearance36.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridWageTypes.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance36;
            this.dgridWageTypes.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.dgridWageTypes.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridWageTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridWageTypes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridWageTypes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridWageTypes.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridWageTypes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance37.BackColor = System.Drawing.Color.White;
            this.dgridWageTypes.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.dgridWageTypes.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridWageTypes.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridWageTypes.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance38.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            scrollBarLook2.Appearance = appearance38;
            this.dgridWageTypes.DisplayLayout.ScrollBarLook = scrollBarLook2;
            this.dgridWageTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridWageTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridWageTypes.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridWageTypes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridWageTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgridWageTypes.HeadersHeigth = 0;
            this.dgridWageTypes.Location = new System.Drawing.Point(3, 3);
            this.dgridWageTypes.Name = "dgridWageTypes";
            this.dgridWageTypes.Size = new System.Drawing.Size(215, 358);
            this.dgridWageTypes.TabIndex = 1;
            this.dgridWageTypes.Text = "callarelDataGrid1";
            this.dgridWageTypes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tabPageModels
            // 
            this.tabPageModels.Controls.Add(this.dgridModels);
            this.tabPageModels.Location = new System.Drawing.Point(4, 22);
            this.tabPageModels.Name = "tabPageModels";
            this.tabPageModels.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModels.Size = new System.Drawing.Size(221, 364);
            this.tabPageModels.TabIndex = 2;
            this.tabPageModels.Text = "Models";
            this.tabPageModels.UseVisualStyleBackColor = true;
            // 
            // dgridModels
            // 
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            appearance39.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridModels.DisplayLayout.Appearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            appearance40.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand6.Header.Appearance = appearance40;
            this.dgridModels.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.dgridModels.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.dgridModels.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridModels.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridModels.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridModels.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridModels.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
            this.dgridModels.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridModels.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.dgridModels.DisplayLayout.MaxBandDepth = 5;
            this.dgridModels.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridModels.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridModels.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridModels.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.dgridModels.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridModels.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridModels.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridModels.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridModels.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridModels.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridModels.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.dgridModels.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridModels.DisplayLayout.Override.CellAppearance = appearance47;
            this.dgridModels.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridModels.DisplayLayout.Override.CellPadding = 0;
            this.dgridModels.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridModels.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            this.dgridModels.DisplayLayout.Override.FilterClearButtonAppearance = appearance48;
            this.dgridModels.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.dgridModels.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance49.BackColor = System.Drawing.SystemColors.Control;
            this.dgridModels.DisplayLayout.Override.FilterRowSelectorAppearance = appearance49;
            this.dgridModels.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance50.BackColor = System.Drawing.SystemColors.Control;
            this.dgridModels.DisplayLayout.Override.FixedHeaderAppearance = appearance50;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridModels.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            appearance52.TextHAlignAsString = "Left";
            this.dgridModels.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.dgridModels.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridModels.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridModels.DisplayLayout.Override.MinRowHeight = 16;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            this.dgridModels.DisplayLayout.Override.RowAppearance = appearance53;
            this.dgridModels.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance54.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridModels.DisplayLayout.Override.RowSelectorAppearance = appearance54;
            appearance55.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridModels.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance55;
            this.dgridModels.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.dgridModels.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridModels.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridModels.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridModels.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridModels.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridModels.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance56.BackColor = System.Drawing.Color.White;
            this.dgridModels.DisplayLayout.Override.TemplateAddRowAppearance = appearance56;
            this.dgridModels.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridModels.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridModels.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance57.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            scrollBarLook3.Appearance = appearance57;
            this.dgridModels.DisplayLayout.ScrollBarLook = scrollBarLook3;
            this.dgridModels.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridModels.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridModels.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridModels.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridModels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgridModels.HeadersHeigth = 0;
            this.dgridModels.Location = new System.Drawing.Point(3, 3);
            this.dgridModels.Name = "dgridModels";
            this.dgridModels.Size = new System.Drawing.Size(215, 358);
            this.dgridModels.TabIndex = 1;
            this.dgridModels.Text = "callarelDataGrid1";
            this.dgridModels.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // VariableDataBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tabctrlDataBrowser);
            this.Name = "VariableDataBrowser";
            this.Size = new System.Drawing.Size(235, 426);
            this.tabctrlDataBrowser.ResumeLayout(false);
            this.tabPageEmployees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridEmployees)).EndInit();
            this.tabPageWageTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridWageTypes)).EndInit();
            this.tabPageModels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridModels)).EndInit();
            this.ResumeLayout(false);

        }
      
      
        
    }

  
    
}
