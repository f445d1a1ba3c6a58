/*
 * Shows a fixed-size modal dialog that lists every export format found in the assembly defining
 * Export, and returns the one the user picks. The constructor creates one instance of each
 * suitable Export subclass up front. The list box rows and the exports list are filled in the same
 * order, so a row index is also an index into exports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Localization;

namespace SysaVel.Framework.Export.Windows.Forms
{
	/// <summary>
	/// Lets the user pick the format to export a drawing to: one entry for each
	/// <see cref="SysaVel.Framework.Export.Export"/> kind the library holds.
	/// </summary>
	[ExcludeDocumentation]
	public class ExportDialog : Form
	{
		private readonly ListBox formats = new ListBox();
		private readonly List<Export> exports = new List<Export>();

		public ExportDialog()
		{
			Text = Language.CurrentLanguage.GetString("SysaVel.Framework.Export", "ExportDialogCaption", "Export");
			ClientSize = new Size(300, 200);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;

			// Only non-abstract subclasses with a public parameterless constructor are created; if
			// one of those constructors throws, the dialog is not built.
			foreach (Type type in typeof(Export).Assembly.GetTypes())
				if (type.IsSubclassOf(typeof(Export)) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
					exports.Add((Export)Activator.CreateInstance(type));
			foreach (Export export in exports)
				formats.Items.Add(export.Description);
			if (formats.Items.Count > 0)
				formats.SelectedIndex = 0;
			formats.SetBounds(10, 10, 280, 145);
			// Double-clicking an item closes the dialog with OK, just as the OK button does.
			formats.DoubleClick += delegate { if (formats.SelectedIndex >= 0) DialogResult = DialogResult.OK; };

			Button ok = new Button();
			ok.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "OK", "OK");
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(130, 165, 75, 25);
			Button cancel = new Button();
			cancel.Text = Language.CurrentLanguage.GetString("Common.Dialogs", "Cancel", "Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(215, 165, 75, 25);
			Controls.Add(formats);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The export of the format picked, or null when none is.</summary>
		public Export GetExport()
		{
			// Relies on rows and exports sharing indexes; with no selection the result is null.
			return formats.SelectedIndex < 0 ? null : exports[formats.SelectedIndex];
		}
	}
}
