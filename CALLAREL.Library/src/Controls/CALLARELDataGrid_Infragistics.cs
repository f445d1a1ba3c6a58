/*
 * Extends the Infragistics UltraGrid with a fixed house style, translated column captions and
 * keyboard-driven filtering. The constructor calls InitializeAppearances to rebuild the display
 * layout from defaults, then wires the grid's own handlers: InitializeLayout translates captions,
 * KeyDown turns typed letters and digits into filter-row input and keeps navigation inside the
 * filter row, and PerformAction raises cancellable copy and paste events first. Optional behaviour
 * is switched on afterwards by the public Set methods, which add handlers or overrides on top of
 * those defaults. Row error colouring is shared between SetRowsBackColor and the edit-mode
 * handler, and the header height stored by HeadersHeigth is only applied in OnLayout.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using CALLAREL.Constants;
using CALLAREL.Images.Properties;
using CALLAREL.Library.Translation;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Grid control whose defaults are all set in code, so a plain instance already has the
    /// styling, translation and keyboard handling; callers then opt into extra modes such as
    /// unbound editing, arrow-key editing or detail-pane headers.
    /// </summary>
    public class CALLARELDataGrid_Infragistics : UltraGrid
    {
        /// <summary>
        /// Translation scope used both for caption lookups in TranslateColumns and for the
        /// TranslationWriter dialog opened on a header double-click.
        /// </summary>
        private const string _COLUMNS = "Columns";      
        /// <summary>
        /// Header and cell height applied by OnLayout; zero, the default, means OnLayout leaves the
        /// band layout alone.
        /// </summary>
        private int iHeadersHeigth;
        /// <summary>
        /// Back colour of the template add-row as it was right after InitializeAppearances, kept so
        /// SetRowsBackColor can restore it once an error colour is cleared.
        /// </summary>
        private Color colDefaultTemplateRowBackColor;
        /// <summary>
        /// Static, so one flag is shared by every grid in the process: any grid's sort sets it to
        /// true and any new grid's constructor resets it to false.
        /// </summary>
        public static bool DatagridSorted;

        #region Constructor
        /// <summary>
        /// Runs InitializeAppearances before anything else, because the colour captured for the
        /// template row and the filter settings applied below must be set on the rebuilt layout
        /// rather than on one that ResetDisplayLayout would later wipe.
        /// </summary>
        public CALLARELDataGrid_Infragistics()
        {
            this.InitializeAppearances();

            // Resets the shared sort flag, so creating any grid clears a sort recorded by another
            // grid.
            DatagridSorted = false;   

            // Captured after InitializeAppearances so the stored colour reflects the final house
            // style and not the control's built-in default.
            colDefaultTemplateRowBackColor = this.Rows.TemplateAddRow.Appearance.BackColor;

            this.InitializeLayout += new InitializeLayoutEventHandler(CALLARELDataGrid_Infragistics_InitializeLayout);

            this.DoubleClickHeader += new DoubleClickHeaderEventHandler(CALLARELDataGrid_Infragistics_DoubleClickHeader);

            this.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(CALLARELDataGrid_Infragistics_BeforeRowsDeleted);
            // With AppearancesOnly, rows that fail the filter stay in the grid and are only drawn
            // differently, which is why the filter-change handler has to scroll the first matching
            // row into view.
            this.DisplayLayout.Override.RowFilterAction = RowFilterAction.AppearancesOnly;
            this.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(CALLARELDataGrid_Infragistics_AfterRowFilterChanged);
            this.KeyDown += new KeyEventHandler(CALLARELDataGrid_Infragistics_KeyDown);
            // Enter is remapped only when the grid has no mapping for it in the zero state, so an
            // Enter mapping that already exists is not overridden.
            if (!this.KeyActionMappings.IsKeyMapped(Keys.Enter, 0))
            {
                // All state and modifier masks are zero, so this mapping places no state or
                // modifier requirement on Enter; it moves to the next cell the way Tab does.
                GridKeyActionMapping mmapping1 = new GridKeyActionMapping(
                                                    Keys.Enter,
                                                    UltraGridAction.NextCellByTab,
                                                    0,
                                                    0,
                                                    0,
                                                    0);
                KeyActionMappings.Add(mmapping1);
            }

            this.AfterEnterEditMode += new EventHandler(CALLARELDataGrid_Infragistics_AfterEnterEditMode);
            this.AfterSortChange += new BandEventHandler(CALLARELDataGrid_Infragistics_AfterSortChange);
        }
        #endregion

        #region leggo se dopo il sort la mia datagrid è cambiata
        /// <summary>
        /// Only ever sets the shared flag to true; it returns to false only when another grid is
        /// constructed.
        /// </summary>
        private void CALLARELDataGrid_Infragistics_AfterSortChange(object sender, BandEventArgs e)
        {
            DatagridSorted = true;
        }
        #endregion

        #region RePaint
        /// <summary>
        /// Calls OnPaint directly with a fresh Graphics for the control and its bounds, so the
        /// Layouter colour overrides in OnPaint are reapplied without waiting for Windows to send a
        /// paint message.
        /// </summary>
        public void RePaint()
        {
            this.OnPaint(new System.Windows.Forms.PaintEventArgs(this.CreateGraphics(), this.Bounds));
        }
        #endregion

        #region OnPaint
        /// <summary>
        /// In the Layouter application the header and row-selector colours are forced back to the
        /// form background colour on every paint, so colours set elsewhere for those parts do not
        /// survive the next repaint in that mode.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (Globals.ApplicationType == General.ApplicationType.Layouter)
            {
                this.DisplayLayout.Override.HeaderAppearance.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);
                this.DisplayLayout.Override.RowSelectorHeaderAppearance.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);
                this.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);
                // A white grid background is left as it is; SetUnboundBehaviour sets white, and
                // this check keeps that choice while other background colours are replaced.
                if (this.DisplayLayout.Appearance.BackColor != Color.White)
                {
                    this.DisplayLayout.Appearance.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);
                }
            }

            base.OnPaint(pe);
        }
        #endregion

        #region InitializeAppearances
        /// <summary>
        /// Rebuilds every layout setting from scratch, starting with ResetDisplayLayout, so calling
        /// it again discards earlier customisations such as those made by SetUnboundBehaviour or
        /// SetCheckColumnsWithImage's styles on the layout. Several properties are assigned twice
        /// and the later value wins: AllowDelete ends as False, HeaderStyle as XPThemed, the header
        /// and row-selector colours as the form background colour, and the template add-row colour
        /// as white.
        /// </summary>
        public void InitializeAppearances()
        {
            // Must come first; the appearances created below replace whatever the previous layout
            // held.
            this.ResetDisplayLayout();

            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            // An empty-keyed band with index -1, added to BandsSerializer below so the layout
            // starts with one band that carries this header appearance.
            UltraGridBand band1 = new UltraGridBand("", -1);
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
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // Layout is suspended while the many properties change and resumed once they are all
            // set, inside the BeginInit/EndInit pair.
            this.SuspendLayout();

            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.DisplayLayout.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            band1.Header.Appearance = appearance3;
            this.DisplayLayout.BandsSerializer.Add(band1);
            this.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.DisplayLayout.MaxColScrollRegions = 1;
            this.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            // Deletion is switched off again further down, so the final grid allows adding but not
            // deleting rows.
            this.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.DisplayLayout.Override.CellAppearance = appearance10;
            // Clicking a cell puts it straight into edit mode with its text selected, so typing
            // replaces the current value.
            this.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.DisplayLayout.Override.CellPadding = 0;
            this.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            // Matches MinRowHeight and the 16 pixels SetHeadersForDetailPane uses for headers,
            // giving rows and headers the same height.
            this.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            this.DisplayLayout.Override.FilterClearButtonAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            this.DisplayLayout.Override.FilterRowSelectorAppearance = appearance12;
            // FilterRow mode gives the grid the filter row that the KeyDown handler activates and
            // types into.
            this.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            this.DisplayLayout.Override.FixedHeaderAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.TextHAlignAsString = "Left";
            this.DisplayLayout.Override.HeaderAppearance = appearance15;
            // A header click sorts by that column alone; each sort triggers AfterSortChange and
            // sets the shared sort flag.
            this.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.DisplayLayout.Override.MinRowHeight = 16;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.DisplayLayout.Override.RowAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            this.DisplayLayout.Override.RowSelectorAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            this.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance18;
            this.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ExtendFirstColumn;
            this.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            // Single row selection makes SelectAllRows return without selecting anything until
            // SetUnboundBehaviour switches it to Extended.
            this.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;


            // The Layouter colour chosen here is later overwritten with white, so this branch has
            // no effect on the final template row colour.
            if (Globals.ApplicationType == General.ApplicationType.Layouter)
            {
                appearance19.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);
            }
            else
            {
                appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            }
            this.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;

            // Any failure while reading the language or translating is swallowed, leaving the
            // grid's own add-row prompt in place.
            try
            {
                // The mandate's language is preferred; without a loaded mandate the configured
                // last-used language is the fallback, the same order TranslateColumns uses.
                string language;
                //se il mandante non è caricato allora prendo il valore di default dell'ultima data di login        
                if (Globals.Mandate == null)
                    language = Globals.Config.LastUsedLanguage;
                else
                    language = Globals.Mandate.Language;

                // The lookup key is this grid's full type name plus AddRowTemplate, so a subclass
                // looks up its own prompt under its own type name.
                this.DisplayLayout.Override.TemplateAddRowPrompt = Globals.Translator.TranslateMessage(this.GetType().ToString(), "AddRowTemplate", language);     
            }
            catch
            {}

            this.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            this.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            // These replace the Control colour set above with the form background colour, which
            // OnPaint also re-enforces in Layouter mode.
            this.DisplayLayout.Override.HeaderAppearance.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);
            this.DisplayLayout.Override.RowSelectorHeaderAppearance.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);
            this.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);
            this.DisplayLayout.ScrollBarLook.Appearance.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);

            this.ResumeLayout();
            
            this.DisplayLayout.ColumnChooserEnabled = DefaultableBoolean.False;

            this.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.DropDownList;

            this.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.WithOperand;

            this.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;

            // Allows up to five nested bands, although SingleBand view and the band-0-only methods
            // in this class act on the top band.
            this.DisplayLayout.MaxBandDepth = 5;

            this.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;

            this.DisplayLayout.Override.HeaderStyle = HeaderStyle.XPThemed;
           
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

            // Cell, header and row-connector tooltips are all hidden, so truncated text shows only
            // its ellipsis.
            this.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            this.DisplayLayout.Override.TipStyleHeader = TipStyle.Hide;
            this.DisplayLayout.Override.TipStyleRowConnector = TipStyle.Hide;

            this.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = Color.White;

            Remove_Pencil remove_Pencil = new Remove_Pencil();
            // The draw filter can change how grid elements are drawn; it is attached on every
            // layout rebuild.
            this.DrawFilter = remove_Pencil;

            // Turning off OS themes makes the grid draw with the appearances set here instead of
            // the operating system's theme.
            this.UseOsThemes = DefaultableBoolean.False;
        }                      
        #endregion

        #region CopyAndPaste
        /// <summary>
        /// Raised before a copy runs; a handler that sets Cancel stops the copy.
        /// </summary>
        public event CancelEventHandler BeforePerformCopy;
        /// <summary>
        /// Raised before a paste runs; a handler that sets Cancel stops the paste.
        /// </summary>
        public event CancelEventHandler BeforePerformPaste;
        public delegate void BeforePerformCopyEventHandler(
           object sender,
           System.ComponentModel.CancelEventHandler e
           );
        public delegate void BeforePerformPasteEventHandler(
           object sender,
           System.ComponentModel.CancelEventHandler e
           );
        #endregion

        #region PerformAction
        /// <summary>
        /// Intercepts only Copy and Paste: each raises its event with Cancel false, and if a
        /// handler sets Cancel the method returns true without calling the base, so the grid treats
        /// the action as done. Exceptions thrown by handlers are swallowed and the action then
        /// proceeds. All other actions go straight to the base class.
        /// </summary>
        public override bool PerformAction(UltraGridAction actionCode, bool shift, bool control)
        {
            if (actionCode == UltraGridAction.Copy)
            {
                try
                {
                    CancelEventArgs e = new CancelEventArgs(false);
                    if (BeforePerformCopy != null)
                    {
                        BeforePerformCopy(this, e);
                    }
                    if (e.Cancel)
                        return true;
                }
                catch
                {
                }
            }
            if (actionCode == UltraGridAction.Paste)
            {
                try
                {
                    CancelEventArgs e = new CancelEventArgs(false);
                    if (BeforePerformPaste != null)
                    {
                        BeforePerformPaste(this, e);
                    }
                    if (e.Cancel)
                        return true;
                }
                catch
                {
                }
            }
            // Reached for every action that was not cancelled, including Copy and Paste whose
            // handlers threw.
            return base.PerformAction(actionCode, shift, control);
        }
        #endregion
      
        #region AfterEnterEditMode
        /// <summary>
        /// Clears the error colour as soon as the user starts editing a cell; it only resets the
        /// colour when the rows show exactly the error colour that SetRowsBackColor applies.
        /// </summary>
        private void CALLARELDataGrid_Infragistics_AfterEnterEditMode(object sender, EventArgs e)
        {
            if (this.DisplayLayout.Override.RowAppearance.BackColor == General.TextBoxErrorColor)
            {
                this.DisplayLayout.Override.RowAppearance.BackColor = General.TextBoxNormalColor;
            }
        }
        #endregion

        #region AfterRowFilterChanged
        /// <summary>
        /// Because filtered-out rows stay visible, this scrolls so the first matching, non group-by
        /// row is at the top; with no matches the scroll position is left unchanged.
        /// </summary>
        void CALLARELDataGrid_Infragistics_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            try
            {
                UltraGridRow[] temp = this.Rows.GetFilteredInNonGroupByRows();
                if (temp.Length > 0)
                    this.ActiveRowScrollRegion.FirstRow = temp[0];
            }
            catch
            {
            }
        }
        #endregion

        #region Before Row Delete
        void CALLARELDataGrid_Infragistics_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Suppresses the grid's delete confirmation so rows deleted in code go without a
            // prompt, though user deletion is disabled by InitializeAppearances.
            e.DisplayPromptMsg = false;
        }
        #endregion

        #region AfterSelectChange
        /// <summary>
        /// Hooked only by SetUnboundBehaviour. When several cells are selected and no row yet is,
        /// it selects each of their rows; selecting those rows raises this event again, and that
        /// call returns at the first check because rows are now selected.
        /// </summary>
        void CALLARELDataGrid_Infragistics_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            if (this.Selected.Rows.Count > 0)
                return;

            if (this.Selected.Cells.Count > 1)
            {
                foreach (UltraGridCell c in this.Selected.Cells)
                {
                    c.Row.Selected = true;

                }
            }
        }
        #endregion

        #region DoubleClickHeader
        /// <summary>
        /// Opens the translation editor only when the translator is in debug mode, for the columns
        /// of band 0 under the Columns scope.
        /// </summary>
        private void CALLARELDataGrid_Infragistics_DoubleClickHeader(object sender, Infragistics.Win.UltraWinGrid.DoubleClickHeaderEventArgs e)
        {
            if (Globals.Translator.Debug == true)
            {
                //passo i parametri per la selezione dello scope e del component inizializzati
                TranslationWriter trW = new TranslationWriter(_COLUMNS, this.DisplayLayout.Bands[0].Columns);
                trW.ShowDialog();
            }
        }
        #endregion

        #region InitializeLayout
        /// <summary>
        /// Runs whenever the grid's layout is initialised, for example after binding, so captions
        /// are translated for the newly created columns.
        /// </summary>
        private void CALLARELDataGrid_Infragistics_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            TranslateColumns();

        }
        #endregion

        #region TranslateColumns
        /// <summary>
        /// For each band-0 column the lookup key is the column key, or the trimmed header Tag when
        /// the Tag is a string; for example Key Qty with Tag " ItemQty " is looked up as ItemQty.
        /// An empty result means no translation: the caption stays, and in translator debug mode
        /// the header turns red to flag it. Any exception ends the loop and leaves later columns
        /// untranslated.
        /// </summary>
        public void TranslateColumns()
        {                   
            try
            {
                foreach (UltraGridColumn col in this.DisplayLayout.Bands[0].Columns)
                {
                    string tmpCaption;
                    string key = col.Key;

                    if (col.Header.Tag != null && col.Header.Tag.GetType().Equals(typeof(string)))
                        key = col.Header.Tag.ToString().Trim();

                    // The test is on the column key, not the lookup key, so a column with an empty
                    // key is skipped even if its Tag holds a key.
                    if (col.Key != string.Empty)
                    {
                        //se il mandante non è caricato allora prendo il valore di default dell'ultima data di login        
                        if (Globals.Mandate != null)
                            tmpCaption = Globals.Translator.searchTranslation(_COLUMNS, key, Globals.Mandate.Language);
                        else
                            tmpCaption = Globals.Translator.searchTranslation(_COLUMNS, key, Globals.Config.LastUsedLanguage);
           
                        if (tmpCaption != string.Empty)//se trovata la traduzione
                        {
                            col.Header.Caption = tmpCaption;
                            // Resets the colour as well, so a header turned red in debug mode goes
                            // back to normal once a translation is found.
                            col.Header.Appearance.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            if (Globals.Translator.Debug == true)
                            {
                                col.Header.Appearance.ForeColor = Color.Red;
                            }

                        }
                    } 
                }
            }          
            catch (Exception)
            {               
            }
        }
        #endregion

        #region CaricoProperty
        public UltraGridColumn FirstVisibleColumn
        {
            get
            {
                // The first visible band-0 column in the active column scroll region; the KeyDown
                // handler uses its index when it moves focus into the filter row.
                return this.DisplayLayout.Bands[0].GetFirstVisibleCol(ActiveColScrollRegion, false);
            }
        }

        public bool DataridSortedState
        {
            get
            {
                // Returns the shared static flag, so it reflects the last sort in any grid since
                // the most recent grid was constructed.
                return DatagridSorted;
            }
        }

        #endregion

        #region Keyboard
        /// <summary>
        /// Does nothing unless row filtering is allowed, so SetUnboundBehaviour switches this
        /// handler off. When no cell is being edited, a typed letter or digit is sent into the
        /// filter row, and + moves focus to the next control. Then, whenever the active cell is in
        /// the filter row, Enter, Down, Left and Right are redirected so that navigation does not
        /// leave edit mode or clear the filter.
        /// </summary>
        private void CALLARELDataGrid_Infragistics_KeyDown(object sender, KeyEventArgs e)
        {
            #region Gestione del filtering selettivo (controlla se su una cella filterable viene premuta una lettera;
            //                                        in tal caso iserisce il filtro e sposta il focus)
            if (this.DisplayLayout.Override.AllowRowFiltering == DefaultableBoolean.True)
            {
                #region gestione selezione del filtro attraverso la pressione di un tasto corrispondente ad una lettera

                if ((this.ActiveCell == null) || (this.ActiveCell.IsInEditMode == false))
                {
                    // The key code is turned into a character from its numeric value: letter keys
                    // A to Z and digit keys 0 to 9 already match their characters, and the text is
                    // lowered unless Shift is held, so pressing A gives a.
                    string tmp = Convert.ToChar(e.KeyCode).ToString();
                    if (e.Shift == false)
                        tmp = tmp.ToLower();

                    try
                    {
                        // Numpad keys need remapping because their codes fall on letters; NumPad5
                        // is 101, which would otherwise become e, and here becomes 5.
                        if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                        {
                            tmp = ((int)e.KeyCode - (int)Keys.NumPad0).ToString();
                        }

                        // The numpad operator codes also map to letters, so they are replaced with
                        // their symbols; those symbols fail the letter-or-digit test below and
                        // never reach the filter.
                        switch (e.KeyCode)
                        {
                            case Keys.Subtract:
                                tmp = "-";
                                break;
                            case Keys.Divide:
                                tmp = "/";
                                break;
                            case Keys.Multiply:
                                tmp = "*";
                                break;
                        }
                    }
                    catch
                    {
                        tmp = string.Empty;
                    }

                    #region navigazione tra una griglia e l'altra premendo il tasto +
                    //navigazione tra una griglia e l'altra premendo il tasto +
                    if (e.KeyCode == Keys.Add)
                    {
                        // Climbs from the parent until it reaches a UserControl or Form subclass,
                        // or the top of the chain, and moves focus forward from this grid within
                        // that container; any exception, for example when the grid has no parent,
                        // is ignored.
                        try
                        {
                            Control cparent = this.Parent;
                            while (cparent.Parent != null)
                            {
                                if (cparent.GetType().IsSubclassOf(typeof(System.Windows.Forms.UserControl))
                                    || cparent.GetType().IsSubclassOf(typeof(System.Windows.Forms.Form)))
                                    break;
                                cparent = cparent.Parent;
                            }

                            if (cparent != null)
                            {
                                cparent.SelectNextControl(this, true, true, true, true);
                                // Suppressing the key keeps the + character from being typed into
                                // the control that now has focus.
                                e.SuppressKeyPress = true;
                            }
                        }
                        catch
                        {

                        }
                    }
                    #endregion

                    #region ricerca dei dati nel filtering premento il tasto corrispondete
                    else if ((tmp.Length > 0) && (Char.IsLetterOrDigit(tmp[0])) && (e.Control == false) && (e.Alt == false)
                             && !(e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24))
                    {
                        // The filter column is the active column when a filter cell is already
                        // active, otherwise the first visible column after the filter row is
                        // activated.
                        int filterindex;
                        if ((this.ActiveCell == null) ||(this.ActiveCell.IsFilterRowCell == false))
                        {
                            this.Rows.FilterRow.Activate();

                            filterindex = this.FirstVisibleColumn.Index;
                        }
                        else
                            filterindex = ActiveCell.Column.Index;

                        // The filter cell is made editable before it is activated and filled, so
                        // the typed character is accepted even if the column would otherwise
                        // forbid edits.
                        this.Rows.FilterRow.Cells[filterindex].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        this.Rows.FilterRow.Cells[filterindex].Activate();
                        this.Rows.FilterRow.Cells[filterindex].Value = tmp;

                        this.PerformAction(UltraGridAction.EnterEditMode);

                        // Placing the caret after the inserted character lets the next keystrokes
                        // extend the filter text instead of replacing it.
                        if (this.ActiveCell.IsInEditMode == true)
                            this.ActiveCell.SelStart = 1;

                        // The character has already been written into the filter cell, so the key
                        // press is suppressed to stop it being typed a second time.
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                    }
                    #endregion
                }
                #endregion

                #region gestione navigazione preservando il filtering

                // Runs after the typing branch, so it also sees a filter cell that was activated
                // by the same keystroke; the letter and digit keys match none of the cases below.
                if (this.ActiveCell != null)
                {
                    if (this.ActiveCell.Row.IsFilterRow == true)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.Enter:
                                {
                                    try
                                    {
                                        // Enter jumps to the first row that passes the filter;
                                        // when none pass, indexing the empty result throws and the
                                        // handler returns with the key left to the grid.
                                        this.Rows.GetFilteredInNonGroupByRows()[0].Activate();
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        return;
                                    }

                                    // The jumped-to row is made the only selected row, unless row
                                    // selection is disabled.
                                    if (this.DisplayLayout.Override.SelectTypeRow != SelectType.None)
                                    {
                                        this.ClearSelection();
                                        this.ActiveRow.Selected = true;
                                    }

                                    e.SuppressKeyPress = true;
                                    break;
                                }
                            // Down moves from the filter row to the row below it, with the key
                            // suppressed so the grid does not move a second time.
                            case Keys.Down:
                                {
                                    this.PerformAction(UltraGridAction.NextRow);
                                    e.SuppressKeyPress = true;
                                    break;
                                }
                            // Left and Right move between filter cells and re-enter edit mode, so
                            // the user can keep typing filters across columns without clicking.
                            case Keys.Left:
                                {
                                    this.PerformAction(UltraGridAction.PrevCellByTab);
                                    this.PerformAction(UltraGridAction.EnterEditMode);
                                    e.SuppressKeyPress = true;
                                    break;
                                }
                            case Keys.Right:
                                {
                                    this.PerformAction(UltraGridAction.NextCell);
                                    this.PerformAction(UltraGridAction.EnterEditMode);
                                    e.SuppressKeyPress = true;
                                    break;
                                }
                        }
                    }
                }
                #endregion
            }
            #endregion
        }
        #endregion

        #region SetUnboundBehaviour
        /// <summary>
        /// Switches the grid to free editing: filtering off, which also disables the KeyDown filter
        /// handling, extended selection of cells and rows, single-click editing, and Tab leaving
        /// the grid. It adds an AfterSelectChange handler each time it is called, and
        /// InitializeAppearances undoes the layout changes but not that handler.
        /// </summary>
        public void SetUnboundBehaviour()
        {
            this.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            this.DisplayLayout.Override.ActiveRowAppearance = null;
            this.DisplayLayout.Override.ActiveCellAppearance = null;
            this.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = Color.White;

            this.DisplayLayout.Override.SelectedRowAppearance.BackColor = SystemColors.Highlight;
            this.DisplayLayout.Override.SelectedRowAppearance.ForeColor = SystemColors.HighlightText;
            this.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;
            this.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.CALLARELDataGrid_Infragistics_AfterSelectChange);
            this.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            // White is the one background OnPaint leaves alone in Layouter mode.
            this.DisplayLayout.Appearance.BackColor = Color.White;
        }
        #endregion

        #region SelectAllRows
        /// <summary>
        /// Only row selection modes that allow many rows go ahead; None, Single and
        /// ExtendedAutoDrag return without selecting. Any exception from the cast or from adding
        /// the rows is ignored.
        /// </summary>
        public void SelectAllRows()
        {
            if (this.DisplayLayout.Override.SelectTypeRow == SelectType.None
             || this.DisplayLayout.Override.SelectTypeRow == SelectType.Single
             || this.DisplayLayout.Override.SelectTypeRow == SelectType.ExtendedAutoDrag)
            {
                return;
            }
            try
            {
                this.Selected.Rows.AddRange((UltraGridRow[])this.Rows.All);
            }
            catch
            { }
        }
        #endregion

        #region ClearSelection
        /// <summary>
        /// Clears selected cells, columns and rows together, so the Enter handling in KeyDown can
        /// leave exactly one selected row.
        /// </summary>
        public void ClearSelection()
        {
            this.Selected.Cells.Clear();
            this.Selected.Columns.Clear();
            this.Selected.Rows.Clear();
        }
        #endregion

        #region DisableAllDataPickers
        /// <summary>
        /// Each DateTime column of band 0 keeps its date editor without the drop-down calendar;
        /// each column has its own try, so one failure does not stop the rest.
        /// </summary>
        public void DisableAllDatePickers()
        {          
            foreach (UltraGridColumn col in this.DisplayLayout.Bands[0].Columns)
            {
                try
                {
                    if (col.DataType == typeof(DateTime))
                        col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
                }
                catch (Exception)
                { }
            }
        }
        #endregion

        #region MetodiPer CheckColumn
        /// <summary>
        /// One check editor is shared by every plain checkbox column of band 0, showing the check
        /// image when checked. Each converted column gets the CheckBox3D style, so a second call
        /// finds no plain CheckBox columns left and changes nothing.
        /// </summary>
        public void SetCheckColumnsWithImage()
        {
            UltraCheckEditor chkEditor = new UltraCheckEditor();
            chkEditor.Style = EditCheckStyle.CheckBox;
            chkEditor.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkEditor.Appearance.ImageHAlign = HAlign.Center;
            chkEditor.CheckedAppearance.Image = Resources.Check_datagrids;

            foreach (UltraGridColumn col in this.DisplayLayout.Bands[0].Columns)
            {
                if (col.Style == Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox)
                {
                    col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox3D;
                    col.EditorControl = chkEditor;
                }
            }
        }
        #endregion
        
        #region SetRowBackColor
        /// <summary>
        /// Sets the back colour of all rows. The template add-row follows only when the colour is
        /// the error colour; any other colour restores the template row to the colour captured in
        /// the constructor. For example, the error colour paints both, and the normal colour
        /// afterwards brings the template row back to its default.
        /// </summary>
        public void SetRowsBackColor(Color pColor)
        {
            this.DisplayLayout.Override.RowAppearance.BackColor = pColor;
            if ((this.Rows.TemplateAddRow != null)&&(this.Rows.TemplateAddRow.Appearance != null))
            {
                if (pColor != General.TextBoxErrorColor)
                    this.Rows.TemplateAddRow.Appearance.BackColor = colDefaultTemplateRowBackColor;
                else
                    this.Rows.TemplateAddRow.Appearance.BackColor = pColor;
            }
        }
        #endregion
      
        #region SetkeyboardArrows
        /// <summary>
        /// Forza la grid a reagire nel modo premendo i tasti direzionali
        /// </summary>
        public void SetKeyboardArrows()
        {
            this.KeyDown += new KeyEventHandler(Arrows_KeyDown);
        }
        /// <summary>
        /// Up and Down move to the cell in the same column of the neighbouring row and open it for
        /// editing; + moves to the next cell like Tab. Each handled key is marked handled and
        /// suppressed.
        /// </summary>
        private void Arrows_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    this.PerformAction(UltraGridAction.AboveCell);
                    this.PerformAction(UltraGridAction.EnterEditMode);
                    break;
                case Keys.Down:
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    this.PerformAction(UltraGridAction.BelowCell);
                    this.PerformAction(UltraGridAction.EnterEditMode);
                    break;
                case Keys.Add:
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    this.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab);
                    break;
            }
        }
        #endregion

        #region SetHeadersForDetailPane
        /// <summary>
        /// Consente di impostare l'altezza delle intestazioni delle colonne per poter utilizzare correttamente la detail pane,
        /// di default viene impostata l'altezza virtuale di 16 pixel
        /// </summary>
        public void SetHeadersForDetailPane()
        {
            // Sixteen pixels matches the default and minimum row height set in
            // InitializeAppearances.
            this.HeadersHeigth = 16;
        }

        /// <summary>
        /// Storing a positive value only records it; it takes effect on the next layout pass in
        /// OnLayout. Zero or a negative value is stored as 0 and immediately turns off the column
        /// layout and label sizing of band 0.
        /// </summary>
        public int HeadersHeigth
        {
            get
            {
                return iHeadersHeigth;
            }
            set
            {
                if (value > 0)
                {
                    iHeadersHeigth = value;
                }
                else
                {
                    iHeadersHeigth = 0;

                    this.DisplayLayout.Bands[0].RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.None;
                    this.DisplayLayout.Bands[0].Override.AllowRowLayoutLabelSizing = RowLayoutSizing.Default;
                }
            }
        }

        /// <summary>
        /// After the base layout, and only while the display layout is not disposed, a positive
        /// header height switches band 0 to column layout with resizable labels and gives every
        /// column a label and cell height equal to that value. A width of 0 is passed with each
        /// height. This repeats on every layout pass, so columns added later also get the height.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {          
            base.OnLayout(levent);

            // Layout can still run once the display layout has been disposed, for example while
            // the control is being torn down, and touching its bands then would fail.
            if (this.DisplayLayout.Disposed)
                return;

            if (iHeadersHeigth > 0)
            {
                this.DisplayLayout.Bands[0].RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
                this.DisplayLayout.Bands[0].Override.AllowRowLayoutLabelSizing = RowLayoutSizing.Both;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in this.DisplayLayout.Bands[0].Columns)
                {
                    column.RowLayoutColumnInfo.MinimumLabelSize = new Size(1, 1);
                    column.RowLayoutColumnInfo.PreferredLabelSize = new Size(0, iHeadersHeigth);
                    column.RowLayoutColumnInfo.PreferredCellSize = new Size(0, iHeadersHeigth);
                    column.RowLayoutColumnInfo.ActualCellSize = new Size(0, iHeadersHeigth);
                    column.RowLayoutColumnInfo.ActualLabelSize = new Size(0, iHeadersHeigth);
                }
            }
        }
        #endregion
    }
}
