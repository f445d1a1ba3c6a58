using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using SysaVel.Framework.Localization;

namespace SysaVel.Reporting.Components.Design
{
	/// <summary>The about box of the reporting components: the product and its copyright.</summary>
	public class AboutForm : Form
	{
		/// <summary>The copyright line of the reporting components.</summary>
		public static string Copyright
		{
			get { return Language.CurrentLanguage.GetString("Reporting.Components.Design.AboutForm", "Copyright", "Report Sharp-Shooter"); }
		}

		public AboutForm()
		{
			Text = Language.CurrentLanguage.GetString("Reporting.Components.Design.AboutForm", "Caption", "About");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new Size(320, 110);
			Label label = new Label();
			label.Text = Copyright;
			label.SetBounds(12, 12, 296, 50);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			// The button's right edge, 233 + 75 = 308, lines up with the label's, 12 + 296 = 308,
			// which leaves a 12-pixel margin inside the 320-wide client area.
			ok.SetBounds(233, 75, 75, 25);
			Controls.Add(label);
			Controls.Add(ok);
			// Enter presses OK, and its DialogResult closes the dialog.
			AcceptButton = ok;
		}
	}

	/// <summary>Shows the about box from the property grid.</summary>
	public class AboutEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (AboutForm form = new AboutForm())
				form.ShowDialog();
			// The value is returned unchanged, so opening the about box never modifies the
			// property.
			return value;
		}
	}
}
