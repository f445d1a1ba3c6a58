/*
 * Supplies the design-time pieces for editing expressions: an entry type, a dialog that offers
 * entries from a data service and inserts them into the text, and a base editor that shows a
 * drop-down list in the property grid. The dialog builds its tree once in the constructor. Each
 * entry is stored in its tree node's Tag so the double-click handler can get it back.
 * DataPropertyEditor leaves the list contents, and the mapping from a choice to a value, to its
 * subclasses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SysaVel.Framework.Localization;

namespace SysaVel.Framework.Expressions.Design
{
	/// <summary>
	/// An entry the expression editor offers: the text shown, the text inserted into the
	/// expression, and where the caret goes in the inserted text.
	/// </summary>
	[ExcludeDocumentation]
	public class ExpressionDataTreeNode
	{
		private readonly string text;
		private readonly string value;
		private readonly int caretPosition;

		public ExpressionDataTreeNode(string text, string value, int caretPosition)
		{
			// Null texts become empty, so the insertion code can always read Value.Length.
			this.text = text ?? string.Empty;
			this.value = value ?? string.Empty;
			this.caretPosition = caretPosition;
		}

		public string Text
		{
			get { return text; }
		}

		public string Value
		{
			get { return value; }
		}

		public int CaretPosition
		{
			get { return caretPosition; }
		}

		public override string ToString()
		{
			return text;
		}
	}

	/// <summary>
	/// Edits an expression: the text, and a tree of what an <see cref="IExpressionDataService"/>
	/// offers (data fields, functions, environment); a double click inserts the entry at the caret.
	/// </summary>
	[ExcludeDocumentation]
	public class ExpressionEditorForm : Form
	{
		private readonly TextBox expressionTextBox = new TextBox();
		private readonly TreeView tree = new TreeView();

		public ExpressionEditorForm(IExpressionDataService dataService)
		{
			Text = Language.CurrentLanguage.GetString("Framework.Expressions.Design", "ExpressionEditorCaption", "Expression Editor");
			ClientSize = new Size(480, 360);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = ShowInTaskbar = false;

			expressionTextBox.Multiline = true;
			expressionTextBox.ScrollBars = ScrollBars.Vertical;
			expressionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			expressionTextBox.SetBounds(10, 10, 460, 80);
			tree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tree.SetBounds(10, 100, 460, 215);
			tree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(Tree_NodeMouseDoubleClick);

			// Without a service the tree stays empty and only the text box can be used.
			if (dataService != null)
			{
				AddCategory("DataSourceFields", "Data fields", dataService.GetDataSourceFields());
				AddCategory("CustomFunctions", "Functions", dataService.GetCustomFuntions());
				AddCategory("EnvironmentVariables", "Environment", dataService.GetEnvironmentVariables());
				AddCategory("DetailContext", "Context", dataService.GetDetailContext());
			}
			tree.ExpandAll();

			Button ok = new Button();
			ok.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "OK", "OK");
			ok.DialogResult = DialogResult.OK;
			ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ok.SetBounds(310, 325, 75, 25);
			Button cancel = new Button();
			cancel.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "Cancel", "Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancel.SetBounds(395, 325, 75, 25);
			Controls.Add(expressionTextBox);
			Controls.Add(tree);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string Expression
		{
			get { return expressionTextBox.Text; }
			set { expressionTextBox.Text = value ?? string.Empty; }
		}

		private void AddCategory(string key, string text, ExpressionDataTreeNodeCollection nodes)
		{
			if (nodes == null || nodes.Count == 0)
				return;
			// key selects the localized category caption and text is its English default; a null
			// or empty collection adds no category.
			TreeNode category = tree.Nodes.Add(Language.CurrentLanguage.GetString("Framework.Expressions.Design", key, text));
			foreach (ExpressionDataTreeNode node in nodes)
				category.Nodes.Add(new TreeNode(node.Text) { Tag = node });
		}

		/// <summary>Inserts the entry at the caret, which then goes to the entry's caret position.</summary>
		private void Tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			ExpressionDataTreeNode node = e.Node.Tag as ExpressionDataTreeNode;
			if (node == null)
				return;
			int start = expressionTextBox.SelectionStart;
			// Setting SelectedText replaces any selection, or inserts at the caret when nothing is
			// selected.
			expressionTextBox.SelectedText = node.Value;
			// Moves the caret to CaretPosition inside the inserted text, capped at the text's
			// length and at the end of the box. Inserting "Sum()" with CaretPosition 4 at caret 10
			// puts the caret at 14, between the brackets.
			expressionTextBox.SelectionStart = Math.Min(expressionTextBox.TextLength, start + Math.Min(node.CaretPosition, node.Value.Length));
			expressionTextBox.SelectionLength = 0;
			expressionTextBox.Focus();
		}
	}

	/// <summary>
	/// Picks a value from a drop-down list: the entries come from <see cref="GetProperties"/>, and
	/// the entry chosen is turned into the value by <see cref="GetValue"/> (which may ask more).
	/// </summary>
	[ExcludeDocumentation]
	public abstract class DataPropertyEditor : UITypeEditor
	{
		protected abstract string[] GetProperties(ITypeDescriptorContext context);

		protected abstract string GetValue(string selectedItem, string oldValue);

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without an IWindowsFormsEditorService there is no drop-down to show, so the value
			// comes back unchanged.
			IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (service == null)
				return value;
			ListBox list = new ListBox();
			list.BorderStyle = BorderStyle.None;
			string oldValue = value as string;
			// A null array from GetProperties shows an empty drop-down.
			foreach (string item in GetProperties(context) ?? new string[0])
				list.Items.Add(item);
			// An old value is preselected only if it is a string that matches an entry exactly.
			if (oldValue != null && list.Items.Contains(oldValue))
				list.SelectedItem = oldValue;
			// Sizes the list to its items plus a small border, at least one row high and at most
			// 200 pixels: 5 items of 13 pixels give 69.
			list.Height = Math.Min(200, Math.Max(1, list.Items.Count) * list.ItemHeight + 4);
			// A click picks the item and closes the drop-down; DropDownControl returns only once
			// it has closed.
			list.Click += delegate { service.CloseDropDown(); };
			service.DropDownControl(list);
			// With nothing selected the value stays as it was; a preselected old value still
			// counts as selected and goes through GetValue.
			if (list.SelectedItem == null)
				return value;
			return GetValue((string)list.SelectedItem, oldValue);
		}
	}
}
