// Stands in for the Infragistics WinForms controls: UltraCombo (a combo over the rows of a
// bound list, shown as a WinForms ComboBox of the display column) and UltraDropDown (a bound
// list that grid columns use as their value list).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class CheckedListSettings
    {
        /// <summary>
        /// CheckStateMember is only stored, and the rows never get check boxes, unlike
        /// Infragistics, where naming a column here makes the combo a checked list.
        /// </summary>
        public string CheckStateMember { get; set; }
    }

    /// <summary>Reads a row's value of a named column, if the band has it.</summary>
    internal static class RowValues
    {
        internal static object Get(UltraGridRow row, string key)
        {
            UltraGridColumn col = string.IsNullOrEmpty(key) ? null : row.Band.Columns.Find(key);
            if (col != null)
                return row.Cells[col].Value;
            return row.ListObject;
        }
    }

    /// <summary>
    /// A combo whose items are the rows of its data source: the text shown is the DisplayMember
    /// column, Value is the ValueMember column of the selected row.
    /// </summary>
    public class UltraCombo : ComboBox, IGridOwner, ISupportInitialize
    {
        private readonly UltraGridLayout layout;
        private readonly List<UltraGridRow> shown = new List<UltraGridRow>();
        private readonly CheckedListSettings checkedListSettings = new CheckedListSettings();
        private Appearance appearance, buttonAppearance;
        private object dataSource;
        private string displayMember = string.Empty, valueMember = string.Empty;
        private int filling;
        private object lastValue, lastValidValue;
        private bool readOnly;
        private UIElementBorderStyle borderStyle;
        private TextboxView textbox;

        public UltraCombo()
        {
            BindingGuard.Track(this);
            layout = new UltraGridLayout(this);
            Appearance = new Appearance();
            base.DropDownStyle = ComboBoxStyle.DropDown;
        }

        public event EventHandler ValueChanged;
        public event ItemNotInListEventHandler ItemNotInList;

        #region looks
        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                if (appearance != null)
                    appearance.Changed -= Appearance_Changed;
                appearance = value ?? new Appearance();
                appearance.Changed += Appearance_Changed;
                ApplyAppearance();
            }
        }

        /// <summary>
        /// ButtonAppearance is created on demand but never applied to the drop-down button, unlike
        /// Infragistics, where it styles that button.
        /// </summary>
        public Appearance ButtonAppearance
        {
            get { return buttonAppearance ?? (buttonAppearance = new Appearance()); }
            set { buttonAppearance = value; }
        }

        private void Appearance_Changed(object sender, EventArgs e) { ApplyAppearance(); }

        private void ApplyAppearance()
        {
            EditorLook.Apply(this, appearance, c => base.BackColor = c, c => base.ForeColor = c);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyAppearance();
        }

        public UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; FlatStyle = value == UIElementBorderStyle.None ? FlatStyle.Flat : FlatStyle.Standard; }
        }

        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean AllowNull { get; set; }
        /// <summary>
        /// This hides the ComboBox property and is only stored, so typing never auto-completes,
        /// unlike Infragistics, where the mode turns on suggestion or appending.
        /// </summary>
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public CheckedListSettings CheckedListSettings { get { return checkedListSettings; } }
        #endregion

        #region data
        public UltraGridLayout DisplayLayout { get { return layout; } }

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                layout.Bind(dataSource, null);
            }
        }

        public new string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; Refill(); }
        }

        public new string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; Refill(); }
        }

        BindingContext IGridOwner.BindingContext { get { return null; } }
        void IGridOwner.OnLayoutChanged() { }
        void IGridOwner.OnColumnsChanged() { }
        void IGridOwner.OnRowsChanged() { Refill(); }
        void IGridOwner.OnRowChanged(UltraGridRow row) { Refill(); }
        void IGridOwner.OnPositionChanged() { }

        private string DisplayOf(UltraGridRow row)
        {
            object d = RowValues.Get(row, displayMember.Length > 0 ? displayMember : valueMember);
            return d == null || d is DBNull ? string.Empty : d.ToString();
        }

        private object ValueOf(UltraGridRow row)
        {
            return RowValues.Get(row, valueMember.Length > 0 ? valueMember : displayMember);
        }

        /// <summary>Shows the rows that are not hidden, keeping the selected value.</summary>
        private void Refill()
        {
            object keep = Value;
            filling++;
            try
            {
                BeginUpdate();
                base.Items.Clear();
                shown.Clear();
                foreach (UltraGridRow row in layout.Rows)
                {
                    shown.Add(row);
                    base.Items.Add(DisplayOf(row));
                }
                EndUpdate();
                SelectValue(keep);
            }
            finally
            {
                filling--;
            }
        }

        private void SelectValue(object value)
        {
            for (int i = 0; i < shown.Count; i++)
                if (ValueList.SameValue(ValueOf(shown[i]), value))
                {
                    base.SelectedIndex = i;
                    return;
                }
            base.SelectedIndex = -1;
            base.Text = value == null || value is DBNull ? string.Empty : value.ToString();
        }
        #endregion

        #region value
        private UltraGridRow SelectedRow
        {
            get { return base.SelectedIndex >= 0 && base.SelectedIndex < shown.Count ? shown[base.SelectedIndex] : null; }
        }

        /// <summary>The selected row's value member; with no row selected, the typed text or null.</summary>
        public object Value
        {
            get
            {
                UltraGridRow row = SelectedRow;
                if (row != null)
                    return ValueOf(row);
                return Text.Length > 0 ? Text : null;
            }
            set
            {
                filling++;
                try { SelectValue(value); }
                finally { filling--; }
                RaiseValueChanged();
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

        /// <summary>The edit portion of the combo, for its selected text.</summary>
        public TextboxView Textbox { get { return textbox ?? (textbox = new TextboxView(this)); } }

        public class TextboxView
        {
            private readonly ComboBox combo;
            internal TextboxView(ComboBox pCombo) { combo = pCombo; }
            public string SelectedText { get { return combo.SelectedText; } set { combo.SelectedText = value; } }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (base.SelectedIndex < 0 && !string.IsNullOrEmpty(value))
                {
                    int i = FindStringExact(value);
                    if (i >= 0)
                        base.SelectedIndex = i;
                }
            }
        }

        private void RaiseValueChanged()
        {
            object v = Value;
            if (Equals(v, lastValue))
                return;
            lastValue = v;
            if (SelectedRow != null)
                lastValidValue = v;
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (filling > 0)
                return;
            RaiseValueChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (filling == 0 && SelectedRow == null)
                RaiseValueChanged();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (readOnly)
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (readOnly && IsHandleCreated)
                BeginInvoke(new Action(() => { if (!IsDisposed) DroppedDown = false; }));
        }

        /// <summary>Typed text selects the row of that text; other text raises ItemNotInList.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (SelectedRow != null || Text.Length == 0)
                return;
            int i = FindStringExact(Text);
            if (i >= 0)
            {
                base.SelectedIndex = i;
                return;
            }
            if (ItemNotInList != null)
            {
                ValidationErrorEventArgs v = new ValidationErrorEventArgs(Text, lastValidValue);
                ItemNotInList(this, v);
                if (v.RetainFocus)
                    e.Cancel = true;
            }
        }
        #endregion

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A bound list that a grid column shows as its drop-down: the column keeps the ValueMember
    /// value and shows the DisplayMember text. Not shown by itself.
    /// </summary>
    public class UltraDropDown : Control, IGridOwner, IValueList, IVersionedValueList, ISupportInitialize
    {
        private readonly UltraGridLayout layout;
        private object dataSource;
        private string displayMember = string.Empty, valueMember = string.Empty;
        private int version;

        public UltraDropDown()
        {
            layout = new UltraGridLayout(this);
            Visible = false;
            SelectedItemIndex = -1;
        }

        public UltraGridLayout DisplayLayout { get { return layout; } }
        public int SelectedItemIndex { get; set; }
        int IVersionedValueList.Version { get { return version; } }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; layout.Bind(dataSource, null); }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; version++; }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; version++; }
        }

        BindingContext IGridOwner.BindingContext { get { return null; } }
        void IGridOwner.OnLayoutChanged() { }
        void IGridOwner.OnColumnsChanged() { version++; }
        void IGridOwner.OnRowsChanged() { version++; }
        void IGridOwner.OnRowChanged(UltraGridRow row) { version++; }
        void IGridOwner.OnPositionChanged() { }

        private List<KeyValuePair<object, string>> entries;
        private int entriesVersion = -1;

        public IList<KeyValuePair<object, string>> Entries
        {
            get
            {
                if (entries != null && entriesVersion == version)
                    return entries;
                List<KeyValuePair<object, string>> list = new List<KeyValuePair<object, string>>();
                // The rows in the layout's order, which follows a sorted column.
                foreach (UltraGridRow r in layout.Rows)
                {
                    object d = RowValues.Get(r, displayMember.Length > 0 ? displayMember : valueMember);
                    list.Add(new KeyValuePair<object, string>(RowValues.Get(r, valueMember.Length > 0 ? valueMember : displayMember),
                        d == null || d is DBNull ? string.Empty : d.ToString()));
                }
                entries = list;
                entriesVersion = version;
                return list;
            }
        }

        public string GetText(object dataValue)
        {
            foreach (KeyValuePair<object, string> e in Entries)
                if (ValueList.SameValue(e.Key, dataValue))
                    return e.Value;
            return null;
        }

        public object GetValue(int index)
        {
            IList<KeyValuePair<object, string>> entries = Entries;
            return index >= 0 && index < entries.Count ? entries[index].Key : null;
        }

        public object GetValue(string text, ref int index)
        {
            return ValueList.ValueOfText(this, text, ref index);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
