using System;
using System.Windows.Forms;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Designer.Services;

namespace SysaVel.Reporting.Designer.Actions
{
	/// <summary>
	/// Represents the action that executes the default "increase/decrease font size" command for selected report control.
	/// </summary>
	internal class FontSizeChangeAction : ReportAction
	{
		private FontSizeChangeService service;
		private ReportDesigner designer;
		private FontSizeChangeService.FontChangeType changeType;
		private FontSizeChangeService.Direction direction;
		private PropertyAssignerService assignerService;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="designer">Instance of the designer to apply action to.</param>
		public FontSizeChangeAction(ReportDesigner designer,FontSizeChangeService service, PropertyAssignerService assignerService, FontSizeChangeService.FontChangeType changeType, FontSizeChangeService.Direction direction)
		{
			// The name encodes mode and direction; any change type other than Standart is treated
			// as table mode, and any direction other than Incriment as decrease.
			if (changeType == FontSizeChangeService.FontChangeType.Standart)
				if (direction == FontSizeChangeService.Direction.Incriment)
					this.Name = "size++";
				else
					this.Name = "size--";
			else
				if (direction == FontSizeChangeService.Direction.Incriment)
					this.Name = "tablesize++";
				else
					this.Name = "tablesize--";
			this.designer = designer;
			this.service=service;
			this.changeType=changeType;
			this.direction=direction;
			this.Execute += new EventHandler(Action_Execute);
			this.assignerService=assignerService;
		}

		/// <summary>
		/// Returns true if the custom control can be processed.
		/// </summary>
		/// <param name="rc">Instance of the report control to process.</param>
		/// <returns>True if action can be executed.</returns>
		public override bool IsLegalControl(ReportControl rc)
		{
			// Always legal; any check on the selection is left to the font size change service.
			return true;
		}

		/// <summary>
		/// Applies the font size change through the font size change service.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The event data.</param>
		public override void Action_Execute(object sender, EventArgs e)
		{
			// Each instance carries a fixed mode and direction, so the four commands are separate
			// action objects sharing one service.
			service.ApplyFontSizeChange(designer,changeType,direction,assignerService);
			
		}

		/// <summary>
		/// Localize the action object.
		/// </summary>
		public override void Localize()
		{
		}
	}
}
