// Stands in for the Infragistics WinForms controls: the editors (UltraTextEditor,
// UltraCheckEditor, UltraComboEditor) as WinForms TextBox, CheckBox and ComboBox with the
// members the project's files use: Value, value lists, appearances and the editors' events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class ValidationErrorEventArgs : EventArgs
    {
        public ValidationErrorEventArgs(string invalidText, object lastValidValue)
        {
            InvalidText = invalidText;
            LastValidValue = lastValidValue;
        }

        public string InvalidText { get; private set; }
        public object LastValidValue { get; private set; }
        public bool RetainFocus { get; set; }
    }

    public delegate void ItemNotInListEventHandler(object sender, ValidationErrorEventArgs e);

    public class ValidateCheckStateEventArgs : CancelEventArgs
    {
        public ValidateCheckStateEventArgs(CheckState newCheckState) { NewCheckState = newCheckState; }
        public CheckState NewCheckState { get; private set; }
    }

    public static class CheckEditor
    {
        public delegate void AfterCheckStateChangedHandler(object sender, EventArgs e);
        public delegate void ValidateCheckStateHandler(object sender, ValidateCheckStateEventArgs e);
    }

    /// <summary>Applies an editor's appearance colours to its WinForms control.</summary>
    internal static class EditorLook
    {
        internal static void Apply(Control control, Appearance a, Action<Color> setBack, Action<Color> setFore)
        {
            if (a == null)
                return;
            Color back = !control.Enabled && !a.BackColorDisabled.IsEmpty ? a.BackColorDisabled : a.BackColor;
            Color fore = !control.Enabled && !a.ForeColorDisabled.IsEmpty ? a.ForeColorDisabled : a.ForeColor;
            if (!back.IsEmpty && back != Color.Transparent)
                setBack(back);
            if (!fore.IsEmpty)
                setFore(fore);
        }
    }

    /// <summary>
    /// Mono's Binding writes a control's value back at every validation, so a bound row becomes
    /// modified when the user only passes through its fields; .NET writes back only a value that
    /// changed. An editor holds the bindings whose value is the one it had when it was entered.
    /// As .NET does, an edit of the bound item begins before a value typed in is written into it, so
    /// a row keeps its place in a sorted view until the edit ends (Mono writes it at once).
    /// </summary>
    internal static class BindingGuard
    {
        internal static void Track(Control control)
        {
            Dictionary<Binding, object> entered = new Dictionary<Binding, object>();
            List<Binding> held = new List<Binding>();
            control.Enter += delegate { entered.Clear(); foreach (Binding b in control.DataBindings) entered[b] = Value(control, b); };
            control.Validating += delegate
            {
                Release(held);
                foreach (Binding b in control.DataBindings)
                    if (b.DataSourceUpdateMode == DataSourceUpdateMode.OnValidation && entered.ContainsKey(b) && Equals(entered[b], Value(control, b)))
                    {
                        b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                        held.Add(b);
                    }
                    else if (entered.ContainsKey(b) && b.IsBinding && b.BindingManagerBase.Count > 0 && b.BindingManagerBase.Current is IEditableObject)
                        ((IEditableObject)b.BindingManagerBase.Current).BeginEdit();
            };
            control.Validated += delegate { Release(held); };
            control.DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Action == CollectionChangeAction.Add)
                    ((Binding)e.Element).Format += FormatDate;
            };
        }

        /// <summary>
        /// A date shows as .NET's Binding formats it without a format string, through the date's
        /// converter: the date alone when it has no time of day (Mono's shows every date with its time).
        /// </summary>
        private static void FormatDate(object sender, ConvertEventArgs e)
        {
            if (e.Value is DateTime && e.DesiredType == typeof(string) && string.IsNullOrEmpty(((Binding)sender).FormatString))
                e.Value = TypeDescriptor.GetConverter(typeof(DateTime)).ConvertToString(e.Value);
        }

        private static void Release(List<Binding> held)
        {
            foreach (Binding b in held)
                b.DataSourceUpdateMode = DataSourceUpdateMode.OnValidation;
            held.Clear();
        }

        private static object Value(Control control, Binding b)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(control).Find(b.PropertyName, false);
            return property == null ? null : property.GetValue(control);
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        private Appearance appearance = new Appearance();  // set before the base constructor, which may read it through an overridden BackColor
        private UIElementBorderStyle borderStyle;

        public UltraTextEditor()
        {
            BindingGuard.Track(this);
            Appearance = new Appearance();
        }

        /// <summary>
        /// In this stub MouseLeaveElement is raised only when the pointer leaves the whole text
        /// box, with one element standing for the control, unlike Infragistics, which raises it as
        /// the pointer leaves each UI element inside the editor.
        /// </summary>
        public event UIElementEventHandler MouseLeaveElement;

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

        private void Appearance_Changed(object sender, EventArgs e) { ApplyAppearance(); }

        private void ApplyAppearance()
        {
            if (appearance == null)
                return;
            EditorLook.Apply(this, appearance, c => base.BackColor = c, c => base.ForeColor = c);
            if (appearance.TextHAlign != HAlign.Default)
                TextAlign = appearance.TextHAlign == HAlign.Right ? HorizontalAlignment.Right
                    : appearance.TextHAlign == HAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyAppearance();
        }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None
                    : value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public ScrollBars Scrollbars { get { return ScrollBars; } set { ScrollBars = value; } }
        /// <summary>
        /// UseOsThemes is only stored and never read, so it has no effect on how the box is drawn,
        /// unlike Infragistics, where it decides whether the operating system's themes draw the
        /// editor.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool AlwaysInEditMode { get; set; }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (MouseLeaveElement != null)
                MouseLeaveElement(this, new UIElementEventArgs(new UIElement(this)));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    [TypeDescriptionProvider(typeof(CheckEditorDescriptionProvider))]
    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        private Appearance appearance = new Appearance();  // set before the base constructor, which may read it through an overridden BackColor
        private Appearance checkedAppearance;

        public UltraCheckEditor()
        {
            BindingGuard.Track(this);
            Appearance = new Appearance();
        }

        public event EventHandler CheckedValueChanged;
        public event CheckEditor.AfterCheckStateChangedHandler AfterCheckStateChanged;
        public event CheckEditor.ValidateCheckStateHandler ValidateCheckState;

        public new Appearance Appearance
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
        /// CheckedAppearance is kept but never applied, so a checked editor looks the same as an
        /// unchecked one, unlike Infragistics, which uses it for the editor while it is checked.
        /// </summary>
        public Appearance CheckedAppearance
        {
            get { return checkedAppearance ?? (checkedAppearance = new Appearance()); }
            set { checkedAppearance = value; }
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

        /// <summary>
        /// Style is only stored, and the control always draws as a WinForms check box, unlike
        /// Infragistics, where an EditCheckStyle can show the editor as a button.
        /// </summary>
        public EditCheckStyle Style { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        /// <summary>
        /// UseFlatMode is stored and never read, so it changes nothing in the drawing, unlike
        /// Infragistics, where it selects flat rendering.
        /// </summary>
        public DefaultableBoolean UseFlatMode { get; set; }

        /// <summary>The background drawn behind the box; Transparent lets the container show.</summary>
        public Color BackColorInternal
        {
            get { return BackColor; }
            set
            {
                if (value == Color.Transparent)
                    SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = value;
            }
        }

        /// <summary>A click asks ValidateCheckState first; cancelling keeps the state.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (ValidateCheckState != null)
            {
                CheckState next = CheckState == CheckState.Checked ? (ThreeState ? CheckState.Indeterminate : CheckState.Unchecked) : CheckState.Checked;
                if (CheckState == CheckState.Indeterminate)
                    next = CheckState.Unchecked;
                ValidateCheckStateEventArgs v = new ValidateCheckStateEventArgs(next);
                ValidateCheckState(this, v);
                if (v.Cancel)
                    return;
            }
            base.OnClick(e);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            if (CheckedValueChanged != null)
                CheckedValueChanged(this, EventArgs.Empty);
            if (AfterCheckStateChanged != null)
                AfterCheckStateChanged(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A combo of value list items: each item has a data value and a display text. Value is the
    /// selected item's data value; the items come from ValueList or from DataSource with
    /// ValueMember and DisplayMember.
    /// </summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        public delegate void ItemNotInListEventHandler(object sender, ValidationErrorEventArgs e);

        private ValueList valueList;
        private Appearance appearance, buttonAppearance;
        private object dataSource;
        private string displayMember = string.Empty, valueMember = string.Empty;
        private IBindingList boundList;
        private int filling;
        private object lastValidValue;
        private object lastValue;
        private bool readOnly;
        private ValueListSortStyle sortStyle;
        private UIElementBorderStyle borderStyle;

        public UltraComboEditor()
        {
            BindingGuard.Track(this);
            Appearance = new Appearance();
            ValueList = new ValueList();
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
        public bool UseAppStyling { get; set; }
        /// <summary>
        /// NullText is never shown: with a null value the text stays empty, unlike Infragistics,
        /// which shows NullText while the value is null.
        /// </summary>
        public string NullText { get; set; }
        public bool Nullable { get; set; }
        /// <summary>
        /// This hides the ComboBox property and is only stored, so typing never auto-completes,
        /// unlike Infragistics, where the mode turns on suggestion or appending as the user types.
        /// </summary>
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        #endregion

        #region items
        public ValueList ValueList
        {
            get { return valueList; }
            set
            {
                if (valueList != null)
                    valueList.ValueListItems.Changed -= Items_Changed;
                valueList = value ?? new ValueList();
                valueList.ValueListItems.Changed += Items_Changed;
                Refill();
            }
        }

        public new ValueListItemsCollection Items { get { return valueList.ValueListItems; } }

        public ValueListSortStyle SortStyle
        {
            get { return sortStyle; }
            set { sortStyle = value; Refill(); }
        }

        private void Items_Changed(object sender, EventArgs e)
        {
            if (filling == 0)
                Refill();
        }

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null)
                    boundList.ListChanged -= BoundList_ListChanged;
                dataSource = value;
                boundList = DataLists.GetList(value, null) as IBindingList;
                if (boundList != null)
                    boundList.ListChanged += BoundList_ListChanged;
                LoadItems();
            }
        }

        public new string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? string.Empty; if (dataSource != null) LoadItems(); }
        }

        public new string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; if (dataSource != null) LoadItems(); }
        }

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e) { LoadItems(); }

        /// <summary>Makes the value list from the data source's items.</summary>
        private void LoadItems()
        {
            filling++;
            try
            {
                valueList.ValueListItems.Clear();
                IList list = dataSource == null ? null : DataLists.GetList(dataSource, null);
                if (list != null)
                {
                    PropertyDescriptorCollection props = DataLists.GetItemProperties(list);
                    PropertyDescriptor vp = valueMember.Length > 0 ? props.Find(valueMember, true) : null;
                    PropertyDescriptor dp = displayMember.Length > 0 ? props.Find(displayMember, true) : null;
                    foreach (object item in list)
                    {
                        object v = vp != null ? vp.GetValue(item) : item;
                        object d = dp != null ? dp.GetValue(item) : v;
                        valueList.ValueListItems.Add(v, d == null || d is DBNull ? string.Empty : d.ToString());
                    }
                }
            }
            finally
            {
                filling--;
            }
            Refill();
        }

        /// <summary>Shows the value list's items, sorted, keeping the selected value.</summary>
        private void Refill()
        {
            object keep = Value;
            filling++;
            try
            {
                valueList.ValueListItems.Sort(sortStyle);
                BeginUpdate();
                base.Items.Clear();
                foreach (ValueListItem item in valueList.ValueListItems)
                    base.Items.Add(item);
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
            ValueListItem item = valueList.FindByDataValue(value);
            if (item != null)
            {
                base.SelectedItem = item;
                // The item already selected is not selected again: a text cleared meanwhile shows it again.
                if (base.Text != item.DisplayText)
                    base.Text = item.DisplayText;
            }
            else
            {
                base.SelectedIndex = -1;
                base.Text = value == null || value is DBNull || base.DropDownStyle == ComboBoxStyle.DropDownList ? string.Empty : value.ToString();
            }
        }
        #endregion

        #region value
        public new ValueListItem SelectedItem
        {
            get { return base.SelectedItem as ValueListItem; }
            set
            {
                if (value != null && base.Items.Contains(value))
                    base.SelectedItem = value;
                else
                    base.SelectedIndex = -1;
            }
        }

        /// <summary>The selected item's data value; with no item selected, the typed text or null.</summary>
        public object Value
        {
            get
            {
                ValueListItem item = SelectedItem;
                if (item != null)
                    return item.DataValue;
                return base.DropDownStyle != ComboBoxStyle.DropDownList && Text.Length > 0 ? Text : null;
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

        private void RaiseValueChanged()
        {
            object v = Value;
            if (Equals(v, lastValue))
                return;
            lastValue = v;
            if (SelectedItem != null)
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
            if (filling == 0 && base.DropDownStyle != ComboBoxStyle.DropDownList && SelectedItem == null)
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
            // As Windows' combo box, one whose list is opened takes the focus: under Mono the click that selects it keeps
            // none when it leaves a grid cell's edit, whose editor, removed, takes the focus with it.
            if (!Focused)
                Focus();
            base.OnDropDown(e);
            if (readOnly && IsHandleCreated)
                BeginInvoke(new Action(() => { if (!IsDisposed) DroppedDown = false; }));
        }

        /// <summary>Typed text selects the item of that text; other text raises ItemNotInList.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (SelectedItem != null && SelectedItem.DisplayText == Text)
                return;
            foreach (ValueListItem item in valueList.ValueListItems)
                if (string.Equals(item.DisplayText, Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    SelectedItem = item;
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
}
