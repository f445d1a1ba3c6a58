using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SysaVel.Framework.Utilities
{
	/// <summary>
	/// Edits a property whose type is a base class by picking one of its kinds: the drop-down
	/// lists "(none)" and the concrete subclasses of the property's type in its assembly, and the
	/// pick makes a new object of that kind (or none).
	/// </summary>
	public class FactoryTypeEditor : UITypeEditor
	{
		private const string None = "(none)";

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return context != null && context.PropertyDescriptor != null ? UITypeEditorEditStyle.DropDown : base.GetEditStyle(context);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context == null || context.PropertyDescriptor == null || provider == null)
				return value;
			IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (service == null)
				return value;
			Type baseType = context.PropertyDescriptor.PropertyType;
			ListBox list = new ListBox();
			list.Items.Add(None);
			foreach (Type type in baseType.Assembly.GetTypes())
				if (baseType.IsAssignableFrom(type) && !type.IsAbstract && type.IsPublic && type.GetConstructor(Type.EmptyTypes) != null)
				{
					list.Items.Add(type);
					if (value != null && value.GetType() == type)
						list.SelectedItem = type;
				}
			list.DisplayMember = "Name";
			list.Click += delegate { service.CloseDropDown(); };
			service.DropDownControl(list);
			if (list.SelectedItem == null || (value != null && list.SelectedItem == (object)value.GetType()))
				return value;
			if (list.SelectedItem is string)
				return null;
			return Activator.CreateInstance((Type)list.SelectedItem);
		}
	}
}
