// Stands in for the Infragistics WinForms controls: how a bound check editor's CheckState reaches its
// data. .NET's binding formats a bool or a null value to CheckState (null: Indeterminate) and back; Mono's
// converts neither, so the check editor shows the binding its CheckState as the bool (or DBNull) it stands for.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    internal sealed class CheckEditorDescriptionProvider : TypeDescriptionProvider
    {
        public CheckEditorDescriptionProvider() : base(TypeDescriptor.GetProvider(typeof(CheckBox))) { }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new Descriptor(base.GetTypeDescriptor(objectType, instance));
        }

        private sealed class Descriptor : CustomTypeDescriptor
        {
            public Descriptor(ICustomTypeDescriptor parent) : base(parent) { }

            public override PropertyDescriptorCollection GetProperties() { return Wrap(base.GetProperties()); }
            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return Wrap(base.GetProperties(attributes)); }

            private static PropertyDescriptorCollection Wrap(PropertyDescriptorCollection properties)
            {
                PropertyDescriptor[] list = new PropertyDescriptor[properties.Count];
                for (int i = 0; i < list.Length; i++)
                    list[i] = properties[i].Name == "CheckState" ? new CheckStateValue(properties[i]) : properties[i];
                return new PropertyDescriptorCollection(list);
            }
        }

        private sealed class CheckStateValue : PropertyDescriptor
        {
            private readonly PropertyDescriptor real;

            public CheckStateValue(PropertyDescriptor pReal) : base(pReal) { real = pReal; }

            public override Type ComponentType { get { return real.ComponentType; } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return typeof(object); } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override object GetValue(object component)
            {
                CheckState state = (CheckState)real.GetValue(component);
                return state == CheckState.Indeterminate ? (object)DBNull.Value : state == CheckState.Checked;
            }

            public override void SetValue(object component, object value)
            {
                // Any value that is neither a CheckState nor a bool, such as DBNull, null or a
                // string, sets Indeterminate. The editor's real CheckState property is typed
                // CheckState, so it takes only CheckState values and does not map a bool.
                real.SetValue(component, value is CheckState ? value
                    : value is bool ? ((bool)value ? CheckState.Checked : CheckState.Unchecked)
                    : CheckState.Indeterminate);
            }

            public override void AddValueChanged(object component, EventHandler handler) { real.AddValueChanged(component, handler); }
            public override void RemoveValueChanged(object component, EventHandler handler) { real.RemoveValueChanged(component, handler); }
        }
    }
}
