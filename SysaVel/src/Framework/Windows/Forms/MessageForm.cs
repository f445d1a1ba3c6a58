/*
 * Shows a small modal message with an OK button and a localized "do not show again" check box, and
 * reports whether the box was ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Localization;

namespace SysaVel.Framework.Windows.Forms
{
	/// <summary>A message with a "do not show again" box.</summary>
	public class MessageForm : Form
	{
		private readonly CheckBox dontShow = new CheckBox();

		private MessageForm(string message, string caption)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 120);
			Label label = new Label();
			label.Text = message;
			label.SetBounds(12, 12, 336, 50);
			dontShow.Text = Language.CurrentLanguage.GetString("Framework.Windows.Forms.MessageForm", "DontShowAgain", "Do not show this message again");
			dontShow.SetBounds(12, 64, 336, 20);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(273, 88, 75, 25);
			Controls.Add(label);
			Controls.Add(dontShow);
			Controls.Add(ok);
			// With OK as the accept button, pressing Enter closes the dialog as OK.
			AcceptButton = ok;
		}

		/// <summary>Shows the message; true when the user asked not to see it again.</summary>
		public static bool Show(string message, string caption)
		{
			using (MessageForm form = new MessageForm(message, caption))
			{
				form.ShowDialog();
				// The box is read before the using block disposes the form, and its state is
				// returned however the dialog was closed, whether by OK or by the close box.
				return form.dontShow.Checked;
			}
		}
	}
}
