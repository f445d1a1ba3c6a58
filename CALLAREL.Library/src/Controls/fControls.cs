/*
 * Supplies three Infragistics-based input controls with shared house styling: a flat check box, a
 * pick-only combo editor and an editable grid-backed combo. Each one handles the numpad plus key
 * by moving focus to the next control inside its nearest UserControl or Form ancestor, and each
 * carries a PrefToSave string for callers to read and write. The two combos switch between normal,
 * disabled and error colors from Constants.General, and they clear the error color once the user
 * types. For an ArrayList source, both combos bind through a Key value member and a display member
 * named after the current language. The pick-only combo also steers blank text to an item whose
 * value is empty.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using CALLAREL.Constants;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Flat check box with dim gray text and no OS theming. Whenever its first data binding
    /// completes, it turns an indeterminate state into unchecked.
    /// </summary>
    public class CALLARELCheckBox : Infragistics.Win.UltraWinEditors.UltraCheckEditor
    {
        private IContainer components;
        private string strPrefToSave = string.Empty;

        #region Init
        //Constructor
        public CALLARELCheckBox()
        {
            // Layout is suspended while the size and style defaults are applied;
            // ResumeLayout(false) below resumes without forcing an immediate layout pass.
            this.SuspendLayout();
            this.AutoSize = false;
            this.Location = new Point(0, 0);
            this.Name = "checkBox1";
            this.Size = new Size(150, 15);
            this.TabIndex = 0;
            this.Text = "checkBox1";

            // The custom check style, flat mode and disabled OS themes make the check glyph follow
            // this control's Appearance instead of the system theme.
            this.Style = Infragistics.Win.EditCheckStyle.Custom;
            this.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.Appearance.ForeColor = Color.DimGray;
            this.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);

            this.ResumeLayout(false);

            // This style lets callers assign Color.Transparent as BackColor; WinForms refuses a
            // transparent BackColor on a control without it.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // This zero margin replaces the one-pixel side margin set above, so the final margin
            // is 0 on every side.
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // The handler is attached on each change to the bindings collection, because bindings
            // are usually added after construction.
            this.DataBindings.CollectionChanged += new CollectionChangeEventHandler(DataBindings_CollectionChanged);

            this.GotFocus += new EventHandler(CALLARELCheckBox_GotFocus);
            this.KeyDown += new KeyEventHandler(CALLARELCheckBox_KeyDown);
        }

        /// <summary>
        /// The numpad plus key acts like Tab here: focus moves to the next tab stop within the
        /// enclosing user control or form. Any other key goes on to the editor unchanged.
        /// </summary>
        private void CALLARELCheckBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Add)
            {
                try
                {
                    // Walks up from the direct parent and stops at the first ancestor whose type
                    // strictly derives from UserControl or Form. If none is found, it stops at the
                    // topmost ancestor, so ctrl ends as either that container or the root.
                    Control ctrl = this.Parent;
                    while (ctrl.Parent != null)
                    {
                        if ((ctrl.GetType().IsSubclassOf(typeof(UserControl)) ||
                            ctrl.GetType().IsSubclassOf(typeof(Form)))) break;
                        ctrl = ctrl.Parent;
                    }

                    if (ctrl != null)
                    {
                        // Arguments mean forward, tab stops only, descend into nested containers,
                        // and wrap at the end. Suppressing the key press keeps the '+' character
                        // from reaching the editor.
                        ctrl.SelectNextControl(this, true, true, true, true);
                        e.SuppressKeyPress = true;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Update the data bindings of this checkbox only
        /// </summary>
        public void UpdateData()
        {
            // Pushes each bound property's current value to its data source at once, without
            // waiting for the binding's update mode. With no bindings, nothing is written.
            if (this.DataBindings.Count > 0)
            {
                foreach (Binding dBinding in this.DataBindings)
                    dBinding.WriteValue();
            }
        }

        private void DataBindings_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            if (this.DataBindings.Count > 0)
            {
                // Only the first binding is watched. Its BindingComplete fires after it pushes a
                // value to, or pulls a value from, the data source.
                this.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(CALLARELCheckBox_BindingComplete);
            }
        }

        private void CALLARELCheckBox_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            this.SuspendLayout();
            // A third state coming from the bound source, for example a value the box cannot show
            // as true or false, is shown as plain unchecked.
            if (this.CheckState == System.Windows.Forms.CheckState.Indeterminate)
            {
                this.CheckState = System.Windows.Forms.CheckState.Unchecked;
                this.Checked = false;
            }
            this.ResumeLayout(false);
        }

        private void CALLARELCheckBox_GotFocus(object sender, EventArgs e)
        {
            // Raises this control in its parent's z-order, so a focused box that overlaps its
            // siblings is drawn on top of them.
            this.BringToFront();
        }

        private void CALLARELCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            this.CheckStateChanged -= new EventHandler(CALLARELCheckBox_CheckStateChanged);
            this.SuspendLayout();
            if (this.CheckState == System.Windows.Forms.CheckState.Indeterminate)
            {
                this.CheckState = System.Windows.Forms.CheckState.Unchecked;
                this.Checked = false;
            }
            this.ResumeLayout(false);

            this.CheckStateChanged += new EventHandler(CALLARELCheckBox_CheckStateChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose and only if the container
            // exists. The base class then releases the editor itself.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Preference used to save the check status in the registry
        /// </summary>
        public string PrefToSave
        {
            get { return strPrefToSave; }
            set { strPrefToSave = value; }
        }
        #endregion
    }

    /// <summary>
    /// Non-editable combobox to be used just as "choose" combo
    /// </summary>
    public class CALLARELCombobox : Infragistics.Win.UltraWinEditors.UltraComboEditor
    {
        private string strPrefToSave = string.Empty;
        #region Init
        //Constructor
        public CALLARELCombobox()
        {
            // The fixed 155x14 size, missing border and flat look give the combo the house style.
            // Append autocomplete fills in the rest of the first matching item as the user types.
            this.AutoSize = false;
            this.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.UseFlatMode = DefaultableBoolean.True;
            this.Size = new System.Drawing.Size(155, 14);
            this.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.SortStyle = ValueListSortStyle.Ascending;
            this.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Raised when typed text matches no item. The handler below decides whether to fall
            // back to a value or keep the user in the field.
            this.ItemNotInList += new Infragistics.Win.UltraWinEditors.UltraComboEditor.ItemNotInListEventHandler(CALLARELCombobox_ItemNotInList);
            this.TextChanged += new System.EventHandler(this.CALLARELCombobox_TextChanged);

            // Normal and disabled background colors come from the shared constants, so every combo
            // built from this class looks the same.
            this.Appearance.BackColor = Constants.General.TextBoxNormalColor;
            this.Appearance.BackColorDisabled = Constants.General.TextBoxDisabledColor;
            this.EnabledChanged += new EventHandler(CALLARELCombobox_EnabledChanged);

            KeyDown += new KeyEventHandler(CALLARELCombobox_KeyDown);
            this.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        }

        /// <summary>
        /// Numpad plus moves focus forward the same way the check box does: up to the nearest
        /// UserControl or Form subclass, then SelectNextControl with wrapping.
        /// </summary>
        private void CALLARELCombobox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Add)
            {
                try
                {
                    Control ctrl = this.Parent;
                    while (ctrl.Parent != null)
                    {
                        if ((ctrl.GetType().IsSubclassOf(typeof(UserControl)) ||
                            ctrl.GetType().IsSubclassOf(typeof(Form)))) break;
                        ctrl = ctrl.Parent;
                    }

                    if (ctrl != null)
                    {
                        ctrl.SelectNextControl(this, true, true, true, true);
                        e.SuppressKeyPress = true;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// This property hides the base ReadOnly instead of overriding it. The color switch runs
        /// only when the value is set through a CALLARELCombobox reference.
        /// </summary>
        public bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                base.ReadOnly = value;
                // The disabled color shows when the combo is read-only or disabled. White and
                // normal button text show only when it is both editable and enabled.
                if (value || !this.Enabled)
                {
                    this.Appearance.BackColor = Constants.General.TextBoxDisabledColor;
                    this.ButtonAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
                }
                else
                {
                    this.Appearance.BackColor = Color.White;
                    this.ButtonAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
        }

        private void CALLARELCombobox_EnabledChanged(object sender, EventArgs e)
        {
            // Repeats the ReadOnly color rule, so toggling Enabled alone also refreshes the
            // colors.
            if (this.ReadOnly || !this.Enabled)
            {
                this.Appearance.BackColor = Constants.General.TextBoxDisabledColor;
                this.ButtonAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            }
            else
            {
                this.Appearance.BackColor = Color.White;
                this.ButtonAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }

        private void CALLARELCombobox_TextChanged(object sender, EventArgs e)
        {
            // Any text change clears a previously set error color back to the normal background.
            if (this.Appearance.BackColor == Constants.General.TextBoxErrorColor)
                this.Appearance.BackColor = Constants.General.TextBoxNormalColor;

            // Example: the user deletes all the text, and Items[0] has DataValue "". That first
            // item is selected, unless it is already selected, which avoids re-raising the change.
            if (this.Text.Trim().Equals(string.Empty) && this.Items.Count != 0)
            {
                if (this.Items[0].DataValue.ToString().Trim().Equals(string.Empty))
                {
                    if (this.SelectedItem != this.Items[0])
                        this.SelectedItem = this.Items[0];
                }
            }
        }

        private void CALLARELCombobox_ItemNotInList(object sender, ValidationErrorEventArgs e)
        {
            try
            {
                // Text that is only whitespace counts as no choice. The combo takes the empty
                // first item if one exists, otherwise the last valid value. With neither, the
                // value is left as it is.
                if (e.InvalidText.Trim() == string.Empty)
                {
                    if (this.Items.Count > 0 && this.Items[0].DataValue.ToString().Trim().Equals(string.Empty))
                    {
                        this.Value = this.Items[0].DataValue;
                    }
                    else if (e.LastValidValue != null)
                    {
                        this.Value = e.LastValidValue;
                    }
                }
                else
                {
                    // Non-blank text that is not in the list is cleared, and focus is kept on the
                    // combo so the user must pick a real item.
                    this.Value = string.Empty;
                    e.RetainFocus = true;
                }
            }
            catch (Exception)
            {
                // If assigning a fallback value throws, the combo returns to the last valid value.
                this.Value = e.LastValidValue;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Preference used to save the selected value in the registry
        /// </summary>
        public string PrefToSave
        {
            get { return strPrefToSave; }
            set { strPrefToSave = value; }
        }

        public object DataSource
        {
            get { return base.DataSource; }
            set
            {
                // The exact-type check means only a plain ArrayList, not a subclass of it, gets
                // the Key/language member mapping. The language comes from Globals.Mandate if it
                // is set, otherwise from the configured last used language.
                if (value != null && value.GetType() == typeof(ArrayList))
                {
                    base.ValueMember = "Key";
                    if (Globals.Mandate != null)
                    {
                        base.DisplayMember = Globals.Mandate.Language;
                    }
                    else
                    {
                        base.DisplayMember = Globals.Config.LastUsedLanguage;
                    }
                }

                // Members are set before the source is assigned, so the items are built with the
                // right value and display text. Afterwards an empty item is preselected, and any
                // failure there is ignored.
                base.DataSource = value;
                try
                {
                    SelectEmptyValue();
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns the selected item's DataValue. When nothing is selected, the resulting exception
        /// is swallowed and null is returned.
        /// </summary>
        public object SelectedValue
        {
            get
            {
                try
                {
                    return this.SelectedItem.DataValue;
                }
                catch
                {
                    return null;
                }

            }
            set
            {
                // Selects the first item whose DataValue equals the given value. If no item
                // matches, or there is no value list, the current selection stays unchanged.
                if (this.ValueList == null)
                    return;
                foreach (ValueListItem item in this.ValueList.ValueListItems)
                {
                    if (item.DataValue.Equals(value))
                    {
                        this.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the first item whose DataValue converts to an empty string. If there is none,
        /// the combo shows a localized prompt as NullText instead.
        /// </summary>
        public void SelectEmptyValue()
        {
            foreach (ValueListItem item in this.ValueList.ValueListItems)
            {
                if (item.DataValue.ToString() == string.Empty)
                {
                    this.SelectedItem = item;
                    return;
                }
            }

            //if an item with empty value haven't be found then
            if (Globals.Mandate != null)
            {
                // The prompt text is looked up by the current language. It is set only while
                // Globals.Mandate exists; otherwise NullText keeps its previous value.
                this.NullText = General.ComboFirstChoiceChoose[Globals.Mandate.Language];
            }
        }

        #endregion
    }

    /// <summary>
    /// Editable drop-down combo built on an UltraGrid. It can show its list as one headerless
    /// column of the display member or as the full multi-column grid.
    /// </summary>
    public class CALLARELComboEditable : Infragistics.Win.UltraWinGrid.UltraCombo
    {
        #region vars
        /// <summary>
        /// Backing value of ShowDropDownSingleColumn. It records the last requested mode.
        /// </summary>
        private bool lDropDownSingle;
        #endregion

        #region Properties

        private string strPrefToSave = string.Empty;
        /// <summary>
        /// Preference used to save the selected value in the registry
        /// </summary>
        public string PrefToSave
        {
            get { return strPrefToSave; }
            set { strPrefToSave = value; }
        }

        #endregion
        #region Init
        //Constructor
        public CALLARELComboEditable()
        {
            // The designer layout is applied first, so the size, border and color settings below
            // take precedence over it.
            InitializeComponent();
            this.AutoSize = false;
            this.BorderStyle = UIElementBorderStyle.None;
            this.UseFlatMode = DefaultableBoolean.True;
            this.Size = new System.Drawing.Size(155, 14);
            this.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;

            this.Appearance.BackColorDisabled = Constants.General.TextBoxDisabledColor;
            this.ButtonAppearance.BackColorDisabled = System.Drawing.SystemColors.Control;
            this.ButtonAppearance.ForeColorDisabled = Color.Black;

            this.KeyDown += new KeyEventHandler(CALLARELComboEditable_KeyDown);
            this.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            this.KeyPress += new KeyPressEventHandler(CALLARELComboEditable_KeyPress);
        }

        private void CALLARELComboEditable_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press clears an error color back to the normal background.
            if (this.Appearance.BackColor == Constants.General.TextBoxErrorColor)
                this.Appearance.BackColor = Constants.General.TextBoxNormalColor;
        }

        private void CALLARELComboEditable_KeyDown(object sender, KeyEventArgs e)
        {
            // Numpad plus moves focus to the next tab stop inside the nearest UserControl or Form
            // subclass and suppresses the '+' character.
            if (e.KeyCode == Keys.Add)
            {
                try
                {
                    Control ctrl = this.Parent;
                    while (ctrl.Parent != null)
                    {
                        if ((ctrl.GetType().IsSubclassOf(typeof(UserControl)) ||
                            ctrl.GetType().IsSubclassOf(typeof(Form)))) break;
                        ctrl = ctrl.Parent;
                    }

                    if (ctrl != null)
                    {
                        ctrl.SelectNextControl(this, true, true, true, true);
                        e.SuppressKeyPress = true;
                    }
                }
                catch { }
            }
        }

        public object DataSource
        {
            get { return base.DataSource; }
            set
            {
                // Here the source is bound first and the members are mapped afterwards. The
                // language name is taken from Globals.Mandate only, with no fallback.
                base.DataSource = value;
                if (this.DataSource != null && this.DataSource.GetType() == typeof(ArrayList))
                {
                    base.ValueMember = "Key";
                    base.DisplayMember = Globals.Mandate.Language;
                }
            }
        }

        /// <summary>
        /// Hides the base ReadOnly. Unlike the pick-only combo, this class has no EnabledChanged
        /// handler, so the colors refresh only when ReadOnly is set.
        /// </summary>
        public bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                base.ReadOnly = value;
                if (value || !this.Enabled)
                {
                    this.Appearance.BackColor = Constants.General.TextBoxDisabledColor;
                    this.ButtonAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
                }
                else
                {
                    this.Appearance.BackColor = Color.White;
                    this.ButtonAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
        }

        public static void SetDropDownSingleColumn(UltraGridLayout pDisplayLayout, string pDisplayMember)
        {
            // Hides every column in the first band, then shows only the display member column with
            // fixed 15-pixel white rows, no header, no caption and single-row selection.
            foreach (UltraGridColumn col in pDisplayLayout.Bands[0].Columns)
            {
                col.Hidden = true;
            }

            try
            {
                // If no column has the given name, the indexer throws. The catch below then skips
                // all remaining styling and leaves every column hidden.
                pDisplayLayout.Bands[0].Columns[pDisplayMember].Hidden = false;
                pDisplayLayout.Bands[0].ColHeadersVisible = false;
                pDisplayLayout.Override.MinRowHeight = 15;
                pDisplayLayout.Override.DefaultRowHeight = 15;

                pDisplayLayout.Override.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
                pDisplayLayout.Override.RowAppearance.BorderColor = Color.White;

                pDisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
                pDisplayLayout.Override.CellAppearance.BorderColor = Color.White;
                pDisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.Word;
                pDisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                pDisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;

                pDisplayLayout.Override.SelectTypeCell = SelectType.None;
                pDisplayLayout.Override.SelectTypeCol = SelectType.None;
                pDisplayLayout.Override.SelectTypeRow = SelectType.Single;
            }
            catch (Exception)
            {
                //in case the value we are trying to show in combo is not present
            }
        }

        /// <summary>
        /// Setting true applies the single-column layout, stretches the last visible column to fill
        /// the width and auto-sizes the display column. Setting false unhides the columns and
        /// headers but keeps the other styling.
        /// </summary>
        public bool ShowDropDownSingleColumn
        {
            get { return lDropDownSingle; }
            set
            {
                lDropDownSingle = value;
                if (value)
                {
                    SetDropDownSingleColumn(this.DisplayLayout, this.DisplayMember);
                    this.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
                    this.DisplayLayout.Bands[0].Columns[this.DisplayMember].PerformAutoResize();
                }
                else
                {
                    // Each column in the first band becomes visible again, and the column headers
                    // are shown.
                    foreach (UltraGridColumn col in this.DisplayLayout.Bands[0].Columns)
                    {
                        col.Hidden = false;
                    }
                    this.DisplayLayout.Bands[0].ColHeadersVisible = true;
                }
            }
        }
        #endregion


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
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

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // UltraGridBaseSimulation
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            ultraGridBand1.Header.Appearance = appearance2;
            this.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.DisplayLayout.MaxColScrollRegions = 1;
            this.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.DisplayLayout.Override.CellAppearance = appearance9;
            this.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.DisplayLayout.Override.CellPadding = 0;
            this.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            this.DisplayLayout.Override.FilterClearButtonAppearance = appearance10;
            this.DisplayLayout.Override.MinRowHeight = 16;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.DisplayLayout.Override.RowAppearance = appearance11;
            this.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ResumeLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
