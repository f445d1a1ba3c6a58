using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
	/// <summary>
	/// Visual Studio designer of a <see cref="Widget"/>: a double click (or the smart tag's Run
	/// Designer) edits a copy of the widget's instrument in the gauge designer, and OK puts it
	/// back through the property, so that the change is recorded.
	/// </summary>
	internal class WidgetDesigner : ControlDesigner
	{
		public override void DoDefaultAction()
		{
			RunDesigner();
		}

		public void RunDesigner()
		{
			Widget widget = Component as Widget;
			if (widget == null)
				return;
			using (DesignerForm form = Instrument.CreateInstrumentDesignerForm())
			{
				form.Instrument = widget.Instrument != null ? (Instrument)XSerializationManager.Clone(widget.Instrument) : null;
				if (form.ShowDialog() == DialogResult.OK)
				{
					PropertyDescriptor property = TypeDescriptor.GetProperties(widget)["Instrument"];
					property.SetValue(widget, form.Instrument);
				}
			}
		}
	}

	/// <summary>The smart tag entry that runs the designer of the component.</summary>
	internal class RunDesignerActionList : DesignerActionList
	{
		private readonly WidgetDesigner owner;

		public RunDesignerActionList(WidgetDesigner owner) : base(owner.Component)
		{
			this.owner = owner;
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			DesignerActionMethodItem item = new DesignerActionMethodItem(this, "RunDesigner", "Run Designer", true);
			item.RelatedComponent = owner.Component;
			items.Add(item);
			return items;
		}

		public void RunDesigner()
		{
			owner.RunDesigner();
		}
	}

	/// <summary>Smart tag entries for properties of the component; this one offers its docking.</summary>
	internal class PropertiesDesignerActionList : DesignerActionList
	{
		public PropertiesDesignerActionList(ComponentDesigner owner) : base(owner.Component)
		{
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(new DesignerActionPropertyItem("Dock", "Dock"));
			return items;
		}

		/// <summary>Set through the property descriptor, so that the designer records the change.</summary>
		public DockStyle Dock
		{
			get { return ((Control)Component).Dock; }
			set { TypeDescriptor.GetProperties(Component)["Dock"].SetValue(Component, value); }
		}
	}

	/// <summary>Picks the name of one of the sliders of the instrument of the edited object.</summary>
	internal class SliderNameEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IInstrumentSource source = context == null ? null : context.Instance as IInstrumentSource;
			IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (source == null || source.Instrument == null || service == null)
				return value;
			ListBox list = new ListBox();
			list.BorderStyle = BorderStyle.None;
			AddSliders(source.Instrument, list);
			if (value != null && list.Items.Contains(value))
				list.SelectedItem = value;
			list.Click += delegate { service.CloseDropDown(); };
			service.DropDownControl(list);
			return list.SelectedItem ?? value;
		}

		private static void AddSliders(Composite composite, ListBox list)
		{
			foreach (Element element in composite.Elements)
			{
				if (element is SliderBase && element.Name.Length > 0)
					list.Items.Add(element.Name);
				Composite child = element as Composite;
				if (child != null)
					AddSliders(child, list);
			}
		}
	}
}
