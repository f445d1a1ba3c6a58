/*
 * Records one property change on one object so it can be undone and redone. The property is
 * resolved to a PropertyDescriptor once, at construction, and both the new and old values are
 * held. Undo writes the old value back and Redo writes the new one, each through that same
 * descriptor.
 */
using System.ComponentModel;

namespace SysaVel.Framework.Model.CommandsModel
{
	[ExcludeDocumentation]
	public class ChangePropertyCommand:Command
	{
		#region --- Private members ---
		private object target;
		private PropertyDescriptor descriptor;
		private object newValue;
		private object oldValue;
		#endregion
		/// <summary>
		/// The descriptor is looked up by name among the target's TypeDescriptor properties, so the
		/// name must match one of them exactly.
		/// </summary>
		public ChangePropertyCommand(object target, string propertyName, object newValue, object oldValue)
		{
			this.target = target;
			this.newValue = newValue;
			this.oldValue = oldValue;
			descriptor = TypeDescriptor.GetProperties(target)[propertyName];
		}
		public ChangePropertyCommand(object target, PropertyDescriptor descriptor, object newValue, object oldValue)
		{
			this.target = target;
			this.descriptor = descriptor;
			this.newValue = newValue;
			this.oldValue = oldValue;
		}

		private void SetProperty(object value)
		{
			descriptor.SetValue(target, value);
		}
		#region Command Members

		public override void Undo()
		{
			SetProperty(oldValue);
		}

		public override void Redo()
		{
			SetProperty(newValue);
		}
		#endregion

		/// <summary>
		/// Emits one line of the form Change(target, name, new, old); with a trailing newline,
		/// which suits dumping a sequence of commands as text.
		/// </summary>
		public override string ToString()
		{
			return "Change(" + target + ", " + descriptor.Name + ", " + newValue + ", " + oldValue + ");\n";
		}
	}
}
