// Stands in for the Infragistics WinForms controls: the grid's layout (bands, columns, headers,
// override settings) and its binding to a data source, shared by UltraGrid, UltraCombo and
// UltraDropDown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinScrollBar
{
    public class ScrollBarLook
    {
        private Appearance appearance;
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>What a layout tells the control that shows it.</summary>
    internal interface IGridOwner
    {
        BindingContext BindingContext { get; }
        /// <summary>Colours or settings that only change the looks.</summary>
        void OnLayoutChanged();
        /// <summary>Columns were added, removed, shown, hidden, moved or restyled.</summary>
        void OnColumnsChanged();
        /// <summary>The list of rows was rebuilt (data, sort or filter changed).</summary>
        void OnRowsChanged();
        /// <summary>The values of one row changed.</summary>
        void OnRowChanged(UltraGridRow row);
        /// <summary>The data source's current position moved.</summary>
        void OnPositionChanged();
    }

    /// <summary>A lazily made appearance whose changes reach the layout's owner.</summary>
    internal sealed class AppearanceSlot
    {
        private readonly Action changed;
        private Appearance value;

        internal AppearanceSlot(Action pChanged) { changed = pChanged; }

        internal bool HasValue { get { return value != null; } }

        internal Appearance Get()
        {
            if (value == null)
                Set(new Appearance());
            return value;
        }

        internal void Set(Appearance pValue)
        {
            if (value != null)
                value.Changed -= OnChanged;
            value = pValue;
            if (value != null)
                value.Changed += OnChanged;
            OnChanged(null, EventArgs.Empty);
        }

        private void OnChanged(object sender, EventArgs e)
        {
            if (changed != null)
                changed();
        }
    }

    public class GroupByBox
    {
        private Appearance appearance, bandLabelAppearance, promptAppearance;
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public Appearance BandLabelAppearance { get { return bandLabelAppearance ?? (bandLabelAppearance = new Appearance()); } set { bandLabelAppearance = value; } }
        public Appearance PromptAppearance { get { return promptAppearance ?? (promptAppearance = new Appearance()); } set { promptAppearance = value; } }
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    /// <summary>Settings of a layout or band; band settings win over layout settings.</summary>
    public class UltraGridOverride
    {
        private readonly Action changed;
        private readonly Dictionary<string, AppearanceSlot> slots = new Dictionary<string, AppearanceSlot>();
        private AllowAddNew allowAddNew;
        private DefaultableBoolean allowDelete, allowUpdate, allowRowFiltering, rowSelectors;
        private CellClickAction cellClickAction;
        private SelectType selectTypeRow, selectTypeCell, selectTypeCol;
        private HeaderClickAction headerClickAction;
        private RowFilterAction rowFilterAction;
        private FilterUIType filterUIType;
        private string templateAddRowPrompt;

        internal UltraGridOverride(Action pChanged) { changed = pChanged; }

        private void Changed()
        {
            if (changed != null)
                changed();
        }

        private Appearance GetApp(string name)
        {
            AppearanceSlot slot;
            if (!slots.TryGetValue(name, out slot))
                slots[name] = slot = new AppearanceSlot(changed);
            return slot.Get();
        }

        private void SetApp(string name, Appearance value)
        {
            AppearanceSlot slot;
            if (!slots.TryGetValue(name, out slot))
                slots[name] = slot = new AppearanceSlot(changed);
            slot.Set(value);
        }

        /// <summary>The appearance of that name when one was set or read, else null.</summary>
        internal Appearance Peek(string name)
        {
            AppearanceSlot slot;
            return slots.TryGetValue(name, out slot) && slot.HasValue ? slot.Get() : null;
        }

        public Appearance ActiveCellAppearance { get { return GetApp("ActiveCell"); } set { SetApp("ActiveCell", value); } }
        public Appearance ActiveRowAppearance { get { return GetApp("ActiveRow"); } set { SetApp("ActiveRow", value); } }
        public Appearance CardAreaAppearance { get { return GetApp("CardArea"); } set { SetApp("CardArea", value); } }
        public Appearance CellAppearance { get { return GetApp("Cell"); } set { SetApp("Cell", value); } }
        public Appearance FilterClearButtonAppearance { get { return GetApp("FilterClearButton"); } set { SetApp("FilterClearButton", value); } }
        public Appearance FilterRowSelectorAppearance { get { return GetApp("FilterRowSelector"); } set { SetApp("FilterRowSelector", value); } }
        public Appearance FixedHeaderAppearance { get { return GetApp("FixedHeader"); } set { SetApp("FixedHeader", value); } }
        public Appearance GroupByRowAppearance { get { return GetApp("GroupByRow"); } set { SetApp("GroupByRow", value); } }
        public Appearance HeaderAppearance { get { return GetApp("Header"); } set { SetApp("Header", value); } }
        public Appearance RowAppearance { get { return GetApp("Row"); } set { SetApp("Row", value); } }
        public Appearance RowSelectorAppearance { get { return GetApp("RowSelector"); } set { SetApp("RowSelector", value); } }
        public Appearance RowSelectorHeaderAppearance { get { return GetApp("RowSelectorHeader"); } set { SetApp("RowSelectorHeader", value); } }
        public Appearance SelectedRowAppearance { get { return GetApp("SelectedRow"); } set { SetApp("SelectedRow", value); } }
        public Appearance TemplateAddRowAppearance { get { return GetApp("TemplateAddRow"); } set { SetApp("TemplateAddRow", value); } }

        public AllowAddNew AllowAddNew { get { return allowAddNew; } set { allowAddNew = value; Changed(); } }
        public DefaultableBoolean AllowDelete { get { return allowDelete; } set { allowDelete = value; Changed(); } }
        public DefaultableBoolean AllowUpdate { get { return allowUpdate; } set { allowUpdate = value; Changed(); } }
        public DefaultableBoolean AllowRowFiltering { get { return allowRowFiltering; } set { allowRowFiltering = value; Changed(); } }
        public DefaultableBoolean RowSelectors { get { return rowSelectors; } set { rowSelectors = value; Changed(); } }
        public CellClickAction CellClickAction { get { return cellClickAction; } set { cellClickAction = value; Changed(); } }
        public SelectType SelectTypeRow { get { return selectTypeRow; } set { selectTypeRow = value; Changed(); } }
        public SelectType SelectTypeCell { get { return selectTypeCell; } set { selectTypeCell = value; Changed(); } }
        public SelectType SelectTypeCol { get { return selectTypeCol; } set { selectTypeCol = value; Changed(); } }
        public HeaderClickAction HeaderClickAction { get { return headerClickAction; } set { headerClickAction = value; Changed(); } }
        public RowFilterAction RowFilterAction { get { return rowFilterAction; } set { rowFilterAction = value; Changed(); } }
        public FilterUIType FilterUIType { get { return filterUIType; } set { filterUIType = value; Changed(); } }
        public string TemplateAddRowPrompt { get { return templateAddRowPrompt; } set { templateAddRowPrompt = value; Changed(); } }

        /// <summary>
        /// These settings are only stored, and setting one raises no change notice, unlike the
        /// settings above it. In Infragistics they decide column moving and sizing, row summaries,
        /// cell and row borders, cell padding, row heights, column auto-sizing, filter operand
        /// style and operator location, header and row-selector styles, and tooltips.
        /// </summary>
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public RowLayoutSizing AllowRowLayoutLabelSizing { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public int CellPadding { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public int DefaultRowHeight { get; set; }
        public int MinRowHeight { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterOperatorLocation FilterOperatorLocation { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public RowSizing RowSizing { get; set; }
        public TipStyle TipStyleCell { get; set; }
        public TipStyle TipStyleHeader { get; set; }
        public TipStyle TipStyleRowConnector { get; set; }
    }

    /// <summary>
    /// The layout of a grid: its settings, its band and columns, and the rows it takes from the
    /// bound list. Only one band is shown; child lists of the data source are not made bands.
    /// </summary>
    public class UltraGridLayout : IDisposable
    {
        internal readonly IGridOwner Owner;
        private readonly BandsCollection bands = new BandsCollection();
        private readonly BandsCollection bandsSerializer = new BandsCollection();
        private readonly AppearanceSlot appearance;
        private ScrollBarLook scrollBarLook;
        private GroupByBox groupByBox;
        private AutoFitStyle autoFitStyle;
        private TabNavigation tabNavigation;

        private object dataSource;
        private string dataMember = string.Empty;
        private CurrencyManager currencyManager;
        private IBindingList bindingList;
        internal IList List;
        /// <summary>The data source's current record as the owner last heard of it (none while it had no row).</summary>
        private object current;

        internal UltraGridLayout(IGridOwner owner)
        {
            Owner = owner;
            appearance = new AppearanceSlot(NotifyLayout);
            Override = new UltraGridOverride(NotifyLayout);
            UltraGridBand band = new UltraGridBand(string.Empty, -1);
            band.Attach(this, 0);
            bands.Add(band);
        }

        internal void NotifyLayout()
        {
            if (Owner != null)
                Owner.OnLayoutChanged();
        }

        internal void NotifyColumns()
        {
            if (Owner != null)
                Owner.OnColumnsChanged();
        }

        public UltraGridOverride Override { get; private set; }
        public BandsCollection Bands { get { return bands; } }
        /// <summary>Bands a designer describes; their keys and header looks only.</summary>
        public BandsCollection BandsSerializer { get { return bandsSerializer; } }
        public Appearance Appearance { get { return appearance.Get(); } set { appearance.Set(value); } }
        internal bool HasAppearance { get { return appearance.HasValue; } }
        public ScrollBarLook ScrollBarLook { get { return scrollBarLook ?? (scrollBarLook = new ScrollBarLook()); } set { scrollBarLook = value; } }
        public GroupByBox GroupByBox { get { return groupByBox ?? (groupByBox = new GroupByBox()); } }
        public AutoFitStyle AutoFitStyle { get { return autoFitStyle; } set { autoFitStyle = value; NotifyColumns(); } }
        public TabNavigation TabNavigation { get { return tabNavigation; } set { tabNavigation = value; NotifyLayout(); } }
        public RowsCollection Rows { get { return bands[0].Rows; } }
        public bool Disposed { get; private set; }

        /// <summary>
        /// Stored only, with no change notice. In Infragistics these decide the grid's border
        /// style, caption, column chooser, the depth of child bands, the number of column and row
        /// scroll regions, scrolling behaviour and the view style.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        public int MaxBandDepth { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public ViewStyle ViewStyle { get; set; }

        public void Dispose()
        {
            Unhook();
            Disposed = true;
        }

        #region binding
        internal object DataSource { get { return dataSource; } }
        internal string DataMember { get { return dataMember; } }
        internal CurrencyManager CurrencyManager { get { return currencyManager; } }

        /// <summary>Binds to a list: makes the columns from its item properties and a row per item.</summary>
        internal void Bind(object pDataSource, string pDataMember)
        {
            Unhook();
            dataSource = pDataSource;
            dataMember = pDataMember ?? string.Empty;
            PropertyDescriptorCollection props = null;
            List = null;
            if (dataSource != null)
            {
                BindingContext context = Owner == null ? null : Owner.BindingContext;
                try
                {
                    if (context != null)
                        currencyManager = context[dataSource, dataMember] as CurrencyManager;
                }
                catch (ArgumentException)
                {
                    currencyManager = null;
                }
                if (currencyManager == null && dataSource is BindingSource && dataMember.Length == 0)
                    currencyManager = ((BindingSource)dataSource).CurrencyManager;
                if (currencyManager != null)
                {
                    List = currencyManager.List;
                    props = currencyManager.GetItemProperties();
                    currencyManager.ListChanged += List_ListChanged;
                    currencyManager.PositionChanged += CurrencyManager_PositionChanged;
                    currencyManager.CurrentChanged += CurrencyManager_PositionChanged;
                }
                else
                {
                    List = DataLists.GetList(dataSource, dataMember);
                    props = DataLists.GetItemProperties(List);
                    bindingList = List as IBindingList;
                    if (bindingList != null)
                        bindingList.ListChanged += List_ListChanged;
                }
            }
            bands[0].SetKey(List is System.Data.DataView && ((System.Data.DataView)List).Table != null ? ((System.Data.DataView)List).Table.TableName : dataMember);
            bands[0].Columns.SetBoundColumns(props);
            bands[0].Rows.Rebuild();
            if (currencyManager != null)
                Moved();
            NotifyColumns();
            if (Owner != null)
                Owner.OnRowsChanged();
        }

        /// <summary>Takes the form's currency manager once the control has a binding context.</summary>
        internal void Rebind()
        {
            if (dataSource != null && currencyManager == null && Owner != null && Owner.BindingContext != null)
                Bind(dataSource, dataMember);
        }

        private void Unhook()
        {
            if (currencyManager != null)
            {
                currencyManager.ListChanged -= List_ListChanged;
                currencyManager.PositionChanged -= CurrencyManager_PositionChanged;
                currencyManager.CurrentChanged -= CurrencyManager_PositionChanged;
            }
            if (bindingList != null)
                bindingList.ListChanged -= List_ListChanged;
            currencyManager = null;
            bindingList = null;
        }

        private void CurrencyManager_PositionChanged(object sender, EventArgs e)
        {
            if (Moved() && Owner != null)
                Owner.OnPositionChanged();
        }

        /// <summary>
        /// Whether the current record changed since last asked: Mono's currency manager raises both events at each reset of
        /// the list, also when the same record stays current. A record without its row yet (the list tells of it after the
        /// position) is asked of again.
        /// </summary>
        private bool Moved()
        {
            object item = currencyManager.Position >= 0 && currencyManager.Position < currencyManager.Count ? currencyManager.Current : null;
            bool moved = item != current;
            current = bands[0].Rows.RowOf(item) != null ? item : null;
            return moved;
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < List.Count)
            {
                UltraGridRow row = bands[0].Rows.RowOf(List[e.NewIndex]);
                if (row != null)
                {
                    bands[0].Rows.ItemChanged(row);
                    if (Owner != null)
                        Owner.OnRowChanged(row);
                    return;
                }
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                bands[0].Columns.SetBoundColumns(currencyManager != null ? currencyManager.GetItemProperties() : DataLists.GetItemProperties(List));
                NotifyColumns();
            }
            bands[0].Rows.Rebuild();
            if (Owner != null)
                Owner.OnRowsChanged();
        }

        /// <summary>Adds a new item to the bound list, as a row being added.</summary>
        internal UltraGridRow AddNew()
        {
            object item;
            if (currencyManager != null)
            {
                currencyManager.AddNew();
                item = currencyManager.Current;
            }
            else if (bindingList != null)
                item = bindingList.AddNew();
            else
                throw new NotSupportedException("The data source does not allow adding rows.");
            UltraGridRow row = bands[0].Rows.RowOf(item);
            if (row == null)
            {
                bands[0].Rows.Rebuild();
                row = bands[0].Rows.RowOf(item);
            }
            if (row != null)
            {
                // Until the user types in it, the row is dropped when it is left or saved.
                row.IsPendingAdd = true;
                foreach (UltraGridColumn c in bands[0].Columns)
                    if (c.DefaultCellValue != null && c.IsBound)
                        c.Property.SetValue(item, c.DefaultCellValue);
            }
            return row;
        }

        internal void SetPosition(UltraGridRow row)
        {
            if (currencyManager == null || row == null || row.ListObject == null)
                return;
            int index = row.ListIndex;
            if (index >= 0 && index < currencyManager.Count && currencyManager.Position != index)
                currencyManager.Position = index;
        }
        #endregion

        #region xml
        /// <summary>Writes the columns' captions, widths, positions, visibility and sorting.</summary>
        public void SaveAsXml(string filename)
        {
            // Writes only the first band's columns, in a small XML format of its own.
            // Infragistics's SaveAsXml serializes the whole layout: its bands, override settings
            // and appearances. So a layout saved by one cannot be loaded by the other, and
            // LoadFromXml here reads only what this method writes.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(filename, settings))
            {
                writer.WriteStartElement("Layout");
                foreach (UltraGridColumn col in bands[0].Columns)
                {
                    writer.WriteStartElement("Column");
                    writer.WriteAttributeString("Key", col.Key);
                    writer.WriteAttributeString("Caption", col.Header.Caption);
                    writer.WriteAttributeString("Width", col.Width.ToString(CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("VisiblePosition", col.Header.VisiblePosition.ToString(CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("Hidden", col.Hidden ? "true" : "false");
                    writer.WriteAttributeString("SortIndicator", col.SortIndicator.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Applies a layout written by SaveAsXml to the columns of the same keys.</summary>
        public void LoadFromXml(string filename)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            foreach (XmlElement el in doc.SelectNodes("/Layout/Column"))
            {
                string key = el.GetAttribute("Key");
                if (!bands[0].Columns.Exists(key))
                    continue;
                UltraGridColumn col = bands[0].Columns[key];
                col.Header.Caption = el.GetAttribute("Caption");
                col.Width = int.Parse(el.GetAttribute("Width"), CultureInfo.InvariantCulture);
                col.Header.VisiblePosition = int.Parse(el.GetAttribute("VisiblePosition"), CultureInfo.InvariantCulture);
                col.Hidden = el.GetAttribute("Hidden") == "true";
                col.SortIndicator = (SortIndicator)Enum.Parse(typeof(SortIndicator), el.GetAttribute("SortIndicator"));
            }
        }
        #endregion
    }

    public class BandsCollection : IEnumerable
    {
        private readonly List<UltraGridBand> list = new List<UltraGridBand>();

        public int Count { get { return list.Count; } }
        public UltraGridBand this[int index] { get { return list[index]; } }

        public UltraGridBand this[string key]
        {
            get
            {
                foreach (UltraGridBand band in list)
                    if (band.Key == key)
                        return band;
                throw new ArgumentException("No band with the key " + key);
            }
        }

        public void Add(UltraGridBand band) { list.Add(band); }

        public void AddRange(UltraGridBand[] bands)
        {
            foreach (UltraGridBand band in bands)
                Add(band);
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class BandHeader
    {
        private Appearance appearance;
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
    }

    public class UltraGridBand
    {
        private UltraGridOverride bandOverride;
        private BandHeader header;

        public UltraGridBand(string key, int parentIndex)
        {
            // parentIndex is ignored here, and the band always stands alone. In Infragistics it
            // names the parent band in the layout's band list, with -1 for the root band.
            Key = key;
            Columns = new ColumnsCollection(this);
            Rows = new RowsCollection(this);
            ColHeadersVisible = true;
        }

        internal void Attach(UltraGridLayout layout, int index)
        {
            Layout = layout;
            Index = index;
        }

        internal void SetKey(string key) { Key = key ?? string.Empty; }

        public string Key { get; private set; }
        public int Index { get; private set; }
        public UltraGridLayout Layout { get; private set; }
        public ColumnsCollection Columns { get; private set; }
        internal RowsCollection Rows { get; private set; }
        public BandHeader Header { get { return header ?? (header = new BandHeader()); } }
        public RowLayoutStyle RowLayoutStyle { get; set; }

        /// <summary>The columns the rows are sorted by, first key first.</summary>
        public SortedColumnsCollection SortedColumns { get { return new SortedColumnsCollection(Columns.SortedColumns); } }

        public UltraGridOverride Override
        {
            get { return bandOverride ?? (bandOverride = new UltraGridOverride(Layout == null ? (Action)null : Layout.NotifyLayout)); }
        }

        private bool colHeadersVisible;
        public bool ColHeadersVisible
        {
            get { return colHeadersVisible; }
            set { colHeadersVisible = value; if (Layout != null) Layout.NotifyColumns(); }
        }

        /// <summary>The band's own setting where it has one, else the layout's.</summary>
        internal T Resolve<T>(Func<UltraGridOverride, T> get)
        {
            if (bandOverride != null)
            {
                T own = get(bandOverride);
                if (!EqualityComparer<T>.Default.Equals(own, default(T)))
                    return own;
            }
            return Layout == null ? default(T) : get(Layout.Override);
        }

        internal bool AllowsUpdate { get { return Resolve(o => o.AllowUpdate) != DefaultableBoolean.False; } }
        internal bool AllowsDelete { get { return Resolve(o => o.AllowDelete) == DefaultableBoolean.True; } }
        internal bool AllowsFilterRow
        {
            get { return Resolve(o => o.AllowRowFiltering) == DefaultableBoolean.True && Resolve(o => o.FilterUIType) == FilterUIType.FilterRow; }
        }

        internal AllowAddNew AddNewMode
        {
            get
            {
                AllowAddNew mode = Resolve(o => o.AllowAddNew);
                return mode == AllowAddNew.Default ? AllowAddNew.No : mode;
            }
        }

        /// <summary>The columns in the order they are shown: by visible position, then by index.</summary>
        internal List<UltraGridColumn> OrderedColumns()
        {
            List<UltraGridColumn> cols = new List<UltraGridColumn>();
            foreach (UltraGridColumn c in Columns)
                cols.Add(c);
            cols.Sort((a, b) => a.Header.VisiblePosition != b.Header.VisiblePosition
                ? a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition) : a.Index.CompareTo(b.Index));
            return cols;
        }

        public UltraGridColumn GetFirstVisibleCol(ColScrollRegion csr, bool includeNonActivable)
        {
            // The ColScrollRegion argument is ignored, so the first shown column of the band is
            // returned whatever region is passed. Infragistics looks for the first visible column
            // within the given scroll region.
            foreach (UltraGridColumn c in OrderedColumns())
                if (!c.Hidden && (includeNonActivable || c.CellActivation != Activation.Disabled))
                    return c;
            return null;
        }
    }

    public class RowLayoutColumnInfo
    {
        public Size MinimumLabelSize { get; set; }
        public Size PreferredLabelSize { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size ActualCellSize { get; set; }
        public Size ActualLabelSize { get; set; }
    }

    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;
        private int visiblePosition;
        private Appearance appearance;

        internal ColumnHeader(UltraGridColumn pColumn) { column = pColumn; }

        public UltraGridColumn Column { get { return column; } }
        public object Tag { get; set; }

        public string Caption
        {
            get { return caption ?? column.Key; }
            set { caption = value; column.Notify(); }
        }

        public int VisiblePosition
        {
            get { return visiblePosition; }
            set { visiblePosition = value; column.Notify(); }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += (s, e) => column.Notify();
                }
                return appearance;
            }
            set { appearance = value; column.Notify(); }
        }

        internal Appearance PeekAppearance { get { return appearance; } }
    }

    public class UltraGridColumn
    {
        private readonly ColumnHeader header;
        private bool hidden;
        private int width = 100, minWidth, maxWidth;
        private Activation cellActivation;
        private CellClickAction cellClickAction;
        private ColumnStyle style;
        private IValueList valueList;
        private string format, maskInput;
        private SortIndicator sortIndicator;
        private Appearance cellAppearance, cellButtonAppearance;

        public UltraGridColumn(string key)
        {
            Key = key;
            header = new ColumnHeader(this);
            RowLayoutColumnInfo = new RowLayoutColumnInfo();
            TabStop = true;
            TabIndex = -1;
            PromptChar = '_';
            MaskDisplayMode = MaskMode.Raw;
        }

        internal void Notify()
        {
            if (Band != null && Band.Layout != null)
                Band.Layout.NotifyColumns();
        }

        internal PropertyDescriptor Property { get; set; }
        internal Type UnboundType { get; set; }

        public string Key { get; set; }
        public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
        public UltraGridBand Band { get; internal set; }
        public ColumnHeader Header { get { return header; } }
        public bool IsBound { get { return Property != null; } }
        /// <summary>The bound property's type; an unbound column's type may be set.</summary>
        public Type DataType
        {
            get { return Property != null ? Property.PropertyType : (UnboundType ?? typeof(string)); }
            set { UnboundType = value; }
        }
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; private set; }
        public bool TabStop { get; set; }
        /// <summary>The column's place in the tab order; -1 leaves it to the visible position.</summary>
        public int TabIndex { get; set; }
        public int MaxLength { get; set; }
        public char PromptChar { get; set; }
        public MaskMode MaskClipMode { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public MaskMode MaskDataMode { get; set; }
        public string NullText { get; set; }
        public Control EditorControl { get; set; }
        /// <summary>The value a bound column's cell takes in a row the grid adds.</summary>
        public object DefaultCellValue { get; set; }

        public bool Hidden { get { return hidden; } set { hidden = value; Notify(); } }
        public Activation CellActivation { get { return cellActivation; } set { cellActivation = value; Notify(); } }
        public CellClickAction CellClickAction { get { return cellClickAction; } set { cellClickAction = value; Notify(); } }
        public ColumnStyle Style { get { return style; } set { style = value; Notify(); } }
        public string Format { get { return format; } set { format = value; Notify(); } }
        public string MaskInput { get { return maskInput; } set { maskInput = value; Notify(); } }

        public int Width
        {
            get { return width; }
            set
            {
                width = Math.Max(value, minWidth);
                if (maxWidth > 0)
                    width = Math.Min(width, maxWidth);
                Notify();
            }
        }

        public int MinWidth { get { return minWidth; } set { minWidth = value; if (width < value) width = value; Notify(); } }
        public int MaxWidth { get { return maxWidth; } set { maxWidth = value; if (value > 0 && width > value) width = value; Notify(); } }

        public IValueList ValueList
        {
            get { return valueList; }
            set { valueList = value; Notify(); }
        }

        public SortIndicator SortIndicator
        {
            get { return sortIndicator; }
            set
            {
                sortIndicator = value;
                if (Band != null)
                {
                    Band.Columns.NoteSorted(this);
                    Band.Rows.Resort();
                    if (Band.Layout != null && Band.Layout.Owner != null)
                        Band.Layout.Owner.OnRowsChanged();
                }
                Notify();
            }
        }

        public Appearance CellAppearance
        {
            get
            {
                if (cellAppearance == null)
                {
                    cellAppearance = new Appearance();
                    cellAppearance.Changed += (s, e) => Notify();
                }
                return cellAppearance;
            }
            set { cellAppearance = value; Notify(); }
        }

        internal Appearance PeekCellAppearance { get { return cellAppearance; } }

        public Appearance CellButtonAppearance
        {
            get { return cellButtonAppearance ?? (cellButtonAppearance = new Appearance()); }
            set { cellButtonAppearance = value; }
        }

        internal bool IsCheckBox
        {
            get
            {
                return style == ColumnStyle.CheckBox || style == ColumnStyle.CheckBox3D
                    || (style == ColumnStyle.Default && valueList == null && (DataType == typeof(bool) || DataType == typeof(bool?)));
            }
        }

        internal bool IsDropDown
        {
            get { return valueList != null && style != ColumnStyle.Edit && !IsCheckBox; }
        }

        /// <summary>The click action of the column, else of its band.</summary>
        internal CellClickAction ClickAction
        {
            get
            {
                CellClickAction a = cellClickAction != CellClickAction.Default ? cellClickAction : (Band == null ? CellClickAction.Default : Band.Resolve(o => o.CellClickAction));
                return a == CellClickAction.Default ? CellClickAction.Edit : a;
            }
        }

        public void PerformAutoResize()
        {
            PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
        }

        public void PerformAutoResize(PerformAutoSizeType type, bool includeHeader)
        {
            // The PerformAutoSizeType argument is ignored, and the grid's own AutoResize decides
            // which rows to measure. In Infragistics it chooses between sizing to the header only,
            // to the visible rows or to all rows.
            UltraGrid grid = Band == null || Band.Layout == null ? null : Band.Layout.Owner as UltraGrid;
            if (grid != null)
                grid.AutoResize(this, includeHeader);
        }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        private readonly List<UltraGridColumn> sorted = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand pBand) { band = pBand; }

        public int Count { get { return list.Count; } }
        public UltraGridColumn this[int index] { get { return list[index]; } }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn c = Find(key);
                if (c == null)
                    throw new ArgumentException("Key not found: " + key, "key");
                return c;
            }
        }

        internal UltraGridColumn Find(string key)
        {
            foreach (UltraGridColumn c in list)
                if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase))
                    return c;
            return null;
        }

        public bool Exists(string key) { return Find(key) != null; }
        public int IndexOf(UltraGridColumn column) { return list.IndexOf(column); }
        public IEnumerator<UltraGridColumn> GetEnumerator() { return ((IEnumerable<UltraGridColumn>)list.ToArray()).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>Adds an unbound column; its values live in the grid's rows.</summary>
        public UltraGridColumn Add()
        {
            int n = list.Count;
            while (Exists("Column " + n))
                n++;
            return Add("Column " + n, null);
        }

        public UltraGridColumn Add(string key)
        {
            return Add(key, null);
        }

        public UltraGridColumn Add(string key, string caption)
        {
            UltraGridColumn c = new UltraGridColumn(key);
            if (caption != null)
                c.Header.Caption = caption;
            c.Band = band;
            c.Header.VisiblePosition = list.Count;
            list.Add(c);
            c.Notify();
            return c;
        }

        /// <summary>
        /// Makes the bound columns from the list's item properties. A column whose key stays keeps
        /// its settings; unbound columns stay after the bound ones.
        /// </summary>
        internal void SetBoundColumns(PropertyDescriptorCollection props)
        {
            List<UltraGridColumn> unbound = list.FindAll(c => c.Property == null);
            List<UltraGridColumn> result = new List<UltraGridColumn>();
            if (props != null)
            {
                foreach (PropertyDescriptor pd in props)
                {
                    // Child lists (relations) would be child bands, which are not shown.
                    if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[]))
                        continue;
                    UltraGridColumn c = Find(pd.Name);
                    if (c == null || result.Contains(c))
                    {
                        c = new UltraGridColumn(pd.Name);
                        c.Band = band;
                        c.Header.VisiblePosition = result.Count;
                    }
                    c.Property = pd;
                    result.Add(c);
                }
            }
            foreach (UltraGridColumn c in unbound)
                if (!result.Contains(c))
                    result.Add(c);
            list.Clear();
            list.AddRange(result);
            sorted.RemoveAll(c => !list.Contains(c));
        }

        internal void NoteSorted(UltraGridColumn column)
        {
            sorted.Remove(column);
            if (column.SortIndicator == SortIndicator.Ascending || column.SortIndicator == SortIndicator.Descending)
                sorted.Add(column);
        }

        internal List<UltraGridColumn> SortedColumns { get { return sorted; } }
    }

    public class SortedColumnsCollection : IEnumerable
    {
        private readonly List<UltraGridColumn> list;

        /// <summary>
        /// A fresh copy is made each time SortedColumns is read, so changing it does not change the
        /// sort. In Infragistics SortedColumns is the band's live collection, whose Add and Clear
        /// methods change the sort and grouping.
        /// </summary>
        internal SortedColumnsCollection(List<UltraGridColumn> pList) { list = new List<UltraGridColumn>(pList); }

        public int Count { get { return list.Count; } }
        public UltraGridColumn this[int index] { get { return list[index]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A column area that can be scrolled on its own; this grid has one.</summary>
    public class ColScrollRegion { }
}
