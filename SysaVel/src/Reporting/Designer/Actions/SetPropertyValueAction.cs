/*
 * A designer action that assigns one property, named by propertyName, on the current selection.
 * The new value is either the fixed newValue or one supplied through the GetNewValueMethod
 * delegate. The constructor and Localize build the same localized menu text and tooltip from that
 * value. Execute hands the property name, type, delegate, designer and value to
 * PropertyAssignerService.SetSelectionPropertyValue. IsLegalControl limits the action to controls
 * whose exact type is listed in allowedTypes.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Windows.Forms;


namespace SysaVel.Reporting.Designer.Actions
{
	internal class SetPropertyValueAction : ReportAction
	{
		private string propertyName;
		protected Services.PropertyAssignerService service;
		protected Type propertyType;
		protected ReportDesigner designer;
		protected Type[] allowedTypes;
		private object newValue;
		/// <summary>
		/// Passed unchanged to the service on execute; the shorter constructor leaves it null.
		/// </summary>
		ReportDesigner.GetNewValueMethod method;
		

		public SetPropertyValueAction(Services.PropertyAssignerService service,
			string text, string tooltip, string name, object newValue, ReportDesigner.GetNewValueMethod method, string propertyName,
			Type propertyType, Type[] allowedTypes, ReportDesigner designer)
		{
			this.service = service;
			this.method = method;
			this.propertyName = propertyName;
			this.newValue = newValue;
			this.propertyType = propertyType;
			this.designer = designer;
			this.allowedTypes = allowedTypes;
			this.Name = name;

			// The display name comes from the "Common.Properties" section, and the raw property
			// name is passed as the fallback text.
			string propertyText = SysaVel.Framework.Localization.Language.CurrentLanguage.GetString("Common.Properties",
				propertyName, propertyName);
			// A null value is shown as "[None]" in both the text and the tooltip, so ToString is
			// never called on null.
			if (newValue != null)
			{
				this.Text = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "SetPropertyText", "{0}"),
				   newValue.ToString());
				this.ToolTip = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "SetPropertyToolTip", "Set {0} value to {1}",
					propertyText, newValue.ToString()));
			}
			else
			{
				this.Text = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "SetPropertyText", "{0}"),
					"[None]");
				this.ToolTip = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "SetPropertyToolTip", "Set {0} value to {1}",
					propertyText, "[None]"));
			}
			ShowTextInToolBar = false;
			this.Shortcut = Shortcut.None;
			this.Execute += new EventHandler(Action_Execute);
			this.IsTypeSpecific = false;
			this.designer = designer;
			this.service = service;
		}

		/// <summary>
		/// Same as the constructor above, with no value delegate.
		/// </summary>
		public SetPropertyValueAction(Services.PropertyAssignerService service,
			string text, string tooltip, string name, object newValue, string propertyName,
			Type propertyType, Type[] allowedTypes, ReportDesigner designer)
			: this(service, text, tooltip, name, newValue, null, propertyName, propertyType, allowedTypes, designer)
		{
		}

		public override bool IsLegalControl(ReportControl rc)
		{
			// An empty list means the action applies to every control type.
			if (allowedTypes.Length == 0)
				return true;

			foreach (Type t in allowedTypes)
			{
				// The match is on the exact runtime type, so a subclass of an allowed type does
				// not match.
				if (t == rc.GetType())

					return true;
			}
			return false;
		}

		public override void Action_Execute(object sender, EventArgs e)
		{
			service.SetSelectionPropertyValue(propertyName, propertyType, method, designer, newValue);
		} 

        /// <summary>
        /// Rebuilds Text and ToolTip exactly as the constructor does, so both must be changed
        /// together.
        /// </summary>
        public override void Localize()
        {
            string propertyText = SysaVel.Framework.Localization.Language.CurrentLanguage.GetString("Common.Properties", propertyName, propertyName);
            if (newValue != null)
            {
                Text = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "SetPropertyText",
                   "{0}"), newValue.ToString());
                ToolTip = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "SetPropertyToolTip",
                    "Set {0} value to {1}", propertyText, newValue.ToString()));
            }
            else
            {
                Text = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel",
                    "SetPropertyText", "{0}"), "[None]");
                ToolTip = String.Format(Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "SetPropertyToolTip",
                    "Set {0} value to {1}", propertyText, "[None]"));
            }
        }
	}
}
