/*
 * A resizable dialog with a multi-line text box and OK and Cancel buttons, for entering longer
 * text. The caller sets and reads textBox directly and checks the dialog result. The window and
 * button captions come from the current language.
 */
using System.Drawing;
using System.Windows.Forms;

using SysaVel.Framework.Localization;

namespace SysaVel.Instrumentation.Model.Design
{
	/// <summary>The dialog <see cref="TextEditor"/> edits a text in: a text box with OK and Cancel.</summary>
	internal class TextEditorForm : Form
	{
		/// <summary>
		/// The field is public so the caller can fill the box before showing the dialog and read it
		/// after OK.
		/// </summary>
		public readonly TextBox textBox = new TextBox();

		public TextEditorForm()
		{
			Text = Language.CurrentLanguage.GetString("Instrumentation.Model.Design", "TextEditorForm.Text", "Text");
			ClientSize = new Size(400, 250);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			Button ok = new Button();
			ok.Text = Language.CurrentLanguage.GetString("Instrumentation.Model.Design", "TextEditorForm.OK", "OK");
			ok.DialogResult = DialogResult.OK;
			// Anchoring the buttons to the bottom right keeps them in that corner when the dialog
			// is resized.
			ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ok.SetBounds(230, 215, 75, 25);
			Button cancel = new Button();
			cancel.Text = Language.CurrentLanguage.GetString("Instrumentation.Model.Design", "TextEditorForm.Cancel", "Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancel.SetBounds(315, 215, 75, 25);

			textBox.Multiline = true;
			// AcceptsReturn makes Enter add a new line instead of pressing OK, which the accept
			// button would otherwise do.
			textBox.AcceptsReturn = true;
			textBox.ScrollBars = ScrollBars.Both;
			// Anchoring on all four sides makes the box grow and shrink with the dialog.
			textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			textBox.SetBounds(10, 10, 380, 195);

			Controls.Add(textBox);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			// With Cancel as the cancel button, pressing Escape closes the dialog as Cancel.
			CancelButton = cancel;
		}
	}
}
