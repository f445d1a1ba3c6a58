// Stand-in for the gauge and chart designer form (DesignerForm.cs, .2, .3, .4 in this folder),
// which waits for its own missing pieces (the designer's styles, animation, test expert,
// creation wizard, integration and command namespaces) and stays out of the build. It holds the
// settings Chart.CreateChartDesignerForm and Instrument.CreateInstrumentDesignerForm make, and
// shows the instrument in a property grid with OK and Cancel, so that an editor can let the
// user change an instrument. Leave it out of the build once the real form builds.
using System;
using System.Drawing;
using System.Windows.Forms;

using SysaVel.Framework.Localization;
using SysaVel.Instrumentation.Model;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
	public class DesignerForm : Form
	{
		private readonly PropertyGrid propertyGrid = new PropertyGrid();
		private readonly CategoryTypeCollection toolBarElements = new CategoryTypeCollection();
		private Instrument instrument;

		public event EventHandler AboutFormShow;

		public DesignerForm()
		{
			ClientSize = new Size(500, 600);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;

			Button ok = new Button();
			ok.Text = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design", "DesignerForm.OK", "OK");
			ok.DialogResult = DialogResult.OK;
			ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ok.SetBounds(330, 565, 75, 25);
			Button cancel = new Button();
			cancel.Text = Language.CurrentLanguage.GetString("Instrumentation.Windows.Forms.Design", "DesignerForm.Cancel", "Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancel.SetBounds(415, 565, 75, 25);
			propertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			propertyGrid.SetBounds(10, 10, 480, 545);

			Controls.Add(propertyGrid);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public Instrument Instrument
		{
			get { return instrument; }
			set
			{
				instrument = value;
				propertyGrid.SelectedObject = value;
			}
		}

		public Type NewElementType { get; set; }
		public string DefaultExtention { get; set; }
		public string DefaultInstrumentName { get; set; }
		public string DialogFilter { get; set; }
		public bool ShowExpressionsPropertyGrid { get; set; }
		public Type WizardType { get; set; }
		public string RegistryPath { get; set; }
		public bool ShowTestToolButton { get; set; }

		public CategoryTypeCollection ToolBarElements
		{
			get { return toolBarElements; }
		}

		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			if (instrument == null && NewElementType != null)
				Instrument = (Instrument)Activator.CreateInstance(NewElementType);
			base.OnLoad(e);
		}

		protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
		{
			if (AboutFormShow != null)
				AboutFormShow(this, EventArgs.Empty);
			base.OnHelpButtonClicked(e);
		}
	}
}
