using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.PropertyGridInternal;
using SysaVel.Framework.Model.CommandsModel;

namespace SysaVel.Framework.Model.Design
{
	/// <summary>
	/// A property grid that shows the selection of its <see cref="DesignerService"/> and follows
	/// its changes. Tabs that implement <see cref="IDesignerServiceTab"/> are handed the service,
	/// so that the grid's edits go through the designer (see <see cref="UndoPropertyTab"/>).
	/// </summary>
	[ExcludeDocumentation]
	[ToolboxItem(false)]
	public class DesignerPropertyGrid : UserControl
	{
		private readonly FlatPropertyGrid propertyGrid = new FlatPropertyGrid();
		private IServiceProvider designerService;
		private ISelection selection;

		public DesignerPropertyGrid()
		{
			propertyGrid.Dock = DockStyle.Fill;
			propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyGrid_PropertyValueChanged);
			propertyGrid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(PropertyGrid_SelectedGridItemChanged);
			Controls.Add(propertyGrid);
		}

		public event PropertyValueChangedEventHandler PropertyValueChanged;

		/// <summary>Raised before a value is written through the grid's tabs, with the old value.</summary>
		public event EventHandler<PropertyValueChangingEventArgs> PropertyValueChanging;

		[Browsable(false)]
		public PropertyGrid PropertyGrid
		{
			get { return propertyGrid; }
		}

		/// <summary>Draws the grid's tool bar flat (the system look) rather than in the professional style.</summary>
		public bool DrawFlatToolbar
		{
			get { return propertyGrid.FlatToolbar; }
			set { propertyGrid.FlatToolbar = value; }
		}

		[Browsable(false)]
		public IServiceProvider DesignerService
		{
			get { return designerService; }
			set
			{
				if (selection != null)
					selection.SelectionChanged -= new EventHandler(Selection_SelectionChanged);
				designerService = value;
				selection = value == null ? null : (ISelection)value.GetService(typeof(ISelection));
				if (selection != null)
					selection.SelectionChanged += new EventHandler(Selection_SelectionChanged);
				UpdateSelectedObject();
			}
		}

		/// <summary>Shows the current selection again, with fresh values.</summary>
		public void UpdateSelectedObject()
		{
			foreach (PropertyTab added in propertyGrid.PropertyTabs)
			{
				IDesignerServiceTab serviceTab = added as IDesignerServiceTab;
				if (serviceTab != null)
				{
					serviceTab.DesignerService = designerService;
					serviceTab.Grid = this;
				}
			}
			object[] objects = selection == null ? new object[0] : new ArrayList(selection.SelectedObjects).ToArray();
			PropertyTab tab = ActiveTab();
			if (tab != null)
				for (int i = 0; i < objects.Length; i++)
					objects[i] = new TabView(objects[i], tab);
			if (SameObjects(objects, propertyGrid.SelectedObjects))
				propertyGrid.Refresh();
			else
				propertyGrid.SelectedObjects = objects;
		}

		/// <summary>
		/// The designer tab whose properties the grid shows: the selected tab, or else the last one
		/// added (a grid whose own tabs could not be removed keeps showing its properties tab).
		/// </summary>
		private PropertyTab ActiveTab()
		{
			if (propertyGrid.SelectedTab is IDesignerServiceTab)
				return propertyGrid.SelectedTab;
			PropertyTab result = null;
			foreach (PropertyTab tab in propertyGrid.PropertyTabs)
				if (tab is IDesignerServiceTab)
					result = tab;
			return result;
		}

		/// <summary>The object a tab is asked about: the selected object itself, not the grid's view of it.</summary>
		public static object Unwrap(object component)
		{
			TabView view = component as TabView;
			return view != null ? view.Component : component;
		}

		private static bool SameObjects(object[] a, object[] b)
		{
			if (b == null || a.Length != b.Length)
				return false;
			for (int i = 0; i < a.Length; i++)
				if (!ReferenceEquals(Unwrap(a[i]), Unwrap(b[i])))
					return false;
			return true;
		}

		/// <summary>Shows a selected object with the properties a designer tab gives for it.</summary>
		private sealed class TabView : ICustomTypeDescriptor
		{
			public readonly object Component;
			private readonly PropertyTab tab;

			public TabView(object component, PropertyTab tab)
			{
				Component = component;
				this.tab = tab;
			}

