using System;
using System.ComponentModel;
using SysaVel.Framework.Model.CommandsModel;

namespace SysaVel.Framework.Model.Mini
{
	/// <summary>
	/// A model object as the designer's tool strip edits it: properties are set by name, and
	/// recorded on the undo stack when one is given.
	/// </summary>
	[ExcludeDocumentation]
	public class ModelItem
	{
		private readonly object target;
		private readonly IUndoStack undoStack;

		public ModelItem(object target, IUndoStack undoStack)
		{
			this.target = target;
			this.undoStack = undoStack;
		}

		/// <summary>The object edited.</summary>
		public object Target
		{
			get { return target; }
		}

		protected object GetProperty(string name)
		{
			PropertyDescriptor property = TypeDescriptor.GetProperties(target)[name];
			return property == null ? null : property.GetValue(target);
		}

		/// <summary>
		/// Sets the property (if the object has it); with <paramref name="silent"/> false the change
		/// goes on the undo stack.
		/// </summary>
		public void SetProperty(string name, object value, bool silent)
		{
			PropertyDescriptor property = TypeDescriptor.GetProperties(target)[name];
			if (property == null || property.IsReadOnly)
				return;
			object old = property.GetValue(target);
			if (Equals(old, value))
				return;
			property.SetValue(target, value);
			if (!silent && undoStack != null)
				undoStack.AddCommand(new ChangePropertyCommand(target, property, value, old));
		}

		/// <summary>Sets a property the tool strip shows (Visible, Active...), recorded for undo.</summary>
		public void SetResource(string name, object value)
		{
			SetProperty(name, value, false);
		}
	}

	/// <summary>A model object with a name.</summary>
	[ExcludeDocumentation]
	public class DataElement : ModelItem
	{
		public DataElement(object target, IUndoStack undoStack) : base(target, undoStack)
		{
		}

		public string Name
		{
			get { return Convert.ToString(GetProperty("Name")); }
		}
	}

	/// <summary>A model object drawn with or without smoothing.</summary>
	[ExcludeDocumentation]
	public class Text : DataElement
	{
		public Text(object target, IUndoStack undoStack) : base(target, undoStack)
		{
		}

		public bool Smooth
		{
			get { return Convert.ToBoolean(GetProperty("Smooth")); }
			set { SetProperty("Smooth", value, false); }
		}
	}

	/// <summary>The objects selected, first the primary one.</summary>
	[ExcludeDocumentation]
	public class Selection
	{
		private readonly ModelItem[] items;

		public Selection(ModelItem[] items)
		{
			this.items = items ?? new ModelItem[0];
		}

		/// <summary>The selected objects, or null when nothing is selected.</summary>
		public ModelItem[] Items
		{
			get { return items.Length == 0 ? null : items; }
		}
	}
}
