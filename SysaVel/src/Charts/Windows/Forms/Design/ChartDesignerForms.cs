/*
 * Two designer dialogs built in code, with captions taken from the current language. The about box
 * shows the version of the assembly that holds Chart. The wizard lists the template files in the
 * folder given by Path and reads the one picked into an Instrument. RunWizard must be called to
 * fill the list, and GetInstrument then returns what the last successful run read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Windows.Forms.Design;

namespace SysaVel.Charts.Windows.Forms.Design
{
	/// <summary>The chart designer's about box: the product's title and the library's version.</summary>
	public class AboutForm : Form
	{
		public AboutForm()
		{
			Text = Language.CurrentLanguage.GetString("Charts.Chart", "AboutFormCaption", "About");
			ClientSize = new Size(320, 110);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Text = Language.CurrentLanguage.GetString("Charts.Chart", "ChartModelKitDesigner", "Chart ModelKit designer")
				+ "\n" + typeof(Chart).Assembly.GetName().Version;
			label.SetBounds(10, 10, 300, 50);
			Button ok = new Button();
			ok.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "OK", "OK");
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(235, 75, 75, 25);
			Controls.Add(label);
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}

	/// <summary>
	/// The chart creation wizard: it lists the chart templates (.cmk files) saved in the template
	/// folder (Path); the one the user picks is read through the serializer.
	/// </summary>
	public class WizardForm : Form, IWizard
	{
		private string path = string.Empty;
		private string[] files;
		private Instrument instrument;
		private readonly ListBox templates = new ListBox();

		public WizardForm()
		{
			Text = Language.CurrentLanguage.GetString("Charts.Chart", "WizardFormCaption", "Chart templates");
			ClientSize = new Size(320, 260);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			templates.SetBounds(10, 10, 300, 205);
			// A double click closes the dialog as OK, just as pressing OK would with the clicked
			// item selected.
			templates.DoubleClick += delegate { DialogResult = DialogResult.OK; };
			Button ok = new Button();
			ok.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "OK", "OK");
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(154, 225, 75, 25);
			Button cancel = new Button();
			cancel.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "Cancel", "Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(235, 225, 75, 25);
			Controls.Add(templates);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public Instrument GetInstrument()
		{
			return instrument;
		}

		public string Path
		{
			get { return path; }
			// Null is stored as empty.
			set { path = value ?? string.Empty; }
		}

		/// <summary>OK once a template is picked; the chart is then read from its file.</summary>
		public DialogResult RunWizard()
		{
			// Sorting the full paths keeps list positions and files in step, so the selected index
			// picks its file from files.
			files = Directory.GetFiles(path, "*.cmk");
			Array.Sort(files);
			templates.Items.Clear();
			foreach (string file in files)
				templates.Items.Add(System.IO.Path.GetFileNameWithoutExtension(file));
			// Closing any other way, or pressing OK with nothing picked, gives Cancel. In that
			// case the instrument from an earlier run stays as it is.
			if (ShowDialog() != DialogResult.OK || templates.SelectedIndex < 0)
				return DialogResult.Cancel;
			// The file's root object must be an Instrument, or the cast throws.
			instrument = (Instrument)XSerializationManager.Read(files[templates.SelectedIndex]);
			return DialogResult.OK;
		}
	}
}
