/*
 * Lets the user charge off wages either for one employee or for every wage booked at one entry
 * date, and prints the related accounting and mutation reports. The constructor builds the logic
 * object, the employee binding source, a text panel and a browser, then places the browser and the
 * panel in the shell window rather than in this control. DataBrowser_EmployeeSelected and
 * DataBrowser_EntrySelected load data into the logic object, rebind the wage grid and set the mode
 * field. CheckCurrentVisualisation then makes the shell print items, the grid selection, the
 * navigator and the text panel match that mode. The Charge Off button checks rights, can clear
 * created wages, prints through PreparePrinting, and only on a true result charges off for the
 * current mode and reloads the selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using CALLAREL;
using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Messages;
using CALLAREL.SalaryGUI.Master;
using CALLAREL.SalaryGUI.Processing;
using CALLAREL.SalaryLogic.Tools;

namespace CALLAREL.SalaryGUI.Tools
{
    /// <summary>
    /// Represents the ChargeOff control
    /// </summary>
    public class ChargeOffControl : CALLARELUserControl
    {
        /// <summary>
        /// The current mode. It is set by the two selection handlers and by the Load handler, and
        /// forced to Nothing when the wage grid is empty. The Charge Off button and both report
        /// parameter handlers read it to choose their path.
        /// </summary>
        private VisualisationStates eCurrentVisualisation;
        /// <summary>
        /// Holds the loaded wages, the employee and entry lists and the mutations. The grids and
        /// the browser bind directly to its collections, so they show whatever it loads.
        /// </summary>
        private ChargeOffLogic boChargeOff;
        private CALLARELButton btnClose;
        private CALLARELDataGrid_Infragistics dgridData;
        /// <summary>
        /// Wraps the logic object's employee list. The browser's employee list and, in Employee
        /// mode, the shell navigator share this one instance.
        /// </summary>
        private BindingSource oBindingEmployees;
        /// <summary>
        /// Added to the shell's split container, not to this control's Controls, so Dispose
        /// releases it explicitly.
        /// </summary>
        private ChargeOffBrowser oDataBrowser;
        private CALLARELLabelTitle lblDataTitle;
        private CALLARELLabelTitle lblMutationTitle;
        private CALLARELDataGrid_Infragistics dgridMutations;
        private CALLARELButton btnChargeOff;
        /// <summary>
        /// Cached result of the cast in the constructor; the mode, print and processing-menu code
        /// all go through it.
        /// </summary>
        private ShellWindowSalary oShellWindow;
        private CALLARELButton btnPreview;
        private CALLARELButton btnPrint;
        /// <summary>
        /// Lives in the shell's right panel and covers the screen in Nothing mode.
        /// </summary>
        private CALLARELTextPanelControl oTextPanel;

        /// <summary>
        /// Constructor
        /// </summary>
        public ChargeOffControl()
        {
            // The cast requires the global shell window to be a ShellWindowSalary; otherwise the
            // next line throws NullReferenceException.
            oShellWindow = Globals.ShellWindow as ShellWindowSalary;
            // The wait cursor stays until the Load handler resets it at the end of the first load.
            oShellWindow.Cursor = Cursors.WaitCursor;
            // Must run before Init_dgridData and Init_dgridMutations, which change settings on the
            // grids it creates.
            InitializeComponent();
            //
            // Initial logic object
            //
            boChargeOff = new ChargeOffLogic();            
            //
            // Employees binding source
            //
            oBindingEmployees = new BindingSource();
            // The same binding source is used by the data browser's employee list and, in Employee
            // mode, by the shell navigator.
            oBindingEmployees.DataSource = boChargeOff.Employees;

            //
            // Instantiate own built text panel control (before the browser: its grid selects an employee as soon as
            // the shell window shows it, which sends the panel back)
            //
            oTextPanel = new CALLARELTextPanelControl("Charge Off", "Please select on the left the way you want to work. \n\n" +
                "It is possibile to charge off wages for a single employee or all the wages booked at a given date.");
            oTextPanel.TranslationName = this.GetType().FullName;

            // Initial the data browser control
            Init_DataBrowser();

            // The wage grid has no data source yet; a selection handler binds one later.
            Init_dgridData();
            
            // init the shell window
            Init_ShellWindow();

            // The mutation grid is bound once to the logic object's Mutations collection and then
            // follows that collection.
            Init_dgridMutations();

            //
            // Add the control on the shell window
            //
            Globals.ShellWindow.PanelManager.RighPanel.Controls.Add(oTextPanel);

            // Mode setup is left to the Load handler, because it needs the grids and the browser
            // to exist.
            Load += new EventHandler(ChargeOffControl_Load);

            // The Charge Off button is disabled for users without write rights; the click handler
            // checks the rights again.
            if (!Globals.Mandate.HasWriteRights)
            {
                btnChargeOff.Enabled = false;
            }
        }

        private void ChargeOffControl_Load(object sender, EventArgs e)
        {
            // The screen starts in Nothing mode, which shows the text panel until the user picks
            // an employee or an entry.
            oDataBrowser.DeactivateEmployees();
            // Until this line the field holds Employee, the enum's zero value.
            eCurrentVisualisation = VisualisationStates.Nothing;
            CheckCurrentVisualisation();
            // Deactivation is repeated after the current message is handled, because the browser
            // may activate employees again during the first load.
            BeginInvoke(new MethodInvoker(oDataBrowser.DeactivateEmployees));
            // Ends the wait cursor started in the constructor.
            oShellWindow.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Method which initial the shell window
        /// </summary>
        private void Init_ShellWindow()
        {
            // Because the shell owns this panel, removing this control from the screen does not
            // remove the browser; Dispose does that.
            oShellWindow.sctrShellWindow.Panel1.Controls.Add(oDataBrowser);

        }

        /// <summary>
        /// Designer layout. Each grid gets four empty bands in a single-band view with single-row
        /// selection. Close, Preview and Print start hidden, so the visible way to print here is
        /// the Charge Off button. Init_dgridData and Init_dgridMutations later override the
        /// filtering, delete and header-click settings made here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("", -1);
            UltraGridBand ultraGridBand2 = new UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand3 = new UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand4 = new UltraGridBand("", -1);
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
            UltraGridBand ultraGridBand5 = new UltraGridBand("", -1);
            UltraGridBand ultraGridBand6 = new UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand7 = new UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand8 = new UltraGridBand("", -1);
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
            this.btnClose = new CALLAREL.Library.Controls.CALLARELButton();
            this.dgridData = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.lblDataTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.lblMutationTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.dgridMutations = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.btnChargeOff = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnPreview = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnPrint = new CALLAREL.Library.Controls.CALLARELButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridMutations)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(184, 398);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 22);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgridData
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridData.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand2.Header.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand3.Header.Appearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand4.Header.Appearance = appearance4;
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgridData.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.dgridData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridData.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridData.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridData.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.dgridData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridData.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.dgridData.DisplayLayout.MaxBandDepth = 1;
            this.dgridData.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridData.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridData.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridData.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.dgridData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.dgridData.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridData.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.dgridData.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridData.DisplayLayout.Override.CellAppearance = appearance11;
            this.dgridData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridData.DisplayLayout.Override.CellPadding = 0;
            this.dgridData.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridData.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            this.dgridData.DisplayLayout.Override.FilterClearButtonAppearance = appearance12;
            this.dgridData.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.dgridData.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            this.dgridData.DisplayLayout.Override.FilterRowSelectorAppearance = appearance13;
            this.dgridData.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            this.dgridData.DisplayLayout.Override.FixedHeaderAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridData.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.TextHAlignAsString = "Left";
            this.dgridData.DisplayLayout.Override.HeaderAppearance = appearance16;
            this.dgridData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridData.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.dgridData.DisplayLayout.Override.MinRowHeight = 16;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.dgridData.DisplayLayout.Override.RowAppearance = appearance17;
            this.dgridData.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            this.dgridData.DisplayLayout.Override.RowSelectorAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            this.dgridData.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance19;
            this.dgridData.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.dgridData.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridData.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridData.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this.dgridData.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
            this.dgridData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridData.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridData.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook1.Appearance = appearance21;
            this.dgridData.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgridData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridData.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridData.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridData.HeadersHeigth = 0;
            this.dgridData.Location = new System.Drawing.Point(12, 28);
            this.dgridData.Name = "dgridData";
            this.dgridData.Size = new System.Drawing.Size(584, 200);
            this.dgridData.TabIndex = 1;
            this.dgridData.Text = "callarelDataGrid_Infragistics1";
            this.dgridData.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblDataTitle
            // 
            this.lblDataTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblDataTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblDataTitle.Location = new System.Drawing.Point(9, 11);
            this.lblDataTitle.Name = "lblDataTitle";
            this.lblDataTitle.Size = new System.Drawing.Size(587, 14);
            this.lblDataTitle.TabIndex = 2;
            this.lblDataTitle.Text = "Wages to Charge off";
            this.lblDataTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMutationTitle
            // 
            this.lblMutationTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblMutationTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblMutationTitle.Location = new System.Drawing.Point(9, 242);
            this.lblMutationTitle.Name = "lblMutationTitle";
            this.lblMutationTitle.Size = new System.Drawing.Size(587, 13);
            this.lblMutationTitle.TabIndex = 4;
            this.lblMutationTitle.Text = "Mutations";
            this.lblMutationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgridMutations
            // 
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridMutations.DisplayLayout.Appearance = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand6.Header.Appearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand7.Header.Appearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand8.Header.Appearance = appearance25;
            this.dgridMutations.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.dgridMutations.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.dgridMutations.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.dgridMutations.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.dgridMutations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridMutations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridMutations.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridMutations.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridMutations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.dgridMutations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridMutations.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.dgridMutations.DisplayLayout.MaxBandDepth = 1;
            this.dgridMutations.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridMutations.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridMutations.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridMutations.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.dgridMutations.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridMutations.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.dgridMutations.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridMutations.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridMutations.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridMutations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgridMutations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.dgridMutations.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridMutations.DisplayLayout.Override.CellAppearance = appearance32;
            this.dgridMutations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridMutations.DisplayLayout.Override.CellPadding = 0;
            this.dgridMutations.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridMutations.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            this.dgridMutations.DisplayLayout.Override.FilterClearButtonAppearance = appearance33;
            this.dgridMutations.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.dgridMutations.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            this.dgridMutations.DisplayLayout.Override.FilterRowSelectorAppearance = appearance34;
            this.dgridMutations.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            this.dgridMutations.DisplayLayout.Override.FixedHeaderAppearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridMutations.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.TextHAlignAsString = "Left";
            this.dgridMutations.DisplayLayout.Override.HeaderAppearance = appearance37;
            this.dgridMutations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridMutations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.dgridMutations.DisplayLayout.Override.MinRowHeight = 16;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.dgridMutations.DisplayLayout.Override.RowAppearance = appearance38;
            this.dgridMutations.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            this.dgridMutations.DisplayLayout.Override.RowSelectorAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            this.dgridMutations.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance40;
            this.dgridMutations.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.dgridMutations.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridMutations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridMutations.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridMutations.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridMutations.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridMutations.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridMutations.DisplayLayout.Override.TemplateAddRowAppearance = appearance41;
            this.dgridMutations.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
            this.dgridMutations.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridMutations.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridMutations.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            scrollBarLook2.Appearance = appearance42;
            this.dgridMutations.DisplayLayout.ScrollBarLook = scrollBarLook2;
            this.dgridMutations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridMutations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridMutations.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridMutations.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridMutations.HeadersHeigth = 0;
            this.dgridMutations.Location = new System.Drawing.Point(12, 258);
            this.dgridMutations.Name = "dgridMutations";
            this.dgridMutations.Size = new System.Drawing.Size(584, 128);
            this.dgridMutations.TabIndex = 3;
            this.dgridMutations.Text = "callarelDataGrid_Infragistics1";
            this.dgridMutations.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnChargeOff
            // 
            this.btnChargeOff.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnChargeOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChargeOff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChargeOff.Location = new System.Drawing.Point(516, 398);
            this.btnChargeOff.Name = "btnChargeOff";
            this.btnChargeOff.Size = new System.Drawing.Size(80, 22);
            this.btnChargeOff.TabIndex = 5;
            this.btnChargeOff.Text = "Charge Off";
            this.btnChargeOff.UseVisualStyleBackColor = true;
            this.btnChargeOff.Click += new System.EventHandler(this.btnChargeOff_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.Location = new System.Drawing.Point(12, 398);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 22);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Visible = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(98, 398);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 22);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ChargeOffControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnChargeOff);
            this.Controls.Add(this.lblMutationTitle);
            this.Controls.Add(this.dgridMutations);
            this.Controls.Add(this.lblDataTitle);
            this.Controls.Add(this.dgridData);
            this.Controls.Add(this.btnClose);
            this.Name = "ChargeOffControl";
            ((System.ComponentModel.ISupportInitialize)(this.dgridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridMutations)).EndInit();
            this.ResumeLayout(false);

        }

        
        /// <summary>
        /// Disposing here also runs the override below, which removes the shell-hosted browser and
        /// text panel.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Disposing the control also disposes the browser and text panel it placed in the
            // shell window.
            Dispose();
        }

        /// <summary>
        /// Charges off the wages of the current selection
        /// </summary>
        private void btnChargeOff_Click(object sender, EventArgs e)
        {
            // Write rights are checked again here, although the button is disabled in the
            // constructor, so the operation is refused however the handler is reached.
            if (!Globals.Mandate.HasWriteRights)
            {
                // The message is looked up by this type's full name and the key, and is translated
                // into the mandate's language.
                CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NoRightsForOperation", 
                    Globals.Mandate.Language, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Created wages must be cleared before a charge-off; the user can cancel here and
            // nothing is changed.
            if (boChargeOff.HasCreatedWages())
            {
                // OK goes on to clear the created wages and charge off; Cancel or closing the box
                // leaves everything unchanged.
                DialogResult oResult = CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), 
                    "EmptyCreatedWages", Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (oResult != DialogResult.OK)
                {
                    return;
                }
                // Created wages are removed before printing and charging off, and the returned
                // value updates the shell's processing menu. Once the user confirms, this removal
                // runs even if the print step later cancels the charge-off.
                oShellWindow.MenuSetProcessingItems(boChargeOff.CreatedWagesRemoveEmployees());
            }
            // The report must be printed before the charge-off runs, because the printed data is
            // read from the state that the charge-off changes. A false result, from a cancelled
            // print dialog, disabled printing or a declined "nothing to print" prompt, stops the
            // charge-off.
            if (this.PreparePrinting(false, true, false, false, true))
            {
                // Only the charge-off and the reload are inside this try. An exception that
                // PreparePrinting throws as "Report error" leaves this handler without reaching
                // these catch blocks.
                try
                {
                    // In Nothing mode neither branch runs, so nothing is charged off.
                    if (eCurrentVisualisation == VisualisationStates.Employee)
                    {
                        boChargeOff.PerformChargeOffByEmployee();
                        // Reloading the selection after the charge-off refreshes the wage grid and
                        // runs CheckCurrentVisualisation again, which falls back to Nothing when
                        // no wages remain.
                        this.DataBrowser_EmployeeSelected();
                    }
                    else if (eCurrentVisualisation == VisualisationStates.Entry)
                    {
                        // Charges off every wage booked at the date loaded by
                        // DataBrowser_EntrySelected.
                        boChargeOff.PerformChargeOffByValuta();
                        // Reloads the same entry so that both grids show what is left after the
                        // charge-off.
                        this.DataBrowser_EntrySelected();
                    }
                }
                catch (Library.Potpourri.CALLARELErrorException oEx)
                {
                    // This exception type is shown with its own message and is not written to the
                    // error log.
                    CALLARELMessageBox.Show(oEx.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception oEx)
                {
                    string sMessage = oEx.Message;
                    // For this application type and for SCSVOException, the innermost exception
                    // message is shown, because the outer messages are wrappers. The full outer
                    // exception is still written to the error log.
                    if (Globals.ApplicationType == Constants.General.ApplicationType.CFControl || oEx.GetType() == typeof(Library.Potpourri.SCSVOException))
                    {
                        // Example: for a wrapper holding a wrapper that holds a root cause, the
                        // loop stops at the root cause, and the root's message is the one shown.
                        Exception oInner = oEx;
                        while (oInner.InnerException != null)
                        {
                            oInner = oInner.InnerException;
                        }
                        sMessage = oInner.Message;
                    }
                    CALLARELMessageBox.Show(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Logs the outer exception, not the innermost one whose message was shown.
                    CALLARELErrorLogging.WriteToErrorLog(oEx);
                }
            }
    
        }

        /// <summary>
        /// Uses the four-argument override, so the printer dialog is shown and no preview is made.
        /// The returned result is not used here.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            PreparePrinting(false, true, false, false);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Preview without a printer dialog, through the same flow as the Print button.
            PreparePrinting(true, false, false, false);
        }


        #region Dispose
        /// <summary>
        /// The browser and the text panel are added to shell panels, not to this control, so they
        /// are disposed here explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null checks let Dispose run even if the constructor stopped before these fields
            // were set.
            if (oDataBrowser != null)
            {
                this.oDataBrowser.Dispose();
            }
            if (oBindingEmployees != null)
            {
                this.oBindingEmployees.Dispose();
            }
            if (oTextPanel != null)
            {
                this.oTextPanel.Dispose();
            }
            // The base call disposes the controls in this control's own Controls collection, such
            // as the grids and buttons.
            base.Dispose(disposing);
        }
        #endregion // Dispose            


        #region Methodes

        /// <summary>
        /// Check what kind of controls and buttons must be visible
        /// </summary>
        private void CheckCurrentVisualisation()
        {
            // An empty wage grid always forces Nothing mode, so the Rows[0] access below is
            // reached only when a row exists.
            if (dgridData.Rows.Count == 0)
            {
                // For example, after a charge-off removes the last wage, the reload sets Employee,
                // and this line turns it back into Nothing.
                eCurrentVisualisation = VisualisationStates.Nothing;
            }

            dgridData.DisableAllDatePickers();

            // Each case sets the navigator's binding source, so the previous mode's binding never
            // remains.
            switch (eCurrentVisualisation)
            {
                #region VisualisationStates.Employee

                // Employee mode shows one employee's wages with a fixed selection and lets the
                // navigator step through employees.
                case VisualisationStates.Employee:
                    oShellWindow.ToolStripFilePrint.Enabled        = true;        
                    oShellWindow.ToolStripFilePrintPreview.Enabled = true;
                    oShellWindow.ToolStripFilePrintPdf.Enabled     = true;
                    oShellWindow.ToolStripFilePrintExcel.Enabled   = true;

                    // The date column is hidden in Employee mode because all rows belong to one
                    // employee; Entry mode hides the employee id instead.
                    dgridData.DisplayLayout.Bands[0].Columns[boChargeOff.ColumnNameValuta].Hidden = true;

                    // Select default row
                    dgridData.Selected.Rows.Clear();
                    // Row 0 is made active and selected, then row selection is turned off, so the
                    // user cannot change the selection. The BeforeRowDeactivate handler also keeps
                    // this row active.
                    dgridData.Rows[0].Activate();
                    dgridData.Rows[0].Selected = true;
                    // Turning row selection off after selecting row 0 keeps that selection for the
                    // report.
                    dgridData.DisplayLayout.Override.SelectTypeRow = SelectType.None;

                    // Change binding source of navigator
                    oShellWindow.CALLARELBindingNavigator.BindingSource = oBindingEmployees;

                    // The reverse of the BringToFront used in Nothing mode.
                    oTextPanel.SendToBack();

                    break;    
            
                #endregion

                #region VisualisationStates.Entry

                // Entry mode lists every employee's wages for the selected booking date.
                case VisualisationStates.Entry:
                    oShellWindow.ToolStripFilePrint.Enabled        = true;
                    oShellWindow.ToolStripFilePrintPreview.Enabled = true;
                    oShellWindow.ToolStripFilePrintPdf.Enabled     = true;
                    oShellWindow.ToolStripFilePrintExcel.Enabled   = true;

                    dgridData.DisplayLayout.Bands[0].Columns[boChargeOff.ColumnNameEmployeesId].Hidden = true;

                    // select all rows
                    dgridData.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
                    // Extended selection is enabled only for this call, so every wage row of the
                    // entry is shown as selected. Setting None afterwards keeps the user from
                    // changing that selection.
                    dgridData.SelectAllRows();
                    dgridData.DisplayLayout.Override.SelectTypeRow = SelectType.None;

                    // Change binding source of navigator
                    oShellWindow.CALLARELBindingNavigator.BindingSource = null;

                    oTextPanel.SendToBack();

                    break;

                #endregion

                #region VisualisationStates.Nothing

                // This case does not change the print items; they keep whatever the last Employee
                // or Entry case set.
                case VisualisationStates.Nothing:
                    // Change binding source of navigator
                    oShellWindow.CALLARELBindingNavigator.BindingSource = null;
                    
                    // make textpanel visible
                    oTextPanel.BringToFront();
                    // Focus is given to the panel so keyboard input does not go to the wage grid
                    // it covers.
                    oTextPanel.Focus();

                    break;    
            
                #endregion

            }
        }

        /// <summary>
        /// Sets the neccessary data sources, ... used by the control
        /// </summary>
        private void Init_DataBrowser()
        {
            //
            // Launches new instance of browser with data introducer controls
            //
            oDataBrowser = new ChargeOffBrowser(this);
            //
            // Set links to layer called before exiting browser
            //
            oDataBrowser.SetEmployees(oBindingEmployees, boChargeOff.GetDataBrowserLogic());
            // The browser receives the entry list and the name of its date column, which
            // DataBrowser_EntrySelected reads back from the current entry row.
            oDataBrowser.SetEntries(boChargeOff.Entries, boChargeOff.ColumnNameValuta);
            // Runs after both data sets have been passed in, so the events are wired to a browser
            // that already has its data.
            oDataBrowser.SetEvents();
        }

        /// <summary>
        /// Executed when an employee gets selected
        /// </summary>
        public void DataBrowser_EmployeeSelected()
        {
            try
            {
                // A row that is not a data row, such as a group-by row, leads to Nothing mode and
                // loads nothing.
                if (oDataBrowser.CurrentEmployeeRow.IsDataRow)
                {
                    // The Value cast assumes the employee id cell holds an int.
                    boChargeOff.LoadByEmployee((int)oDataBrowser.CurrentEmployeeRow.Cells[boChargeOff.ColumnNameEmployeesId].Value);

                    // Rebinding rebuilds the rows, so CheckCurrentVisualisation later reactivates
                    // and reselects row 0.
                    dgridData.DataSource = boChargeOff.AllEntriesSelectedEmployee;
                    dgridData.DisableAllDatePickers();

                    eCurrentVisualisation = VisualisationStates.Employee;
                }
                else
                {
                    eCurrentVisualisation = VisualisationStates.Nothing;
                }
            }
            catch (Library.Potpourri.CALLARELWrongFinancialAccounts oEx)
            {
                // The wait cursor is cleared before the preview opens and again after it closes.
                Globals.ShellWindow.Cursor = Cursors.Default;
                // When account data is wrong, a report of the wrong accounts and cost centres is
                // previewed instead of loading the wages; the mode is left unchanged.
                Processing.WrongAccountsReport oReport = new WrongAccountsReport(oEx.WrongAccounts, oEx.WrongCostCentres);
                // The preview lists the wrong accounts and cost centres carried by the exception.
                oReport.PreparePrinting(true, false, false, false);
                Globals.ShellWindow.Cursor = Cursors.Default;
            }
            catch (NullReferenceException)
            {
                // A missing current employee row resets to Nothing. Any other exception is shown
                // to the user and also resets to Nothing.
                eCurrentVisualisation = VisualisationStates.Nothing;
            }
            catch (Exception oEx)
            {
                eCurrentVisualisation = VisualisationStates.Nothing;
                CALLARELMessageBox.Show(oEx.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CALLARELErrorLogging.WriteToErrorLog(oEx);
            }
            finally
            {
                // Runs on every path, so the toolbar, the grid selection and the text panel always
                // match the mode that was set.
                CheckCurrentVisualisation();
            }
        }


        /// <summary>
        /// Executed when an entry gets selected
        /// </summary>
        public void DataBrowser_EntrySelected()
        {
            try
            {
                if (oDataBrowser.CurrentEntriesRow.IsDataRow)
                {
                    // Unboxing requires the date cell to hold a DateTime. A null value throws
                    // here, and the catch below turns that into Nothing mode.
                    boChargeOff.LoadByEntryValuta((DateTime)oDataBrowser.CurrentEntriesRow.Cells[boChargeOff.ColumnNameValuta].Value);

                    // Binds every employee's wages for the loaded booking date.
                    dgridData.DataSource = boChargeOff.AllEmployeesByEntry;

                    eCurrentVisualisation = VisualisationStates.Entry;
                }
                else
                {
                    // When the current entries row is not a data row, Nothing mode is set.
                    eCurrentVisualisation = VisualisationStates.Nothing;
                }
            }
            catch (Library.Potpourri.CALLARELWrongFinancialAccounts oEx)
            {
                Globals.ShellWindow.Cursor = Cursors.Default;
                // Shows the same wrong-accounts preview as the employee path.
                Processing.WrongAccountsReport oReport = new WrongAccountsReport(oEx.WrongAccounts, oEx.WrongCostCentres);
                oReport.PreparePrinting(true, false, false, false);
                Globals.ShellWindow.Cursor = Cursors.Default;
            }
            catch
            {
                // Unlike the employee handler, every other exception here sets Nothing without
                // showing a message or writing to the log.
                eCurrentVisualisation = VisualisationStates.Nothing;
            }
            finally
            {
                CheckCurrentVisualisation();
            }
        }

        /// <summary>
        /// Initialize the datagrid
        /// </summary>
        private void Init_dgridData()
        {
            // These settings override the designer's: no filtering, no deleting, and a header
            // click selects instead of sorting on several columns.
            dgridData.DisplayLayout.Override.AllowRowFiltering        = DefaultableBoolean.False;
            dgridData.DisplayLayout.AutoFitStyle                      = AutoFitStyle.ResizeAllColumns;
            dgridData.DisplayLayout.Override.AllowColMoving           = AllowColMoving.NotAllowed;
            dgridData.DisplayLayout.Override.HeaderClickAction        = HeaderClickAction.Select;
            dgridData.DisplayLayout.Override.SelectTypeCol            = SelectType.None;
            dgridData.DisplayLayout.Override.AllowDelete              = DefaultableBoolean.False;
            // Attached once here; the handler keeps the active row fixed for as long as the
            // control exists.
            dgridData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(dgridData_BeforeRowDeactivate);
            
        }

        /// <summary>
        /// Deny deactivating the row
        /// </summary>
        void dgridData_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every deactivation is cancelled, so the row activated in CheckCurrentVisualisation
            // stays the active one.
            e.Cancel = true;
        }

        /// <summary>
        /// Initialize the mutation grid
        /// </summary>
        private void Init_dgridMutations()
        {
            // The same restrictions as the wage grid, applied before and after binding the
            // mutations.
            dgridMutations.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            // fill the datagrid with the logic object
             dgridMutations.DataSource = boChargeOff.Mutations;

            dgridMutations.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            dgridMutations.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            dgridMutations.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            dgridMutations.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            dgridMutations.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            
            // Selected and active rows are drawn like normal rows, so that the mutation grid does
            // not look selectable.
            dgridMutations.DisplayLayout.Override.SelectedRowAppearance.BackColor = Color.White;
            // White background and black text make selected and active rows look like every other
            // row.
            dgridMutations.DisplayLayout.Override.SelectedRowAppearance.ForeColor = Color.Black;
            dgridMutations.DisplayLayout.Override.ActiveRowAppearance.BackColor = Color.White;
            dgridMutations.DisplayLayout.Override.ActiveRowAppearance.ForeColor = Color.Black;
        }
        #endregion // Methodes


        /// <summary>
        /// Returns true when the reports were printed, or when the user accepted that there is
        /// nothing to print. Returns false when the print menu is disabled, when the user cancels
        /// the nothing-to-print prompt, or when the print dialog is cancelled. Any other report
        /// failure is thrown.
        /// </summary>
        public bool PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel,
            bool pBeforeChargeOff)
        {
            // Printing is allowed only after CheckCurrentVisualisation has enabled the print menu,
            // which happens in Employee or Entry mode.
            if (!oShellWindow.ToolStripFilePrint.Enabled)
            {
                // Returns before any prompt or report, so the caller sees the same result as a
                // cancel.
                return false;
            }
            // With no accounting and no mutations, OK returns true so the caller goes on as if
            // printing succeeded; Cancel returns false.
            if (!boChargeOff.PrintHasAccountingToPrint() && boChargeOff.Mutations.Count == 0)
            {
                if (DialogResult.OK == CALLARELMessageBox.TranslateAndShow(this.GetType().ToString(), "NothingToPrint",
                    Globals.Mandate.Language, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return true;
                }
                return false;
            }
            try
            {
                // The output flags go to the base class before either report is added.
                base.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel);

                // prepare printing of accountings
                if (boChargeOff.PrintHasAccountingToPrint())
                {
                    // The report manager is reset before each report, so the accounting and
                    // mutation reports are printed as two separate jobs, each with its own data
                    // sources.
                    base.ResetReportManager();
                    // The accounting report is read from the application root path. Its parameters
                    // are supplied by oRepAccountingByEmprst_GetReportParameter when the report
                    // asks for them.
                    SysaVel.Reporting.Components.FileReportSlot oRepAccountingByEmprst = new SysaVel.Reporting.Components.FileReportSlot();
                    oRepAccountingByEmprst.ReportName = "ChargeOffAccounting";
                    oRepAccountingByEmprst.FilePath = Globals.RootPath + "/Reports/Salary/PostingAccounting.rst";
                    oRepAccountingByEmprst.GetReportParameter += new SysaVel.Reporting.Components.GetReportParameterEventHandler(oRepAccountingByEmprst_GetReportParameter);

                    oReportManager.Reports.Add(oRepAccountingByEmprst);
                    // The data sources are looked up by these names, which the report file
                    // expects.
                    oReportManager.DataSources.Add("AccountingByEmp", boChargeOff.PrintGetFinancialAccountingByEmployee());
                    oReportManager.DataSources.Add("AccountingToSend", boChargeOff.PrintGetEntriesToSend());
                    oReportManager.DataSources.Add("CodeList", boChargeOff.PrintGetCostCenters());

                    // The report is printed with translations taken for the accounting report key.
                    base.PrintReport(boChargeOff.SetReportTranslations("CALLAREL.Reports.PostPaySlip.Accounting"));
                }

                // prepare printing of mutations
                if (boChargeOff.Mutations.Count > 0)
                {
                    // A second reset starts a separate job for the mutation report, so the
                    // accounting data sources are not carried over.
                    base.ResetReportManager();
                    SysaVel.Reporting.Components.FileReportSlot oRepMutations = new SysaVel.Reporting.Components.FileReportSlot();
                    oRepMutations.ReportName = "ChargeOffMutations";
                    // Its booking date parameter comes from oRepMutations_GetReportParameter.
                    oRepMutations.FilePath = Globals.RootPath + "/Reports/Salary/ChargeOffMutations.rst";
                    oRepMutations.GetReportParameter += new SysaVel.Reporting.Components.GetReportParameterEventHandler(oRepMutations_GetReportParameter);

                    oReportManager.Reports.Add(oRepMutations);
                    oReportManager.DataSources.Add("Mutations", boChargeOff.Mutations);

                    // This printout follows the same output flags as the accounting report.
                    base.PrintReport(boChargeOff.SetReportTranslations("CALLAREL.Reports.ChargeOff.Mutations"));
                }
                // The print range is reset to all pages so that a range chosen in the dialog does
                // not carry over to later print jobs.
                Globals.PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.AllPages;
            }
            catch (Exception oEx)
            {
                // A cancelled print dialog is reported through this exact message text; it returns
                // false so that the charge-off is not run. Any other failure is rethrown wrapped
                // as "Report error".
                if (oEx.Message == "ReportPrintDialogCancel")
                {
                    // Only this exact message text counts as a cancel; a different text from the
                    // print dialog falls through to the rethrow.
                    return false;
                }
                // The original exception is kept as the inner exception. The Charge Off handler
                // then shows the innermost message only for the listed application type or
                // exception type.
                throw new Exception("Report error", oEx);
            }
            return true;
        }

        /// <summary>
        /// Supplies the only parameter of the mutation report: the booking date as text.
        /// </summary>
        private void oRepMutations_GetReportParameter(object sender, SysaVel.Reporting.Components.GetReportParameterEventArgs e)
        {
            DateTime dtBookingDate;
            // Reads the current mode when the report asks for the parameter, so the mode must not
            // change while printing.
            if (eCurrentVisualisation == VisualisationStates.Employee)
            {
                // In Employee mode the booking date comes from the first wage row, which holds
                // every entry of the selected employee; in Entry mode it comes from the selected
                // entry in the browser.
                dtBookingDate     = (DateTime)dgridData.Rows[0].Cells[boChargeOff.ColumnNameBookingDate].Value;
            }
            else
            {
                // In Entry mode the date is read from the current row of the browser's entry list,
                // not from the wage grid.
                dtBookingDate     = (DateTime)oDataBrowser.CurrentEntriesRow.Cells[boChargeOff.ColumnNameBookingDate].Value;
            }
            // In a .NET custom format, '/' is replaced by the current culture's date separator, so
            // the text follows that culture.
            e.Parameters.Add("BookingDateText", dtBookingDate.ToString("dd/MM/yyyy"));
        }

        /// <summary>
        /// This override passes pBeforeChargeOff as false, so toolbar printing runs the same report
        /// flow as the Print button.
        /// </summary>
        public override void PreparePrinting(bool pPrintPreview, bool pShowPrinterDialog, bool pPrintPdf, bool pPrintExcel)
        {
            // Also used by the Print and Preview buttons.
            this.PreparePrinting(pPrintPreview, pShowPrinterDialog, pPrintPdf, pPrintExcel, false);
        }

        /// <summary>
        /// Supplies the accounting report with the booking date as text and as a DateTime, plus a
        /// fixed print type.
        /// </summary>
        private void oRepAccountingByEmprst_GetReportParameter(object sender, SysaVel.Reporting.Components.GetReportParameterEventArgs e)
        {
            DateTime dtBookingDate;
            if (eCurrentVisualisation == VisualisationStates.Employee)
            {
                // The same date source as in the mutation handler, so both reports carry the same
                // booking date.
                dtBookingDate     = (DateTime)dgridData.Rows[0].Cells[boChargeOff.ColumnNameBookingDate].Value;
            }
            else
            {
                dtBookingDate     = (DateTime)oDataBrowser.CurrentEntriesRow.Cells[boChargeOff.ColumnNameBookingDate].Value;
            }
            e.Parameters.Add("BookingDateText", dtBookingDate.ToString("dd/MM/yyyy"));
            // Passed as a DateTime as well as text, so the report receives both forms of the same
            // date.
            e.Parameters.Add("BookingDate", dtBookingDate);
            // Passed as the string "1", not as a number.
            e.Parameters.Add("PrintType", "1");
        }

        /// <summary>
        /// Employee and Entry are the two ways of working offered by the browser. Nothing means no
        /// selection and shows the text panel. Employee has the value 0, so it is also the default
        /// value of any field of this type.
        /// </summary>
        private enum VisualisationStates
        {
            Employee = 0,
            Entry = 1,
            Nothing = 2,
        }
    }
}
