// Stands in for the Infragistics WinForms controls: Infragistics.Win basics (enums, Appearance,
// value lists, UI elements and draw filters), written from the project's calls on top of WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Inset, InsetSoft, Raised, Rounded1 }
    public enum GradientStyle { Default, Vertical, Horizontal, Elliptical }
    public enum GradientAlignment { Default, Element }
    public enum AutoCompleteMode { Default, Append, Suggest, SuggestAppend }
    public enum ValueListSortStyle { None, Ascending, Descending, AscendingByValue }
    public enum TextTrimming { Default, Word, EllipsisCharacter }
    public enum HeaderStyle { Default, WindowsXPCommand, XPThemed, WindowsVista }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum EditCheckStyle { Default, CheckBox, Custom }
    public enum Alpha { Default, Transparent }
    [Flags]
    public enum DrawPhase { BeforeDrawForeground = 4 }

    /// <summary>Font settings of an appearance.</summary>
    public class FontData
    {
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public string BoldAsString { get; set; }
        public string ItalicAsString { get; set; }

        /// <summary>The font these settings make from the given base font.</summary>
        internal Font Apply(Font pBase)
        {
            if (Name == null && SizeInPoints == 0 && BoldAsString == null && ItalicAsString == null)
                return pBase;
            FontStyle style = pBase.Style;
            if (BoldAsString != null)
                style = BoldAsString == "True" ? style | FontStyle.Bold : style & ~FontStyle.Bold;
            if (ItalicAsString != null)
                style = ItalicAsString == "True" ? style | FontStyle.Italic : style & ~FontStyle.Italic;
            return new Font(Name ?? pBase.FontFamily.Name, SizeInPoints > 0 ? SizeInPoints : pBase.SizeInPoints, style);
        }
    }

    /// <summary>
    /// Colours, alignment and font of a part of a control. Controls listen to Changed and apply
    /// the colours; the gradient and border settings are kept only.
    /// </summary>
    public class Appearance
    {
        private Color backColor = Color.Empty, foreColor = Color.Empty;
        private Color backColorDisabled = Color.Empty, foreColorDisabled = Color.Empty;
        private HAlign textHAlign;
        private VAlign textVAlign;
        private object image;

        public event EventHandler Changed;

        public Appearance() { FontData = new FontData(); }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BackColorDisabled { get { return backColorDisabled; } set { backColorDisabled = value; OnChanged(); } }
        public Color ForeColorDisabled { get { return foreColorDisabled; } set { foreColorDisabled = value; OnChanged(); } }
        public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; OnChanged(); } }
        public VAlign TextVAlign { get { return textVAlign; } set { textVAlign = value; OnChanged(); } }
        public object Image { get { return image; } set { image = value; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public HAlign ImageHAlign { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public FontData FontData { get; private set; }

        public string TextHAlignAsString
        {
            get { return TextHAlign.ToString(); }
            set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value); }
        }

        public string TextVAlignAsString
        {
            get { return TextVAlign.ToString(); }
            set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value); }
        }

        /// <summary>
        /// Reset clears the colours, alignments, image and font here but leaves BackGradientStyle,
        /// BackGradientAlignment, TextTrimming, ImageHAlign and BackColorAlpha as they were.
        /// Infragistics' Reset, by contrast, returns every property of the appearance to its
        /// default.
        /// </summary>
        public void Reset()
        {
            backColor = foreColor = backColorDisabled = foreColorDisabled = Color.Empty;
            textHAlign = HAlign.Default;
            textVAlign = VAlign.Default;
            image = null;
            BackColor2 = BorderColor = Color.Empty;
            FontData = new FontData();
            OnChanged();
        }

        /// <summary>The alignment as WinForms content alignment, for cells and editors.</summary>
        internal DataGridViewContentAlignment CellAlignment
        {
            get
            {
                int h = textHAlign == HAlign.Center ? 1 : textHAlign == HAlign.Right ? 2 : 0;
                int v = textVAlign == VAlign.Top ? 0 : textVAlign == VAlign.Bottom ? 2 : 1;
                return (DataGridViewContentAlignment)(1 << (v * 4 + h));
            }
        }

        internal static Image ImageOf(object pImage)
        {
            return pImage as Image ?? (pImage is Icon ? ((Icon)pImage).ToBitmap() : null);
        }
    }

    /// <summary>A list of data values with display texts, used by combos and grid columns.</summary>
    public interface IValueList
    {
        string GetText(object dataValue);
        object GetValue(int index);
        /// <summary>The data value of the item with this display text, and its index (-1 and null when none has it).</summary>
        object GetValue(string text, ref int index);
        int SelectedItemIndex { get; set; }
        /// <summary>The data value and display text of each item, in list order.</summary>
        IList<KeyValuePair<object, string>> Entries { get; }
    }

    public class ValueListItem
    {
        private string displayText;

        public ValueListItem() { }
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; this.displayText = displayText; }

        public object DataValue { get; set; }

        public string DisplayText
        {
            get { return displayText ?? (DataValue == null ? string.Empty : DataValue.ToString()); }
            set { displayText = value; }
        }

        public override string ToString() { return DisplayText; }
    }

    public class ValueListItemsCollection : IEnumerable
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        internal event EventHandler Changed;

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }

        public ValueListItem Add(object dataValue, string displayText)
        {
            return Add(new ValueListItem(dataValue, displayText));
        }

        public ValueListItem Add(ValueListItem item)
        {
            items.Add(item);
            OnChanged();
            return item;
        }

        public void Clear() { items.Clear(); OnChanged(); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        internal void Sort(ValueListSortStyle style)
        {
            if (style == ValueListSortStyle.None)
                return;
            Comparison<ValueListItem> cmp = (a, b) => string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCultureIgnoreCase);
            if (style == ValueListSortStyle.AscendingByValue)
                cmp = (a, b) => Comparer.Default.Compare(a.DataValue is DBNull ? null : a.DataValue, b.DataValue is DBNull ? null : b.DataValue);
            items.Sort(cmp);
            if (style == ValueListSortStyle.Descending)
                items.Reverse();
        }
    }

    /// <summary>Items with data values and display texts, for a combo editor or a grid column.</summary>
    public class ValueList : IValueList
    {
        public ValueList() { ValueListItems = new ValueListItemsCollection(); SelectedItemIndex = -1; }

        public ValueListItemsCollection ValueListItems { get; private set; }
        public int SelectedItemIndex { get; set; }

        internal ValueListItem FindByDataValue(object dataValue)
        {
            foreach (ValueListItem item in ValueListItems)
                if (SameValue(item.DataValue, dataValue))
                    return item;
            return null;
        }

        public string GetText(object dataValue)
        {
            ValueListItem item = FindByDataValue(dataValue);
            return item == null ? null : item.DisplayText;
        }

        public object GetValue(int index)
        {
            return index >= 0 && index < ValueListItems.Count ? ValueListItems[index].DataValue : null;
        }

        public object GetValue(string text, ref int index)
        {
            return ValueOfText(this, text, ref index);
        }

        internal static object ValueOfText(IValueList pList, string pText, ref int pIndex)
        {
            IList<KeyValuePair<object, string>> entries = pList.Entries;
            for (pIndex = 0; pIndex < entries.Count; pIndex++)
                if (entries[pIndex].Value == pText)
                    return entries[pIndex].Key;
            pIndex = -1;
            return null;
        }

        IList<KeyValuePair<object, string>> IValueList.Entries
        {
            get
            {
                List<KeyValuePair<object, string>> list = new List<KeyValuePair<object, string>>();
                foreach (ValueListItem item in ValueListItems)
                    list.Add(new KeyValuePair<object, string>(item.DataValue, item.DisplayText));
                return list;
            }
        }

        /// <summary>Equality of two data values, with numbers of different types compared by value.</summary>
        internal static bool SameValue(object a, object b)
        {
            if (a == null || a is DBNull)
                return b == null || b is DBNull;
            if (b == null || b is DBNull)
                return false;
            if (a.Equals(b))
                return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); }
                catch { return false; }
            }
            return false;
        }
    }

    /// <summary>Finds the list behind a data source and the properties of its items.</summary>
    internal static class DataLists
    {
        internal static IList GetList(object dataSource, string dataMember)
        {
            object ds = dataSource;
            System.Data.DataSet set = ds as System.Data.DataSet;
            if (set != null && !string.IsNullOrEmpty(dataMember) && set.Tables.Contains(dataMember))
                return set.Tables[dataMember].DefaultView;
            IListSource source = ds as IListSource;
            if (source != null)
                ds = source.GetList();
            if (!string.IsNullOrEmpty(dataMember))
                return ListBindingHelper.GetList(dataSource, dataMember) as IList;
            return ds as IList;
        }

        internal static PropertyDescriptorCollection GetItemProperties(IList list)
        {
            ITypedList typed = list as ITypedList;
            if (typed != null)
                return typed.GetItemProperties(null);
            if (list == null)
                return new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            if (list.Count > 0 && list[0] != null)
                return TypeDescriptor.GetProperties(list[0]);
            System.Reflection.PropertyInfo indexer = list.GetType().GetProperty("Item", new[] { typeof(int) });
            return indexer != null && indexer.PropertyType != typeof(object)
                ? TypeDescriptor.GetProperties(indexer.PropertyType) : new PropertyDescriptorCollection(new PropertyDescriptor[0]);
        }
    }

    /// <summary>A drawn part of a control; GetContext gives the object it shows.</summary>
    public class UIElement
    {
        private readonly object[] contexts;

        public UIElement(params object[] pContexts) { contexts = pContexts; }

        /// <summary>
        /// GetContext looks only through the objects given to this element's constructor, and gives
        /// null when none of them is of the type. Infragistics' UIElement also searches up through
        /// its parent elements.
        /// </summary>
        public object GetContext(Type type)
        {
            foreach (object o in contexts)
                if (o != null && type.IsInstanceOfType(o))
                    return o;
            return null;
        }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; private set; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    public struct UIElementDrawParams
    {
        public UIElementDrawParams(UIElement element, Graphics graphics) : this() { Element = element; Graphics = graphics; }
        public UIElement Element { get; private set; }
        public Graphics Graphics { get; private set; }
    }

    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }
}
