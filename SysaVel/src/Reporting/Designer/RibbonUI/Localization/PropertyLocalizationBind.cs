namespace SysaVel.Reporting.Designer.RibbonUI.Localization
{
    /// <summary>
    /// One text of an object the ObjectLocalizer sets: the property, the section and key of the
    /// language's string and its default; a composite bind's key is the key name followed by
    /// the property name.
    /// </summary>
    internal class PropertyLocalizationBind
    {
        private readonly string sectionName;
        private readonly string keyName;
        private readonly string propertyName;
        private readonly string defaultValue;
        private readonly bool isComposite;

        public PropertyLocalizationBind(string sectionName, string keyName, string propertyName, string defaultValue, bool isComposite)
        {
            this.sectionName = sectionName;
            this.keyName = keyName;
            this.propertyName = propertyName;
            this.defaultValue = defaultValue;
            this.isComposite = isComposite;
        }

        public string SectionName { get { return sectionName; } }
        public string KeyName { get { return keyName; } }
        public string PropertyName { get { return propertyName; } }
        public string DefaultValue { get { return defaultValue; } }
        public bool IsComposite { get { return isComposite; } }
    }
}