			public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(Component); }
			public string GetClassName() { return TypeDescriptor.GetClassName(Component); }
			public string GetComponentName() { return TypeDescriptor.GetComponentName(Component); }
			public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(Component); }
			public EventDescriptor GetDefaultEvent() { return null; }
			public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(Component); }
			public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(Component, editorBaseType); }
			public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
			public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
			public PropertyDescriptorCollection GetProperties() { return GetProperties(new Attribute[] { BrowsableAttribute.Yes }); }
			public PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return tab.GetProperties(Component, attributes); }
			public object GetPropertyOwner(PropertyDescriptor pd) { return Component; }

			public override string ToString()
			{
				return Component.ToString();
			}
		}

		internal void OnPropertyValueChanging(string propertyName, object oldValue)
		{
			EventHandler<PropertyValueChangingEventArgs> handler = PropertyValueChanging;
			if (handler != null)
				handler(this, new PropertyValueChangingEventArgs(propertyName, oldValue));
		}

		private void Selection_SelectionChanged(object sender, EventArgs e)
		{
			UpdateSelectedObject();
		}

		private void PropertyGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
		{
			OnSelectedGridItemChanged(e);
		}

		protected virtual void OnSelectedGridItemChanged(SelectedGridItemChangedEventArgs e)
		{
		}

		private void PropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			PropertyValueChangedEventHandler handler = PropertyValueChanged;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>A property grid whose flat tool bar setting can be reached.</summary>
		private class FlatPropertyGrid : PropertyGrid
		{
			public bool FlatToolbar
			{
				get { return DrawFlatToolbar; }
				set { DrawFlatToolbar = value; }
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && selection != null)
				selection.SelectionChanged -= new EventHandler(Selection_SelectionChanged);
			base.Dispose(disposing);
		}
	}

	/// <summary>A property tab that works through a designer's services.</summary>
	[ExcludeDocumentation]
	public interface IDesignerServiceTab
	{
		IServiceProvider DesignerService { get; set; }

		DesignerPropertyGrid Grid { get; set; }
	}

	/// <summary>
	/// The properties tab of a designer's grid: it shows the same properties as the plain
	/// properties tab, and every value written through it is recorded on the designer's undo
	/// stack (one step for all selected objects).
	/// </summary>
	[ExcludeDocumentation]
	public class UndoPropertyTab : PropertiesTab, IDesignerServiceTab
	{
		private System.Drawing.Bitmap bitmap;

		/// <summary>A blank button image (the tab has no image of its own).</summary>
		public override System.Drawing.Bitmap Bitmap
		{
			get { return bitmap ?? (bitmap = new System.Drawing.Bitmap(16, 16)); }
		}

		public IServiceProvider DesignerService { get; set; }

		public DesignerPropertyGrid Grid { get; set; }

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] attributes)
		{
			return Wrap(TypeDescriptor.GetProperties(DesignerPropertyGrid.Unwrap(component), attributes));
		}

		public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
		{
			return Wrap(TypeDescriptor.GetProperties(DesignerPropertyGrid.Unwrap(component), attributes));
		}

		private PropertyDescriptorCollection Wrap(PropertyDescriptorCollection properties)
		{
			if (properties == null)
				return null;
			PropertyDescriptor[] result = new PropertyDescriptor[properties.Count];
			for (int i = 0; i < properties.Count; i++)
				result[i] = new UndoPropertyDescriptor(properties[i], this);
			return new PropertyDescriptorCollection(result);
		}

		/// <summary>Writes through the wrapped property and records the change.</summary>
		private class UndoPropertyDescriptor : SysaVel.Framework.Windows.Forms.Design.ForwardingPropertyDescriptor
		{
			private readonly UndoPropertyTab tab;

			public UndoPropertyDescriptor(PropertyDescriptor inner, UndoPropertyTab tab) : base(inner)
			{
				this.tab = tab;
			}

			public override PropertyDescriptorCollection GetChildProperties(object instance, Attribute[] filter)
			{
				return inner.GetChildProperties(instance, filter);
			}

			public override void ResetValue(object component)
			{
				object old = inner.GetValue(component);
				inner.ResetValue(component);
				Record(component, old);
			}

			public override void SetValue(object component, object value)
			{
				object old = inner.GetValue(component);
				if (tab.Grid != null)
					tab.Grid.OnPropertyValueChanging(inner.Name, old);
				inner.SetValue(component, value);
				Record(component, old);
			}

			private void Record(object component, object old)
			{
				IUndoStack stack = tab.DesignerService == null ? null : (IUndoStack)tab.DesignerService.GetService(typeof(IUndoStack));
				if (stack != null)
					stack.AddCommand(new ChangePropertyCommand(component, inner, inner.GetValue(component), old));
			}
		}
	}
}
