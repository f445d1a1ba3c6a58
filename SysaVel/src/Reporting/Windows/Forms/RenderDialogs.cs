/*
 * Windows Forms dialogs used during a rendering run: a progress window that passes its Cancel
 * button on through CancelClick, an error dialog that returns the user's choice as an
 * ExceptionQueryResult, and a list of the errors in a ScriptException. Captions and button texts
 * are looked up through Language.CurrentLanguage, each under its form's section.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.Components.Internal;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.Windows.Forms
{
	/// <summary>The small window that shows how far a rendering run is, with a button that cancels it.</summary>
	public class RenderProgressForm : Form
	{
		private readonly Label stateLabel = new Label();
		private readonly Label subStateLabel = new Label();
		private readonly Button cancelButton = new Button();

		public RenderProgressForm()
		{
			Text = Language.CurrentLanguage.GetString("Reporting.Windows.Forms.RenderProgressForm", "Caption", "Rendering");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new Size(320, 96);
			stateLabel.SetBounds(12, 10, 296, 20);
			subStateLabel.SetBounds(12, 32, 296, 20);
			cancelButton.SetBounds(120, 60, 80, 26);
			cancelButton.Text = Language.CurrentLanguage.GetString("Reporting.Windows.Forms.RenderProgressForm", "Cancel", "Cancel");
			cancelButton.Click += delegate(object sender, EventArgs e)
			{
				// With no subscriber the click does nothing; the form itself neither closes nor
				// stops anything.
				if (CancelClick != null)
					CancelClick(this, e);
			};
			Controls.Add(stateLabel);
			Controls.Add(subStateLabel);
			Controls.Add(cancelButton);
		}

		/// <summary>Raised when the user asks to stop the run.</summary>
		public event EventHandler CancelClick;

		public void UpdateProgress(string state, string subState)
		{
			stateLabel.Text = state;
			subStateLabel.Text = subState;
			// DoEvents processes pending window messages, so the new texts paint and a Cancel
			// click can be raised while the caller is still in its run on this thread.
			Application.DoEvents();
		}
	}

	/// <summary>Shows an error met while rendering and asks whether to go on, go on ignoring all errors, or stop.</summary>
	public class ExceptionDialog : Form
	{
		private readonly TextBox messageBox = new TextBox();
		/// <summary>
		/// Abort is also the answer when the dialog is closed without pressing a button.
		/// </summary>
		private ExceptionQueryResult result = ExceptionQueryResult.Abort;

		public ExceptionDialog()
		{
			Text = Language.CurrentLanguage.GetString("Reporting.Windows.Forms.ExceptionDialog", "Error", "Error");
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(460, 200);
			messageBox.Multiline = true;
			messageBox.ReadOnly = true;
			messageBox.ScrollBars = ScrollBars.Vertical;
			messageBox.SetBounds(12, 12, 436, 136);
			Controls.Add(messageBox);
			AddButton("Ignore", "Ignore", ExceptionQueryResult.Ignore, 180);
			AddButton("IgnoreAll", "Ignore all", ExceptionQueryResult.IgnoreAll, 274);
			AddButton("Abort", "Abort", ExceptionQueryResult.Abort, 368);
		}

		private void AddButton(string key, string text, ExceptionQueryResult answer, int x)
		{
			Button button = new Button();
			button.Text = Language.CurrentLanguage.GetString("Reporting.Windows.Forms.ExceptionDialog", key, text);
			button.SetBounds(x, 160, 84, 28);
			button.Click += delegate
			{
				result = answer;
				// Setting DialogResult ends the modal ShowDialog in ShowException, after result
				// has already been set.
				DialogResult = DialogResult.OK;
			};
			Controls.Add(button);
		}

		public ExceptionQueryResult ShowException(Exception e, IWin32Window owner)
		{
			messageBox.Text = e.Message;
			// Reset on every call, because one dialog may be shown for several errors and would
			// otherwise keep the previous choice.
			result = ExceptionQueryResult.Abort;
			ShowDialog(owner);
			return result;
		}
	}

	/// <summary>Lists the errors the compiler found in a template's scripts, each with the control and property it is in.</summary>
	public class ScriptErrorsListForm : Form
	{
		private readonly ListView list = new ListView();

		private ScriptErrorsListForm()
		{
			Text = Language.CurrentLanguage.GetString("Reporting.Windows.Forms.ScriptErrorsListForm", "Caption", "Script errors");
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(600, 260);
			list.Dock = DockStyle.Fill;
			list.View = System.Windows.Forms.View.Details;
			list.FullRowSelect = true;
			list.Columns.Add(Language.CurrentLanguage.GetString("Reporting.Windows.Forms.ScriptErrorsListForm", "Place", "Place"), 200);
			list.Columns.Add(Language.CurrentLanguage.GetString("Reporting.Windows.Forms.ScriptErrorsListForm", "Error", "Error"), 380);
			Controls.Add(list);
		}

		/// <summary>A list form for the errors of a run whose progress the owner shows.</summary>
		public static ScriptErrorsListForm Create(Form owner)
		{
			ScriptErrorsListForm form = new ScriptErrorsListForm();
			if (owner != null)
				form.Icon = owner.Icon;
			return form;
		}

		public void ShowException(ScriptException e, IWin32Window owner)
		{
			list.Items.Clear();
			foreach (System.CodeDom.Compiler.CompilerError error in e.Errors)
				if (!error.IsWarning)
					list.Items.Add(new ListViewItem(new string[] {
						string.Format("{0} ({1},{2})", ScriptException.GetPlace(error), error.Line, error.Column), error.ErrorText }));
			ShowDialog(owner);
		}
	}
}
