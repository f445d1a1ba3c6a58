using System;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Data.Design
{
	/// <summary>Edits the data sources of a document (SQL queries): a copy of the collection, given back on OK.</summary>
	public class DocumentDataSourceCollectioinEditorForm : Form
	{
		private const string Section = "Reporting.Data.Design.DocumentDataSourceCollectioinEditorForm";
		private readonly ListBox list = new ListBox();
		private readonly PropertyGrid grid = new PropertyGrid();
		private DocumentDataSourceCollection collection = new DocumentDataSourceCollection();

		public DocumentDataSourceCollectioinEditorForm()
		{
			Text = Language.CurrentLanguage.GetString(Section, "Caption", "Data sources");
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(560, 380);
			list.SetBounds(10, 10, 200, 290);
			list.SelectedIndexChanged += delegate { grid.SelectedObject = list.SelectedItem; };
			grid.SetBounds(220, 10, 330, 320);
			grid.PropertyValueChanged += delegate { list.Items[Math.Max(0, list.SelectedIndex)] = list.SelectedItem; };
			Button add = AddButton(Language.CurrentLanguage.GetString(Section, "Add", "Add"), 10, 305);
			add.Click += delegate
			{
				SqlDataSource source = new SqlDataSource();
				collection.Add(source);
				list.Items.Add(source);
				list.SelectedItem = source;
			};
			Button remove = AddButton(Language.CurrentLanguage.GetString(Section, "Remove", "Remove"), 90, 305);
			remove.Click += delegate
			{
				if (list.SelectedItem == null)
					return;
				((System.Collections.IList)collection).Remove(list.SelectedItem);
				list.Items.Remove(list.SelectedItem);
			};
			Button ok = AddButton("OK", 394, 345);
			ok.DialogResult = DialogResult.OK;
			Button cancel = AddButton(Language.CurrentLanguage.GetString("Common", "Cancel", "Cancel"), 475, 345);
			cancel.DialogResult = DialogResult.Cancel;
			Controls.Add(list);
			Controls.Add(grid);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private Button AddButton(string text, int x, int y)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(x, y, 75, 25);
			Controls.Add(button);
			return button;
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
