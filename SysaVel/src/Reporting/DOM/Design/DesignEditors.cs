/*
 * Property-grid editors and a dialog used while designing reports. NameListEditor opens a
 * drop-down list box filled by a subclass from the designer service and returns the picked name;
 * DataSourceEditor fills it with the known data source names. LayoutEditorForm is a plain dialog
 * whose layout XML is read and written through a text box, with the data source name shown in a
 * label above it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SysaVel.Reporting.Designer;

namespace SysaVel.Reporting.DOM.Design
{
	/// <summary>The drop-down of the data source names the designer knows.</summary>
	public class DataSourceEditor : NameListEditor
	{
		protected override string[] GetNames(IReportDesignerService service)
		{
			// With no data source manager the list is empty; the empty array keeps AddRange from
			// receiving null.
			return service.DataSourceManager == null ? new string[0] : service.DataSourceManager.GetKnownDataSourceNames();
		}
	}

	/// <summary>A drop-down list of names offered by the designer service.</summary>
	public abstract class NameListEditor : UITypeEditor
	{
		protected abstract string[] GetNames(IReportDesignerService service);

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without a provider, or below without either service, the value comes back unchanged,
			// so the grid sees no edit.
			if (provider == null)
				return value;
			IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			IReportDesignerService service = (IReportDesignerService)provider.GetService(typeof(IReportDesignerService));
			if (editorService == null || service == null)
				return value;
			using (ListBox list = new ListBox())
			{
				// GetNames is called on each opening, so the list reflects the service at that
				// moment.
				list.Items.AddRange(GetNames(service));
				// Preselects the current value when it is among the names; otherwise no item is
				// selected.
				list.SelectedItem = value;
				// A click closes the drop-down, which ends the blocking DropDownControl call
				// below.
				list.Click += delegate { editorService.CloseDropDown(); };
				editorService.DropDownControl(list);
				// If nothing was picked, for example when the drop-down was dismissed, the old
				// value is kept.
				return list.SelectedItem ?? value;
			}
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
	}
}

namespace SysaVel.Reporting.Data.Design
{
	/// <summary>The editor of an SQL query: a text editor.</summary>
	public class SqlTextEditor : SysaVel.Reporting.DOM.Design.TextEditor
	{
	}
}

namespace SysaVel.Reporting.DOM.Olap.Design
{
	/// <summary>
	/// Edits a pivot table's layout (its X and Y dimensions and facts) as the XML the layout is
	/// kept in; the data source and its nested fields are shown for reference.
	/// </summary>
	public class LayoutEditorForm : Form
	{
		private readonly System.Windows.Forms.TextBox settingsBox = new System.Windows.Forms.TextBox();
		private readonly Label sourceLabel = new Label();

		public LayoutEditorForm(IReportDesignerService service)
			: this(service, service)
		{
		}

		public LayoutEditorForm(IReportDesignerService service, IServiceProvider provider)
		{
			Text = SysaVel.Framework.Localization.Language.CurrentLanguage.GetString("Reporting.DOM.Olap.Design.LayoutEditorForm", "Caption", "Pivot table layout");
			Size = new System.Drawing.Size(640, 480);
			sourceLabel.Dock = DockStyle.Top;
			settingsBox.Multiline = true;
			settingsBox.ScrollBars = ScrollBars.Both;
			settingsBox.Dock = DockStyle.Fill;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			// Right to left places Cancel, added first, at the right edge with OK to its left.
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 36;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			// Docking is laid out from the last-added control back, so the buttons take the
			// bottom, the label the top, and the text box, added first, fills what is left.
			Controls.Add(settingsBox);
			Controls.Add(sourceLabel);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public SysaVel.Reporting.Data.Olap.NestedFieldCollection NestedFields { get; set; }

		public SysaVel.Reporting.Data.DataNavigator DataNavigator { get; set; }

		public string DataSource
		{
			get { return sourceLabel.Text; }
			set { sourceLabel.Text = value; }
		}

		/// <summary>The layout as XML.</summary>
		public string DataCubeSettings
		{
			get { return settingsBox.Text; }
			set { settingsBox.Text = value; }
		}
	}
}
