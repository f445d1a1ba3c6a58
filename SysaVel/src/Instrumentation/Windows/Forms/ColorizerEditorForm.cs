/*
 * A dialog for choosing between no colorizer and one SingleColorColorizer. All of its state lives
 * in the two radio buttons and the panel's BackColor. The Colorizer property reads and writes that
 * state: set it before showing the dialog, and read it after OK.
 */
using System.Drawing;
using System.Windows.Forms;

using SysaVel.Framework.Localization;
using SysaVel.Instrumentation.Model.Drawing;

namespace SysaVel.Instrumentation.Windows.Forms
{
	/// <summary>
	/// The colorizer dialog: no colorizer (the elements keep their own colours), or one colour
	/// for the whole scale, picked in a colour dialog.
	/// </summary>
	public class ColorizerEditorForm : Form
	{
		private readonly RadioButton noneButton = new RadioButton();
		private readonly RadioButton singleButton = new RadioButton();
		/// <summary>
		/// The panel's BackColor stores the chosen colour. Switching to None and back therefore
		/// keeps the last pick.
		/// </summary>
		private readonly Panel colorPanel = new Panel();

		public ColorizerEditorForm()
		{
			Text = GetString("Caption", "Colorizer");
			ClientSize = new Size(300, 130);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			noneButton.Text = GetString("None", "None");
			noneButton.SetBounds(10, 10, 200, 22);
			noneButton.Checked = true;
			singleButton.Text = GetString("SingleColor", "Single color");
			singleButton.SetBounds(10, 40, 150, 22);
			colorPanel.SetBounds(170, 40, 40, 22);
			colorPanel.BorderStyle = BorderStyle.FixedSingle;
			colorPanel.BackColor = Color.Black;
			// The colour dialog opens with the current colour. Choosing OK also selects Single
			// color; Cancel changes nothing.
			colorPanel.Click += delegate
			{
				using (ColorDialog dialog = new ColorDialog())
				{
					dialog.Color = colorPanel.BackColor;
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						colorPanel.BackColor = dialog.Color;
						singleButton.Checked = true;
					}
				}
			};

			Button ok = new Button();
			ok.Text = GetString("OK", "OK");
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(130, 95, 75, 25);
			Button cancel = new Button();
			cancel.Text = GetString("Cancel", "Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(215, 95, 75, 25);

			// Both radio buttons share one parent, so checking one clears the other.
			Controls.AddRange(new Control[] { noneButton, singleButton, colorPanel, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>
		/// Keys look like "ColorizerEditorForm.Caption" and are read from the
		/// "Instrumentation.Windows.Forms" section. The English text is passed as the default.
		/// </summary>
		private static string GetString(string key, string defaultValue)
		{
			return Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms", "ColorizerEditorForm." + key, defaultValue);
		}

		public Colorizer Colorizer
		{
			get
			{
				// Each read builds a new colorizer, so the returned object is not tied to this
				// form.
				if (!singleButton.Checked)
					return null;
				SingleColorColorizer colorizer = new SingleColorColorizer();
				colorizer.Color = colorPanel.BackColor;
				return colorizer;
			}
			set
			{
				// A null value, or any other colorizer type, selects None and leaves the panel
				// colour unchanged (black at first).
				SingleColorColorizer single = value as SingleColorColorizer;
				singleButton.Checked = single != null;
				noneButton.Checked = single == null;
				if (single != null)
					colorPanel.BackColor = single.Color;
			}
		}
	}
}
