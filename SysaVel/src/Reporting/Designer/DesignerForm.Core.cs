/*
 * Keeps the designer form's tool strips and status bar in step with the designer's selection, and
 * turns their events into changes. Each Update…View method reads merged property values or action
 * states from the designer, and each click or Enter runs a designer action by name or sets a
 * property across the selection. The name and binding boxes commit on Enter or Leave and report
 * the change through IReportDesignerService. The binding box lists the main control's
 * ReportBindable properties, such as RichText's Rtf. The status bar's unit and page menus are
 * built here, and the page menu is rebuilt each time it opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.DOM.Design;

namespace SysaVel.Reporting.Designer
{
	/// <summary>
	/// The part of the designer form that keeps its tool bars in step with the selection: the
	/// name, style, font, alignment and fill items, the data binding of a property and the
	/// status bar; each item acts on the selected controls through the designer.
	/// </summary>
	public partial class DesignerForm
	{
		private static bool ignoreObsoleteWarning;
		private bool againShow = true;

		/// <summary>Takes the texts of the form and its items in the current language.</summary>
		public void Localize()
		{
			lp.Localize();
			SetDesignerCaption();
		}

		/// <summary>The palettes sit in the left tool strip panel: their buttons stack from the top.</summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			// The layout is set after the base creates the handle, so both palettes stack their
			// buttons vertically with overflow.
			base.OnHandleCreated(e);
			paleteToolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			obsoleteToolStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
		}

		private ReportControl MainControl
		{
			// Null when nothing is selected; several methods then fall back to the document.
			get { return Designer.Selection.Main; }
		}

		private void DesignerForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys reach the hot key manager only while a document is open, the manager is not
			// ignoring keys and focus is not in a text box, so typing in the name or binding boxes
			// is not taken as hot keys. The key is marked handled only when the manager handles
			// it.
			if (Designer.Document != null && Designer.hotKeyManager != null && !Designer.hotKeyManager.IgnoreKeys
				&& !(ActiveControl is TextBoxBase) && Designer.hotKeyManager.HandleKeyDown(e.KeyData, true))
				e.Handled = true;
		}

		#region name
		private void UpdateNameView()
		{
			nameToolStripTextBox.Enabled = Designer.Document != null;
			// Shows the main control's name, else the document's name, else nothing.
			nameToolStripTextBox.Text = MainControl != null ? MainControl.Name : Designer.Document != null ? Designer.Document.Name : string.Empty;
		}

		private void SetNewName()
		{
			// Renames the main control or, with nothing selected, the document.
			object component = (object)MainControl ?? Designer.Document;
			ReportComponent rc = component as ReportComponent;
			string name = nameToolStripTextBox.Text.Trim();
			// The trimmed name is compared, so "Page1 " for a control named "Page1" changes
			// nothing. A non-ReportComponent target is ignored.
			if (rc == null || name == rc.Name)
				return;
			string oldName = rc.Name;
			rc.Name = name;
			((IReportDesignerService)Designer).ObjectPropertyChanged(rc, "Name", oldName, name);
			DesignerToolArgs args = new DesignerToolArgs();
			args.DocumentChanged = true;
			args.SelectionChange = true;
			Designer.UpdateView(args);
		}

		private void nameToolStripTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter commits the name. When focus then leaves, the second SetNewName finds the name
			// equal and returns.
			if (e.KeyData == Keys.Enter)
			{
				SetNewName();
				e.Handled = true;
			}
		}

		private void nameToolStripTextBox_Leave(object sender, EventArgs e)
		{
			SetNewName();
		}
		#endregion

		#region style
		private void documentStylesToolStripButton_Click(object sender, EventArgs e)
		{
			if (Designer.Document != null)
				ShowDocumentStyles();
		}

		private void styleToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetNewStyleName();
		}

		private void styleNameToolStripComboBox_Leave(object sender, EventArgs e)
		{
			// Leaving only refreshes the view; a typed style name is committed by Enter or by
			// picking from the list.
			UpdateStyleNameView();
		}

		private void styleNameToolStripComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter)
			{
				SetNewStyleName();
				e.Handled = true;
			}
		}

		private void UpdateResetSettingsView()
		{
			// The button mirrors the state of the "ResetStyleToDefaults" action.
			resetSettingsToolStripButton.Enabled = Designer.ActionByItem["ResetStyleToDefaults"].Enabled;
		}

		private void resetSettingsToolStripButton_Click(object sender, EventArgs e)
		{
			Designer.ActionByItem["ResetStyleToDefaults"].ExecuteAction();
		}
		#endregion

		#region font style
		private bool UpdateFontStyleView(ToolStripButton button, string subProperty)
		{
			// Merges the Font's sub-property (Bold, Italic or Underline) over the selection,
			// passing FontStyleMode.Off as the first argument.
			ReportDesigner.MergablePropertyValue mpv = Designer.GetSelectionMergablePropertyValue(FontStyleMode.Off, "Font", typeof(FontDescriptor), subProperty, typeof(FontStyleMode));
			// The button is disabled when the merged value is empty.
			button.Enabled = !mpv.IsEmpty;
			// Checked only when the merged value is FontStyleMode.On; any other value, including
			// one that is not a FontStyleMode, leaves it unchecked.
			button.Checked = mpv.Value is FontStyleMode && (FontStyleMode)mpv.Value == FontStyleMode.On;
			return button.Checked;
		}

		private void UpdateFontBoldView()
		{
			UpdateFontStyleView(fontBoldToolStripButton, "Bold");
		}

		private void UpdateFontItalicView()
		{
			UpdateFontStyleView(fontItalicToolStripButton, "Italic");
		}

		private void UpdateFontUnderlineView()
		{
			UpdateFontStyleView(fontUnderlineToolStripButton, "Underline");
		}

		private void fontBoldToolStripButton_Click(object sender, EventArgs e)
		{
			// These names match FontStyleChangeAction's names for the three styles.
			Designer.ActionByItem["BoldFontStyleChange"].ExecuteAction();
		}

		private void fontItalicToolStripButton_Click(object sender, EventArgs e)
		{
			Designer.ActionByItem["ItalicFontStyleChange"].ExecuteAction();
		}

		private void fontUnderlineToolStripButton_Click(object sender, EventArgs e)
		{
			Designer.ActionByItem["UnderlineFontStyleChange"].ExecuteAction();
		}
		#endregion

		#region alignment
		/// <summary>
		/// Rows are the vertical position (top, middle, bottom) and columns the horizontal one
		/// (left, center, right).
		/// </summary>
		private static readonly ContentAlignment[,] alignments = {
			{ ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight },
			{ ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight },
			{ ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight } };

		/// <summary>
		/// Finds an alignment's cell: MiddleRight gives row 1 and column 2. A value not in the
		/// table gives 0, 0, the TopLeft cell.
		/// </summary>
		private static void Split(ContentAlignment align, out int row, out int column)
		{
			for (row = 0; row < 3; row++)
				for (column = 0; column < 3; column++)
					if (alignments[row, column] == align)
						return;
			row = column = 0;
		}

		private void UpdateAlignView()
		{
			ReportDesigner.MergablePropertyValue mpv = Designer.GetSelectionMergablePropertyValue(null, "TextAlign", typeof(ContentAlignment));
			ToolStripButton[] horizontal = { horizontalLeftAlignToolStripButton, horizontalCenterAlignToolStripButton, horizontalRightAlignToolStripButton };
			ToolStripButton[] vertical = { verticalTopAlignToolStripButton, verticalMidleAlignToolStripButton, verticalBottomAlignToolStripButton };
			// -1 leaves every button unchecked when the merged value is not a ContentAlignment.
			int row = -1, column = -1;
			if (mpv.Value is ContentAlignment)
				Split((ContentAlignment)mpv.Value, out row, out column);
			for (int i = 0; i < 3; i++)
			{
				// Both rows of buttons are enabled together whenever the merged value is not
				// empty.
				horizontal[i].Enabled = vertical[i].Enabled = !mpv.IsEmpty;
				horizontal[i].Checked = i == column;
				vertical[i].Checked = i == row;
			}
		}

		private void SetAlign(int row, int column)
		{
			// Computed per control, so each keeps its other axis: a BottomLeft control given
			// column 1 becomes BottomCenter. A value of -1 keeps that axis, and a
			// non-ContentAlignment old value counts as TopLeft.
			Designer.SetSelectionPropertyValue("TextAlign", typeof(ContentAlignment), delegate(object oldValue, object newValue)
			{
				int r, c;
				Split(oldValue is ContentAlignment ? (ContentAlignment)oldValue : ContentAlignment.TopLeft, out r, out c);
				return alignments[row < 0 ? r : row, column < 0 ? c : column];
			}, null);
		}

		private void horizontalAlignToolStripButton_Click(object sender, EventArgs e)
		{
			// Any sender other than the left or center button counts as right (column 2).
			SetAlign(-1, sender == horizontalLeftAlignToolStripButton ? 0 : sender == horizontalCenterAlignToolStripButton ? 1 : 2);
		}

		private void verticalAlignToolStripButton_Click(object sender, EventArgs e)
		{
			SetAlign(sender == verticalTopAlignToolStripButton ? 0 : sender == verticalMidleAlignToolStripButton ? 1 : 2, -1);
		}
		#endregion

		#region dialogs of the selection (border, fills, margins, format)
		private void BindDialog(ToolStripItem item, string actionName)
		{
			// The action is looked up by name at each click, not when the handler is bound.
			item.Click += delegate { Designer.ActionByItem[actionName].ExecuteAction(); };
		}

		private void InitBorderView()
		{
			BindDialog(borderToolStripDropDownButton, "BorderDialog");
		}

		private void UpdateBorderView()
		{
			borderToolStripDropDownButton.Enabled = Designer.ActionByItem["BorderDialog"].Enabled;
		}

		private void InitTextFillView()
		{
		}

		private void InitBackFillView()
		{
		}

		private void textFillToolStripSplitButton_ButtonClick(object sender, EventArgs e)
		{
			// The split buttons run the text fill and back fill dialogs directly from their button
			// part.
			Designer.ActionByItem["TextFillDialog"].ExecuteAction();
		}

		private void backFillToolStripSplitButton_ButtonClick(object sender, EventArgs e)
		{
			Designer.ActionByItem["FillDialog"].ExecuteAction();
		}

		private void InitMarginsView()
		{
			BindDialog(marginsToolStripDropDownButton, "MarginsDialog");
		}

		/// <summary>
		/// Besides the margins button, this also sets the enabled state of both fill buttons from
		/// their actions.
		/// </summary>
		private void UpdateMarginsView()
		{
			marginsToolStripDropDownButton.Enabled = Designer.ActionByItem["MarginsDialog"].Enabled;
			textFillToolStripSplitButton.Enabled = Designer.ActionByItem["TextFillDialog"].Enabled;
			backFillToolStripSplitButton.Enabled = Designer.ActionByItem["FillDialog"].Enabled;
		}

		private void InitTextFormatView()
		{
			BindDialog(textFormatToolStripDropDownButton, "TextFormatDialog");
		}

		private void UpdateTextFormatView()
		{
			textFormatToolStripDropDownButton.Enabled = Designer.ActionByItem["TextFormatDialog"].Enabled;
		}
		#endregion

		#region data binding of a property
		/// <summary>The properties of the main control that can be bound to an expression.</summary>
		private void InitPropertyBindingView()
		{
			// The list style allows choosing only the properties listed, not typing a name.
			bindingsToolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		private void UpdatePropertyBindingView()
		{
			// The chosen property is remembered before the list is cleared, so it stays chosen
			// when the new main control has it too.
			object selected = bindingsToolStripComboBox.SelectedItem;
			bindingsToolStripComboBox.Items.Clear();
			if (MainControl != null)
				foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(MainControl))
					if (pd.Attributes[typeof(ReportBindableAttribute)] != null)
						bindingsToolStripComboBox.Items.Add(pd.Name);
			// Otherwise the first property is chosen. With no properties nothing is chosen, and
			// BoundProperty is null.
			if (selected != null && bindingsToolStripComboBox.Items.Contains(selected))
				bindingsToolStripComboBox.SelectedItem = selected;
			else if (bindingsToolStripComboBox.Items.Count > 0)
				bindingsToolStripComboBox.SelectedIndex = 0;
			UpdateBindingScriptView();
		}

		private string BoundProperty
		{
			get { return bindingsToolStripComboBox.SelectedItem as string; }
		}

		private void UpdateBindingScriptView()
		{
			// Editing a binding needs exactly one selected control and a chosen property.
			bool enabled = MainControl != null && BoundProperty != null && Designer.Selection.IsSingle;
			bindingsToolStripComboBox.Enabled = MainControl != null && Designer.Selection.IsSingle;
			bindingScriptToolStripTextBox.Enabled = enabled;
			showScriptEditorToolStripButton.Enabled = enabled;
			ReportDataBinding binding = enabled ? MainControl.DataBindings.FindBinding(BoundProperty) : null;
			string text = binding == null ? string.Empty : binding.Expression;
			// Assigned only when different, so the box is not rewritten with the same text.
			if (bindingScriptToolStripTextBox.Text != text)
				bindingScriptToolStripTextBox.Text = text;
		}

		/// <summary>Binds the property chosen to the expression (an empty expression removes the binding), as an undo step.</summary>
		private void SetBinding(string expression)
		{
			ReportControl control = MainControl;
			string property = BoundProperty;
			if (control == null || property == null)
				return;
			// A null expression becomes empty, and surrounding spaces are removed before
			// comparing.
			expression = (expression ?? string.Empty).Trim();
			ReportDataBinding binding = control.DataBindings.FindBinding(property);
			string oldExpression = binding == null ? string.Empty : binding.Expression;
			// An unchanged expression changes nothing and sends no notification.
			if (oldExpression == expression)
				return;
			// A missing binding is added only for a non-empty expression, since an empty one
			// already returned as equal. An empty expression removes an existing binding, and any
			// other updates it.
			if (binding == null)
				control.DataBindings.Add(property, expression);
			else if (expression.Length == 0)
				control.DataBindings.Remove(binding);
			else
				binding.Expression = expression;
			((IReportDesignerService)Designer).ObjectBindingChanged(control, property, oldExpression, expression);
		}

		private void bindingsToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateBindingScriptView();
		}

		private void bindingScriptToolStripTextBox_Leave(object sender, EventArgs e)
		{
			// Leaving the box commits the expression typed.
			SetBinding(bindingScriptToolStripTextBox.Text);
		}

		private void showScriptEditorToolStripButton_Click(object sender, EventArgs e)
		{
			using (ScriptEditorForm form = new ScriptEditorForm(Designer))
			{
				// The editor gets an expression parser built for the current document.
				form.Parser = new ScriptParser(Designer.Document, ScriptParserType.Expression).CreateParser();
				form.ScriptText = bindingScriptToolStripTextBox.Text;
				// Only OK commits. The view is then refreshed, because SetBinding does not update
				// the text box.
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					SetBinding(form.ScriptText);
					UpdateBindingScriptView();
				}
			}
		}
		#endregion

		#region status bar
		private void InitStatusBar()
		{
			unitStatusToolStripDropDownButton.DropDownItems.Clear();
			foreach (Unit unit in new Unit[] { Unit.Millimeter, Unit.Centimeter, Unit.Inch, Unit.Point, Unit.Pixel })
			{
				ToolStripMenuItem item = new ToolStripMenuItem(unit.Name);
				// Each menu item is bound to the action named "Unit" followed by the unit's Name.
				Designer.Actions["Unit" + unit.Name].BindControl(item);
				unitStatusToolStripDropDownButton.DropDownItems.Add(item);
			}
			// The page list is rebuilt each time it opens, so it shows the document's pages as
			// they are at that moment.
			pageNumberStatusToolStripDropDownButton.DropDownOpening += delegate
			{
				pageNumberStatusToolStripDropDownButton.DropDownItems.Clear();
				if (Designer.Document == null)
					return;
				for (int i = 0; i < Designer.Document.Pages.Count; i++)
				{
					// Each item needs its own copy, because the for loop's i is one variable
					// shared by every delegate.
					int page = i;
					pageNumberStatusToolStripDropDownButton.DropDownItems.Add(Designer.Document.Pages[i].Name, null, delegate { Designer.PageNumber = page; });
				}
			};
		}

		private void UpdateStatus()
		{
			DOM.Document document = Designer.Document;
			pageNumberStatusToolStripDropDownButton.Enabled = unitStatusToolStripDropDownButton.Enabled = document != null;
			pageNumberStatusToolStripDropDownButton.Text = document == null ? string.Empty
				: Language.CurrentLanguage.GetString("Reporting.Designer.DesignerForm", "PageOf", "Page {0} of {1}", Designer.PageNumber + 1, document.Pages.Count);
			unitStatusToolStripDropDownButton.Text = document == null ? string.Empty : document.MetricUnit.Name;
			// The zoom is Scale divided by ScaleFactor as a rounded percentage: a Scale of 1.5
			// with a ScaleFactor of 1 shows "150%".
			zoomStatusToolStripStatusLabel.Text = document == null ? string.Empty : Math.Round(Designer.ViewController.Scale / Designer.ViewController.ScaleFactor * 100) + "%";
		}
		#endregion
	}
}
