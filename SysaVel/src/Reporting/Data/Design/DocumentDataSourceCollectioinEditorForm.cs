using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Data.Design
{
	/// <summary>
	/// Edits a list of items: the items on the left, the properties of the one chosen on the
	/// right, buttons to add one (of the kind CreateItem makes) and to remove one, OK and Cancel.
	/// </summary>
	public abstract class ListEditorForm : Form
	{
		protected readonly ListBox list = new ListBox();
		protected readonly PropertyGrid grid = new PropertyGrid();

		/// <param name="section">The section of the form's texts.</param>
		/// <param name="caption">The caption when the language has none.</param>
		/// <param name="okText">The text of the OK button.</param>
		protected ListEditorForm(string section, string caption, string okText)
		{
			Text = Language.CurrentLanguage.GetString(section, "Caption", caption);
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(560, 380);
			list.SetBounds(10, 10, 200, 290);
			list.SelectedIndexChanged += delegate { grid.SelectedObject = list.SelectedItem; };
			grid.SetBounds(220, 10, 330, 320);
			grid.PropertyValueChanged += delegate { if (list.SelectedIndex >= 0) list.Items[list.SelectedIndex] = list.SelectedItem; };
			Button add = AddButton(Language.CurrentLanguage.GetString(section, "Add", "Add"), 10, 305);
			add.Click += delegate
			{
				object item = CreateItem();
				if (item == null)
					return;
				Items.Add(item);
				list.Items.Add(item);
				list.SelectedItem = item;
			};
			Button remove = AddButton(Language.CurrentLanguage.GetString(section, "Remove", "Remove"), 90, 305);
			remove.Click += delegate
			{
				if (list.SelectedItem == null)
					return;
				Items.Remove(list.SelectedItem);
				list.Items.Remove(list.SelectedItem);
			};
			Button ok = AddButton(okText, 394, 345);
			ok.DialogResult = DialogResult.OK;
			Button cancel = AddButton(Language.CurrentLanguage.GetString("Common", "Cancel", "Cancel"), 475, 345);
			cancel.DialogResult = DialogResult.Cancel;
			Controls.Add(list);
			Controls.Add(grid);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The items edited.</summary>
		protected abstract IList Items { get; }

		/// <summary>A new item for the Add button (null: none is added).</summary>
		protected abstract object CreateItem();

		private Button AddButton(string text, int x, int y)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(x, y, 75, 25);
			Controls.Add(button);
			return button;
		}
	}

	/// <summary>Edits the data sources of a document (SQL queries): a copy of the collection, given back on OK.</summary>
	public class DocumentDataSourceCollectioinEditorForm : ListEditorForm
	{
		private const string Section = "Reporting.Data.Design.DocumentDataSourceCollectioinEditorForm";
		private DocumentDataSourceCollection collection = new DocumentDataSourceCollection();

		public DocumentDataSourceCollectioinEditorForm()
			: base(Section, "Data sources", "OK")
		{
		}

		protected override IList Items
		{
			get { return collection; }
		}

		protected override object CreateItem()
		{
			return new SqlDataSource();
		}

		/// <summary>The data sources edited: set to the document's (a copy is edited), read after OK.</summary>
		public DocumentDataSourceCollection DataSourceCollection
		{
			get { return collection; }
			set
			{
				collection = new DocumentDataSourceCollection();
				list.Items.Clear();
				if (value != null)
					foreach (DocumentDataSource source in value)
					{
						DocumentDataSource copy = (DocumentDataSource)source.Clone();
						collection.Add(copy);
						list.Items.Add(copy);
					}
			}
		}
	}
}
