/*
 * Records, per object, which properties take which localization keys, and Localize applies them
 * all from the current language. Each binding is resolved through TypeDescriptor against the
 * object's browsable properties and set through the property descriptor. A composite binding looks
 * up KeyName joined with PropertyName, while a plain binding uses KeyName alone. Call Add for each
 * property first, then call Localize whenever the language changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.ComponentModel;

using SysaVel.Framework.Localization;
using SysaVel.Reporting.Designer.RibbonUI.Localization;

namespace SysaVel.Reporting.Designer.RibbonUI.Localization
{
    internal class ObjectLocalizer
    {
        /// <summary>
        /// Keyed by the object's Equals and GetHashCode. Each list keeps its bindings in the order
        /// they were added.
        /// </summary>
        private Dictionary<object, List<PropertyLocalizationBind>> objectBinds = new Dictionary<object, List<PropertyLocalizationBind>>();

        public ObjectLocalizer()
        {
        }

        public ObjectLocalizer(string defaultSectionName)
        {
            this.DefaultSectionName = defaultSectionName;
        }

        public string DefaultSectionName
        {
            get;
            set;
        }

        public void Add(object obj, string sectionName, string keyName, string propertyName, string defaultValue, bool isComposite)
        {
            List<PropertyLocalizationBind> binds;
            // The first Add for an object creates its list. A repeated binding is appended,
            // applied a second time, and the later one wins.
            if (!objectBinds.TryGetValue(obj, out binds))
            {
                binds = new List<PropertyLocalizationBind>();
                objectBinds.Add(obj, binds);
            }

            binds.Add(new PropertyLocalizationBind(sectionName, keyName, propertyName, defaultValue, isComposite));
        }

        public void Add(object obj, string keyName, string propertyName, string defaultValue)
        {
            // Uses DefaultSectionName, which is null if neither the constructor nor the setter
            // gave it a value, and always marks the binding as composite.
            Add(obj, this.DefaultSectionName, keyName, propertyName, defaultValue, true);
        }

        public void Localize()
        {
            ILanguage language = Language.CurrentLanguage;

            foreach (KeyValuePair<object, List<PropertyLocalizationBind>> objectBind in objectBinds)
            {
                object obj = objectBind.Key;
                // Only browsable properties are found, so bindings to non-browsable or missing
                // properties are silently skipped.
                PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties(obj, new Attribute[] { BrowsableAttribute.Yes });
                foreach (PropertyLocalizationBind propertyBind in objectBind.Value)
                {
                    // The name match is case-sensitive because ignoreCase is false.
                    PropertyDescriptor descriptor = descriptors.Find(propertyBind.PropertyName, false);
                    if (descriptor != null)
                    {
                        if (propertyBind.IsComposite)
                        {
                            // Example: KeyName "Save" with PropertyName "Text" is looked up as key
                            // "SaveText". If that key is missing, DefaultValue is passed as the
                            // fallback.
                            descriptor.SetValue(obj, 
                                                language.GetString(propertyBind.SectionName, 
                                                                   string.Format("{0}{1}", propertyBind.KeyName, propertyBind.PropertyName), 
                                                                   propertyBind.DefaultValue));
                        }
                        else
                        {
                            // The key is used as it stands, so several properties can share a
                            // single entry.
                            descriptor.SetValue(obj,
                                                language.GetString(propertyBind.SectionName,
                                                                   propertyBind.KeyName,
                                                                   propertyBind.DefaultValue));
                        }
                    }
                }
            }
        }
    }
}
