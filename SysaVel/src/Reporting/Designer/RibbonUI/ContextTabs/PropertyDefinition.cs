namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    /// <summary>
    /// A property to set on the selected controls: its name and value, or a function making the
    /// new value from the old (GetNewValue, given Value and Parameters). With CompareValues a
    /// change is recorded only when the value really changes; without, it always is.
    /// </summary>
    internal class PropertyDefinition
    {
        public PropertyDefinition(string propertyName, object value)
            : this(propertyName, value, null, true)
        {
        }

        public PropertyDefinition(string propertyName, object value, bool compareValues)
            : this(propertyName, value, null, compareValues)
        {
        }

        public PropertyDefinition(string propertyName, object value, GetNewValueDelegate getNewValue, bool compareValues)
        {
            PropertyName = propertyName;
            Value = value;
            GetNewValue = getNewValue;
            CompareValues = compareValues;
        }

        public string PropertyName { get; private set; }
        public object Value { get; private set; }
        public GetNewValueDelegate GetNewValue { get; private set; }
        public object Parameters { get; set; }
        public bool CompareValues { get; private set; }
    }

    /// <summary>Where a bar code shows its text (the "None" entry of the group turns the label off instead).</summary>
    public enum BarCodeLabelPosition
    {
        Top,
        Bottom
    }
}
