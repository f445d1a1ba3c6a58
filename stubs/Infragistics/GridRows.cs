// Stands in for the Infragistics WinForms controls: the grid's rows and cells (one row per item
// of the bound list, plus the filter row and the template add row), selection and key mappings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Keeps the grid's rows in step with the bound list and sorts and filters them. Rebuild keys
    /// each row by its item's reference, so an item that is still in the list keeps its row, and a
    /// row whose item has left is marked Removed. Rows are then sorted by the band's sorted
    /// columns, with rows still being added kept last. Each row is then checked against the filter
    /// row's operands. Rows read and write item values through the column's property descriptor,
    /// converting typed text to the property's type; values of unbound columns are kept on the row
    /// itself. Cells are made on first use for each column, and a cell sends its value writes, edit
    /// text and selection through the owning grid when the layout has one. The selection
    /// collections call back whenever they change.
    /// </summary>
    public class RowsCollection : IEnumerable
    {
        private readonly UltraGridBand band;
        private List<UltraGridRow> rows = new List<UltraGridRow>();
        private Dictionary<object, UltraGridRow> byItem = new Dictionary<object, UltraGridRow>(ReferenceComparer.Instance);
        private UltraGridRow templateAddRow;
        private UltraGridFilterRow filterRow;

        internal RowsCollection(UltraGridBand pBand) { band = pBand; }

        public UltraGridBand Band { get { return band; } }
        public int Count { get { return rows.Count; } }
        public UltraGridRow this[int index] { get { return rows[index]; } }
        public int IndexOf(UltraGridRow row) { return rows.IndexOf(row); }
        public IEnumerator GetEnumerator() { return rows.ToArray().GetEnumerator(); }

        /// <summary>All rows, as an array of UltraGridRow.</summary>
        public object[] All { get { return rows.ToArray(); } }

        public UltraGridRow TemplateAddRow
        {
            get { return templateAddRow ?? (templateAddRow = new UltraGridRow(band, null) { IsTemplateAddRow = true }); }
        }

        public UltraGridFilterRow FilterRow
        {
            get { return filterRow ?? (filterRow = new UltraGridFilterRow(band)); }
        }

        /// <summary>True while a row that is being added has a value typed by the user.</summary>
        public bool AddRowModifiedByUser
        {
            get { return rows.Exists(r => r.IsPendingAdd && r.ModifiedByUser); }
        }

        public UltraGridRow[] GetFilteredInNonGroupByRows()
        {
            return rows.FindAll(r => !r.IsFilteredOut).ToArray();
        }

        /// <summary>The rows the grid shows, in order: not hidden and not hidden by the filter.</summary>
        internal List<UltraGridRow> VisibleRows()
        {
            bool hideFiltered = band.Resolve(o => o.RowFilterAction) == RowFilterAction.HideFilteredOutRows
                || band.Resolve(o => o.RowFilterAction) == RowFilterAction.HideFilteredOutRowsButKeepGroupsWithMatches;
            // Rows here have no Hidden property, so only the filter can take a row out of this
            // list; Infragistics rows can also be hidden one at a time.
            return rows.FindAll(r => !(hideFiltered && r.IsFilteredOut));
        }

        public UltraGridRow GetRowAtVisibleIndex(int visibleIndex)
        {
            List<UltraGridRow> visible = VisibleRows();
            return visibleIndex >= 0 && visibleIndex < visible.Count ? visible[visibleIndex] : null;
        }

        public UltraGridRow GetRowWithListIndex(int listIndex)
        {
            IList list = band.Layout == null ? null : band.Layout.List;
            if (list == null || listIndex < 0 || listIndex >= list.Count)
                return null;
            return RowOf(list[listIndex]);
        }

        internal UltraGridRow RowOf(object item)
        {
            UltraGridRow row;
            return item != null && byItem.TryGetValue(item, out row) ? row : null;
        }

        /// <summary>Makes the rows from the bound list again, keeping the row of each item that stays.</summary>
        internal void Rebuild()
        {
            IList list = band.Layout == null ? null : band.Layout.List;
            List<UltraGridRow> newRows = new List<UltraGridRow>();
            Dictionary<object, UltraGridRow> newByItem = new Dictionary<object, UltraGridRow>(ReferenceComparer.Instance);
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    object item = list[i];
                    if (item == null || newByItem.ContainsKey(item))
                        continue;
                    UltraGridRow row;
                    if (!byItem.TryGetValue(item, out row))
                        row = new UltraGridRow(band, item);
                    row.ListIndexCache = i;
                    newByItem[item] = row;
                    newRows.Add(row);
                }
            }
            foreach (UltraGridRow old in rows)
                if (!newByItem.ContainsKey(old.ListObject))
                    old.Removed = true;
            rows = newRows;
            byItem = newByItem;
            Sort();
            ApplyFilter();
        }

        internal void Resort()
        {
            Sort();
        }

        private void Sort()
        {
            List<UltraGridColumn> sortCols = band.Columns.SortedColumns;
            rows.Sort((a, b) =>
            {
                // Rows still being added stay where the list puts them (at its end).
                if (a.IsPendingAdd != b.IsPendingAdd)
                    return a.IsPendingAdd ? 1 : -1;
                if (!a.IsPendingAdd)
                {
                    foreach (UltraGridColumn c in sortCols)
                    {
                        int r = CompareValues(a.GetValue(c), b.GetValue(c));
                        if (r != 0)
                            return c.SortIndicator == SortIndicator.Descending ? -r : r;
                    }
                }
                return a.ListIndexCache.CompareTo(b.ListIndexCache);
            });
        }

        private static int CompareValues(object a, object b)
        {
            bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
            if (an || bn)
                return an == bn ? 0 : (an ? -1 : 1);
            if (a is string && b is string)
                return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
            IComparable ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType())
                return ca.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>Marks each row that the filter row's operands keep out.</summary>
        internal void ApplyFilter()
        {
            foreach (UltraGridRow row in rows)
                row.IsFilteredOut = filterRow != null && !filterRow.Passes(row);
        }

        internal void ItemChanged(UltraGridRow row)
        {
            row.IsFilteredOut = filterRow != null && !filterRow.Passes(row);
        }

        /// <summary>Compares list items by reference, as rows belong to item instances.</summary>
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            internal static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
        }
    }

    public class UltraGridRow
    {
        private readonly UltraGridBand band;
        private readonly object listObject;
        private readonly Dictionary<UltraGridColumn, object> unboundValues = new Dictionary<UltraGridColumn, object>();
        private CellsCollection cells;
        private Appearance appearance;

        internal UltraGridRow(UltraGridBand pBand, object pListObject)
        {
            band = pBand;
            listObject = pListObject;
        }

        internal int ListIndexCache;
        internal bool IsPendingAdd;
        internal bool Editing;
        internal bool ModifiedByUser;
        internal bool Removed;
        internal bool SelectedFlag;

        internal UltraGrid Grid { get { return band.Layout == null ? null : band.Layout.Owner as UltraGrid; } }

        public UltraGridBand Band { get { return band; } }
        public object ListObject { get { return listObject; } }
        public CellsCollection Cells { get { return cells ?? (cells = new CellsCollection(this)); } }
        public bool IsTemplateAddRow { get; internal set; }
        public virtual bool IsFilterRow { get { return false; } }
        public bool IsAddRow { get { return IsTemplateAddRow || IsPendingAdd; } }
        public bool IsDataRow { get { return listObject != null; } }
        public bool IsFilteredOut { get; internal set; }
        /// <summary>The row's own activation; one other than AllowEdit limits its cells.</summary>
        public Activation Activation { get; set; }

        public int Index { get { return listObject == null ? -1 : band.Rows.IndexOf(this); } }

        public int ListIndex
        {
            get
            {
                IList list = band.Layout == null ? null : band.Layout.List;
                return listObject == null || list == null ? -1 : list.IndexOf(listObject);
            }
        }

        public int VisibleIndex { get { return band.Rows.VisibleRows().IndexOf(this); } }

        public bool IsActiveRow { get { return Grid != null && Grid.ActiveRow == this; } }

        public bool Selected
        {
            get { return Grid != null ? Grid.Selected.Rows.Contains(this) : SelectedFlag; }
            set
            {
                if (Grid != null)
                    Grid.SetRowSelected(this, value);
                else
                    SelectedFlag = value;
            }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += (s, e) => NotifyChanged();
                }
                return appearance;
            }
            set { appearance = value; NotifyChanged(); }
        }

        internal Appearance PeekAppearance { get { return appearance; } }

        internal void NotifyChanged()
        {
            if (band.Layout != null && band.Layout.Owner != null)
                band.Layout.Owner.OnRowChanged(this);
        }

        public bool Activate()
        {
            if (Grid == null)
                return false;
            Grid.ActiveRow = this;
            return Grid.ActiveRow == this;
        }

        /// <summary>Drops the row's pending edit; a row being added goes away.</summary>
        public void CancelUpdate()
        {
            IEditableObject edit = listObject as IEditableObject;
            if (edit != null && (Editing || IsPendingAdd))
                edit.CancelEdit();
            Editing = false;
            IsPendingAdd = false;
            ModifiedByUser = false;
            NotifyChanged();
        }

        internal void RemoveFromList()
        {
            if (listObject == null)
                return;
            DataRowView drv = listObject as DataRowView;
            if (drv != null)
                drv.Delete();
            else
                band.Layout.List.Remove(listObject);
        }

        internal void EndEdit()
        {
            IEditableObject edit = listObject as IEditableObject;
            if (edit != null && (Editing || IsPendingAdd))
                edit.EndEdit();
            Editing = false;
            IsPendingAdd = false;
            ModifiedByUser = false;
        }

        /// <summary>The cell's value; an empty cell, as the template add row's, holds DBNull.</summary>
        internal virtual object GetValue(UltraGridColumn column)
        {
            if (listObject == null)
                return DBNull.Value;
            if (column.Property == null)
            {
                object v;
                return unboundValues.TryGetValue(column, out v) ? v : null;
            }
            try { return column.Property.GetValue(listObject); }
            catch (Exception) { return null; }
        }

        /// <summary>Writes a value to the row's item, converted to the column's type.</summary>
        internal virtual void SetValue(UltraGridColumn column, object value, bool byUser)
        {
            if (listObject == null)
                return;
            if (column.Property == null)
            {
                unboundValues[column] = ConvertValue(value, column.DataType, false);
                NotifyChanged();
                return;
            }
            object converted = ConvertValue(value, column.Property.PropertyType, listObject is DataRowView);
            IEditableObject edit = listObject as IEditableObject;
            if (byUser && edit != null && !Editing && !IsPendingAdd)
            {
                edit.BeginEdit();
                Editing = true;
            }
            column.Property.SetValue(listObject, converted);
            if (byUser)
                ModifiedByUser = true;
        }

        /// <summary>Converts a typed or given value to a property type; blanks become DBNull for data rows.</summary>
        internal static object ConvertValue(object value, Type type, bool dataRow)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string && ((string)value).Length == 0 && target != typeof(string)))
                return dataRow ? (object)DBNull.Value : null;
            if (target.IsInstanceOfType(value) || target == typeof(object))
                return value;
            if (target == typeof(string))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            string s = value as string;
            if (s != null)
            {
                s = s.Trim();
                if (target == typeof(bool))
                    return s == "1" || bool.Parse(s);
                if (target == typeof(DateTime))
                    return DateTime.Parse(s, CultureInfo.CurrentCulture);
                if (target == typeof(decimal) || target == typeof(double) || target == typeof(float))
                    return Convert.ChangeType(decimal.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture), target, CultureInfo.CurrentCulture);
                if (target.IsEnum)
                    return Enum.Parse(target, s);
                TypeConverter tc = TypeDescriptor.GetConverter(target);
                if (tc.CanConvertFrom(typeof(string)))
                    return tc.ConvertFrom(null, CultureInfo.CurrentCulture, s);
            }
            return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>The row above the data where the user types a filter operand per column.</summary>
    public class UltraGridFilterRow : UltraGridRow
    {
        private readonly Dictionary<UltraGridColumn, object> operands = new Dictionary<UltraGridColumn, object>();

        internal UltraGridFilterRow(UltraGridBand pBand) : base(pBand, null) { }

        public override bool IsFilterRow { get { return true; } }

        internal override object GetValue(UltraGridColumn column)
        {
            object v;
            return operands.TryGetValue(column, out v) ? v : DBNull.Value;
        }

        internal override void SetValue(UltraGridColumn column, object value, bool byUser)
        {
            if (value == null || value is DBNull || value.ToString().Length == 0)
                operands.Remove(column);
            else
                operands[column] = value.ToString();
            Band.Rows.ApplyFilter();
            if (Band.Layout != null && Band.Layout.Owner != null)
            {
                Band.Layout.Owner.OnRowsChanged();
                UltraGrid grid = Band.Layout.Owner as UltraGrid;
                if (grid != null)
                    grid.RaiseAfterRowFilterChanged(column);
            }
        }

        /// <summary>A row passes when, in each column with an operand, its text starts with it.</summary>
        internal bool Passes(UltraGridRow row)
        {
            foreach (KeyValuePair<UltraGridColumn, object> op in operands)
            {
                string text = row.Cells[op.Key].Text ?? string.Empty;
                if (!text.StartsWith(op.Value.ToString(), StringComparison.CurrentCultureIgnoreCase))
                    return false;
            }
            return true;
        }
    }

    public class CellsCollection : IEnumerable
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow pRow) { row = pRow; }

        public int Count { get { return row.Band.Columns.Count; } }
        public UltraGridCell this[string key] { get { return this[row.Band.Columns[key]]; } }
        public UltraGridCell this[int index] { get { return this[row.Band.Columns[index]]; } }

        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell cell;
                if (!cells.TryGetValue(column, out cell))
                    cells[column] = cell = new UltraGridCell(row, column);
                return cell;
            }
        }

        public bool Exists(string key) { return row.Band.Columns.Exists(key); }

        public IEnumerator GetEnumerator()
        {
            List<UltraGridCell> list = new List<UltraGridCell>();
            foreach (UltraGridColumn c in row.Band.Columns)
                list.Add(this[c]);
            return list.GetEnumerator();
        }
    }

    public class UltraGridCell
    {
        private readonly UltraGridRow row;
        private readonly UltraGridColumn column;
        private Appearance appearance;
        private Activation activation;
        private bool activationSet;

        internal UltraGridCell(UltraGridRow pRow, UltraGridColumn pColumn)
        {
            row = pRow;
            column = pColumn;
        }

        public UltraGridRow Row { get { return row; } }
        public UltraGridColumn Column { get { return column; } }
        /// <summary>Whether Tab stops on the cell; Default follows the column.</summary>
        public DefaultableBoolean TabStop { get; set; }
        public bool IsFilterRowCell { get { return row.IsFilterRow; } }
        public IValueList ValueListResolved { get { return column.ValueList; } }
        public int Width { get { return column.Width; } }

        public object Value
        {
            get { return row.GetValue(column); }
            set
            {
                if (row.Grid != null)
                    row.Grid.WriteCell(this, value, false);
                else
                    row.SetValue(column, value, false);
            }
        }

        /// <summary>The text shown: the value list's text, else the value formatted or masked.</summary>
        public string Text
        {
            get
            {
                if (row.Grid != null && row.Grid.IsEditing(this))
                    return row.Grid.EditText;
                return DisplayText(Value);
            }
        }

        internal string DisplayText(object value)
        {
            if (value == null || value is DBNull)
                return column.NullText ?? string.Empty;
            if (column.ValueList != null && !row.IsFilterRow)
            {
                string text = column.ValueList.GetText(value);
                if (text != null)
                    return text;
            }
            if (!string.IsNullOrEmpty(column.Format) && value is IFormattable)
                return ((IFormattable)value).ToString(column.Format, CultureInfo.CurrentCulture);
            if (value is DateTime && (column.Style == ColumnStyle.DateWithoutDropDown || column.Style == ColumnStyle.Default))
            {
                DateTime d = (DateTime)value;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString(CultureInfo.CurrentCulture);
            }
            string s = Convert.ToString(value, CultureInfo.CurrentCulture);
            if (!string.IsNullOrEmpty(column.MaskInput) && !row.IsFilterRow)
                s = MaskEngine.Format(column.MaskInput, s, column.PromptChar, column.MaskDisplayMode);
            return s;
        }

        public Activation Activation
        {
            get
            {
                if (activationSet)
                    return activation;
                if (row.IsFilterRow)
                    return Activation.AllowEdit;
                if (row.Activation != Activation.AllowEdit)
                    return row.Activation;
                if (!row.Band.AllowsUpdate && !row.IsAddRow)
                    return column.CellActivation == Activation.AllowEdit ? Activation.NoEdit : column.CellActivation;
                return column.CellActivation;
            }
            set { activation = value; activationSet = true; }
        }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null)
                {
                    appearance = new Appearance();
                    appearance.Changed += (s, e) => row.NotifyChanged();
                }
                return appearance;
            }
            set { appearance = value; row.NotifyChanged(); }
        }

        internal Appearance PeekAppearance { get { return appearance; } }

        public bool Selected
        {
            get { return row.Grid != null && row.Grid.Selected.Cells.Contains(this); }
            set { if (row.Grid != null) row.Grid.SetCellSelected(this, value); }
        }

        public bool IsInEditMode { get { return row.Grid != null && row.Grid.IsEditing(this); } }

        public bool Activate()
        {
            if (row.Grid == null)
                return false;
            row.Grid.ActiveCell = this;
            return row.Grid.ActiveCell == this;
        }

        public int SelStart
        {
            get { TextBoxBase tb = EditBox; return tb == null ? 0 : tb.SelectionStart; }
            set { TextBoxBase tb = EditBox; if (tb != null) { tb.SelectionStart = value; tb.SelectionLength = 0; } }
        }

        private TextBoxBase EditBox
        {
            get { return IsInEditMode ? row.Grid.EditingControl as TextBoxBase : null; }
        }
    }

    public class SelectedRowsCollection : IEnumerable
    {
        private readonly List<UltraGridRow> list = new List<UltraGridRow>();
        private readonly Action changed;

        internal SelectedRowsCollection(Action pChanged) { changed = pChanged; }

        private void Changed() { if (changed != null) changed(); }

        public int Count { get { return list.Count; } }
        public UltraGridRow this[int index] { get { return list[index]; } }
        public bool Contains(UltraGridRow row) { return list.Contains(row); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
        internal List<UltraGridRow> Items { get { return list; } }

        public void AddRange(UltraGridRow[] rows)
        {
            foreach (UltraGridRow r in rows)
                if (!list.Contains(r))
                    list.Add(r);
            Changed();
        }

        public void Clear() { list.Clear(); Changed(); }
    }

    public class SelectedCellsCollection : IEnumerable
    {
        private readonly List<UltraGridCell> list = new List<UltraGridCell>();
        private readonly Action changed;

        internal SelectedCellsCollection(Action pChanged) { changed = pChanged; }

        public int Count { get { return list.Count; } }
        public UltraGridCell this[int index] { get { return list[index]; } }
        public bool Contains(UltraGridCell cell) { return list.Contains(cell); }
        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
        internal List<UltraGridCell> Items { get { return list; } }
        public void Clear() { list.Clear(); if (changed != null) changed(); }
    }

    /// <summary>
    /// This stub has no way to add a column, so the collection is always empty and Clear has
    /// nothing to remove; Infragistics lets columns be selected through this collection.
    /// </summary>
    public class SelectedColsCollection : IEnumerable
    {
        private readonly List<ColumnHeader> list = new List<ColumnHeader>();

        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
        public void Clear() { list.Clear(); }
    }

    /// <summary>The selected rows, cells and columns of a grid, or a selection about to be made.</summary>
    public class Selected
    {
        internal Selected(Action changed)
        {
            Rows = new SelectedRowsCollection(changed);
            Cells = new SelectedCellsCollection(changed);
            Columns = new SelectedColsCollection();
        }

        public SelectedRowsCollection Rows { get; private set; }
        public SelectedCellsCollection Cells { get; private set; }
        public SelectedColsCollection Columns { get; private set; }
    }

    /// <summary>A key that performs a grid action when the grid is in the given states.</summary>
    public class GridKeyActionMapping
    {
        /// <summary>
        /// Only the key, the action and the required state are kept. The disallowed state and both
        /// special-key arguments are ignored, whereas Infragistics mappings keep them and match on
        /// them. So a mapping here can apply in states, or with modifier keys, that the real grid
        /// would rule out.
        /// </summary>
        public GridKeyActionMapping(Keys keyCode, UltraGridAction actionCode, int stateDisallowed, int stateRequired, int specialKeysDisallowed, int specialKeysRequired)
        {
            KeyCode = keyCode;
            ActionCode = actionCode;
            StateRequired = stateRequired;
        }

        public Keys KeyCode { get; private set; }
        public UltraGridAction ActionCode { get; private set; }
        public int StateRequired { get; private set; }
    }

    public class GridKeyActionMappings
    {
        private readonly List<GridKeyActionMapping> list = new List<GridKeyActionMapping>();

        public void Add(GridKeyActionMapping mapping) { list.Add(mapping); }

        /// <summary>
        /// Since the disallowed state and the modifier keys were dropped, this looks only at the
        /// key and at whether all of the mapping's required state bits are present in state. A
        /// state of zero matches any mapping for the key.
        /// </summary>
        public bool IsKeyMapped(Keys key, int state)
        {
            return list.Exists(m => m.KeyCode == key && (state == 0 || (m.StateRequired & state) == m.StateRequired));
        }

        internal GridKeyActionMapping Find(Keys key)
        {
            return list.Find(m => m.KeyCode == key);
        }
    }

    /// <summary>A grid cell as a drawn element; GetContext gives its cell, row and column.</summary>
    public class CellUIElement : UIElement
    {
        internal CellUIElement(UltraGridCell cell) : base(cell, cell.Row, cell.Column) { }
    }

    /// <summary>A row selector as a drawn element; GetContext gives its row.</summary>
    public class RowSelectorUIElement : UIElement
    {
        internal RowSelectorUIElement(UltraGridRow row) : base(row) { }
    }

    /// <summary>A row area that can be scrolled on its own; this grid has one.</summary>
    public class RowScrollRegion
    {
        private readonly UltraGrid grid;

        internal RowScrollRegion(UltraGrid pGrid) { grid = pGrid; }

        /// <summary>The row shown at the top; setting it scrolls the grid there.</summary>
        public UltraGridRow FirstRow
        {
            get { return grid.FirstDisplayedRow; }
            set { grid.FirstDisplayedRow = value; }
        }
    }
}
