/*
 * Design-time editors for chart series in a property grid. The value collection editor asks the
 * edited series' view which value type to create, falling back to SeriesValue. The data source
 * editor shows a drop-down list of the data list names from the instrument's data context and
 * returns the clicked one. Both take the edited object from the descriptor context and keep
 * default behaviour when it is not a series.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using SysaVel.Framework;
using SysaVel.Framework.Utilities;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Charts.Design
{
	/// <summary>Edits the values of a series; new values are of the kind the series' view holds.</summary>
	[ExcludeDocumentation]
	public class SeriesValueCollectionEditor : Framework.Windows.Forms.Design.CollectionEditor
	{
		public SeriesValueCollectionEditor(Type type)
			: base(type)
		{
		}

		protected override Type CreateCollectionItemType()
		{
			Series series = Context != null ? Context.Instance as Series : null;
			if (series != null && series.View != null)
				return series.View.GetSeriesValueType();
			return typeof(SeriesValue);
		}
	}

	/// <summary>Picks a palette among the palette kinds (or none).</summary>
	[ExcludeDocumentation]
	public class PaletteTypeEditor : FactoryTypeEditor
	{
	}

	/// <summary>Picks a series' data source among the names the instrument's data context gives.</summary>
	[ExcludeDocumentation]
	public class DataSourceEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Drop-down only when a series is edited; elsewhere the base style applies, which for
			// UITypeEditor is no editing UI.
			return context != null && context.Instance is Series ? UITypeEditorEditStyle.DropDown : base.GetEditStyle(context);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			Series series = context != null ? context.Instance as Series : null;
			IWindowsFormsEditorService service = provider != null ? (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) : null;
			Instrument instrument = series != null ? series.Instrument : null;
			if (service == null || instrument == null || instrument.DataContext == null)
				return value;
			ListBox list = new ListBox();
			foreach (string name in instrument.DataContext.GetDataListNames())
				list.Items.Add(name);
			list.SelectedItem = value;
			// A click closes the drop-down, which makes the blocking DropDownControl call return.
			list.Click += delegate { service.CloseDropDown(); };
			service.DropDownControl(list);
			// With no selection, for example when the current value is not among the names, the
			// old value is kept.
			return list.SelectedItem ?? value;
		}
	}
}
