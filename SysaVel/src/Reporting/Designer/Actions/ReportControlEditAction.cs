using System;
using System.Text;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Designer.Actions
{
	/// <summary>
	/// Represents the action that executes the default "edit control" command for selected report control.
	/// </summary>
	internal class ReportControlEditAction : ReportAction
	{
		private ReportDesigner designer;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="designer">Instance of the designer to apply action to.</param>
		public ReportControlEditAction(ReportDesigner designer)
		{
			// The designer must be set before the action runs, since both IsLegalControl and
			// Action_Execute look up the edit actions through it.
			this.designer = designer;
			this.Execute += new EventHandler(Action_Execute);
			this.Name = "ReportControlEdit";
		}

		/// <summary>
		/// Returns true if the custom control can be processed.
		/// </summary>
		/// <param name="rc">Instance of the report control to process.</param>
		/// <returns>True if action can be executed.</returns>
		public override bool IsLegalControl(ReportControl rc)
		{
			// The action is legal whenever any specific edit action is enabled, so the control
			// passed in is not inspected here; the list must stay in step with Action_Execute.
			if (designer.ActionByItem["EditTextBox"].Enabled)
				return true;
			if (designer.ActionByItem["EditAdvancedText"].Enabled)
				return true;
			if (designer.ActionByItem["EditPicture"].Enabled)
				return true;
			if (designer.ActionByItem["EditBarcode"].Enabled)
				return true;
			if (designer.ActionByItem["EditRichText"].Enabled)
				return true;
			if (designer.ActionByItem["EditChart"].Enabled)
				return true;
			if (designer.ActionByItem["EditPivotTable"].Enabled)
				return true;
			if (designer.ActionByItem["EditInstrument"].Enabled)
				return true;
			return false;
		}

		/// <summary>
		/// Checks run in a fixed order and only the first enabled edit action runs, so if several
		/// are enabled, the earlier name wins; if none is enabled, nothing happens.
		/// </summary>
		public override void Action_Execute(object sender, EventArgs e)
		{
			if (designer.ActionByItem["EditTextBox"].Enabled)
			{
				designer.ActionByItem["EditTextBox"].ExecuteAction();
				return;
			}
			if (designer.ActionByItem["EditAdvancedText"].Enabled)
			{
				designer.ActionByItem["EditAdvancedText"].ExecuteAction();
				return;
			}
			if (designer.ActionByItem["EditPicture"].Enabled)
			{
				designer.ActionByItem["EditPicture"].ExecuteAction();
				return;
			}
			if (designer.ActionByItem["EditBarcode"].Enabled)
			{
				designer.ActionByItem["EditBarcode"].ExecuteAction();
				return;
			}
			if (designer.ActionByItem["EditRichText"].Enabled)
			{
				designer.ActionByItem["EditRichText"].ExecuteAction();
				return;
			}
			if (designer.ActionByItem["EditChart"].Enabled)
			{
				designer.ActionByItem["EditChart"].ExecuteAction();
				return;
			}
			if (designer.ActionByItem["EditPivotTable"].Enabled)
			{
				designer.ActionByItem["EditPivotTable"].ExecuteAction();
				return;
			}
			if (designer.ActionByItem["EditInstrument"].Enabled)
			{
				designer.ActionByItem["EditInstrument"].ExecuteAction();
				return;
			}
		}

		/// <summary>
		/// Localize the action object.
		/// </summary>
		public override void Localize()
		{
			// The third argument is the fallback text used when the language has no entry for the
			// key.
			this.Text = Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "EditText", "Edit");
			this.ToolTip = Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "EditToolTip", "Edit");
		}
	}
}
