/*
 * Modal dialogs of the report designer, all built on DesignDialog, which supplies the localized
 * caption, the OK and Cancel strip and a slot for one content control. Text and script forms
 * expose the edited string through a property that the caller sets before showing and reads after
 * OK. The style sheet form edits a clone of the sheet: a list of styles drives a property grid,
 * and add, remove and grid edits rebuild the list. ScriptParser picks the lexer for the document's
 * script language.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Reporting.Designer;
using SysaVel.Reporting.QWhale.Editor;
using SysaVel.Reporting.QWhale.Syntax;
using SysaVel.Reporting.QWhale.Syntax.Parsers;

namespace SysaVel.Reporting.DOM.Design
{
	/// <summary>A dialog with OK and Cancel under its content.</summary>
	public class DesignDialog : Form, IFormBase
	{
		protected DesignDialog(string section, string caption)
		{
			// The caption is looked up under the given section, and the passed caption is the text
			// used when no translation exists.
			Text = Language.CurrentLanguage.GetString(section, "Caption", caption);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(520, 360);
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Height = 34;
			Button cancel = new Button();
			cancel.Text = Language.CurrentLanguage.GetString("Common", "Cancel", "Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			Button ok = new Button();
			ok.Text = Language.CurrentLanguage.GetString("Common", "OK", "OK");
			ok.DialogResult = DialogResult.OK;
			// Named so that subclasses can find the button by name.
			ok.Name = "ok";
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>Adds the content above the buttons.</summary>
		protected void SetContent(Control content)
		{
			content.Dock = DockStyle.Fill;
			Controls.Add(content);
			// BringToFront puts the content first in z-order, so it is docked after the button
			// strip and fills only the space above it instead of being laid out first and covering
			// the whole client area.
			content.BringToFront();
		}
	}

	/// <summary>Edits a text (a text box's text, a barcode's code) in a multi-line box.</summary>
	public class TextEditorForm : DesignDialog
	{
		private readonly System.Windows.Forms.TextBox box = new System.Windows.Forms.TextBox();

		public TextEditorForm()
			: base("Reporting.DOM.Design.TextEditorForm", "Text")
		{
			box.Multiline = true;
			box.AcceptsReturn = true;
			box.ScrollBars = ScrollBars.Both;
			box.WordWrap = false;
			SetContent(box);
			// Enter must add a line break in the box, so no button answers it; Escape still
			// cancels.
			AcceptButton = null;
		}

		/// <summary>The text, as the dialog was opened with and as it is edited.</summary>
		public string ResultText
		{
			get { return box.Text; }
			// Null is stored as an empty string, so the getter never returns null.
			set { box.Text = value ?? string.Empty; }
		}
	}

	/// <summary>Edits a script or an expression in the syntax editor, coloured by the document's script language.</summary>
	public class ScriptEditorForm : DesignDialog
	{
		private readonly SyntaxEdit editor = new SyntaxEdit();

		public ScriptEditorForm(IReportDesignerService designer)
			: base("Reporting.DOM.Design.ScriptEditorForm", "Script editor")
		{
			editor.Font = new Font(FontFamily.GenericMonospace, 10);
			SetContent(editor);
			AcceptButton = null;
			// Without a designer or its document the editor keeps its default lexer; the script is
			// read as a class body.
			if (designer != null && designer.Document != null)
				editor.Lexer = new ScriptParser(designer.Document, ScriptParserType.ClassBody).CreateParser();
		}

		/// <summary>The lexer that colours the script.</summary>
		public Lexer Parser
		{
			get { return editor.Lexer; }
			set { editor.Lexer = value; }
		}

		public string ScriptText
		{
			get { return editor.Text; }
			set { editor.Text = value ?? string.Empty; }
		}
	}

	/// <summary>Edits the styles of the document: a copy of its style sheet, taken back on OK.</summary>
	public class StyleSheetEditorForm : DesignDialog
	{
		private readonly StyleSheet styleSheet;
		private readonly ListBox list = new ListBox();
		private readonly PropertyGrid grid = new PropertyGrid();

		public StyleSheetEditorForm(StyleSheet styleSheet, IReportDesignerService designer)
			: base("Reporting.DOM.Design.StyleSheetEditorForm", "Styles")
		{
			// Edits go to the sheet returned by XSerializationManager.Clone, not the one passed
			// in, so Cancel needs no undo; a null sheet starts an empty one.
			this.styleSheet = styleSheet == null ? new StyleSheet() : (StyleSheet)XSerializationManager.Clone(styleSheet);
			SplitContainer split = new SplitContainer();
			list.Dock = DockStyle.Fill;
			// The grid always shows the style selected in the list.
			list.SelectedIndexChanged += delegate { grid.SelectedObject = list.SelectedItem; };
			grid.Dock = DockStyle.Fill;
			// A grid edit can change how a style shows in the list, so the list is rebuilt with
			// the selection kept.
			grid.PropertyValueChanged += delegate { FillList(); };
			FlowLayoutPanel tools = new FlowLayoutPanel();
			tools.Dock = DockStyle.Bottom;
			tools.Height = 32;
			Button add = new Button();
			add.Text = Language.CurrentLanguage.GetString("Reporting.DOM.Design.StyleSheetEditorForm", "Add", "Add");
			add.Click += delegate
			{
				Style style = new Style();
				// The name counts from the current number of styles, e.g. two styles give
				// "Style3".
				style.Name = "Style" + (this.styleSheet.Styles.Count + 1);
				this.styleSheet.Styles.Add(style);
				FillList();
				// Selecting the new style shows it in the grid at once.
				list.SelectedItem = style;
			};
			Button remove = new Button();
			remove.Text = Language.CurrentLanguage.GetString("Reporting.DOM.Design.StyleSheetEditorForm", "Remove", "Remove");
			remove.Click += delegate
			{
				if (list.SelectedItem is Style)
				{
					this.styleSheet.Styles.Remove((Style)list.SelectedItem);
					FillList();
				}
			};
			tools.Controls.Add(add);
			tools.Controls.Add(remove);
			split.Panel1.Controls.Add(list);
			split.Panel1.Controls.Add(tools);
			split.Panel2.Controls.Add(grid);
			SetContent(split);
			FillList();
		}

		private void FillList()
		{
			// The selection is taken before Clear and restored only if that object is still in the
			// sheet.
			object selected = list.SelectedItem;
			list.Items.Clear();
			foreach (Style style in styleSheet.Styles)
				list.Items.Add(style);
			if (selected != null && list.Items.Contains(selected))
				list.SelectedItem = selected;
		}

		/// <summary>The edited style sheet.</summary>
		public StyleSheet StyleSheet
		{
			get { return styleSheet; }
		}
	}

	/// <summary>Makes the parser (lexer) of the document's scripts, expressions or methods in its script language.</summary>
	public class ScriptParser
	{
		private readonly Document document;
		private readonly ScriptParserType type;

		public ScriptParser(Document document, ScriptParserType type)
		{
			this.document = document;
			this.type = type;
		}

		public ScriptParserType Type
		{
			get { return type; }
		}

		public Parser CreateParser()
		{
			// Visual Basic gets the VB parser; every other case, including no document, gets the
			// C# parser. The parser type does not affect this choice.
			if (document != null && document.ScriptLanguage == ScriptLanguage.VisualBasicNET)
				return new VbParser();
			return new CsParser();
		}
	}
}
