using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using SysaVel.Framework.Localization;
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
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(235, 75, 75, 25);
			Controls.Add(label);
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}

	// Stand-in for the chart creation wizard, which is not in the project's files: it offers no
	// template (RunWizard answers Cancel), so the designer starts from a blank chart.
	public class WizardForm : Form, IWizard
	{
		private string path = string.Empty;

		public Instrument GetInstrument()
		{
			return null;
		}

		public string Path
		{
			get { return path; }
			set { path = value ?? string.Empty; }
		}

		public DialogResult RunWizard()
		{
			return DialogResult.Cancel;
		}
	}
}
