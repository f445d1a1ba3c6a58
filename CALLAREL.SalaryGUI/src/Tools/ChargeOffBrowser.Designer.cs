using System;
using System.ComponentModel;

namespace CALLAREL.SalaryGUI.Tools
{
    public class ChargeOffBrowser : CALLAREL.Library.Controls.CALLARELUserControl
    {
        #region components

        private Library.Controls.CALLARELTabContainer tabctrlDataBrowser;
        private Library.Controls.CALLARELTabPage tabPageEmployees;
        private Library.Controls.CALLARELDataGrid_Infragistics dgridEmployees;
        private Library.Controls.CALLARELTabPage tabPageEntries;
        private Library.Controls.CALLARELDataGrid_Infragistics dgridEntries;

        #endregion

        public Infragistics.Win.UltraWinGrid.UltraGridRow CurrentEntriesRow
        {
            get
            {
                if ((dgridEntries.ActiveRow == null) && (dgridEntries.Rows.Count > 0))
                {
                    dgridEntries.Rows[0].Activate();
                }
                return dgridEntries.ActiveRow;
            }
        }

        /// <summary>
        /// Das derzeit in der Mitarbeiterliste selektierte Mitarbeiterdatum.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGridRow CurrentEmployeeRow
        {
            get
            {
                if (dgridEmployees.Selected.Rows.Count > 0)
                {
                    return dgridEmployees.Selected.Rows[0];
                }
                else
                {
                    return dgridEmployees.Rows.FilterRow;
                }
            }
        }

        #region member variables

        private ChargeOffControl oDataDetails;

        #endregion

        #region constructors

        /// <summary>
        /// Erzeugt eine neue Instanz des ChargeOffBrowser-Controls.
        /// </summary>
        /// <param name="pDataDetails">Referenz auf die Databrowser-Datansicht</param>
        public ChargeOffBrowser(ChargeOffControl pDataDetails)
        {
            // Komponente initialisieren
            this.InitializeComponent();

            // Referenz aif die Datenansicht sichern.
            this.oDataDetails = pDataDetails;

            // Die ToolbarButtons im ShellWindow bearbeiten
            this.oShellWindow = CALLAREL.Library.Globals.ShellWindow as ShellWindowSalary;
            this.oShellWindow.ToolStripFilePrint.Enabled = false;
            this.oShellWindow.ToolStripFilePrintPreview.Enabled = false;
            this.oShellWindow.ToolStripFilePrintPdf.Enabled = false;
            this.oShellWindow.ToolStripFilePrintExcel.Enabled = false;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Stellt die Mitarbeiterdaten im Mitarbeiterbrowser zur Verfügung
        /// </summary>
        /// <param name="pBindingSource">BindingSource mit den betreffenden Daten</param>
        /// <param name="pDbLogic">Das DatabrowserLogic-Objekt, aus dem der BindingSource stammt.</param>
        public void SetEmployees(System.Windows.Forms.BindingSource pBindingSource, CALLAREL.SalaryLogic.EmployeesDatabrowserLogic pDbLogic)
        {
            // Databinding
            this.dgridEmployees.DataSource = pBindingSource;

            // Angezeigte Columns anpassen
            EmployeesDataBrowserHelper oEmpHelper = new EmployeesDataBrowserHelper(this.dgridEmployees, pDbLogic);
            oEmpHelper.SetDataBrowserForEmployees(false, false, new System.Collections.ArrayList());

            // Rebuilden des Write-Permissions-Overrides, um das anscheinend von Infragistics
            // verworfene AllowAddNew-Flag neu zu setzen
            dgridEmployees.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            dgridEmployees.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;

            // Mitarbeiter-Darstellung einstellen
            dgridEmployees.DisplayLayout.Override.ActiveRowAppearance = null;
            dgridEmployees.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

            if (dgridEmployees.Rows.Count > 0)
                dgridEmployees.Rows[0].Selected = false;

            dgridEmployees.DisableAllDatePickers();
        }

        /// <summary>
        /// Setzt die Daten im Buchungsbrowser ein.
        /// </summary>
        /// <param name="pEntries">Datatable mit Buchungsdaten</param>
        /// <param name="pColumnToHide">Zu versteckende Spalte</param>
        public void SetEntries(System.Data.DataTable pEntries, string pColumnToHide)
        {
            dgridEntries.DataSource = pEntries;

            // Tabellenspalte zum Buchungsvorgang ausblenden
            dgridEntries.DisplayLayout.Bands[0].Columns[pColumnToHide].Hidden = true;

            // Permissions des Grids setzen
            dgridEntries.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            dgridEntries.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            dgridEntries.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            dgridEntries.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;

            // Spaltenbreite für Annex-Anzeige einstellen
            dgridEntries.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            dgridEntries.PerformLayout();

            // Event zum verlustlosen Editieren einer Buchung registrieren
            dgridEntries.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.dgridEntries_BeforeRowDeactivate);

            // Grid-Permissions setzen
            dgridEntries.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;

            // Falls Daten im Grid vorhanden sind, die erste Datenzeile aktivieren
            try
            {
                dgridEntries.Rows[0].Activate();
            }
            catch (Exception)
            {
            }

            dgridEntries.DisableAllDatePickers();
        }


