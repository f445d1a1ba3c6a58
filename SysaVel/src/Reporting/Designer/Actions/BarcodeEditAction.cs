/*
 * Defines a designer action that edits a BarCode control's Code through a text editor dialog. The
 * constructor fills the ShowDialogAction configuration: the dialog property ResultText and the
 * control property Code, both typed string, plus the dialog factory and the value callbacks. The
 * callbacks pass values through unchanged. IsLegalControl accepts only controls whose runtime type
 * is exactly BarCode.
 */
using System;
using System.Text;
using System.Windows.Forms;

using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Designer.Actions;
using SysaVel.Reporting.DOM.Design;

using SysaVel.Reporting.Designer.Services;
using SysaVel.Framework;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Framework.Localization;

namespace SysaVel.Reporting.Designer.Actions
{
	/// <summary>
	/// Provides action that edits barcode value via text editor.
	/// </summary>
	internal class BarcodeEditAction : ShowDialogAction
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="BarcodeEditAction"/> class.
		/// </summary>
		/// <param name="designer">The report designer.</param>
		/// <param name="dialogService">Service for show/hide dialogs.</param>
		/// <param name="assignService">Service for assigning properties.</param>
        public BarcodeEditAction(ReportDesigner designer, DialogService dialogService, PropertyAssignerService assignService)
        {
            this.dialogService = dialogService;
            this.assignerService = assignService;
            this.designer = designer;

            Name = "EditBarcode";
            // The exact-type list that IsLegalControl checks. It holds only BarCode.
            allowedTypes = new Type[]
			{
				typeof(BarCode)
			};

            // Both callbacks return one of their arguments unchanged, so no conversion happens
            // between the dialog and the control.
            newValueMethod = new ReportDesigner.GetNewValueMethod(NewValueMethod);
            oldValueMethod = new ReportDesigner.GetOldValueMethod(OldValueMethod);

            dialogPropertyName = "ResultText";
            dialogPropertyType = typeof(string);

            controlPropertyName = "Code";
            controlPropertyType = typeof(string);

            // These are the same lookups Localize performs, so Text and ToolTip are set before the
            // first language change.
            Text = Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "EditText", "Edit");
			ToolTip = Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "EditToolTip", "Edit");
			// CreateForm builds a new TextEditorForm on each call, so no dialog instance is
			// reused.
			CreateFormDelegate = new ShowDialogAction.CreateFromDelegate(CreateForm);
		}
        #endregion

        #region Implementation

        private IFormBase CreateForm()
        {
            return new TextEditorForm();
        }

        private Object OldValueMethod(Object oldValue)
        {
            return oldValue;
        }

        private Object NewValueMethod(Object oldValue, Object newValue)
        {
            // Ignores oldValue, so the edited text replaces the previous value as it is.
            return newValue;
        }

        public override bool IsLegalControl(ReportControl rc)
        {
            foreach (Type type in allowedTypes)
            {
                // Compares exact runtime types, so a subclass of BarCode is rejected. A null rc
                // throws here.
                if (rc.GetType() == type)
                    return true;
            }

            return false;
        }

        #endregion

        #region ILocalized Members

        public override void Localize()
        {
            Text = Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "EditText", "Edit");
            ToolTip = Language.CurrentLanguage.GetString("Reporting.Designer.ContextMenuModel", "EditToolTip", "Edit");
        }

        #endregion
    }
}
