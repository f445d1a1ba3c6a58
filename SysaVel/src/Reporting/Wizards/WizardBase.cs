/*
 * Lists the report wizards for a new template and builds the simplest one. WizardListForm scans
 * every loaded assembly for concrete WizardBase subclasses that have a parameterless constructor,
 * and adds one entry per type. Its Wizard property then creates an instance of whichever type is
 * selected. BlankReportWizard asks no questions and builds a document with a single page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Wizards
{
	/// <summary>A wizard that makes a new template: it asks its questions (ShowDialog) and then builds the template.</summary>
	public abstract class WizardBase
	{
		/// <summary>Asks the wizard's questions; OK builds the template.</summary>
		public abstract DialogResult ShowDialog(IWin32Window owner, IServiceProvider provider);

		public abstract Document BuildTemplate();
	}

	/// <summary>A template with one empty page.</summary>
	[WizardName("Blank report")]
	public class BlankReportWizard : WizardBase
	{
		public override DialogResult ShowDialog(IWin32Window owner, IServiceProvider provider)
		{
			// It has no questions, so OK is returned at once and BuildTemplate can follow.
			return DialogResult.OK;
		}

		public override Document BuildTemplate()
		{
			Document document = new Document();
			document.Name = "document1";
			Page page = new Page();
			page.Name = "page1";
			document.Pages.Add(page);
			return document;
		}
	}

	/// <summary>Lists the wizards (the WizardBase types of the loaded assemblies) to pick the one a new template is made with.</summary>
	public class WizardListForm : Form
	{
		private readonly ListBox list = new ListBox();

		public WizardListForm()
		{
			Text = Language.CurrentLanguage.GetString("Reporting.Wizards.WizardListForm", "Caption", "New report");
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new System.Drawing.Size(300, 220);
			list.SetBounds(10, 10, 280, 160);
			// Setting DialogResult closes the modal form, as the OK button does; the null check
			// stops an empty list from returning OK.
			list.DoubleClick += delegate { if (list.SelectedItem != null) DialogResult = DialogResult.OK; };
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				// An assembly whose types cannot all be loaded is skipped whole, so none of its
				// wizards are listed.
				try { types = assembly.GetTypes(); }
				catch (System.Reflection.ReflectionTypeLoadException) { continue; }
				// Abstract types and types without a parameterless constructor are left out,
				// because Wizard creates the instance with no arguments.
				foreach (Type type in types)
					if (!type.IsAbstract && type.IsSubclassOf(typeof(WizardBase)) && type.GetConstructor(Type.EmptyTypes) != null)
						list.Items.Add(new Entry(type));
			}
			// Preselects the first wizard so OK works at once; with no wizards nothing is selected
			// and Wizard returns null.
			if (list.Items.Count > 0)
				list.SelectedIndex = 0;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(134, 185, 75, 25);
			Button cancel = new Button();
			cancel.Text = Language.CurrentLanguage.GetString("Common", "Cancel", "Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(215, 185, 75, 25);
			Controls.AddRange(new Control[] { list, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The wizard picked, or null.</summary>
		public WizardBase Wizard
		{
			// A new instance is created on each read, so callers should read it once and keep it.
			get { return list.SelectedItem == null ? null : (WizardBase)Activator.CreateInstance(((Entry)list.SelectedItem).Type); }
		}

		private class Entry
		{
			public readonly Type Type;

			public Entry(Type type)
			{
				Type = type;
			}

			public override string ToString()
			{
				// The name is looked up in the current language under the type's name, with
				// GetWizardName's result as the default.
				return Language.CurrentLanguage.GetString("Reporting.Wizards", Type.Name, WizardNameAttribute.GetWizardName(Type));
			}
		}
	}
}
