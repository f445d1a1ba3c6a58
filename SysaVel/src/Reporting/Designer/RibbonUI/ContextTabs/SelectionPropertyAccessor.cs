/*
 * Applies property changes from ribbon controls to each selected report control whose runtime type
 * equals one given type, bundling the per-control changes into one composite command. Property
 * descriptors for the type's browsable properties are fetched in the constructor and cached by
 * name on first lookup. In preview mode the values are set on the controls immediately, but the
 * command is kept in _previewCommand instead of being handed to the designer. The next preview
 * call or ResetPreview undoes it first, so previews never stack. A non-preview call passes the
 * command to the designer through AddCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SysaVel.Reporting.DOM;
using SysaVel.Framework.Model.CommandsModel;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
    internal class SelectionPropertyAccessor
    {
        /// <summary>
        /// Restricts lookups to browsable properties, so a non-browsable name yields a null
        /// descriptor.
        /// </summary>
        static readonly Attribute[] _attributes = new Attribute[] { BrowsableAttribute.Yes };
        private Type _type;
        private ReportDesigner _designer;
        private CompositeCommand _previewCommand;

        private PropertyDescriptorCollection _propertyDescriptorCollection;
        /// <summary>
        /// Caches Find results, including null results for names that were not found, so each name
        /// is searched at most once.
        /// </summary>
        private Dictionary<string, PropertyDescriptor> _descriptors = new Dictionary<string, PropertyDescriptor>();

        private SelectionPropertyAccessor()
        { 
        }

        public SelectionPropertyAccessor(ReportDesigner designer, Type type)
        {
            _designer = designer;
            _type = type;
            _propertyDescriptorCollection = TypeDescriptor.GetProperties(_type, _attributes);
        }

        public PropertyDescriptor GetPropertyDescriptor(string propertyName)
        {
            PropertyDescriptor descriptor = null;

            if (!_descriptors.TryGetValue(propertyName, out descriptor))
            {
                // The search is case-sensitive because ignoreCase is false.
                descriptor = _propertyDescriptorCollection.Find(propertyName, false);
                _descriptors.Add(propertyName, descriptor);
            }

            return descriptor;
        }

        public void ResetPreview()
        {
            if (_previewCommand != null)
            {
                // Undo reverts the values the last preview set; clearing the field afterwards
                // keeps the same preview from being undone twice.
                _previewCommand.Undo();
                _previewCommand = null;
            }
        }

        public void SetPropertyValue(PropertyDefinition propertyDefinition, bool previewMode)
        {
            if (previewMode)
            {
                // Removes the previous preview before the new one is applied, so the old values
                // are the baseline.
                ResetPreview();
            }

            if (_designer != null && _designer.Document != null && _designer.Selection.Selection.Count > 0)
            {
                CompositeCommand compositeCommand = new CompositeCommand();
                PropertyDescriptor descriptor = this.GetPropertyDescriptor(propertyDefinition.PropertyName);

                foreach (ReportControl reportControl in _designer.Selection.Selection)
                {
                    Type type = reportControl.GetType();

                    // Requires an exact type match, so controls of derived or base types in the
                    // selection are skipped.
                    if (type == _type)
                    {
                        Command command = SetProperty(reportControl, propertyDefinition, descriptor);
                        
                        if (command != null)
                        {
                            compositeCommand.Commands.Add(command);
                        }
                    }
                }

                // An empty composite, caused by no matching controls or by every change being
                // filtered out, records nothing and causes no redraw.
                if (compositeCommand.Commands.Count > 0)
                {
                    if (previewMode)
                    {
                        // The values are already on the controls, and the command is kept only so
                        // a later ResetPreview can undo it.
                        _previewCommand = compositeCommand;
                        _designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
                    }
                    else
                    {
                        _designer.AddCommand(compositeCommand);
                        // Signals a document change instead of the plain view refresh used for
                        // previews.
                        _designer.UpdateView(new DesignerToolArgs() { DocumentChanged = true });
                    }
                }
            }
        }

        /// <summary>
        /// Sets two properties on each matching control in one composite, so a single undo reverts
        /// both.
        /// </summary>
        public void SetPropertyValue(PropertyDefinition propertyDefinition, PropertyDefinition propertyDefinition2, bool previewMode)
        {
            if (previewMode)
            {
                ResetPreview();
            }

            if (_designer != null && _designer.Document != null && _designer.Selection.Selection.Count > 0)
            {
                CompositeCommand compositeCommand = new CompositeCommand();
                PropertyDescriptor descriptor = this.GetPropertyDescriptor(propertyDefinition.PropertyName);
                PropertyDescriptor descriptor2 = this.GetPropertyDescriptor(propertyDefinition2.PropertyName);

                foreach (ReportControl reportControl in _designer.Selection.Selection)
                {
                    Type type = reportControl.GetType();

                    if (type == _type)
                    {
                        Command command = SetProperty(reportControl, propertyDefinition, descriptor);

                        if (command != null)
                        {
                            compositeCommand.Commands.Add(command);
                        }

                        command = SetProperty(reportControl, propertyDefinition2, descriptor2);

                        if (command != null)
                        {
                            compositeCommand.Commands.Add(command);
                        }
                    }
                }

                if (compositeCommand.Commands.Count > 0)
                {
                    if (previewMode)
                    {
                        _previewCommand = compositeCommand;
                        _designer.UpdateView(new DesignerToolArgs() { UpdateView = true });
                    }
                    else
                    {
                        _designer.AddCommand(compositeCommand);
                        _designer.UpdateView(new DesignerToolArgs() { DocumentChanged = true });
                    }
                }
            }
        }

        /// <summary>
        /// Sets the value on the control right away and returns a command that records the old and
        /// new values, or null. The new value is read back after SetValue, so it records what the
        /// property actually stored. When GetNewValue is present, it derives the value from the
        /// current value, the definition's Value and its Parameters.
        /// </summary>
        public static Command SetProperty(ReportControl control, PropertyDefinition propertyDefinition, PropertyDescriptor descriptor)
        {
            object oldValue;
            object newValue;

            if (propertyDefinition.GetNewValue == null)
            {
                oldValue = descriptor.GetValue(control);

                descriptor.SetValue(control, propertyDefinition.Value);

                newValue = descriptor.GetValue(control);
            }
            else
            {
                oldValue = descriptor.GetValue(control);

                newValue = propertyDefinition.GetNewValue(oldValue, propertyDefinition.Value, propertyDefinition.Parameters);

                descriptor.SetValue(control, newValue);
                newValue = descriptor.GetValue(control);
            }
            
            Command command = null;
            
            // Without CompareValues, a command is created even when nothing changed. With it, a
            // command is created only when the values differ. The two-sided test handles nulls:
            // null to 5 passes through the second clause, null to null creates no command, and 10
            // to 10 creates none.
            if (!propertyDefinition.CompareValues)
            {
                command = new ChangePropertyCommand(control, descriptor.Name, newValue, oldValue);
            }
            else if ((oldValue != null && !oldValue.Equals(newValue)) || (newValue != null && !newValue.Equals(oldValue)))
            {
                command = new ChangePropertyCommand(control, descriptor.Name, newValue, oldValue);
            }

            return command;
        }
    }
}