        #endregion

        #region event handling

        /// <summary>
        /// MitarbeiterEvents registrieren
        /// </summary>
        internal void SetEvents()
        {
            this.dgridEmployees.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgridEmployees_AfterSelectChange);
            this.tabPageEmployees.Enter += new System.EventHandler(this.tabPageEmployees_Enter);
            this.tabPageEntries.Enter += new EventHandler(this.tabPageEntries_Enter);
        }

        private void dgridEmployees_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            if (dgridEmployees.Selected.Rows.Count > 0)
            {
                if (dgridEmployees.Selected.Rows[0].IsFilterRow == false)
                {
                    this.oDataDetails.DataBrowser_EmployeeSelected();
                }
                oShellWindow.ToolStripFilePrint.Enabled = true;
                oShellWindow.ToolStripFilePrintPreview.Enabled = true;
                oShellWindow.ToolStripFilePrintPdf.Enabled = true;
                oShellWindow.ToolStripFilePrintExcel.Enabled = true;
            }
            else
            {
                oShellWindow.ToolStripFilePrint.Enabled = false;
                oShellWindow.ToolStripFilePrintPreview.Enabled = false;
                oShellWindow.ToolStripFilePrintPdf.Enabled = false;
                oShellWindow.ToolStripFilePrintExcel.Enabled = false;
            }
        }

        /// <summary>
        /// Verhindert das DeActivate einer Buchungszeile im Buchungsbrowser
        /// </summary>
        private void dgridEntries_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }



        private void tabPageEmployees_Enter(object sender, EventArgs e)
        {
            this.oDataDetails.DataBrowser_EmployeeSelected();
        }

        private void tabPageEntries_Enter(object sender, EventArgs e)
        {
            if (dgridEntries.Rows.Count > 0)
            {
                dgridEntries.Rows[0].Activate();
            }
            this.oDataDetails.DataBrowser_EntrySelected();
        }
        #endregion

        #region public methods
        /// <summary>
        /// Deaktiviert das Employeesgrid.
        /// </summary>
        public void DeactivateEmployees()
        {
            this.dgridEmployees.ClearSelection();
            this.dgridEmployees.Focus();
            this.dgridEmployees.Rows.FilterRow.Cells[dgridEmployees.FirstVisibleColumn].Activate();
            this.dgridEmployees.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }

        #endregion

        private ShellWindowSalary oShellWindow;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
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
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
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
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            this.tabctrlDataBrowser = new CALLAREL.Library.Controls.CALLARELTabContainer();
            this.tabPageEmployees = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.dgridEmployees = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.tabPageEntries = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.dgridEntries = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.tabctrlDataBrowser.SuspendLayout();
            this.tabPageEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridEmployees)).BeginInit();
            this.tabPageEntries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridEntries)).BeginInit();
            this.SuspendLayout();
            // 
            // tabctrlDataBrowser
            // 
            this.tabctrlDataBrowser.Controls.Add(this.tabPageEmployees);
            this.tabctrlDataBrowser.Controls.Add(this.tabPageEntries);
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
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand3.Header.Appearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand4.Header.Appearance = appearance4;
            this.dgridEmployees.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgridEmployees.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgridEmployees.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgridEmployees.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.dgridEmployees.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridEmployees.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridEmployees.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridEmployees.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridEmployees.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.dgridEmployees.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridEmployees.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.dgridEmployees.DisplayLayout.MaxBandDepth = 5;
            this.dgridEmployees.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridEmployees.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridEmployees.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridEmployees.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.dgridEmployees.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridEmployees.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEmployees.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEmployees.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridEmployees.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEmployees.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridEmployees.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.dgridEmployees.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridEmployees.DisplayLayout.Override.CellAppearance = appearance11;
            this.dgridEmployees.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridEmployees.DisplayLayout.Override.CellPadding = 0;
            this.dgridEmployees.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridEmployees.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEmployees.DisplayLayout.Override.FilterClearButtonAppearance = appearance12;
            this.dgridEmployees.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            this.dgridEmployees.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEmployees.DisplayLayout.Override.FilterRowSelectorAppearance = appearance13;
            this.dgridEmployees.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEmployees.DisplayLayout.Override.FixedHeaderAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridEmployees.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.TextHAlignAsString = "Left";
            this.dgridEmployees.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.dgridEmployees.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridEmployees.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridEmployees.DisplayLayout.Override.MinRowHeight = 16;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.dgridEmployees.DisplayLayout.Override.RowAppearance = appearance17;
            this.dgridEmployees.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEmployees.DisplayLayout.Override.RowSelectorAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEmployees.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance19;
            this.dgridEmployees.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.WindowsXPCommand;
            this.dgridEmployees.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridEmployees.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEmployees.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridEmployees.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridEmployees.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridEmployees.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridEmployees.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this.dgridEmployees.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
            this.dgridEmployees.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridEmployees.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridEmployees.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook1.Appearance = appearance21;
            this.dgridEmployees.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgridEmployees.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridEmployees.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridEmployees.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridEmployees.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridEmployees.HeadersHeigth = 0;
            this.dgridEmployees.Location = new System.Drawing.Point(3, 3);
            this.dgridEmployees.Name = "dgridEmployees";
            this.dgridEmployees.Size = new System.Drawing.Size(215, 358);
            this.dgridEmployees.TabIndex = 0;
            this.dgridEmployees.Text = "callarelDataGrid1";
            this.dgridEmployees.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tabPageEntries
            // 
            this.tabPageEntries.Controls.Add(this.dgridEntries);
            this.tabPageEntries.Location = new System.Drawing.Point(4, 22);
            this.tabPageEntries.Name = "tabPageEntries";
            this.tabPageEntries.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEntries.Size = new System.Drawing.Size(221, 364);
            this.tabPageEntries.TabIndex = 1;
            this.tabPageEntries.Text = "Entries";
            this.tabPageEntries.UseVisualStyleBackColor = true;
            // 
            // dgridEntries
            // 
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridEntries.DisplayLayout.Appearance = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand6.Header.Appearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand7.Header.Appearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand8.Header.Appearance = appearance25;
            this.dgridEntries.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.dgridEntries.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.dgridEntries.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.dgridEntries.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.dgridEntries.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridEntries.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridEntries.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridEntries.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridEntries.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.dgridEntries.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridEntries.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.dgridEntries.DisplayLayout.MaxBandDepth = 5;
            this.dgridEntries.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridEntries.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridEntries.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridEntries.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.dgridEntries.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridEntries.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEntries.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEntries.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridEntries.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEntries.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridEntries.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.dgridEntries.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridEntries.DisplayLayout.Override.CellAppearance = appearance32;
            this.dgridEntries.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridEntries.DisplayLayout.Override.CellPadding = 0;
            this.dgridEntries.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridEntries.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEntries.DisplayLayout.Override.FilterClearButtonAppearance = appearance33;
            this.dgridEntries.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            this.dgridEntries.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEntries.DisplayLayout.Override.FilterRowSelectorAppearance = appearance34;
            this.dgridEntries.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEntries.DisplayLayout.Override.FixedHeaderAppearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridEntries.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.TextHAlignAsString = "Left";
            this.dgridEntries.DisplayLayout.Override.HeaderAppearance = appearance37;
            this.dgridEntries.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridEntries.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridEntries.DisplayLayout.Override.MinRowHeight = 16;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.dgridEntries.DisplayLayout.Override.RowAppearance = appearance38;
            this.dgridEntries.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEntries.DisplayLayout.Override.RowSelectorAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            this.dgridEntries.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance40;
            this.dgridEntries.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.WindowsXPCommand;
            this.dgridEntries.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridEntries.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridEntries.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridEntries.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridEntries.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridEntries.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridEntries.DisplayLayout.Override.TemplateAddRowAppearance = appearance41;
            this.dgridEntries.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
            this.dgridEntries.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridEntries.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridEntries.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook2.Appearance = appearance42;
            this.dgridEntries.DisplayLayout.ScrollBarLook = scrollBarLook2;
            this.dgridEntries.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridEntries.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridEntries.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridEntries.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgridEntries.HeadersHeigth = 0;
            this.dgridEntries.Location = new System.Drawing.Point(3, 3);
            this.dgridEntries.Name = "dgridEntries";
            this.dgridEntries.Size = new System.Drawing.Size(215, 358);
            this.dgridEntries.TabIndex = 1;
            this.dgridEntries.Text = "callarelDataGrid1";
            this.dgridEntries.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ChargeOffBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tabctrlDataBrowser);
            this.Name = "ChargeOffBrowser";
            this.Size = new System.Drawing.Size(235, 426);
            this.tabctrlDataBrowser.ResumeLayout(false);
            this.tabPageEmployees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridEmployees)).EndInit();
            this.tabPageEntries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridEntries)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
